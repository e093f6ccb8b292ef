/*
 * Runs a guest routine on the CPU register context and guest RAM. Its frame, argument moves,
 * selector on the signed byte at register 19 + 4 and 1 or -1 result follow the same pattern as
 * sub_001036E8. Two tests differ: the index path is chosen by bit 2 of the byte at register 19 +
 * 5, and the flag passed to sub_001C05E8 compares the signed byte at register 19 + 6 with 5.
 * Register 4 comes either from a halfword table through sub_001E38C8 and sub_00255750 or from
 * sub_001DD8E8, and then decides between sub_001C05E8 and an indirect call for selector 0. Each
 * path past the entry check restores registers 16–21 and 31 before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Function at 001038d8
        /// </summary>
        public static unsafe void sub_001038D8(CpuContext* ctx, byte* ram)
        {
            // 1063128 is 0x1038D8, the address in the summary; a true result leaves before the
            // frame is built.
            if (RuntimeDispatcher.CheckEntry(1063128U, ctx, ram))
            {
                return;
            }
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
            // Each register is saved before an argument register is copied into it (21 takes 8, 17
            // takes 4, and so on); reversing a pair would lose the caller's value.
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
            // The return address is kept at offset 0 because the calls below overwrite register
            // 31.
            Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + (int)0), (*ctx).GetU64(31));
            // Register 0 is zero, so the words at the register 21 and register 20 pointers start
            // cleared before any handler receives them.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(21) + (int)0), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(20) + (int)0), (*ctx).GetU32(0));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetS32(19) + (int)5)));
            (*ctx).SetS32(2, (int)((*ctx).GetU32(2)) >>> 2);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1);
            // Shifting right by 2 and masking with 1 isolates bit 2, e.g. 0x04 gives 1 and 0x03
            // gives 0; 0 sends control to sub_001DD8E8.
            bool branchCond0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(16, ((short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(19) + (int)0))));
            // The index in register 16 must be at least 0 and below the byte at register 18 + 7;
            // otherwise the stores of 1 and 8 below run and the method returns -1.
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
                        goto L_00103968;
                    }
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
                }
                (*ctx).SetS32(3, 5308416);
                (*ctx).SetS32(2, 1);
                (*ctx).SetS32(4, 8);
                // 5308416 + -22272 = 5286144 is the guest address that receives 1; halfword 8 goes
                // to offset 72 of the object from register 17 + 144.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(3) + -22272), (*ctx).GetU32(2));
                (*ctx).SetS32(5, 8);
                // temp27 is always 1, so the jump to the indirect call at L_001039F8 is always
                // taken.
                int temp27 = 1;
                Ps2Memory.Write16(ctx, ram, (uint)((*ctx).GetS32(7) + (int)72), (ushort)(uint)((*ctx).GetS32(4)));
                if (temp27 != 0)
                {
                    goto L_001039F8;
                }
            L_00103968:
                (*ctx).SetU64(31, 1063276UL);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // The value sub_001E38C8 returns is the base of a halfword table; index 5 reads
                // base + 10 into register 16.
                sub_001E38C8(ctx, ram);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
                (*ctx).SetS32(3, (int)((*ctx).GetU32(16)) << 1);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(5, ((short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(18) + (int)4))));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + (int)180)));
                (*ctx).SetU64(31, 1063304UL);
                (*ctx).SetS32(16, ((short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(3) + (int)0))));
                // Its result becomes register 4, which L_001039D8 tests against zero when the
                // selector is 0.
                sub_00255750(ctx, ram);
                int temp28 = 1;
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if (temp28 != 0)
                {
                    goto L_0010399C;
                }
            }
            (*ctx).SetU64(31, 1063320UL);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            // Register 16 still holds the halfword from register 19 + 0 on this path.
            sub_001DD8E8(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        L_0010399C:
            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetS32(19) + (int)4)));
            (*ctx).SetS32(5, 1);
            // Selector 1 goes to sub_001E1520, 2 to sub_001E1498, 3 to sub_001C0490 and 0 to
            // L_001039D8; negative values and values above 3 return 1.
            bool branchCond1 = (*ctx).GetU64(3) == (*ctx).GetU64(5);
            (*ctx).SetU64(2, ((*ctx).GetS64(3) < (int)(2)) ? 1UL : 0UL);
            if (branchCond1)
            {
                goto L_00103A4C;
            }
            bool branchCond2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 2);
            if (!branchCond2)
            {
                bool branchCond3 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 1);
                if (branchCond3)
                {
                    goto L_001039D8;
                }
                // For a negative selector, register 16 is reloaded here and the jump skips its
                // second reload.
                int temp29 = 1;
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)96)));
                if (temp29 != 0)
                {
                    goto L_00103AC0;
                }
            }
            // Register 2 was set to 2 before this compare and to 3 before the next, so they test
            // selectors 2 and 3 in turn.
            bool branchCond4 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 3);
            if (branchCond4)
            {
                goto L_00103A38;
            }
            // Register 4 is loaded here because L_00103A68 expects the object pointer already in
            // place.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
                goto L_00103A68;
            }
            // Selector values above 3 leave with 1.
            int temp30 = 1;
            (*ctx).SetS32(2, 1);
            if (temp30 != 0)
            {
                goto L_00103ABC;
            }
        // Selector 0: nonzero register 4 calls sub_001C05E8; zero stores 1 at 5286144 and halfword
        // 23 at offset 72 before the indirect call.
        L_001039D8:
            bool branchCond5 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 5308416);
            if (branchCond5)
            {
                goto L_00103A14;
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(2) + -22272), (*ctx).GetU32(5));
            (*ctx).SetS32(3, 23);
            Ps2Memory.Write16(ctx, ram, (uint)((*ctx).GetS32(4) + (int)72), (ushort)(uint)((*ctx).GetS32(3)));
            (*ctx).SetS32(5, 23);
        L_001039F8:
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(6) + (int)80)));
            (*ctx).SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS32(2) + (int)56))));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(2) + (int)60)));
            // The target is the word at offset 60 of the record at object + 80, and register 4 is
            // the object pointer plus the signed halfword at offset 56 of that record.
            uint temp_ra = 1063440;
            uint temp_v0 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, temp_ra);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(temp_v0, ctx, ram);
            // Register 2 is overwritten with -1 after the call, so this path always returns -1.
            int temp31 = 1;
            (*ctx).SetS32(2, -1);
            if (temp31 != 0)
            {
                goto L_00103ABC;
            }
        // Register 7 is 1 only when the signed byte at register 19 + 6 equals 5: 5 XOR 5 is 0,
        // which is below 1; 7 XOR 5 is 2, giving 0.
        L_00103A14:
            (*ctx).SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetS32(19) + (int)6)));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            (*ctx).SetU64(8, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(7) ^ 5);
            (*ctx).SetU64(9, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1063480UL);
            (*ctx).SetU64(7, ((*ctx).GetU64(7) < (ulong)(1)) ? 1UL : 0UL);
            sub_001C05E8(ctx, ram);
            int temp32 = 1;
            (*ctx).SetS32(3, -1);
            if (temp32 != 0)
            {
                goto L_00103A58;
            }
        // Selector 2 passes the object pointer, the register 16 index and the register 20 pointer.
        L_00103A38:
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1063504UL);
            (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            sub_001E1498(ctx, ram);
            int temp33 = 1;
            (*ctx).SetS32(3, -1);
            if (temp33 != 0)
            {
                goto L_00103A58;
            }
        // Selector 1 passes the same arguments, then sets register 3 to -1 for the compare at
        // L_00103A58.
        L_00103A4C:
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(17) + (int)144)));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1063528UL);
            (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            sub_001E1520(ctx, ram);
            (*ctx).SetS32(3, -1);
        // A result of -1 is returned as -1; every other value, 0 included, returns as 1.
        L_00103A58:
            bool branchCond6 = !((*ctx).GetU64(2) == (*ctx).GetU64(3));
            (*ctx).SetS32(2, 1);
            if (branchCond6)
            {
                goto L_00103ABC;
            }
            int temp34 = 1;
            (*ctx).SetS32(2, -1);
            if (temp34 != 0)
            {
                goto L_00103ABC;
            }
        // Selector 3 also passes the register 21 pointer; its result is mapped to 1 or -1 the same
        // way.
        L_00103A68:
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1063564UL);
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
        // Register 16 is reloaded first; the negative-selector path enters one step later because
        // it has already reloaded it.
        L_00103ABC:
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)96)));
        L_00103AC0:
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)80)));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)64)));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)48)));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)32)));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + (int)16)));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS32(29) + (int)0)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
            // The return address reloaded from offset 0 goes to OnReturn with the result in
            // register 2.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }
}
