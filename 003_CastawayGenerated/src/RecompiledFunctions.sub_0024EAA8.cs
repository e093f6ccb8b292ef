/*
 * When the second argument is non-null, calls a function found through a table reached from that
 * object. If the result equals the word at offset 16 of the first argument, the bytes at offsets
 * 24, 27, 28 and 29 of the second object are copied into offsets 20 to 23 of the first. A null
 * second argument returns with nothing changed. Registers 16, 17 and 31 are saved on a 48-byte
 * frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0024EAA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2419368u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool jumpCondition0 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (!jumpCondition0)
        {
            // The word at offset 32 points to a table. The signed halfword at table offset 104 is
            // added to the object pointer to form the call's first argument, and the word at 108
            // is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
            uint callTarget0 = ctx->GetU32(2);
            ctx->SetU64(31, 2419416UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget0, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            // Register 2 holds the indirect call's result; if it differs from the word at offset
            // 16, nothing is copied.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 24u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 20u, (byte)ctx->GetU32(2));
                ctx->SetZ32(3, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 21u, (byte)ctx->GetU32(3));
                ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 28u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 22u, (byte)ctx->GetU32(2));
                ctx->SetZ32(3, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 29u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 23u, (byte)ctx->GetU32(3));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
