/*
 * Builds a series of paired objects in a 640-byte stack frame from the argument in register 4, a
 * word read from memory and a few addresses near 0x005107A9, then tests bit flags on them with
 * sub_001E2BA0 to assemble a mode mask in register 21. The first group of tests can set the mask
 * to 1 or 4, and a second group, run after more building at offsets 320 to 416, can OR in 2 or 8.
 * A nonzero mask, minus one, indexes a word table whose entries are matched to result codes 1 to
 * 8, and that code, or 0 when none applies, is returned in register 2. Before returning, the
 * objects are handed to sub_00248BE0 or sub_001E2B20 with argument 2, and the registers saved on
 * entry are reloaded.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003197E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including
        // frame setup, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x003197E8, ctx, ram)) return;
        // Adding 0xFFFFFD80 as a signed value subtracts 640 to open the frame, and the matching
        // +640 at the end closes it; working objects sit below offset 480 and saved registers fill
        // 480 to 639.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFD80u));
        ctx->SetS32(2, 0x00510000);
        // Registers 16 to 23 and 30 are stored as full 128-bit values, interleaved with other
        // setup, so their upper halves come back intact at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576, ctx->GetVec(19));
        ctx->SetS32(18, 0x00510000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560, ctx->GetVec(20));
        ctx->SetS32(18, ctx->GetS32(18) + unchecked((int)0x000007A9));
        // Register 19 keeps the incoming register 4 argument, because register 4 is overwritten
        // before every call; adding register 0, the MIPS zero register, is a plain copy, as in
        // every "+ GetU64(0)" move here.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // Address is 0x00510000 plus the sign-extended 0xFFFFA6A0, which is 0x0050A6A0; the loaded
        // word becomes the second argument of each sub_001C5470 call.
        ctx->SetS32(20, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0u))));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608, ctx->GetVec(17));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544, ctx->GetVec(21));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528, ctx->GetVec(22));
        // Register 21 will hold the mode mask and starts at zero; register 22, cleared just before
        // the first call, gates each group of mask updates.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496, ctx->GetVec(30));
        // Register 31 is saved here and reloaded just before OnReturn; in between, it is
        // overwritten before each call with a return address inside this function.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 480, ctx->GetU64(31));
        ctx->SetU64(31, 0x00319840);
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        // Five build steps follow, each calling sub_00248D10 into a buffer and then sub_001C5470
        // into the slot 16 bytes above it, with that buffer as third argument: buffers at 0, 80,
        // 160, 240 and 320 get third arguments of register 18 plus 0, -9, +6, +3 and -6.
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319850);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // The object built at offset 16 is the one the first mask update tests for bit 16, and it
        // is the last object cleaned up.
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 80));
        ctx->SetS32(6, (int)(ctx->GetS32(18) + unchecked((int)0xFFFFFFF7)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319864);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 96));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319874);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 160));
        ctx->SetS32(6, (int)(ctx->GetS32(18) + 6));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319888);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 176));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0031989C);
        // Register 30 keeps offset 176, the object the first test group reads.
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 240));
        ctx->SetS32(6, (int)(ctx->GetS32(18) + 3));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003198B0);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 256));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003198C4);
        // Register 23 keeps offset 256, the object the second test group reads.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(17, (int)(ctx->GetS32(29) + 320));
        ctx->SetS32(6, (int)(ctx->GetS32(18) + unchecked((int)0xFFFFFFFA)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003198D8);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 336));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003198EC);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        // Register 18 now points at the object at offset 336, replacing the address it held; the
        // later build uses its own constant.
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003198FC);
        ctx->SetS32(5, 16);
        // sub_001E2BA0 takes an object in register 4 and a bit value in register 5, and every test
        // here treats a nonzero register 2 as the bit being present.
        sub_001E2BA0(ctx, ram);
        var firstHasFlag16 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        if (!firstHasFlag16)
        {
            ctx->SetU64(31, 0x0031990C);
            ctx->SetS32(5, 1);
            sub_001E2BA0(ctx, ram);
            var firstHasFlag1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            if (!firstHasFlag1)
            {
                ctx->SetU64(31, 0x0031991C);
                ctx->SetS32(5, 32);
                sub_001E2BA0(ctx, ram);
                // Register 22 becomes 1 only when the object at 336 lacks bit 16 and the object at
                // 176 lacks both 1 and 32; any earlier hit leaves it 0 and skips the first mask
                // update.
                ctx->SetU64(22, ((ctx->GetU64(2) < 1ul) ? 1UL : 0UL));
            }
        }
        var firstNoMatch = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 400));
        if (!firstNoMatch)
        {
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(31, 0x00319934);
            ctx->SetS32(5, 16);
            sub_001E2BA0(ctx, ram);
            var baseHasFlag16 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 21 becomes 1 when the object at 16 has bit 16 or the object at 176 has bit
            // 2, and becomes 4 only when both tests fail.
            ctx->SetS32(21, 1);
            if (!baseHasFlag16)
            {
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00319948);
                ctx->SetS32(5, 2);
                sub_001E2BA0(ctx, ram);
                var firstHasFlag2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(21, 1);
                if (!firstHasFlag2)
                {
                    ctx->SetS32(21, 4);
                }
            }
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 400));
        }
        // Second group: a buffer at 400 is built from register 19 and 0x005107A6, and register 22
        // is cleared again. Then sub_00248C08 receives the buffers at 320 and 400, and the one at
        // 400 goes to sub_00248BE0 with 2 and is not used again.
        ctx->SetS32(6, 0x00510000);
        ctx->SetS32(6, ctx->GetS32(6) + unchecked((int)0x000007A6));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319970);
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 320));
        ctx->SetU64(31, 0x0031997C);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248C08(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319988);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 416));
        ctx->SetS32(6, (int)(ctx->GetS32(29) + 320));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0031999C);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // After the sub_00248C08 call, the buffer at 320 feeds a sub_001C5470 build at 416.
        // sub_001E2B48 then receives the objects at 336 and 416, and the one at 416 is passed
        // straight to sub_001E2B20 with 2.
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003199A8);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E2B48(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003199B4);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003199C0);
        ctx->SetS32(5, 16);
        // Tests mirror the first group: register 22 ends as 1 only if the object at 336 lacks bit
        // 16 and the object at 256 lacks both 8 and 32.
        sub_001E2BA0(ctx, ram);
        var combinedHasFlag16 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        if (!combinedHasFlag16)
        {
            ctx->SetU64(31, 0x003199D0);
            ctx->SetS32(5, 8);
            sub_001E2BA0(ctx, ram);
            var secondHasFlag8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            if (!secondHasFlag8)
            {
                ctx->SetU64(31, 0x003199E0);
                ctx->SetS32(5, 32);
                sub_001E2BA0(ctx, ram);
                ctx->SetU64(22, ((ctx->GetU64(2) < 1ul) ? 1UL : 0UL));
            }
        }
        var secondNoMatch = ctx->GetU64(22) == ctx->GetU64(0);
        // Register 4 is loaded with offset 96 ahead of the branch, and only the taken path uses
        // it.
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 96));
        if (!secondNoMatch)
        {
            ctx->SetU64(31, 0x003199F4);
            ctx->SetS32(5, 16);
            sub_001E2BA0(ctx, ram);
            // Bit 16 on the object at 96 ORs 2 into the mask; otherwise bit 4 on the object at 256
            // ORs 2 when present and 8 when absent. Example: a mask of 4 from the first update
            // plus a missing bit 4 gives 4 | 8 = 12.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(21, ctx->GetU64(21) | 0x2);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00319A08);
                ctx->SetS32(5, 4);
                sub_001E2BA0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(21, ctx->GetU64(21) | 0x8);
                }
                else
                {
                    ctx->SetU64(21, ctx->GetU64(21) | 0x2);
                }
            }
        }
        // The mask is zero only when neither update ran, and then the table is skipped and the
        // result is 0.
        var modeIsZero = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(21) + unchecked((int)0xFFFFFFFF))));
        var resolved = false;
        if (!modeIsZero)
        {
            // Register 3 holds the mask minus one, so the unsigned compare with 12 accepts masks 1
            // to 12 as indexes 0 to 11.
            ctx->SetU64(2, ((ctx->GetU64(3) < 12ul) ? 1UL : 0UL));
            var outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x004E0000);
            if (!outOfRange)
            {
                // The index is scaled by 4 and added to the table base, 0x004E0000 plus the
                // sign-extended 0xFFFF9340, which is 0x004D9340. Example: mask 4 gives index 3 and
                // offset 12, so the word at 0x004D934C is read.
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xFFFF9340)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));
                var target = ctx->GetU32(4);
                // The loaded word is compared with eight known addresses, each mapping to a result
                // code from 1 to 8 in register 16; the codes are not in address order, so
                // 0x00319A48 gives 7.
                switch (target)
                {
                    case 0x00319A40u:
                        ctx->SetS32(16, 1);
                        resolved = true;
                        break;
                    case 0x00319A48u:
                        ctx->SetS32(16, 7);
                        resolved = true;
                        break;
                    case 0x00319A50u:
                        ctx->SetS32(16, 8);
                        resolved = true;
                        break;
                    case 0x00319A58u:
                        ctx->SetS32(16, 2);
                        resolved = true;
                        break;
                    case 0x00319A60u:
                        ctx->SetS32(16, 3);
                        resolved = true;
                        break;
                    case 0x00319A68u:
                        ctx->SetS32(16, 6);
                        resolved = true;
                        break;
                    case 0x00319A70u:
                        ctx->SetS32(16, 4);
                        resolved = true;
                        break;
                    case 0x00319A78u:
                        ctx->SetS32(16, 5);
                        resolved = true;
                        break;
                    // This address matches but sets no code, so the result falls back to 0 as if
                    // no entry applied.
                    case 0x00319A80u:
                        break;
                    default:
                        // Any other address leaves through the dispatcher's indirect jump and
                        // returns at once, skipping the cleanup calls, the register reloads and
                        // the frame release below.
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
        }
        // Register 16 is zeroed when the mask was 0 or above 12, or when it mapped to the entry
        // that sets no code.
        if (!resolved)
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Cleanup alternates between giving the sub_001C5470 objects to sub_001E2B20 and the
        // sub_00248D10 buffers to sub_00248BE0, each with 2, working down from offset 336 to 0 in
        // reverse order of building.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319A90);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 320));
        ctx->SetU64(31, 0x00319A9C);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319AA8);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 240));
        ctx->SetU64(31, 0x00319AB4);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319AC0);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 160));
        ctx->SetU64(31, 0x00319ACC);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 96));
        ctx->SetU64(31, 0x00319AD8);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
        ctx->SetU64(31, 0x00319AE4);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        ctx->SetU64(31, 0x00319AF0);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00319AFC);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // The result code moves from register 16 to register 2 before register 16 is reloaded from
        // the frame.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496));
        // Register 31 regains its value from entry, and OnReturn receives it once the frame is
        // closed.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 480));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 640));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
