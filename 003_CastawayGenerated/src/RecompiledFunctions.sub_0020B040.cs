/*
 * Runs a multi-step load for the index given as the second argument (r5) on the object given as
 * the first argument (r4), keeping its state in a 288-byte guest stack frame and in the emulated
 * registers in ctx. A nonzero result from sub_00252DB8 ends the method at once with result 1.
 * Otherwise a buffer is either taken from the third argument (r6) or filled in up to two stages
 * from table slots. It is then checked by sub_003D9878 and by a field that must be 10 or 11. A
 * second buffer from sub_003BFC60 is laid out as parallel arrays and walked row by row, with one
 * indirect call per row. Frame slots 84, 88, 92, 96, 100 and 112 carry values across the many
 * calls, and slot 92 holds the status that becomes r2 unless −4 is returned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0020B040(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true for this address, the method returns before any frame is
        // built, so no register or guest memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x20B040u, ctx, ram))
        {
            return;
        }

        // Opens a 288-byte frame by lowering r29, and every slot below is addressed from it. The
        // 128-bit stores keep r16–r23 and r30, and the 64-bit store keeps r31. Those registers are
        // reused below, and they must hold their caller's values when the epilogue reloads them
        // from the same slots.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -288));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(23));
        // r23 is stored at slot 160 first, then takes a copy of the second argument (r5 plus
        // register 0). r5 is rewritten as an argument register before nearly every call, while r23
        // is kept through them; r23−1 is later used as a zero-based index.
        ctx->SetU64(23, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 272u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 256u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetU64(31));
        // The first and third arguments go to slots 84 and 88 because r4 and r6 are reused as
        // argument registers. The object pointer is reloaded from 84 after calls, and slot 88 is
        // tested twice: once to skip filling a buffer and once to decide whether the buffer is
        // handed on at the end.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetU32(4));
        // Each r31 assignment before a call stores the guest address that follows it, as a linking
        // jump would. The epilogue reloads the caller's r31 and passes it to OnReturn.
        ctx->SetU64(31, 0x20B07Cu);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetU32(6));
        sub_00252DB8(ctx, ram);
        // Any nonzero result from sub_00252DB8 skips the whole body. r2 is set to 1 beforehand, so
        // 1 is what the caller receives in that case.
        var notFound = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!notFound)
        {
            // A nonzero third argument is taken as a ready buffer in r21, and the fill stages are
            // skipped. Slot 92 is preset to 1, so the status test after the stages goes straight
            // into verification.
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 88u))));
            var hasExisting = ctx->GetU64(21) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetU32(2));
            var resultLoaded = false;
            if (!hasExisting)
            {
                do
                {
                    // Fill stage one. Slot 92 is cleared so that every exit without a successful
                    // fill leaves status 0. r18 becomes base + (index−1)·stride, where the record
                    // at [[obj+332]+4]+120 supplies the stride at +4 and the base at +8. Example:
                    // index 3, stride 0x40 and base 0x1000 give 0x1000 + 2·0x40 = 0x1080.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 332u))));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetU32(0));
                    ctx->SetS32(3, unchecked(ctx->GetS32(23) + -1));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4u))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 120));
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
                    // The full 64-bit product is formed, but only its low 32 bits reach r3 and
                    // r18. LO and HI receive the sign-extended low and high halves, as the guest
                    // multiply sets them. A product of 0x1_0000_0000 would leave r3 at 0.
                    var product = (long)ctx->GetS32(3) * (long)ctx->GetS32(16);
                    ctx->LO = (ulong)(int)(product);
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, unchecked((int)(product)));
                    ctx->SetU64(31, 0x20B0BCu);
                    ctx->SetS32(18, unchecked(ctx->GetS32(4) + ctx->GetS32(3)));
                    // The result of sub_003BD250 goes to sub_003BFC60 together with the stride
                    // r16, 64 and two zeros. The result of that call, r21, is the buffer used for
                    // the rest of the method.
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetS32(6, 64);
                    ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x20B0D4u);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003BFC60(ctx, ram);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                    ctx->SetU64(21, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, 1);
                    // The word at obj+16 chooses the path. A value of 1 takes the block below,
                    // which ends in a call through a table. Any other value reads table slots
                    // through sub_0020E748. r2 receives a constant that the block adds 4528 to.
                    ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 16u))));
                    var modeDiffers = ctx->GetU64(19) != ctx->GetU64(2);
                    ctx->SetS32(2, 5439488);
                    if (!modeDiffers)
                    {
                        // r17 points at frame slot 80. That address goes in r5 to sub_003C6858,
                        // and the word is read back afterwards. If it is zero, the stage ends with
                        // status 0, because slot 92 was cleared on entry.
                        ctx->SetS32(17, unchecked(ctx->GetS32(29) + 80));
                        ctx->SetS32(20, unchecked(ctx->GetS32(2) + 4528));
                        ctx->SetU64(31, 0x20B0FCu);
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 20));
                        sub_00262CD8(ctx, ram);
                        ctx->SetS32(7, 4980736);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(7, unchecked(ctx->GetS32(7) + -25152));
                        ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetS32(8, int.MinValue);
                        ctx->SetS32(9, int.MinValue);
                        ctx->SetU64(31, 0x20B120u);
                        ctx->SetU64(10, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_003C6858(ctx, ram);
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 80u))));
                        var noHandle = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(2, 5963776);
                        if (noHandle)
                        {
                            break;
                        }

                        ctx->SetU64(7, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        // 4294936180u equals 2^32 − 31116, so this unchecked add wraps and reads
                        // the word 31116 bytes below the constant in r2. The loaded r11 points to
                        // an object whose first word points to a table. The table word at +112 is
                        // a signed 16-bit adjustment added to r11 to form the first argument, and
                        // the word at +116 is the call target.
                        ctx->SetS32(11, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294936180u))));
                        ctx->SetU64(6, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                        ctx->SetU64(8, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(9, 1);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(11)))));
                        ctx->SetU64(10, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 112u))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 116u))));
                        var callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x20B158u);
                        ctx->SetS32(4, unchecked(ctx->GetS32(11) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        // The XOR result is zero only when the call returned exactly the stride
                        // r16. In that case r19 keeps the 1 it read from obj+16; any other result
                        // zeroes it. Example: a stride of 0x40 and a result of 0x40 give status 1,
                        // while a result of 0x20 gives 0.
                        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(16));
                        ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(19, ctx->GetU64(0));
                        }

                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x20B170u);
                        // The status is written to slot 92 before sub_003DA0A8 and read back into
                        // r4 afterwards. A status of 1 leads on to verification; 0 leads to the
                        // shared tail with status 0.
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetU32(19));
                        sub_003DA0A8(ctx, ram);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u))));
                        resultLoaded = true;
                        break;
                    }

                    // Second path: sub_0020E748 receives the object and returns an entry in r16.
                    // If the word at entry+20 is zero, the lookup is skipped, 1 is recorded in
                    // entry+16, and the status stays 0.
                    ctx->SetU64(31, 0x20B180u);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                    sub_0020E748(ctx, ram);
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 20u))));
                    var entryActive = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 332u))));
                    var stored = false;
                    if (!entryActive)
                    {
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x20B1A8u);
                        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        // sub_00253200 receives [obj+332] and the address in r18. Its result is
                        // multiplied by 4 to give a word offset into the table at entry+4. An
                        // empty table or a zero slot records 3 in entry+16 and leaves the status
                        // at 0.
                        sub_00253200(ctx, ram);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                        var tableEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
                        if (!tableEmpty)
                        {
                            ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))));
                            var slotEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(2, 3);
                            if (!slotEmpty)
                            {
                                // The count r19, later passed in r6 to sub_00463750, starts at
                                // 1024. It is lowered only when all three hold: r18 is nonzero,
                                // r18 differs from the word at [[obj+332]+4]+32, and the slot's
                                // words at +4 and +12 sum to less than 1024. In that case
                                // sub_0047C480 is first called with the buffer, 0 and 1024.
                                // Example: 0x100 + 0x20 gives a count of 288, while a sum of 2000
                                // keeps 1024.
                                var noLimit = ctx->GetU64(18) == ctx->GetU64(0);
                                ctx->SetS32(19, 1024);
                                if (!noLimit)
                                {
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 32u))));
                                    if (ctx->GetU64(18) != ctx->GetU64(3))
                                    {
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u))));
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 12u))));
                                        ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                                        ctx->SetU64(4, (ctx->GetU64(2) < 1024ul) ? 1ul : 0ul);
                                        var atCapacity = ctx->GetU64(4) == ctx->GetU64(0);
                                        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                        if (!atCapacity)
                                        {
                                            ctx->SetU64(19, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 0x20B208u);
                                            ctx->SetS32(6, 1024);
                                            sub_0047C480(ctx, ram);
                                        }
                                    }
                                }

                                // For a usable slot, status 1 goes to slot 92. sub_00463750 then
                                // receives the buffer, the slot word read again from the table at
                                // entry+4, and r19. This path is the only one in stage one that
                                // leaves r4 at 1, which is what allows stage two to run.
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
                                ctx->SetS32(3, 1);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetU32(3));
                                ctx->SetU64(6, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                                ctx->SetS32(2, unchecked(ctx->GetS32(20) + ctx->GetS32(2)));
                                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x20B228u);
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))));
                                sub_00463750(ctx, ram);
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u))));
                                stored = true;
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, 3);
                        }

                        if (!stored)
                        {
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetU32(0));
                        }
                    }

                    if (!stored)
                    {
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u))));
                    }

                    // Stage two runs only after stage one stored, because every other path leaves
                    // r4 as the 0 read from slot 92. Its limit r20 is the sum of the words at +4
                    // and +12 of the buffer just filled.
                    var notLoaded = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                    if (!notLoaded)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 12u))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
                        ctx->SetU64(31, 0x20B258u);
                        ctx->SetS32(20, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                        sub_0020E748(ctx, ram);
                        ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 20u))));
                        // Repeats stage one's lookup on a second entry from sub_0020E748 and the
                        // table [obj+332]. A missing entry records 1 in that entry's +16 word; an
                        // empty table or a zero slot records 3. All three end with status 0.
                        var secondActive = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 332u))));
                        if (!secondActive)
                        {
                            ctx->SetS32(2, 1);
                        }
                        else
                        {
                            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x20B280u);
                            ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_00253200(ctx, ram);
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                            var secondTableEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
                            if (!secondTableEmpty)
                            {
                                ctx->SetU64(22, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))));
                                var secondSlotEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                                ctx->SetS32(2, 3);
                                if (!secondSlotEmpty)
                                {
                                    // Here the count starts at r20 instead of 1024. It is lowered
                                    // to the slot's +4 and +12 sum when that sum is smaller, and
                                    // sub_0047C480 is first called with the buffer, 0 and r20.
                                    // Example: a limit of 0x800 and a sum of 0x300 give 0x300.
                                    var noSecondLimit = ctx->GetU64(18) == ctx->GetU64(0);
                                    ctx->SetU64(16, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                    if (!noSecondLimit)
                                    {
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u))));
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 32u))));
                                        if (ctx->GetU64(18) != ctx->GetU64(3))
                                        {
                                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u))));
                                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 12u))));
                                            ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                                            ctx->SetU64(4, (ctx->GetU64(2) < ctx->GetU64(16)) ? 1ul : 0ul);
                                            var notBelowLimit = ctx->GetU64(4) == ctx->GetU64(0);
                                            ctx->SetU64(6, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                            if (!notBelowLimit)
                                            {
                                                ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                                ctx->SetU64(31, 0x20B2E0u);
                                                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                                sub_0047C480(ctx, ram);
                                            }
                                        }
                                    }

                                    // When stage two succeeds, it sets status 1 and passes the
                                    // buffer, the slot word and the count to sub_00463750. It then
                                    // leaves the block with r4 already set to 1.
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                                    ctx->SetS32(3, 1);
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetU32(3));
                                    ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetS32(2, unchecked(ctx->GetS32(22) + ctx->GetS32(2)));
                                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 0x20B300u);
                                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))));
                                    sub_00463750(ctx, ram);
                                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u))));
                                    resultLoaded = true;
                                    break;
                                }
                            }
                            else
                            {
                                ctx->SetS32(2, 3);
                            }
                        }

                        // Every stage-two failure ends here: status 0 goes to slot 92, and the
                        // code in r2 (1 or 3) goes to the entry's +16 word.
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 92u), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 16u), ctx->GetU32(2));
                    }
                }
                while (false);
            }

            // Paths that left the block without setting r4, including the ready-buffer path, take
            // the status from slot 92 here.
            if (!resultLoaded)
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u))));
            }

            // Only a status of exactly 1 enters verification. r3 is loaded with the third argument
            // beforehand, because the tail needs it whichever branch is taken.
            ctx->SetS32(2, 1);
            var loadFailed = ctx->GetU64(4) != ctx->GetU64(2);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 88u))));
            var aborted = false;
            if (!loadFailed)
            {
                // The word at obj+304 is replaced with index−1. Its old value is kept in r17,
                // later moved to slot 112, and written back once the rows are processed.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                ctx->SetS32(2, unchecked(ctx->GetS32(23) + -1));
                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 304u))));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 304u), ctx->GetU32(2));
                // Verification: the buffer's word at +16 is saved in r16 and zeroed while
                // sub_003D9878 runs with the buffer and the length [+4]+[+12], then written back.
                // Processing continues only if the call returned the saved word; otherwise r2
                // becomes −4. Example: a saved 0x1234 and a result of 0x1234 XOR to 0, so r3 takes
                // r4 (1), which matches.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 16u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 12u))));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21) + 16u), ctx->GetU32(0));
                ctx->SetU64(31, 0x20B350u);
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + ctx->GetS32(2)));
                sub_003D9878(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u))));
                ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
                ctx->SetS32(3, -4);
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(3, ctx->GetU64(4));
                }

                var statusMatches = ctx->GetU64(3) == ctx->GetU64(4);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21) + 16u), ctx->GetU32(16));
                if (!statusMatches)
                {
                    ctx->SetS32(2, -4);
                    aborted = true;
                }
                else
                {
                    // A second buffer r22 is requested from sub_003BFC60 with [+4]+[+8], 64 and
                    // two zeros, in the same form as the first. sub_00463750 then receives r22,
                    // the first buffer and [+4].
                    ctx->SetU64(31, 0x20B378u);
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 8u))));
                    ctx->SetS32(6, 64);
                    ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x20B398u);
                    ctx->SetS32(5, unchecked(ctx->GetS32(3) + ctx->GetS32(5)));
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(22, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
                    ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x20B3ACu);
                    ctx->SetU64(5, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_00463750(ctx, ram);
                    // The word at buffer+20 must be 10 or 11. A value of 12 or more fails the
                    // first test and a value below 10 fails the second, and each failure returns
                    // −4. Example: 11 passes, while 9 and 12 do not.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 20u))));
                    ctx->SetU64(2, (ctx->GetU64(3) < 12ul) ? 1ul : 0ul);
                    var tooShort = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetU64(3) < 10ul) ? 1ul : 0ul);
                    if (tooShort)
                    {
                        ctx->SetS32(2, -4);
                        aborted = true;
                    }
                    else
                    {
                        var oldVersion = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, -4);
                        if (oldVersion)
                        {
                            aborted = true;
                        }
                        else
                        {
                            // sub_0045DD88 receives the buffer and r22, each offset by [+4],
                            // together with [+12] and [+8], and its result must equal [+8]. On a
                            // match, r6 takes the row count from r22+24. Otherwise r22 goes to
                            // sub_003BFF60 with a fresh sub_003BD250 result, and −4 is returned.
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 12u))));
                            ctx->SetS32(6, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
                            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 8u))));
                            ctx->SetU64(31, 0x20B3DCu);
                            ctx->SetS32(4, unchecked(ctx->GetS32(21) + ctx->GetS32(4)));
                            sub_0045DD88(ctx, ram);
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 8u))));
                            if (ctx->GetU64(2) == ctx->GetU64(3))
                            {
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 24u))));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x20B3F0u);
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x20B3FCu);
                                ctx->SetU64(5, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                                sub_003BFF60(ctx, ram);
                                ctx->SetS32(2, -4);
                                aborted = true;
                            }
                        }
                    }
                }

                // Row layout inside r22: starting at r22+[r22+4] lie three word arrays of count
                // entries each, followed by a halfword array. Example: a count of 3 starting at A
                // gives r20=A, r19=A+12, r18=A+24 and r30=A+36. The count goes to slot 96, and the
                // row counter in slot 100 starts at 0.
                if (!aborted)
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    // r5 is r29 with bit 3 set, which equals r29+8 when that bit of r29 is clear.
                    // Both frame addresses are passed with 64 to sub_00262B80.
                    ctx->SetU64(5, unchecked(ctx->GetU64(29) | 8ul));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetU32(6));
                    ctx->SetS32(2, unchecked((int)ctx->GetU32(6) << 2));
                    ctx->SetS32(6, 64);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + 4u))));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetU32(17));
                    ctx->SetS32(20, unchecked(ctx->GetS32(22) + ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 100u), ctx->GetU32(0));
                    ctx->SetS32(19, unchecked(ctx->GetS32(20) + ctx->GetS32(2)));
                    ctx->SetS32(18, unchecked(ctx->GetS32(19) + ctx->GetS32(2)));
                    ctx->SetU64(31, 0x20B438u);
                    ctx->SetS32(30, unchecked(ctx->GetS32(18) + ctx->GetS32(2)));
                    sub_00262B80(ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 96u))));
                    // A count of zero skips the loop entirely. Otherwise the first r20 word is
                    // read before the loop starts, and each later one is read at the bottom, after
                    // the exit test.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20)))));
                        while (true)
                        {
                            // Each row advances all four cursors, reading the r18 word (r17), the
                            // r20 word (slot 104), the r19 word (offset r23 into r22) and the
                            // zero-extended halfword (slot 108). Slots 104 and 108 hold their
                            // values across the calls below, which rewrite the argument registers.
                            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)))));
                            ctx->SetS32(20, unchecked(ctx->GetS32(20) + 4));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 104u), ctx->GetU32(3));
                            ctx->SetS32(18, unchecked(ctx->GetS32(18) + 4));
                            ctx->SetZ32(4, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(30)))));
                            ctx->SetS32(23, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19)))));
                            ctx->SetS32(30, unchecked(ctx->GetS32(30) + 2));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 108u), ctx->GetU32(4));
                            ctx->SetU64(31, 0x20B470u);
                            ctx->SetS32(19, unchecked(ctx->GetS32(19) + 4));
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(5, 12);
                            ctx->SetU64(31, 0x20B480u);
                            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            // sub_003BFB58 is called with 12 and 0, and its result r16 receives
                            // three words. Word +0 is the r17 value. Word +4 is the result of a
                            // second sub_003BFB58 call sized by r17, or 0 when r17 is zero. Word
                            // +8 is 1. sub_00463750 then receives that +4 value, r22+r23 and r17.
                            sub_003BFB58(ctx, ram);
                            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            var noName = ctx->GetU64(17) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(17));
                            if (!noName)
                            {
                                ctx->SetU64(31, 0x20B494u);
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x20B4A4u);
                                ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                sub_003BFB58(ctx, ram);
                                ctx->SetS32(6, 1);
                            }
                            else
                            {
                                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetS32(6, 1);
                            }

                            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetU32(6));
                            ctx->SetS32(5, unchecked(ctx->GetS32(22) + ctx->GetS32(23)));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(2));
                            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 100u))));
                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                            ctx->SetU64(31, 0x20B4D8u);
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 100u), ctx->GetU32(2));
                            sub_00463750(ctx, ram);
                            // The row call reaches a table through [obj+12]. The table word at
                            // +248 is a signed 16-bit adjustment added to the object to form r4,
                            // and the word at +252 is the target. The other arguments are the
                            // record r16, the slot 104 word in r6, the halfword in r7
                            // sign-extended by the shift pair (0xFFFE becomes −2), the frame base
                            // in r8 and 1 in r9.
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 108u))));
                            ctx->SetU64(8, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12u))));
                            ctx->SetS32(9, 1);
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                            ctx->SetS32(7, unchecked((int)ctx->GetU32(6) << 16));
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 248u))));
                            ctx->SetS32(7, unchecked(ctx->GetS32(7) >> 16));
                            ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 252u))));
                            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 104u))));
                            var loopCallTarget = ctx->GetU32(10);
                            ctx->SetU64(31, 0x20B510u);
                            ctx->SetS32(4, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(loopCallTarget, ctx, ram);
                            // The loop ends when the counter in slot 100 is no longer below the
                            // count in slot 96. The counter is incremented before the call, so a
                            // count of 3 runs exactly three rows.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 100u))));
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 96u))));
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }

                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20)))));
                        }
                    }

                    // After the rows, r22 goes to sub_003BFF60, and the obj+304 word saved in slot
                    // 112 is restored. r3 is reloaded with the third argument for the tail.
                    ctx->SetU64(31, 0x20B52Cu);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x20B538u);
                    ctx->SetU64(5, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 112u))));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 84u))));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 304u), ctx->GetU32(2));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 88u))));
                }
            }

            if (!aborted)
            {
                // Unless verification failed, the status in slot 92 becomes r2. When the third
                // argument was zero, r21 is the buffer obtained from sub_003BFC60 at the start of
                // stage one, and it is passed to sub_003BFF60 here. A buffer supplied by the
                // caller is not passed on.
                var keepBuffer = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u))));
                if (!keepBuffer)
                {
                    ctx->SetU64(31, 0x20B558u);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x20B564u);
                    ctx->SetU64(5, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 92u))));
                }
            }
        }

        // The epilogue reloads the saved registers from the same slots, releases the frame and
        // passes the restored r31 to OnReturn. r2 carries 1, −4 or the slot-92 status.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 272u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 256u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 224u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 288));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
