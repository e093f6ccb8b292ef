/*
 * Fills a table of 14 twelve-byte records and a few trailing words in the block whose address
 * arrives in register 5. A flag mask read from the object whose address arrives in register 4
 * drives which records are filled. Every record is first reset. Each tested mask bit then
 * overwrites one record with a size, a total that is the size plus four (or zero for size zero),
 * and a third word that is either zero or the source word at offset 1748. The sizes for three of
 * these records come from sub_0047CA6C, sub_003E0A00 and sub_003D8C80. A final pass adds each
 * record's total into one of two sums, chosen by whether its third word is zero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Record k lives at destination + 4 + 12k. Register 6 is stored at destination offset 180.
    /// Registers 7, 8 and 9 gate records 3 and 4 and are copied to offsets 184, 188 and 192.
    /// </summary>
    public static unsafe void sub_003C39B8(CpuContext* ctx, byte* ram)
    {
        // A true result from RuntimeDispatcher.CheckEntry ends the call before any register or
        // memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x003C39B8, ctx, ram)) return;
        // Opens a 128-byte frame: registers 16 to 22 are saved as 128-bit values at offsets 16 to
        // 112, and the 64-bit return address at offset 0. The epilogue reads the same slots, so
        // the two lists must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        // Register 17 keeps the destination block and register 18 the source object for the whole
        // call. Register 4 must be copied first, because it is zeroed below for use as the loop
        // counter.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
        // Registers 21 and 22 point at the third and first words of record 0 (destination + 12 and
        // + 4); both loops start from them.
        ctx->SetS32(21, ctx->GetS32(17) + 12);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        ctx->SetS32(22, ctx->GetS32(17) + 4);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 5 holds the 2 that the reset loop writes into every record's third word.
        ctx->SetS32(5, 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1388)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1392)));
        // The mask is the OR of the source words at offsets 1388 and 1392, so a bit set in either
        // word enables the matching record.
        ctx->SetU64(19, (ctx->GetU64(3) | ctx->GetU64(2)));
        ctx->SetU64(3, (ctx->GetU64(21) + ctx->GetU64(0)));
        bool loop;
        do
        {
            // Register 3 sits on a record's third word, so offsets -8 and -4, written as wrapped
            // 32-bit constants, reach its first and second words; each pass writes 0, 0, 2.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967288u), ctx->GetU32(0));
            ctx->SetS32(4, (ctx->GetS32(4) + 1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292u), ctx->GetU32(0));
            // Unsigned test after the increment: counts 1 to 13 continue and 14 stops, covering
            // destination + 4 through + 171.
            ctx->SetU64(2, (ctx->GetU64(4) < 14 ? 1ul : 0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(5));
            loop = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (ctx->GetS32(3) + 12));
        } while (loop);
        ctx->SetS32(3, 2);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 180), ctx->GetU32(20));
        ctx->SetU64(2, (ctx->GetU64(19) & 2ul));
        var bc = (ctx->GetU64(2) == ctx->GetU64(0));
        // Offset 0 gets 2, which the final pass reads back as the starting value of both sums.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(3));
        if (!bc)
        {
            // Bit 2 fills record 1: size 4 in the second word, total 8 in the first, and 0 in the
            // third, so its total goes to the sum at offset 172.
            ctx->SetS32(16, (ctx->GetS32(17) + 16));
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            ctx->SetS32(3, 8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
        }
        ctx->SetU64(2, (ctx->GetU64(19) & 4ul));
        var bc_1 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 is pointed at record 2 before the test; bit 4 gives it the same 4, 8, 0
        // contents as record 1.
        ctx->SetS32(16, (ctx->GetS32(17) + 28));
        if (!bc_1)
        {
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            ctx->SetS32(3, 8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 28), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
            // Writes register 20 to offset 180 again, the value already stored there, so the
            // branch leaves that word unchanged.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 180), ctx->GetU32(20));
        }
        ctx->SetU64(2, (ctx->GetU64(19) & 8ul));
        var bc_2 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 is loaded with the bit-16 test here so every path reaching that test carries
        // it. The inner branch uses register 2 as scratch and reloads the same value.
        ctx->SetU64(2, (ctx->GetU64(19) & 16ul));
        if (!bc_2)
        {
            // Record 3 is written only when bit 8 is set and register 7 is nonzero. Its third word
            // comes from source offset 1748, and register 7 is kept at offset 184.
            var bc_3 = (ctx->GetU64(7) == ctx->GetU64(0));
            ctx->SetS32(16, (ctx->GetS32(17) + 40));
            if (!bc_3)
            {
                ctx->SetS32(2, 4);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
                ctx->SetS32(3, 8);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 40), ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1748)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 184), ctx->GetU32(7));
                ctx->SetU64(2, (ctx->GetU64(19) & 16ul));
            }
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // With bit 16 clear, record 4 keeps its reset contents. Both branches end by loading
            // source word 1396 into register 4 for the next test.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1396)));
        }
        else
        {
            // Record 4's size is 0 when register 8 is zero; otherwise it is 8 when register 9 is
            // nonzero and 4 when it is zero.
            var bc_4 = (ctx->GetU64(8) == ctx->GetU64(0));
            ctx->SetS32(16, (ctx->GetS32(17) + 52));
            if (bc_4)
            {
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetS32(3, 4);
                ctx->SetS32(2, 8);
                if (ctx->GetU64(9) != 0ul)
                {
                    ctx->SetU64(3, ctx->GetU64(2));
                }
            }
            // Total is size plus four, but the zero check forces 0 for size 0. Example: registers
            // 8 and 9 both nonzero give size 8 and total 12.
            ctx->SetS32(2, (ctx->GetS32(3) + 4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
            if (ctx->GetU64(3) == 0)
            {
                ctx->SetU64(2, ctx->GetU64(0));
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1748)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 188), ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 192), ctx->GetU32(9));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1396)));
        }
        // Both branches leave source word 1400 in register 2 for the record-6 test that follows.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1400)));
        }
        else
        {
            // Register 31 is loaded with the return address the callee will see, as in a MIPS
            // jump-and-link.
            ctx->SetU64(31, 3947264);
            ctx->SetS32(16, (ctx->GetS32(17) + 64));
            sub_0047CA6C(ctx, ram);
            // The register 2 result of sub_0047CA6C plus one is record 5's size. A result of 7
            // gives size 8 and total 12; a result of -1 gives size 0, and the check below then
            // zeroes the total.
            ctx->SetS32(3, (ctx->GetS32(2) + 5));
            ctx->SetS32(2, (ctx->GetS32(2) + 1));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(3, ctx->GetU64(0));
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 64), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1400)));
        }
        // A nonzero source word at 1400 fills record 6 with size 8, total 12 and the 1748 word.
        // Source words 1400 and 1404 are also copied to offsets 196 and 200.
        var bc_13 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(17) + 76));
        if (!bc_13)
        {
            ctx->SetS32(2, 8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            ctx->SetS32(3, 12);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 76), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1748)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1400)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 196), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1404)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 200), ctx->GetU32(2));
        }
        ctx->SetU64(2, (ctx->GetU64(19) & 128ul));
        var bc_5 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 becomes destination + 204 on both paths. It is the first argument to
        // sub_003E0A00, which is called with register 5 = 16.
        ctx->SetS32(4, (ctx->GetS32(17) + 204));
        if (!bc_5)
        {
            ctx->SetU64(31, 3947360);
            ctx->SetS32(5, 16);
            sub_003E0A00(ctx, ram);
            ctx->SetS32(16, (ctx->GetS32(17) + 88));
            // The callee's result times four is record 7's size. A result of 3 gives size 12 and
            // total 16; a result of 0 gives size 0 and total 0.
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(3, (ctx->GetS32(2) + 4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(3, ctx->GetU64(0));
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 88), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1748)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
        }
        ctx->SetU64(2, (ctx->GetU64(19) & 256ul));
        var bc_6 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(17) + 100));
        // Bits 256, 512 and 1024 fill records 8, 9 and 10 with sizes 4, 8 and 4 (totals 8, 12 and
        // 8), each taking the 1748 word as its third word.
        if (!bc_6)
        {
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            ctx->SetS32(3, 8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 100), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1748)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
        }
        ctx->SetU64(2, (ctx->GetU64(19) & 512ul));
        var bc_7 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(17) + 112));
        if (!bc_7)
        {
            ctx->SetS32(2, 8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            ctx->SetS32(3, 12);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 112), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1748)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
        }
        ctx->SetU64(2, (ctx->GetU64(19) & 1024ul));
        var bc_8 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(17) + 124));
        if (!bc_8)
        {
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            ctx->SetS32(3, 8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 124), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1748)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
        }
        ctx->SetU64(2, (ctx->GetU64(19) & 2048ul));
        var bc_9 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 5 is set before the test, so sub_003D8C80 receives the source object and the
        // original register-6 value. Its result is record 11's size, and that record's third word
        // is 0.
        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
        if (!bc_9)
        {
            ctx->SetU64(31, 3947520);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003D8C80(ctx, ram);
            ctx->SetS32(16, (ctx->GetS32(17) + 136));
            ctx->SetS32(3, (ctx->GetS32(2) + 4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(3, ctx->GetU64(0));
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 136), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
        }
        ctx->SetU64(2, (ctx->GetU64(19) & 4096ul));
        var bc_10 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Bits 4096 and 8192 fill records 12 and 13 with size 4, total 8 and the 1748 word. Bits
        // 1, 32 and 64 are never tested, and record 0 keeps its reset contents.
        ctx->SetS32(16, (ctx->GetS32(17) + 148));
        if (!bc_10)
        {
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            ctx->SetS32(3, 8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 148), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1748)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
        }
        ctx->SetU64(2, (ctx->GetU64(19) & 8192ul));
        var bc_11 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(17) + 160));
        if (!bc_11)
        {
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            ctx->SetS32(3, 8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 160), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1748)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
        }
        // Both sums, at offsets 172 and 176, start from offset 0's word, which is 2 here. Register
        // 4 walks first words, register 5 walks third words, and register 6 (destination + 172) is
        // the end bound.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
        ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetS32(6, (ctx->GetS32(4) + 168));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 176), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 172), ctx->GetU32(2));
        bool loop_1;
        do
        {
            // A zero third word adds the record's total to offset 172; any other value adds it to
            // 176. Example: only bits 2 and 256 set, with a nonzero 1748 word, leaves 10 at 172
            // and 10 at 176.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            var bc_12 = (ctx->GetU64(2) != ctx->GetU64(0));
            if (!bc_12)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 172)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 172), ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 176)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 176), ctx->GetU32(2));
            }
            ctx->SetS32(4, (ctx->GetS32(4) + 12));
            // The unsigned compare against destination + 172 stops after record 13, the same 14
            // records as the reset loop.
            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(6) ? 1ul : 0));
            loop_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(5) + 12));
        } while (loop_1);
        // Restores registers 16 to 22 and the return address from the prologue slots, then
        // releases the 128-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        // Control resumes at the restored return address through RuntimeDispatcher.OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
