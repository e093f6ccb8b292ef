/*
 * Runs a per-object update on the guest stack. The object pointer passed in a0 is kept in r16, and
 * a state word at offset 164 selects a step for state 6, 7 or 8; each step calls other recompiled
 * routines or handlers reached through a table. Register r17 carries a step's outcome and r19
 * holds 1, and the loop re-reads the state and repeats only while r17 equals 1. After the loop,
 * the floats at offsets 168 and 172 are turned into integers on the stack and passed to one or two
 * handlers reached through the pointer at offset 144, and sub_0011FDF0 finishes with the float at
 * offset 200. Callee-saved r16 to r19, r31 and f20 are spilled in a 128-byte frame and restored
 * before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

// Generated from R5900 MIPS binaries

/// <summary>
/// Recompiled MIPS functions for the game executable.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function sub_00105DD0 at 0x00105DD0.
    /// </summary>
    public static unsafe void sub_00105DD0(CpuContext* ctx, byte* ram)
    {
        // Check if entry was hijacked
        if (RuntimeDispatcher.CheckEntry(0x00105DD0, ctx, ram)) return;

        // Opens a 128-byte frame: slots 96, 80, 64 and 48 hold the 128-bit r16, r17, r18 and r19,
        // slot 32 holds r31, slot 112 holds f20, and slots 0 to 7 and 16 are scratch used later.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, unchecked((int)4849664));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17));
        // r16 keeps the object pointer for the whole function, because a0 is overwritten before
        // every call.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(19));
        // r17 starts at zero, so an unrecognised state on the first pass reaches NextLink with r17
        // not equal to 1 and ends the loop.
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetFpuBits(20));
        // r19 is the constant 1 that every continue-or-stop test compares r17 against.
        ctx->SetS32(19, 1);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(31));
        // The large unsigned addend wraps in 32-bit arithmetic, so this reads the float 572 bytes
        // below the address in r2.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294966724u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 424)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 432)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // f20 is the product of that global float and the floats at offsets 424 and 432. Being
        // callee-saved, it survives the calls and becomes f12 for the state 6 and state 8
        // handlers.
        ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 164))));

        // Each pass dispatches on the state: 7 goes to StateSeven, 6 to StateSix, 8 to StateEight,
        // and any other value to NextLink. For example, state 3 passes the signed below-8 test,
        // fails the compare with 6 and jumps to NextLink.
        while (true)
        {
            ctx->SetS32(2, unchecked((int)7));
            bool isSeven = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ((ctx->GetS64(3) < unchecked((long)8)) ? ((ulong)1) : ((ulong)0)));
            if (isSeven)
            {
                goto StateSeven;
            }
            bool belowEight = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)6));
            if (belowEight)
            {
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    goto NextLink;
                }
                // f12 is loaded with the float at offset 352 before either step calls
                // sub_0011E318.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 352)));
                goto StateSix;
            }
            ctx->SetS32(2, unchecked((int)8));
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                goto NextLink;
            }
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 352)));
            goto StateEight;

        StateSix:
            ctx->SetU64(31, 1072728ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011E318(ctx, ram);
            // f1 gets the bits of r0, which is always zero on MIPS, so the compare tests whether
            // the returned f0 equals zero.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[1]);
            bool sixEqual = ctx->Cop1Condition;
            // The returned float is kept at sp+16 so it is still available after later calls
            // overwrite f0. It later becomes f14 for the handler.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
            if (sixEqual)
            {
                // On a zero result, the float at offset 352 is copied to offset 200 and r17 is set
                // to 1, so the handler is skipped and the loop can continue.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 352)));
                ctx->SetS32(17, 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 200), ctx->GetFpuBits(0));
                goto SixDone;
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1708))));
            // r17 and r18 hold the addresses of offset 352 and of sp+16. Being callee-saved, they
            // stay valid across the optional calls, and the values they point to are reloaded into
            // f13 and f14 afterwards.
            ctx->SetS32(17, ctx->GetS32(16) + 352);
            ctx->SetU64(2, (ctx->GetU64(2) & 64));
            // When bit 64 of the flags word at offset 1708 is clear, the extra calls run; when it
            // is set, the step goes straight to the handler.
            bool sixFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(29) + 16);
            if (sixFlagClear)
            {
                ctx->SetU64(31, 1072796ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0011DF60(ctx, ram);
                ctx->SetU64(31, 1072804ul);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                sub_0035D6E8(ctx, ram);
                // sub_0035D6E8 receives the saved float in f12, and its f0 result is compared with
                // a float constant assembled from an upper and a lower half. sub_0011E718 runs
                // only when the constant is less than the result.
                ctx->SetS32(1, unchecked((int)1036779520));
                ctx->SetU64(1, (ctx->GetU64(1) | 52429));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetU64(31, 1072844ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011E718(ctx, ram);
                }
            }
            // The word at offset 0 points to a table. The signed 16-bit value at 368 is added to
            // the object pointer to form a0, and the word at 372 is the target address.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0))));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 368)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 372))));
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0)));
            uint handlerSix = ctx->GetU32(2);
            ctx->SetU64(31, 1072876ul);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(handlerSix, ctx, ram);
            // Only a handler result of 1 in r2 lets SixDone continue the loop.
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));

        SixDone:
            if (ctx->GetU64(17) != ctx->GetU64(19))
            {
                break;
            }
            // r17 is not reset around sub_00120800, so NextLink sees 1 and re-reads the state,
            // unless the call changes r17.
            ctx->SetU64(31, 1072896ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00120800(ctx, ram);
            goto NextLink;

        StateSeven:
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1716))));
            ctx->SetS32(3, unchecked((int)3));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32))));
            bool sevenMatches = ctx->GetU64(2) == ctx->GetU64(3);
            // r17 is zero on the paths that jump to NextLink from here, so they end the loop. Only
            // the sub_00120568 path sets it to 1.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (sevenMatches)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0))));
                // The arithmetic shift by 4 and the mask by 1 isolate bit 4 of the first word of
                // that data. For example, 0x30 gives 1 and 0x20 gives 0.
                ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 4)));
                ctx->SetU64(2, (ctx->GetU64(2) & 1));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // This uses the same table pattern as the state 6 handler, with the signed
                    // offset at 320 and the address at 324.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0))));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 320)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 324))));
                    uint handlerSeven = ctx->GetU32(3);
                    ctx->SetU64(31, 1072964ul);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(handlerSeven, ctx, ram);
                    goto NextLink;
                }
                ctx->SetU64(31, 1072980ul);
                // a0 still holds the pointer read from offset 1716, so sub_00122140 receives it. A
                // zero r2 ends the loop; any other value falls through to sub_00120568.
                sub_00122140(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto NextLink;
                }
            }
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1073000ul);
            ctx->SetS32(17, 1);
            sub_00120568(ctx, ram);
            goto NextLink;

        StateEight:
            ctx->SetU64(31, 1073016ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011E318(ctx, ram);
            ctx->SetFpuBits(1, ctx->GetU32(0));
            // Unlike state 6, this compares f0 with zero directly, and the returned float is again
            // saved at sp+16.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            bool eightEqual = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
            if (eightEqual)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 352)));
                ctx->SetS32(17, 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 200), ctx->GetFpuBits(0));
                goto EightDone;
            }
            // This point is reached only when the compare was false, so the block below always
            // runs and its handler result replaces the 1 placed in r2.
            bool eightCondition = ctx->Cop1Condition;
            ctx->SetS32(2, 1);
            if (!eightCondition)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1708))));
                ctx->SetU64(2, (ctx->GetU64(2) & 64));
                // With bit 64 set, the step skips sub_0011DF60. Unlike state 6, neither branch
                // calls sub_0035D6E8 or checks the threshold.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0))));
                }
                else
                {
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 1073092ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011DF60(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0))));
                }
                // The handler comes from the same 368 and 372 entry as state 6, with f13 read
                // directly from offset 352 and f14 from sp+16.
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 352)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 368)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 372))));
                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                uint handlerEight = ctx->GetU32(2);
                ctx->SetU64(31, 1073124ul);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(handlerEight, ctx, ram);
            }
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));

        EightDone:
            if (ctx->GetU64(17) != ctx->GetU64(19))
            {
                break;
            }
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1073148ul);
            // r17 is cleared before sub_00120920, so NextLink ends the loop after state 8 unless
            // that call sets r17 to 1.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00120920(ctx, ram);

        NextLink:
            if (ctx->GetU64(17) != ctx->GetU64(19))
            {
                break;
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 164))));
        }

        ctx->SetU64(31, 1073164ul);
        // sub_00253EC0 receives the pointer stored at offset 144. Its r2 result is kept in r17 and
        // passed as a2 to both handlers below.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144))));
        sub_00253EC0(ctx, ram);
        // The float constant in f2 is added to the floats at offsets 168 and 172, and each sum is
        // converted by CvtWS to a 32-bit integer. The two integers are stored at sp+0 and sp+4,
        // with a1 pointing at them and a3 and t0 zero.
        ctx->SetS32(1, unchecked((int)1056964608));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 168)));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 172)));
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144))));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetFpuBits(2, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
        // The object at offset 144 has a table pointer at its offset 80. The entry at 304 gives
        // the signed adjustment for a0, and the entry at 308 gives the target address.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 80))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 304)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 308))));
        uint positionHandler = ctx->GetU32(2);
        ctx->SetU64(31, 1073248ul);
        ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(positionHandler, ctx, ram);
        // A zero r2 from the first handler skips the second. a2 is restored from r17 before the
        // branch, since argument registers are not preserved across calls.
        bool positionRejected = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!positionRejected)
        {
            // t1, a1, a3 and t0 are rebuilt for the second handler, which uses the entries at 312
            // and 316 of the same table and reads the same integer pair at sp.
            ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144))));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 80))));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 312)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 316))));
            uint followUpHandler = ctx->GetU32(3);
            ctx->SetU64(31, 1073292ul);
            ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(followUpHandler, ctx, ram);
        }
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 1073304ul);
        // sub_0011FDF0 gets the object in a0 and the float at offset 200 in f12, which the
        // zero-result paths of states 6 and 8 may have just updated.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 200)));
        sub_0011FDF0(ctx, ram);

        // The callee-saved registers are restored from the slots used on entry, and the frame is
        // released before the saved r31 goes to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
