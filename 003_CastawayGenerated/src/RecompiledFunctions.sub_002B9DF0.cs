/*
 * Picks an action for the object in r4 by testing the value in r5 against up to four fixed
 * addresses with sub_0047C808, taking the first test that returns zero. A zero on the first test
 * clears the word at object+144 and calls sub_002BA318. A zero on the second clears that word and,
 * when the pointer at object+252 is non-null, calls through it. A zero on the third or fourth
 * calls sub_002BA290, and otherwise nothing more happens. r16, r17 and r31 live in a 48-byte
 * frame, with r17 holding the object and r16 the tested value across calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002B9DF0(CpuContext* ctx, byte* ram)
    {
        // A true entry check returns before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002B9DF0, ctx, ram)) return;

        // [002B9DF0] addiu
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // [002B9DF4] sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // [002B9DF8] daddu
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // [002B9DFC] sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // [002B9E00] daddu
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // [002B9E04] lui
        ctx->SetS32(4, 5046272);
        // [002B9E08] sd
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // [002B9E0C] jal 0x0047C808
        ctx->SetU64(31, 2858516uL);
        // [002B9E10] addiu
        ctx->SetS32(4, ctx->GetS32(4) + -25232);
        // The first argument is the fixed address 5046272-25232, set in the delay slot. r5 still
        // holds the incoming value, and r16 keeps a copy so r5 can be reloaded for each later
        // test.
        sub_0047C808(ctx, ram);
        // [002B9E14] beqz
        bool beq0 = ctx->GetS64(2) == ctx->GetS64(0);
        // [002B9E18] lui
        ctx->SetS32(4, 5046272);
        // First test zero: clear object+144 and pass the object to sub_002BA318.
        if (beq0)
        {
            // [002B9E1C] sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(0));
            // [002B9E20] jal 0x002BA318
            ctx->SetU64(31, 2858536uL);
            // [002B9E24] daddu
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002BA318(ctx, ram);
            // [002B9E28] lq
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            // [002B9E2C] daddu
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // [002B9E30] jal 0x0047C808
            ctx->SetU64(31, 2858556uL);
            // [002B9E34] addiu
            ctx->SetS32(4, ctx->GetS32(4) + -25208);
            sub_0047C808(ctx, ram);
            // [002B9E38] beqz
            bool beq1 = ctx->GetS64(2) == ctx->GetS64(0);
            // Second test zero: the word at object+144 is cleared whether or not the pointer at
            // object+252 is null.
            if (beq1)
            {
                // [002B9E40] lw
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 252u));
                bool beq2 = ctx->GetS64(7) == ctx->GetS64(0);
                // [002B9E4C] sw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(0));
                // For a non-null P at object+252, the word at P+132 locates an 8-byte entry at
                // +16. Its halfword adjusts P into r4, and its word at +20 is the callee, which
                // also receives two fixed addresses in r5 and r6.
                if (!beq2)
                {
                    // [002B9E50] lw
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 132u));
                    // [002B9E54] lui
                    ctx->SetS32(5, 5046272);
                    // [002B9E58] lui
                    ctx->SetS32(6, 5046272);
                    // [002B9E5C] addiu
                    ctx->SetS32(5, ctx->GetS32(5) + -25000);
                    // [002B9E60] lh
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    // [002B9E64] addiu
                    ctx->SetS32(6, ctx->GetS32(6) + -24984);
                    // [002B9E68] lw
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    // [002B9E6C] jalr
                    uint funcAddr = ctx->GetU32(2);
                    // The return address lies past the delay slot, and that slot's addu sets r4
                    // before CallIndirect.
                    ctx->SetU64(31, 2858612uL);
                    // [002B9E70] addu
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
                    // [002B9E74] lq
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                }
                else
                {
                    // [002B9EB4] lq
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                }
            }
            else
            {
                // [002B9E3C] lui
                ctx->SetS32(4, 5046272);
                // [002B9E78] daddu
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // [002B9E7C] jal 0x0047C808
                ctx->SetU64(31, 2858632uL);
                // [002B9E80] addiu
                ctx->SetS32(4, ctx->GetS32(4) + -25160);
                sub_0047C808(ctx, ram);
                // [002B9E84] beqz
                bool beq3 = ctx->GetS64(2) == ctx->GetS64(0);
                // [002B9E88] lui
                ctx->SetS32(4, 5046272);
                // Third test zero leads to sub_002BA290 with the object; otherwise a fourth test
                // follows.
                if (beq3)
                {
                    // [002B9E8C] jal 0x002BA290
                    ctx->SetU64(31, 2858648uL);
                    // [002B9E90] daddu
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002BA290(ctx, ram);
                    // [002B9E94] lq
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                }
                else
                {
                    // [002B9E98] daddu
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // [002B9E9C] jal 0x0047C808
                    ctx->SetU64(31, 2858668uL);
                    // [002B9EA0] addiu
                    ctx->SetS32(4, ctx->GetS32(4) + -25144);
                    sub_0047C808(ctx, ram);
                    // [002B9EA4] bnez
                    bool bne0 = !(ctx->GetS64(2) == ctx->GetS64(0));
                    // [002B9EA8] lq
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                    // A nonzero fourth result ends the routine with no call. r16 was already
                    // restored in the delay slot, so both outcomes leave it restored.
                    if (!bne0)
                    {
                        // [002B9EAC] jal 0x002BA290
                        ctx->SetU64(31, 2858684uL);
                        // [002B9EB0] daddu
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002BA290(ctx, ram);
                        // [002B9EB4] lq
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                    }
                }
            }
        }
        // [002B9EB8] lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // [002B9EBC] ld
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // [002B9EC0] addiu
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // [002B9EC4] jr
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
