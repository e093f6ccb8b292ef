// Castaway CPU Core - Generated from MIPS at 0x00326200

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Runs a fixed, branch-free sequence of calls using values from two global areas, one based at
    /// 4784128 and one just below 5308416. Two chained pairs pass the first call's result as the
    /// second call's argument. An indirect call then goes through a table on the object held in a
    /// global slot, two halfwords of that object are zeroed, and sub_00204220 finishes with the
    /// object and the words at 4784128+9400 and +9408.
    /// </summary>
    public static unsafe void sub_00326200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00326200u, ctx, ram)) return;
        // Opens a 48-byte frame saving r17 at 16, r16 at 32 and r31 at 0. r16 and r17 hold the two
        // base addresses across all the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, 5963776);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(5, ctx->GetS32(5) + 32448);
        ctx->SetS32(17, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9400u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x00326228ul);
        ctx->SetS32(16, 5308416);
        sub_0020CDD8(ctx, ram);
        // Adding 4294944428 wraps in 32 bits to a small negative offset from r16. This slot is
        // reloaded before each use instead of being kept in a register.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944428u));
        ctx->SetU64(31, 0x00326234ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9400u));
        sub_00203970(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x00326244ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19376);
        sub_003262C0(ctx, ram);
        ctx->SetU64(31, 0x0032624Cul);
        sub_001DDD08(ctx, ram);
        ctx->SetU64(31, 0x00326254ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001B42E0(ctx, ram);
        ctx->SetU64(31, 0x0032625Cul);
        sub_0024FBC0(ctx, ram);
        ctx->SetU64(31, 0x00326264ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001FC830(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944428u));
        // r4 is moved to object+196 and then by the signed halfword at +8 of the table that word
        // points to. The word at +12 of that table is the call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u));
        ctx->SetS32(4, ctx->GetS32(4) + 196);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        uint ft = ctx->GetU32(5);
        ctx->SetU64(31, 0x00326280ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(ft, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944428u));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420u));
        // Zeroes the halfwords at +20 and +18 of the object in the global slot. The slot eight
        // bytes lower supplies r4 for sub_00356578.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 20u, (ushort)(ctx->GetU32(0)));
        ctx->SetU64(31, 0x00326298ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 18u, (ushort)(ctx->GetU32(0)));
        sub_00356578(ctx, ram);
        ctx->SetS32(2, 4784128);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944428u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9400u));
        ctx->SetU64(31, 0x003262ACul);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9408u));
        sub_00204220(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
