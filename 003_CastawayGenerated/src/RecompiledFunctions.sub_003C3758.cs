using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object base in r4 (kept in r17 across calls), an entry pointer in r5 and a flag in
    /// r6 (kept in r20). It builds a 112-byte frame that holds r16 to r21 as 128-bit values and r31
    /// at offset 0. Every path past the entry check leaves through the same restore and pops the
    /// same 112 bytes. r16 is reloaded from the frame both on the skip path and after the helper
    /// calls, because it serves as scratch in between.
    /// </summary>
    public static unsafe void sub_003C3758(CpuContext* ctx, byte* ram)
    {
        // A true result skips the whole body before r29 moves, so nothing is saved or restored on
        // that path.
        if (RuntimeDispatcher.CheckEntry(0x003C3758u, ctx, ram)) return;
        // addiu r29, r29, 0xffffff90
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -112)));
        // sq r17, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 80)), ctx->GetVec(17));
        // sq r20, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 32)), ctx->GetVec(20));
        // move r17, r4
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq r16, 0x60(r29)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 96)), ctx->GetVec(16));
        // move r20, r6
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        // sq r18, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 64)), ctx->GetVec(18));
        // sq r19, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 48)), ctx->GetVec(19));
        // sq r21, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 16)), ctx->GetVec(21));
        // beq r20, r0, +0x5f
        bool r20IsZero = ctx->GetU64(20) == ctx->GetU64(0);
        // sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(29))), ctx->GetU64(31));
        // r31 is stored before this test because it sat in the branch delay slot, so it is saved
        // whether or not the counter at +0x5C0 is bumped. The bump happens only for a nonzero r6,
        // which is the same condition that later picks the adding path.
        if (!r20IsZero)
        {
            // ld r2, 0x5c0(r17)
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1472))));
            // daddiu r2, r2, 0x1
            ctx->SetS64(2, (long)((ctx->GetS64(2) + 1L)));
            // sd r2, 0x5c0(r17)
            Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1472)), ctx->GetU64(2));
        }
        // lw r2, 0x5b8(r17)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1464)))));
        // beq r2, r0, +0x31
        bool r2IsZero = ctx->GetU64(2) == ctx->GetU64(0);
        // lq r16, 0x60(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 96))));
        // beq r5, r0, +0x13
        if (!r2IsZero && ctx->GetU64(5) != ctx->GetU64(0))
        {
            // lw r4, 0x4(r5)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(5) + 4)))));
            // andi r6, r4, 0x2
            ctx->SetU64(6, (ctx->GetU64(4) & 2ul));
            // beq r6, r0, +0x2
            bool r6IsZero = ctx->GetU64(6) == ctx->GetU64(0);
            // move r3, r0
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            // Bit 1 of the word at entry+4 decides whether the word at entry+0 is read. Otherwise
            // r3 stays 0 from the move just above, which ran first as the delay slot.
            if (!r6IsZero)
            {
                // lw r3, 0x0(r5)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)ctx->GetU32(5))))));
            }
            // lui r2, 0x7fff
            ctx->SetS32(2, 2147418112);
            // addiu r21, r3, 0x8
            ctx->SetS32(21, (int)((ctx->GetS32(3) + 8)));
            // ori r2, r2, 0xfff8
            ctx->SetU64(2, (ctx->GetU64(2) | 65528ul));
            // addiu r5, r5, 0x8
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 8)));
            // and r2, r4, r2
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(4) & ctx->GetU64(2))));
            // move r7, r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // addiu r16, r2, 0x4
            ctx->SetS32(16, (int)((ctx->GetS32(2) + 4)));
            // move r4, r17
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // movn r16, r2, r6
            if (ctx->GetU64(6) != 0ul)
            {
                // r16 starts as the masked flags word plus 4, and drops the +4 when bit 1 is set.
                // The mask 0x7FFFFFF8 clears bits 0 to 2 and bit 31. Example: flags 0x106 with
                // entry+0 = 0x20 gives r16 = 0x100, r19 = 0x120 and r21 = 0x28. Flags 0x104 gives
                // r16 = 0x104, r19 = 0x100 and r21 = 8.
                ctx->SetU64(16, ctx->GetU64(2));
            }
            // addu r19, r2, r3
            ctx->SetS32(19, (int)((ctx->GetS32(2) + ctx->GetS32(3))));
            // jal 0x3c4bc8
            ctx->SetU64(31, 3946472ul);
            // move r6, r0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // The arguments are r4 = object, r5 = entry+8, r6 = 0 (set in the delay slot) and r7 =
            // 0. The result goes to r18 and is taken off r16 along with 8 more. Example: r16 0x100
            // and result 0x30 give 0xC8. A result larger than r16 minus 8 makes r16 negative as a
            // 32-bit value, and the zero-extension below then adds it as a value near 2^32.
            sub_003C4BC8(ctx, ram);
            // move r18, r2
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // subu r16, r16, r18
            ctx->SetS32(16, (int)((ctx->GetS32(16) - ctx->GetS32(18))));
            // beq r20, r0, +0x29
            bool r20StillZero = ctx->GetU64(20) == ctx->GetU64(0);
            // addiu r16, r16, 0xfffffff8
            ctx->SetS32(16, (int)((ctx->GetS32(16) + -8)));
            // This is the same r20 test as the +0x5C0 bump. Nonzero adds this entry's values into
            // running totals, while zero moves them from one set of totals into another.
            if (!r20StillZero)
            {
                // jal 0x48a440
                ctx->SetU64(31, 3946496ul);
                // Both paths make the same two calls. This result becomes r4 for sub_00356B98,
                // with r5 = 0x08CA0000 set in the delay slot.
                sub_0048A440(ctx, ram);
                // move r4, r2
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // jal 0x356b98
                ctx->SetU64(31, 3946508ul);
                // lui r5, 0x8ca
                ctx->SetS32(5, 147456000);
                // Afterwards the count at +0x5C8 becomes count+1, +0x5D0 gains 1, and +0x5E0 and
                // +0x5E8 gain r19. The 32-bit amounts are zero-extended before being added (dsll32
                // then dsrl32), so r19 = 0xFFFFFFF0 adds 4294967280, not -16. The helper's r2 is
                // sign-extended instead and stored as a word at +0x6C8.
                sub_00356B98(ctx, ram);
                // ld r5, 0x5c8(r17)
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1480))));
                // dsll32 r3, r19, 0
                ctx->SetU64(3, (ctx->GetU64(19) << 32));
                // ld r7, 0x5d0(r17)
                ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1488))));
                // dsrl32 r3, r3, 0
                ctx->SetU64(3, (ctx->GetU64(3) >> 32));
                // daddiu r8, r5, 0x1
                ctx->SetS64(8, (long)((ctx->GetS64(5) + 1L)));
                // ld r4, 0x5e0(r17)
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1504))));
                // ld r5, 0x5e8(r17)
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1512))));
                // dsll32 r2, r2, 0
                ctx->SetU64(2, (ctx->GetU64(2) << 32));
                // dsra32 r2, r2, 0
                ctx->SetS64(2, (long)((long)(ctx->GetS64(2)) >> 32));
                // ld r6, 0x5d8(r17)
                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1496))));
                // daddiu r7, r7, 0x1
                ctx->SetS64(7, (long)((ctx->GetS64(7) + 1L)));
                // daddu r5, r5, r3
                ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(3));
                // daddu r4, r4, r3
                ctx->SetU64(4, ctx->GetU64(4) + ctx->GetU64(3));
                // sw r2, 0x6c8(r17)
                Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1736)), ctx->GetU32(2));
                // sltu r6, r6, r8
                ctx->SetU64(6, (ulong)((ctx->GetU64(6) < ctx->GetU64(8)) ? 1 : 0));
                // sd r7, 0x5d0(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1488)), ctx->GetU64(7));
                // sd r4, 0x5e0(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1504)), ctx->GetU64(4));
                // sd r5, 0x5e8(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1512)), ctx->GetU64(5));
                // beq r6, r0, +0x2
                bool notAboveMax = ctx->GetU64(6) == ctx->GetU64(0);
                // sd r8, 0x5c8(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1480)), ctx->GetU64(8));
                // The store of the new count to +0x5C8 sat in the delay slot and always happens.
                // +0x5D8 takes the count only when it is strictly greater, compared unsigned, so
                // it holds the highest count seen. Example: old count 4 with peak 4 gives peak 5,
                // while a peak of 7 stays. +0x5F0 tracks the highest +0x5E0 in the same way.
                if (!notAboveMax)
                {
                    // sd r8, 0x5d8(r17)
                    Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1496)), ctx->GetU64(8));
                }
                // ld r2, 0x5f0(r17)
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1520))));
                // ld r3, 0x5e0(r17)
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1504))));
                // sltu r2, r2, r3
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                // beq r2, r0, +0x2
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // sd r3, 0x5f0(r17)
                    Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1520)), ctx->GetU64(3));
                }
                // ld r9, 0x620(r17)
                ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1568))));
                // dsll32 r3, r21, 0
                ctx->SetU64(3, (ctx->GetU64(21) << 32));
                // ld r10, 0x628(r17)
                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1576))));
                // dsll32 r4, r18, 0
                ctx->SetU64(4, (ctx->GetU64(18) << 32));
                // ld r8, 0x660(r17)
                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1632))));
                // dsll32 r5, r16, 0
                ctx->SetU64(5, (ctx->GetU64(16) << 32));
                // ld r7, 0x668(r17)
                ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1640))));
                // dsrl32 r3, r3, 0
                ctx->SetU64(3, (ctx->GetU64(3) >> 32));
                // ld r6, 0x6a0(r17)
                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1696))));
                // dsrl32 r4, r4, 0
                ctx->SetU64(4, (ctx->GetU64(4) >> 32));
                // ld r2, 0x6a8(r17)
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1704))));
                // dsrl32 r5, r5, 0
                ctx->SetU64(5, (ctx->GetU64(5) >> 32));
                // daddu r10, r10, r3
                ctx->SetU64(10, ctx->GetU64(10) + ctx->GetU64(3));
                // daddu r7, r7, r4
                ctx->SetU64(7, ctx->GetU64(7) + ctx->GetU64(4));
                // daddu r9, r9, r3
                ctx->SetU64(9, ctx->GetU64(9) + ctx->GetU64(3));
                // daddu r8, r8, r4
                ctx->SetU64(8, ctx->GetU64(8) + ctx->GetU64(4));
                // daddu r2, r2, r5
                ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(5));
                // daddu r6, r6, r5
                ctx->SetU64(6, ctx->GetU64(6) + ctx->GetU64(5));
                // sd r2, 0x6a8(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1704)), ctx->GetU64(2));
                // sd r9, 0x620(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1568)), ctx->GetU64(9));
                // sd r10, 0x628(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1576)), ctx->GetU64(10));
                // sd r8, 0x660(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1632)), ctx->GetU64(8));
                // sd r7, 0x668(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1640)), ctx->GetU64(7));
                // sd r6, 0x6a0(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1696)), ctx->GetU64(6));
            }
            else
            {
                // jal 0x48a440
                ctx->SetU64(31, 3946720ul);
                // With r20 zero, the totals filled on the adding path are drawn down here.
                sub_0048A440(ctx, ram);
                // move r4, r2
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // jal 0x356b98
                ctx->SetU64(31, 3946732ul);
                // lui r5, 0x8ca
                ctx->SetS32(5, 147456000);
                // r8 takes r16 before r16 is reloaded with the count from +0x5C8, so this order
                // matters. Each amount leaves one total and joins another. The count at +0x5C8
                // drops by 1 while +0x5F8 rises by 1, r19 moves from +0x5E0 to +0x600, r21 from
                // +0x620 to +0x640, r18 from +0x660 to +0x680, and r16 from +0x6A0 to +0x6C0. The
                // subtractions are unsigned 64-bit with no check, so a count of 0 becomes
                // 0xFFFFFFFFFFFFFFFF. The sign-extended helper result goes to +0x6CC on this path.
                sub_00356B98(ctx, ram);
                // dsll32 r8, r16, 0
                ctx->SetU64(8, (ctx->GetU64(16) << 32));
                // ld r15, 0x5e0(r17)
                ctx->SetU64(15, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1504))));
                // ld r16, 0x5c8(r17)
                ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1480))));
                // dsll32 r4, r19, 0
                ctx->SetU64(4, (ctx->GetU64(19) << 32));
                // ld r14, 0x5f8(r17)
                ctx->SetU64(14, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1528))));
                // dsll32 r6, r21, 0
                ctx->SetU64(6, (ctx->GetU64(21) << 32));
                // ld r13, 0x600(r17)
                ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1536))));
                // dsll32 r7, r18, 0
                ctx->SetU64(7, (ctx->GetU64(18) << 32));
                // ld r12, 0x620(r17)
                ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1568))));
                // dsrl32 r4, r4, 0
                ctx->SetU64(4, (ctx->GetU64(4) >> 32));
                // ld r11, 0x640(r17)
                ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1600))));
                // dsrl32 r6, r6, 0
                ctx->SetU64(6, (ctx->GetU64(6) >> 32));
                // ld r10, 0x660(r17)
                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1632))));
                // dsrl32 r7, r7, 0
                ctx->SetU64(7, (ctx->GetU64(7) >> 32));
                // ld r9, 0x680(r17)
                ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1664))));
                // dsrl32 r8, r8, 0
                ctx->SetU64(8, (ctx->GetU64(8) >> 32));
                // ld r5, 0x6a0(r17)
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1696))));
                // dsll32 r2, r2, 0
                ctx->SetU64(2, (ctx->GetU64(2) << 32));
                // dsra32 r2, r2, 0
                ctx->SetS64(2, (long)((long)(ctx->GetS64(2)) >> 32));
                // ld r3, 0x6c0(r17)
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1728))));
                // daddu r13, r13, r4
                ctx->SetU64(13, ctx->GetU64(13) + ctx->GetU64(4));
                // daddiu r16, r16, 0xffffffff
                ctx->SetS64(16, (long)((ctx->GetS64(16) + -1L)));
                // daddu r11, r11, r6
                ctx->SetU64(11, ctx->GetU64(11) + ctx->GetU64(6));
                // dsubu r15, r15, r4
                ctx->SetU64(15, ctx->GetU64(15) - ctx->GetU64(4));
                // daddu r9, r9, r7
                ctx->SetU64(9, ctx->GetU64(9) + ctx->GetU64(7));
                // daddiu r14, r14, 0x1
                ctx->SetS64(14, (long)((ctx->GetS64(14) + 1L)));
                // dsubu r12, r12, r6
                ctx->SetU64(12, ctx->GetU64(12) - ctx->GetU64(6));
                // daddu r3, r3, r8
                ctx->SetU64(3, ctx->GetU64(3) + ctx->GetU64(8));
                // dsubu r10, r10, r7
                ctx->SetU64(10, ctx->GetU64(10) - ctx->GetU64(7));
                // dsubu r5, r5, r8
                ctx->SetU64(5, ctx->GetU64(5) - ctx->GetU64(8));
                // sd r3, 0x6c0(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1728)), ctx->GetU64(3));
                // sw r2, 0x6cc(r17)
                Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1740)), ctx->GetU32(2));
                // sd r16, 0x5c8(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1480)), ctx->GetU64(16));
                // sd r15, 0x5e0(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1504)), ctx->GetU64(15));
                // sd r14, 0x5f8(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1528)), ctx->GetU64(14));
                // sd r13, 0x600(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1536)), ctx->GetU64(13));
                // sd r12, 0x620(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1568)), ctx->GetU64(12));
                // sd r11, 0x640(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1600)), ctx->GetU64(11));
                // sd r10, 0x660(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1632)), ctx->GetU64(10));
                // sd r9, 0x680(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1664)), ctx->GetU64(9));
                // sd r5, 0x6a0(r17)
                Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)ctx->GetU32(17) + 1696)), ctx->GetU64(5));
            }
            // lq r16, 0x60(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 96))));
        }
        // lq r17, 0x50(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 80))));
        // lq r18, 0x40(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 64))));
        // lq r19, 0x30(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 48))));
        // lq r20, 0x20(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 32))));
        // lq r21, 0x10(r29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)ctx->GetU32(29) + 16))));
        // ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)ctx->GetU32(29)))));
        // addiu r29, r29, 0x70
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 112)));
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
