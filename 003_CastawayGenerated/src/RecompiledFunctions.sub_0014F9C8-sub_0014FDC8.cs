/*
 * Four routines work on a shared CpuContext register file and on emulated RAM through Ps2Memory.
 * Arguments pass in registers 4–8 and float register 12, and results come back in register 2 or
 * float register 0. The first routine counts its calls in a per-object counter; once the count
 * read on entry is at least 15, it walks an array of 12-byte entries. For each entry it picks a
 * function slot on an owner object, either by comparing float results or by trying up to three
 * lookups, and calls that slot indirectly; afterwards it either calls one more slot or adds its
 * float argument to a float at owner+88. The next two routines set an object's header fields and
 * zero the word pairs of three embedded blocks, the first continuing straight into the second. The
 * last releases stack and continues into another routine.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in register 4 and a float in float register 12. Saves registers
    /// 16–22 as 128-bit values, register 31 and float registers 20–23 in a 160-byte frame, and
    /// restores them before the normal return, so callers see them unchanged.
    /// </summary>
    public static void sub_0014F9C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the function returns before moving the
        // stack pointer, so there is no frame to unwind.
        if (RuntimeDispatcher.CheckEntry(0x0014F9C8u, ctx, ram))
            return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(18));
        // The next line copies the object pointer into register 18, which is saved in the frame
        // and used across all calls below; register 4 is reused as an argument for each call.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 152, (*ctx).GetFpuBits(23));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(22));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136, (*ctx).GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(20));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
        // Offset 24 holds the owner pointer; zero skips the whole body and only restores the saved
        // registers. Float register 23 keeps the float argument, because float register 12 is
        // reloaded for the calls below.
        bool ownerMissing = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetFpuBits(23, (*ctx).GetFpuBits(12));
        if (!ownerMissing)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 28));
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            (*ctx).SetU64(3, (ulong)((*ctx).GetS64(3) < 15 ? 1 : 0));
            // Offset 28 is a call counter: the old value is compared with 15 and old+1 is stored
            // before the test. With an old value of 14, 15 is stored and nothing more runs; with
            // 15, 16 is stored and the list pass runs.
            bool belowLimit = (*ctx).GetU64(3) != (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 28, (*ctx).GetU32(2));
            if (!belowLimit)
            {
                (*ctx).SetS32(2, 4849664);
                (*ctx).SetU64(31, 0x0014FA30ul);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1664));
                // The argument is a word read at offset 1664 from an address built in register 2.
                // The result is kept in register 21 and passed as the first argument to every
                // lookup in the loop and after it.
                sub_004111C0(ctx, ram);
                (*ctx).SetU64(21, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4));
                // Offsets 0 and 4 of the object are the begin and end pointers of an array of
                // 12-byte entries; equal pointers mean no entries, and the loop is skipped.
                bool listEmpty = (*ctx).GetU64(22) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 5308416);
                if (!listEmpty)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4));
                    // Each entry holds a word at +0 (register 20, later passed as the second
                    // argument to every slot call), a word at +4 that is tested for zero to choose
                    // a branch, and a packed word at +8 (register 19).
                    while (true)
                    {
                        (*ctx).SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8));
                        bool entryEmpty = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
                        // The packed word splits into its low 16 bits (register 17) and its
                        // arithmetically shifted high 16 bits (register 16); 0x00030005 gives 5
                        // and 3. Both float queries take register 21, the high half, the low half
                        // and the object's word at +20.
                        if (!entryEmpty)
                        {
                            (*ctx).SetU64(17, (*ctx).GetU64(19) & 65535);
                            (*ctx).SetS32(16, (*ctx).GetS32(19) >> 16);
                            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20));
                            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x0014FA70ul);
                            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            // The result in float 0 is kept in float register 21, and the next
                            // query's result goes to float register 20. Float register 22 receives
                            // a fixed bit pattern that serves as the threshold for every
                            // comparison below.
                            sub_00462A58(ctx, ram);
                            (*ctx).SetS32(1, 1036779520);
                            (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429);
                            (*ctx).SetFpuBits(22, (*ctx).GetU32(1));
                            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20));
                            (*ctx).SetFpuBits(21, (*ctx).GetFpuBits(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x0014FA94ul);
                            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                            sub_004629A8(ctx, ram);
                            (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(0));
                            (*ctx).SetU64(31, 0x0014FAA0ul);
                            (*ctx).F[12] = Ps2Float.Sub((*ctx).F[21], (*ctx).F[20]);
                            // sub_0035D6E8 takes float 12 and returns float 0; here it is applied
                            // to the difference f21 − f20, and its result is compared against the
                            // threshold in f22.
                            sub_0035D6E8(ctx, ram);
                            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[22], (*ctx).F[0]);
                            // Above the threshold, it is applied to f20 alone. At or below the
                            // threshold, the slot at 104 is chosen. Otherwise it is applied to
                            // f21: above the threshold picks the slot at 112, and anything else
                            // picks the slot at 96, with f20 reloaded into float 12 for both.
                            if ((*ctx).Cop1Condition)
                            {
                                (*ctx).SetU64(31, 0x0014FAB8ul);
                                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                                sub_0035D6E8(ctx, ram);
                                (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[22]);
                                if ((*ctx).Cop1Condition)
                                {
                                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                                    goto InvokeHandler104;
                                }
                                (*ctx).SetU64(31, 0x0014FAD0ul);
                                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(21));
                                sub_0035D6E8(ctx, ram);
                                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[22], (*ctx).F[0]);
                                bool notAbove = !(*ctx).Cop1Condition;
                                (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                                if (!notAbove)
                                {
                                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                                    (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 104));
                                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 112));
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 116));
                                    goto InvokeHandler;
                                }
                                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                                goto LoadHandler96;
                            }
                            (*ctx).SetU64(31, 0x0014FB0Cul);
                            (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                            sub_0035D6E8(ctx, ram);
                            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[22], (*ctx).F[0]);
                            // With the difference within the threshold, only f20 is tested. Within
                            // the threshold picks slot 104; above it picks slot 112, with f20
                            // reloaded into float 12.
                            bool withinRange = !(*ctx).Cop1Condition;
                            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                            if (withinRange)
                                goto LoadHandler104;
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                            (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 104));
                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 112));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 116));
                            goto InvokeHandler;
                        }
                        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20));
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x0014FB44ul);
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // An entry whose +4 word is zero is resolved by lookups. Up to three pairs
                        // of calls, each taking register 21 and the object's +20 word, yield two
                        // values that sub_00462BB8 checks together with the packed word and a zero
                        // fifth argument. The first nonzero check selects slot 96, 104 or 120, in
                        // that order.
                        sub_00463330(ctx, ram);
                        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x0014FB54ul);
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        sub_004631D0(ctx, ram);
                        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x0014FB6Cul);
                        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_00462BB8(ctx, ram);
                        // Nonzero means a match; the slot at 96 is then called with another fixed
                        // bit pattern in float 12.
                        bool firstMissed = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                        if (firstMissed)
                            goto TrySecond;
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                        (*ctx).SetS32(1, 1065353216);
                        (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
// The owner's word at +104 points to a table in which each slot is a signed 16-bit offset
// followed, 4 bytes later, by a function address. The offset is added to the owner pointer to form
// the first argument, so owner 0x1000 with offset −8 gives 0xFF8.
LoadHandler96:
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 104));
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 96));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 100));
InvokeHandler:
                        uint handler = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 0x0014FB94ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                        // After the indirect call, the array end pointer is read again from offset
                        // 4, so the loop bound uses the value current after the handler ran rather
                        // than the one read before the loop.
                        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4));
                        goto NextEntry;
// Second attempt, using sub_004633E0 and sub_00463280 in the same pattern; a match jumps into the
// slot-104 path.
TrySecond:
                        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20));
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x0014FBACul);
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_004633E0(ctx, ram);
                        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x0014FBBCul);
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        sub_00463280(ctx, ram);
                        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x0014FBD4ul);
                        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_00462BB8(ctx, ram);
                        // No match: register 16 is loaded with the +20 word again as the second
                        // argument for the third attempt.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20));
                            goto TryThird;
                        }
// Paths arriving from the float comparison at 92 enter below this load with register 6 already
// holding the owner.
LoadHandler104:
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
InvokeHandler104:
                        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 104));
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 104));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 108));
                        uint handler104 = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 0x0014FBF8ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(handler104, ctx, ram);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4));
                        goto NextEntry;
// Third attempt, reusing sub_004631D0 from the first. A match calls slot 120 with the fixed float
// bit pattern; no match leaves this entry without a call.
TryThird:
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x0014FC0Cul);
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_00463490(ctx, ram);
                        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x0014FC1Cul);
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        sub_004631D0(ctx, ram);
                        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x0014FC34ul);
                        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_00462BB8(ctx, ram);
                        bool thirdMissed = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                        if (!thirdMissed)
                        {
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                            (*ctx).SetS32(1, 1065353216);
                            (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 104));
                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 120));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 124));
                            uint handler120 = (*ctx).GetU32(3);
                            (*ctx).SetU64(31, 0x0014FC5Cul);
                            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                            RuntimeDispatcher.CallIndirect(handler120, ctx, ram);
                        }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4));
// Advance by one 12-byte entry. The loop stops only on exact equality with the end pointer, so the
// distance from begin to end must be a multiple of 12.
NextEntry:
                        (*ctx).SetS32(22, (*ctx).GetS32(22) + 12);
                        if ((*ctx).GetU64(22) == (*ctx).GetU64(2))
                            break;
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4));
                    }
                    (*ctx).SetS32(2, 5308416);
                }
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 19760);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 960));
                // A word at offset 960 from an address built from the constant in register 2 plus
                // 19760 gates the final step; nonzero goes straight to the accumulation on the
                // owner.
                if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                }
                else
                {
                    (*ctx).SetS32(1, 1036779520);
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429);
                    (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
                    (*ctx).SetS32(6, -65536);
                    (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                    (*ctx).SetU64(31, 0x0014FCA4ul);
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | 65535);
                    // With that word zero, sub_004593E8 is called with register 21, a second
                    // argument of 0, all ones in register 6 (−65536 sign-extended, ORed with
                    // 0xFFFF) and the threshold pattern in float 12. It is then called again with
                    // second argument 1; a nonzero result from either call leads to slot 136.
                    sub_004593E8(ctx, ram);
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                    }
                    else
                    {
                        (*ctx).SetS32(6, -65536);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 1);
                        (*ctx).SetU64(31, 0x0014FCC4ul);
                        (*ctx).SetU64(6, (*ctx).GetU64(6) | 65535);
                        sub_004593E8(ctx, ram);
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                        }
                        else
                        {
                            (*ctx).SetS32(5, -65536);
                            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x0014FCDCul);
                            (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535);
                            // As a last attempt, sub_004631D0 with an all-ones argument yields a
                            // value that sub_00462B48 checks with 0 and all ones. Zero falls
                            // through to the accumulation; nonzero calls slot 136.
                            sub_004631D0(ctx, ram);
                            (*ctx).SetS32(7, -65536);
                            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x0014FCF4ul);
                            (*ctx).SetU64(7, (*ctx).GetU64(7) | 65535);
                            sub_00462B48(ctx, ram);
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                            {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                                goto Accumulate;
                            }
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                        }
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 104));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 136));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 140));
                    uint handler136 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 0x0014FD14ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                    // Calling slot 136 ends the work without accumulating. Register 16 is restored
                    // right after, because the jump skips the restore at the common exit.
                    RuntimeDispatcher.CallIndirect(handler136, ctx, ram);
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
                    goto RestoreRest;
                }
// Adds the saved float argument (f23) to the float at owner+88 and stores it back; register 2
// holds the owner on both paths that reach here.
Accumulate:
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 88));
                (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[23]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 88, (*ctx).GetFpuBits(0));
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
// Reloads every value saved on entry and releases the 160-byte frame, so OnReturn receives the
// restored register 31.
RestoreRest:
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 152));
        (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 144));
        (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 136));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 128));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Sets up an object at register 4: word 0 is zeroed, words +4 and +8 are set to −1, and the
    /// block at +12 has its words at +12, +16 and +20 zeroed. Registers 5, 6 and 7 are set to +28,
    /// +44 and +64 before continuing into sub_0014FD8C.
    /// </summary>
    public static void sub_0014FD60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014FD60u, ctx, ram))
            return;

        (*ctx).SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (*ctx).GetS32(4) + 12);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4, (*ctx).GetU32(2));
        (*ctx).SetS32(5, (*ctx).GetS32(4) + 28);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 12, (*ctx).GetU32(0));
        (*ctx).SetS32(6, (*ctx).GetS32(4) + 44);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8, (*ctx).GetU32(0));
        (*ctx).SetS32(7, (*ctx).GetS32(4) + 64);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4, (*ctx).GetU32(0));
        // Register 31 is not reloaded, so sub_0014FD8C's OnReturn receives this function's own
        // return address. The −1 in register 2 is replaced by that routine's result.
        sub_0014FD8C(ctx, ram);
        return;
    }

    /// <summary>
    /// Expects the object in register 4 and three block addresses in registers 5–7. Zeroes the
    /// object's word at +28, byte at +60 and word at +64, and words +4 and +8 of each block, then
    /// leaves the object pointer in register 2. From sub_0014FD60 the blocks are +28, +44 and +64,
    /// so words +32, +36, +48, +52, +68 and +72 are cleared.
    /// </summary>
    public static void sub_0014FD8C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014FD8Cu, ctx, ram))
            return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 28, (*ctx).GetU32(0));
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 44, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 8, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 4, (*ctx).GetU32(0));
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(4) + 60, (byte)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 64, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 8, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4, (*ctx).GetU32(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Raises the stack pointer by 96 and continues into sub_0014FDD0 with register 31 unchanged,
    /// so that routine runs with the caller's return address and the raised stack pointer.
    /// </summary>
    public static void sub_0014FDC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014FDC8u, ctx, ram))
            return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        sub_0014FDD0(ctx, ram);
        return;
    }
}
