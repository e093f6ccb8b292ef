/*
 * Translated guest-CPU routines that work directly on a register context and guest RAM. Each one
 * first calls RuntimeDispatcher.CheckEntry, which can end the method early. sub_0038B190 fills
 * four 32-bit slots of a buffer with two float constants and calls sub_0038AFB8 with that buffer
 * as its third argument; if all four slots still hold those constants afterwards, it zeroes them.
 * sub_0038AFB8 asks sub_003ACD28 for a code several times, confirms each match with sub_003ACE70,
 * and sends the work to one of several helpers. sub_0038B258 releases a 112-byte stack frame and
 * passes control to sub_0038B260.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Moves its three arguments from registers 4, 5 and 6 into 16, 18 and 19 so they survive the
    /// calls. Register 0 always reads zero, so "x + GetU64(0)" is a plain copy. Register 31 is set
    /// to the return address before each call.
    /// </summary>
    public static unsafe void sub_0038AFB8(CpuContext* ctx, byte* ram)
    {
        // The number passed is this method's own guest address written in decimal (0x38AFB8). If
        // the check returns true, the method leaves before touching the stack.
        if (RuntimeDispatcher.CheckEntry(3715000u, ctx, ram))
        {
            return;
        }
        // Builds a 112-byte frame with these slots: s0 at 96, s1 at 80, s2 at 64, s3 at 48, s4 at
        // 32, s5 at 16 and register 31 at 0. The epilogue reloads all of them. Register 16 is
        // reloaded separately in each branch.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The return address is the entry address plus 52 (3715000 + 52), which is the instruction
        // after the call and its delay slot. Every later constant written to register 31 follows
        // the same pattern.
        ctx->SetU64(31, 3715052UL);
        // Register 17 is cleared before the query. If the returned code is not 19, it stays 0 and
        // the test below takes the main path.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACD28(ctx, ram);
        ctx->SetS32(3, 19);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetU64(31, 3715072UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACE70(ctx, ram);
            // Sets register 17 to 1 only when sub_003ACE70 returns 0, using an unsigned test for
            // less than 1. For example, 0 gives 1 and 3 gives 0.
            ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
        }
        // Once code 19 is confirmed, all the work is skipped: only register 16 is restored before
        // the shared epilogue.
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3715096UL);
            // Register 21 keeps the word at offset 76 of the first argument, read before any
            // helper runs. Only the code-17 path uses this saved copy. The other paths read offset
            // 76 again after the calls.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76U));
            sub_003A3BA0(ctx, ram);
            // Register 20 records whether code 13 or code 18 was confirmed. It starts at zero so
            // that neither match leaves it clear.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3715112UL);
            ctx->SetS32(5, (ctx->GetS32(16) + 16));
            sub_003A3D68(ctx, ram);
            // Register 17 is cleared again before each query, so a result from an earlier check
            // cannot carry over into this one.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3715124UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 13);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 3715144UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
            }
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                // When code 13 is confirmed, the check for code 18 is skipped.
                ctx->SetS32(20, 1);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3715168UL);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 18);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 3715188UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
                }
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    ctx->SetS32(20, 1);
                }
            }
            bool s4Clear = ctx->GetU64(20) == ctx->GetU64(0);
            // Register 6 gets the third argument before the branch, so both arms pass it on. The
            // checks at 114, 138 and 162 work the same way.
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            if (!s4Clear)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76U));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3715224UL);
                // For code 13 or 18, the first argument to sub_00394B70 is the word at offset 76
                // plus 36, followed by the second and third arguments.
                ctx->SetS32(4, (ctx->GetS32(4) + 36));
                sub_00394B70(ctx, ram);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3715244UL);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 14);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 3715264UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
                }
                bool s1ClearFirst = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                if (!s1ClearFirst)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76U));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3715292UL);
                    // Code 14 uses the same call as codes 13 and 18, but with offset 28 instead of
                    // 36.
                    ctx->SetS32(4, (ctx->GetS32(4) + 28));
                    sub_00394B70(ctx, ram);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3715312UL);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003ACD28(ctx, ram);
                    ctx->SetS32(3, 15);
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetU64(31, 3715332UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003ACE70(ctx, ram);
                        ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
                    }
                    bool s1ClearSecond = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!s1ClearSecond)
                    {
                        // Code 15 calls a different helper with a different argument order: the
                        // second argument, then the third, then the word at offset 76 plus 80.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76U));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 3715360UL);
                        ctx->SetS32(6, (ctx->GetS32(6) + 80));
                        sub_003A3DA8(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 3715380UL);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003ACD28(ctx, ram);
                        ctx->SetS32(3, 17);
                        if (ctx->GetU64(2) == ctx->GetU64(3))
                        {
                            ctx->SetU64(31, 3715400UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003ACE70(ctx, ram);
                            ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
                        }
                        // When code 17 is confirmed, no helper is called. In every other case,
                        // including when the code was not 17 at all, sub_003819F8 is called with
                        // the word at offset 8 of the saved pointer, the second argument, the
                        // third argument and zero.
                        bool s1Set = !(ctx->GetU64(17) == ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!s1Set)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8U));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 3715428UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003819F8(ctx, ram);
                        }
                    }
                }
            }
            ctx->SetU64(31, 3715436UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // This runs on every path that got past the code-19 check, after whichever helper was
            // chosen. It takes the same argument as the sub_003A3BA0 call at the start.
            sub_003A3BF0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        }
        // Shared epilogue: restores registers 17–21 and 31, then pops the 112 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sends the second argument on as sub_0038AFB8's third argument and keeps it in register 16.
    /// The first argument passes through unchanged. The call's second argument is loaded from a
    /// fixed global word.
    /// </summary>
    public static unsafe void sub_0038B190(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3715472u, ctx, ram))
        {
            return;
        }
        // Builds a 48-byte frame with these slots: register 16 at 16, float register 21 at 40,
        // float register 20 at 32 and the return address at 0.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        // 0x530000 serves as the base for the load at 209. The 32-bit add of 4294945788 wraps, so
        // that offset acts as -21508.
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40U, ctx->GetFpuBits(21));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetFpuBits(20));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // Each float constant is built as an upper half plus an OR of the low 16 bits. The pattern
        // for register 20 differs from register 21's only in the sign bit.
        ctx->SetS32(1, 1315831808);
        ctx->SetU64(1, ctx->GetU64(1) | 27432UL);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->SetS32(1, -831651840);
        ctx->SetU64(1, ctx->GetU64(1) | 27432UL);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945788U));
        // Slots at offsets 0 and 4 get register 21's value, and slots at 8 and 12 get register
        // 20's value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetFpuBits(20));
        ctx->SetU64(31, 3715552UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetFpuBits(21));
        sub_0038AFB8(ctx, ram);
        // After the call, each slot is compared with its starting value in the order 0, 8, 12, 4.
        // The first mismatch stops the checks and leaves the buffer as the call left it.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
        if (!ctx->Cop1Condition)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            }
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                    }
                    else
                    {
                        // All four slots still hold their starting values, so they are overwritten
                        // with zero from register 0.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(0));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                    }
                }
            }
        }
        // Reloads the return address and both saved float registers before popping the 48 bytes.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40U));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Has no prologue of its own. It frees stack space and hands off to the routine at the next
    /// address, 0x38B260.
    /// </summary>
    public static unsafe void sub_0038B258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3715672u, ctx, ram))
        {
            return;
        }
        // Adds 112 without a matching subtraction, so it relies on a 112-byte frame already being
        // on the stack. That is the frame size sub_0038AFB8 uses.
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        // Register 31 is not updated, so sub_0038B260 returns to whatever address it held when
        // this method was entered.
        sub_0038B260(ctx, ram);
    }
}
