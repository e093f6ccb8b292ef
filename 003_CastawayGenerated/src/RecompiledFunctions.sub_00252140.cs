/*
 * Sets up the object whose address arrives in register 4, and returns that same address in
 * register 2. The object and the arguments from registers 5 through 8 are kept in registers 16 to
 * 20, which are saved in a 96-byte frame. They are kept there because each is still needed after
 * one of the calls. First sub_00261040 prepares the part at offset 16, and then the initial fields
 * are written. After that, sub_00252260 links the object into the global list. Finally the object
 * goes to sub_00206D68, sub_00206928 and sub_002522B8, in that order. sub_002521E0 resets the same
 * fields and unlinks the object again.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x00252140</summary>
    public static unsafe void sub_00252140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252140u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        // Register 8 carries a fifth argument here; it is kept in register 18 and later given to
        // sub_00206D68.
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00252178ul);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 16));
        RecompiledFunctions.sub_00261040(ctx, ram);
        // Offsets 8 and 4 both start at -1 and offset 12 at zero; sub_002522B8 does nothing while
        // either of offsets 8 and 4 is not positive.
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
        ctx->SetU64(31, 0x00252194ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
        // sub_00252260 writes the current list head into offset 0, which serves as the object's
        // link word from then on.
        RecompiledFunctions.sub_00252260(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002521A0ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_00206D68(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002521B0ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_00206928(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002521BCul);
        // sub_002522B8 gets zero as its byte argument.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        RecompiledFunctions.sub_002522B8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
