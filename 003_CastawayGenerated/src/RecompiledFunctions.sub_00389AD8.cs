/*
 * Works on the object in register 4 under the flags in register 5. It stores a constant at offset
 * 8, calls sub_00389DB0, and calls sub_00392D00 unless bits 18–19 at offset 92 equal 1. It then
 * hands the word at offset 96, and a 16-bit count reached through offset 12, to sub_003AD7F8. It
 * finishes by calling sub_003ACCC8, and calls sub_003AD028 only when bit 0 of the flags is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Entry: 0x00389AD8
    public static unsafe void sub_00389AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00389AD8u, ctx, ram)) return;
        // Opens a 48-byte frame saving registers 16, 17 and 31, which are reloaded from the same
        // slots just before the frame is closed.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 13504);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Registers 16 and 17 keep the object and the flags across every call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, (uint)ctx->GetS32(2));
        ctx->SetU64(31, 3709700ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00389DB0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
        ctx->SetS32(3, 1);
        // Shifting by 18 and masking with 3 keeps bits 18–19. A word of 262144 gives 1, which
        // skips sub_00392D00.
        ctx->SetS32(2, (int)(unchecked(ctx->GetU32(2) >> 18)));
        ctx->SetU64(2, ctx->GetU64(2) & 3ul);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        }
        else
        {
            ctx->SetU64(31, 3709732ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00392D00(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        }
        bool a1IsZero = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!a1IsZero)
        {
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 3709756ul);
            // The unsigned offset wraps, so this reads the word 26344 bytes below 5439488 as the
            // first argument.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        // Decrement keeping 16 bits: a count of 1 becomes 0 and triggers the call below, while a
        // count of 0 wraps to 65535 and does not. The new count is stored either way.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool counterNonZero = !((ctx->GetU64(3) == ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2));
        if (!counterNonZero)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3709800ul);
            // The third argument is the 16-bit value at offset 4 of the counted block plus 9, and
            // register 5 still holds that block.
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3709812ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        // Only bit 0 of the flags decides the final call, which passes the word 26340 bytes below
        // 5439488, the object and 100.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!flagClear)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
            ctx->SetU64(31, 3709840ul);
            ctx->SetS32(6, 100);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
