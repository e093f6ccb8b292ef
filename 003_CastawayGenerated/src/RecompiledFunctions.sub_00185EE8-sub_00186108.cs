/*
 * Recompiled MIPS routines that manage fixed pointer lists inside large objects, each list kept as
 * a 32-bit count followed directly by a word array (for example, count at base+175392 and array at
 * base+175396). sub_00186108 drains four lists of one object, from the last entry to the first.
 * For each entry it calls a function found through that entry and clears the slot, then it zeroes
 * the list's count. sub_00185EE8 takes a target object in a0 and a handle in a1, drains the target
 * through sub_00186108, and walks a further list on the object returned by sub_00195F68. It then
 * moves three lists from that source into the target and zeroes the source counts. sub_00186100
 * drops a 96-byte frame and continues into sub_00186108.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS Address: 0x00185ee8
    /// </summary>
    public static void sub_00185EE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this address, the whole body is skipped,
        // including the prologue, so no stack frame is built.
        if (RuntimeDispatcher.CheckEntry(0x00185EE8, ctx, ram))
            return;

        // Prologue
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // The 80-byte frame keeps ra at sp+0 and the full 128-bit s3, s2, s1 and s0 at sp+16, +32,
        // +48 and +64, and the epilogue reloads them from the same slots. The additions of
        // register 0, the MIPS zero register, are plain copies: s0 takes a1 and s2 takes a0.
        Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        
        // A zero a1 skips all work. The flag is computed before ra is stored because the store
        // must happen on both paths, so the shared epilogue can always reload ra.
        bool temp_0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        if (!temp_0)
        {
            (*ctx).SetU64(31, 0x00185F14);
            // Called with a0 and a1 still holding this routine's own arguments.
            sub_00195FE8(ctx, ram);
            
            (*ctx).SetU64(31, 0x00185F1C);
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // Empties the target's lists and zeroes their counts before anything is moved in. The
            // copy loops below write from slot 0 and add one to the target count per entry, so
            // they need those counts to start at zero; a leftover count of 3 plus 2 moved entries
            // would read 5.
            sub_00186108(ctx, ram);
            
            (*ctx).SetU64(31, 0x00185F24);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // The result in v0 becomes s3, the source object. Source fields below are addressed as
            // s3 + 0x28000 (131072 | 32768 = 163840) plus an offset, so the count at 22140 sits at
            // s3+185980.
            sub_00195F68(ctx, ram);
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, 131072);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)32768);
            (*ctx).SetS32(2, (*ctx).GetS32(19) + (*ctx).GetS32(2));
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 22140u));
            (*ctx).SetS32(17, (*ctx).GetS32(3) + -1);
            
            // The index s1 is count minus one, so an empty list (count 0) gives -1 and skips the
            // loop. Otherwise s0 starts at the last slot, s3 + 177788 + 4*s1; with count 3 it
            // starts at s3+177796 and visits slots 2, 1 and 0.
            bool temp_1 = (*ctx).GetS64(17) < 0;
            (*ctx).SetS32(2, 131072);
            if (!temp_1)
            {
                (*ctx).SetS32(3, (int)(*ctx).GetU32(17) << 2);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)46716);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(16, (*ctx).GetS32(3) + (*ctx).GetS32(19));
                bool temp_2;
                do
                {
                    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
                    // Clears the word at offset 28 of the entry before both calls receive it with
                    // a0 = target and a1 = entry.
                    Write32(ctx, ram, (*ctx).GetU32(2) + 28u, (*ctx).GetU32(0));
                    (*ctx).SetU64(31, 0x00185F70);
                    (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
                    // The entry is reloaded from its slot before each call, because the loop state
                    // lives only in s0, s1 and s2 while argument registers can be changed by the
                    // callee.
                    sub_001864E0(ctx, ram);
                    
                    (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
                    (*ctx).SetU64(31, 0x00185F7C);
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    sub_001963F0(ctx, ram);
                    
                    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + -4);
                    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 116u));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)8192);
                    // After both calls, bit 0x2000 (8192) is set in the entry's word at offset
                    // 116. The entry is re-read from the slot, and s0 has already stepped back 4
                    // bytes to the previous slot.
                    Write32(ctx, ram, (*ctx).GetU32(3) + 116u, (*ctx).GetU32(2));
                    // Continues while the decremented index is zero or more, so the loop runs
                    // count times.
                    temp_2 = (*ctx).GetS64(17) >= 0;
                } while (temp_2);
            }
            
            (*ctx).SetS32(3, 131072);
            (*ctx).SetU64(3, (*ctx).GetU64(3) | (ulong)32768);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(3));
            (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(4) + 11552u));
            
            // The source count is at s3+175392 (163840 + 11552), and its array follows at +175396
            // (131072 | 44324). A zero or negative count skips the loop, and s1, the moved-entry
            // counter, is reset either way.
            bool temp_3 = (*ctx).GetS64(2) <= 0;
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!temp_3)
            {
                (*ctx).SetS32(2, 131072);
                (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)44324);
                (*ctx).SetS32(6, (*ctx).GetS32(18) + (*ctx).GetS32(3));
                (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(2));
                (*ctx).SetS32(5, (*ctx).GetS32(18) + (*ctx).GetS32(2));
                bool temp_4;
                do
                {
                    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(4) + 0u));
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                    // Moves source slot i to target slot i at s2+175396+4*i, then clears the
                    // source slot so the entry no longer appears in the source array.
                    Write32(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU32(2));
                    Write32(ctx, ram, (*ctx).GetU32(4) + 0u, (*ctx).GetU32(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(6) + 11552u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    // The target count at s2+175392 grows by one per moved entry. a3 and a2 hold
                    // the source and target bases plus 0x28000.
                    Write32(ctx, ram, (*ctx).GetU32(6) + 11552u, (*ctx).GetU32(2));
                    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(7) + 11552u));
                    (*ctx).SetU64(3, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(3) ? 1 : 0));
                    // Repeats while the moved count is below the source count, which is re-read
                    // every pass. With 2 entries the test sees s1 = 1 (continue) and then s1 = 2
                    // (stop).
                    temp_4 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                } while (temp_4);
            }
            
            (*ctx).SetS32(3, 131072);
            (*ctx).SetU64(3, (*ctx).GetU64(3) | (ulong)32768);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(3));
            (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(4) + 11756u));
            
            // Same move for the list whose count is at +175596 (163840 + 11756) and whose array is
            // at +175600 (131072 | 44528).
            bool temp_5 = (*ctx).GetS64(2) <= 0;
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!temp_5)
            {
                (*ctx).SetS32(2, 131072);
                (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)44528);
                (*ctx).SetS32(6, (*ctx).GetS32(18) + (*ctx).GetS32(3));
                (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(2));
                (*ctx).SetS32(5, (*ctx).GetS32(18) + (*ctx).GetS32(2));
                bool temp_6;
                do
                {
                    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(4) + 0u));
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                    // a1 and a0 start at the target and source array bases and step by 4 together,
                    // so slot indexes match on both sides.
                    Write32(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU32(2));
                    Write32(ctx, ram, (*ctx).GetU32(4) + 0u, (*ctx).GetU32(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(6) + 11756u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    Write32(ctx, ram, (*ctx).GetU32(6) + 11756u, (*ctx).GetU32(2));
                    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(7) + 11756u));
                    (*ctx).SetU64(3, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(3) ? 1 : 0));
                    temp_6 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                } while (temp_6);
            }
            
            (*ctx).SetS32(2, 131072);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)32768);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(2));
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(4) + 12204u));
            
            // Third list: count at +176044 (163840 + 12204) and array at +176048 (131072 | 44976).
            // a2 is set before v0 is reloaded, so it is built from 0x28000 and points at the
            // target count base.
            bool temp_7 = (*ctx).GetS64(3) <= 0;
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!temp_7)
            {
                (*ctx).SetS32(6, (*ctx).GetS32(18) + (*ctx).GetS32(2));
                (*ctx).SetS32(2, 131072);
                (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)44976);
                (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(2));
                (*ctx).SetS32(5, (*ctx).GetS32(18) + (*ctx).GetS32(2));
                bool temp_8;
                do
                {
                    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(4) + 0u));
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                    Write32(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU32(2));
                    Write32(ctx, ram, (*ctx).GetU32(4) + 0u, (*ctx).GetU32(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(6) + 12204u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(7) + 12204u));
                    (*ctx).SetU64(3, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(3) ? 1 : 0));
                    temp_8 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    // Here the incremented target count is stored after the loop test. The test
                    // reads the source count through a3, not the target count.
                    Write32(ctx, ram, (*ctx).GetU32(6) + 12204u, (*ctx).GetU32(2));
                } while (temp_8);
            }
            
            (*ctx).SetS32(16, 131072);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(16, (*ctx).GetU64(16) | (ulong)32768);
            (*ctx).SetS32(2, (*ctx).GetS32(19) + (*ctx).GetS32(16));
            // Resets the four source counts at s3+0x28000 plus 22140, 11552, 11756 and 12204, then
            // calls sub_004525B8 with a0 = s3.
            Write32(ctx, ram, (*ctx).GetU32(2) + 22140u, (*ctx).GetU32(0));
            Write32(ctx, ram, (*ctx).GetU32(2) + 11552u, (*ctx).GetU32(0));
            Write32(ctx, ram, (*ctx).GetU32(2) + 11756u, (*ctx).GetU32(0));
            (*ctx).SetU64(31, 0x001860D8);
            Write32(ctx, ram, (*ctx).GetU32(2) + 12204u, (*ctx).GetU32(0));
            // ra is set before the last count store, following MIPS delay-slot order, but the
            // store still completes before sub_004525B8 runs.
            sub_004525B8(ctx, ram);
            
            (*ctx).SetS32(16, (*ctx).GetS32(18) + (*ctx).GetS32(16));
            // Finally zeroes the target word at s2+175376 (163840 + 11536).
            Write32(ctx, ram, (*ctx).GetU32(16) + 11536u, (*ctx).GetU32(0));
        }
        
        // Epilogue
        (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // Reports the return with ra reloaded from sp+0, after sp is raised by the same 80 bytes
        // taken in the prologue.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// MIPS Address: 0x00186100
    /// </summary>
    public static void sub_00186100(CpuContext* ctx, byte* ram)
    {
        // Unless the dispatcher handles this address, the routine adds 96 to sp, dropping a
        // 96-byte frame, and runs sub_00186108 with the registers as they stand. It has no return
        // handling of its own; the OnReturn in sub_00186108 ends it, using the ra present on
        // entry.
        if (RuntimeDispatcher.CheckEntry(0x00186100, ctx, ram))
            return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        sub_00186108(ctx, ram);
    }
    /// <summary>
    /// MIPS Address: 0x00186108
    /// </summary>
    public static void sub_00186108(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00186108, ctx, ram))
            return;

        // Prologue
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(2, 131072);
        // The 64-byte frame keeps ra at sp+0 and the 128-bit s2, s1 and s0 at +16, +32 and +48. s2
        // takes a0, the object whose lists are drained.
        Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)46688);
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        
        (*ctx).SetU64(31, 0x00186130);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(2));
        // sub_003DD0C0 is called twice before any list is walked: first with a0 = s2+177760
        // (131072 | 46688), then with s2+177772 (131072 | 46700).
        sub_003DD0C0(ctx, ram);
        
        (*ctx).SetS32(4, 131072);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | (ulong)46700);
        (*ctx).SetU64(31, 0x00186140);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        sub_003DD0C0(ctx, ram);
        
        (*ctx).SetS32(2, 131072);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)32768);
        (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 12160u));
        (*ctx).SetS32(16, (*ctx).GetS32(3) + -1);
        
        // First list: count at s2+176000 (163840 + 12160) and array at +176004 (131072 | 44932).
        // s0 counts down from count-1 while s1 starts at the last slot; a count of 0 gives -1 and
        // skips the loop.
        bool temp_0 = (*ctx).GetS64(16) < 0;
        (*ctx).SetS32(2, 131072);
        if (!temp_0)
        {
            (*ctx).SetS32(3, (int)(*ctx).GetU32(16) << 2);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)44932);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(17, (*ctx).GetS32(3) + (*ctx).GetS32(18));
            bool temp_1;
            do
            {
                (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
                (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                // Each entry's first word points to a record. The signed 16-bit value at +8 is
                // added to the entry pointer to form a0, and the word at +12 is the address called
                // through the dispatcher. An entry at 0x500000 with -16 at +8 passes a0 =
                // 0x4FFFF0.
                uint AddressRA = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x0018618C);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(AddressRA, ctx, ram);
                
                // The slot is cleared only after the call returns, so the called code still finds
                // the entry in the array. s1 then steps back to the previous slot.
                Write32(ctx, ram, (*ctx).GetU32(17) + 0u, (*ctx).GetU32(0));
                temp_1 = (*ctx).GetS64(16) >= 0;
                (*ctx).SetS32(17, (*ctx).GetS32(17) + -4);
            } while (temp_1);
        }
        
        (*ctx).SetS32(2, 131072);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)32768);
        (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 11552u));
        (*ctx).SetS32(16, (*ctx).GetS32(3) + -1);
        
        bool temp_2 = (*ctx).GetS64(16) < 0;
        // The 12160 count is zeroed only after its loop has finished, and at the same time the
        // 11552 count at +175392 is loaded for the next list.
        Write32(ctx, ram, (*ctx).GetU32(2) + 12160u, (*ctx).GetU32(0));
        // Second list, array at +175396 (131072 | 44324), walked and called the same way.
        if (!temp_2)
        {
            (*ctx).SetS32(2, 131072);
            (*ctx).SetS32(3, (int)(*ctx).GetU32(16) << 2);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)44324);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(17, (*ctx).GetS32(3) + (*ctx).GetS32(18));
            bool temp_3;
            do
            {
                (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
                (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                uint AddressRA = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x001861E4);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(AddressRA, ctx, ram);
                
                Write32(ctx, ram, (*ctx).GetU32(17) + 0u, (*ctx).GetU32(0));
                temp_3 = (*ctx).GetS64(16) >= 0;
                (*ctx).SetS32(17, (*ctx).GetS32(17) + -4);
            } while (temp_3);
        }
        
        (*ctx).SetS32(2, 131072);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)32768);
        (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 11756u));
        (*ctx).SetS32(16, (*ctx).GetS32(3) + -1);
        
        bool temp_4 = (*ctx).GetS64(16) < 0;
        // Zeroes the 11552 count. The third list uses its count at +175596 and its array at
        // +175600 (131072 | 44528).
        Write32(ctx, ram, (*ctx).GetU32(2) + 11552u, (*ctx).GetU32(0));
        if (!temp_4)
        {
            (*ctx).SetS32(2, 131072);
            (*ctx).SetS32(3, (int)(*ctx).GetU32(16) << 2);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)44528);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(17, (*ctx).GetS32(3) + (*ctx).GetS32(18));
            bool temp_5;
            do
            {
                (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
                (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                uint AddressRA = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x0018623C);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(AddressRA, ctx, ram);
                
                Write32(ctx, ram, (*ctx).GetU32(17) + 0u, (*ctx).GetU32(0));
                temp_5 = (*ctx).GetS64(16) >= 0;
                (*ctx).SetS32(17, (*ctx).GetS32(17) + -4);
            } while (temp_5);
        }
        
        (*ctx).SetS32(2, 131072);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)32768);
        (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 12204u));
        (*ctx).SetS32(16, (*ctx).GetS32(3) + -1);
        
        bool temp_6 = (*ctx).GetS64(16) < 0;
        // Zeroes the 11756 count. The last list uses its count at +176044 and its array at +176048
        // (131072 | 44976).
        Write32(ctx, ram, (*ctx).GetU32(2) + 11756u, (*ctx).GetU32(0));
        if (!temp_6)
        {
            (*ctx).SetS32(2, 131072);
            (*ctx).SetS32(3, (int)(*ctx).GetU32(16) << 2);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)44976);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(17, (*ctx).GetS32(3) + (*ctx).GetS32(18));
            bool temp_7;
            do
            {
                (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
                (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                uint AddressRA = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x00186294);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(AddressRA, ctx, ram);
                
                Write32(ctx, ram, (*ctx).GetU32(17) + 0u, (*ctx).GetU32(0));
                temp_7 = (*ctx).GetS64(16) >= 0;
                (*ctx).SetS32(17, (*ctx).GetS32(17) + -4);
            } while (temp_7);
        }
        
        (*ctx).SetS32(2, 131072);
        (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)32768);
        (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // Zeroes the 12204 count. The saved registers and ra are already reloaded at this point,
        // so only the sp adjustment and the return remain.
        Write32(ctx, ram, (*ctx).GetU32(2) + 12204u, (*ctx).GetU32(0));
        
        // Epilogue
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // Pops the 64-byte frame and reports the return with ra reloaded from sp+0.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
