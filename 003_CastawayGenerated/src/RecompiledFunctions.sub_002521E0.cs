/*
 * Reverses the setup done by sub_00252140 for the object in register 4. If the word at offset 12
 * is set, it hands that word to a routine found through a global pointer. Next, sub_00252278
 * unlinks the object from the global list. Offsets 4, 8, 12 and 20 are then reset, and
 * sub_00261160 is called on the part at offset 16. Bit 0 of the second argument is kept in
 * register 17 across these calls and decides whether sub_003C0480 then receives the object.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x002521E0</summary>
    public static unsafe void sub_002521E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002521E0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
        // A zero word at offset 12 skips the indirect call; register 4 already holds that word as
        // the call's argument.
        var r = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (r)
        {
            ctx->SetS32(3, 4784128);
            // The target is read from a global word at call time rather than fixed in this
            // routine.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 9808)));
            var p = ctx->GetU32(2);
            ctx->SetU64(31, 0x00252210ul);
            RuntimeDispatcher.CallIndirect(p, ctx, ram);
        }
        ctx->SetU64(31, 0x00252218ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Unlinking happens before the fields are reset; it uses only the object's address and its
        // link word at offset 0.
        RecompiledFunctions.sub_00252278(ctx, ram);
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x00252238ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
        RecompiledFunctions.sub_00261160(ctx, ram);
        // Only bit 0 is tested; for example a second argument of 3 calls sub_003C0480 and 2 does
        // not.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0025224Cul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            RecompiledFunctions.sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
