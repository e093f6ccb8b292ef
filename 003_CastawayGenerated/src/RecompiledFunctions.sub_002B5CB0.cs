/*
 * Runs a recompiled guest routine on a structure whose address arrives in register 4 and a flag
 * word in register 5, both copied into registers 16 and 17 so they survive the calls. It writes
 * one value into the word at offset 132, releases the handle at offset 140, and may call out using
 * a global word. If the word at offset 0 is nonzero, it passes the handle fields at offsets 4 to
 * 36 to their own routines. It then writes a second value at offset 132, makes one more call if
 * bit 0 of the flag is set, and restores the saved registers before returning.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002B5CB0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, none of the body runs,
        // including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002B5CB0, ctx, ram)) return;
        // prologue
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(2) + -7888)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // A nonzero handle at offset 140 is passed to sub_00279AB8, and the field is then written
        // from register 0, the comparison baseline used throughout.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)));
        bool firstHandleEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!firstHandleEmpty)
        {
            // Each call is preceded by writing the guest return address into register 31.
            ctx->SetU64(31, 2841828ul);
            sub_00279AB8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u)));
        bool configEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is reloaded only after the test, so the branch reads the global word at
        // 0x510000 + 20256 = 0x514F20 and passes it with 43 in register 5.
        ctx->SetS32(2, 5308416);
        if (!configEmpty)
        {
            ctx->SetS32(5, 43);
            ctx->SetU64(31, 2841856ul);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2) + 20256)))));
            sub_00277398(ctx, ram);
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!inactive)
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            ctx->SetU64(31, 2841880ul);
            // Each of the three calls gets a handle field (offsets 4, 8, 12) and the address of a
            // sub-block 16 bytes apart (40, 56, 72).
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2841892ul);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841904ul);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // A slot counts as busy if its word at +8 is nonzero, or else if its first word is
            // nonzero; register 4 then becomes 1.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            bool firstSlotBusy = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 5 keeps the slot address, so sub_002807D8 receives the offset-16 handle
            // together with the slot at offset 88.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!firstSlotBusy)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u)));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            bool firstSlotIdle = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!firstSlotIdle)
            {
                ctx->SetU64(31, 2841956ul);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                sub_002807D8(ctx, ram);
                // The callee gets the whole register context and may change register 3, so the
                // second slot's address is recomputed.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            bool secondSlotBusy = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!secondSlotBusy)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u)));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            // The second slot at offset 104 gates sub_0027C518 with the offset-20 handle and that
            // slot address in register 5.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2842008ul);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                sub_0027C518(ctx, ram);
            }
            // Offsets 24, 28, 32 and 36 are each skipped when zero; otherwise the handle goes in
            // register 4 and the word at offset 124 in register 5.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2842028ul);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
                sub_00280B68(ctx, ram);
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2842048ul);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
                sub_0027A488(ctx, ram);
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2842068ul);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
                sub_0027A7C8(ctx, ram);
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)));
            bool lastHandleEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!lastHandleEmpty)
            {
                ctx->SetU64(31, 2842088ul);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
                sub_0027B058(ctx, ram);
                ctx->SetS32(2, 4980736);
            }
        }
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(2) + -2192)));
        // Only bit 0 of the flag word from register 5 decides whether sub_003C0480 runs, with the
        // structure address as its argument.
        bool skipFinal = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        if (!skipFinal)
        {
            ctx->SetU64(31, 2842116ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // The restored register 31 goes to the dispatcher, so the frame must be torn down first.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
