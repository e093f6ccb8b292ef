/*
 * Picks one of several follow-up actions for the object passed in r4, based on the value passed in
 * r5, using register 29 as the stack pointer and register 0 as zero. The entry routine saves
 * r16–r18 and r31 in a 64-byte frame, keeps the arguments in r16–r18, and reads a mode word that
 * selects one of two handler chains. Each chain calls sub_0047C808 against a run of table offsets,
 * and the first call that yields zero picks the lookup and trigger to run. Handlers return whether
 * the caller must still reload r16; every false return comes after that reload.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00289D08(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has already handled this entry, nothing is saved or
        // changed.
        if (RuntimeDispatcher.CheckEntry(0x289D08u, ctx, ram)) return;
        // Frame layout: r31 at +0, r18 at +16, r17 at +32, r16 at +48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // r16, r17 and r18 keep copies of the arguments r5, r4 and r6, because the helpers below
        // overwrite the argument registers on every call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Two-level read: the word at r17+136 is a pointer, and the word 44 bytes past it is the
        // mode value.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)));
        bool primary = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // Mode 1 or mode 9 selects the primary chain and any other value selects the secondary
        // one. For example, with mode 9 the first test fails, r2 becomes 9, and the second test
        // succeeds.
        if (!primary)
        {
            ctx->SetS32(2, 9);
            primary = ctx->GetU64(3) == ctx->GetU64(2);
        }
        // NameDiffers adds its offset to r4, so r4 must hold the base constant before the first
        // call.
        ctx->SetS32(4, 4980736);
        // True means the handler has not reloaded r16 yet, or may not have.
        bool restorePending = primary ? HandlePrimaryMode(ctx, ram) : HandleSecondaryMode(ctx, ram);
        if (restorePending)
        {
            RestoreSavedRegister(ctx, ram);
        }
        // r16 is not reloaded here; the handler or the block above has already restored it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    private static unsafe bool HandlePrimaryMode(CpuContext* ctx, byte* ram)
    {
        // After each call, r4 is reset to the base because sub_0047C808 may change it and the next
        // test adds a new offset. If no offset matches, the chain ends with false at the bottom.
        bool differs = NameDiffers(ctx, ram, 25360, 0x289D54u);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            // A nonzero word at r17+920 bypasses the lookup and trigger and runs the fallback call
            // instead, with that word still in r4.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920u)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                return ApplyFallback(ctx, ram);
            }
            LookUpEntry(ctx, ram, 26200, 0x289D80u, 0x289D94u);
            return TriggerEntry(ctx, ram, 25392, 1065746432, 42336ul, false);
        }
        differs = NameDiffers(ctx, ram, 25408, 0x289DC8u);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            LookUpEntry(ctx, ram, 25912, 0x289DE8u, 0x289DFCu);
            return TriggerEntry(ctx, ram, 25608, -1436418048, 36013ul, true);
        }
        differs = NameDiffers(ctx, ram, 25448, 0x289E34u);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            LookUpEntry(ctx, ram, 26224, 0x289E54u, 0x289E68u);
            return TriggerEntry(ctx, ram, 25656, 571015168, 53287ul, false);
        }
        differs = NameDiffers(ctx, ram, 25488, 0x289E9Cu);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            LookUpEntry(ctx, ram, 26240, 0x289EBCu, 0x289ED0u);
            return TriggerEntry(ctx, ram, 25704, -907608064, 42188ul, true);
        }
        differs = NameDiffers(ctx, ram, 25528, 0x289F08u);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            LookUpEntry(ctx, ram, 26264, 0x289F28u, 0x289F3Cu);
            return TriggerEntry(ctx, ram, 25744, -931069952, 12910ul, true);
        }
        differs = NameDiffers(ctx, ram, 25768, 0x289F74u);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            // If the state check fails, this takes the same key-25968 lookup as the final match
            // below and skips the trigger.
            if (!OwnerStateSet(ctx, ram, 0x289F88u, 0x289F94u))
            {
                LookUpEntry(ctx, ram, 25968, 0x28A2D4u, 0x28A2E8u);
                return true;
            }
            LookUpEntry(ctx, ram, 26296, 0x289FB0u, 0x289FC4u);
            return TriggerDefaultEntry(ctx, ram, 25928);
        }
        differs = NameDiffers(ctx, ram, 25952, 0x289FE0u);
        // r16 is reloaded here because the last use of the r5 copy is the comparison just made.
        RestoreSavedRegister(ctx, ram);
        if (differs)
        {
            return false;
        }
        LookUpEntry(ctx, ram, 25968, 0x28A2D4u, 0x28A2E8u);
        return true;
    }

    private static unsafe bool HandleSecondaryMode(CpuContext* ctx, byte* ram)
    {
        bool differs = NameDiffers(ctx, ram, 25360, 0x289FFCu);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 920u)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                return ApplyFallback(ctx, ram);
            }
            LookUpEntry(ctx, ram, 26200, 0x28A03Cu, 0x28A050u);
            return TriggerEntry(ctx, ram, 25392, 1065746432, 42336ul, false);
        }
        differs = NameDiffers(ctx, ram, 25408, 0x28A084u);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            LookUpEntry(ctx, ram, 26224, 0x28A0A4u, 0x28A0B8u);
            return TriggerEntry(ctx, ram, 25608, 571015168, 53287ul, false);
        }
        differs = NameDiffers(ctx, ram, 25448, 0x28A0ECu);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            LookUpEntry(ctx, ram, 26240, 0x28A10Cu, 0x28A120u);
            return TriggerEntry(ctx, ram, 25656, -907608064, 42188ul, true);
        }
        differs = NameDiffers(ctx, ram, 25488, 0x28A158u);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            // This branch uses the same target offset for both state outcomes but a different key
            // and different constants.
            if (OwnerStateSet(ctx, ram, 0x28A16Cu, 0x28A178u))
            {
                LookUpEntry(ctx, ram, 26264, 0x28A194u, 0x28A1A8u);
                return TriggerEntry(ctx, ram, 25704, -931069952, 12910ul, true);
            }
            LookUpEntry(ctx, ram, 26320, 0x28A1E8u, 0x28A1FCu);
            return TriggerEntry(ctx, ram, 25704, -244056064, 41242ul, true);
        }
        differs = NameDiffers(ctx, ram, 25528, 0x28A234u);
        ctx->SetS32(4, 4980736);
        if (!differs)
        {
            if (!OwnerStateSet(ctx, ram, 0x28A248u, 0x28A254u))
            {
                LookUpEntry(ctx, ram, 25968, 0x28A2D4u, 0x28A2E8u);
                return true;
            }
            LookUpEntry(ctx, ram, 26296, 0x28A270u, 0x28A284u);
            return TriggerDefaultEntry(ctx, ram, 25744);
        }
        differs = NameDiffers(ctx, ram, 25768, 0x28A2FCu);
        RestoreSavedRegister(ctx, ram);
        if (differs)
        {
            return false;
        }
        LookUpEntry(ctx, ram, 25968, 0x28A31Cu, 0x28A330u);
        return true;
    }

    private static unsafe bool NameDiffers(CpuContext* ctx, byte* ram, int nameOffset, ulong returnAddress)
    {
        // Passes the r5 copy and the base plus nameOffset to sub_0047C808. The result is true when
        // that call leaves r2 nonzero.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, returnAddress);
        ctx->SetS32(4, ctx->GetS32(4) + nameOffset);
        sub_0047C808(ctx, ram);
        return ctx->GetU64(2) != ctx->GetU64(0);
    }

    private static unsafe bool ApplyFallback(CpuContext* ctx, byte* ram)
    {
        // r4 still holds the nonzero word read at r17+920 by the caller.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x28A020u);
        ctx->SetS32(7, 4096);
        sub_00290B28(ctx, ram);
        return true;
    }

    private static unsafe void LookUpEntry(CpuContext* ctx, byte* ram, int keyOffset, ulong lookupReturn, ulong applyReturn)
    {
        // The lookup gets the constant plus 19760 in r4, the base plus keyOffset in r5, and zero
        // in r6.
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(5, ctx->GetS32(5) + keyOffset);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, lookupReturn);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        // If the lookup returns zero, r5 stays zero. Otherwise the word at the returned address is
        // passed on, and then sub_003DFCA0 runs on the r18 copy.
        bool missing = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!missing)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        }
        ctx->SetU64(31, applyReturn);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
    }

    private static unsafe bool OwnerStateSet(CpuContext* ctx, byte* ram, ulong ownerReturn, ulong stateReturn)
    {
        // Reads the pointer at r17+188 and passes the word it points to into sub_00145410. The
        // result plus 136, with r5 zero, then goes to sub_001249A0, and the check is true when
        // that call returns nonzero.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u)));
        ctx->SetU64(31, ownerReturn);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        sub_00145410(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(2) + 136);
        ctx->SetU64(31, stateReturn);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
        return ctx->GetU64(2) != ctx->GetU64(0);
    }

    private static unsafe bool TriggerEntry(CpuContext* ctx, byte* ram, int targetOffset, int high, ulong low, bool restoreEarly)
    {
        ctx->SetS32(3, 4980736);
        // r5 is loaded before the zero test, so it is set even on the early return.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // A zero word at r17 ends the trigger with true, which leaves the r16 reload to the
        // caller.
        bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + targetOffset);
        if (noTarget)
        {
            return true;
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u)));
        bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
        // With restoreEarly, r16 is reloaded before the handler test, so a missing handler returns
        // false. Without it, a missing handler returns true and the caller reloads r16.
        if (restoreEarly)
        {
            RestoreSavedRegister(ctx, ram);
            if (noHandler)
            {
                return false;
            }
            ctx->SetS32(6, high);
        }
        else
        {
            ctx->SetS32(6, high);
            if (noHandler)
            {
                return true;
            }
        }
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u)));
        // r6 is built by ORing the low constant into the high one, and r7 takes the word at
        // r17+124.
        ctx->SetU64(6, ctx->GetU64(6) | low);
        return StartAction(ctx, ram);
    }

    private static unsafe bool TriggerDefaultEntry(CpuContext* ctx, byte* ram, int targetOffset)
    {
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetS32(5, ctx->GetS32(3) + targetOffset);
        bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
        // r16 is reloaded before both tests, so each of the two early exits can return false.
        RestoreSavedRegister(ctx, ram);
        if (noTarget)
        {
            return false;
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u)));
        bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 1582039040);
        if (noHandler)
        {
            return false;
        }
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u)));
        ctx->SetU64(6, ctx->GetU64(6) | 22443ul);
        return StartAction(ctx, ram);
    }

    private static unsafe bool StartAction(CpuContext* ctx, byte* ram)
    {
        ctx->SetU64(31, 0x28A2B4u);
        // Uses the r4–r7 values prepared by the trigger, with r8 zero, and always reports true.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        return true;
    }

    private static unsafe void RestoreSavedRegister(CpuContext* ctx, byte* ram)
    {
        // Only r16 is reloaded here; r17, r18 and r31 are restored by the entry routine.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    }
}
