/*
 * Updates a structure whose address arrives in r4. The structure holds three object-pointer slots,
 * each a pair of words (456/460, 472/476, 488/492), with a current copy of each at 464, 480 and
 * 496. When the word at 352 is 3, the current copies are refreshed from 468, 484 and 500, and
 * words at 252, 440 and 436 may be cleared along with the +40 word of the slot objects. Otherwise
 * the slot pairs may be swapped and the current copies taken from each pair's second word. Both
 * paths compare the +40 word of chosen objects against 1 to build a 0/1 result in r13. The word at
 * 388 then picks which current object is cleared and filled with a block of fields, and r13 is
 * returned in r2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Static recompiled function declarations for direct-call execution.
/// Each function takes native pointers: ctx (CpuContext*) and ram (byte*).
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_0046C488(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the method returns at once
        // without touching registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x46c488u, ctx, ram)) return;
        // Adding register 0, which this code treats as zero, is a plain copy: r7 keeps the
        // structure base from r4 for every later access.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(11, 4);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 388));
        ctx->SetS32(12, 2);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 352));
        // r8 and the result register r13 both start at zero; r13 only becomes 1 through the flag
        // checks further down.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(9) ^ 3UL);
        ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(14, 3);
        // The main path runs only when the word at 352 equals 3 (r14); any other value goes
        // straight to the pair-swap block after the main path.
        bool skipMainPath = ctx->GetU64(10) != ctx->GetU64(14);
        if ((ctx->GetU64(2) == 0)) { ctx->SetU64(11, ctx->GetU64(12)); }
        if (!skipMainPath)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 180));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 184));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 468));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 484));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 500));
            // Signed test of the sum of the words at 180 and 184 against r11. Example: 388 holds
            // 3, so r11 is 2; a sum of 1 gives r2 = 1 and the reset is skipped, while a sum of 2
            // gives r2 = 0 and the reset runs.
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(11) ? 1UL : 0UL);
            // Each current copy takes its value from the word 4 bytes above it: 468 goes to 464,
            // 484 to 480 and 500 to 496.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 464, (uint)ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 480, (uint)ctx->GetU32(6));
            bool skipReset = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 496, (uint)ctx->GetU32(4));
            if (!skipReset)
            {
                // When the threshold is reached, the words at 252, 440 and 436 are zeroed.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 252, (uint)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 440, (uint)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 436, (uint)ctx->GetU32(0));
            }
            // If 252 or 440 is nonzero, the next step depends on 436. If both are zero, 252 is
            // rewritten as zero and control jumps past the slot clearing.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 252));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 436));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 440));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 252, (uint)ctx->GetU32(0)); goto Lb0015610; }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 436));
            }
            // When 436 is nonzero, only 252 is zeroed. When it is zero, the +40 word of each
            // object named at 456, 472 and 488 is zeroed as well. On every branch 252 ends at
            // zero.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 252, (uint)ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 456));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 472));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, (uint)ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 488));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, (uint)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40, (uint)ctx->GetU32(0));
                // r9 is read again from 388 because the three stores above go through object
                // pointers and may have changed that word.
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 388));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 252, (uint)ctx->GetU32(0));
            }
            Lb0015610:
            ctx->SetS32(2, 3);
            // The word at 440 is cleared whatever the mode. The first-slot test below runs only
            // when 388 holds 3.
            bool skipFirstSlot = ctx->GetU64(9) != ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 440, (uint)ctx->GetU32(0));
            if (!skipFirstSlot)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 456));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
                // If the object at 456 has its +40 word equal to 1, the final test at Lb0015588 is
                // made against the object at 460.
                if ((ctx->GetU64(2) == ctx->GetU64(4))) { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 460)); goto Lb0015588; }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 436));
                // With 436 at zero, the result stays 0 and control goes to the selection stage
                // with r2 = 2.
                bool noneActive = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (noneActive)
                {
                    goto Lb0015648;
                }
                // The constant is nonzero, so this jump is always taken.
                const int takeJumpA = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 460));
                if (takeJumpA != 0) { goto Lb0015588; }
            }
            // For modes other than 3, the object at 472 is tested first. If its flag is 1, the
            // object at 488 is tested as well, and when both are 1 the object at 476 is checked at
            // Lb0015598.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 472));
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
            if (!(ctx->GetU64(4) == ctx->GetU64(3)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 436));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 488));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
                if ((ctx->GetU64(3) == ctx->GetU64(4))) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 476)); goto Lb0015598; }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 436));
            }
            // A zero at 436 ends the checks with result 0. Otherwise the object at 476 is tested.
            bool noneActiveAlt = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (noneActiveAlt)
            {
                goto Lb0015648;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 476));
            // The object in r2 must have its +40 word equal to 1 to continue, and then the object
            // at 492 gets the final test.
            Lb0015598:
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
            bool thirdNotSet = ctx->GetU64(4) != ctx->GetU64(3);
            ctx->SetS32(2, 2);
            if (thirdNotSet)
            {
                goto Lb0015648;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 492));
            Lb0015588:
            ctx->SetU64(13, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            const int takeJumpB = 1;
            if ((ctx->GetU64(2) != 0)) { ctx->SetU64(13, ctx->GetU64(0)); }
            // This jump is always taken, so the main path never enters the swap block below.
            if (takeJumpB != 0) { goto Lb00155cc; }
        }
        // r5 is not written on this path, so its incoming value decides the action: nonzero keeps
        // the pairs as they are, and zero swaps each pair.
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 460));
        }
        else
        {
            // Swaps 456 with 460, 472 with 476, and 488 with 492. Example: 456 = A and 460 = B
            // become 456 = B and 460 = A.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 456));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 460));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 460, (uint)ctx->GetU32(6));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 472));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 476));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 476, (uint)ctx->GetU32(6));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 488));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 492));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 456, (uint)ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 472, (uint)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 488, (uint)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 492, (uint)ctx->GetU32(6));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 460));
        }
        // The current copies at 464, 480 and 496 take the second word of each pair, read after any
        // swap.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 476));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 492));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 464, (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 480, (uint)ctx->GetU32(4));
        bool skipStateCheck = ctx->GetU64(9) != ctx->GetU64(14);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 496, (uint)ctx->GetU32(3));
        if (!skipStateCheck)
        {
            // With 388 equal to 3, a value at 352 other than 2 sets the result to 1 at once.
            // Otherwise the result is 1 only if the object at 456 has its +40 word equal to 1.
            if (ctx->GetU64(10) != ctx->GetU64(12))
            {
                ctx->SetS32(13, 1);
                goto Lb00155cc;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 456));
            const int takeJumpC = 1;
            ctx->SetS32(4, 1);
            if (takeJumpC != 0) { goto Lb00155a8; }
        }
        // r3 holds the word from 492 but is replaced by the word from 476 unless 388 holds 1. r2
        // then carries that pointer, and a value at 352 other than 2 gives result 1.
        ctx->SetU64(2, ctx->GetU64(9) ^ 1UL);
        ctx->SetS32(6, 1);
        if ((ctx->GetU64(2) != 0)) { ctx->SetU64(3, ctx->GetU64(4)); }
        bool modeDiffers = ctx->GetU64(10) != ctx->GetU64(12);
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        if (modeDiffers)
        {
            goto Lb0015628;
        }
        // When r5 is nonzero, a +40 word of 1 on the chosen object gives result 1 directly.
        // Otherwise the objects at 472 and 488 must both have flag 1.
        if (!(ctx->GetU64(5) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 472));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
            if ((ctx->GetU64(2) == ctx->GetU64(6))) { ctx->SetS32(13, 1); goto Lb00155cc; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 472));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
        bool secondNotSet = ctx->GetU64(4) != ctx->GetU64(6);
        ctx->SetS32(2, 2);
        if (secondNotSet)
        {
            goto Lb0015648;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 488));
        Lb00155a8:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
        bool thirdMismatch = ctx->GetU64(3) != ctx->GetU64(4);
        ctx->SetS32(2, 2);
        if (thirdMismatch)
        {
            goto Lb0015648;
        }
        // All required flags matched, so the result becomes 1.
        Lb0015628:
        ctx->SetS32(13, 1);
        Lb00155cc:
        ctx->SetS32(2, 2);
        // r2 is 2 on every path arriving here, so modeMatches tests 388 == 2.
        Lb0015648:
        bool modeMatches = ctx->GetU64(9) == ctx->GetU64(2);
        // The current slot is chosen by the 388 value: 2 uses 496, 1 uses 480 and 3 uses 464. For
        // any other value, zero is stored at r8+40 with r8 as set at the top, and the copy block
        // is reached without loading a slot.
        ctx->SetU64(2, ctx->GetS64(9) < 3L ? 1UL : 0UL);
        if (!modeMatches)
        {
            bool notBelowThree = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!notBelowThree)
            {
                if (ctx->GetU64(9) == ctx->GetU64(2))
                {
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 480));
                    goto Lb0015678;
                }
                const int takeJumpD = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 40, (uint)ctx->GetU32(0));
                if (takeJumpD != 0) { goto Lb0015698; }
            }
            ctx->SetS32(2, 3);
            if ((ctx->GetU64(9) == ctx->GetU64(2))) { ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 464)); goto Lb0015678; }
            const int takeJumpE = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 40, (uint)ctx->GetU32(0));
            if (takeJumpE != 0) { goto Lb0015698; }
        }
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 496));
        Lb0015678:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 40, (uint)ctx->GetU32(0));
        Lb0015698:
        ctx->SetU64(2, ctx->GetU64(13) + ctx->GetU64(0));
        // The two 64-bit words at 2104 and 2112 go to +24 and +32 of the chosen object, and the
        // words at 352 and 388 go to +44 and +48.
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 2104));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 352));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(8) + 24, (ulong)ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 44, (uint)ctx->GetU32(4));
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 2112));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 388));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(8) + 32, (ulong)ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 48, (uint)ctx->GetU32(4));
        // The remaining structure words are copied one by one into consecutive words +52 through
        // +96 of the chosen object.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 332));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 52, (uint)ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 408));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 56, (uint)ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 392));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 60, (uint)ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 404));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 64, (uint)ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 412));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 68, (uint)ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 416));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 72, (uint)ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 420));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 76, (uint)ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 424));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 80, (uint)ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 428));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 84, (uint)ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 432));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 88, (uint)ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 344));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 92, (uint)ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 348));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 96, (uint)ctx->GetU32(4));
        // Control goes back through r31, the MIPS return-address register.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
