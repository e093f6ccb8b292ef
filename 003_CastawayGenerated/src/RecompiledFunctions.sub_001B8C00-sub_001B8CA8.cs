using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Contains recompiled C# code for PS2 MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
//@generated-recompiled-functions:start
    public static unsafe void sub_001B8C00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B8C00, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967200u));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetS32(6, (int)16);
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u), ctx->GetVec(18));
        ctx->SetS32(17, (int)((uint)ctx->GetS32(16) + 4u));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(16)), (byte)((ctx->GetU32(0) & 0xFF)));
        ctx->SetU64(31, (ulong)(1805364u));
        ctx->SetS32(18, (int)((uint)ctx->GetS32(16) + 32u));
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 8u), (uint)ctx->GetU32(17));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 4u), (uint)ctx->GetU32(17));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u), (uint)ctx->GetU32(0));
        ctx->SetS32(6, (int)16);
        Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(16) + 16u), (byte)((ctx->GetU32(0) & 0xFF)));
        ctx->SetS32(17, (int)((uint)ctx->GetS32(16) + 28u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 20u), (uint)ctx->GetU32(0));
        ctx->SetU64(31, (ulong)(1805408u));
        Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28u), (byte)((ctx->GetU32(0) & 0xFF)));
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 8u), (uint)ctx->GetU32(18));
        ctx->SetS32(3, (int)(4784128));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4u), (uint)ctx->GetU32(18));
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 20u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 12u), (uint)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(17) + 16u), (byte)((ctx->GetU32(0) & 0xFF)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 56u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 60u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 64u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 68u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 9172u), (uint)ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u))));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 96u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001B8CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B8CA8, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967184u));
        ctx->SetS32(2, (int)(4784128));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u), ctx->GetVec(19));
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u), ctx->GetVec(18));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96u), ctx->GetVec(16));
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetS32(18, (int)((uint)ctx->GetS32(17) + 4u));
        ctx->SetU64(31, (ulong)(1805532u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 9172u), (uint)ctx->GetU32(0));
        sub_001E5A58(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 8u))));
        ctx->SetU64(31, (ulong)(1805544u));
        ctx->SetS32(4, (int)((uint)ctx->GetS32(29) + 16u));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29)), (uint)ctx->GetU32(3));
        while (true) {
            ctx->SetS32(4, (int)((uint)ctx->GetS32(29) + 16u));
            ctx->SetU64(31, (ulong)(1805608u));
            ctx->SetS32(5, (int)((uint)ctx->GetS32(17) + 4u));
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u))));
            bool condValue = !(((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            if (!condValue) break;
            ctx->SetU64(31, (ulong)(1805568u));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            sub_001E5688(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 4u))));
            if (!(((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0)))) {
                ctx->SetU64(31, (ulong)(1805588u));
                ctx->SetS32(5, (int)(3));
                sub_001B9C40(ctx, ram);
            }
            ctx->SetU64(31, (ulong)(1805596u));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
            sub_001E5A68(ctx, ram);
        }
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 12u))));
        ctx->SetU64(31, (ulong)(1805636u));
        ctx->SetS32(16, (int)((uint)ctx->GetS32(17) + 28u));
        sub_001E5978(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 8u), (uint)ctx->GetU32(18));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4u), (uint)ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 12u), (uint)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(17) + 16u), (byte)((ctx->GetU32(0) & 0xFF)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 20u), (uint)ctx->GetU32(0));
        ctx->SetU64(31, (ulong)(1805668u));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u))));
        sub_001E59E0(ctx, ram);
        ctx->SetS32(2, (int)((uint)ctx->GetS32(17) + 32u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u), (uint)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(16) + 16u), (byte)((ctx->GetU32(0) & 0xFF)));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 20u), (uint)ctx->GetU32(0));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 8u), (uint)ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(1805704u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 4u), (uint)ctx->GetU32(2));
        sub_001E59E0(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 12u))));
        ctx->SetU64(31, (ulong)(1805716u));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        sub_001E5978(ctx, ram);
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(19) & (ulong)0x0000000000000001u));
        bool condValue1 = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96u)));
        if (!condValue1) {
            ctx->SetU64(31, (ulong)(1805736u));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u))));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 112u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
//@generated-recompiled-functions:end
}
