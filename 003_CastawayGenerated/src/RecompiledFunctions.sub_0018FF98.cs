/*
 * Reads a structure at the second argument, calls a routine through a function pointer for it,
 * then walks a linked list of nodes, calling that pointer again and then sub_003D1760 for each
 * node. Registers follow the MIPS convention: 29 is the stack pointer, 31 the return address, 4 to
 * 7 carry arguments and 2 the result. Registers 16 and 17 hold the two arguments across the calls
 * and are saved and restored around the body.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
#pragma warning disable CS8981

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0018FF98(CpuContext* ctx, byte* ram)
    {
        // Returns at once if the dispatcher handles entry at this function's address.
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(1638296, ctx, ram)) return;
        // Opens a 64-byte frame: register 16 is saved at +48, register 17 at +32 and the return
        // address at +16.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 1638328);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DD930(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24)));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // Stores the result of sub_003DD930 at sp+0, so the indirect call gets a pointer to those
        // 4 bytes and a size of 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(6, 4);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60)));
        // The first argument is register 17 moved by a signed 16-bit offset at +56, so an offset
        // of -8 passes register 17 minus 8.
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56))));
        var callTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1638360);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        global::Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // Loads the list head; zero skips the loop.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        var listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        if (!listEmpty)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24)));
            while (true)
            {
                ctx->SetS32(5, ctx->GetS32(29) + 4);
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60)));
                // Copies the node's word at +24 to sp+4 and passes that slot with a size of 4.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(7));
                var loopCallTarget = ctx->GetU32(2);
                ctx->SetU64(31, 1638408);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                global::Castaway.Core.RuntimeDispatcher.CallIndirect(loopCallTarget, ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                ctx->SetU64(31, 1638420);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003D1760(ctx, ram);
                // Follows the link at +16 until it reads zero.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                var atListEnd = ctx->GetU64(16) == ctx->GetU64(0);
                if (atListEnd)
                {
                    break;
                }
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24)));
            }
            // Both paths return the first argument in register 2.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
