/*
 * Runs one guest routine on a CPU context and flat RAM, taking the first argument register as an
 * object base and the second as a flag word. It saves the callee-saved registers, stamps a
 * constant into the object's word at offset 132, and calls one to three helpers on a global
 * pointer read from RAM. Only when the object's first word is nonzero does it hand the pointers at
 * offsets 4 through 36 to per-field helpers. Every path then calls sub_0027CA60 on the object plus
 * 136, restamps offset 132, and calls sub_003C0480 if bit 0 of the flags is set.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002F7848(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has taken this entry, the routine returns at once without
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(3110984u, ctx, ram)) return;
        // Opens a 64-byte frame; the three 128-bit saves and the 64-bit return-address save below
        // fill offsets 0 through 63 and are undone in reverse at the end.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 25016));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(17));
        // Register 16 holds the object base for the whole routine, because argument registers are
        // overwritten by each call; register 18 keeps the flag word for the test at the end.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // First stamp of offset 132, using the constant built in register 2 in two steps; a
        // different constant replaces it near the end.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 132u, (uint)ctx->GetS32(2));
        ctx->SetS32(5, 80);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 20256u));
        // Before each call, register 31 is loaded with the address to resume at, which the callee
        // uses when it returns.
        ctx->SetU64(31, 3111044ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0027EDB8(ctx, ram);
        bool zf11_48_ec_1 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 is reloaded from register 17 on both paths, so the later calls in this chain
        // get the same global pointer.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_0027F110 runs only if sub_0027EDB8 returned nonzero, and sub_00277398 only if
        // sub_0027F110 then returned zero; each gets 80 in register 5.
        if (!zf11_48_ec_1)
        {
            ctx->SetU64(31, 3111060ul);
            ctx->SetS32(5, 80);
            sub_0027F110(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3111080ul);
                ctx->SetS32(5, 80);
                sub_00277398(ctx, ram);
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
        bool zf16_c0_ec_1 = ctx->GetU64(2) == ctx->GetU64(0);
        // Preset argument for the shared call after the block, so it is already correct when the
        // block is skipped.
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 136));
        if (!zf16_c0_ec_1)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u));
            ctx->SetU64(31, 3111104ul);
            ctx->SetS32(5, unchecked(ctx->GetS32(16) + 40));
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 8u));
            ctx->SetU64(31, 3111116ul);
            ctx->SetS32(5, unchecked(ctx->GetS32(16) + 56));
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 12u));
            ctx->SetU64(31, 3111128ul);
            ctx->SetS32(5, unchecked(ctx->GetS32(16) + 72));
            sub_0027BB08(ctx, ram);
            // Register 4 becomes 1 when either the word at offset 96 or the one at 88 is nonzero,
            // else stays 0; for example, 96 holding zero and 88 holding 5 gives 1. Register 5
            // keeps offset 88's address for sub_002807D8.
            ctx->SetS32(3, unchecked(ctx->GetS32(16) + 88));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 8u));
            bool zf23_28_ec_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!zf23_28_ec_1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 88u));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            bool zf26_f4_ec_1 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked(ctx->GetS32(16) + 104));
            if (!zf26_f4_ec_1)
            {
                ctx->SetU64(31, 3111180ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 16u));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, unchecked(ctx->GetS32(16) + 104));
            }
            // Same test on the words at offsets 112 and 104, with register 5 pointing at offset
            // 104 for sub_0027C518.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 8u));
            bool zf31_68_ec_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!zf31_68_ec_1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 104u));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            // From here, the pointers at offsets 24, 28, 32 and 36 are each loaded into register
            // 4, and each one's helper runs only when that pointer is nonzero, with the word at
            // offset 124 as second argument.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 24u));
            }
            else
            {
                ctx->SetU64(31, 3111232ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 20u));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 24u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 28u));
            }
            else
            {
                ctx->SetU64(31, 3111252ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 124u));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 28u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 32u));
            }
            else
            {
                ctx->SetU64(31, 3111272ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 124u));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 32u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 36u));
            }
            else
            {
                ctx->SetU64(31, 3111292ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 124u));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 36u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + 136));
            }
            else
            {
                ctx->SetU64(31, 3111312ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 124u));
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + 136));
            }
        }
        // Reached on every path with register 4 equal to the object base plus 136.
        ctx->SetU64(31, 3111324ul);
        ctx->SetS32(5, 2);
        sub_0027CA60(ctx, ram);
        ctx->SetS32(2, 4980736);
        // Only bit 0 of the saved flag word decides whether sub_003C0480 is called with the object
        // base.
        ctx->SetU64(3, ctx->GetU64(18) & 1ul);
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2192));
        bool zf52_60_ec_1 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 132u, (uint)ctx->GetS32(2));
        if (!zf52_60_ec_1)
        {
            ctx->SetU64(31, 3111352ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores the saved registers and releases the frame before the return address goes to
        // the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
