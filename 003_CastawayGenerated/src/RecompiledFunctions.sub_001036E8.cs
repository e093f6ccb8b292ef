/*
 * Runs a guest routine against the CPU register context and guest RAM. After an entry check it
 * builds a 112-byte stack frame, saves registers 16–21 and 31, and moves argument registers 4–8
 * into 17–21 so they survive the calls that follow. It clears the words that registers 20 and 21
 * point to. Bit 1 of the byte at register 19 + 5 then decides how register 4 is filled: through
 * sub_001E38C8 and sub_00255750 using a halfword index, or through sub_001DD8E8. The signed byte
 * at register 19 + 4 then picks which routine runs, and register 2 leaves holding 1 or -1, so
 * callers see only that sign. Each path past the entry check restores the saved registers and the
 * stack before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Function at 001036e8
        /// </summary>
        public static unsafe void sub_001036E8(CpuContext* ctx, byte* ram)
        {
            // 1062632 is 0x1036E8, the address in the summary; when CheckEntry returns true the
            // method leaves before touching the stack or any register.
            if (RuntimeDispatcher.CheckEntry(1062632U, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
            // Each 128-bit save comes before the copy that overwrites the same register, for
            // example 21 is saved before it takes register 8; swapping the two would lose the
            // caller's value.
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)16), (*ctx).GetVec(21));
            (*ctx).SetU64(21, (*ctx).GetU64(8) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)80), (*ctx).GetVec(17));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)64), (*ctx).GetVec(18));
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)48), (*ctx).GetVec(19));
            (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)32), (*ctx).GetVec(20));
            (*ctx).SetU64(20, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)96), (*ctx).GetVec(16));
            // Register 31 is kept at frame offset 0 because every call below overwrites it with
            // its own return address.
            Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + (int)0), (*ctx).GetU64(31));
            // Register 0 reads as zero, so these stores clear the words at the pointers now held
            // in registers 21 and 20; those pointers are later passed to the handlers.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(21) + (int)0), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(20) + (int)0), (*ctx).GetU32(0));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetS32(19) + (int)5)));
            (*ctx).SetS32(2, (int)((*ctx).GetU32(2)) >>> 1);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1);
            // Shifting right by 1 and masking with 1 isolates bit 1, e.g. 0x06 gives 1 and 0x04
            // gives 0; when it is 0 the block below is skipped and sub_001DD8E8 supplies register
            // 4.
            bool branchCond0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(16, ((short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(19) + (int)0))));
            // With the bit set, the signed index in register 16 must be at least 0 and below the
            // byte at register 18 + 7 to reach L_00103090; for a byte of 4, indices 0 to 3 pass.
            if (!branchCond0)
            {
                if ((*ctx).GetS64(16) < (long)(0))
                {
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
                }
                else
                {
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetS32(18) + (int)7)));
                    (*ctx).SetU64(2, ((*ctx).GetS64(16) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                    {
                        goto L_00103090;
                    }
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
                }
                (*ctx).SetS32(3, 5308416);
                (*ctx).SetS32(2, 1);
                (*ctx).SetS32(4, 8);
                // Out-of-range index: 5308416 + -22272 = 5286144, so 1 is stored at that guest
                // address and halfword 8 at offset 72 of the object read from register 17 + 144.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(3) + -22272), (*ctx).GetU32(2));
                (*ctx).SetS32(5, 8);
                // temp17 is always 1, so this jump is always taken, landing past the stores of 23
                // at the indirect call, and the method returns -1.
                int temp17 = 1;
                Ps2Memory.Write16(ctx, ram, (uint)((*ctx).GetS32(7) + (int)72), (ushort)(uint)((*ctx).GetS32(4)));
                if (temp17 != 0)
                {
                    goto L_00103120;
                }
            L_00103090:
                (*ctx).SetU64(31, 1062780UL);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // The result of sub_001E38C8 in register 2 is used as the base of a halfword
                // table: the entry at base + index*2 (index 3 gives base + 6) replaces register
                // 16.
                sub_001E38C8(ctx, ram);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
                (*ctx).SetS32(3, (int)((*ctx).GetU32(16)) << 1);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(5, ((short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(18) + (int)4))));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + (int)180)));
                (*ctx).SetU64(31, 1062808UL);
                (*ctx).SetS32(16, ((short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(3) + (int)0))));
                // Register 4 is the word at offset 180 of the object at register 17 + 144 and
                // register 5 is the signed halfword at register 18 + 4; the result moves into
                // register 4 for the test at L_00103100.
                sub_00255750(ctx, ram);
                int temp18 = 1;
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if (temp18 != 0)
                {
                    goto L_001030C4;
                }
            }
            (*ctx).SetU64(31, 1062824UL);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            // Bit-clear path: only the object pointer is passed, and register 16 keeps the
            // halfword read from register 19 + 0.
            sub_001DD8E8(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        L_001030C4:
            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetS32(19) + (int)4)));
            (*ctx).SetS32(5, 1);
            // Selector 1 goes to sub_001E1520, 0 to sub_001C05E8 or the indirect call, 2 to
            // sub_001E1498 and 3 to sub_001C0490; negative values and values above 3 return 1
            // without a call.
            bool branchCond1 = (*ctx).GetU64(3) == (*ctx).GetU64(5);
            (*ctx).SetU64(2, ((*ctx).GetS64(3) < (int)(2)) ? 1UL : 0UL);
            if (branchCond1)
            {
                goto L_00103174;
            }
            bool branchCond2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 2);
            if (!branchCond2)
            {
                bool branchCond3 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 1);
                if (branchCond3)
                {
                    goto L_00103100;
                }
                // Negative selector: register 16 is reloaded here, so the jump to L_001031E8 skips
                // its second reload; register 2 is 1.
                int temp19 = 1;
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)96)));
                if (temp19 != 0)
                {
                    goto L_001031E8;
                }
            }
            // Register 2 holds 2 here, so this tests for selector 2; it is then set to 3 so the
            // next compare tests for selector 3.
            bool branchCond4 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 3);
            if (branchCond4)
            {
                goto L_00103160;
            }
            // L_00103190 does not load the object pointer itself, so it is put into register 4
            // before the jump.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
                goto L_00103190;
            }
            // Selectors above 3 end here with register 2 = 1.
            int temp20 = 1;
            (*ctx).SetS32(2, 1);
            if (temp20 != 0)
            {
                goto L_001031E4;
            }
        // Selector 0: a nonzero register 4 goes to sub_001C05E8; a zero one stores 1 (register 5)
        // at 5286144 and halfword 23 at offset 72, then takes the indirect call.
        L_00103100:
            bool branchCond5 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 5308416);
            if (branchCond5)
            {
                goto L_0010313C;
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(2) + -22272), (*ctx).GetU32(5));
            (*ctx).SetS32(3, 23);
            Ps2Memory.Write16(ctx, ram, (uint)((*ctx).GetS32(4) + (int)72), (ushort)(uint)((*ctx).GetS32(3)));
            (*ctx).SetS32(5, 23);
        L_00103120:
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + (int)80)));
            (*ctx).SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(2) + (int)56))));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(2) + (int)60)));
            // The word at offset 80 of the object points to a record whose signed halfword at 56
            // is added to the object pointer and whose word at 60 is the call target; object
            // 0x1000 with adjustment 8 passes 0x1008.
            uint temp_ra = 1062944;
            uint temp_v0 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, temp_ra);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(temp_v0, ctx, ram);
            // Register 2 is set to -1 after the call, so the callee's result is dropped and this
            // path returns -1.
            int temp21 = 1;
            (*ctx).SetS32(2, -1);
            if (temp21 != 0)
            {
                goto L_001031E4;
            }
        // Register 7 becomes 1 only when the top three bits of the byte at register 19 + 5 equal
        // 5: 0xA0 gives 5, then 0, then 1; 0xC0 gives 6, then 3, then 0.
        L_0010313C:
            (*ctx).SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetS32(19) + (int)5)));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            (*ctx).SetU64(8, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetS32(7, (int)((*ctx).GetU32(7)) >>> 5);
            (*ctx).SetU64(9, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(7) ^ 5);
            (*ctx).SetU64(31, 1062988UL);
            (*ctx).SetU64(7, ((*ctx).GetU64(7) < (ulong)(1)) ? 1UL : 0UL);
            sub_001C05E8(ctx, ram);
            int temp22 = 1;
            (*ctx).SetS32(3, -1);
            if (temp22 != 0)
            {
                goto L_00103180;
            }
        // Selector 2 passes the object pointer, the index in register 16 and the register 20
        // pointer.
        L_00103160:
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1063012UL);
            (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            sub_001E1498(ctx, ram);
            int temp23 = 1;
            (*ctx).SetS32(3, -1);
            if (temp23 != 0)
            {
                goto L_00103180;
            }
        // Selector 1 passes the same arguments; both paths reach L_00103180 with register 3 = -1
        // for the compare.
        L_00103174:
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1063036UL);
            (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            sub_001E1520(ctx, ram);
            (*ctx).SetS32(3, -1);
        // A callee result of -1 is returned as -1; any other value, 0 included, becomes 1.
        L_00103180:
            bool branchCond6 = !((*ctx).GetU64(2) == (*ctx).GetU64(3));
            (*ctx).SetS32(2, 1);
            if (branchCond6)
            {
                goto L_001031E4;
            }
            int temp24 = 1;
            (*ctx).SetS32(2, -1);
            if (temp24 != 0)
            {
                goto L_001031E4;
            }
        // Selector 3 also passes the register 21 pointer in register 7, and its result is mapped
        // the same way: -1 stays, anything else becomes 1.
        L_00103190:
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1063072UL);
            (*ctx).SetU64(7, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            sub_001C0490(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, -1);
            bool branchCond7 = (*ctx).GetU64(4) == (*ctx).GetU64(3);
            (*ctx).SetS32(2, -1);
            if ((!branchCond7))
            {
                (*ctx).SetS32(2, 1);
            }
        // Registers are reloaded from the offsets they were saved to; the frame is released only
        // after the last read from it.
        L_001031E4:
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)96)));
        L_001031E8:
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)80)));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)64)));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)48)));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)32)));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)16)));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS32(29) + (int)0)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
            // Register 2 carries the 1 or -1 result back to the caller.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }
}
