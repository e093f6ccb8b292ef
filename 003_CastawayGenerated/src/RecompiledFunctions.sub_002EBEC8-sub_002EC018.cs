/*
 * Two routines that run on a CPU register context and emulated PS2 memory, using the MIPS register
 * roles seen here: 29 is the stack pointer, 31 the return address, 4 to 7 carry arguments, 2
 * carries the result, and adding register 0 (the zero register) acts as a plain copy. sub_002EBEC8
 * gets a block from sub_00344028 and tests its second argument with sub_0047C808 against a chain
 * of fixed addresses. The first zero result picks the follow-up call on that block. sub_002EC018
 * runs a similar chain to choose arguments for sub_0034A8F8, works through an 8192-byte stack
 * buffer, and returns a newly obtained block, or 0 when no test matches.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
#pragma warning disable CS0219
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    public static unsafe void sub_002EBEC8(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true, the routine returns at once and leaves registers and
        // memory untouched.
        if (RuntimeDispatcher.CheckEntry(3063496, ctx, ram)) {
            return;
        }

        // Opens a 64-byte frame: the return address sits at offset 0, and the 128-bit registers
        // 18, 17 and 16 sit at 16, 32 and 48.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (-64)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Register 18 keeps the first argument so it can be read at offset 140 later. Register 17
        // keeps the second argument for every sub_0047C808 test.
        ctx->SetU64(18, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(17, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Each call is preceded by a value stored in register 31, because OnReturn and the callees
        // take the return point from that register.
        ctx->SetU64(31, 3063532);
        ctx->SetS32(4, (int)(128));
        sub_00344028(ctx, ram);
        // The block returned by sub_00344028 (requested with 128) is held in register 16 and
        // becomes this routine's result.
        ctx->SetU64(16, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 3063552);
        // The same 128 is passed as the third argument, with 0 as the second, when the block goes
        // to sub_0047C480.
        ctx->SetS32(6, (int)(128));
        sub_0047C480(ctx, ram);
        // Each test passes 5046272 plus an offset as the first argument, for example 5046272 +
        // 18480 = 5064752.
        ctx->SetS32(4, (int)(5046272));
        ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 3063568);
        ctx->SetS32(4, (int)((ctx->GetS32(4)) + (18480)));
        sub_0047C808(ctx, ram);
        ctx->SetS32(4, (int)(5046272));
        // A zero result from sub_0047C808 selects this branch. Any other result falls through to
        // the next test.
        if ((ctx->GetU64(2)) == (ctx->GetU64(0))) {
            ctx->SetS32(5, (int)(5046272));
            ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
            ctx->SetU64(31, 3063592);
            ctx->SetS32(5, (int)((ctx->GetS32(5)) + (18832)));
            sub_0047C954(ctx, ram);
        }
        else {
            ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
            ctx->SetU64(31, 3063612);
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + (18512)));
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, (int)(5046272));
            if ((ctx->GetU64(2)) == (ctx->GetU64(0))) {
                ctx->SetS32(5, (int)(5046272));
                ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                ctx->SetS32(5, (int)((ctx->GetS32(5)) + (18784)));
                ctx->SetU64(31, 3063640);
                // The third argument here is 7. The similar call further down passes 0 instead and
                // adds a fourth argument.
                ctx->SetS32(6, (int)(7));
                sub_003D6990(ctx, ram);
            }
            else {
                ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                ctx->SetU64(31, 3063660);
                ctx->SetS32(4, (int)((ctx->GetS32(4)) + (18496)));
                sub_0047C808(ctx, ram);
                ctx->SetS32(4, (int)(5046272));
                if ((ctx->GetU64(2)) == (ctx->GetU64(0))) {
                    ctx->SetS32(5, (int)(5046272));
                    // The fourth argument is the word at offset 140 of the first argument.
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)) + (140)))));
                    ctx->SetS32(5, (int)((ctx->GetS32(5)) + (18840)));
                    ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                    ctx->SetU64(31, 3063692);
                    ctx->SetU64(6, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                    sub_003D6990(ctx, ram);
                }
                else {
                    ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                    ctx->SetU64(31, 3063712);
                    ctx->SetS32(4, (int)((ctx->GetS32(4)) + (18528)));
                    sub_0047C808(ctx, ram);
                    ctx->SetS32(4, (int)(5046272));
                    // A zero from either this test (offset 18528) or the next (18544) leads to the
                    // sub_0047C954 call at offset 18848. Only two nonzero results reach L0.
                    if ((ctx->GetU64(2)) != (ctx->GetU64(0))) {
                        ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                        ctx->SetU64(31, 3063732);
                        ctx->SetS32(4, (int)((ctx->GetS32(4)) + (18544)));
                        sub_0047C808(ctx, ram);
                        ctx->SetS32(4, (int)(5046272));
                        if ((ctx->GetU64(2)) != (ctx->GetU64(0))) {
                            goto L0;
                        }
                    }
                    ctx->SetS32(5, (int)(5046272));
                    ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                    ctx->SetU64(31, 3063756);
                    ctx->SetS32(5, (int)((ctx->GetS32(5)) + (18848)));
                    sub_0047C954(ctx, ram);
                    goto L1;
                // This is the last test (18856). If it is nonzero too, no follow-up call is made
                // and control goes straight to L1.
                L0:
                    ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                    ctx->SetU64(31, 3063776);
                    ctx->SetS32(4, (int)((ctx->GetS32(4)) + (18856)));
                    sub_0047C808(ctx, ram);
                    ctx->SetS32(5, (int)(5046272));
                    if ((ctx->GetU64(2)) == (ctx->GetU64(0))) {
                        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        ctx->SetU64(31, 3063796);
                        ctx->SetS32(5, (int)((ctx->GetS32(5)) + (18872)));
                        sub_0047C954(ctx, ram);
                    }
                }
            }
        }
    // Every path ends here. sub_0047CA6C receives the block, and the block is returned in register
    // 2.
    L1:
        ctx->SetU64(31, 3063804);
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        // Restores the saved registers from the same offsets they were stored at, then closes the
        // 64-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002EC018(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(3063832, ctx, ram)) {
            return;
        }

        // The 8240-byte frame holds an 8192-byte buffer at offsets 0 to 8191, the return address
        // at 8192, and registers 17 and 16 at 8208 and 8224.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (-8240)));
        ctx->SetS32(6, (int)(8192));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8224, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8208, ctx->GetVec(17));
        // Register 16 keeps the second argument for the tests. Register 17 keeps the first
        // argument for the read at offset 140.
        ctx->SetU64(16, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8192, ctx->GetU64(31));
        ctx->SetU64(31, 3063872);
        // The buffer at the stack pointer is passed with 0 and 8192 to sub_0047C480.
        ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, (int)(5046272));
        ctx->SetU64(5, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 3063888);
        ctx->SetS32(4, (int)((ctx->GetS32(4)) + (18560)));
        sub_0047C808(ctx, ram);
        ctx->SetS32(4, (int)(5046272));
        // A zero from the 18560 test skips straight to the default arguments below.
        if ((ctx->GetU64(2)) != (ctx->GetU64(0))) {
            ctx->SetU64(5, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
            ctx->SetU64(31, 3063908);
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + (18592)));
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, (int)(5046272));
            if ((ctx->GetU64(2)) == (ctx->GetU64(0))) {
                // The word at offset 140 indexes a table of 16-byte entries at 5064472. Index 3,
                // for example, gives 5064472 + 48 = 5064520, and the second argument is read from
                // 5064524.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(17)) + (140)))));
                ctx->SetS32(3, (int)(5046272));
                ctx->SetS32(3, (int)((ctx->GetS32(3)) + (18200)));
                ctx->SetS32(4, (int)(5308416));
                ctx->SetS32(2, (int)((ctx->GetS32(2)) << (4)));
                ctx->SetS32(4, (int)((ctx->GetS32(4)) + (19760)));
                ctx->SetS32(3, (int)((ctx->GetS32(3)) + (ctx->GetS32(2))));
                // The condition is constant, so this path always jumps to L0 carrying the
                // table-derived arguments.
                bool condition = ((1)) != 0;
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(3)) + (4)))));
                if (condition) {
                    goto L0;
                }
            }
            ctx->SetU64(5, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
            ctx->SetU64(31, 3063964);
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + (18576)));
            sub_0047C808(ctx, ram);
            // The result is tested before register 2 is cleared. A nonzero result therefore
            // returns 0 through L1, while zero falls into the default arguments.
            bool noMatch = (ctx->GetU64(2)) != (ctx->GetU64(0));
            ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
            if (noMatch) {
                goto L1;
            }
        }
        // These are the default arguments for sub_0034A8F8: 5308416 + 19760 and 5046272 + 18880.
        ctx->SetS32(4, (int)(5308416));
        ctx->SetS32(5, (int)(5046272));
        ctx->SetS32(5, (int)((ctx->GetS32(5)) + (18880)));
        ctx->SetS32(4, (int)((ctx->GetS32(4)) + (19760)));
    L0:
        ctx->SetU64(31, 3063996);
        sub_0034A8F8(ctx, ram);
        // When sub_0034A8F8 returns 0, the second argument to sub_003DFCA0 is 0. Otherwise it is
        // the word that the result points to.
        ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        if ((ctx->GetU64(2)) != (ctx->GetU64(0))) {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(2))))));
        }
        ctx->SetU64(31, 3064016);
        ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 3064024);
        ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3064032);
        ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 3064040);
        ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3064048);
        ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_003DFC40(ctx, ram);
        // Uses the result of the last sub_003DFC40 call. A result of 10, for example, requests (10
        // + 1) << 1 = 22 from sub_00344028.
        ctx->SetS32(2, (int)((ctx->GetS32(2)) + (1)));
        ctx->SetU64(31, 3064060);
        ctx->SetS32(4, (int)((ctx->GetS32(2)) << (1)));
        sub_00344028(ctx, ram);
        ctx->SetU64(16, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        ctx->SetU64(5, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        ctx->SetU64(31, 3064076);
        ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        // Passes the new block first and the stack buffer second, then returns the block in
        // register 2.
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(2, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
    // All paths converge here to restore registers 16, 17 and 31 and release the 8240-byte frame
    // before OnReturn.
    L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8224));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8208));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8192));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (8240)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
