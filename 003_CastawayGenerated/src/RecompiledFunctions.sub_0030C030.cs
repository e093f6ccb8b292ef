/*
 * Returns in register 2 whether the squared 2D distance between two floats at register 5 and the
 * floats at +1788/+1792 of the object that register 4 points to falls below F[0] (1 if so, else
 * 0). First it picks two float arguments by a flag at offset 440 and calls sub_00350598.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0030C030(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles entry at this routine's address, the body is skipped.
        if (RuntimeDispatcher.CheckEntry(3194928u, ctx, ram)) return;
        // Register 29 is the stack pointer; the 64-byte frame keeps registers 16, 17 and 31 at
        // +48, +32 and +16.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        ctx->SetS32(3, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Adding register 0, which is always zero, copies the argument pointers into registers 16
        // and 17 so they outlive the call.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 440u)));
        bool equal = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(5, (ctx->GetS32(4) + 4));
        // Flag value 1 picks the floats at +48/+52 for F12/F13, otherwise +32/+36; the second test
        // repeats the outcome of the first.
        if (!equal)
        {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32u)));
        }
        else
        {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 48u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 440u)));
        }
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 52u)));
        }
        else
        {
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 36u)));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The return address is set to the guest address just past the call.
        ctx->SetU64(31, 3195020u);
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1800u)));
        sub_00350598(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1792u)));
        ctx->SetS32(2, 1);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1788u)));
        // For example dx 3 and dy 4 give 25; the comparison is strict, so a sum equal to F[0]
        // yields 0.
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool lessThan = ctx->Cop1Condition;
        // dx, dy and a zero word land in the frame at +0, +4 and +8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        if (!lessThan)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // Control returns through the dispatcher with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
