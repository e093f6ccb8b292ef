/*
 * Runs up to three indirect calls through function tables. Each call takes the table from an
 * object, a signed 16-bit adjustment for the first argument and a target word. The first call
 * works on the object at offset 32 of the second argument. Only when the word at offset 168 of the
 * first argument differs from the word at offset 52 of the second is that word stored there and a
 * call made on an object picked from it. The last call always runs, on the object at offset 152 of
 * the first argument, with the word at offset 44 of the second.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00194220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00194220U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Registers 17 and 18 hold the first and second arguments for the whole body, so their
        // previous values are saved in the 64-byte frame.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 336));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 340));
        uint callTarget_194360 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 0x00194258UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget_194360, ctx, ram);
        // The first call's result goes into register 6. In the changed branch it is still there
        // when the second indirect call runs; the unchanged branch overwrites it.
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));
        if (ctx->GetU64(2) != ctx->GetU64(16))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168, ctx->GetU32(16));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152));
            // Picks the object for the second call: the word at offset 20 if it is nonzero.
            // Otherwise it takes the word at offset 20 of the object linked at offset 24, or zero
            // when that link is also zero.
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                }
                else
                {
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            uint callTarget_194470 = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 0x001942A4UL);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_194470, ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152));
        }
        else
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196));
        uint callTarget_1944D4 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 0x001942C0UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget_1944D4, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
