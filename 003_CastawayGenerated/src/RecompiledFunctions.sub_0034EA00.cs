/*
 * A leaf routine with no stack frame. If the word at a0+40 is zero it returns at once; otherwise
 * it combines floats from that second object (held in v0) and from a0, and writes two results to
 * a1[0] and a1[1]. a1[1] is built up in place over several stores, and is both written and read
 * back.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034EA00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)(0x34EA00), ctx, ram))
        {
            return;
        }

        ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.a0) + 40));
        bool bc_0x10 = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
        if (!bc_0x10)
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 104));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 116));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 152));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.a0)));
            // These bit patterns put 1.0f into F6 and 0.5f into F4: F6 is the threshold tested
            // against s, the float at a0+0, and F4 halves the span product.
            ctx->SetS32(RegisterMap.at, 1065353216);
            ctx->SetFpuBits(6, ctx->GetU32(RegisterMap.at));
            ctx->SetS32(RegisterMap.at, 1056964608);
            ctx->SetFpuBits(4, ctx->GetU32(RegisterMap.at));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            // out[0] = ([v0+116] - [v0+104]) * [v0+152] * s; with a difference of 3, [v0+152] = 1
            // and s = 2 this stores 6.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.a1), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.a0) + 24));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.a1) + 4, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.a0) + 20));
            ctx->F[5] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            // The base of out[1] is [a0+24] + [a0+20]; the earlier store of [a0+24] alone is
            // replaced here.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.a1) + 4, ctx->GetFpuBits(5));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 112));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 124));
            ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.a0) + 40));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.a0)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 152));
            // F1 becomes h = 0.5 * [v0+152] * ([v0+124] - [v0+112]). The term (s - 1) * h is added
            // to the base only when s is greater than 1.0.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[6], ctx->F[3]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            bool bc_0x14c = (!ctx->Cop1Condition);
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            if (!bc_0x14c)
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.a1) + 4, ctx->GetFpuBits(0));
            }

            // Finally adds h * s * [a0+4] to out[1] as read back from memory: with base 10, s = 2,
            // h = 2 and [a0+4] = 0.5, the result is 10 + 2 + 2 = 14.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.a0)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.a0) + 4));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.a1) + 4));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.a1) + 4, ctx->GetFpuBits(1));
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterMap.ra));
    }
}
