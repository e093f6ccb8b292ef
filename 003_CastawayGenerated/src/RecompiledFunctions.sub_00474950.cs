/*
 * Averages two-by-two neighbourhoods of source bytes and blends the results into a buffer of
 * 16-bit lanes, eight lanes per row. All inputs come from a record addressed by register 4: the
 * destination at +0, a byte shift at +4, two row counts at +8 and +0xC, a source stride at +0x10,
 * and two source addresses at +0x14 and +0x18. The outer loop makes two column passes. Within each
 * pass, the middle loop processes one block of rows and may continue with a second block 320 bytes
 * further on. The running row sums are carried across that jump.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Mmi;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00474950 (0x00474950)
    public static unsafe void sub_00474950(CpuContext* ctx, byte* ram)
    {
        // The body is skipped entirely when CheckEntry returns true.
        if (RuntimeDispatcher.CheckEntry(0x00474950u, ctx, ram)) return;

        ctx->SetS32(14, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x14u))));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x18u))));
        ctx->SetS32(12, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x10u))));
        ctx->SetS32(13, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x4u))));
        // All ones shifted right by 15 and then left by 1 leaves 2 in every halfword lane. That is
        // the rounding term added before a four-value sum is divided by 4.
        ctx->SetVec(25, Vector128.OnesComplement(Vector128.BitwiseOr(ctx->GetVec(0), ctx->GetVec(0))));
        ctx->SetVec(25, Ps2Mmi.Psrlh(ctx->GetVec(25), 15));
        ctx->SetVec(25, Ps2Mmi.Psllh(ctx->GetVec(25), 1));
        // Register 24 holds the one-byte shift that yields each byte's right neighbour. Bit 0 of
        // register 11 records that a second column pass is still due.
        ctx->SetS32(24, 1);
        ctx->SetS32(11, 1);

        bool b6;
        do
        {
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x8u))));
            // Eight bytes from each source address are packed into one 128-bit value, the low half
            // from register 5's address and the high half from register 6's. The value is then
            // shifted right by (word at +4 & 15) bytes, so a source row need not start on a
            // 16-byte boundary.
            ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
            ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(8)));
            ctx->SA = unchecked((((ctx->GetU32(13) ^ 0u) & 15u) * 8u));
            ctx->SetVec(8, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(8), ctx->SA));
            // Zero-extending the low eight bytes gives bytes 0..7 as halfwords. Shifting one more
            // byte first gives bytes 1..8. Vector 15 thus holds the first row's horizontal pair
            // sums, which prime the vertical averaging.
            ctx->SetVec(9, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(8)));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + ctx->GetS32(12)));
            // Bit 15 of register 11 allows one continuation block in this pass.
            ctx->SetU64(11, unchecked(ctx->GetU64(11) | (ulong)(0x8000u)));
            ctx->SA = unchecked((((ctx->GetU32(24) ^ 0u) & 15u) * 8u));
            ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(0), ctx->GetVec(8), ctx->SA));
            ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(10)));
            // With a count of zero at +8 the first block is skipped, but the primed sums in vector
            // 15 remain.
            bool b3 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetVec(15, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(8)));

            bool runRows = !b3;
            bool b5;
            do
            {
                if (runRows)
                {
                    bool b4;
                    do
                    {
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + ctx->GetS32(12)));
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                        ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
                        ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(8)));
                        ctx->SA = unchecked((((ctx->GetU32(13) ^ 0u) & 15u) * 8u));
                        ctx->SetVec(8, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(8), ctx->SA));
                        ctx->SetVec(9, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(8)));
                        ctx->SetS32(7, unchecked(ctx->GetS32(7) + (-1)));
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) + ctx->GetS32(12)));
                        ctx->SA = unchecked((((ctx->GetU32(24) ^ 0u) & 15u) * 8u));
                        ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(0), ctx->GetVec(8), ctx->SA));
                        ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(10)));
                        ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(8)));
                        // The new row's pair sums plus the previous row's give a four-byte total.
                        // The new row's sums are kept in vector 15 for the next row.
                        ctx->SetVec(9, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(15)));
                        ctx->SetVec(15, Vector128.BitwiseOr(ctx->GetVec(10), ctx->GetVec(0)));
                        ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(25)));
                        // For example, 10+11+12+13 = 46; adding 2 gives 48, and shifting right by
                        // 2 gives 12.
                        ctx->SetVec(10, Ps2Mmi.Psrlh(ctx->GetVec(10), 2));
                        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(14)));
                        ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(8)));
                        // The stored destination lane is added, 1 more is added when that signed
                        // sum is positive, and the total is halved. With 12 and a stored 5, 17
                        // becomes 18 and then 9.
                        ctx->SetVec(9, Ps2Mmi.Pcgth(ctx->GetVec(10), ctx->GetVec(0)));
                        ctx->SetVec(9, Ps2Mmi.Psrlh(ctx->GetVec(9), 15));
                        ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(9)));
                        // Destination rows advance by twice the source stride because each source
                        // byte becomes a 16-bit lane.
                        ctx->SetS32(8, unchecked((int)ctx->GetU32(12) << 1));
                        ctx->SetVec(10, Ps2Mmi.Psrlh(ctx->GetVec(10), 1));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(10));
                        // The count is decremented before this test, so a count of N writes N
                        // rows.
                        b4 = ctx->GetS64(7) > 0L;
                        ctx->SetS32(14, unchecked(ctx->GetS32(14) + ctx->GetS32(8)));
                    } while (b4);
                }

                // While bit 15 of register 11 is set, the arithmetic shift makes lane 0 all ones,
                // so the AND tests the low 16 bits of the count at +0xC. After bit 15 is cleared
                // the result is zero and the pass ends.
                ctx->SetVec(10, Ps2Mmi.Psrah(ctx->GetVec(11), 15));
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + (320)));
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0xCu))));
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + (320)));
                ctx->SetU64(10, unchecked(ctx->GetU64(10) & ctx->GetU64(7)));
                b5 = ctx->GetU64(10) != ctx->GetU64(0);
                ctx->SetU64(11, unchecked(ctx->GetU64(11) & 32767u));
                runRows = true;
            } while (b5);

            // The second column pass restarts from the record's base addresses, 128 bytes further
            // into the destination and 64 bytes further into each source.
            ctx->SetS32(14, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x14u))));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0x18u))));
            ctx->SetS32(14, unchecked(ctx->GetS32(14) + (128)));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + (64)));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + (64)));
            ctx->SetU64(10, unchecked(ctx->GetU64(11) & 1u));
            // Bit 0 is tested before it is cleared, so the outer loop runs exactly twice.
            b6 = ctx->GetU64(10) != ctx->GetU64(0);
            ctx->SetU64(11, unchecked(ctx->GetU64(11) & 65534u));
        } while (b6);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
