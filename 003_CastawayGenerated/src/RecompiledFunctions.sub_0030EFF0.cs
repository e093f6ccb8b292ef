/*
 * Runs a guarded update on an object whose base address arrives in register 4 and a second
 * argument in register 5, using a 144-byte stack frame that saves registers 16–19 and 31. It exits
 * early unless the word at +596 is non-zero, the word at +684 is not 2, bit 0 of +672 is clear and
 * a lookup through +428 succeeds. It then calls a chain of helpers that refresh a 64-byte block at
 * +128, mirrors that block to +320, and sets float and state words at +648, +660, +688 and +712.
 * Finally it fills +676 from a helper result if that word was zero; every path restores the saved
 * registers before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Recompiled from FUN_0030EFF0.</summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_0030EFF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped before the frame is built, so
        // there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x0030EFF0u, ctx, ram)) return;

        // Frame layout: bytes 0–63 are scratch for vectors and records, 64 holds register 31, and
        // 80–143 hold the four 128-bit saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        // Adding register 0 is a plain copy because register 0 reads as zero, so register 17 keeps
        // the object base across every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // A zero word at +596 ends the call with no changes; register 19 is still copied first
        // because that line sits before the branch.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        bool ownerIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (ownerIsNull) goto L_0030F1D8;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 684u));
        ctx->SetS32(2, 2);
        bool stateMatches = ctx->GetU64(3) == ctx->GetU64(2);
        // Register 16 is restored before the test so the taken branch can skip that restore; on
        // the other path register 16 is overwritten a few lines later.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        if (stateMatches) goto L_0030F208;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 672u));
        // XOR then AND with 1 leaves zero exactly when bit 0 is set: 5 gives 4 then 0 and exits,
        // while 4 gives 5 then 1 and continues.
        ctx->SetU64(2, ctx->GetU64(2) ^ 0x0000000000000001UL);
        ctx->SetU64(2, ctx->GetU64(2) & 0x0000000000000001UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            goto L_RestoreVec18;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 428u));
        bool childIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        // A zero link at +428 forces the lookup result to zero, so the word at link+24 is read
        // only through a non-zero pointer.
        if (childIsNull) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        else ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        bool lookupIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        // Computed before the branch; register 18 keeps this +384 address as the first argument of
        // the later helpers.
        ctx->SetS32(16, ctx->GetS32(17) + 384);
        if (lookupIsNull) goto L_0030F1D8;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0030F060UL);
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        sub_004037B0(ctx, ram);
        // Stores zero, taken from register 0, into +600 after the first helper returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 600u, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        // A constant float bit pattern goes into FPU register 12, together with integer arguments
        // 1, the second argument, -1 and 0 for the next helper.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetS32(7, -1);
        ctx->SetU64(31, 0x0030F084UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003F19B0(ctx, ram);
        // A zero result from the helper is treated as failure and ends the update.
        bool setupFailed = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(17) + 128);
        if (setupFailed) goto L_0030F1D8;
        ctx->SetU64(31, 0x0030F094UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        // When the pointer at +588 is non-zero, its 64 bytes are copied over the block at +128 as
        // four quadwords; either way +592 is then loaded for the next test.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 588u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 592u));
        }
        else
        {
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 128u, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetVec(3));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 592u));
        }
        bool noParent = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // With a non-zero +592, the helper writes a 64-byte result into stack scratch, which is
        // then copied back over the block at +128.
        if (!noParent)
        {
            ctx->SetU64(31, 0x0030F0D4UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB2C8(ctx, ram);
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 128u, ctx->GetVec(2));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetVec(3));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetVec(4));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetVec(5));
        }
        // The finished +128 block is mirrored to +320, and the helper gets +256 as its first
        // argument and +320 as its second and third.
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 128u));
        ctx->SetS32(6, ctx->GetS32(17) + 320);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 320u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 16u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 16u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 32u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 32u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 48u));
        ctx->SetU64(31, 0x0030F124UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 48u, ctx->GetVec(2));
        sub_003C7878(ctx, ram);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // The same float constant is stored at sp, sp+4 and sp+8, and that three-word stack record
        // is passed by address in register 7.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x0030F14CUL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        sub_003EDC78(ctx, ram);
        ctx->SetS32(2, 0x004A0000);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The unsigned addition wraps in 32 bits, so this reads the word 584 bytes below the
        // 0x004A0000 base.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
        ctx->SetU64(31, 0x0030F160UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003EED48(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
        // A zero pointer at +384+24 skips the rest of the update; otherwise its 64 bytes replace
        // the +128 block again.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            goto L_0030F208;
        }
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 128u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetVec(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        // Each left/right pair forms an unaligned 8-byte read, and the extra word read makes a
        // 12-byte record: owner+1632, +1788 and +1644 go to sp+0, sp+16 and sp+32.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 1639u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 1632u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1640u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(5));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 1788u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1796u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(5));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 1651u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 1644u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1652u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
        bool noSource = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // When the pointer at +384+12 is non-zero, the float at its +56 is stored at +648 and then
        // range-checked.
        if (!noSource)
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));
            // The upper and lower halves are combined to build a 32-bit float pattern used as the
            // lower bound.
            ctx->SetS32(1, 1048969216);
            ctx->SetU64(1, ctx->GetU64(1) | 0x0000000000000A93UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            bool belowMinimum = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 648u, ctx->GetFpuBits(1));
            // A value below the lower bound, or above the upper bound tested here, falls through
            // and has +648 replaced with a third constant; a value in range jumps ahead and keeps
            // its stored value.
            if (!belowMinimum)
            {
                ctx->SetS32(1, 1068630016);
                ctx->SetU64(1, ctx->GetU64(1) | 0x000000000000B8C4UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition) goto L_0030F734;
            }
            ctx->SetS32(1, 1061748736);
            ctx->SetU64(1, ctx->GetU64(1) | 0x0000000000000FDCUL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 648u, ctx->GetFpuBits(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        L_0030F734:
        ctx->SetU64(31, 0x0030F248UL);
        ctx->SetS32(5, 131072);
        // Register 4 is +384 on both paths that reach this call.
        sub_003F3608(ctx, ram);
        ctx->SetS32(2, 3);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 676u));
        // The float left in FPU register 0 after the call is stored at +660, and the writes to
        // +688 and +712 happen before the branch, so they occur on every path that reaches it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 660u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 688u, ctx->GetU32(2));
        // A non-zero +676 ends the update here, so the steps below only fill +676 while it is
        // zero.
        bool hasEffect = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 712u, ctx->GetU32(3));
        if (hasEffect) goto L_0030F1D8;
        // +596 is read again after the helper calls instead of reusing the earlier check.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        bool ownerGone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, 0x004A0000);
        if (ownerGone) goto L_0030F1D8;
        ctx->SetU64(31, 0x0030F278UL);
        // The word at 0x004A0000+1664 is passed to each of the next three helpers, and it is read
        // again before each call rather than kept in a register.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        sub_00411188(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            goto L_0030F208;
        }
        ctx->SetU64(31, 0x0030F288UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        sub_004111B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        ctx->SetU64(31, 0x0030F294UL);
        // The second helper's result becomes the second argument of the third helper, and a zero
        // from that third helper ends the update.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00411190(ctx, ram);
        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, 0x004D0000);
        if (notFound) goto L_0030F1D8;
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 28952);
        ctx->SetS32(5, 983040);
        ctx->SetU64(31, 0x0030F2B0UL);
        ctx->SetS32(7, 100);
        // Its result is stored at +676, which was zero when this path began.
        sub_00462CF0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 676u, ctx->GetU32(2));
        // The labels are ordered so each entry point restores only the registers not yet restored
        // on the path that jumps there.
        L_0030F1D8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        L_0030F208:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        L_RestoreVec18:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Register 31 holds the return address saved on entry, and the frame is released before
        // control passes to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
