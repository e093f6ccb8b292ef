/*
 * Recompiled guest routine that takes two block pointers in registers 4 and 5, calls two helpers,
 * and leaves 0 or 1 in register 2. It keeps the arguments and the first helper's result in
 * registers 16–19, which it saves with the return address in an 80-byte stack frame. If the
 * halfword reached through the second helper's result differs from the first helper's result, it
 * returns 1. Otherwise it compares two squared distances built from words at offsets 196/200 and
 * 1468/1472 against a cascade of bounds. Every path leaves through the epilogue at L3.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
        /// <summary>
    /// sub_001A9108
    /// </summary>
    public static unsafe void sub_001A9108(CpuContext* ctx, byte* ram)
    {
        // The dispatcher is checked against this function's guest address 1741064 (0x1A9108); when
        // it answers true the body is skipped before any register or stack slot has been touched.
        if (RuntimeDispatcher.CheckEntry(1741064u, ctx, ram))
        {
            return;
        }
        // Opens an 80-byte frame. The slots at +16, +32, +48 and +64 and the return address at +0
        // must be read back from the same offsets at L3.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -80)));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(18));
        // Register 6 set to 1 is the third argument to sub_001CA2F8.
        ctx->SetS32(6, 1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(17));
        // Registers 18 and 17 keep the first and second arguments across both calls, because
        // registers 4 and 5 are reused for call arguments.
        ctx->SetU64(18, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(19));
        ctx->SetU64(17, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        // 4294944416 wraps in a 32-bit add to -22880, so this reads the word at 5308416 - 22880 =
        // 5285536.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)(ctx->GetU32(2) + 4294944416u)))));
        // Register 19 is the first argument plus 1468. It is the second call argument here and is
        // later read at +0 and +4.
        ctx->SetS32(19, (int)((ctx->GetS32(18) + 1468)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64u)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u)), ctx->GetU64(31));
        // The return address is set to the guest instruction after this call, so the callee's
        // return resolves into this function.
        ctx->SetU64(31, 1741120u);
        ctx->SetU64(5, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
        sub_001CA2F8(ctx, ram);
        // The first helper's result is kept in register 16, since the next call overwrites
        // register 2.
        ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetS32(4, (int)((ctx->GetS32(17) + 132)));
        ctx->SetU64(31, 1741136u);
        ctx->SetS32(5, 29);
        sub_00215868(ctx, ram);
        // The zero-extended halfword is compared with all 64 bits saved from the first helper, so
        // differing upper bits also count as a mismatch.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2)))));
        {
            bool _condTmp = !((ctx->GetU64(16) == ctx->GetU64(3)));
            // Register 2 is set to 1 before the test, so the mismatch path returns 1; the match
            // path overwrites it.
            ctx->SetS32(2, 1);
            if (!_condTmp) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 200u))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 196u))));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 196u))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 200u))));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 4u))));
                ctx->SetS32(5, (int)((ctx->GetS32(5) - ctx->GetS32(2))));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 1468u))));
                ctx->SetS32(4, (int)((ctx->GetS32(4) - ctx->GetS32(3))));
                {
                    // Only the low 32 bits of each square are kept, with LO and HI filled as a
                    // MIPS multiply would. Differences larger than 46340 in magnitude wrap.
                    long _mulTmp = (long)ctx->GetS32(4) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)_mulTmp;
                    ctx->HI = (ulong)(int)(_mulTmp >> 32);
                    ctx->SetS32(4, (int)_mulTmp);
                }
                ctx->SetS32(3, (int)((ctx->GetS32(3) - ctx->GetS32(6))));
                {
                    long _mulTmp = (long)ctx->GetS32(5) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)_mulTmp;
                    ctx->HI = (ulong)(int)(_mulTmp >> 32);
                    ctx->SetS32(5, (int)_mulTmp);
                }
                ctx->SetS32(2, (int)((ctx->GetS32(2) - ctx->GetS32(7))));
                {
                    long _mulTmp = (long)ctx->GetS32(2) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)_mulTmp;
                    ctx->HI = (ulong)(int)(_mulTmp >> 32);
                    ctx->SetS32(2, (int)_mulTmp);
                }
                {
                    long _mulTmp = (long)ctx->GetS32(3) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)_mulTmp;
                    ctx->HI = (ulong)(int)(_mulTmp >> 32);
                    ctx->SetS32(3, (int)_mulTmp);
                }
                // Register 5 is the squared distance between the 196/200 pairs of both arguments;
                // for example, differences 10 and 5 give 100 + 25 = 125.
                ctx->SetS32(5, (int)((ctx->GetS32(5) + ctx->GetS32(4))));
                // Each "< N+1" test means "at most N"; 16385 tests for at most 16384.
                ctx->SetU64(6, (ulong)(ctx->GetS64(5) < 16385L ? 1 : 0));
                {
                    bool _condTmp1 = !((ctx->GetU64(6) == ctx->GetU64(0)));
                    // Register 4 is the squared distance from the second argument's 196/200 pair
                    // to the first argument's 1468/1472 pair. It is set before the branch, so both
                    // paths see it.
                    ctx->SetS32(4, (int)((ctx->GetS32(2) + ctx->GetS32(3))));
                    if (_condTmp1) {
                        goto L1;
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 2305L ? 1 : 0));
                    {
                        bool _condTmp2 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 9217L ? 1 : 0));
                        if (_condTmp2) {
                            goto L2;
                        }
                    }
                    // L0 is the exit for "return 1", reached when register 4 exceeds the bound for
                    // the current band.
                    L0: ;
                    int _condTmp3 = 1;
                    ctx->SetS32(2, 1);
                    if (_condTmp3 != 0)
                    {
                        goto L3;
                    }
                    L1: ;
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 9217L ? 1 : 0));
                    L2: ;
                    {
                        // In each block, a register-5 value below the bound skips the block;
                        // otherwise register 4 must be under the bound shown or control jumps to
                        // L0. The value set before the if is tested by the next block, so once
                        // register 5 fails one bound every later register-4 bound also applies.
                        // For example, register 5 = 5000 with register 4 = 100 passes the 257 and
                        // 129 bounds and returns 1, while register 4 = 2000 fails 257 and returns
                        // 1 through L0.
                        bool _condTmp4 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4097L ? 1 : 0));
                        if (!_condTmp4) {
                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 1025L ? 1 : 0));
                            {
                                bool _condTmp5 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4097L ? 1 : 0));
                                if (_condTmp5) {
                                    goto L0;
                                }
                            }
                        }
                    }
                    {
                        bool _condTmp4 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 1025L ? 1 : 0));
                        if (!_condTmp4) {
                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 257L ? 1 : 0));
                            {
                                bool _condTmp5 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 1025L ? 1 : 0));
                                if (_condTmp5) {
                                    goto L0;
                                }
                            }
                        }
                    }
                    {
                        bool _condTmp4 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 257L ? 1 : 0));
                        if (!_condTmp4) {
                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 129L ? 1 : 0));
                            {
                                bool _condTmp5 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 257L ? 1 : 0));
                                if (_condTmp5) {
                                    goto L0;
                                }
                            }
                        }
                    }
                    {
                        bool _condTmp4 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        // Register 2 defaults to 0, which is the result when register 5 is below
                        // 257. Otherwise it becomes 1 and drops back to 0 only if register 4 is
                        // not positive.
                        ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                        if (!_condTmp4) {
                            {
                                bool _condTmp5 = !(0L < ctx->GetS64(4));
                                ctx->SetS32(2, 1);
                                if (_condTmp5) {
                                    ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                                }
                            }
                        }
                    }
                }
            }
        }
        L3: ;
        // Restores registers 16–19 and the return address from their prologue slots, then pops the
        // frame; register 2 is left holding the result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29))))));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 80)));
        // The dispatcher receives the caller's guest return address that was just reloaded from
        // the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
