/*
 * Computes a pair of floats and writes it to the address passed in argument register 4. The result
 * is either a probed candidate point or a plain copy of the point at argument register 7. Two
 * difference vectors, built from the points at registers 7, 6 and 8, go to sub_00123230. If its
 * output vector has nonzero length, up to two offset points are tested with the same three-call
 * sequence. A surviving point then goes through sub_0035DAE0, sub_00123618 and sub_00115728.
 * Callee-saved registers are spilled to a 288-byte stack frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>sub_00114F18 @ 0x00114F18</summary>
    public static unsafe void sub_00114F18(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the body must not run,
        // because the stack and registers would then be changed a second time.
        if (RuntimeDispatcher.CheckEntry(0x00114F18u, ctx, ram)) return;
        // Frame layout used below: 0 and 16 hold difference vectors, 32 holds the sub_00123230
        // output, 48 and 64 hold candidate points, 112 and 116 hold call scratch, 128 holds the
        // return address, 144–256 hold saved vectors and 272 holds the saved F20.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(19));
        // Adding register 0, the architectural zero register, is a plain copy. Argument registers
        // 7, 4, 6, 8 and 5 are moved into callee-saved 17, 19, 20, 22 and 23 so that they survive
        // the nested calls.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(22));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        // F20 is spilled here because the next steps zero it and use it as the comparison constant
        // throughout.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetFpuBits(20));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(16));
        // These set up the sub_00123230 call: register 4 points at the output slot at sp+32,
        // register 6 at the vector at sp+0, and register 7 at the vector at sp+16. Register 5
        // still holds the incoming argument.
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(21));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
        ctx->SetS32(7, ctx->GetS32(29) + 16);
        ctx->SetFpuBits(20, ctx->GetU32(0x0));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        // The first vector is p7 − p6 and is stored at sp+0. The second is p8 − p7 and is stored
        // at sp+16. For example, p6=(1,1), p7=(3,2) and p8=(4,6) give (2,1) and (1,4).
        ctx->F[3] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
        ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
        // Register 31 is loaded with the address after the call, which the callee hands to
        // OnReturn just as this function does at its end.
        ctx->SetU64(31, 0x114FA4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(2));
        sub_00123230(ctx, ram);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        // This is the squared length of the output vector (x,y) read from sp+32. The probe runs
        // only when 0 < x²+y², so a zero or NaN result goes straight to the fallback copy.
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        bool skipProbe = !ctx->Cop1Condition;
        ctx->SetS32(18, ctx->GetS32(29) + 64);
        bool resolved = false;
        if (!skipProbe)
        {
            // This loads a constant's bit pattern into register 1, then into F1, for use as the
            // scale factor.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(1, ctx->GetU32(0x1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // The first candidate is p7 plus the scaled output vector. The scaled vector is kept
            // at sp+80 and the point at sp+64.
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(3));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(2));
            // The left/right doubleword load and store pair copies the 8 bytes at sp+64 to sp+48
            // without any alignment requirement. Register 21 keeps sp+48 as the second argument
            // for later calls.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
            ctx->SetU64(31, 0x115010u);
            ctx->SetS32(21, ctx->GetS32(29) + 48);
            // The value returned by sub_001DDAC0 is held in register 16 and becomes the first
            // argument of sub_00247168. sub_00123498 receives sp+64 and sp+48 in between.
            sub_001DDAC0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x115020u);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00123498(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x11502Cu);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00247168(ctx, ram);
            // XOR with 1 makes register 2 zero exactly when sub_00247168 returned 1. That case
            // abandons the probe and falls back to copying p7.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            bool firstBlocked = ctx->GetU64(2) == ctx->GetU64(0);
            // F3 is loaded with the x of the first difference vector before the branch, so it is
            // ready for the length calculation.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!firstBlocked)
            {
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                // This is the Euclidean length of the first difference vector. With (2,1) it is
                // √5.
                ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                // A zero-length vector is left as is, which avoids dividing by zero. Otherwise the
                // vector at sp+0 is scaled by the constant divided by the length and written back.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                else
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(0x1));
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                // The second candidate is p7 plus the possibly rescaled first difference vector.
                // It is copied to sp+48 and goes through the same three calls.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
                ctx->SetU64(31, 0x1150BCu);
                sub_001DDAC0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1150CCu);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                sub_00123498(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1150D8u);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00247168(ctx, ram);
                // As before, a return value of 1 from sub_00247168 sends control to the fallback.
                ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                bool secondBlocked = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                if (!secondBlocked)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    // The constant is built as a high half plus an OR of the low 16 bits, then
                    // moved to F3 as a scale factor.
                    ctx->SetS32(1, 1036779520);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429);
                    ctx->SetFpuBits(3, ctx->GetU32(0x1));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // The third candidate is p7 plus the scaled sp+32 output vector. The scaled
                    // vector is stored at sp+96 and the point is copied into sp+48.
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(2));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    // The offset of the sp+48 candidate from p6 is written to sp+64. For the float
                    // arguments of sub_0035DAE0, F12 receives the negated y and F13 the x.
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                    ctx->F[12] = Ps2Float.Neg(ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(13, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 0x115158u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
                    sub_0035DAE0(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 112);
                    ctx->SetU64(31, 0x115164u);
                    // The float that sub_0035DAE0 returns in F0 is stored at sp+112, and
                    // sub_00123618 is given that address in register 4.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(0));
                    sub_00123618(ctx, ram);
                    // The arguments for sub_00115728 are: register 4 holds the word at the
                    // incoming register-5 address plus 4, register 5 holds the sp+48 candidate,
                    // register 6 holds p8, F12 holds the value at sp+112, and F13 holds a
                    // constant.
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(1, 1045168128);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429);
                    ctx->SetFpuBits(13, ctx->GetU32(0x1));
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    // The word at sp+116 is set to 1 before the call, and register 7 passes its
                    // address so that sub_00115728 can overwrite it.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetU32(0x2));
                    ctx->SetU64(31, 0x115190u);
                    ctx->SetS32(7, ctx->GetS32(29) + 116);
                    sub_00115728(ctx, ram);
                    // Only a nonzero word left at sp+116 accepts the candidate at sp+48 as the
                    // result.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116));
                    bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    if (!noResult)
                    {
                        // F1 is given the candidate's y here, so the shared store after the
                        // branches writes the y of whichever point was chosen.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetFpuBits(0));
                        resolved = true;
                    }
                }
            }
        }
        // Every path that is not accepted ends here, whether the length is zero, either
        // sub_00247168 check is hit, or sub_00115728 leaves zero. It copies p7 to the output.
        if (!resolved)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetFpuBits(1));
        // Register 2 returns the output address, so callers receive the same pointer they passed
        // in register 4.
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        // Saved registers are restored from the frame offsets used on entry, and F20 is restored
        // last from sp+272.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272));
        // The stack pointer is restored with the same 288 subtracted on entry. This must come
        // after all the frame reads.
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        // Control goes to the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
