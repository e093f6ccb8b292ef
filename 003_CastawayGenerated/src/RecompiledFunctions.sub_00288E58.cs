/*
 * Tries up to six lookups through sub_0047C808, each with the caller's second argument and a
 * different constant pointer, and acts on the first one that returns zero. The matching stage
 * calls sub_0034A810 and passes a value from its result, with the caller's third argument, to
 * sub_003DFCA0. In the first five stages it then calls sub_0027A1D0 with stage-specific constants,
 * but only if the words at offsets 0 and 28 of the first argument are both nonzero. The integer
 * next carries control between stages, so a later stage runs only while no earlier stage has
 * claimed the case. Registers 16 to 18 keep the three incoming arguments across the calls and are
 * saved with register 31 in a 64-byte stack frame, then restored before
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00288E58(CpuContext* ctx, byte* ram) {
    // 2657880 is 0x288E58, the same value as in the method name; when CheckEntry returns true the
    // method returns before it pushes a frame or changes any register.
    if (RuntimeDispatcher.CheckEntry(2657880u, ctx, ram)) return;
    // Register 29 is the stack pointer; the 64-byte frame holds register 31 at offset 0 and the
    // 128-bit registers 18, 17 and 16 at offsets 16, 32 and 48, and the epilogue reads them back
    // from the same slots.
    ctx->SetS32(29, (int)((ctx->GetS32(29) + -64)));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
    // Adding register 0, the MIPS zero register, is a plain copy: the first argument moves into
    // register 17 so it survives the calls below.
    ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
    // Register 16 keeps the second argument; every later lookup copies it back into register 5,
    // while the first lookup uses register 5 as the caller left it.
    ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
    ctx->SetS32(4, (int)(4980736));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Register 18 keeps the third argument, which becomes the first argument of each sub_003DFCA0
    // call.
    ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
    // Each call is preceded by loading register 31 with a return address for the callee.
    ctx->SetU64(31, 2657924ul);
    // The first lookup gets 4980736 + 25360 in register 4.
    ctx->SetS32(4, (int)((ctx->GetS32(4) + 25360)));
    sub_0047C808(ctx, ram);
    // Only a zero result in register 2 selects this first case; a nonzero result falls through to
    // the second stage.
    bool missed = !((ctx->GetU64(2) == ctx->GetU64(0)));
    // Register 4 is reset to the base before branching so the next stage can add its own offset,
    // e.g. 4980736 + 25408 for the second lookup.
    ctx->SetS32(4, (int)(4980736));
    // 0: continue, 1: call handler, 2: last lookup, 3: reload s0, 4: epilogue
    int next = 0;
    if (!missed) {
        // Follows the pointer at offset 136 of the first argument; the word at offset 44 of that
        // record, compared with 8, picks base + 25560 or base + 25576 as register 5 for
        // sub_0034A810.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 136u)))));
        ctx->SetS32(4, (int)(8));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 44u)))));
        bool other = !((ctx->GetU64(3) == ctx->GetU64(4)));
        // Both arms add 19760 to this, so sub_0034A810 gets 5308416 + 19760 in register 4 and zero
        // in register 6 in every stage.
        ctx->SetS32(4, (int)(5308416));
        if (!other) {
            ctx->SetS32(5, (int)(4980736));
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 25560)));
            ctx->SetS32(4, (int)((ctx->GetS32(4) + 19760)));
            ctx->SetU64(31, 2657972ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            // A zero result leaves register 5 at zero; otherwise the word it points to becomes the
            // second argument of sub_003DFCA0.
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!empty) ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))))));
            ctx->SetU64(31, 2657992ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
        } else {
            ctx->SetS32(5, (int)(4980736));
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 25576)));
            ctx->SetS32(4, (int)((ctx->GetS32(4) + 19760)));
            ctx->SetU64(31, 2658020ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!empty) ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))))));
            ctx->SetU64(31, 2658040ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
        }
        // Register 5 is set to 4980736 + 25392 here and stays in place as the second argument of
        // sub_0027A1D0 if that call is reached.
        ctx->SetS32(2, (int)(4980736));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17))))));
        // A zero word at offset 0 of the first argument ends the chain; next = 3 restores register
        // 16 at the end.
        bool noTarget = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)((ctx->GetS32(2) + 25392)));
        if (noTarget) {
            next = 3;
        } else {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 28u)))));
            bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 16 is restored before the handler test, so the next = 4 route can skip the
            // reload near the end.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48u))));
            if (noHandler) {
                next = 4;
            } else {
                // This value has a clear low 16 bits, so the OR with 6244 below just fills them;
                // register 7 gets the word at offset 124 and register 4 keeps the word at offset
                // 28.
                ctx->SetS32(6, (int)(-342163456));
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 124u)))));
                ctx->SetU64(6, (ctx->GetU64(6) | 6244ul));
                next = 1;
            }
        }
    }
    // Second stage, run only when the first lookup returned nonzero; it repeats the first case's
    // steps with its own constants, without the offset-136 test.
    if (next == 0) {
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2658096ul);
        // Register 4 was reset to 4980736 after the previous lookup, so the pointer here is
        // 4980736 + 25408.
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 25408)));
        sub_0047C808(ctx, ram);
        bool miss = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, (int)(4980736));
        if (!miss) {
            ctx->SetS32(4, (int)(5308416));
            ctx->SetS32(5, (int)(4980736));
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 25592)));
            ctx->SetS32(4, (int)((ctx->GetS32(4) + 19760)));
            ctx->SetU64(31, 2658128ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!empty) ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))))));
            ctx->SetU64(31, 2658148ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, (int)(4980736));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17))))));
            bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)((ctx->GetS32(3) + 25608)));
            if (noTarget) {
                next = 3;
            } else {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 28u)))));
                bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48u))));
                if (noHandler) {
                    next = 4;
                } else {
                    ctx->SetS32(6, (int)(-314769408));
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 124u)))));
                    ctx->SetU64(6, (ctx->GetU64(6) | 58886ul));
                    next = 1;
                }
            }
        }
    }
    // Third stage, same shape with lookup offset 25448 and sub_0034A810 offset 25632.
    if (next == 0) {
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2658204ul);
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 25448)));
        sub_0047C808(ctx, ram);
        bool miss = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, (int)(4980736));
        if (!miss) {
            ctx->SetS32(4, (int)(5308416));
            ctx->SetS32(5, (int)(4980736));
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 25632)));
            ctx->SetS32(4, (int)((ctx->GetS32(4) + 19760)));
            ctx->SetU64(31, 2658236ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!empty) ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))))));
            ctx->SetU64(31, 2658256ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, (int)(4980736));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17))))));
            bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)((ctx->GetS32(3) + 25656)));
            if (noTarget) {
                next = 3;
            } else {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 28u)))));
                bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48u))));
                if (noHandler) {
                    next = 4;
                } else {
                    ctx->SetS32(6, (int)(-965869568));
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 124u)))));
                    ctx->SetU64(6, (ctx->GetU64(6) | 2607ul));
                    next = 1;
                }
            }
        }
    }
    // Fourth stage; register 6 is loaded before the handler test, and a zero handler takes next =
    // 3 instead of restoring register 16 inline, which ends in the same restore.
    if (next == 0) {
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2658312ul);
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 25488)));
        sub_0047C808(ctx, ram);
        bool miss = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, (int)(4980736));
        if (!miss) {
            ctx->SetS32(4, (int)(5308416));
            ctx->SetS32(5, (int)(4980736));
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 25680)));
            ctx->SetS32(4, (int)((ctx->GetS32(4) + 19760)));
            ctx->SetU64(31, 2658344ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!empty) ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))))));
            ctx->SetU64(31, 2658364ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, (int)(4980736));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17))))));
            bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)((ctx->GetS32(3) + 25704)));
            if (noTarget) {
                next = 3;
            } else {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 28u)))));
                bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, (int)(1825308672));
                if (noHandler) {
                    next = 3;
                } else {
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 124u)))));
                    ctx->SetU64(6, (ctx->GetU64(6) | 582ul));
                    next = 1;
                }
            }
        }
    }
    // Fifth stage; unlike the earlier ones, a nonzero lookup result here moves to the final lookup
    // through next = 2.
    if (next == 0) {
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2658416ul);
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 25528)));
        sub_0047C808(ctx, ram);
        bool miss = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, (int)(4980736));
        if (miss) {
            next = 2;
        } else {
            ctx->SetS32(4, (int)(5308416));
            ctx->SetS32(5, (int)(4980736));
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 25728)));
            ctx->SetS32(4, (int)((ctx->GetS32(4) + 19760)));
            ctx->SetU64(31, 2658448ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!empty) ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))))));
            ctx->SetU64(31, 2658468ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, (int)(4980736));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17))))));
            bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)((ctx->GetS32(3) + 25744)));
            if (noTarget) {
                next = 3;
            } else {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 28u)))));
                bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, (int)(1756758016));
                if (noHandler) {
                    next = 3;
                } else {
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 124u)))));
                    ctx->SetU64(6, (ctx->GetU64(6) | 37810ul));
                    next = 1;
                }
            }
        }
    }
    // Register 4 holds the word at offset 28, registers 5 to 7 the stage's constants and the
    // offset-124 word, and register 8 is cleared before the call.
    if (next == 1) {
        ctx->SetU64(31, 2658512ul);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0027A1D0(ctx, ram);
        // Restoring register 16 here lets next = 4 skip the reload below.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48u))));
        next = 4;
    }
    // Sixth and last lookup, with offset 25768; it has no sub_0027A1D0 call, and a nonzero result
    // ends the method with no further action.
    if (next == 2) {
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2658532ul);
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 25768)));
        sub_0047C808(ctx, ram);
        bool miss = !((ctx->GetU64(2) == ctx->GetU64(0)));
        // Register 16 is reloaded before the branch, so both outcomes already have it back; next =
        // 3 reads the same slot again.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48u))));
        if (miss) {
            next = 4;
        } else {
            ctx->SetS32(4, (int)(5308416));
            ctx->SetS32(5, (int)(4980736));
            ctx->SetS32(5, (int)((ctx->GetS32(5) + 25784)));
            ctx->SetS32(4, (int)((ctx->GetS32(4) + 19760)));
            ctx->SetU64(31, 2658564ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!empty) ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))))));
            ctx->SetU64(31, 2658584ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            next = 3;
        }
    }
    // Each route reaches the epilogue with register 16 restored: inline for next = 1, 2 and 4,
    // here for next = 3; next is never still 0 after the fifth stage.
    if (next == 3) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48u))));
    }
    // Registers 17, 18 and 31 come back from the slots written at entry, and adding 64 pops the
    // frame.
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 32u))));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 16u))));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
    ctx->SetS32(29, (int)((ctx->GetS32(29) + 64)));
    // Control returns through the dispatcher, using the restored register 31 as the return
    // address.
    RuntimeDispatcher.OnReturn(ctx, unchecked((uint)(ctx->GetU32(31))));
}
}
