/*
 * Two routines that work on a guest CPU context and guest RAM, addressing registers by number. In
 * both, r4 and r5 carry arguments, r29 is the stack pointer and r31 the return address, and
 * r16/r17 are saved on entry and restored before the final OnReturn. sub_00189DB0 does its work
 * only while a flag word at object+0x28000+11536 is zero, and it may set that flag itself: it
 * clamps three floats for each 32-byte entry in an index range, then calls three helpers on the
 * sub-object at +24. sub_00189EE8 copies a 60-byte record into a node, picks a slot index through
 * the record's callback and pushes the node onto that slot's list. Both leave at once when
 * RuntimeDispatcher.CheckEntry returns true.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ── sub_00189DB0 @ 0x00189DB0 ──
    public static void sub_00189DB0(CpuContext* ctx, byte* ram)
    {
        // Function entry
        if (RuntimeDispatcher.CheckEntry(0x00189DB0, ctx, ram))
        {
            // When CheckEntry returns true the body is skipped before any stack frame is built, so
            // there is nothing to undo.
            return;
        }
        // Reserves a 48-byte frame: r31 at sp+0, r17 at sp+16 and r16 at sp+32 (full 128-bit
        // registers), all reloaded at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // r2 becomes 0x20000 and, after the OR below, 0x28000; with 11536 added, the flag sits at
        // object+0x28000+11536 = object+0x2AD10.
        ctx->SetS32(2, 0x00020000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // r17 keeps the object pointer passed in r4 for the whole function, across every call
        // below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 11536u));
        // A nonzero flag skips all work; r16 is reloaded right after this test on both paths, so
        // the skip path only has r17 and r31 left to restore.
        bool r1 = (ctx->GetU64(3) != ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!(r1))
        {
            // r4 and r16 point at the sub-object at object+24; its word +16 is the first index and
            // +20 the end index, compared as signed values.
            ctx->SetS32(4, ctx->GetS32(17) + 24);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
            // If the start is not below the end, the clamping loop is skipped but the helper calls
            // still run.
            bool r2 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!(r2))
            {
                // The entry address is r16 + 24 + index*32; e.g. index 3 gives r16+120. F3 holds
                // 0.0 (the bits of r0) and F2 the bit pattern 0x40000000, the single-precision
                // 2.0, used as the upper bound.
                ctx->SetS32(2, (int)ctx->GetU32(5) << 5);
                ctx->SetFpuBits(3, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + 24);
                ctx->SetS32(1, 0x40000000);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(16));
                bool r3;
                do
                {
                    // Each 32-byte entry holds at +28 a pointer to a source block whose floats at
                    // +148, +152 and +156 are read.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148u));
                    // Each of the three values is clamped the same way: F1 starts at 0.0 and is
                    // replaced by min(value, 2.0) only when 0.0 <= value. So 3.5 gives 2.0, 1.25
                    // stays 1.25 and -0.5 gives 0.0.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[0]);
                    bool r4 = !(ctx->Cop1Condition);
                    // r2 is moved onto the +148 field so the next two reads use offsets 4 and 8.
                    ctx->SetS32(2, ctx->GetS32(2) + 148);
                    if (!(r4))
                    {
                        ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[2]);
                    }
                    // Clamped results are stored in the entry itself at +16, +20 and +24, next to
                    // its source pointer at +28.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[2]);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[2]);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetFpuBits(1));
                    // The index lives only in r5 and is never written back. The end index is
                    // reloaded from memory on each pass before the signed comparison, and the loop
                    // body runs at least once because the range was checked before entry.
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                    r3 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                } while (r3);
            }
            // sub_00195400 receives the sub-object in r4, with its words +8 and +12 in r5 and r6;
            // r31 is loaded with a return-address value before each call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            ctx->SetU64(31, 1613452UL);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            sub_00195400(ctx, ram);
            ctx->SetU64(31, 1613460UL);
            // sub_00197010 gets the whole object. sub_001950A8 then gets the sub-object with the
            // same +16/+20 range words the loop used.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00197010(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1613476UL);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            sub_001950A8(ctx, ram);
            // sub_00195400 runs a second time on the sub-object, with +8 and +12 read again after
            // the other two calls.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1613492UL);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            sub_00195400(ctx, ram);
            ctx->SetS32(4, 0x00020000);
            ctx->SetU64(4, ctx->GetU64(4) | 32768UL);
            // The tested word is at r16+0x28000+11260, i.e. object+0x28000+11284, while r3 is
            // aimed at the object's own flag region.
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 11260u));
            bool r5 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(4));
            if (!(r5))
            {
                // Setting the flag to 1 makes every later call on this object return right after
                // its entry check and frame setup, doing no work.
                ctx->SetS32(2, 0x00000001);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 11536u, ctx->GetU32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // Restores r17 and r31, releases the 48-byte frame and passes the restored return address
        // to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ── sub_00189EE8 @ 0x00189EE8 ──
    public static void sub_00189EE8(CpuContext* ctx, byte* ram)
    {
        // Function entry
        if (RuntimeDispatcher.CheckEntry(0x00189EE8, ctx, ram))
        {
            // As above, a true CheckEntry result returns before the frame exists.
            return;
        }
        // Builds a 64-byte frame. The halfwords at sp+0 and sp+2 receive callback output, r31 is
        // stored at sp+16, r17 at sp+32 and r16 at sp+48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 0x00020000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // r16 keeps the object pointer from r4, and r17 the source record pointer from r5.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        // The word at object+0x28000+13904 is the base of a table of 4-byte list heads; when it is
        // zero nothing is done.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13904u));
        bool r1 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!(r1))
        {
            // r5 = 0x510000 - 17944; the word at r5+8 heads a list of nodes linked through their
            // +4 word.
            ctx->SetS32(2, 0x00510000);
            ctx->SetS32(5, ctx->GetS32(2) + -17944);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            bool r2 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, 0x44450000);
            if (!(r2))
            {
                // A non-empty list gives up its first node: the head advances to that node's +4
                // link, and the node's first word is set to a fixed constant assembled from two
                // halves.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetU64(2, ctx->GetU64(2) | 21333UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            // With no node from the list, sub_003BD250 is called and its r2 result is passed to
            // sub_003BFB58 with 60 and 0, matching the 60 bytes copied below. The next test uses
            // whatever r2 holds after that second call.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 1613644UL);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 0x0000003C);
                ctx->SetU64(31, 1613660UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // With no destination pointer available, r17 is set to zero and no copy is made.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                /* ldl r3, 7(r17) */
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 7u);
                /* ldr r3, 0(r17) */
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17));
                /* ldl r4, 15(r17) */
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 15u);
                /* ldr r4, 8(r17) */
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 8u);
                /* ldl r5, 23(r17) */
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 23u);
                /* ldr r5, 16(r17) */
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 16u);
                /* ldl r6, 31(r17) */
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 31u);
                /* ldr r6, 24(r17) */
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 24u);
                /* sdl r3, 7(r2) */
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                /* sdr r3, 0(r2) */
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                /* sdl r4, 15(r2) */
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15u);
                /* sdr r4, 8(r2) */
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8u);
                /* sdl r5, 23(r2) */
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23u);
                /* sdr r5, 16(r2) */
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16u);
                /* sdl r6, 31(r2) */
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 31u);
                /* sdr r6, 24(r2) */
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 24u);
                /* ldl r3, 39(r17) */
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 39u);
                /* ldr r3, 32(r17) */
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 32u);
                /* ldl r4, 47(r17) */
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 47u);
                /* ldr r4, 40(r17) */
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 40u);
                /* ldl r5, 55(r17) */
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 55u);
                /* ldr r5, 48(r17) */
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 48u);
                // The 60-byte record is copied in 8-byte pieces using left/right load-store pairs,
                // which work at any alignment. Bytes 56-59 go through a plain word load here and a
                // word store below.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                /* sdl r3, 39(r2) */
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 39u);
                /* sdr r3, 32(r2) */
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 32u);
                /* sdl r4, 47(r2) */
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 47u);
                /* sdr r4, 40(r2) */
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 40u);
                /* sdl r5, 55(r2) */
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 55u);
                /* sdr r5, 48(r2) */
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56u, ctx->GetU32(6));
                // From here on r17 refers to the new copy, not the caller's record.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // The copy's word +32 points at a descriptor whose +52 word is a callback address and
            // whose +64 word is that callback's first argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            bool r3 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(r3))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 64u));
                // The callback gets r4 = the descriptor's +64 word, r5 = 0, r6 = sp and r7 = sp+2
                // as output addresses for two halfwords. Only the halfword at sp+2 is read back,
                // zero-extended.
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                uint indirect1 = ctx->GetU32(3);
                ctx->SetU64(31, 1613832UL);
                ctx->SetS32(7, ctx->GetS32(29) + 2);
                RuntimeDispatcher.CallIndirect(indirect1, ctx, ram);
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
            }
            else
            {
                // With no callback both halfwords are zeroed, so the index read back is 0.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(0));
                /* lhu r2, 2(r29) */
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
            }
            // Shifting left and then arithmetic right by 16 sign-extends the halfword: 0x0005
            // becomes 5 and 0xFFFF becomes -1.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetS32(5, ctx->GetS32(2) >> 16);
            // A negative index skips the range check and goes straight to the fallback.
            bool r4 = (ctx->GetS64(5) < 0L);
            ctx->SetS32(2, 0x00020000);
            bool r5 = false;
            if (!(r4))
            {
                ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                // The word at object+0x28000+13944 is the bound; an index in [0, bound) is used as
                // it is.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13944u));
                ctx->SetU64(3, (ulong)(ctx->GetS64(5) < ctx->GetS64(3) ? 1 : 0));
                r5 = (ctx->GetU64(3) != ctx->GetU64(0));
                if (r5)
                {
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                }
                else
                {
                    // For an index that is too large, r2 is reset to 0x20000 so the shared
                    // fallback block can rebuild the address.
                    ctx->SetS32(2, 0x00020000);
                }
            }
            if (!(r5))
            {
                // In the fallback the slot number becomes the bound word itself. With bound 4,
                // index 7 or -1 selects slot 4, while index 2 selects slot 2.
                ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13944u));
            }
            ctx->SetS32(4, 0x00020000);
            // The slot offset is index*4 into the table at object+0x28000+13904.
            ctx->SetS32(5, (int)ctx->GetU32(2) << 2);
            ctx->SetU64(4, ctx->GetU64(4) | 32768UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 13904u));
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
            // Pushes the node at the head of the slot's list: the old head goes into the node's
            // first word, then the node becomes the head. The table base is read again before the
            // second store.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 13904u));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(17));
        }
        // Restores r16, r17 and r31, frees the 64-byte frame and returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
