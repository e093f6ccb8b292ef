// 31 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in $a0, a key in $a1 and an output pointer in $a2. It returns 0 in $v0 when
    /// $a2 is zero or the key does not match. Otherwise it calls a handler of the object, stores
    /// the object pointer at $a2 and returns 1.
    /// </summary>
    public static unsafe void sub_00263E20(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263E20u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        bool flag = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!flag)
        {
            ctx->SetS32(2, 1);
            // The key matches either 1 or a fixed constant built from 1807941632 OR 31685. When
            // $a1 is 1, $v0 keeps 1 and the test below passes; otherwise $v0 becomes the constant
            // and the test compares against it.
            if (ctx->GetU64(5) != ctx->GetU64(2))
            {
                ctx->SetS32(2, 1807941632);
                ctx->SetU64(2, ctx->GetU64(2) | 31685UL);
            }
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                // The handler target is the word at +20 of the table the object's first word
                // points to, and $a0 is the object plus the signed halfword at +16.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint indirectTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2506352UL);  // Return address: 0x00263E70
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
                // The object pointer is written to the output slot only after the handler returns,
                // and the handler's own result is replaced by 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
