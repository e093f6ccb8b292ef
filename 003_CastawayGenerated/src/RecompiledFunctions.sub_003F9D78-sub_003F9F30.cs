/*
 * Two guest routines that each set up four 16-bit tables listed in the structure passed in
 * register 6 and then transpose those tables in place. Both read a count from offset 44 of that
 * structure and call sub_00412C50 four times with a size of count*8. Each returned address goes to
 * offset 28, 32, 36 or 40. sub_003F9D78 then hands each new address to a function found through a
 * table on the object in register 5, while sub_003F9F30 passes each one to sub_00463750 with a
 * moving source pointer. Both end with the same halfword-swapping loop, and both keep registers 16
 * and up and register 31 in a guest stack frame.
 */
using CpuContext = Castaway.Core.CpuContext;
using Ps2Memory = Castaway.Core.Ps2Memory;
using RuntimeDispatcher = Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the structure address in register 6 and an object address in register 5, moving
        /// them to registers 16 and 19 because the calls below overwrite registers 4 to 7. Register
        /// 17 walks the four pointer slots from offset 28. Register 18 holds count*8, the byte size
        /// of each table, and register 21 holds count*4, the bound for the swap loop. Example: a
        /// count of 5 gives 40-byte tables and five swap passes.
        /// </summary>
        public static unsafe void sub_003F9D78(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the routine returns at once, before
            // the stack pointer or any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x003F9D78u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
            // Register 29 has just been lowered by 128. Registers 16 to 22 go into sixteen-byte
            // slots at offsets 112 down to 16 and are read back from the same offsets at the end,
            // so the frame size and slot offsets must stay matched with the epilogue.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
            (*ctx).SetS32(17, (*ctx).GetS32(16) + 28);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(20));
            (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(21));
            (*ctx).SetS32(20, 3);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(22));
            // Register 31 is saved because every call below sets it to a new return point; the
            // epilogue reloads it and hands it to OnReturn.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(22, 5832704);
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 44u)));
            (*ctx).SetS32(18, (int)(*ctx).GetU32(2) << 3);
            (*ctx).SetS32(21, (int)(*ctx).GetU32(2) << 2);
            (*ctx).SetS32(4, (*ctx).GetS32(22) + -16576);
            // Register 20 starts at 3 and is decremented before each call, so it takes the values
            // 2, 1, 0 and -1 and the loop exits after the fourth indirect call. Register 4 is
            // rebuilt at the bottom because both calls overwrite it.
            while (true)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, 16);
                (*ctx).SetU64(31, 4169168ul);
                (*ctx).SetS32(20, (*ctx).GetS32(20) + -1);
                // Called with register 4 set to the base in register 22 minus 16576, register 5
                // set to count*8 and register 6 set to 16. Register 31 carries an address inside
                // this routine's own range as the return point. With a zero count the four calls
                // still run with a size of zero.
                sub_00412C50(ctx, ram);
                // The result in register 2 is written to the slot at register 17, which then
                // advances by 4, so the four results land at offsets 28, 32, 36 and 40 of the
                // structure in order.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2));
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 40u)));
                (*ctx).SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u)));
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u)));
                // The target is the word at offset 28 of the table whose address sits at offset 40
                // of the object in register 19. The signed halfword at offset 24 of that same
                // table is added to the object address to form register 4.
                var target = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 4169204ul);
                (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
                // Besides the adjusted object address in register 4, the callee gets the address
                // just stored in register 5 and count*8 in register 6.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // Register 0 always reads as zero, so this leaves the loop once the counter has
                // gone negative.
                if ((*ctx).GetS64(20) < (*ctx).GetS64(0)) break;
                (*ctx).SetS32(4, (*ctx).GetS32(22) + -16576);
            }

            // A count*4 of zero or below skips the swap loop. Register 9 is the running index and
            // steps by 4 per pass.
            var branch_cond = (*ctx).GetS64(21) <= (*ctx).GetS64(0);
            (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!branch_cond)
            {
                bool branch_likely_cond;
                // Each pass uses register 6 = index*2 as a byte offset, so passes step 8 bytes,
                // one group of four halfwords in each table. Register 8 records whether the new
                // index is still below count*4. With a count of 2 the bound is 8, and the index
                // goes 0→4 (continue) then 4→8 (stop), giving two passes.
                do
                {
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u)));
                    (*ctx).SetS32(6, (int)(*ctx).GetU32(9) << 1);
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u)));
                    (*ctx).SetS32(9, (*ctx).GetS32(9) + 4);
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    (*ctx).SetU64(8, (*ctx).GetS64(9) < (*ctx).GetS64(21) ? 1UL : 0UL);
                    (*ctx).SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2))));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 2u)));
                    // Call the tables at offsets 28, 32, 36 and 40 T0 to T3, and halfword k of the
                    // current group Tn[k]; this step swaps T0[1] with T1[0]. Sign extension on the
                    // read makes no difference because only the low 16 bits are written back.
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 2u, (ushort)((*ctx).GetU32(4)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2), (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3))));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 4u)));
                    // Swaps T0[2] with T2[0]. Table addresses are reloaded from the structure for
                    // every access rather than kept in registers.
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2), (ushort)((*ctx).GetU32(7)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3))));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 6u)));
                    // Swaps T0[3] with T3[0].
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 6u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2), (ushort)((*ctx).GetU32(7)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 2u)));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 4u)));
                    // Swaps T1[2] with T2[1].
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + 2u, (ushort)((*ctx).GetU32(7)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 2u)));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 6u)));
                    // Swaps T1[3] with T3[1].
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 6u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + 2u, (ushort)((*ctx).GetU32(7)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4u)));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 6u)));
                    // Swaps T2[3] with T3[2]. Together with the five earlier swaps, every
                    // off-diagonal pair is exchanged once and the diagonal entries stay put, which
                    // transposes the four-by-four block.
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 6u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    // The continue flag is taken before the last store, but that store still runs
                    // on every pass, including the final one. Register 6 is overwritten just above
                    // and is recomputed from register 9 at the top of the next pass.
                    branch_likely_cond = (*ctx).GetU64(8) != (*ctx).GetU64(0);
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4u, (ushort)((*ctx).GetU32(7)));
                }
                while (branch_likely_cond);
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
            // Control goes back through the dispatcher with the reloaded return address, after
            // register 29 has been raised by the same 128.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Same setup as sub_003F9D78, but with a 144-byte frame so register 23 can also be saved.
        /// Register 5 is now a source address: register 17 moves along it by count*8 per pass while
        /// register 22 keeps its start. The total distance moved is returned in register 2; a count
        /// of 3 gives 24-byte tables and a result of 96.
        /// </summary>
        public static unsafe void sub_003F9F30(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, nothing below runs.
            if (RuntimeDispatcher.CheckEntry(0x003F9F30u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
            // Registers 16 to 23 go into slots at offsets 128 down to 16 and register 31 to offset
            // 0, matching the reads in the epilogue.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(20));
            (*ctx).SetS32(19, (*ctx).GetS32(16) + 28);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(21));
            (*ctx).SetS32(20, 3);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(22));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(23));
            (*ctx).SetU64(22, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(23, 5832704);
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 44u)));
            (*ctx).SetS32(18, (int)(*ctx).GetU32(2) << 3);
            (*ctx).SetS32(21, (int)(*ctx).GetU32(2) << 2);
            bool loop_cond;
            // Runs four passes as register 20 counts down from 3. Each pass stores the
            // sub_00412C50 result at the slot in register 19, then calls sub_00463750 with that
            // result in register 4, the current source address in register 5 and count*8 in
            // register 6.
            do
            {
                (*ctx).SetS32(4, (*ctx).GetS32(23) + -16576);
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, 16);
                (*ctx).SetU64(31, 4169620ul);
                (*ctx).SetS32(20, (*ctx).GetS32(20) + -1);
                sub_00412C50(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // Register 5 was copied from register 17 before register 17 advances, so the four
                // calls see source, source+size, source+2*size and source+3*size.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(2));
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 4169644ul);
                (*ctx).SetS32(17, (*ctx).GetS32(17) + (*ctx).GetS32(18));
                sub_00463750(ctx, ram);
                // The test uses the already decremented counter, so the loop continues for 2, 1
                // and 0. The slot pointer still steps by 4 after the test, so the results fill
                // offsets 28 to 40.
                loop_cond = (*ctx).GetS64(20) >= (*ctx).GetS64(0);
                (*ctx).SetS32(19, (*ctx).GetS32(19) + 4);
            }
            while (loop_cond);

            (*ctx).SetS32(10, (*ctx).GetS32(17) - (*ctx).GetS32(22));
            // Register 10 now holds how far the source pointer moved, which is four times count*8.
            // The swap loop does not touch register 10, so the value survives to be returned. The
            // skip test and register 9 work as in sub_003F9D78.
            var branch_cond = (*ctx).GetS64(21) <= (*ctx).GetS64(0);
            (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!branch_cond)
            {
                bool branch_likely_cond;
                // Same halfword transposition as in sub_003F9D78, over the four tables just stored
                // at offsets 28 to 40.
                do
                {
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u)));
                    (*ctx).SetS32(6, (int)(*ctx).GetU32(9) << 1);
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u)));
                    (*ctx).SetS32(9, (*ctx).GetS32(9) + 4);
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    (*ctx).SetU64(8, (*ctx).GetS64(9) < (*ctx).GetS64(21) ? 1UL : 0UL);
                    (*ctx).SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2))));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 2u)));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 2u, (ushort)((*ctx).GetU32(4)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2), (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3))));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 4u)));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2), (ushort)((*ctx).GetU32(7)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3))));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 6u)));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 6u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2), (ushort)((*ctx).GetU32(7)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 2u)));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 4u)));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + 2u, (ushort)((*ctx).GetU32(7)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 2u)));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 6u)));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 6u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + 2u, (ushort)((*ctx).GetU32(7)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u)));
                    (*ctx).SetS32(3, (*ctx).GetS32(6) + (*ctx).GetS32(3));
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4u)));
                    (*ctx).SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 6u)));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 6u, (ushort)((*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u)));
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                    branch_likely_cond = (*ctx).GetU64(8) != (*ctx).GetU64(0);
                    // This store still runs on the final pass even though the continue flag was
                    // taken just before it.
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4u, (ushort)((*ctx).GetU32(7)));
                }
                while (branch_likely_cond);
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            (*ctx).SetU64(2, (*ctx).GetU64(10) + (*ctx).GetU64(0));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
            // Register 2 was loaded from register 10 during the restore, after the swap loop's
            // last use of it as scratch, so the caller receives the source distance there.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
