/*
 * Updates a record found through the pointer at offset 124 of the object in register 4, and does
 * nothing when that pointer is zero. It picks a code of 9, 13 or 14 in register 17 from a length
 * test. When the code is not 9 it gets a new float from sub_001524E8. It wraps the difference
 * between that float and the value stored at offset 352 into a bounded range, calls sub_0035D6E8,
 * and then stores the code at 348 and the new float at 352. Register 29 acts as the stack pointer
 * for an 80-byte frame that saves registers 16, 17, 31 and FPU register 20.
 */
namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using V128 = System.Runtime.Intrinsics.Vector128<uint>;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0014A4D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the function returns before any frame is built, so there is
        // nothing to restore.
        if (RuntimeDispatcher.CheckEntry(1352920, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124));
        bool cond0 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 6 is set whether or not the pointer is zero, because it is computed after the
        // zero test.
        ctx->SetS32(6, ctx->GetS32(4) + 52);
        if (!cond0){
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 68));
        bool cond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1520));
        // This step runs only when the word at offset 68 is zero. It takes the square root of the
        // sum of the squares of the floats at offsets 52 and 56, then tests it against FPU
        // register 0 loaded from register 0's bits.
        if (!cond1){
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        }
        // The code is 9 when the offset-68 word is nonzero or the length passed the first test.
        // Otherwise it is 13 when the length is at most the constant and 14 when it is above it.
        if (!cond1 && !ctx->Cop1Condition){
        ctx->SetS32(1, 1064632320);
        ctx->SetU64(1, ctx->GetU64(1) | 56519);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        bool cond3 = !ctx->Cop1Condition;
        ctx->SetS32(17, 14);
        if (!cond3){
        ctx->SetS32(17, 13);
        }
        }else{
        ctx->SetS32(17, 9);
        }
        ctx->SetS32(2, 9);
        // Register 4 gets the offset-52 address and register 6 the stack pointer. The F0 result is
        // kept in F20, which the frame preserves.
        if (!(ctx->GetU64(17) == ctx->GetU64(2))){
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(31, 1353096);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001524E8(ctx, ram);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        }else{
        ctx->SetS32(1, -971243520);
        ctx->SetU64(1, ctx->GetU64(1) | 16384);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        }
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352));
        ctx->SetS32(1, -971243520);
        ctx->SetU64(1, ctx->GetU64(1) | 16384);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // A stored value equal to that constant skips the wrapping and the call entirely.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
        if (ctx->Cop1Condition){
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(17));
        }else{
        ctx->F[12] = Ps2Float.Sub(ctx->F[20], ctx->F[12]);
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
        // The first subtraction before the loop makes this a do-while. For example, a difference
        // that starts 2.5 steps above the bound loses three steps.
        if (ctx->Cop1Condition){
        ctx->SetS32(1, 1086914560);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
while (true) {
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
        if (!ctx->Cop1Condition) { break; }
        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
}
        }
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // This mirrors the upper wrap: the step is added while the difference lies below the lower
        // bound.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
        if (ctx->Cop1Condition){
        ctx->SetS32(1, 1086914560);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
while (true) {
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
        if (!ctx->Cop1Condition) { break; }
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
}
        }
        ctx->SetU64(31, 1353320);
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(1, 1053360128);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // When the F0 result from sub_0035D6E8 exceeds the constant, that result also writes the
        // fixed constant to offset 1656.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition){
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(17));
        }else{
        ctx->SetS32(1, -971243520);
        ctx->SetU64(1, ctx->GetU64(1) | 16384);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1656, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(17));
        }
        }
        // Every path where the pointer is nonzero ends by storing F20 here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352, ctx->GetFpuBits(20));
        }
        // These restores must read back the same offsets 48, 32, 16 and 64 that the saves wrote.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
