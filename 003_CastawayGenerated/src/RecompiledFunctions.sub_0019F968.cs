/*
 * Runs one guest routine over emulated registers and memory. It takes a context pointer (register
 * 4), a second value (register 5), a budget (register 6) and a flag value (register 7). It asks a
 * container object for an item count, then walks the items in index order: some are filtered out,
 * and the rest go through a chain of helper routines whose returned cost is subtracted from the
 * budget. The walk stops once every index is visited or the budget is no longer positive. Register
 * 29 is the stack pointer and register 31 the return address. Register 0 is read as zero, so "x +
 * reg0" is a plain copy.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0019F968(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the whole body is skipped,
            // including frame setup and the final OnReturn.
            if (RuntimeDispatcher.CheckEntry(0x0019F968u, ctx, ram)) return;
            // Reserves a 224-byte frame that the +224 at the end releases. Offsets 0..63 form a
            // scratch record that helpers receive by pointer, and saved registers sit from 64
            // upward.
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            // Registers 16–23 and 30 are saved as full 128-bit values and 31 as 64 bits; the
            // epilogue reloads the same offsets, so the save and restore lists must stay in step.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
            // Arguments are copied into saved registers so they survive the calls. Register 16
            // takes register 7, 17 takes the context (4), 20 takes the budget (6) and 22 takes
            // register 5.
            ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
            // Follows context+4 to an object, then its word at +232 to a record whose signed
            // halfwords gate the body. The body runs when the +20 halfword is zero, or when +20 is
            // nonzero and the +16 halfword is zero or negative. Example: +20 = 3 and +16 = 2 jumps
            // straight to the epilogue.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232u));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u));
            var cond_124 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            var skipBody = false;
            if (!cond_124)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                if (ctx->GetS64(2) > 0L) skipBody = true;
            }
            if (!skipBody)
            {
                // Register 31 is loaded with a return address before every call. The argument here
                // is the word at +236 of the object reached through context+4, which register 4
                // still holds.
                ctx->SetU64(31, 0x0019F9C8);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
                sub_001DA440(ctx, ram);
                // The returned container stays in register 19 for the rest of the body, and a null
                // result skips all processing. Register 30 is cleared first so it is zero on every
                // path.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                var cond_125 = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_125)
                {
                    // This indirect-call pattern recurs throughout. The object's first word points
                    // to a table, the signed halfword at table offset N is added to the object
                    // address to form register 4, and the word at N+4 is the call target. Here N
                    // is 192.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                    var tmp_55 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0019F9E8);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(tmp_55, ctx, ram);
                    // The nested block runs only when that call returned nonzero and both context
                    // words (+4 and +0) are non-null; otherwise register 30 stays 0.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        if (ctx->GetU64(10) != ctx->GetU64(0))
                        {
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                            var cond_126 = ctx->GetU64(9) == ctx->GetU64(0);
                            // The earlier call result moves into register 7 before the null test
                            // so that it reaches the next call as its fourth argument.
                            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!cond_126)
                            {
                                // This object keeps its table pointer at +80 rather than +0. The
                                // call receives: the adjusted context+0 object, the word at +12 of
                                // the record at +236 of context+4, that object's signed halfword
                                // at +192, the earlier result, and zero.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 80u));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 236u));
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
                                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                                var tmp_56 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0019FA2C);
                                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 192u));
                                RuntimeDispatcher.CallIndirect(tmp_56, ctx, ram);
                                // Register 30 becomes a filter flag for the loop. It is 0 when the
                                // call returned exactly 1 and nonzero otherwise; a result of 0
                                // gives 1.
                                ctx->SetU64(30, ctx->GetU64(2) ^ 1);
                            }
                        }
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                    // Both constants are bases for absolute addresses. 0x00490000 + 8924 is
                    // 0x004922DC, and 0x00510000 + 0xFFFFA6D8 wraps in 32 bits to 0x0050A6D8.
                    ctx->SetS32(3, 0x00490000);
                    ctx->SetS32(2, 0x00510000);
                    // The context pointer stays in this global until the zero store after the
                    // loop. Register 22 is stored at the second address and is not cleared in this
                    // routine.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8924u, ctx->GetU32(17));
                    ctx->SetU64(31, 0x0019FA48);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6D8u, ctx->GetU32(22));
                    // The result of sub_001DCBA0 becomes the argument of sub_0024D5B8. A non-null
                    // result from that is queried through its table with N = 72.
                    sub_001DCBA0(ctx, ram);
                    ctx->SetU64(31, 0x0019FA50);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_0024D5B8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    var cond_127 = ctx->GetU64(5) == ctx->GetU64(0);
                    // Register 2 is reset to 0x00510000 on each path because the read after this
                    // block uses it as a base and calls overwrite it.
                    ctx->SetS32(2, 0x00510000);
                    if (!cond_127)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                        var tmp_57 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0019FA70);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(tmp_57, ctx, ram);
                        var cond_128 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 0x00510000);
                        if (!cond_128)
                        {
                            // Queries the object at context+4 through its +80 table with N = 16. A
                            // nonzero result that differs from context+0 triggers a single
                            // processing step before the loop.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            var tmp_58 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0019FA90);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(tmp_58, ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                                var cond_129 = ctx->GetU64(2) == ctx->GetU64(6);
                                // Register 4 points at the scratch record. sub_001F8DE0 receives
                                // it with the found object, then sub_001DA6D0 gets the context,
                                // register 22 and the record.
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                if (!cond_129)
                                {
                                    ctx->SetU64(31, 0x0019FAAC);
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_001F8DE0(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x0019FABC);
                                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_001DA6D0(ctx, ram);
                                    // The returned cost is charged to the budget. If this takes
                                    // the budget to zero or below, the loop never starts.
                                    ctx->SetS32(20, ctx->GetS32(20) - ctx->GetS32(2));
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x0019FACC);
                                    ctx->SetS32(5, 2);
                                    sub_0024D488(ctx, ram);
                                }
                            }
                            ctx->SetS32(2, 0x00510000);
                        }
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                    // Compares the word at 0x00514EA4 with context+0, and the two helpers run only
                    // on a match. Register 23 becomes 1 only if the second helper returns nonzero
                    // and register 16 is nonzero. Otherwise register 23 stays 0 and the range test
                    // in the loop is skipped.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
                    var cond_130 = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond_130)
                    {
                        ctx->SetU64(31, 0x0019FAE8);
                        sub_00177FC8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0019FAF8);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00177F18(ctx, ram);
                        var cond_131 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (!cond_131)
                        {
                            // An unsigned "zero is below x" test, true for any nonzero x.
                            ctx->SetU64(23, (ulong)(ctx->GetU64(0) < ctx->GetU64(16) ? 1 : 0));
                        }
                    }
                    // The container method at N = 112 returns the item count, kept in register 21;
                    // a count of zero or less skips the loop. Register 18, the index, starts at 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                    var tmp_59 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0019FB18);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(tmp_59, ctx, ram);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    var cond_132 = ctx->GetS64(21) <= 0L;
                    // Register 2 is set to the 0x00490000 base here and at the loop exit. This
                    // lets the store that clears 0x004922DC work whether or not the loop ran.
                    ctx->SetS32(2, 0x00490000);
                    if (!cond_132)
                    {
                        if (ctx->GetS64(20) > 0L)
                        {
                            // Loads the container's table before the first pass. It is reloaded at
                            // the bottom of each pass because calls overwrite register 3.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
                            while (true)
                            {
                                // Fetches item number register 18 through the container (N = 160).
                                // The item overwrites register 16, whose incoming value was
                                // already folded into register 23.
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164u));
                                var tmp_60 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0019FB44);
                                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(tmp_60, ctx, ram);
                                // Each pass either skips the item, advancing only the index, or
                                // fully processes it and charges its cost. `handled` marks the
                                // skip paths so the later tests are bypassed.
                                var cond_133 = ctx->GetU64(30) == ctx->GetU64(0);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                var handled = false;
                                // When register 30 is set, items whose method at N = 496 returns
                                // zero are skipped.
                                if (!cond_133)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 496u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 500u));
                                    var tmp_61 = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x0019FB60);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(tmp_61, ctx, ram);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        handled = true;
                                    }
                                }
                                if (!handled)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300u));
                                    var tmp_62 = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x0019FB7C);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(tmp_62, ctx, ram);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                    }
                                    else
                                    {
                                        var cond_134 = ctx->GetU64(23) == ctx->GetU64(0);
                                        ctx->SetS32(2, 0x00510000);
                                        // With register 23 set, sub_0032EBB8 is called with four
                                        // arguments: the word at +40 of the object named at
                                        // 0x0050A6A0, context+4, the item and the scratch record.
                                        // The context+0 object's words at +196 and +200 are then
                                        // tested against that record.
                                        if (!cond_134)
                                        {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0u));
                                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x0019FBA4);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u));
                                            sub_0032EBB8(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                                            // Register 5 ends as 1 only when two signed ranges
                                            // hold: record +12 ≤ word196 < record +4, and record
                                            // +8 ≤ word200 < record +0. Any failed test leaves it
                                            // 0 and the item is skipped. Example: with record
                                            // words 100, 50, 10, 0, word196 = 20 and word200 = 30
                                            // pass, while word196 = 50 fails.
                                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                                            var cond_135 = ctx->GetU64(2) == ctx->GetU64(0);
                                            // Register 3 is advanced to the +196 field so that the
                                            // +200 field is reached as its +4 offset.
                                            ctx->SetS32(3, ctx->GetS32(3) + 196);
                                            if (!cond_135)
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                                                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                                                var cond_136 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                                                if (!cond_136)
                                                {
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                                    var cond_137 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                                    if (!cond_137)
                                                    {
                                                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                                        ctx->SetU64(5, ctx->GetU64(2) ^ 1);
                                                    }
                                                }
                                            }
                                            var cond_138 = ctx->GetU64(5) == ctx->GetU64(0);
                                            if (cond_138)
                                            {
                                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                                handled = true;
                                            }
                                        }
                                        if (!handled)
                                        {
                                            // Full processing starts here. The item's method at N
                                            // = 48 yields a value that is passed to sub_001F8FD8
                                            // together with the record, both context words and 50.
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                                            var tmp_63 = ctx->GetU32(2);
                                            ctx->SetU64(31, 0x0019FC04);
                                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(tmp_63, ctx, ram);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x0019FC1C);
                                            ctx->SetS32(8, 50);
                                            sub_001F8FD8(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300u));
                                            var tmp_64 = ctx->GetU32(2);
                                            ctx->SetU64(31, 0x0019FC30);
                                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(tmp_64, ctx, ram);
                                            // Bit 9 (value 512) of the record word at +52 is
                                            // cleared with mask -513. It is set again only if the
                                            // item's N = 296 method now returns nonzero.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                            ctx->SetS32(3, -513);
                                            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                                            var cond_139 = ctx->GetU64(2) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(4));
                                            if (!cond_139)
                                            {
                                                ctx->SetU64(2, ctx->GetU64(4) | 512);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                            }
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x0019FC5C);
                                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                            // As in the step before the loop, sub_001DA6D0's
                                            // return is the cost charged to the budget.
                                            // sub_0024D488 then runs on the record with 2, and the
                                            // index advances.
                                            sub_001DA6D0(ctx, ram);
                                            ctx->SetS32(20, ctx->GetS32(20) - ctx->GetS32(2));
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x0019FC6C);
                                            ctx->SetS32(5, 2);
                                            sub_0024D488(ctx, ram);
                                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        }
                                    }
                                }
                                // The loop ends when the index reaches the count or the budget is
                                // no longer positive, and skipped items cost nothing. Example:
                                // count 3, budget 10 and cost 4 per item leave 6, 2, then -2, so
                                // the loop stops after index 3. With count 5 it would stop after
                                // the third item on the budget test.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(21) ? 1 : 0));
                                var cond_140 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, 0x00490000);
                                if (cond_140) break;
                                if (!(ctx->GetS64(20) > 0L)) break;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
                            }
                        }
                    }
                    // Clears the global that has held the context pointer since the store before
                    // the first helper call.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8924u, ctx->GetU32(0));
                }
            }
            // Restores the saved registers from the same offsets used at entry, then releases the
            // frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            // Control returns through the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
