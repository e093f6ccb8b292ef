/*
 * Three routines work on float vectors held in a structure addressed by register 4, using the
 * CpuContext registers and the ram buffer as their whole shared state. sub_00117AB4 combines the
 * float arguments in F1 and F3 with fields at register 4 and register 2 into a three-component
 * vector, stores it at register 4 + 24, and rescales it by a constant over its length when that
 * length is nonzero. sub_00117B90 updates a countdown field and writes a scaled vector at +132. It
 * then clamps and scales its float argument and runs one or several passes of sub_00123DE8,
 * sub_00117D90 and sub_00123E40 on the same structure. Each routine starts with
 * RuntimeDispatcher.CheckEntry, and the first two end by handing register 31 to OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00117AB4(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the stack adjustment
        // and OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x00117AB4, ctx, ram)) return;
        // Reserves a 16-byte scratch frame; the three results are written there and copied out as
        // one 64-bit and one 32-bit value.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetFpuBits(7, Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
        ctx->SetS32(3, ctx->GetS32(4) + 24);
        ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
        ctx->F[6] = Mul(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(4))));
        ctx->SetFpuBits(5, Read32(ctx, ram, (ctx->GetU32(4) + 12u)));
        ctx->F[4] = Mul(ctx->F[2], ctx->F[7]);
        ctx->F[3] = Mul(ctx->F[0], ctx->F[3]);
        ctx->F[2] = Mul(ctx->F[2], ctx->F[5]);
        ctx->F[0] = Mul(ctx->F[0], ctx->F[7]);
        ctx->F[1] = Mul(ctx->F[1], ctx->F[5]);
        // The three differences give x = F4, y = F1 and z = F3, stored at stack offsets 0, 4 and
        // 8. For example, x = r4[4]*r2[8] - F1*F3 and z = r4[0]*F3 - r4[4]*r4[12].
        ctx->F[3] = Sub(ctx->F[3], ctx->F[2]);
        ctx->F[4] = Sub(ctx->F[4], ctx->F[6]);
        ctx->F[1] = Sub(ctx->F[1], ctx->F[0]);
        Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetFpuBits(3));
        Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetFpuBits(4));
        Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetFpuBits(1));
        // The left/right pair loads the 8 bytes at sp..sp+7 into register 2 without needing
        // alignment, and the next read takes the third float. The matching stores then write all
        // 12 bytes to r4+24..r4+35.
        LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7u));
        LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
        ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
        StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(4) + 31u));
        StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(4) + 24u));
        Write32(ctx, ram, (ctx->GetU32(4) + 32u), ctx->GetU32(5));
        // Computes the length of the copied vector as sqrt(x*x + y*y + z*z), with x, y and z
        // reread from r4+24, +28 and +32.
        ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(4) + 24u)));
        ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(3) + 4u)));
        ctx->F[2] = Mul(ctx->F[3], ctx->F[3]);
        ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
        ctx->F[1] = Mul(ctx->F[1], ctx->F[1]);
        ctx->F[0] = Mul(ctx->F[0], ctx->F[0]);
        ctx->F[2] = Add(ctx->F[2], ctx->F[1]);
        ctx->F[1] = Add(ctx->F[2], ctx->F[0]);
        ctx->F[1] = Sqrt(ctx->F[1]);
        // Register 0 serves as the zero value (see the reg + reg0 moves elsewhere), so F0 is zero
        // here and a zero-length vector is left unscaled, which avoids dividing by zero.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // F2 becomes the constant divided by the length, and each component is multiplied by
            // it in place.
            ctx->F[2] = Div(ctx->F[2], ctx->F[1]);
            ctx->F[0] = Mul(ctx->F[3], ctx->F[2]);
            Write32(ctx, ram, (ctx->GetU32(4) + 24u), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(3) + 4u)));
            ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
            ctx->F[1] = Mul(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
            Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetFpuBits(1));
            Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetFpuBits(0));
        }
        // Releases the scratch frame before returning, so the stack pointer matches its value on
        // entry.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00117B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00117B90, ctx, ram)) return;
        // Opens a 128-byte frame and saves registers 16 to 19, F20 to F22 and the return address,
        // because the calls below rely on them.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Write32(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetFpuBits(22));
        // Register 17 keeps the structure pointer, and F22 keeps the float argument from F12,
        // across every call.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetFpuBits(22, ctx->GetFpuBits(12));
        Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        Write32(ctx, ram, (ctx->GetU32(29) + 104u), ctx->GetFpuBits(21));
        // Register 31 is loaded with the value the callee's OnReturn will receive; each call site
        // below sets its own.
        ctx->SetU64(31, 1145792);
        Write32(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetFpuBits(20));
        sub_001241A8(ctx, ram);
        // The pointer returned in register 2 is kept in register 3 and used later at offset 8440.
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(17) + 116u)));
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5308416);
        // When the field at +116 is nonzero, the value at +128 counts down. If it is above the
        // first constant it drops by the second; otherwise +116 is cleared.
        if (!isZero)
        {
            ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(17) + 128u)));
            ctx->SetS32(1, -1054867456);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
            {
                Write32(ctx, ram, (ctx->GetU32(17) + 116u), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, (ctx->GetU64(1) | 52429));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Sub(ctx->F[1], ctx->F[0]);
                Write32(ctx, ram, (ctx->GetU32(17) + 128u), ctx->GetFpuBits(0));
            }
        }
        ctx->SetFpuBits(1, Read32(ctx, ram, (ctx->GetU32(3) + 8440u)));
        // The uint offset wraps in 32-bit arithmetic, so this reads the word at register 4 - 22876
        // from the base set in register 4.
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(4) + 4294944420u)));
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, (ctx->GetU64(1) | 52429));
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(2) + 148u)));
        ctx->SetS32(3, ctx->GetS32(2) + 136);
        ctx->SetFpuBits(2, Read32(ctx, ram, (ctx->GetU32(2) + 136u)));
        ctx->Cop1Condition = CompareLt(ctx->F[4], ctx->F[22]);
        // The factor r3[8440] * r2[148] scales the three floats at r2+136, +140 and +144. The
        // results go through the stack and are copied, like in sub_00117AB4, into r17+132..+143.
        ctx->F[1] = Mul(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits(0, Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
        ctx->SetFpuBits(3, Read32(ctx, ram, (ctx->GetU32(3) + 4u)));
        ctx->F[0] = Mul(ctx->F[1], ctx->F[0]);
        ctx->F[2] = Mul(ctx->F[1], ctx->F[2]);
        ctx->F[1] = Mul(ctx->F[1], ctx->F[3]);
        Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetFpuBits(0));
        Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetFpuBits(2));
        Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetFpuBits(1));
        LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7u));
        LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
        StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 139u));
        StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(17) + 132u));
        Write32(ctx, ram, (ctx->GetU32(17) + 140u), ctx->GetU32(3));
        // The comparison made before the multiplies clamps F22 to at most the step constant in F4.
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(22, ctx->GetFpuBits(4));
        }
        ctx->SetS32(1, 1046872064);
        ctx->SetU64(1, (ctx->GetU64(1) | 26212));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(19, 1);
        ctx->SetS32(1, 1005912064);
        ctx->SetU64(1, (ctx->GetU64(1) | 49807));
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->F[22] = Mul(ctx->F[22], ctx->F[0]);
        // When the scaled argument is still above the constant in F20, the work is split into
        // several passes. Otherwise a single pass uses F22 directly.
        ctx->Cop1Condition = CompareLt(ctx->F[20], ctx->F[22]);
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(4) + 4294944420u)));
        if (ctx->Cop1Condition)
        {
            ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetS32(1, 1124401152);
            ctx->SetU64(1, (ctx->GetU64(1) | 21846));
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 128u)));
            ctx->F[12] = Mul(ctx->F[22], ctx->F[12]);
            // Register 16 becomes the word at r2+128 when it is 2 or more, or 1 otherwise. It is
            // then squared, keeping the low 32 bits; for example, 3 gives 9.
            ctx->SetU64(2, (ctx->GetS64(3) < 2 ? 1UL : 0UL));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(16, ctx->GetU64(3));
            }
            ctx->SetU64(31, 1146060);
            long product = ((long)ctx->GetS32(16) * (long)ctx->GetS32(16));
            ctx->LO = ((ulong)((int)((product))));
            ctx->HI = ((ulong)((int)((product >> 32))));
            ctx->SetS32(16, (int)((product)));
            sub_003582F0(ctx, ram);
            // If the squared value's low 32 bits are zero, it is reset to 1 so the pass count
            // cannot be zero from this side.
            if (ctx->GetU64(16) == 0)
            {
                ctx->SetU64(16, ctx->GetU64(19));
            }
            // The pass count is the unsigned minimum of sub_003582F0's result and the squared
            // value. For example, a result of 20 and a square of 9 give 9 passes.
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(19) ? 1UL : 0UL));
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(19, ctx->GetU64(16));
            }
            bool noSteps = ctx->GetU64(19) == ctx->GetU64(0);
            // Each pass uses the constant held in F20 as its float argument rather than the full
            // scaled value.
            ctx->SetFpuBits(22, ctx->GetFpuBits(20));
            if (!noSteps)
            {
                ctx->SetFpuBits(21, Read32(ctx, ram, (ctx->GetU32(17) + 108u)));
                while (true)
                {
                    // Each pass calls the three routines on the structure in this order. F13 and
                    // F14 carry the +108 and +112 values read before sub_00123DE8 could change
                    // them.
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetFpuBits(20, Read32(ctx, ram, (ctx->GetU32(17) + 112u)));
                    ctx->SetU64(31, 1146104);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                    sub_00123DE8(ctx, ram);
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1146120);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                    sub_00117D90(ctx, ram);
                    ctx->SetFpuBits(13, ctx->GetFpuBits(21));
                    ctx->SetFpuBits(14, ctx->GetFpuBits(20));
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1146140);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                    sub_00123E40(ctx, ram);
                    // The loop continues while the counter in register 18, starting at 0, is
                    // unsigned-below the pass count in register 19.
                    ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(19) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetFpuBits(21, Read32(ctx, ram, (ctx->GetU32(17) + 108u)));
                }
            }
        }
        else
        {
            ctx->SetFpuBits(21, Read32(ctx, ram, (ctx->GetU32(17) + 108u)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetFpuBits(20, Read32(ctx, ram, (ctx->GetU32(17) + 112u)));
            ctx->SetU64(31, 1146180);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_00123DE8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 1146192);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            sub_00117D90(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            ctx->SetFpuBits(13, ctx->GetFpuBits(21));
            ctx->SetU64(31, 1146212);
            ctx->SetFpuBits(14, ctx->GetFpuBits(20));
            sub_00123E40(ctx, ram);
        }
        // Restores every saved register and F20 to F22 from the frame before releasing it, so
        // callers see them unchanged.
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(22, Read32(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetFpuBits(21, Read32(ctx, ram, (ctx->GetU32(29) + 104u)));
        ctx->SetFpuBits(20, Read32(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00117D90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00117D90, ctx, ram)) return;
        ctx->SetS32(2, 5242880);
        ctx->SetS32(8, 4849664);
        // The offset wraps to register 2 - 1660. Registers 2, 3 and 8 are set up for sub_00117D9C,
        // which takes over directly with no return step in this method.
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4294965636u)));
        sub_00117D9C(ctx, ram);
    }
}
