/*
 * Calls sub_002A0268 with argument 1 for the object in register 4. When the word at object+1196 is
 * nonzero, it first calls sub_00277398 with 75 if the global pointer at 0x510000+20256 is set. It
 * then calls sub_00411190 with the word at 0x4A0000+1664 and passes that call's result, together
 * with the object+1196 word, to sub_00462E08. Finally it clears object+1196. Every path ends by
 * storing 1 as a halfword at 0x490000+10408 and as a word at 0x490000+10504.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00197F88(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before any register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x197F88, ctx, ram)) return;
        // Register 29 is the stack pointer. The 32-byte frame holds register 16 at +16 and the
        // return address from register 31 at +0, because the calls below overwrite both.
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        // Register 16 keeps the object pointer across the calls, since register 4 is reused for
        // each call's first argument.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1671072);
        ctx->SetS32(4, 1);
        sub_002A0268(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1196)));
        // The zero test is taken before register 2 is overwritten with a base address on the next
        // line.
        var isEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 0x510000);
        if (!isEmpty)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20256)));
            var noTarget = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, 0x4A0000);
            if (!noTarget)
            {
                ctx->SetU64(31, 1671104);
                ctx->SetS32(5, 75);
                sub_00277398(ctx, ram);
                ctx->SetS32(2, 0x4A0000);
            }
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1664)));
            ctx->SetU64(31, 1671120);
            sub_00411190(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1196)));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 1671132);
            sub_00462E08(ctx, ram);
            // Clearing the word makes a later call see zero and skip this whole block.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1196), ctx->GetU32(0));
        }
        ctx->SetS32(5, 0x490000);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, 1);
        ctx->SetS32(2, 0x490000);
        // The stores below use only registers 2 to 5, so restoring registers 16 and 31 first does
        // not change them.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 10408), ((ushort)ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504), ctx->GetU32(4));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
