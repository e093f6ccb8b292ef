/*
 * These are PS2 MIPS routines rendered as C#. They pass all arguments and results through the
 * CpuContext register file and emulated RAM, not through C# parameters. Floats move between memory
 * and FPU registers as raw bits and are combined with Ps2Float arithmetic. sub_003C7DA8 scales a
 * four-row matrix at r4, whose rows are 16 bytes apart, in place by the vector at r5. sub_003C7E70
 * copies that matrix's row 3 to r5 and falls into sub_003C7E88. sub_003C7E88 writes a difference
 * vector to r6 and a cross product to r7. sub_003C7F50 loads registers and continues into
 * sub_003C7F5C.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Multiplies twelve floats of the matrix at r4 in place. The float at r4+16*row+4*col, for
    /// rows 0 to 3 and columns 0 to 2, is multiplied by the float at r5+4*col, and column 3 is left
    /// alone. For example, with 2, 3, 4 at r5, the value at r4+20 (row 1, column 1) is tripled.
    /// </summary>
    public static unsafe void sub_003C7DA8(CpuContext* ctx, byte* ram)
    {
        // The constant is the hex address in the method's name written in decimal, and when
        // CheckEntry returns true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(3964328u, ctx, ram)) return;
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // Adding register 0, which MIPS holds at zero, copies the matrix pointer into r2.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        // F2 can be overwritten with row 3's first float here because its column-0 scale was
        // already consumed by the multiply above.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        // The scale is read from r5 again after each store, so if r5 points into the matrix the
        // next product uses the value as it stands after the preceding write.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetFpuBits(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetFpuBits(5));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetFpuBits(6));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetFpuBits(7));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(8));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetFpuBits(9));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->F[10] = Ps2Float.Mul(ctx->F[10], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetFpuBits(10));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetFpuBits(1));
        // Control leaves through the dispatcher to the address held in r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies the 12 bytes at r4+48 (row 3, columns 0 to 2) to r5. It then enters sub_003C7E88
    /// directly with r4 and r5 unchanged, so r6 there receives row 3 minus row 2.
    /// </summary>
    public static unsafe void sub_003C7E70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3964528u, ctx, ram)) return;
        // The left/right pair loads bytes 48 to 55 into r2 as one 64-bit value whatever their
        // alignment, and the matching store pair below writes them to r5 through r5+7.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 48u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
        sub_003C7E88(ctx, ram);
    }
    /// <summary>
    /// Takes a matrix at r4 and a vector at r5. It writes r5 minus row 2 to r6 and the cross
    /// product of row 2 and row 0 to r7, three floats each, staging both results in a 32-byte stack
    /// frame.
    /// </summary>
    public static unsafe void sub_003C7E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3964552u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, ctx->GetS32(4) + 32);
        // 1065353216 is the IEEE 754 single-precision bit pattern of 1.0; it is moved into F6 and
        // stored at sp+28.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(6, ctx->GetU32(1));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        // Each component of the vector at r5 minus the matching float of row 2 (r4+32, +36, +40),
        // stored at sp+0 to sp+8.
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(6));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        // With a as row 0 at r4 and c as row 2 at r4+32, these products give sp+16 = c1*a2 -
        // c2*a1, sp+20 = c2*a0 - c0*a2 and sp+24 = c0*a1 - c1*a0, which is c × a. For a = (1,0,0)
        // and c = (0,0,1) the result is (0,1,0).
        ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[7]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[6]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(3));
        // Releases the 32 bytes taken at entry before returning through r31.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies r5 into r9, loads the float at r6+4 into F0 and the float at r5 into F3, then
    /// continues directly into sub_003C7F5C with those registers set.
    /// </summary>
    public static unsafe void sub_003C7F50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3964752u, ctx, ram)) return;
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
        sub_003C7F5C(ctx, ram);
    }
}
