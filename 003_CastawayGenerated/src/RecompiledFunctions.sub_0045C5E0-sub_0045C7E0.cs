/*
 * Two routines share a record layout and work through the register context and the ram buffer.
 * sub_0045C7E0 takes a record in register 4 and a value in register 5. When that value differs
 * from the word at +60, it stores the value there, saves the 12 bytes at +12 into +48, writes the
 * difference of the three-float vectors at +12 and +0 into +24, and fills +36..+44 with a
 * per-component quotient or a fixed constant. sub_0045C5E0 reads a record with the same offsets
 * (+0, +24, +36) from register 4. It tests that record against two three-float corners at +0 and
 * +12 of the record in register 5 and sets register 2 to 1 on a hit. Each routine returns at once
 * when RuntimeDispatcher.CheckEntry reports true, and otherwise ends through
 * RuntimeDispatcher.OnReturn with register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Runs a per-axis test for i = 0, 1, 2. It picks a box corner (+0 or +12) and computes t =
    /// (corner[i] − point[i]) × multiplier[i], with point at +0 and multiplier at +36. It keeps t
    /// only between F5 and F6. It then requires point + t × vector (vector at +24) to lie inside
    /// both corners on the other two axes. The first axis that passes returns 1 in register 2.
    /// </summary>
    public static unsafe void sub_0045C5E0(CpuContext* ctx, byte* ram)
    {
        // 0045c5e0
        if (RuntimeDispatcher.CheckEntry(0x0045C5E0, ctx, ram)) return;
        // Registers 10 and 9 keep the two record addresses for the whole loop, because registers 4
        // and 5 are reused below as byte offset and axis index.
        ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetFpuBits(5, ctx->GetU32(0));
        ctx->SetS32(15, ctx->GetS32(10) + 36);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(6, ctx->GetU32(1));
        ctx->SetS32(11, ctx->GetS32(10) + 24);
        // Register 5 is the axis index i, seeded from register 0, and register 4 holds i × 4 as
        // the byte offset of axis i within each three-float group.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(12, 3);
        ctx->SetU64(14, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
        // Break code 7 is raised when the divisor in register 12 equals register 14; the same
        // check guards both modulo steps below.
        L0:
        if (ctx->GetU64(12) == ctx->GetU64(14)) RuntimeDispatcher.Break(ctx, ram, 7);
        ctx->SetS32(2, ctx->GetS32(15) + ctx->GetS32(4));
        if (ctx->GetU64(12) == ctx->GetU64(14)) RuntimeDispatcher.Break(ctx, ram, 7);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(5) + 1);
        ctx->SetS32(2, ctx->GetS32(5) + 2);
        {
            // Computes b = (i + 2) % 3 into register 7 through HI, so i = 0, 1, 2 gives b = 2, 0,
            // 1. A zero divisor and int.MinValue / −1 produce fixed LO/HI values instead of a C#
            // exception.
            int __num = ctx->GetS32(2);
            int __den = ctx->GetS32(12);
            if (__den == 0)
            {
                ctx->LO = (ulong)(__num < 0 ? 1 : -1);
                ctx->HI = (ulong)__num;
            }
            else if (__num == int.MinValue && __den == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000;
                ctx->HI = 0;
            }
            else
            {
                ctx->LO = (ulong)(__num / __den);
                ctx->HI = (ulong)(__num % __den);
            }
        }
        // Chooses the corner: if F5 < multiplier[i] (F2), the corner at +0 is used; otherwise,
        // including equality, the code at L1 uses the corner at +12.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[2]);
        ctx->SetU64(7, ctx->HI);
        {
            // Computes a = (i + 1) % 3 into register 5, giving 1, 2, 0 for i = 0, 1, 2. Register
            // 13 keeps i + 1 to advance the loop, because register 5 now holds a.
            int __num = ctx->GetS32(3);
            int __den = ctx->GetS32(12);
            if (__den == 0)
            {
                ctx->LO = (ulong)(__num < 0 ? 1 : -1);
                ctx->HI = (ulong)__num;
            }
            else if (__num == int.MinValue && __den == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000;
                ctx->HI = 0;
            }
            else
            {
                ctx->LO = (ulong)(__num / __den);
                ctx->HI = (ulong)(__num % __den);
            }
        }
        ctx->SetU64(5, ctx->HI);
        ctx->SetU64(13, ctx->GetU64(3) + ctx->GetU64(0));
        if (!ctx->Cop1Condition) goto L1;
        ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // F1 becomes t. When F5 ≤ t fails, the axis is rejected and the loop moves on with i + 1
        // without checking the others.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[5], ctx->F[1]);
        if (!ctx->Cop1Condition) { ctx->SetU64(5, ctx->GetU64(13) + ctx->GetU64(0)); goto L3; }
        // The upper limit on t is F6, the constant loaded at entry. The comparison is inclusive,
        // so t equal to F6 still passes.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[6]);
        ctx->SetS32(6, (int)ctx->GetU32(5) << 2);
        if (!ctx->Cop1Condition) goto L2;
        // Projects the other two axes: F4 = point[a] + t × vector[a] and F1 = point[b] + t ×
        // vector[b]. The loads are interleaved, so F2 and F0 are reused as vector components.
        ctx->SetS32(7, (int)ctx->GetU32(7) << 2);
        ctx->SetS32(2, ctx->GetS32(11) + ctx->GetS32(6));
        ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(6));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(5, ctx->GetS32(11) + ctx->GetS32(7));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(6));
        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(7));
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // Four inclusive checks follow: corner0[a] ≤ F4 ≤ corner12[a], then corner0[b] ≤ F1 ≤
        // corner12[b]. Any failure goes to L2 and the next axis.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition) goto L2;
        ctx->SetS32(3, ctx->GetS32(9) + 12);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(6));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[0]);
        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(7));
        if (!ctx->Cop1Condition) goto L2;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(7));
        if (!ctx->Cop1Condition) goto L2;
        // L4 is shared by both branches; on either path register 2 already points at the +12
        // corner's component b.
        L4:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        ctx->SetU64(5, ctx->GetU64(13) + ctx->GetU64(0));
        if (!ctx->Cop1Condition) goto L3;
        // Hit: register 2 = 1 and the routine returns without testing later axes.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        // Same sequence as above, but register 8 = box + 12 supplies the face value for axis i,
        // and the b check at L4 compares against that same +12 corner.
        L1:
        ctx->SetS32(8, ctx->GetS32(9) + 12);
        ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[5], ctx->F[1]);
        if (!ctx->Cop1Condition) { ctx->SetU64(5, ctx->GetU64(13) + ctx->GetU64(0)); goto L3; }
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[6]);
        ctx->SetS32(6, (int)ctx->GetU32(5) << 2);
        if (!ctx->Cop1Condition) goto L2;
        ctx->SetS32(7, (int)ctx->GetU32(7) << 2);
        ctx->SetS32(2, ctx->GetS32(11) + ctx->GetS32(6));
        ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(6));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(5, ctx->GetS32(11) + ctx->GetS32(7));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(6));
        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(7));
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition) goto L2;
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(6));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[0]);
        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(7));
        if (!ctx->Cop1Condition) goto L2;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(7));
        // Only when corner0[b] ≤ F1 holds does it continue to the shared last check at L4.
        if (ctx->Cop1Condition) goto L4;
        // L2 advances to i + 1 after a failed bounds check; L3 is entered directly when register 5
        // is already set.
        L2:
        ctx->SetU64(5, ctx->GetU64(13) + ctx->GetU64(0));
        L3:
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 3 ? 1 : 0));
        ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L0;
        // No axis passed, so register 2 is set from register 0 added to itself.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Updates derived fields of the record in register 4, keyed on the value in register 5; when
    /// that value equals the word at +60, nothing is written to the record.
    /// </summary>
    public static unsafe void sub_0045C7E0(CpuContext* ctx, byte* ram)
    {
        // 0045c7e0
        if (RuntimeDispatcher.CheckEntry(0x0045C7E0, ctx, ram)) return;
        // Opens a 128-byte frame. Registers 16–20 are saved as 128-bit values at +96 down to +32,
        // register 31 at +16, and F21 and F20 at +120 and +112. Words +0..+11 serve as scratch.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(20));
        // Equal values jump to L0, which only restores and returns. Register 2 is left as record +
        // 12 on that path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 60)));
        bool unchanged = ctx->GetU64(2) == ctx->GetU64(5);
        ctx->SetS32(2, ctx->GetS32(16) + 12);
        if (unchanged) goto L0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(5));
        // Copies the 12 bytes at +12..+23 to +48..+59. The left/right pair moves eight bytes
        // regardless of alignment, and a plain word moves the bytes at +20.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 19));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 12));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 55));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 48));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(4));
        // Register 20 and register 18 point at the three results at +36, and register 17 walks the
        // three components at +24. F21 is the constant compared against each call's result.
        ctx->SetS32(20, ctx->GetS32(16) + 36);
        ctx->SetS32(1, 916914176);
        ctx->SetU64(1, ctx->GetU64(1) | 50604);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(17, ctx->GetS32(16) + 24);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        // Register 19 counts 2, 1, 0, so the loop body runs three times, once per component.
        ctx->SetS32(19, 2);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // Computes F0..F2 = (+12, +16, +20) − (+0, +4, +8). The result is stored at +24..+32
        // through the stack scratch words and the same eight-plus-four byte copy.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 31));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        L1:
        ctx->SetU64(31, (ulong)(0x0045C8A8));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        sub_0035D6E8(ctx, ram);
        // If F0 after the call exceeds F21, the result is F20 divided by the component reread from
        // memory. Otherwise a fixed constant is stored, so no division happens when the result is
        // at or below F21.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
        if (!ctx->Cop1Condition) goto L2;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
        goto L3;
        L2:
        ctx->SetS32(1, 1176240128);
        ctx->SetU64(1, ctx->GetU64(1) | 16384);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        L3:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(0));
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        ctx->SetS32(19, ctx->GetS32(19) + -1);
        // The loop continues while the signed count is still at least 0: the values 2, 1 and 0
        // pass, and −1 ends it.
        bool more = ctx->GetS64(19) >= 0;
        ctx->SetS32(18, ctx->GetS32(18) + 4);
        if (more) goto L1;
        // Rereads the word at +60. When it is zero, one constant goes to +36, +40 and +44, and
        // another to the copied words at +48 and +52.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 60)));
        if (ctx->GetU64(2) != 0) goto L5;
        ctx->SetS32(1, 1176240128);
        ctx->SetU64(1, ctx->GetU64(1) | 16384);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, -971243520);
        ctx->SetU64(1, ctx->GetU64(1) | 16384);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetFpuBits(1));
        L5:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        goto L6;
        L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        L6:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 120)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        // Pops the 128-byte frame before returning through the restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
