/*
 * Works on one record whose address arrives in register 4 and is kept in register 16, moving it
 * between two states marked by bit 4096 of the record's first word. When the bit is set, it passes
 * the word at offset 76 to sub_0040D9C0 and sub_0040DE70, clears the bit and resets offsets 84 and
 * 76, and may feed the result of sub_003F19B0 through the sub_00403940, sub_00403F40 and
 * sub_00403C28 chain. When the bit is clear, it searches the pointer list of the object at offset
 * 4 for two key values, called key A (-1994850304 OR 62663) and key B (525991936 OR 65533) below,
 * and picks a key and a code, 15 or 11. If sub_001C0238 then fills a stack slot, it sets the bit
 * again and records the key and the slot's item. Paths that reach L8 also set bit 512, and set bit
 * 1024 when key B is in the list. Every path after the entry check restores the saved registers
 * before calling OnReturn.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments and results travel only through the register file in ctx and the memory at
        /// ram. Register 31 is saved in the frame at entry and handed to OnReturn at the end, and
        /// each inner call is preceded by loading a new value into it.
        /// </summary>
        public static unsafe void sub_00112C80(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the body is skipped before any stack
            // or register change, so there is nothing to restore.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00112C80u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
            // Opens a 128-byte frame by lowering register 29. Registers 16 to 21 are saved as
            // 128-bit values at offsets 32 to 112, and register 31 at offset 16. These offsets
            // must match the reads at L10 and L11. Offsets 0 and 4 are left for locals.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 112), (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 80), (*ctx).GetVec(18));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Register 16, set just above from register 4, holds the record address for the whole
            // body. Every record access below goes through it: flags at 0, an object pointer at 4,
            // and fields at 8, 60, 68, 76 and 84.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 64), (*ctx).GetVec(19));
            (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Registers 18, 19 and 21 start out zero. Register 18 will hold the chosen key,
            // register 19 the code for sub_001C0238 (0 meaning none), and register 21 the value
            // that decides whether the L8 block runs.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 48), (*ctx).GetVec(20));
            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 20 becomes -1, the "no key" value. It is compared with offset 84 and
            // written back there when the flag is cleared.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 32), (*ctx).GetVec(21));
            (*ctx).SetS32(20, -1);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 96), (*ctx).GetVec(17));
            (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 31 is saved last, after the callee-saved registers. It is reloaded from
            // offset 16 just before OnReturn.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + 16), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (ulong)4096L);
            // Masks the flags word with 4096, so bcond0 is true when that bit is clear. Example:
            // flags 0x1201 AND 0x1000 gives 0x1000, which is nonzero, so the set-bit branch runs.
            bool bcond0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // Zeroes the local word at the frame base before any branch. sub_001C0238 later
            // receives this address in register 6, and the code after that call treats a word that
            // is still zero as "nothing returned".
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetU32(0));
            // Set-bit branch. Each of its exits goes either to L10 with nothing more done or to
            // L8.
            if (!bcond0)
            {
                (*ctx).SetS32(2, 5767168);
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 76)));
                (*ctx).SetS32(17, (*ctx).GetS32(2) + 21856);
                (*ctx).SetU64(31, 1125592UL);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // Called with register 4 = 5767168 + 21856 (kept in register 17 for later calls)
                // and register 5 = the word at offset 76. A zero result jumps to L10, which leaves
                // the record unchanged and skips the bit-512 work.
                sub_0040D9C0(ctx, ram);
                bool bcond1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, 4096);
                if (bcond1) goto L10;
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 8)));
                (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 76)));
                (*ctx).SetS32(7, -1);
                (*ctx).SetS32(1, -1082130432);
                (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                (*ctx).SetU64(31, 1125628UL);
                (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // sub_003F19B0 gets the field at offset 8, the word at offset 76, -1 in register
                // 7, register 0 in register 8 and a fixed bit pattern in FPU register 12. Its
                // result is copied into register 21 right after.
                sub_003F19B0(ctx, ram);
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 84)));
                bool bcond2 = (*ctx).GetU64(5) == (*ctx).GetU64(20);
                (*ctx).SetU64(21, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // Offset 84 equal to register 20 (-1) means no key is recorded, so the indirect
                // call is skipped.
                if (!bcond2)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 4)));
                    (*ctx).SetS32(6, 1);
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(7)));
                    (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(2) + 328)));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(2) + 332)));
                    // Indirect call through the table of the object at offset 4. That object's
                    // first word points to a table: the signed 16-bit value at entry 328 is added
                    // to the object address to form register 4, and the word at entry 332 is the
                    // target. Register 6 is 1.
                    uint reg_3_tmp0 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 1125668UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(reg_3_tmp0, ctx, ram);
                }
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 76)));
                bool bcond3 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // If offset 76 is zero, sub_0040DE70 is not called and control goes to L8, with
                // bit 4096 and offsets 84 and 76 left as they are.
                if (bcond3) goto L8;
                (*ctx).SetU64(31, 1125688UL);
                (*ctx).SetS32(6, 1);
                // sub_0040DE70 receives register 17, the word at offset 76 and 1 in register 6.
                sub_0040DE70(ctx, ram);
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16)));
                (*ctx).SetS32(2, -65536);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)61439L);
                // Clears the state. The mask -65536 OR 61439 is all ones except bit 4096
                // (0x...FFFF0000 OR 0xEFFF = 0x...FFFFEFFF), so only the flag bit drops. Offset 84
                // goes back to -1 and offset 76 to register 0.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 84), (*ctx).GetU32(20));
                (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 76), (*ctx).GetU32(0));
                // bcond4 is fixed at 1, so once the flags are stored control always continues at
                // L8.
                int bcond4 = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(16), (*ctx).GetU32(3));
                if (bcond4 != 0)
                {
                    goto L8;
                }
            }
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 4)));
            (*ctx).SetS32(7, -1994850304);
            (*ctx).SetU64(7, (*ctx).GetU64(7) | (ulong)62663L);
            (*ctx).SetS32(9, -1);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(5) + 532)));
            (*ctx).SetU64(8, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(5) + 536)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            // Clear-bit path, first search. The object at offset 4 holds a list bounded by its
            // words at 532 (start) and 536 (end). The entry count is (end - start) >> 2; for
            // example, start 0x2000 and end 0x200C give 3 entries. Register 9 starts at -1 and
            // ends as the index of the first entry whose pointed-to word equals key A, or stays
            // -1. An empty or negative count skips the search.
            bool bcond5 = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!bcond5)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                // Entry 0 is tested before the loop. If it does not match, register 2 is reloaded
                // with the end word so the loop can recompute the count.
                if (!((*ctx).GetU64(3) == (*ctx).GetU64(7)))
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(5) + 536)));
                }
                else
                {
                    int bcond7 = 1;
                    (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (bcond7 != 0)
                    {
                        // Match at entry 0: register 9 becomes 0 and control goes straight to L0.
                        goto L0;
                    }
                }
                // Each pass re-reads the start and end words, so the count reflects memory as it
                // is at that moment. Register 6 is the index and starts at 0.
                while (true)
                {
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 1);
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(5) + 532)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                    (*ctx).SetU64(2, (*ctx).GetS64(6) < (*ctx).GetS64(2) ? 1UL : 0UL);
                    // Example with 3 entries: indices 1 and 2 are tried. When the index reaches 3,
                    // the test 3 < 3 fails and L0 is reached with register 9 still -1.
                    bool bcond6 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(6) << 2);
                    if (bcond6)
                    {
                        goto L0;
                    }
                    (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                    // The entry at start + index*4 points to an item whose first word is compared
                    // with key A. A match leaves the loop, and register 9 takes the index.
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(7))
                    {
                        break;
                    }
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(5) + 536)));
                }
                (*ctx).SetU64(9, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            }
            // Register 8 still holds the object address copied before the first search, so the
            // second search reuses it without reading offset 4 again.
            L0:
            (*ctx).SetS32(2, -1);
            // Key A absent: fall through to search the same list for key B. Key A present:
            // register 18 gets the first part of key A and register 19 gets 15, then L6 ORs in
            // 62663.
            if ((*ctx).GetU64(9) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(8) + 536)));
            }
            else
            {
                (*ctx).SetS32(18, -1994850304);
                int bcond8 = 1;
                (*ctx).SetS32(19, 15);
                if (bcond8 != 0)
                {
                    goto L6;
                }
            }
            (*ctx).SetS32(6, 525991936);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(8) + 532)));
            (*ctx).SetU64(6, (*ctx).GetU64(6) | (ulong)65533L);
            (*ctx).SetS32(7, -1);
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            // Second search, with the same shape as the first, looks for key B. It leaves the
            // index, or -1, in register 7.
            bool bcond9 = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!bcond9)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                if (!((*ctx).GetU64(3) == (*ctx).GetU64(6)))
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(8) + 536)));
                }
                else
                {
                    int bcond11 = 1;
                    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (bcond11 != 0)
                    {
                        // Match at entry 0 sets register 7 to 0 and goes to L1.
                        goto L1;
                    }
                }
                while (true)
                {
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(8) + 532)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                    (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0UL);
                    bool bcond10 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 2);
                    if (bcond10)
                    {
                        goto L1;
                    }
                    (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(6))
                    {
                        break;
                    }
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(8) + 536)));
                }
                (*ctx).SetU64(7, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            }
            L1:
            (*ctx).SetS32(2, -1);
            // Neither key in the list: the path below works on the object at the record's offset
            // 68. Key B found: register 18 starts key B and L3 sets code 11.
            if ((*ctx).GetU64(7) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 68)));
            }
            else
            {
                int bcond12 = 1;
                (*ctx).SetS32(18, 525991936);
                if (bcond12 != 0)
                {
                    goto L3;
                }
            }
            (*ctx).SetU64(31, 1126008UL);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(2) + 1424)));
            // Register 4 is the word at offset 1424 of the offset-68 object. The result in
            // register 2 is then treated as an object for an indirect call through its table
            // entries at 376 (signed 16-bit adjustment) and 380 (target).
            sub_00250DE8(ctx, ram);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(2) + 0)));
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(3) + 376)));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(3) + 380)));
            uint reg_5_tmp1 = (*ctx).GetU32(5);
            (*ctx).SetU64(31, 1126028UL);
            (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            // Register 17 keeps this call's result. It is passed to sub_0024E2C0 with 24 here, and
            // with 139 at L4.
            Castaway.Core.RuntimeDispatcher.CallIndirect(reg_5_tmp1, ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 24);
            (*ctx).SetU64(31, 1126044UL);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_0024E2C0(ctx, ram);
            // Register 8 is loaded with the offset-68 object before the branch, so both outcomes
            // have it. A nonzero result for 24 leads to code 11 and key B; a zero result goes to
            // L4 to try 139.
            bool bcond13 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 68)));
            if (bcond13) goto L4;
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 4)));
            (*ctx).SetS32(7, 525991936);
            (*ctx).SetU64(7, (*ctx).GetU64(7) | (ulong)65533L);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 532)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 536)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            // Searches the offset-4 object's list for key B. Every way out of it (empty list, a
            // match at entry 0, a later match or running off the end) reaches L2 with register 18
            // holding the first part of key B.
            bool bcond14 = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!bcond14)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                if ((*ctx).GetU64(3) == (*ctx).GetU64(7))
                {
                    (*ctx).SetS32(18, 525991936);
                    goto L2;
                }
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 536)));
                while (true)
                {
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 532)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                    (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0UL);
                    bool bcond15 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 2);
                    if (bcond15)
                    {
                        break;
                    }
                    (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(7))
                    {
                        break;
                    }
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 536)));
                }
            }
            (*ctx).SetS32(18, 525991936);
            L2:
            (*ctx).SetS32(2, 2);
            // Stores 2 at offset 536 of the object read from the record's offset 68.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(8) + 536), (*ctx).GetU32(2));
            // Code 11 in register 19, and key B completed in register 18. The fixed-true bcond16
            // always jumps to L7.
            L3:
            (*ctx).SetS32(19, 11);
            int bcond16 = 1;
            (*ctx).SetU64(18, (*ctx).GetU64(18) | (ulong)65533L);
            if (bcond16 != 0)
            {
                goto L7;
            }
            L4:
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1126196UL);
            (*ctx).SetS32(5, 139);
            // Second probe, with 139. A zero result jumps to L7 with register 19 still 0 from
            // entry, so L7 exits through L10 without changing the record.
            sub_0024E2C0(ctx, ram);
            bool bcond17 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (bcond17) goto L7;
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 4)));
            (*ctx).SetS32(7, -1994850304);
            (*ctx).SetU64(7, (*ctx).GetU64(7) | (ulong)62663L);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 532)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 536)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            // Searches the offset-4 list for key A. As with the key B search, every exit reaches
            // L5 with register 2 = 1.
            bool bcond18 = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 68)));
            if (!bcond18)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                bool bcond19 = (*ctx).GetU64(3) == (*ctx).GetU64(7);
                (*ctx).SetS32(2, 1);
                if (bcond19) goto L5;
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 536)));
                while (true)
                {
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 532)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                    (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0UL);
                    bool bcond20 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 2);
                    if (bcond20)
                    {
                        break;
                    }
                    (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(7))
                    {
                        break;
                    }
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 536)));
                }
            }
            (*ctx).SetS32(2, 1);
            L5:
            (*ctx).SetS32(18, -1994850304);
            // Stores 1 at offset 536 of the offset-68 object and sets code 15. L6 then completes
            // key A in register 18.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(8) + 536), (*ctx).GetU32(2));
            (*ctx).SetS32(19, 15);
            L6:
            (*ctx).SetU64(18, (*ctx).GetU64(18) | (ulong)62663L);
            // L7 joins three outcomes: code 15 with key A, code 11 with key B, or code 0, which
            // means none and leaves through L10.
            L7:
            bool bcond21 = (*ctx).GetU64(19) == (*ctx).GetU64(0);
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            if (bcond21) goto L10;
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 68)));
            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1126356UL);
            (*ctx).SetU64(7, (*ctx).GetU64(29) | (ulong)4L);
            // sub_001C0238 receives the offset-68 object, the code, the frame base (the word
            // zeroed at entry) and the frame base OR 4.
            sub_001C0238(ctx, ram);
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(29)));
            // If the word at the frame base is still zero, control falls to L8 with register 21
            // still 0. Only the bit-512 update and the key B search then run.
            bool bcond22 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, 5767168);
            if (!bcond22)
            {
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(5)));
                (*ctx).SetU64(31, 1126380UL);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 21856);
                // sub_004128A0 receives 5767168 + 21856, the same value that sub_0040D9C0 got, and
                // the word read through the frame slot.
                sub_004128A0(ctx, ram);
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16)));
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(29)));
                (*ctx).SetU64(3, (*ctx).GetU64(3) | (ulong)4096L);
                // Marks the state as set: bit 4096 is ORed in, offset 84 takes the chosen key from
                // register 18, and offset 76 takes the first word of the item in the frame slot.
                // The set-bit branch undoes these same three fields.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(16), (*ctx).GetU32(3));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(4)));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 84), (*ctx).GetU32(18));
                int bcond23 = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 76), (*ctx).GetU32(2));
                // bcond23 is fixed at 1, so this path always goes to L10 and skips the L8 work.
                if (bcond23 != 0)
                {
                    goto L10;
                }
            }
            L8:
            bool bcond24 = (*ctx).GetU64(21) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 4784128);
            // Register 21 is nonzero only when the set-bit branch got a nonzero result from
            // sub_003F19B0. Register 2 was loaded just before as the base for the first FPU load.
            if (!bcond24)
            {
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 8)));
                (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(2) + 7896)));
                (*ctx).SetS32(6, 1);
                (*ctx).SetU64(31, 1126440UL);
                (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                // The three calls share register 4 = the field at offset 8 and register 5 =
                // register 21, each with its own FPU operands: the word at 4784128 + 7896; then
                // the record's word at offset 60; then the word at 4849664 + 30924 plus two fixed
                // bit patterns.
                sub_00403940(ctx, ram);
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 8)));
                (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1126456UL);
                (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 60)));
                sub_00403F40(ctx, ram);
                (*ctx).SetS32(2, 4849664);
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 8)));
                (*ctx).SetFpuBits(13, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(2) + 30924)));
                (*ctx).SetS32(1, 1008926720);
                (*ctx).SetU64(1, (*ctx).GetU64(1) | (ulong)55050L);
                (*ctx).SetFpuBits(14, (*ctx).GetU32(1));
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                (*ctx).SetU64(31, 1126496UL);
                (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                sub_00403C28(ctx, ram);
                (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 4)));
                (*ctx).SetS32(5, 5963776);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 30856);
                (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(7)));
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(2) + 408)));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(2) + 412)));
                uint reg_3_tmp2 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 1126532UL);
                (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                // Indirect call through table entries 408 and 412 of the offset-4 object, with
                // register 5 = 5963776 + 30856 and register 6 = register 21.
                Castaway.Core.RuntimeDispatcher.CallIndirect(reg_3_tmp2, ctx, ram);
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16)));
            (*ctx).SetS32(7, 525991936);
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 4)));
            (*ctx).SetU64(7, (*ctx).GetU64(7) | (ulong)65533L);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)512L);
            (*ctx).SetS32(8, -1);
            // Bit 512 is set on every path that reaches this point.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(16), (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 532)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 536)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            // Last search of the offset-4 list for key B. Register 8 ends as the index, or -1.
            bool bcond25 = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!bcond25)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                if (!((*ctx).GetU64(3) == (*ctx).GetU64(7)))
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 536)));
                }
                else
                {
                    int bcond27 = 1;
                    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (bcond27 != 0)
                    {
                        goto L9;
                    }
                }
                while (true)
                {
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 532)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                    (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0UL);
                    bool bcond26 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 2);
                    if (bcond26)
                    {
                        goto L9;
                    }
                    (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(2)));
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(3)));
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(7))
                    {
                        break;
                    }
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + 536)));
                }
                (*ctx).SetU64(8, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            }
            // A negative index skips the bit-1024 update. Both sides restore the same registers;
            // this side only reloads register 16 itself before jumping past L10's identical load.
            L9:
            if ((*ctx).GetS64(8) < 0L)
            {
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 112)));
                goto L11;
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetS32(16)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)1024L);
            // Bit 1024 is set only when key B is in the list.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(16), (*ctx).GetU32(2));
            L10:
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 112)));
            // Restores registers 17 to 21 and 31 from the offsets used at entry, then releases the
            // 128-byte frame.
            L11:
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 96)));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 80)));
            (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 64)));
            (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 48)));
            (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 32)));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS32(29) + 16)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
            // OnReturn receives register 31 as just reloaded from the frame.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
