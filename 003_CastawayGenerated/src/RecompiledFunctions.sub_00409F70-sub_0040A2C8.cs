/*
 * Walks a list whose header holds an array address in its word at offset 0 and a signed element
 * count in its word at offset 4, and applies one operation to each 132-byte element in turn. Every
 * method keeps guest register state in CpuContext by MIPS register number, uses register 29 as the
 * stack pointer into ram, and returns through the address held in register 31. Each method first
 * asks RuntimeDispatcher.CheckEntry whether to skip its body. It then saves the registers it
 * reuses, loops over the elements, restores those registers and hands the return address to
 * OnReturn. The count is re-read after every call, so a callee that changes the header changes how
 * far the loop goes.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// The header pointer arrives in register 4 and a second object in register 5. For each
        /// element this method makes three indirect calls: one through a table reached from the
        /// element, and two through the table whose address sits at offset 96 of the second object.
        /// </summary>
        public static unsafe void sub_00409F70(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped, including the stack frame
            // and the OnReturn call.
            if (RuntimeDispatcher.CheckEntry(0x409F70U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
            // A 96-byte frame holds registers 16 to 20 as 128-bit values at offsets 80 down to 16,
            // and the 64-bit return address at offset 0. Each register is stored before the line
            // that first overwrites it; register 17 is saved here and only then loaded with the
            // second argument.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80U, (*ctx).GetVec(16));
            (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(20));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4U)));
            bool l40A010 = (*ctx).GetS64(2) <= (long)((ulong)(0L));
            (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 20 is the byte offset into the array and register 18 is the element index.
            // Both start at zero, and the array base is loaded into register 2 before the first
            // pass.
            if (!l40A010)
            {
                (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19))));
                // Each pass puts the element address in register 16 as array base plus offset. On
                // the third pass (index 2) the offset is 264, so the element starts 264 bytes past
                // the base.
                while (true)
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(2) + (*ctx).GetS32(20));
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8U)));
                    /* lw */ (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20U)));
                    // The receiver is the word at offset 20 of the object whose address is at
                    // element offset 8, when that word is nonzero. Otherwise the code follows that
                    // object's offset 24 and uses the word at offset 20 there, or zero if offset
                    // 24 is empty.
                    bool l409FE0 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                    (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                    if (!l409FE0)
                    {
                        /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24U)));
                        bool l409FF8 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (!l409FF8)
                        {
                            /* lw */ (*ctx).SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20U)));
                        }
                    }
                    /* lw */ (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 76U)));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
                    (*ctx).SetS32(20, (*ctx).GetS32(20) + 132);
                    /* lh */ (*ctx).SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U)));
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U)));
                    // The table whose address is at offset 76 of the receiver supplies a signed
                    // 16-bit adjustment at offset 24 and a function address at offset 28. The
                    // adjustment is added to the receiver to form register 4, and register 5
                    // carries the second object.
                    uint ret_40A108 = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 0x409FECUL);
                    /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    // The index and offset were already advanced above, so they name the next
                    // element while the callee runs. The loop therefore depends on registers 16 to
                    // 20 coming back unchanged from each call. Register 31 is set to the resume
                    // address before CallIndirect is handed the loaded function address.
                    RuntimeDispatcher.CallIndirect(ret_40A108, ctx, ram);
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 96U)));
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    /* lwc1 */ (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 36U)));
                    /* lh */ (*ctx).SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 456U)));
                    /* lw */ (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 460U)));
                    // For the second call, the table at offset 96 of the second object gives an
                    // adjustment at offset 456 and a function at offset 460. Register 5 is zero,
                    // and FPU register 12 carries the 32-bit value from element offset 36.
                    uint ret_40A128 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 0x40A008UL);
                    /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(ret_40A128, ctx, ram);
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 96U)));
                    /* lw */ (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
                    /* lh */ (*ctx).SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192U)));
                    /* lw */ (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 196U)));
                    // The third call goes through offsets 192 and 196 of the same table and passes
                    // the element's first word in register 5. The table address is re-read from
                    // offset 96 before each call, so a change made by an earlier callee is seen.
                    uint ret_40A150 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 0x40A020UL);
                    /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(ret_40A150, ctx, ram);
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4U)));
                    /* slt */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(18) < (*ctx).GetS64(2) ? 1 : 0));
                    // The index in register 18 is compared with a fresh read of the count. With a
                    // count of 3, the passes run for indices 0, 1 and 2, and the test 3 < 3 then
                    // ends the loop.
                    bool bne_check = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    if (bne_check)
                    {
                        /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19))));
                        // The array base is re-read before repeating, because register 2 was just
                        // overwritten by the comparison result.
                        continue;
                    }
                    break;
                }
            }
            /* ld */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80U));
            /* ld */ (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64U));
            /* ld */ (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48U));
            /* ld */ (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
            /* ld */ (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
            // Registers 16 to 20 and 31 have been reloaded from the same offsets they were saved
            // at, and register 29 is raised by 96 before OnReturn receives the saved return
            // address.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Calls sub_0040AF70 once per element. The element address goes in register 4 and the
        /// value from register 5 is passed unchanged each time. Register 16 counts elements and
        /// register 18 holds the byte offset.
        /// </summary>
        public static unsafe void sub_0040A050(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x40A050U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
            // An 80-byte frame stores registers 16 to 19 and the return address. Register 16 is
            // cleared and register 17 is loaded with the header only after their old values are
            // stored.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(19));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(18));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
            // A count of zero or below skips the loop, leaving only the save and restore of
            // registers.
            bool l40A0F8 = (*ctx).GetS64(2) <= (long)((ulong)(0L));
            (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!l40A0F8)
            {
                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                bool l40A0F4;
                // The index is incremented before the call, so afterwards it already equals the
                // number of elements handled, which is the value the count comparison needs.
                do
                {
                    /* lw */ (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                    (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    /* jal */ (*ctx).SetU64(31, 0x40A094UL);
                    /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(18));
                    // This is a direct call. After it returns, the count is re-read from offset 4,
                    // so a callee that changes the count changes how many elements follow.
                    sub_0040AF70(ctx, ram);
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
                    /* slt */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                    /* bne */ l40A0F4 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(18, (*ctx).GetS32(18) + 132);
                } while (l40A0F4);
            }
            /* ld */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64U));
            /* ld */ (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48U));
            /* ld */ (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
            /* ld */ (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
            // The frame is released by raising register 29 by 80 before returning through the
            // saved address.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// For each element, forwards three integer arguments (registers 5, 6 and 7) and two floats
        /// (FPU registers 12 and 13) to sub_003FCDD8. Between calls they are kept in registers 21,
        /// 20 and 19 and in FPU registers 21 and 20.
        /// </summary>
        public static unsafe void sub_0040A0C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x40A0C0U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96U, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80U, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(19));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(20));
            (*ctx).SetU64(19, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(21));
            (*ctx).SetU64(20, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            // FPU registers 21 and 20 are saved as 32-bit words at offsets 120 and 112 of the
            // 128-byte frame before they take the float arguments. Integer register 21 and FPU
            // register 21 are separate, so both are saved.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120U, (*ctx).GetFpuBits(21));
            (*ctx).SetU64(21, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112U, (*ctx).GetFpuBits(20));
            (*ctx).SetFpuBits(21, (*ctx).GetFpuBits(12));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(18));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
            // The float in FPU register 13 is copied into FPU register 20 whether or not the loop
            // runs; the count test was already taken from register 2.
            bool l40A168 = (*ctx).GetS64(2) <= (long)((ulong)(0L));
            (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(13));
            if (!l40A168)
            {
                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                bool l40A220;
                // On every pass, all arguments are copied back into registers 5 to 7 and FPU
                // registers 12 and 13 from the held copies. Only the saved registers are relied on
                // to outlast each call.
                do
                {
                    /* lw */ (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                    (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    (*ctx).SetU64(7, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(18));
                    /* mov.s */ (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(21));
                    /* mov.s */ (*ctx).SetFpuBits(13, (*ctx).GetFpuBits(20));
                    /* jal */ (*ctx).SetU64(31, 0x40A134UL);
                    /* addiu */ (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    // The element address in register 4 is the array base plus 132 times the
                    // index, e.g. base + 396 for the fourth element.
                    sub_003FCDD8(ctx, ram);
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
                    /* slt */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                    /* bne */ l40A220 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(18, (*ctx).GetS32(18) + 132);
                } while (l40A220);
            }
            /* ld */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96U));
            /* ld */ (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80U));
            /* ld */ (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64U));
            /* ld */ (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48U));
            /* ld */ (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
            /* ld */ (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            /* lwc1 */ (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 120U)));
            /* lwc1 */ (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 112U)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Performs the same walk as sub_0040A050 but calls sub_003FC7B0, passing the element in
        /// register 4 and the value from register 5 unchanged to each call.
        /// </summary>
        public static unsafe void sub_0040A170(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x40A170U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(19));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(18));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
            // A count of zero or below skips straight to the restore, so sub_003FC7B0 is never
            // called.
            bool l40A1E8 = (*ctx).GetS64(2) <= (long)((ulong)(0L));
            (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!l40A1E8)
            {
                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                bool l40A2E4;
                do
                {
                    /* lw */ (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                    (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    /* jal */ (*ctx).SetU64(31, 0x40A1B4UL);
                    /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(18));
                    // The count at offset 4 is read again after each return, before the index
                    // comparison.
                    sub_003FC7B0(ctx, ram);
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
                    /* slt */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                    /* bne */ l40A2E4 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(18, (*ctx).GetS32(18) + 132);
                } while (l40A2E4);
            }
            /* ld */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64U));
            /* ld */ (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48U));
            /* ld */ (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
            /* ld */ (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// For each element, passes two values to sub_0040B2A8, taken from registers 5 and 6 and
        /// held in registers 20 and 19 between calls.
        /// </summary>
        public static unsafe void sub_0040A1E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x40A1E0U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
            // The 96-byte frame saves registers 16 to 20 and the return address, each before its
            // first overwrite.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80U, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(19));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(20));
            (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(18));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
            bool l40A258 = (*ctx).GetS64(2) <= (long)((ulong)(0L));
            (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!l40A258)
            {
                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                bool l40A2CC;
                do
                {
                    /* lw */ (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                    (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    /* jal */ (*ctx).SetU64(31, 0x40A230UL);
                    /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(18));
                    // Register 5 and register 6 are refilled from registers 20 and 19 on each
                    // pass, so every element receives the same two values.
                    sub_0040B2A8(ctx, ram);
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
                    /* slt */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                    /* bne */ l40A2CC = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(18, (*ctx).GetS32(18) + 132);
                } while (l40A2CC);
            }
            /* ld */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80U));
            /* ld */ (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64U));
            /* ld */ (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48U));
            /* ld */ (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
            /* ld */ (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Calls sub_003FB090 with only the element address. Unlike the other walkers, this method
        /// ends by setting register 2 to 1.
        /// </summary>
        public static unsafe void sub_0040A260(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x40A260U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(17));
            // A 64-byte frame covers registers 16 to 18 and the return address, since no argument
            // beyond the header needs keeping.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
            bool l40A2C0 = (*ctx).GetS64(2) <= (long)((ulong)(0L));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!l40A2C0)
            {
                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                bool l40A34C;
                do
                {
                    /* lw */ (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                    /* addiu */ (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    /* jal */ (*ctx).SetU64(31, 0x40A298UL);
                    /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(18));
                    // The offset in register 18 was added to the array base just before this call,
                    // giving element address base + 132 × index.
                    sub_003FB090(ctx, ram);
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
                    /* slt */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                    /* bne */ l40A34C = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(18, (*ctx).GetS32(18) + 132);
                } while (l40A34C);
            }
            /* ld */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48U));
            (*ctx).SetS32(2, 1);
            /* ld */ (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
            /* ld */ (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // Register 2 was set to 1 just after the loop, so the caller sees 1 whatever the count
            // was and whatever the callees left in register 2.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Has the same shape as sub_0040A260 but calls sub_0040B208 per element and sets no result
        /// register. Register 2 ends as 0 after a nonempty loop (the last comparison result), or as
        /// the count itself when the loop is skipped.
        /// </summary>
        public static unsafe void sub_0040A2C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x40A2C8U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
            bool l40A300 = (*ctx).GetS64(2) <= (long)((ulong)(0L));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!l40A300)
            {
                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                bool l40A380;
                do
                {
                    /* lw */ (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                    /* addiu */ (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    /* jal */ (*ctx).SetU64(31, 0x40A300UL);
                    /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(18));
                    // sub_0040B208 receives only the element address in register 4; the count is
                    // re-read after it returns.
                    sub_0040B208(ctx, ram);
                    /* lw */ (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4U)));
                    /* slt */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                    /* bne */ l40A380 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(18, (*ctx).GetS32(18) + 132);
                } while (l40A380);
            }
            /* ld */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48U));
            /* ld */ (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
            /* ld */ (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // Registers 16 to 18 and the return address are restored and the 64-byte frame
            // released before OnReturn.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
