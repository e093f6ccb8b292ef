/*
 * Moves a two-float working point, copied from the pair that r5 points at, toward the pair that r6
 * points at, in repeated steps, and returns in F0 a scalar kept at frame offset 0x40. The scalar
 * starts as the F12 argument. The step length is the product of two indirect calls reached from
 * the object at r4, scaled by a constant and by the F13 argument. Each pass advances the point by
 * the step length times the results of two helpers given the scalar, then asks further helpers
 * whether to stop. It then moves the scalar toward a target derived from the remaining offset, by
 * at most a signed step. The loop ends when the remaining distance drops below the step length or
 * when sub_00247168 returns 1; on that second path, and when sub_001234F0 reports 0, a zero is
 * stored through r7.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00115728(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the body is skipped
        // before any frame exists, so nothing has to be restored.
        if (RuntimeDispatcher.CheckEntry(0x00115728u, ctx, ram))
        {
            return;
        }

        // Register 29 serves as the stack pointer, and this reserves a 240-byte frame. Offsets
        // 0x00 to 0x50 are scratch, and offsets from 0x60 upward hold saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // Registers 16 to 21, F20 to F23 and r31 are saved here and reloaded at L_Exit, because
        // this routine reuses them across its calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        // Adding register 0, which reads as zero throughout (see the stores of GetU32(0)), copies
        // r5 into r16 so it survives the calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetFpuBits(23));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetFpuBits(21));
        // F23 takes the F13 argument and F21 takes the F12 argument, so both floats stay live
        // across the helper calls.
        ctx->SetFpuBits(23, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(22));
        // r3 is the object stored at the r4 argument. A function pointer is read from the table it
        // references at 0x1B4, and the signed 16-bit value at 0x1B0 is added to r3 to form the
        // callee's r4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000001B4u));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x000001B0u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x000001B4u));
        uint _target_c34 = ctx->GetU32(2);
        // r31 is set to the address after the call so the dispatcher can resume here; every direct
        // and indirect call in this routine follows the same pattern.
        ctx->SetU64(31, 0x0011578Cul);
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target_c34, ctx, ram);
        // The first call's F0 result is kept in F20, and a second call is made through the same
        // table at 0x1AC with the adjustment read from 0x1A8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x000001A8u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000001ACu));
        uint _target_1180 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001157A8ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target_1180, ctx, ram);
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        // Frame offsets 0x00 and 0x04 receive the working point from r5, and 0x10 and 0x14 receive
        // the offset from that point to the target at r6.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u));
        ctx->SetS32(18, ctx->GetS32(29) + 64);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000u));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->SetS32(1, unchecked((int)0x3D800000u));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        // The starting scalar is written to 0x40, and the return value is read back from that slot
        // on every exit.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetFpuBits(21));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x001157F0ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004u, ctx->GetFpuBits(4));
        // r4 points at the slot 0x40 while sub_00123618 runs.
        sub_00123618(ctx, ram);
        // The offset is recomputed from the stored point and kept at 0x20 and 0x24. F12 is set to
        // its negated second component and F13 to its first component before sub_0035DAE0 runs.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->F[12] = Ps2Float.Neg(ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000024u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(13, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x0011581Cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetFpuBits(0));
        sub_0035DAE0(ctx, ram);
        // The result of sub_0035DAE0 becomes the target scalar at 0x44, and sub_00123618 is then
        // given that slot's address.
        ctx->SetS32(16, ctx->GetS32(29) + 68);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000044u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x0011582Cul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00123618(ctx, ram);
        // The slot 0x48 holds target minus current scalar, and it is passed through sub_00123618
        // as well.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
        ctx->SetS32(4, ctx->GetS32(29) + 72);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetU64(31, 0x00115844ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000048u, ctx->GetFpuBits(0));
        sub_00123618(ctx, ram);
        // F13 is the straight-line length of the starting offset, for example 5 for an offset of
        // (3, 4).
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u));
        ctx->SetS32(2, 1);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000014u));
        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[13]);
        // The slot 0x4C is preset to 1 and passed as r5 to sub_001234F0. A zero read back from it
        // afterwards takes the early exit.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000004Cu, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[13] = Ps2Float.Add(ctx->F[13], ctx->F[0]);
        ctx->F[13] = Ps2Float.Sqrt(ctx->F[13]);
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000048u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(31, 0x00115880ul);
        ctx->SetS32(5, ctx->GetS32(29) + 76);
        // The arguments are r4 set to the original object, F12 set to the step length, F13 set to
        // the offset length and F14 set to the scalar difference.
        sub_001234F0(ctx, ram);
        ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));
        // r21 and r18 keep the addresses 0x40 and 0x44 for the calls made inside the loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000004Cu));
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        // When the flag is zero, the target of r7 is set to zero and control always leaves through
        // L_Exit.
        bool c34 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetFpuBits(2, ctx->GetFpuBits(0));
        if (!c34)
        {
            int _c35 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x00000000u, ctx->GetU32(0));
            if (_c35 != 0)
            {
                goto L_Exit;
            }
        }
        // F21 is the sign of the step and F22 is its magnitude. Both stay zero when the difference
        // at 0x48 equals zero.
        ctx->SetFpuBits(21, ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000048u));
        // F20 is scaled by the F13 argument here, so the distance moved per pass depends on both
        // indirect-call results, the constant and that argument.
        ctx->F[20] = Ps2Float.Mul(ctx->F[23], ctx->F[20]);
        ctx->SetFpuBits(22, ctx->GetFpuBits(21));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
        bool c36 = ctx->Cop1Condition;
        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
        if (!c36)
        {
            // A non-zero difference selects the first constant for F21, or the alternate constant
            // when the difference is negative. F22 becomes F23 times the F0 that sub_001234F0
            // returned.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[21]);
            ctx->SetS32(1, unchecked((int)0x3F800000u));
            ctx->SetFpuBits(21, ctx->GetU32(1));
            bool c38 = !ctx->Cop1Condition;
            ctx->F[22] = Ps2Float.Mul(ctx->F[23], ctx->F[2]);
            if (!c38)
            {
                ctx->SetS32(1, unchecked((int)0xBF800000u));
                ctx->SetFpuBits(21, ctx->GetU32(1));
            }
        }
        // F23 is zero from here on, so later comparisons against it test signs.
        ctx->SetFpuBits(23, ctx->GetU32(0));
        // Control always jumps to L_Check, so the loop tests its exit condition before its first
        // step.
        int _c31 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetFpuBits(1));
        if (_c31 != 0)
        {
            goto L_Check;
        }
    // Each pass advances the point by F20 times the F0 of sub_0035D600, given the scalar, and by
    // F20 times the F0 of sub_0035D7F0, given the negated scalar.
    L_Step:
        ctx->SetU64(31, 0x001158F0ul);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        sub_0035D600(ctx, ram);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
        ctx->SetU64(31, 0x0011590Cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetFpuBits(1));
        sub_0035D7F0(ctx, ram);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->SetU64(31, 0x00115920ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004u, ctx->GetFpuBits(1));
        // The r2 result of sub_001DDAC0 is kept in r16, sub_00123498 receives the address 0x30 and
        // the point, and sub_00247168 then receives that result and 0x30.
        sub_001DDAC0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 0x00115930ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00123498(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011593Cul);
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        sub_00247168(ctx, ram);
        // XOR with 1 turns a result of exactly 1 into zero, which stores zero through r7 and
        // exits; any other result continues.
        ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)unchecked((long)1));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x00000000u, ctx->GetU32(0));
            goto L_Exit;
        }
        ctx->SetU64(31, 0x00115950ul);
        // When the helper's F0 result for the previous difference is at most F22, the scalar snaps
        // to the target at 0x44. Otherwise it moves by the sign in F21 times F22.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000050u));
        sub_0035D6E8(ctx, ram);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[22]);
        bool c37 = ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
        if (!c37)
        {
            ctx->F[1] = Ps2Float.Mul(ctx->F[21], ctx->F[22]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        }
        // F21 is reset to the first constant before the new difference is computed, so it only
        // flips when that difference is below zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetFpuBits(0));
        ctx->SetS32(1, unchecked((int)0x3F800000u));
        ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->SetU64(31, 0x00115980ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00123618(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000044u));
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetU64(31, 0x00115998ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetFpuBits(0));
        sub_00123618(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000050u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[23]);
        bool c39 = !ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000u));
        if (!c39)
        {
            ctx->SetS32(1, unchecked((int)0xBF800000u));
            ctx->SetFpuBits(21, ctx->GetU32(1));
        }
        // The new offset is built at 0x30 and copied as 8 bytes to 0x20 by paired unaligned loads
        // and stores, which overwrite r2.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000034u, ctx->GetFpuBits(1));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000037u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000030u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000027u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000020u);
        // As before the loop, the new target scalar comes from sub_0035DAE0, called with the
        // negated second component in F12 and the first in F13.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000024u));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u));
        ctx->SetU64(31, 0x001159F0ul);
        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
        sub_0035DAE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000044u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x001159FCul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00123618(ctx, ram);
    // The remaining distance is the length of the offset at 0x20 and 0x24.
    L_Check:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000024u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        // The loop continues until that distance is below F20. A NaN distance also continues,
        // because the comparison is false.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        if (!ctx->Cop1Condition)
        {
            goto L_Step;
        }
        // Because F23 is zero, the loop also continues whenever the step length F20 is not above
        // zero.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[20]);
        if (!ctx->Cop1Condition)
        {
            goto L_Step;
        }
        // When the loop finishes, the working point is set exactly to the target.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetFpuBits(1));
    // Every exit returns the scalar at 0x40 in F0.
    L_Exit:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000C0u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000060u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000E8u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000E0u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000D8u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000D0u));
        // The frame is released only after all the saved registers are read back from it.
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
