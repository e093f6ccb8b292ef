/*
 * Clamps a signed 16-bit target to at most 999, then walks the object pointer list held between
 * the argument's offsets 4 and 8. Through virtual calls it raises each qualifying object's value
 * up to the target. An object qualifies when its first check returns 2 and either its second check
 * or a third call returns nonzero; its current value is then read and, if below the target, the
 * difference is passed on. Registers 16 to 19 and the return address are kept in an 80-byte frame.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001FB218(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets this function's own address; a true result skips the body.
        if (RuntimeDispatcher.CheckEntry(2077208u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // Shifting left and then arithmetically right by 16 sign-extends the low half of the
        // second argument, so 0x0001FFFF becomes -1.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(5) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // The target is capped only from above: 1500 becomes 999, while 42 or any negative value
        // is kept.
        ctx->SetS32(4, 999);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(3, (ulong)(ctx->GetS64(18) < 1000L ? 1 : 0));
        // One 4-byte object pointer per slot runs from the pointer at offset 4 to the end pointer
        // at offset 8; equal pointers skip the loop.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        bool noHandlers = ctx->GetU64(17) == ctx->GetU64(2);
        if (ctx->GetU64(3) == 0ul)
        {
            ctx->SetU64(18, ctx->GetU64(4));
        }

        if (!noHandlers)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            while (true)
            {
                // Each virtual call loads the vtable from object offset 4. It adds the signed
                // 16-bit adjustment from one slot to the object pointer as the first argument and
                // jumps to the function pointer in the next word.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                uint vcall3 = ctx->GetU32(2);
                ctx->SetU64(31, 2077292ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(vcall3, ctx, ram);
                // Only a result of 2 from the first check leads to the value update; any other
                // result just reloads the end pointer, which the call overwrote in register 2.
                ctx->SetS32(3, 2);
                if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                }
                else
                {
                    // The object pointer is re-read into callee-saved register 16 so it survives
                    // the calls that follow.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164u));
                    uint vcall4 = ctx->GetU32(2);
                    ctx->SetU64(31, 2077328ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(vcall4, ctx, ram);
                    // A nonzero result from the slot at 160 goes straight to the value read. A
                    // zero result needs a nonzero result from the slot at 192, or the object is
                    // skipped.
                    bool alreadyActive = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    bool skipped = false;
                    if (!alreadyActive)
                    {
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                        uint vcall5 = ctx->GetU32(2);
                        ctx->SetU64(31, 2077352ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(vcall5, ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                            skipped = true;
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        }
                    }

                    if (!skipped)
                    {
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        uint vcall6 = ctx->GetU32(2);
                        ctx->SetU64(31, 2077380ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(vcall6, ctx, ram);
                        // The slot at 16 returns the current value. When it is below the target,
                        // the difference goes to the slot at 104 as the second argument: current
                        // 40 and target 100 pass 60, while a current value of 100 or more makes no
                        // call.
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(18) ? 1 : 0));
                        bool notBelowTarget = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(4));
                        if (!notBelowTarget)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            // The difference is cut to its low 16 bits and sign-extended, so a
                            // difference outside the 16-bit range wraps.
                            ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
                            ctx->SetS32(5, ctx->GetS32(5) >> 16);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
                            uint vcall7 = ctx->GetU32(2);
                            ctx->SetU64(31, 2077424ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(vcall7, ctx, ram);
                        }

                        // Every path reloads the end pointer into register 2 before the shared
                        // advance-and-compare step.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    }
                }

                // Advances one 4-byte pointer and stops at the end pointer; otherwise the next
                // object is read into register 5.
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    break;
                }

                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                continue;
            }
        }

        // Restores registers 16 to 19 and the return address, pops the 80-byte frame and returns.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
