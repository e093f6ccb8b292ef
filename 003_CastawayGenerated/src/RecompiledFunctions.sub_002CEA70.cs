/*
 * Works on a structure whose address arrives in register 4, calling a fixed series of routines on
 * its fields and sub-blocks. Registers follow the MIPS convention: 4 to 8 carry arguments, 2
 * carries results, 29 is the stack pointer and 31 the return address. Registers 16 to 23 and 30
 * survive calls, so the structure pointer and other values needed later are kept there. A 160-byte
 * frame holds the caller's copies of those registers from entry until just before the return. When
 * the word at offset 0 is zero, the calls driven by offsets 4 to 36 are skipped.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002CEA70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method ends before the frame is
        // built and changes nothing.
        if (RuntimeDispatcher.CheckEntry(0x002CEA70u, ctx, ram)) return;
        // Offsets 16 to 143 take nine 128-bit saves, 144 takes register 16, and offset 0 takes the
        // 64-bit return address.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // Register 17 keeps the structure pointer for the whole body; adding register 0, which is
        // always zero, is a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 14504);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        ctx->SetS32(3, ctx->GetS32(3) + 13792);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        // Keeps the second argument; only its low bit is used later.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        ctx->SetS32(4, ctx->GetS32(17) + 876);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Offset 132 written here is overwritten near the end with a different value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(2));
        // Register 31 is loaded before every call; the caller's value, saved at offset 0, is
        // restored before returning.
        ctx->SetU64(31, 2943684UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(3));
        sub_002E9480(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool isActive = ctx->GetU64(2) != ctx->GetU64(0);
        // Set before the branch so the read at offset 20256 below finds this value whether or not
        // the guarded block runs.
        ctx->SetS32(2, 5308416);
        if (isActive) {
        // Three calls, each given the word at offset 4, 8 or 12 and the address 40, 56 or 72 bytes
        // into the structure.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(31, 2943708UL);
        ctx->SetS32(5, ctx->GetS32(17) + 40);
        sub_0027B450(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetU64(31, 2943720UL);
        ctx->SetS32(5, ctx->GetS32(17) + 56);
        sub_0027B820(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetU64(31, 2943732UL);
        ctx->SetS32(5, ctx->GetS32(17) + 72);
        sub_0027BB08(ctx, ram);
        // The sub-block at 88 counts as set when its word at offset 96 or its first word is
        // nonzero. Example: words 0 and 5 make the flag in register 4 equal 1, and two zeros leave
        // it 0.
        ctx->SetS32(3, ctx->GetS32(17) + 88);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool firstSet = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 5 keeps the sub-block address as the second argument even after register 3
        // moves on to 104.
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (!firstSet) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(4, 1);
        }
        bool firstEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(17) + 104);
        if (!firstEmpty) {
        ctx->SetU64(31, 2943784UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        sub_002807D8(ctx, ram);
        // Reloaded because the call may change register 3, which the next test reads.
        ctx->SetS32(3, ctx->GetS32(17) + 104);
        }
        // Same test on the sub-block at 104, using its words at 112 and 104; if set, the next
        // routine gets the word at offset 20 and that sub-block.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool secondSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (!secondSet) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(4, 1);
        }
        // Each of the words at offsets 24, 28, 32 and 36 is tested for zero; a nonzero one goes
        // with the word at offset 124 to its own routine. The next word is loaded on both paths so
        // the following test sees it.
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        } else {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        ctx->SetU64(31, 2943836UL);
        sub_0027C518(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        } else {
        ctx->SetU64(31, 2943856UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        sub_00280B68(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
        } else {
        ctx->SetU64(31, 2943876UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        sub_0027A488(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        } else {
        ctx->SetU64(31, 2943896UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        sub_0027A7C8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        }
        ctx->SetS32(2, 5308416);
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
        ctx->SetU64(31, 2943916UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        sub_0027B058(ctx, ram);
        // Reset after this call too, since the callee may leave another value in register 2.
        ctx->SetS32(2, 5308416);
        }
        }
        ctx->SetS32(5, 71);
        ctx->SetU64(31, 2943932UL);
        // The first argument is a word 20256 bytes past the value in register 2; the second is 71.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        sub_00277398(ctx, ram);
        ctx->SetU64(31, 2943940UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u));
        sub_00279AB8(ctx, ram);
        ctx->SetU64(31, 2943948UL);
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        // The previous call's result becomes the first argument, with the structure address plus
        // 128 as the second.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 4640);
        ctx->SetU64(31, 2943968UL);
        ctx->SetS32(5, ctx->GetS32(17) + 128);
        sub_002803B0(ctx, ram);
        ctx->SetU64(31, 2943976UL);
        sub_0017B920(ctx, ram);
        ctx->SetS32(3, 4849664);
        // The unsigned 32-bit addition wraps: 4849664 plus 4294941752 gives 4824120, which is
        // 25544 below the base.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941752u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // Subtracting 1 and then comparing unsigned below 3 accepts only 1, 2 and 3; zero becomes
        // -1, which compares as a huge unsigned value and fails.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 3 ? 1 : 0)));
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (inRange) {
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 4664);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2944024UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00279D38(ctx, ram);
        }
        ctx->SetS32(4, 1);
        ctx->SetU64(31, 2944036UL);
        // Register 16 points 552 bytes in; its offset 320, structure offset 872, is read after the
        // next two calls.
        ctx->SetS32(16, ctx->GetS32(17) + 552);
        sub_002A0268(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 904);
        ctx->SetU64(31, 2944048UL);
        ctx->SetS32(5, 2);
        sub_002BB530(ctx, ram);
        // Both paths leave this slot at zero.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
        if (ctx->GetU64(6) == ctx->GetU64(0)) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320u, ctx->GetU32(0));
        } else {
        // Calls through a table: the object's word at 132 points to an entry whose signed halfword
        // at +8 is added to the object pointer in register 4 and whose word at +12 is the target.
        // Example: a halfword of -4 passes the object address minus 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
        ctx->SetS32(5, 3);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        var t0_3 = ctx->GetU32(3);
        ctx->SetU64(31, 2944084UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0_3, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320u, ctx->GetU32(0));
        }
        ctx->SetS32(4, ctx->GetS32(17) + 700);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 2944104UL);
        // Kept in a preserved register so the final check still has it after the calls in between.
        ctx->SetU64(30, ctx->GetU64(18) & 1);
        sub_00279E18(ctx, ram);
        ctx->SetS32(21, ctx->GetS32(17) + 172);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2944120UL);
        ctx->SetS32(5, 2);
        sub_002BB530(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(17) + 156);
        ctx->SetS32(2, ctx->GetS32(17) + 360);
        ctx->SetS32(20, ctx->GetS32(17) + 148);
        ctx->SetS32(22, ctx->GetS32(17) + 140);
        ctx->SetS32(23, 4980736);
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        bool atEnd = ctx->GetU64(2) == ctx->GetU64(16);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!atEnd) {
        // Walks 16-byte entries backward from offset 536 to offset 360. The test compares against
        // the entry just processed, so 360 is included: (536 - 360) / 16 + 1 = 12 calls.
        ctx->SetS32(16, ctx->GetS32(16) + -16);
        bool more;
        do {
        ctx->SetU64(31, 2944168UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002E4748(ctx, ram);
        more = ctx->GetU64(18) != ctx->GetU64(16);
        ctx->SetS32(16, ctx->GetS32(16) + -16);
        } while (more);
        }
        }
        // Registers 21, 19, 20 and 22 were set before the loop to offsets 172, 156, 148 and 140;
        // each call also gets 2.
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 2944196UL);
        ctx->SetS32(5, 2);
        sub_00279E18(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2944208UL);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2944220UL);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 2944232UL);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(23) + -2192);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(2));
        // Runs only when the second argument was odd, with the structure address as the sole
        // argument.
        if (ctx->GetU64(30) != ctx->GetU64(0)) {
        ctx->SetU64(31, 2944252UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        }
        // Reads back each saved register from its entry slot, then releases the 160 bytes before
        // handing the restored return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
