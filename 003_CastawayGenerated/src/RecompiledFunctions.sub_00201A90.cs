/*
 * Runs one routine on emulated CPU state. It takes a structure pointer in register 4, a second
 * pointer in register 5 and a number in register 6, and passes the second pointer and many of the
 * structure's fields to a fixed series of callees. Registers 4–7 carry arguments, register 2 holds
 * results, register 29 is the stack pointer and register 31 the return address. The number decides
 * which optional steps run: thresholds 0x1E, 0x5F–0x66, 0x6A, 0x80 and 0x81 gate extra calls, a
 * repeated-call loop and a final block with two alternative paths. Registers 16–21 and 31 are
 * saved in a 0xB0-byte stack frame and restored before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Entry: 0x201A90
        public static unsafe void sub_00201A90(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled entry at this address, the routine
            // returns before touching the stack pointer or any register, so nothing below runs.
            if (RuntimeDispatcher.CheckEntry(0x00201A90, ctx, ram)) return;

            // Opens a 0xB0-byte frame: 0x50–0xAF hold saved registers 16–21, 0x40 holds the return
            // address, and 0x00–0x3F are scratch slots handed to callees by address.
            ctx->SetS32(29, (ctx->GetS32(29) + -0xB0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090, ctx->GetVec(17));
            // The three arguments are copied into saved registers before any call can change
            // registers 4–6: register 18 keeps the number, register 17 the register-5 pointer and
            // register 19 the structure pointer.
            ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070, ctx->GetVec(19));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000a0, ctx->GetVec(16));
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060, ctx->GetVec(20));
            // Set when the number is below 0x6A; for example 0x60 takes this block and 0x70 skips
            // it.
            ctx->SetU64(2, (ctx->GetS64(18) < 0x0000006a ? 1UL : 0UL));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetVec(21));
            bool bcond_1 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetU64(31));
            if (bcond_1)
            {
                // Inside the block, a number below 0x1E only zeroes the slot at sp+0x30. From 0x1E
                // to 0x69 the slot gets 4, and its address goes to sub_001B7348 with a count of 1.
                // Register 2 is loaded with 4 before the test so the value is ready for that
                // store.
                ctx->SetU64(2, (ctx->GetS64(18) < 0x0000001e ? 1UL : 0UL));
                bool bcond_3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(0x00000000 + 0x00000004)));
                if (bcond_3)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetU32(2));
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000030)));
                    // Each call is preceded by loading register 31 with the address execution
                    // continues from, which reaches the dispatcher again when the callee returns.
                    ctx->SetU64(31, 0x00201AECUL);
                    ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
                    sub_001B7348(ctx, ram);
                }
            }

            // The calls from here run for every number. Each passes the register-5 pointer first,
            // the address of a field inside the structure second and, where set, a count in
            // register 6.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00201AF8UL);
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 0x00000024)));
            sub_001B7BC8(ctx, ram);

            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 0x00000014)));
            ctx->SetU64(31, 0x00201B08UL);
            ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
            sub_001DF0D0(ctx, ram);

            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00201B18UL);
            ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
            sub_001DF0D0(ctx, ram);

            // The 0x31-count call on the block at structure offset 0x6C happens only when the
            // structure's first word is nonzero.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000)));
            bool bcond_17 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!bcond_17)
            {
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 0x0000006c)));
                ctx->SetU64(31, 0x00201B30UL);
                ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000031)));
                sub_001B71B8(ctx, ram);
            }

            // Two calls with a count of 0x10 cover the blocks at offsets 0x114 and 0x154, which
            // start 0x40 bytes apart.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 0x00000114)));
            ctx->SetU64(31, 0x00201B40UL);
            ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000010)));
            sub_001B7508(ctx, ram);

            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 0x00000154)));
            ctx->SetU64(31, 0x00201B50UL);
            ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000010)));
            sub_001B7508(ctx, ram);

            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 0x00000004)));
            ctx->SetU64(31, 0x00201B60UL);
            ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
            sub_001B71B8(ctx, ram);

            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 0x00000008)));
            ctx->SetU64(31, 0x00201B70UL);
            ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
            sub_001B7348(ctx, ram);

            // When the word at offset 0xC of the register-5 object is zero, sub_00254590 is called
            // with a global word and the structure's field at offset 8, and its result is stored
            // at structure offset 0xC. On either side register 7 ends up holding the word at
            // structure offset 0x10.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000c)));
            bool bcond_43 = ctx->GetU64(2) != ctx->GetU64(0);
            if (bcond_43)
            {
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000010)));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)0x00510000));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000008)));
                ctx->SetU64(31, 0x00201B8CUL);
                // The 32-bit address sum wraps, so 0xFFFFA69C acts as a negative displacement from
                // 0x00510000.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa69c)));
                sub_00254590(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0000000c, ctx->GetU32(2));
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000010)));
            }

            // Indirect call through a table. The first word of the object in register 7 points to
            // the table. The signed halfword at +0x50 is added to the object pointer passed in
            // register 4, and the word at +0x54 is the target. Registers 5 and 6 carry the
            // register-5 pointer and the number.
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000000)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000050)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000054)));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x00201BB0UL);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(7) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);

            // Subtracting 0x5F and comparing unsigned below 8 tests the range 0x5F–0x66 in one
            // step: 0x62 gives 3 and passes, 0x67 gives 8 and fails, and a number below 0x5F gives
            // a negative difference that also fails.
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(18) + -0x5f)));
            ctx->SetU64(2, (ctx->GetU64(2) < 0x00000008UL ? 1UL : 0UL));
            bool bcond_61 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (bcond_61)
            {
                // The slot at sp+0x34 is zeroed and passed by address, so the callee finds 0 in
                // it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000034, ctx->GetU32(0));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000034)));
                ctx->SetU64(31, 0x00201BD0UL);
                ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
                sub_001B7348(ctx, ram);
            }

            // The loop branch needs the number below 0x80 and a zero word at offset 0xC of the
            // register-5 object. Register 21 records whether the number is at most 0x80 and later
            // decides the final block; it must be taken before register 18 is overwritten with a
            // flag inside the loop branch.
            ctx->SetU64(2, (ctx->GetS64(18) < 0x00000080 ? 1UL : 0UL));
            bool bcond_73 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(21, (ctx->GetS64(18) < 0x00000081 ? 1UL : 0UL));
            if (bcond_73)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000c)));
                bool bcond_78 = ctx->GetU64(2) == ctx->GetU64(0);
                if (bcond_78)
                {
                    // Both counts, at sp+0x38 and sp+0x3C, start at zero. Below 0x6A they are set
                    // directly to 0x14 (20) and 7; otherwise each is filled by a one-element
                    // sub_001DF0D0 call given the slot's address.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000038, ctx->GetU32(0));
                    ctx->SetU64(2, (ctx->GetS64(18) < 0x0000006a ? 1UL : 0UL));
                    bool bcond_79 = ctx->GetU64(2) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000003c, ctx->GetU32(0));
                    if (bcond_79)
                    {
                        ctx->SetS32(2, unchecked((int)(0x00000000 + 0x00000014)));
                        ctx->SetS32(3, unchecked((int)(0x00000000 + 0x00000007)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000038, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000003c, ctx->GetU32(3));
                    }
                    else
                    {
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x00000038)));
                        ctx->SetU64(31, 0x00201C1CUL);
                        ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
                        sub_001DF0D0(ctx, ram);

                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x0000003c)));
                        ctx->SetU64(31, 0x00201C2CUL);
                        ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
                        sub_001DF0D0(ctx, ram);
                    }

                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000038)));
                    // Register 16 is the loop counter. The loop is skipped when the count at
                    // sp+0x38 is zero or negative.
                    ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                    bool bcond_92 = ctx->GetS64(2) <= 0L;
                    ctx->SetU64(21, (ctx->GetS64(18) < 0x00000081 ? 1UL : 0UL));
                    if (!bcond_92)
                    {
                        // Before register 18 is reused, the number is turned into two flags:
                        // register 20 is set when it is below 0x60, register 18 when it is below
                        // 0x68. Each pass makes three sub_001B71B8 calls, plus one when the number
                        // is at least 0x68 and another when it is at least 0x60. For 0x64, with a
                        // count of 20, that is 4 calls per pass and 80 in all.
                        ctx->SetU64(20, (ctx->GetS64(18) < 0x00000060 ? 1UL : 0UL));
                        ctx->SetU64(18, (ctx->GetS64(18) < 0x00000068 ? 1UL : 0UL));
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        while (true)
                        {
                            // Every call in the loop passes sp+0x00 as its one-element area, so
                            // all of them share the same scratch slot.
                            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x00201C54UL);
                            ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
                            sub_001B71B8(ctx, ram);

                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x00201C64UL);
                            ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
                            sub_001B71B8(ctx, ram);

                            bool bcond_100 = !(ctx->GetU64(18) == ctx->GetU64(0));
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            if (!bcond_100)
                            {
                                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x00201C78UL);
                                ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
                                sub_001B71B8(ctx, ram);
                            }

                            bool bcond_114 = !(ctx->GetU64(20) == ctx->GetU64(0));
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            if (!bcond_114)
                            {
                                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x00201C8CUL);
                                ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
                                sub_001B71B8(ctx, ram);
                                // Register 4 is reloaded after the call because the callee may
                                // change it, and the next call needs the register-5 pointer again.
                                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            }

                            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetS32(6, unchecked((int)(0x00000000 + 0x00000001)));
                            ctx->SetU64(31, 0x00201CA0UL);
                            // The counter is increased before the last call of the pass. The loop
                            // ends once the counter is no longer below the count, which is read
                            // back from sp+0x38 on every pass.
                            ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 0x00000001)));
                            sub_001B71B8(ctx, ram);

                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000038)));
                            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL));
                            bool bcond_134 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (bcond_134) break;
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        }
                    }

                    // The second count, shifted left by 2, is the argument to sub_003C0418; a
                    // count of 7 gives 28. The returned value is kept in register 16, passed with
                    // the count to sub_001DF0D0, and finally handed to sub_003C0480.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000003c)));
                    ctx->SetU64(31, 0x00201CBCUL);
                    ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << 0x2));
                    sub_003C0418(ctx, ram);

                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000003c)));
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x00201CD0UL);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_001DF0D0(ctx, ram);

                    ctx->SetU64(31, 0x00201CD8UL);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003C0480(ctx, ram);
                }
            }

            // The object stored at structure offset 0xC is read again. When its word at +0xC0 is
            // nonzero, that word is used as a pointer, and the word 4 bytes past it goes to
            // sub_00251380 together with the structure.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000000c)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000000c0)));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004)));
                ctx->SetU64(31, 0x00201CF4UL);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_00251380(ctx, ram);
            }

            // Numbers up to 0x80 skip the final block and only restore register 16. Above 0x80,
            // sub_002513E0 is given the structure, and only a nonzero answer leads to one of two
            // paths, chosen by the word at offset 0xC of the register-5 object.
            bool bcond_174 = ctx->GetU64(21) != ctx->GetU64(0);
            if (bcond_174)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000a0));
            }
            else
            {
                ctx->SetU64(31, 0x00201D04UL);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_002513E0(ctx, ram);

                bool bcond_182 = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 16 is restored here for the case where nothing more happens. Both paths
                // below overwrite register 16 and restore it again at their ends.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000a0));
                if (!bcond_182)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000c)));
                    bool bcond_189 = ctx->GetU64(2) != ctx->GetU64(0);
                    if (bcond_189)
                    {
                        // First path: the result of sub_001D9F78 on the structure's object at
                        // offset 0xC goes to sub_0025E8B0 together with the scratch area at
                        // sp+0x10. Register 7 for that call is 0xFFFF0000 OR 0xFFFF, so all 32 low
                        // bits are set. The area then goes to sub_001B7938 with the register-5
                        // pointer, and finally to sub_00261698 with 2.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000000c)));

                        ctx->SetU64(31, 0x00201D8CUL);
                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(29) + 0x00000010)));
                        sub_001D9F78(ctx, ram);

                        ctx->SetS32(7, unchecked((int)0xffff0000));
                        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x00201DA4UL);
                        ctx->SetU64(7, (ctx->GetU64(7) | 0x0000ffffUL));
                        sub_0025E8B0(ctx, ram);

                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x00201DB0UL);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_001B7938(ctx, ram);

                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x00201DBCUL);
                        ctx->SetS32(5, unchecked((int)(0x00000000 + 0x00000002)));
                        sub_00261698(ctx, ram);

                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000a0));
                    }
                    else
                    {
                        // Second path: the scratch areas at sp+0x10 and sp+0x20 are set up by
                        // sub_00261588, and by sub_0025EA20 with a fixed address. They are passed
                        // to sub_001B7938 and sub_0025FA98, and each finally goes to sub_00261698
                        // with 2, the one at sp+0x20 first.
                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(29) + 0x00000010)));
                        ctx->SetU64(31, 0x00201D24UL);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00261588(ctx, ram);

                        ctx->SetS32(18, unchecked((int)(ctx->GetS32(29) + 0x00000020)));
                        ctx->SetS32(5, unchecked((int)0x004c0000));
                        ctx->SetS32(5, (ctx->GetS32(5) + -0x6520));
                        ctx->SetU64(31, 0x00201D38UL);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_0025EA20(ctx, ram);

                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x00201D44UL);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_001B7938(ctx, ram);

                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x00201D50UL);
                        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_0025FA98(ctx, ram);

                        // Only a nonzero result from sub_0025FA98 sends the structure's object at
                        // offset 0xC and the sp+0x10 area to sub_001D9FD8. Register 4 is set to
                        // sp+0x20 on both sides because that call may change it.
                        bool bcond_280 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        if (bcond_280)
                        {
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0000000c)));
                            ctx->SetU64(31, 0x00201D64UL);
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_001D9FD8(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        }

                        ctx->SetU64(31, 0x00201D70UL);
                        ctx->SetS32(5, unchecked((int)(0x00000000 + 0x00000002)));
                        sub_00261698(ctx, ram);

                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x00201D7CUL);
                        ctx->SetS32(5, unchecked((int)(0x00000000 + 0x00000002)));
                        sub_00261698(ctx, ram);

                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000a0));
                    }
                }
            }

            // The saved registers are reloaded from the slots they were stored to, the frame is
            // dropped, and the dispatcher continues at the restored return address.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000040));
            ctx->SetS32(29, (ctx->GetS32(29) + 0xb0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
