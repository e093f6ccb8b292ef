using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Statically recompiled PS2 functions converted to C#.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// func_0014F4C0 @ 0x0014F4C0
        /// </summary>
        public static unsafe void sub_0014F4C0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry, nothing below runs and no
            // frame is set up.
            if (RuntimeDispatcher.CheckEntry(0x0014F4C0, ctx, ram)) return;
            // Frame layout: word 0 takes the result pointer, word 4 the inserted flag, bytes
            // 16..27 the 12-byte record, 32..39 scratch, 48 the return address, and 64, 80 and 96
            // the saved r18, r17 and r16.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(31));
            // The record is key (r5) at sp+16, a zero word at sp+20 and r6 at sp+24. Words 32 and
            // 36 are first staged as one doubleword.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU32(0));
            // The ldl/ldr and sdl/sdr pairs move that doubleword to sp+20..27 at any alignment,
            // completing the record before any call can clobber r5 or r6.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 39)); // ldl r2, 39(r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 32)); // ldr r2, 32(r29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 27)); // sdl r2, 27(r29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 20)); // sdr r2, 20(r29)
            // r18 keeps the list pointer for the whole body. It was saved at entry so it survives
            // the calls. The list holds begin at +0, end at +4 and capacity end at +8.
            ctx->SetU64(31, 0x0014F4F8); // jal 0x0017BEE8
            // Delay Slot
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu r18, r4, r0
            sub_0017BEE8(ctx, ram); // func_0017BEE8
            // A nonzero result takes the branch that places the record at index 0 without
            // searching. Zero falls through to the sorted search.
            bool n = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r4, r18, r0
            if (!n)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw r3, 0(r18)
                // Multiplying by 0xAAAAAAAB and then shifting right by 2 divides an exact multiple
                // of 12 by 12. For a span of 36, the product wraps to 12, and 12 >> 2 gives a
                // count of 3.
                ctx->SetS32(2, unchecked((int)0xAAAA0000) /* trunc(0xAAAAAAAB) */); // lui r2, 0xAAAA
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw r5, 4(r18)
                ctx->SetU64(2, ctx->GetU64(2) | 43691ul); // ori r2, r2, 0xAAAB
                ctx->SetS32(5, (int)(ctx->GetS32(5) - ctx->GetS32(3))); // subu r5, r5, r3
                ctx->LO = (ulong)(int)((int)(ctx->GetS32(5)) * (long)(int)((int)(ctx->GetS32(2)))); // multu0 r5, r5, r2
                ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(5)) * (long)(int)((int)(ctx->GetS32(2))) >> 32));; // multu0hi r5, r5, r2
                ctx->SetU64(5, ctx->LO); // mflo r5
                ctx->SetS32(5, (int)(((int)(ctx->GetS32(5))) >> 2)); // SRA r5, r5, 2
                // sub_00170738 gets the list in r4 and count + 1 in r5 (set in the delay slot).
                ctx->SetU64(31, 0x0014F524); // jal 0x00170738
                // Delay Slot
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1)); // addiu r5, r5, 1
                sub_00170738(ctx, ram); // func_00170738
                // Begin, end and capacity are read again after the call, so they reflect any
                // change it made to the list's storage.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw r3, 4(r18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8))); // lw r2, 8(r18)
                bool o = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw r5, 0(r18)
                // The record is written in place only when end differs from capacity and the list
                // is still empty (begin == end). Every other case goes through sub_00170898 at
                // position begin, with the record at sp+16.
                if (!o)
                {
                    bool p = ctx->GetU64(5) == ctx->GetU64(3);
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + 12)); // addiu r2, r5, 12
                    if (p) goto L_0014F660;
                }
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r4, r18, r0
                ctx->SetU64(31, 0x0014F548); // jal 0x00170898
                // Delay Slot
                ctx->SetS32(6, (int)(ctx->GetS32(29) + 16)); // addiu r6, r29, 16
                sub_00170898(ctx, ram); // func_00170898
                int q = 1;
                ctx->SetS32(5, 12); // addiu r5, r0, 12
                // This branch is always taken, so the call path skips the in-place store.
                if (q != 0) goto L_0014F668;
                L_0014F660:
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetU32(2)); // sw r2, 4(r18)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 23)); // ldl r2, 23(r29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 16)); // ldr r2, 16(r29)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24))); // lw r3, 24(r29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(5) + 7)); // sdl r2, 7(r5)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(5) + 0)); // sdr r2, 0(r5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8), ctx->GetU32(3)); // sw r3, 8(r5)
                ctx->SetS32(5, 12); // addiu r5, r0, 12
                L_0014F668:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu r2, r0, r0
                ctx->LO = (ulong)(int)((int)(ctx->GetS32(2)) * (long)(int)((int)(ctx->GetS32(5)))); // multu0 r2, r2, r5
                ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(2)) * (long)(int)((int)(ctx->GetS32(5))) >> 32)); // multu0hi r2, r2, r5
                ctx->SetS32(2, (int)ctx->LO); // mflo r2
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw r4, 0(r18)
                ctx->SetS32(3, 1); // addiu r3, r0, 1
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(3)); // sw r3, 4(r29)
                ctx->SetS32(4, (int)((ctx->GetS32(4)) + (ctx->GetS32(2)))); // addu r4, r4, r2
                goto L_0014F998;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw r2, 4(r18)
            ctx->SetS32(3, unchecked((int)0xAAAA0000) /* trunc(0xAAAAAAAB) */); // lui r3, 0xAAAA
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw r7, 0(r18)
            ctx->SetU64(3, ctx->GetU64(3) | 43691ul); // ori r3, r3, 0xAAAB
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // daddu r5, r2, r0
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(7))); // subu r2, r2, r7
            ctx->LO = (ulong)(int)((int)(ctx->GetS32(2)) * (long)(int)((int)(ctx->GetS32(3)))); // multu0 r2, r2, r3
            ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(2)) * (long)(int)((int)(ctx->GetS32(3))) >> 32));; // multu0hi r2, r2, r3
            ctx->SetU64(2, ctx->LO); // mflo r2
            // r4 is the number of records still in the search range, and r3 is half of it. With
            // zero or fewer records, r7 stays at begin.
            ctx->SetS32(4, (int)((((int)(ctx->GetS32(2))) >> 2))); // SRA r4, r2, 2
            bool s = ctx->GetS64(4) <= 0L;
            ctx->SetS32(3, (int)((((int)(ctx->GetS32(4))) >> 1))); // SRA r3, r4, 1
            if (!s)
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))); // lw r8, 16(r29)
                ctx->SetS32(9, 12); // addiu r9, r0, 12
                bool v;
                // Lower-bound search: r7 ends at the first record whose key, compared as a signed
                // 32-bit word, is not less than the new key. For keys 2, 5, 9 and key 6, the
                // search steps mid 5 < 6 (count becomes 1) and then 9 (count becomes 0), leaving
                // index 2.
                do
                {
                    ctx->LO = (ulong)(int)((int)(ctx->GetS32(3)) * (long)(int)((int)(ctx->GetS32(9)))); // multu0 r2, r3, r9
                    ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(3)) * (long)(int)((int)(ctx->GetS32(9))) >> 32));; // multu0hi r2, r3, r9
                    ctx->SetU64(2, ctx->LO); // mflo r2
                    ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(7))); // addu r6, r2, r7
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0))); // lw r2, 0(r6)
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(8) ? 1UL : 0UL); // slt r2, r2, r8
                    bool t = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(4) - ctx->GetS32(3))); // subu r2, r4, r3
                    if (!t)
                    {
                        // When mid is below the key, the range moves past mid and shrinks to count
                        // - half - 1. Otherwise it keeps its start and shrinks to half.
                        ctx->SetS32(7, (int)(ctx->GetS32(6) + 12)); // addiu r7, r6, 12
                        int u = 1;
                        ctx->SetS32(4, (int)(ctx->GetS32(2) + -1)); // addiu r4, r2, -1
                        if (u != 0) goto L_0014F73C;
                    }
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); // daddu r4, r3, r0
                    L_0014F73C:
                    v = ctx->GetS64(4) > 0L;
                    ctx->SetS32(3, (int)((((int)(ctx->GetS32(4))) >> 1))); // SRA r3, r4, 1
                }
                while (v);
            }
            // A position equal to end means every key is smaller, so the record belongs at the
            // tail.
            bool w = ctx->GetU64(7) == ctx->GetU64(5);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))); // lw r2, 16(r29)
            if (!w)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0))); // lw r3, 0(r7)
                bool x = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r4, r18, r0
                // An equal key means no insert happens.
                if (!x)
                {
                    // The insert position is kept as an index across the growth call, because the
                    // old pointer into storage may no longer hold afterwards.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw r16, 0(r18)
                    ctx->SetS32(17, unchecked((int)0xAAAA0000) /* trunc(0xAAAAAAAB) */); // lui r17, 0xAAAA
                    ctx->SetU64(17, ctx->GetU64(17) | 43691ul); // ori r17, r17, 0xAAAB
                    ctx->SetS32(5, (int)(ctx->GetS32(5) - ctx->GetS32(16))); // subu r5, r5, r16
                    ctx->LO = (ulong)(int)((int)(ctx->GetS32(5)) * (long)(int)((int)(ctx->GetS32(17)))); // multu0 r5, r5, r17
                    ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(5)) * (long)(int)((int)(ctx->GetS32(17))) >> 32));; // multu0hi r5, r5, r17
                    ctx->SetS32(5, (int)ctx->LO); // mflo r5
                    ctx->SetS32(16, (int)(ctx->GetS32(7) - ctx->GetS32(16))); // subu r16, r7, r16
                    ctx->LO = (ulong)(int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(17)))); // multu0 r16, r16, r17
                    ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(17))) >> 32));; // multu0hi r16, r16, r17
                    ctx->SetS32(16, (int)ctx->LO); // mflo r16
                    ctx->SetS32(5, (int)(((int)(ctx->GetS32(5))) >> 2)); // SRA r5, r5, 2
                    ctx->SetS32(16, (int)(((int)(ctx->GetS32(16))) >> 2)); // SRA r16, r16, 2
                    ctx->SetU64(31, 0x0014F630); // jal 0x00170738
                    // Delay Slot
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 1)); // addiu r5, r5, 1
                    sub_00170738(ctx, ram); // func_00170738
                    ctx->SetS32(2, 12); // addiu r2, r0, 12
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw r3, 0(r18)
                    // r5 becomes the re-read begin plus index * 12. r17 recovers the index from
                    // that byte offset: index 2 gives 24, which wraps to 8 after the multiply, and
                    // 8 >> 2 gives 2.
                    ctx->LO = (ulong)(int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(2)))); // multu0 r16, r16, r2
                    ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(2))) >> 32));; // multu0hi r16, r16, r2
                    ctx->SetS32(16, (int)ctx->LO); // mflo r16
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw r4, 4(r18)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8))); // lw r2, 8(r18)
                    ctx->LO = (ulong)(int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(17)))); // multu0 r16, r16, r17
                    ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(17))) >> 32));; // multu0hi r16, r16, r17
                    ctx->SetS32(5, (int)((ctx->GetS32(3)) + (ctx->GetS32(16)))); // addu r5, r3, r16
                    ctx->SetS32(17, (int)ctx->LO); // mflo r17
                    bool y = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(17, (int)(((int)(ctx->GetS32(17))) >> 2)); // SRA r17, r17, 2
                    if (y) goto L_0014F8BC;
                    // With spare capacity and the position at end, the record is appended in
                    // place. Otherwise sub_00170898 shifts in the record at r5.
                    bool z = !(ctx->GetU64(5) == ctx->GetU64(4));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r4, r18, r0
                    if (z) goto L_0014F8E4;
                    int aa = 1;
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + 12)); // addiu r2, r5, 12
                    if (aa != 0) goto L_0014F8C0;
                }
                // For an existing key, bytes 4..11 of the found record are overwritten with the
                // new record's zero word and r6, while its key stays. The result is that record's
                // pointer with flag 0.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 27)); // ldl r2, 27(r29)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 20)); // ldr r2, 20(r29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(7) + 11)); // sdl r2, 11(r7)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(7) + 4)); // sdr r2, 4(r7)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(7)); // sw r7, 0(r29)
                int ab = 1;
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(0)); // sw r0, 4(r29)
                // Always taken, so the result pointer written below is skipped because word 0 is
                // already set.
                if (ab != 0) goto L_0014F9F8;
            }
            // Tail case: the index equals the count, so growth again asks for count + 1.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw r16, 0(r18)
            ctx->SetS32(17, unchecked((int)0xAAAA0000) /* trunc(0xAAAAAAAB) */); // lui r17, 0xAAAA
            ctx->SetU64(17, ctx->GetU64(17) | 43691ul); // ori r17, r17, 0xAAAB
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r4, r18, r0
            ctx->SetS32(16, (int)(ctx->GetS32(7) - ctx->GetS32(16))); // subu r16, r7, r16
            ctx->LO = (ulong)(int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(17)))); // multu0 r16, r16, r17
            ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(17))) >> 32));; // multu0hi r16, r16, r17
            ctx->SetS32(16, (int)ctx->LO); // mflo r16
            ctx->SetS32(16, (int)(((int)(ctx->GetS32(16))) >> 2)); // SRA r16, r16, 2
            ctx->SetU64(31, 0x0014F6A8); // jal 0x00170738
            // Delay Slot
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 1)); // addiu r5, r16, 1
            sub_00170738(ctx, ram); // func_00170738
            ctx->SetS32(2, 12); // addiu r2, r0, 12
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw r3, 0(r18)
            ctx->LO = (ulong)(int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(2)))); // multu0 r16, r16, r2
            ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(2))) >> 32));; // multu0hi r16, r16, r2
            ctx->SetS32(16, (int)ctx->LO); // mflo r16
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw r4, 4(r18)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8))); // lw r2, 8(r18)
            ctx->LO = (ulong)(int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(17)))); // multu0 r16, r16, r17
            ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(16)) * (long)(int)((int)(ctx->GetS32(17))) >> 32));; // multu0hi r16, r16, r17
            ctx->SetS32(5, (int)((ctx->GetS32(3)) + (ctx->GetS32(16)))); // addu r5, r3, r16
            ctx->SetS32(17, (int)ctx->LO); // mflo r17
            bool ac = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(17, (int)(((int)(ctx->GetS32(17))) >> 2)); // SRA r17, r17, 2
            if (!ac)
            {
                bool ad = ctx->GetU64(5) == ctx->GetU64(4);
                ctx->SetS32(2, (int)(ctx->GetS32(5) + 12)); // addiu r2, r5, 12
                if (ad) goto L_0014F8C0;
            }
            L_0014F8BC:
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r4, r18, r0
            L_0014F8E4:
            ctx->SetU64(31, 0x0014F6E4); // jal 0x00170898
            // Delay Slot
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 16)); // addiu r6, r29, 16
            sub_00170898(ctx, ram); // func_00170898
            int ae = 1;
            ctx->SetS32(3, 12); // addiu r3, r0, 12
            if (ae != 0) goto L_0014F9EC;
            L_0014F8C0:
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetU32(2)); // sw r2, 4(r18)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 23)); // ldl r2, 23(r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 16)); // ldr r2, 16(r29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24))); // lw r3, 24(r29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(5) + 7)); // sdl r2, 7(r5)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(5) + 0)); // sdr r2, 0(r5)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8), ctx->GetU32(3)); // sw r3, 8(r5)
            ctx->SetS32(3, 12); // addiu r3, r0, 12
            // The result is the re-read begin plus index * 12, with the inserted flag 1.
            L_0014F9EC:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw r4, 0(r18)
            ctx->LO = (ulong)(int)((int)(ctx->GetS32(17)) * (long)(int)((int)(ctx->GetS32(3)))); // multu0 r17, r17, r3
            ctx->HI = (ulong)(int)((int)((int)(ctx->GetS32(17)) * (long)(int)((int)(ctx->GetS32(3))) >> 32));; // multu0hi r17, r17, r3
            ctx->SetS32(3, (int)ctx->LO); // mflo r3
            ctx->SetS32(2, 1); // addiu r2, r0, 1
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(2)); // sw r2, 4(r29)
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + (ctx->GetS32(3)))); // addu r4, r4, r3
            L_0014F998:
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(4)); // sw r4, 0(r29)
            L_0014F9F8:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))); // lq r16, 96(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80))); // lq r17, 80(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))); // lq r18, 64(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48))); // ld r31, 48(r29)
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0))); // ld r2, 0(r29)
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112)); // addiu r29, r29, 112
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
