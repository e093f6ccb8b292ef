/*
 * Runs a translated MIPS routine on an object pointer passed in register 4. It marks field 436
 * with 1, runs two setup calls, and has sub_0034F260 fill two stack words. Those words and the
 * sub_003DA158/sub_003DA180 results are combined into one flag. A set flag stores 1 and 10 at
 * object offsets 416 and 296; a clear flag stores 0 and 9 there and runs a call sequence on the
 * sub-object at offset 304.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled PS2 function sub_002A97D0 (MIPS 0x2A97D0).
    /// </summary>
    public static unsafe void sub_002A97D0(CpuContext* ctx, byte* ram)
    {
        // A true result leaves before any register or memory changes, so there is no frame to
        // undo.
        if (RuntimeDispatcher.CheckEntry(0x002A97D0u, ctx, ram)) return;
        // The 96-byte frame holds registers 16 to 19 as 128-bit values at offsets 80, 64, 48 and
        // 32, and register 31 at offset 16, matching the epilogue reads.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -96)));
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        // Register 17 keeps the incoming object pointer because register 4 is reused for
        // arguments.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetS32(18, 1);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), (ctx->GetU64(31)));
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 9400u)));
        // Register 31 gets the address after each call site before every call.
        ctx->SetU64(31, 0x002A9804u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 436u), (ctx->GetU32(18)));
        sub_00207E10(ctx, ram);

        ctx->SetS32(2, 5308416);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Both result words, at stack offsets 0 and 4, are zeroed before sub_0034F260 is called
        // with 0 and then 1. A word the call leaves untouched therefore reads as zero.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
        ctx->SetU64(31, 0x002A981Cu);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 20896u), (ctx->GetU32(0)));
        sub_0034F260(ctx, ram);

        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (ctx->GetU32(0)));
        ctx->SetU64(31, 0x002A982Cu);
        // OR with 4 addresses the second word when bit 2 of the stack address is clear.
        ctx->SetU64(5, (ctx->GetU64(29) | 4ul));
        sub_0034F260(ctx, ram);

        ctx->SetS32(3, 5439488);
        ctx->SetS32(16, (ctx->GetS32(3) + 4528));
        ctx->SetU64(31, 0x002A983Cu);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DA158(ctx, ram);

        // This tests the sub_003DA158 result before register 2 is overwritten. sub_003DA180 runs
        // only when that result is nonzero, and only its own nonzero result sets register 19 to 1.
        bool firstIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
        if (!firstIsZero)
        {
            ctx->SetU64(31, 0x002A984Cu);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DA180(ctx, ram);
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(19, ctx->GetU64(18));
            }
            // Reloaded because the call overwrote register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
        }

        // The flag is 1 if stack word 0, stack word 4 or register 19 is nonzero. For example, both
        // words zero with register 19 at 1 still gives 1.
        bool firstValueSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (firstValueSet)
        {
            ctx->SetS32(3, 1);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
            if (ctx->GetU64(2) != ctx->GetU64(0) || ctx->GetU64(19) != ctx->GetU64(0))
            {
                ctx->SetS32(3, 1);
            }
        }

        bool flagIsZero = ctx->GetU64(3) == ctx->GetU64(0);
        // The value 10 is stored only on the flag path.
        ctx->SetS32(3, 10);
        if (!flagIsZero)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 416u), (ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 296u), (ctx->GetU32(3)));
        }
        else
        {
            // Register 16 points at the sub-object at offset 304 and is passed as register 4 to
            // every call below.
            ctx->SetS32(16, (ctx->GetS32(17) + 304));
            ctx->SetS32(2, 9);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 416u), (ctx->GetU32(0)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002A98A4u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 296u), (ctx->GetU32(2)));
            sub_0027D850(ctx, ram);

            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002A98B4u);
            // Each of the three sub_0027DA00 calls gets a different address from one base and is
            // followed by sub_00276758 with register 5 cleared.
            ctx->SetS32(5, (ctx->GetS32(5) + -15136));
            sub_0027DA00(ctx, ram);

            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002A98C0u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00276758(ctx, ram);

            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002A98D0u);
            ctx->SetS32(5, (ctx->GetS32(5) + -15128));
            sub_0027DA00(ctx, ram);

            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002A98DCu);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00276758(ctx, ram);

            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002A98ECu);
            ctx->SetS32(5, (ctx->GetS32(5) + -15112));
            sub_0027DA00(ctx, ram);

            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002A98F8u);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00276758(ctx, ram);

            ctx->SetU64(31, 0x002A9900u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027D910(ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 96)));
        // The restored register-31 address goes to OnReturn after the frame is released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
