using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00350598(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00350598, ctx, ram)) return;
        // a0 = $04 (param)
        // a1 = $05 (param)
        // a2 = $06 (param)
        // a3 = $07 (param)
        ctx->Cop1Condition = (Castaway.Core.Ps2Float.CompareLt(ctx->F[13], ctx->F[14])); // 'c.lt.s'
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // 'lwc1'
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->Cop1Condition = (Castaway.Core.Ps2Float.CompareLt(ctx->F[14], ctx->F[12])); // 'c.lt.s'
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // 'lwc1'
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // 'lwc1'
        // sub.s $f2 $f14 $f12
        ctx->F[2] = (Castaway.Core.Ps2Float.Sub(ctx->F[14], ctx->F[12])); // 'sub.s'
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // 'lwc1'
        // sub.s $f1 $f13 $f12
        ctx->F[1] = (Castaway.Core.Ps2Float.Sub(ctx->F[13], ctx->F[12])); // 'sub.s'
        // sub.s $f0 $f0 $f3
        ctx->F[0] = (Castaway.Core.Ps2Float.Sub(ctx->F[0], ctx->F[3])); // 'sub.s'
        // mul.s $f0 $f0 $f2
        ctx->F[0] = (Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[2])); // 'mul.s'
        // div.s $f0 $f0 $f1
        ctx->F[0] = (Castaway.Core.Ps2Float.Div(ctx->F[0], ctx->F[1])); // 'div.s'
        // add.s $f0 $f3 $f0
        ctx->F[0] = (Castaway.Core.Ps2Float.Add(ctx->F[3], ctx->F[0])); // 'add.s'
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
