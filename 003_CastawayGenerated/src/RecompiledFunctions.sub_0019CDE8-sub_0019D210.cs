/*
 * Works on records and word arrays in emulated memory. Each method takes its arguments in
 * registers 4 to 7 and leaves its result in register 2, with register 0 reading as zero, so adding
 * it copies a register. sub_0019CEA0 fills a count at offset 16 and an array of entry pointers at
 * offset 28, then recurses into each entry. sub_0019D048 later walks that same pair, calls through
 * each entry and releases the array. Every method with a frame lowers register 29, saves register
 * 31 and any register from 16 up that it changes, and restores them before passing register 31 to
 * OnReturn.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Adds the word in register 5 to the array whose start, end and limit are the words at offsets
/// 144, 148 and 152 of the record in register 4. It returns that word in register 2 whether or not
/// it was added. Example: start 0x100, end 0x108, limit 0x110 and the word absent gives a store at
/// 0x108 and a new end of 0x10C.
/// </summary>
public static unsafe void sub_0019CDE8(Castaway.Core.CpuContext* ctx, byte* ram)
{
    // When the dispatcher's entry check reports true, the body is skipped and none of the frame or
    // register work below happens.
    if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0019CDE8, ctx, ram)) return;
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) - 48);
    // Register 16 is saved as a full 128-bit value before it is overwritten with the record
    // pointer, and it is reloaded from the same slot at exit.
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
    (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
    (*ctx).SetU64(31, 0x0019CE00ul);
    // The candidate word is kept in the frame so it survives the search and the slow path. It is
    // reread as the return value after both paths.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)0, (*ctx).GetU32(5));
    sub_0019CE60(ctx, ram);
    // sub_0019CE60 returns the word itself on a match and zero otherwise, so a nonzero result
    // means nothing is added.
    bool condition_0 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)0));
    if(!condition_0){
        (*ctx).SetS32(4, (int)(*ctx).GetS32(16) + 144);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)4));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)8));
        (*ctx).SetU64(2, ((*ctx).GetU64(5) < (*ctx).GetU64(2)) ? 1ul : 0ul);
        // The unsigned test end < limit decides whether one more word fits in place.
        bool condition_1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        if(condition_1){
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)148));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)0));
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)(*ctx).GetS32(2) + 4);
            // Both stores use the end value read before the update: the end grows by four and the
            // word lands at the old end.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)148, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)0, (*ctx).GetU32(4));
        } else {
            (*ctx).SetU64(31, 0x0019CE44ul);
            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // With no room left, sub_0019B928 gets the array header (record plus 144), the current
            // end, and the frame address of the word.
            sub_0019B928(ctx, ram);
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)0));
    }
    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) + 48);
    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
/// <summary>
/// Searches the words from offset 144 up to the end at offset 148 of the record in register 4 for
/// the value in register 5. Register 4 is overwritten with the end pointer so it can serve as the
/// loop bound.
/// </summary>
public static unsafe void sub_0019CE60(Castaway.Core.CpuContext* ctx, byte* ram)
{
    if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0019CE60, ctx, ram)) return;
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)148));
    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)144));
    // An empty range, with start equal to end, skips the loop and leaves condition_1 false, so the
    // result is zero.
    bool condition_0 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    bool condition_1 = false;
    if(!condition_0){
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)0));
        do{
            // The match test runs before the pointer advances, so a match on the last word is
            // caught even though the bound test then also holds. Example: words 7 and 9, searching
            // for 9, stop on the second pass with register 2 holding 9.
            condition_1 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
            (*ctx).SetS32(3, (int)(*ctx).GetS32(3) + 4);
            if(condition_1){
                break;
            }
            if((*ctx).GetU64(3) == (*ctx).GetU64(4)){
                break;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)0));
        } while(true);
    }
    if(!condition_1){
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    }
    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
/// <summary>
/// Stores register 4 at offset 12 of the record in register 5, then sets a count at offset 16 and
/// an array of that many words at offset 28. It repeats this for each array entry, passing this
/// record as register 4, so every entry holds the record that lists it at offset 12.
/// </summary>
public static unsafe void sub_0019CEA0(Castaway.Core.CpuContext* ctx, byte* ram)
{
    if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0019CEA0, ctx, ram)) return;
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) - 112);
    // Registers 16 to 20 and 31 are all saved in the 112-byte frame because each is reused across
    // the calls below.
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
    (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
    (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(19));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(20));
    Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)12, (*ctx).GetU32(4));
    (*ctx).SetU64(31, 0x0019CED0ul);
    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
    // sub_0019D900 gets the third argument, kept in register 18. A zero result selects the
    // fallback path below.
    sub_0019D900(ctx, ram);
    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    bool condition_0 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
    (*ctx).SetS32(16, 1);
    if(!condition_0){
        (*ctx).SetS32(20, 60);
        (*ctx).SetS32(19, 47);
        // Register 16 starts at 1 for the item from sub_0019D900 and gains one for each item from
        // sub_0019AE38, each call fed the previous item. The loop stops on a zero item, or on an
        // uncounted item whose first two bytes are 60 then 47. Example: one plain item followed by
        // one starting 60, 47 gives a count of 2.
        do{
            (*ctx).SetU64(31, 0x0019CEF0ul);
            sub_0019AE38(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if((*ctx).GetU64(4) == (*ctx).GetU64(0)){
                break;
            }
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + (uint)0));
            // A first byte of 60 is still counted unless the second byte is 47.
            if((*ctx).GetU64(2) != (*ctx).GetU64(20)){
                (*ctx).SetS32(16, (int)(*ctx).GetS32(16) + 1);
            } else {
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + (uint)1));
                bool condition_2 = (*ctx).GetU64(2) == (*ctx).GetU64(19);
                if(condition_2){
                    break;
                }
                (*ctx).SetS32(16, (int)(*ctx).GetS32(16) + 1);
            }
        } while(true);
        // The count is written only after the loop, and the allocation and walk below read it back
        // from offset 16.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)16, (*ctx).GetU32(16));
    } else {
        (*ctx).SetS32(7, 4915200);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetS32(7, (int)(*ctx).GetS32(7) + 14400);
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0019CF34ul);
        (*ctx).SetS32(6, 2);
        // Fallback: sub_0019B190 gets the source, the frame address, 2, and a fixed constant in
        // register 7. The count becomes 1 if it returns a positive value and 0 otherwise.
        sub_0019B190(ctx, ram);
        (*ctx).SetU64(16, ((*ctx).GetS64(0) < (*ctx).GetS64(2)) ? 1ul : 0ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)16, (*ctx).GetU32(16));
    }
    // A count of zero or less skips the allocation, so offset 28 keeps its previous value and the
    // walk below does not run.
    if(!((*ctx).GetS64(16) > 0L)){
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)16));
    } else {
        (*ctx).SetU64(31, 0x0019CF4Cul);
        (*ctx).SetS32(4, (int)(*ctx).GetU32(16) << 2);
        // sub_0019A7E0 receives a buffer sized at one word per entry (count 3 gives 12 bytes),
        // stored at offset 28 first, along with the count and the source in registers 5 and 6.
        sub_003C0418(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)16));
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0019CF60ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)28, (*ctx).GetU32(2));
        sub_0019A7E0(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)16));
    }
    bool condition_4 = (*ctx).GetS64(2) <= 0L;
    (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    if(!condition_4){
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)28));
        // For each index, the entry pointer is read from the array at offset 28, and the entry's
        // word at offset 4 becomes the third argument of the recursive call. The count and array
        // base are reread on each pass because the recursive call reuses registers 2 and 3.
        do{
            (*ctx).SetS32(2, (int)(*ctx).GetU32(16) << 2);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(16, (int)(*ctx).GetS32(16) + 1);
            (*ctx).SetS32(2, (int)(*ctx).GetS32(2) + (*ctx).GetS32(3));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)0));
            (*ctx).SetU64(31, 0x0019CF8Cul);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)4));
            sub_0019CEA0(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)16));
            (*ctx).SetU64(2, ((*ctx).GetS64(16) < (*ctx).GetS64(2)) ? 1ul : 0ul);
            if((*ctx).GetU64(2) == (*ctx).GetU64(0)){
                break;
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)28));
        } while(true);
    }
    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
    (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
    (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
    (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
    (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) + 112);
    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
/// <summary>
/// Gets a 36-byte block from sub_003C03B0, writes one fixed value at its offset 0 and another at
/// offset 32, and returns the block address plus 32.
/// </summary>
public static unsafe void sub_0019CFC0(Castaway.Core.CpuContext* ctx, byte* ram)
{
    if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0019CFC0, ctx, ram)) return;
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) - 48);
    (*ctx).SetS32(4, 36);
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
    Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
    (*ctx).SetU64(31, 0x0019CFDCul);
    (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
    sub_003C03B0(ctx, ram);
    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    (*ctx).SetS32(3, 4915200);
    (*ctx).SetS32(2, 4915200);
    (*ctx).SetS32(3, (int)(*ctx).GetS32(3) + 16232);
    (*ctx).SetS32(2, (int)(*ctx).GetS32(2) + 16552);
    (*ctx).SetS32(6, (int)(*ctx).GetS32(16) + 32);
    // The value stored at offset 32 is also used as a table address below: its halfword at 280 and
    // its word at 284 drive the indirect call.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)32, (*ctx).GetU32(3));
    bool condition_0 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)0, (*ctx).GetU32(2));
    bool condition_1 = true;
    // The indirect call happens only when register 5 is nonzero and the byte it points to, read
    // signed, is nonzero. In every other case offset 4 of the block is zeroed instead.
    if(!condition_0){
        (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + (uint)0));
        condition_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        if(!condition_1){
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)280));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)284));
            uint jalr_target_0 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0019D01Cul);
            (*ctx).SetS32(4, (int)(*ctx).GetS32(6) + (*ctx).GetS32(4));
            // The call gets block plus 32 plus the halfword adjustment in register 4, and the byte
            // address in register 5.
            Castaway.Core.RuntimeDispatcher.CallIndirect(jalr_target_0, ctx, ram);
        }
    }
    if(condition_1){
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)4, (*ctx).GetU32(0));
    }
    (*ctx).SetS32(2, (int)(*ctx).GetS32(16) + 32);
    (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
    // A zero block address gives a zero result rather than 32.
    if((*ctx).GetU64(16) == 0ul){
        (*ctx).SetU64(2, (*ctx).GetU64(0));
    }
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) + 48);
    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
/// <summary>
/// Stores a fixed value at offset 0 of the record in register 4 and calls through every non-null
/// entry of the array at offsets 16 and 28 with 3. It passes a nonzero array to sub_003C0540,
/// stores a second fixed value at offset 0, and hands the record to sub_003C0480 only when bit 0 of
/// register 5 is set.
/// </summary>
public static unsafe void sub_0019D048(Castaway.Core.CpuContext* ctx, byte* ram)
{
    if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0019D048, ctx, ram)) return;
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) - 80);
    (*ctx).SetS32(2, 4915200);
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
    (*ctx).SetS32(2, (int)(*ctx).GetS32(2) + 16744);
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
    (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
    (*ctx).SetS32(18, 4915200);
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
    Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)0, (*ctx).GetU64(31));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)0, (*ctx).GetU32(2));
    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)16));
    // A count of zero or less skips both the entry calls and the array release.
    bool condition_0 = (*ctx).GetS64(3) <= 0L;
    (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
    if(!condition_0){
        bool condition_1 = (*ctx).GetS64(3) <= 0L;
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if(!condition_1){
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)28));
            do{
                (*ctx).SetS32(2, (int)(*ctx).GetU32(16) << 2);
                (*ctx).SetS32(2, (int)(*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)0));
                // Null entries are skipped, but the index still advances. Each entry's first word
                // is a table: its halfword at 8 is added to the entry address, and its word at 12
                // is the call target.
                bool condition_2 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, 3);
                if(!condition_2){
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)0));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)8));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)12));
                    uint jalr_target_0 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 0x0019D0B8ul);
                    (*ctx).SetS32(4, (int)(*ctx).GetS32(6) + (*ctx).GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(jalr_target_0, ctx, ram);
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)16));
                (*ctx).SetS32(16, (int)(*ctx).GetS32(16) + 1);
                (*ctx).SetU64(2, ((*ctx).GetS64(16) < (*ctx).GetS64(2)) ? 1ul : 0ul);
                // The count is reread after each call, so the bound is whatever offset 16 holds at
                // that moment.
                if((*ctx).GetU64(2) == (*ctx).GetU64(0)){
                    break;
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)28));
            } while(true);
        }
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)28));
        // The array is released only when its pointer is nonzero. The count and pointer fields are
        // not cleared here.
        bool condition_3 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)(*ctx).GetS32(18) + 18736);
        if(!condition_3){
            (*ctx).SetU64(31, 0x0019D0E0ul);
            sub_003C0540(ctx, ram);
        }
    }
    (*ctx).SetS32(2, (int)(*ctx).GetS32(18) + 18736);
    (*ctx).SetU64(3, (*ctx).GetU64(19) & 1ul);
    // Bit 0 of the second argument was kept in register 19 across the calls. An odd value such as
    // 3 passes the record on, while 2 does not.
    bool condition_4 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)0, (*ctx).GetU32(2));
    if(!condition_4){
        (*ctx).SetU64(31, 0x0019D0F8ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003C0480(ctx, ram);
    }
    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
    (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
    (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) + 80);
    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
/// <summary>
/// Has no body besides the entry check and the return through register 31.
/// </summary>
public static unsafe void sub_0019D118(Castaway.Core.CpuContext* ctx, byte* ram)
{
    if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0019D118, ctx, ram)) return;
    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
/// <summary>
/// Zeroes offset 24 of the object in register 5, then calls through the table at its offset 0. The
/// halfword at 32 is added to the object address for register 5, the word at 36 is the target, and
/// register 4 passes through unchanged. Returns the first argument, kept in register 16 across the
/// call.
/// </summary>
public static unsafe void sub_0019D120(Castaway.Core.CpuContext* ctx, byte* ram)
{
    if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0019D120, ctx, ram)) return;
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) - 32);
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
    Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)0, (*ctx).GetU64(31));
    (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 24u, (*ctx).GetU32(0));
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)0));
    (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)32));
    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)36));
    uint jalr_target_0 = (*ctx).GetU32(6);
    (*ctx).SetU64(31, 0x0019D148ul);
    (*ctx).SetS32(5, (int)(*ctx).GetS32(5) + (*ctx).GetS32(3));
    Castaway.Core.RuntimeDispatcher.CallIndirect(jalr_target_0, ctx, ram);
    (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)0));
    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) + 32);
    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
/// <summary>
/// Fills the two-word buffer in register 4 and returns its address. sub_0019DA60 and then
/// sub_0019B000 each get the words at offsets 4 and 24 of the record in register 5, a fixed address
/// and 128. Only if both return positive does the pair hold those two addresses and offset 24 grow
/// by one.
/// </summary>
public static unsafe void sub_0019D160(Castaway.Core.CpuContext* ctx, byte* ram)
{
    if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0019D160, ctx, ram)) return;
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) - 96);
    (*ctx).SetS32(2, 5308416);
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
    (*ctx).SetS32(7, 128);
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
    (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(19));
    (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
    (*ctx).SetS32(19, (int)(*ctx).GetS32(2) + -408);
    Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
    (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)4));
    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)24));
    // The zeroed pair in the frame's first eight bytes is the result whenever either call does not
    // return a positive value.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)0, (*ctx).GetU32(0));
    (*ctx).SetU64(31, 0x0019D1A4ul);
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)4, (*ctx).GetU32(0));
    sub_0019DA60(ctx, ram);
    // A result of zero or less from sub_0019DA60 skips sub_0019B000 entirely.
    bool condition_0 = (*ctx).GetS64(2) <= 0L;
    (*ctx).SetS32(2, 5308416);
    if(!condition_0){
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)4));
        (*ctx).SetS32(17, (int)(*ctx).GetS32(2) + -280);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)24));
        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0019D1C4ul);
        (*ctx).SetS32(7, 128);
        sub_0019B000(ctx, ram);
        if((*ctx).GetS64(2) > 0L){
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)24));
            // Example: with offset 24 holding 5 and both calls positive, it becomes 6, and the
            // pair holds the two addresses that were passed as register 6.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)0, (*ctx).GetU32(19));
            (*ctx).SetS32(2, (int)(*ctx).GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)4, (*ctx).GetU32(17));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)24, (*ctx).GetU32(2));
        }
    }
    // The left and right halves together move eight bytes from the frame into the result buffer
    // without needing either address to be 8-byte aligned.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + (uint)7);
    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + (uint)0);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(18) + (uint)7);
    (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(18) + (uint)0);
    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
    (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
    (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
    (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
    (*ctx).SetS32(29, (int)(*ctx).GetS32(29) + 96);
    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
/// <summary>
/// Like sub_0019D118, this only performs the entry check and returns through register 31.
/// </summary>
public static unsafe void sub_0019D210(Castaway.Core.CpuContext* ctx, byte* ram)
{
    if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0019D210, ctx, ram)) return;
    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
}
