/*
 * Leaf getter that returns in v0 the 32-bit word at offset 284 (0x11C) of the object in a0, with
 * no stack frame and no other side effects.
 */
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;


public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0024C978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024C978u, ctx, ram)) return;
        // lw $v0,0x11c($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 284u));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
