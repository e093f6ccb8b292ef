using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions. Do not edit by hand.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00383C40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x383C40u, ctx, ram)) return;
        ctx->SetS32(7, ((int)((1)))); // addiu
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0))); // addu
        if ((ctx->GetU64(5) != ctx->GetU64(7))) // beq
        {
            ctx->SetS32(3, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + (uint)((int)0))))))); // lw
            ctx->SetS32(2, ((int)((uint)ctx->GetU32(3) >> 25))); // srl
            ctx->SetS32(2, ((int)((int)ctx->GetU32(2) + (int)(-12)))); // addiu
            ctx->SetU64(2, ((ulong)(unchecked((ulong)((ctx->GetU64(2) < (ulong)((long)((int)((8)))) ? 1L : 0L)))))); // sltiu
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0))); // addu
            if ((ctx->GetU64(2) != ctx->GetU64(0))) // beq
            {
                ctx->SetS32(2, ((int)((int)ctx->GetU32(3) >> 4))); // sra
                ctx->SetU64(2, ((ulong)((ctx->GetU64(2) & unchecked((ulong)((1)))))));                 // andi
                if ((ctx->GetU64(2) != ctx->GetU64(0))) // bne
                {
                    ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0))); // addu
                }
            }
            ctx->SetS32(2, ((int)((int)((5439488)) + (int)0))); // addiu
            if ((ctx->GetU64(4) != ctx->GetU64(0))) // beq
            {
                ctx->SetS32(3, ((int)((int)((5439488)) + (int)0))); // addiu
                ctx->SetS32(2, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)((int)(uint)((int)((int)((-21524)))))))))))); // lw
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        else
        {
            ctx->SetS32(2, ((int)((int)((5439488)) + (int)0))); // addiu
        }
        ctx->SetS32(3, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)((int)(uint)((int)((int)((-26280)))))))))))); // lw
        ctx->SetS32(2, ((int)((int)ctx->GetU32(2) + unchecked((int)(uint)((int)((int)((-26280)))))))); // addiu
        ctx->SetS32(4, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + (uint)((int)8))))))); // lw
        ctx->SetS32(3, ((int)((int)ctx->GetU32(3) << 2))); // sll
        ctx->SetS32(3, ((int)((int)ctx->GetU32(3) + (int)ctx->GetU32(4)))); // addu
        ctx->SetS32(5, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)((int)(uint)((-4)))))))))); // lw
        ctx->SetS32(3, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + (uint)((int)0))))))); // lw
        ctx->SetS32(2, ((int)((uint)ctx->GetU32(3) >> 25))); // srl
        ctx->SetS32(2, ((int)((int)ctx->GetU32(2) + (int)(-12)))); // addiu
        ctx->SetU64(2, ((ulong)(unchecked((ulong)((ctx->GetU64(2) < (ulong)((long)((int)((8)))) ? 1L : 0L)))))); // sltiu
        ctx->SetU64(7, ((ulong)(unchecked((ulong)((0)))))); // move
        if ((ctx->GetU64(2) != ctx->GetU64(0))) // beq
        {
            ctx->SetS32(2, ((int)((int)ctx->GetU32(3) >> 4))); // sra
            ctx->SetU64(7, ((ulong)((ctx->GetU64(2) & unchecked((ulong)((1)))))));             // andi
        }
        ctx->SetS32(2, ((int)((int)((5439488)) + (int)0))); // addiu
        if ((ctx->GetU64(7) == ctx->GetU64(0))) // bne
        {
            ctx->SetS32(2, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)((int)(uint)((int)((int)((-21524)))))))))))); // lw
            ctx->SetS32(3, ((int)((int)((-1)) + (int)0))); // addiu
            if ((ctx->GetU64(5) != ctx->GetU64(2))) // beq
            {
                ctx->SetS32(4, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + (uint)((int)76))))))); // lw
                ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0))); // addu
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + (uint)((int)0)), ctx->GetU32(3));

                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        else
        {
            ctx->SetS32(2, ((int)((int)ctx->GetU32(3) >> 4))); // sra
            if ((ctx->GetU64(5) != ctx->GetU64(0))) // beq
            {
                ctx->SetU64(2, ((ulong)((ctx->GetU64(2) & unchecked((ulong)((1))))))); // andi
                ctx->SetS32(4, ((int)((int)((-131072)) + (int)0))); // addiu
                if ((ctx->GetU64(2) != ctx->GetU64(0))) // bne
                {
                    ctx->SetS32(3, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + (uint)((int)88))))))); // lw
                    ctx->SetS32(2, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + (uint)((int)88))))))); // lw
                    ctx->SetS32(3, ((int)((int)ctx->GetU32(3) << 15))); // sll
                    ctx->SetU64(4, ((ulong)((ctx->GetU64(2) & ctx->GetU64(4)))));                     // and
                    ctx->SetS32(3, ((int)((uint)ctx->GetU32(3) >> 15))); // srl
                    ctx->SetU64(4, ((ulong)((ctx->GetU64(4) | ctx->GetU64(3)))));                     // or
                    ctx->SetS32(2, ((int)((int)ctx->GetU32(2) << 15))); // sll
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + (uint)((int)88)), ctx->GetU32(4));
                    ctx->SetS32(2, ((int)((int)ctx->GetU32(2) >> 15))); // sra
                    ctx->SetS32(2, ((int)((int)ctx->GetU32(2) + (int)1))); // addiu
                    ctx->SetS32(3, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + (uint)((int)76))))))); // lw
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)((int)0)), ctx->GetU32(2));
                }
            }
            ctx->SetS32(3, ((int)((int)((5439488)) + (int)0))); // addiu
            ctx->SetS32(2, ((int)((Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)((int)(uint)((int)((int)((-21524)))))))))))); // lw
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
