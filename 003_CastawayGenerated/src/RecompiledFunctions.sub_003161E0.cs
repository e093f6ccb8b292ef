/*
 * Runs one guest routine on the shared CpuContext and guest RAM. It builds a 240-byte stack frame
 * and has sub_00248B20 fill a buffer at the frame base. Two signed bytes from that buffer are
 * range-checked against limits in a global record. When both pass, a flag byte found through two
 * table lookups selects one of two checks: a sub_0018C4E8 query, or a
 * sub_001C5470/sub_001E2B78/sub_001E2E40 sequence whose result code is matched against a fixed
 * set. Every path after the first call ends with sub_00248BE0(sp, 2), leaves 0 or 1 in V0,
 * restores the saved registers and hands Ra to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments arrive in registers. A0 is kept in S6 for sub_0018C4E8, A3 (in S2) and T0
    /// (in S4) act as path switches, T1 (in S7) is an output address, and T2 (in S3) feeds the
    /// result-code calls. A1 and A2 pass unchanged to sub_00248B20.
    /// </summary>
    public static void sub_003161E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before SP is adjusted, so no frame is
        // built or torn down.
        if (RuntimeDispatcher.CheckEntry(0x003161E0, ctx, ram))
            return;

        // Frame layout: sp+0 is the buffer passed to sub_00248B20, whose first two bytes are read
        // back. sp+16 is the object used by sub_001C5470 and later calls, and sp+80 goes to
        // sub_0018C4E8. sp+96 keeps Ra, and sp+112 to sp+239 keep S0 to S7 as 128-bit values.
        ctx->SetS32(Sr.Sp, (int)(ctx->GetS32(Sr.Sp) + -240));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 192), ctx->GetVec(Sr.S2));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 128), ctx->GetVec(Sr.S6));
        // Argument copies are interleaved with the saves, but each Sn is stored before it is
        // overwritten, so a store and the move after it must not be swapped.
        ctx->SetU64(Sr.S2, ctx->GetU64(Sr.A3) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 176), ctx->GetVec(Sr.S3));
        ctx->SetU64(Sr.S6, ctx->GetU64(Sr.A0) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 160), ctx->GetVec(Sr.S4));
        ctx->SetU64(Sr.A0, ctx->GetU64(Sr.Sp) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 112), ctx->GetVec(Sr.S7));
        ctx->SetU64(Sr.S4, ctx->GetU64(Sr.T0) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 144), ctx->GetVec(Sr.S5));
        ctx->SetU64(Sr.S7, ctx->GetU64(Sr.T1) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 224), ctx->GetVec(Sr.S0));
        ctx->SetU64(Sr.S3, ctx->GetU64(Sr.T2) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 208), ctx->GetVec(Sr.S1));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 96), ctx->GetU64(Sr.Ra));
        // Before each direct call, Ra is loaded with a fixed guest address, as a jal would do.
        // This function itself returns through the copy saved at sp+96.
        ctx->SetU64(Sr.Ra, 3236392UL);
        // sub_00248B20 gets A0 = frame base, the original A1 and A2, and A3 cleared to zero.
        ctx->SetU64(Sr.A3, ctx->GetU64(Sr.Zero) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        sub_00248B20(ctx, ram); // call
        // V0 gets the upper half 0x510000. The global record pointer is read from that base plus
        // an offset that wraps in 32-bit arithmetic to a negative displacement. S5 keeps the base
        // so the same word can be reread later.
        ctx->SetS32(Sr.V0, 5308416); // lui
        // The first buffer byte is sign-extended, and a zero or negative value skips the range
        // checks, leaving V0 = 1.
        ctx->SetS32(Sr.V1, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(Sr.Sp))); // lb
        ctx->SetU64(Sr.S5, ctx->GetU64(Sr.V0) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        bool br3256436 = ctx->GetS64(Sr.V1) <= 0L;
        ctx->SetS32(Sr.A0, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(Sr.V0) + 4294944416U)); // lw
        if (!br3256436)
        {
            // The first byte x passes only if x < (word at offset 16) - 1. Example: with a limit
            // of 10, x = 3 passes because 3 < 9, while x = 9 fails and gives V0 = 1.
            ctx->SetS32(Sr.V0, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(Sr.A0) + 16U)); // lw
            ctx->SetS32(Sr.V0, (int)(ctx->GetS32(Sr.V0) + -1));
            ctx->SetU64(Sr.V0, ctx->GetS64(Sr.V1) < ctx->GetS64(Sr.V0) ? 1UL : 0UL); // slt
            bool br3256448 = ctx->GetU64(Sr.V0) == ctx->GetU64(Sr.Zero);
            // The second byte is loaded zero-extended and made signed by shifting left, then
            // arithmetic right, by 24. For example, 0xFF becomes -1, which then fails the > 0
            // test.
            ctx->SetZ32(Sr.V0, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(Sr.Sp) + 1U)); // lbu
            if (!br3256448)
            {
                ctx->SetS32(Sr.V0, (int)ctx->GetU32(Sr.V0) << 24); // sll
                ctx->SetS32(Sr.V1, ctx->GetS32(Sr.V0) >> 24); // sra
                bool br3256464 = ctx->GetS64(Sr.V1) <= 0L;
                // V0 = 1 is set before the branch, so the <= 0 exit carries the failure value into
                // block6.
                ctx->SetS32(Sr.V0, 1); // addiu
                if (br3256464)
                    goto block6_3256476;
                ctx->SetS32(Sr.V0, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(Sr.A0) + 20U)); // lw
                ctx->SetS32(Sr.V0, (int)(ctx->GetS32(Sr.V0) + -1));
                ctx->SetU64(Sr.V0, ctx->GetS64(Sr.V1) < ctx->GetS64(Sr.V0) ? 1UL : 0UL); // slt
                bool br3256492 = !(ctx->GetU64(Sr.V0) == ctx->GetU64(Sr.Zero));
                // V0 = 0 is reached only when both bytes are positive and below their limits minus
                // one; the second limit comes from offset 20.
                ctx->SetU64(Sr.V0, ctx->GetU64(Sr.Zero) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
                if (br3256492)
                    goto block6_3256476;
            }
        }
        // Any failed check falls through here with V0 = 1.
        ctx->SetS32(Sr.V0, 1); // addiu

        block6_3256476:
        bool br3256500 = !(ctx->GetU64(Sr.V0) == ctx->GetU64(Sr.Zero));
        ctx->SetU64(Sr.A0, ctx->GetU64(Sr.Sp) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        if (!br3256500)
        {
            ctx->SetS32(Sr.V0, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(Sr.S5) + 4294944416U)); // lw
            ctx->SetU64(Sr.Ra, 3236492UL);
            // S1 gets the word at offset 32 of the global record, and that word's offset 12 holds
            // a table base used below.
            ctx->SetS32(Sr.S1, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(Sr.V0) + 32U)); // lw
            sub_00248DB8(ctx, ram); // call
            ctx->SetU64(Sr.S0, ctx->GetU64(Sr.V0) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            ctx->SetU64(Sr.Ra, 3236504UL);
            ctx->SetU64(Sr.A0, ctx->GetU64(Sr.Sp) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            sub_00248DC0(ctx, ram); // call
            // The byte address is table[sub_00248DB8 result], with the index scaled by 4, plus the
            // sub_00248DC0 result. Example: index 3 reads the slot at base + 12, and adding offset
            // 5 to that word gives the byte whose bit 4 picks the branch.
            ctx->SetS32(Sr.A0, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(Sr.S1) + 12U)); // lw
            ctx->SetS32(Sr.S0, (int)ctx->GetU32(Sr.S0) << 2); // sll
            ctx->SetS32(Sr.S0, ctx->GetS32(Sr.S0) + ctx->GetS32(Sr.A0)); // addu
            ctx->SetS32(Sr.V1, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(Sr.S0))); // lw
            ctx->SetS32(Sr.V1, ctx->GetS32(Sr.V1) + ctx->GetS32(Sr.V0)); // addu
            ctx->SetZ32(Sr.V0, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(Sr.V1))); // lbu
            ctx->SetU64(Sr.V0, ctx->GetU64(Sr.V0) & 16UL); // andi
            bool br3256608 = ctx->GetU64(Sr.V0) == ctx->GetU64(Sr.Zero);
            if (!br3256608)
            {
                // With bit 4 set, a nonzero original A3 returns 0 via block16, and a zero original
                // T0 returns 1 via block18. Only otherwise is sub_0018C4E8 called.
                bool br3256620 = !(ctx->GetU64(Sr.S2) == ctx->GetU64(Sr.Zero));
                ctx->SetU64(Sr.A0, ctx->GetU64(Sr.Sp) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
                if (br3256620)
                    goto block16_3256652;
                bool br3256628 = ctx->GetU64(Sr.S4) == ctx->GetU64(Sr.Zero);
                ctx->SetS32(Sr.V0, 5308416); // lui
                if (br3256628)
                    goto block18_3256640;
                // The lui/mtc1 pair places a raw bit pattern in FPU register 12 as a call
                // argument. A2 gets 0x510000 + 15360, and the word at offset 28 from that address
                // is tested afterwards.
                ctx->SetS32(Sr.At, 1148846080); // lui
                ctx->SetFpuBits(Fr._12, ctx->GetU32(Sr.At)); // mtc1
                ctx->SetS32(Sr.S1, (int)(ctx->GetS32(Sr.V0) + 15360)); // addiu
                ctx->SetU64(Sr.A0, ctx->GetU64(Sr.S6) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
                ctx->SetS32(Sr.A1, (int)(ctx->GetS32(Sr.Sp) + 80)); // addiu
                ctx->SetU64(Sr.Ra, 3236584UL);
                ctx->SetU64(Sr.A2, ctx->GetU64(Sr.S1) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
                sub_0018C4E8(ctx, ram); // call
                bool br3256644 = ctx->GetU64(Sr.V0) == ctx->GetU64(Sr.Zero);
                // S0 starts at 1 and becomes 0 only when sub_0018C4E8 returns nonzero and bit 4 of
                // that word is set.
                ctx->SetS32(Sr.S0, 1); // addiu
                if (!br3256644)
                {
                    ctx->SetS32(Sr.V0, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(Sr.S1) + 28U)); // lw
                    ctx->SetU64(Sr.V0, ctx->GetU64(Sr.V0) & 16UL); // andi
                    bool br3256668 = ctx->GetU64(Sr.V0) == ctx->GetU64(Sr.Zero);
                    if (!br3256668)
                        ctx->SetU64(Sr.S0, ctx->GetU64(Sr.Zero));
                }
                // S0 is stored through the original T1 and also becomes the return value. The jump
                // after sub_00248BE0 is unconditional because its flag is the constant 1.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(Sr.S7), ctx->GetU32(Sr.S0)); // sw
                ctx->SetU64(Sr.A0, ctx->GetU64(Sr.Sp) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
                ctx->SetU64(Sr.Ra, 3236620UL);
                ctx->SetS32(Sr.A1, 2); // addiu
                sub_00248BE0(ctx, ram); // call
                int branch_2085227780 = 1;
                ctx->SetU64(Sr.V0, ctx->GetU64(Sr.S0) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
                if (branch_2085227780 != 0)
                    goto block4_3256784;
            }
            // With bit 4 clear, a nonzero original A3 also returns 0 through block16.
            bool br3256686 = !(ctx->GetU64(Sr.S2) == ctx->GetU64(Sr.Zero));
            ctx->SetU64(Sr.A0, ctx->GetU64(Sr.Sp) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            if (br3256686)
                goto block16_3256652;
            // sub_001C5470 receives the frame object at sp+16, the global record pointer and the
            // buffer at sp. S1 keeps sp+16 for the later calls.
            ctx->SetS32(Sr.S0, (int)(ctx->GetS32(Sr.Sp) + 16)); // addiu
            ctx->SetS32(Sr.A1, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(Sr.S5) + 4294944416U)); // lw
            ctx->SetU64(Sr.A0, ctx->GetU64(Sr.S0) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            ctx->SetU64(Sr.Ra, 3236656UL);
            ctx->SetU64(Sr.A2, ctx->GetU64(Sr.Sp) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            sub_001C5470(ctx, ram); // call
            ctx->SetU64(Sr.S1, ctx->GetU64(Sr.S0) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            ctx->SetU64(Sr.A0, ctx->GetU64(Sr.S0) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            ctx->SetU64(Sr.Ra, 3236672UL);
            ctx->SetU64(Sr.A1, ctx->GetU64(Sr.S3) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            sub_001E2B78(ctx, ram); // call
            // A zero result from sub_001E2B78 skips the code match and returns 0 through block22,
            // which still calls sub_001E2B20(sp+16, 2).
            bool br3256740 = ctx->GetU64(Sr.V0) == ctx->GetU64(Sr.Zero);
            ctx->SetU64(Sr.A1, ctx->GetU64(Sr.S3) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            if (br3256740)
                goto block22_3256758;
            ctx->SetU64(Sr.Ra, 3236688UL);
            ctx->SetU64(Sr.A0, ctx->GetU64(Sr.S1) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            sub_001E2E40(ctx, ram); // call
            // The code from sub_001E2E40 is compared with 3, 5, 6, 15 and 23. Each candidate is
            // loaded into V0 beside the branch testing the previous one, and any match reaches the
            // A0 = 1 line.
            ctx->SetU64(Sr.V1, ctx->GetU64(Sr.V0) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            ctx->SetU64(Sr.A1, ctx->GetU64(Sr.Zero) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            ctx->SetS32(Sr.V0, 3); // addiu
            bool br3256748 = ctx->GetU64(Sr.V1) == ctx->GetU64(Sr.V0);
            ctx->SetU64(Sr.A0, ctx->GetU64(Sr.Zero) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            if (!br3256748)
            {
                ctx->SetS32(Sr.V0, 5); // addiu
                bool br3256748b = ctx->GetU64(Sr.V1) == ctx->GetU64(Sr.V0);
                ctx->SetS32(Sr.V0, 6); // addiu
                if (!br3256748b)
                {
                    bool br3256748c = ctx->GetU64(Sr.V1) == ctx->GetU64(Sr.V0);
                    ctx->SetS32(Sr.V0, 15); // addiu
                    if (!br3256748c)
                    {
                        bool br3256748d = ctx->GetU64(Sr.V1) == ctx->GetU64(Sr.V0);
                        ctx->SetS32(Sr.V0, 23); // addiu
                        if (!br3256748d && !(ctx->GetU64(Sr.V1) == ctx->GetU64(Sr.V0)))
                            goto block27_3256804;
                    }
                }
            }
            ctx->SetS32(Sr.A0, 1); // addiu

            block27_3256804:
            if (!(ctx->GetU64(Sr.A0) == ctx->GetU64(Sr.Zero)))
            {
                ctx->SetS32(Sr.A1, 1); // addiu
            }
            else
            {
                // Codes 17 through 21 also match: code - 17 is tested unsigned below 5. So 19
                // gives 2 and passes, while 16 gives a negative difference that fails the unsigned
                // test.
                ctx->SetS32(Sr.V0, (int)(ctx->GetS32(Sr.V1) + -17));
                ctx->SetU64(Sr.V0, ctx->GetU64(Sr.V0) < 5UL ? 1UL : 0UL); // sltiu
                bool br3256816 = ctx->GetU64(Sr.V0) == ctx->GetU64(Sr.Zero);
                if (!br3256816)
                    ctx->SetS32(Sr.A1, 1); // addiu
            }
            // A matching code returns 0 via block35. Any other code calls sub_001E2B20(sp+16, 2)
            // here and falls into block18 to return 1.
            bool br3256848 = !(ctx->GetU64(Sr.A1) == ctx->GetU64(Sr.Zero));
            ctx->SetU64(Sr.A0, ctx->GetU64(Sr.S1) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
            if (br3256848)
                goto block35_3256860;
            ctx->SetU64(Sr.Ra, 3236788UL);
            ctx->SetS32(Sr.A1, 2); // addiu
            sub_001E2B20(ctx, ram); // call
            ctx->SetU64(Sr.A0, ctx->GetU64(Sr.Sp) + (ulong)ctx->GetS64(Sr.Zero)); // daddu
        }

        // Reached from a failed range check, from the bit-4 path with zero T0, and by fall-through
        // after an unmatched code; every one of these returns 1.
        block18_3256640:
        ctx->SetU64(Sr.Ra, 3236800UL);
        ctx->SetS32(Sr.A1, 2); // addiu
        sub_00248BE0(ctx, ram); // call
        int branch_2085221308 = 1;
        ctx->SetS32(Sr.V0, 1); // addiu
        if (branch_2085221308 != 0)
            goto block4_3256784;

        // Entered when sub_001E2B78 returned zero; it reloads A0 with sp+16 and shares the
        // following blocks.
        block22_3256758:
        ctx->SetU64(Sr.A0, ctx->GetU64(Sr.S1) + (ulong)ctx->GetS64(Sr.Zero)); // daddu

        block35_3256860:
        ctx->SetU64(Sr.Ra, 3236820UL);
        ctx->SetS32(Sr.A1, 2); // addiu
        sub_001E2B20(ctx, ram); // call
        ctx->SetU64(Sr.A0, ctx->GetU64(Sr.Sp) + (ulong)ctx->GetS64(Sr.Zero)); // daddu

        // Every path reaching this label returns 0.
        block16_3256652:
        ctx->SetU64(Sr.Ra, 3236832UL);
        ctx->SetS32(Sr.A1, 2); // addiu
        sub_00248BE0(ctx, ram); // call
        ctx->SetU64(Sr.V0, ctx->GetU64(Sr.Zero) + (ulong)ctx->GetS64(Sr.Zero)); // daddu

        // Shared exit: it restores S0 to S7 and Ra from the prologue offsets and releases the
        // 240-byte frame, leaving V0 untouched as the result.
        block4_3256784:
        ctx->SetVec(Sr.S0, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 224)));
        ctx->SetVec(Sr.S1, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 208)));
        ctx->SetVec(Sr.S2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 192)));
        ctx->SetVec(Sr.S3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 176)));
        ctx->SetVec(Sr.S4, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 160)));
        ctx->SetVec(Sr.S5, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 144)));
        ctx->SetVec(Sr.S6, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 128)));
        ctx->SetVec(Sr.S7, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 112)));
        ctx->SetU64(Sr.Ra, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Sr.Sp) + 96)));
        ctx->SetS32(Sr.Sp, (int)(ctx->GetS32(Sr.Sp) + 240));
        // Control continues at the restored guest Ra through the dispatcher; the C# method itself
        // returns nothing.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Sr.Ra));
    }
}
