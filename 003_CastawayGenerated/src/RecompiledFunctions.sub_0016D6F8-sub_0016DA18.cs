/*
 * Three routines run against a guest CPU context and RAM, using the standard MIPS register roles:
 * register 29 is the stack pointer, register 31 the return address, registers 4–7 carry arguments,
 * register 2 carries results and register 0 reads as zero. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run at all. sub_0016D6F8 makes sure the object pointer
 * at offset 4 of its argument structure is filled in, creating it through two calls if it is zero,
 * then copies settings and a 12-byte block into it and clears several global words. sub_0016D810
 * sizes an array of 20-byte entries from two float-scaled counts and fills it through a per-entry
 * loop. It then walks a row-by-column grid, calling sub_0016DA18 for each cell, before setting a
 * global flag and calling sub_0016DC08. sub_0016DA18 loads a few registers and passes control to
 * sub_0016DA2C.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Regular function, stack frame 32 bytes
    /// </summary>
    public static void sub_0016D6F8(CpuContext* ctx, byte* ram)
    {
        // >>> ENTRY GUARD: If host-managed, return immediately to callee's caller.
        if (RuntimeDispatcher.CheckEntry(0x0016D6F8u, ctx, ram))
            return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // Saves register 16 and the return address in the 32-byte frame. Both are restored in
        // reverse at the end, so any new exit path must still go through that epilogue.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
        // Register 16 holds a copy of the incoming structure pointer. The word at offset 4 is the
        // object pointer, and zero there means no object exists yet.
        bool hasObject = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, 4784128);
        bool skipToEnd = false;
        if (!hasObject)
        {
            (*ctx).SetU64(31, 1496860ul);
            // The result of sub_00346710 in register 2 becomes the register 4 argument to
            // sub_00346758.
            sub_00346710(ctx, ram);
            (*ctx).SetU64(31, 1496868ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_00346758(ctx, ram);
            bool createFailed = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // The store happens before the check, so a zero result is also written back, leaving
            // offset 4 zero so a later call tries creation again.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
            if (createFailed)
            {
                // On failure, everything below is skipped and only the register restore runs.
                skipToEnd = true;
            }
            else
            {
                (*ctx).SetS32(2, 4784128);
            }
        }

        // Both paths arrive here with register 2 holding the same base constant. The reads at
        // +8352, +8348, +8344 and +8356 all add to that base.
        if (!skipToEnd)
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            (*ctx).SetU64(31, 1496892ul);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8352u));
            // sub_003457E8 gets the object pointer in register 4 and the word at base+8352 in
            // register 5.
            sub_003457E8(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            (*ctx).SetS32(2, 4784128);
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8348u));
            (*ctx).SetS32(3, 4784128);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(4, 4784128);
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8344u));
            // The word from base+8348 is stored as raw bits, with no conversion, at offset 36 of
            // the structure that the object's first word points to.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 36u, (*ctx).GetFpuBits(1));
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8356u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            // The word from base+8344 goes to object+1808. FPU register 12 already holds the word
            // from base+8356 for the next call.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 1808u, (*ctx).GetFpuBits(0));
            (*ctx).SetU64(31, 1496944ul);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            // sub_00308B58 receives the object in register 4 and, in FPU register 12, the word
            // loaded from base+8356.
            sub_00308B58(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(6, 4784128);
            (*ctx).SetS32(3, 4784128);
            (*ctx).SetS32(9, (*ctx).GetS32(2) + -21432);
            // The LoadDoubleLeft/LoadDoubleRight pair at +7 and +0 forms an unaligned 8-byte load
            // from the address in register 9. Together with the word at +8, this fetches a 12-byte
            // block.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(9) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(9));
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 8u));
            // The matching unaligned store pair writes those 8 bytes to object+1644, and the next
            // line writes the remaining word at object+1652.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(4) + 1651u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(4) + 1644u);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 1652u, (*ctx).GetU32(7));
            (*ctx).SetS32(5, 4784128);
            // The words at base+8336, +8332 and +8340 are zeroed. These stores do not depend on
            // the structure+108 read placed between them.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8336u, (*ctx).GetU32(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 108u));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 8332u, (*ctx).GetU32(0));
            bool isEmpty = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8340u, (*ctx).GetU32(0));
            // Runs only when the word at structure+108 is non-zero.
            if (!isEmpty)
            {
                (*ctx).SetU64(31, 1497020ul);
                // sub_002800F0 gets the object pointer left in register 4. Its result then goes to
                // sub_002803B0, along with the address of structure+108 in register 5 and a fixed
                // address in register 6.
                sub_002800F0(ctx, ram);
                (*ctx).SetS32(6, 4915200);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(16) + 108);
                (*ctx).SetU64(31, 1497040ul);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 2504);
                sub_002803B0(ctx, ram);
            }
            (*ctx).SetS32(4, 5963776);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -30304);
            (*ctx).SetU64(31, 1497060ul);
            (*ctx).SetS32(16, 4784128);
            // Register 16 has just been overwritten with the base, so the incoming structure
            // pointer is no longer available after this call.
            sub_004641E0(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8152u));
            // The word at base+8152 ends up zero on both branches. When it is non-zero,
            // sub_0017B980 first receives it in register 4, with 3 in register 5.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8152u, (*ctx).GetU32(0));
            }
            else
            {
                (*ctx).SetU64(31, 1497080ul);
                (*ctx).SetS32(5, 3);
                sub_0017B980(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8152u, (*ctx).GetU32(0));
            }
        }

        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // By now registers 16, 31 and 29 are back to their values on entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Regular function, stack frame 208 bytes
    /// </summary>
    public static void sub_0016D810(CpuContext* ctx, byte* ram)
    {
        // >>> ENTRY GUARD: If host-managed, return immediately to callee's caller.
        if (RuntimeDispatcher.CheckEntry(0x0016D810u, ctx, ram))
            return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -208);
        (*ctx).SetS32(2, 5308416);
        // Saves registers 16–23 and 30 as 128-bit values at offsets 48–176, the low word of FPU
        // register 20 at 192, and the return address at 32. The end of the routine restores all of
        // them.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944416u));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(20));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(23));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(30));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 1497172ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Register 17 keeps the output structure pointer from register 4. sub_001E4380 gets a
        // global word whose large unsigned offset wraps modulo 2^32 to a small negative
        // displacement.
        sub_001E4380(ctx, ram);
        (*ctx).SetS32(1, 1015021568);
        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1497196ul);
        // The result of sub_001E4380 minus 1 goes to structure+0, and the same global word is then
        // passed to sub_001E4378.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2));
        sub_001E4378(ctx, ram);
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).F[12] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(12));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        // The result of sub_001E4378 minus 1 goes to structure+4.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 1497220ul);
        (*ctx).F[12] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[20]);
        // Each stored value is converted to float and multiplied by FPU register 20, which is set
        // from a fixed bit pattern. The product goes to sub_0035D528 in FPU register 12, and its
        // FPU register 0 result is truncated to an integer with CvtWS.
        sub_0035D528(ctx, ram);
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        (*ctx).F[12] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(12));
        (*ctx).SetFpuBits(1, (uint)Ps2Float.CvtWS((*ctx).F[0]));
        // The first rounded result becomes the column count at structure+8.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetFpuBits(1));
        (*ctx).SetU64(31, 1497244ul);
        (*ctx).F[12] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[20]);
        sub_0035D528(ctx, ram);
        (*ctx).SetFpuBits(1, (uint)Ps2Float.CvtWS((*ctx).F[0]));
        (*ctx).SetS32(2, (int)(*ctx).GetFpuBits(1));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
        (*ctx).SetS32(4, 20);
        // The second rounded result (structure+12) times the first gives the entry count. LO and
        // HI are updated as the hardware multiply would update them.
        long mult0 = (long)(*ctx).GetS32(16) * (long)(*ctx).GetS32(2);
        (*ctx).LO = (ulong)(int)mult0;
        (*ctx).HI = (ulong)(int)(mult0 >> 32);
        (*ctx).SetS32(16, (int)mult0);
        // The second rounded result becomes the row count at structure+12.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(2));
        // The allocation size passed to sub_003C0418 is count*20 + 16. For example, 3 columns and
        // 4 rows give 12 entries, so 12*20+16 = 256 bytes.
        long mult1 = (long)(*ctx).GetS32(16) * (long)(*ctx).GetS32(4);
        (*ctx).LO = (ulong)(int)mult1;
        (*ctx).HI = (ulong)(int)(mult1 >> 32);
        (*ctx).SetS32(4, (int)mult1);
        // The entry count is stored at structure+16.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 16u, (*ctx).GetU32(16));
        (*ctx).SetS32(19, (*ctx).GetS32(16) + -1);
        (*ctx).SetU64(31, 1497288ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 16);
        // Register 19 was set to count-1 just before this call, ready to drive the fill loop.
        sub_003C0418(ctx, ram);
        (*ctx).SetS32(20, (*ctx).GetS32(2) + 16);
        // The count goes into the first word of the returned block, and the entries start 16 bytes
        // in (register 20). That entry pointer is later stored at structure+20.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(16));
        // A zero count skips the fill loop.
        bool noEntries = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetU64(18, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        if (!noEntries)
        {
            (*ctx).SetS32(21, 5832704);
            (*ctx).SetS32(16, -1);
            bool moreEntries;
            // For a positive count, this loop runs count times. Register 19 falls from count-1 and
            // the loop stops once it reaches -1 (register 16). Register 18 advances 20 bytes per
            // entry.
            do
            {
                (*ctx).SetS32(4, (*ctx).GetS32(21) + -6384);
                (*ctx).SetS32(5, 116);
                (*ctx).SetS32(6, 8);
                (*ctx).SetU64(31, 1497332ul);
                (*ctx).SetS32(19, (*ctx).GetS32(19) + -1);
                // sub_00412C50 gets a fixed address, 116 and 8. Its result is passed on to
                // sub_00455318.
                sub_00412C50(ctx, ram);
                (*ctx).SetU64(31, 1497340ul);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00455318(ctx, ram);
                // The result of sub_00455318 is kept in the entry's word at +16.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 16u, (*ctx).GetU32(2));
                moreEntries = !((*ctx).GetU64(19) == (*ctx).GetU64(16));
                (*ctx).SetS32(18, (*ctx).GetS32(18) + 20);
            } while (moreEntries);
        }

        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The outer loop walks rows 0 to structure+12 minus 1 in register 19, and a row count of
        // zero or less skips the grid entirely.
        bool noRows = (*ctx).GetS64(2) <= 0L;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 20u, (*ctx).GetU32(20));
        if (!noRows)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            while (true)
            {
                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                bool noColumns = (*ctx).GetS64(3) <= 0L;
                (*ctx).SetS32(30, (*ctx).GetS32(19) + 1);
                // For each row, register 22 holds the cell start (column*64+1) and register 21 the
                // cell end (column*64+64). Register 23 and register 20 hold the same start and end
                // for the row.
                if (!noColumns)
                {
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(19) << 6);
                    (*ctx).SetS32(21, 64);
                    (*ctx).SetS32(20, (*ctx).GetS32(2) + 64);
                    (*ctx).SetS32(23, (*ctx).GetS32(2) + 1);
                    (*ctx).SetS32(22, 1);
                    bool moreColumns;
                    do
                    {
                        // The cell index is row*columns + column, and times 20 it gives the byte
                        // offset into the array at structure+20. For example, row 1, column 2 with
                        // 4 columns gives index 6, which is offset 120.
                        long mult2 = (long)(*ctx).GetS32(19) * (long)(*ctx).GetS32(3);
                        (*ctx).LO = (ulong)(int)mult2;
                        (*ctx).HI = (ulong)(int)(mult2 >> 32);
                        (*ctx).SetS32(2, (int)mult2);
                        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 20u));
                        (*ctx).SetS32(3, 4915200);
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, (*ctx).GetS32(3) + 2576);
                        (*ctx).SetS32(3, 20);
                        (*ctx).SetS32(6, (*ctx).GetS32(2) + (*ctx).GetS32(18));
                        long mult3 = (long)(*ctx).GetS32(6) * (long)(*ctx).GetS32(3);
                        (*ctx).LO = (ulong)(int)mult3;
                        (*ctx).HI = (ulong)(int)(mult3 >> 32);
                        (*ctx).SetS32(2, (int)mult3);
                        (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
                        (*ctx).SetU64(31, 1497452ul);
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + (*ctx).GetS32(2));
                        // sub_003D6990 gets the stack frame base in register 4, a fixed address in
                        // register 5 and the cell index in register 6.
                        sub_003D6990(ctx, ram);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 1497468ul);
                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        // sub_0016DA18 receives the structure in register 4, the entry's +16 word
                        // in register 5 and the stack frame base in register 6.
                        sub_0016DA18(ctx, ram);
                        // The entry's +0 word gets column*64+1, and the +8 word gets row*64+1.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(22));
                        (*ctx).SetS32(22, (*ctx).GetS32(22) + 64);
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(23));
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(21) < (*ctx).GetS64(3) ? 1 : 0));
                        if ((*ctx).GetU64(2) != 0ul)
                        {
                            (*ctx).SetU64(3, (*ctx).GetU64(21));
                        }
                        // The entry's +4 word gets min(column*64+64, structure+0). For example,
                        // with structure+0 at 100 and column 1, the start is 65 and the end is
                        // min(128, 100) = 100.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(3));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
                        (*ctx).SetU64(3, (ulong)((*ctx).GetS64(20) < (*ctx).GetS64(2) ? 1 : 0));
                        if ((*ctx).GetU64(3) != 0ul)
                        {
                            (*ctx).SetU64(2, (*ctx).GetU64(20));
                        }
                        // The entry's +12 word gets min(row*64+64, structure+4), clamped the same
                        // way.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(18) < (*ctx).GetS64(3) ? 1 : 0));
                        // structure+8 is reread on every pass, so the column loop continues while
                        // the column is below that count.
                        moreColumns = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(21, (*ctx).GetS32(21) + 64);
                    } while (moreColumns);
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
                (*ctx).SetU64(19, (*ctx).GetU64(30) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(2) ? 1 : 0));
                // The loop exits once the next row is not below structure+12, which is also reread
                // each time.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    break;
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            }
        }

        (*ctx).SetS32(3, 1);
        (*ctx).SetS32(2, 4784128);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1497568ul);
        // Sets the word at base+8368 to 1, then calls sub_0016DC08 with the structure. The
        // structure pointer is also what comes back in register 2.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8368u, (*ctx).GetU32(3));
        sub_0016DC08(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 192u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 208);
        // Registers 16–23, 30, FPU register 20 and the stack pointer are back to their values on
        // entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Regular function, stack frame 0 bytes
    /// </summary>
    public static void sub_0016DA18(CpuContext* ctx, byte* ram)
    {
        // >>> ENTRY GUARD: If host-managed, return immediately to callee's caller.
        if (RuntimeDispatcher.CheckEntry(0x0016DA18u, ctx, ram))
            return;

        (*ctx).SetS32(2, 5242880);
        (*ctx).SetS32(1, 998244352);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 32897ul);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 24394u));
        // Register 3 gets the zero-extended byte at base+24394, and FPU register 1 gets the bit
        // pattern built in register 1. Registers 4–6 pass through untouched, and since nothing
        // here calls OnReturn, returning is left to sub_0016DA2C.
        sub_0016DA2C(ctx, ram);
    }
}
