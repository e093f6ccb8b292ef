/*
 * Makes an indirect call through a function table on an object reached from the first argument. It
 * then passes the saved second argument and that call's result to sub_003EBC80. Register 16 and
 * the return address are kept in a 32-byte stack frame across both calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001941D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001941d8U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the second argument because register 5 is reused below for the table's
        // 16-bit adjustment.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        // The callee's first argument is the first argument plus 4 plus this sign-extended
        // halfword; for example, argument 0x1000 with adjustment -4 gives 0x1000.
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        uint callTarget_194248 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 0x00194200UL);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        RuntimeDispatcher.CallIndirect(callTarget_194248, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0019420CUL);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003EBC80(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
