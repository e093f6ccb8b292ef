/*
 * Carries out one numbered command on an object, working on the emulated MIPS register file in ctx
 * and emulated memory in ram. Register 4 holds the object pointer (copied to register 17),
 * register 5 the command number, and register 6 the value (copied to register 16). The command
 * minus one indexes a 14-word table of code addresses at 5242880 - 9136, and each recognised
 * address jumps to a label that writes one or more object fields. Some commands work on a block
 * reached through the object word at 1344 minus 4, that is offset 1340, whose words at +0, +4, +8
 * and +12 hold a value from sub_00482560, a value from sub_00482450, a nesting count and a waiter
 * count. Every path through label_18 or label_19 restores registers 16 to 19 and 31 and releases
 * the 128-byte frame.
 */
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    public static unsafe void sub_003C10B8(Castaway.Core.CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it has already handled entry at this address, the body
        // is skipped before any frame is set up.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3936440u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        (*ctx).SetS32(3, (*ctx).GetS32(5) + -1);
        // Registers 16 to 19 are saved as 128-bit values at sp+112, +96, +80 and +64, and register
        // 31 at sp+48. label_19 restores them from the same slots, so these offsets must stay in
        // step with the epilogue.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
        (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(3) < 14) ? 1 : 0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(19));
        bool cond_123 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
        // The table address is computed as (command - 1) * 4 + 5242880 - 9136. For command 3 this
        // reads the word at 5233744 + 8, and that word is then used as a code address.
        if (!(cond_123)) {
            (*ctx).SetS32(2, 5242880);
            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -9136);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // The loaded word is compared with the fixed set of in-function addresses. Which
            // command maps to which label depends on the table contents in RAM, not on the order
            // of these cases.
            switch ((*ctx).GetU32(4)) {
                case 3936512:
                    goto label_0;
                case 3936924:
                    goto label_3;
                case 3936996:
                    goto label_4;
                case 3937008:
                    goto label_5;
                case 3937064:
                    goto label_6;
                case 3937136:
                    goto label_7;
                case 3937236:
                    goto label_8;
                case 3937316:
                    goto label_11;
                case 3937324:
                    goto label_12;
                case 3937332:
                    goto label_13;
                case 3937340:
                    goto label_14;
                case 3937348:
                    goto label_15;
                case 3937360:
                    goto label_16;
                case 3937372:
                    goto label_17;
                // An address not in the list is handed to the runtime dispatcher, and the method
                // returns without running the epilogue.
                default: Castaway.Core.RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram); return;
            }
        // With value 0, the block pointer is read from offset 1340 and the code goes on to the
        // release path below. With a nonzero value, the block is set up only if offset 1340 is
        // still null.
        label_0:
            if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
            }
            else {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
                // Register 16 is restored before the branch is taken, so the jump to label_19 can
                // skip label_18's reload.
                bool cond_125 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
                if (cond_125) {
                    goto label_19;
                }
                (*ctx).SetS32(16, (*ctx).GetS32(17) + 1344);
                (*ctx).SetS32(2, 1768488960);
                // The block at object+1344 is cleared at +4, +8 and +12. A parameter record is
                // built on the stack with 10000 at sp+4, 0 at sp+8 and a constant at sp+20, and
                // register 4 points sub_00482560 at that record.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(0));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 26985);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(0));
                (*ctx).SetS32(3, 10000);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(0));
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(3));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(2));
                (*ctx).SetU64(31, 3936580);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));
                sub_00482560(ctx, ram);
                // The object's pointer at 1340 is set to its own embedded block, and the value
                // returned by sub_00482560 is stored in the block's first word. A later command
                // with value 0 finds the block through this pointer.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1340u, (*ctx).GetU32(16));
                int cond_127 = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1344u, (*ctx).GetU32(2));
                // The flag is always 1, and the store just before it still runs before the jump.
                // Moving that store below the goto would lose it.
                if (cond_127 != 0) goto label_18;
            }
            // With value 0 and no block present, nothing is done.
            if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) {
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
                goto label_19;
            }
            (*ctx).SetU64(31, 3936608);
            // The value returned here is kept in register 19 and compared with block+4. If the
            // count at +8 is nonzero and block+4 already equals it, the count is raised without
            // waiting and control jumps to label_1.
            sub_00482450(ctx, ram);
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            bool cond_132 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, 65536);
            if (!(cond_132)) {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(19)) {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    int cond_133 = 1;
                    (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
                    if (cond_133 != 0) goto label_1;
                }
            }
            // Bit 16 of coprocessor 0 register 12 is cleared, and the loop repeats until a
            // read-back shows it clear. The count and waiter updates that follow happen only while
            // the bit is clear, and the bit is set again after them.
            do {
                ref uint temp_r_133 = ref (*ctx).Cop0[12];
                ref uint temp_c0_133 = ref temp_r_133;
                temp_c0_133 = temp_c0_133 & 4294901759u;
                (*ctx).SetS32(2, (int)(*ctx).Cop0[12]);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
            } while (!((*ctx).GetU64(2) == (*ctx).GetU64(0)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            bool cond_135 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            if (cond_135) {
                (*ctx).SetS32(18, 65536);
                // While the count at +8 is nonzero, the waiter count at +12 is raised, the bit is
                // set again, and sub_004825A0 is called with the block's first word. After the
                // call the bit is cleared again and the count is re-read. The waiter count is not
                // lowered here; the release path lowers it.
                do {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                    ref uint temp_r_134 = ref (*ctx).Cop0[12];
                    ref uint temp_c0_134 = ref temp_r_134;
                    temp_c0_134 = temp_c0_134 | 65536u;
                    (*ctx).SetU64(31, 3936728);
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    sub_004825A0(ctx, ram);
                    do {
                        ref uint temp_r_135 = ref (*ctx).Cop0[12];
                        ref uint temp_c0_135 = ref temp_r_135;
                        temp_c0_135 = temp_c0_135 & 4294901759u;
                        (*ctx).SetS32(2, (int)(*ctx).Cop0[12]);
                        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(18));
                    } while (!((*ctx).GetU64(2) == (*ctx).GetU64(0)));
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                } while (!((*ctx).GetU64(2) == (*ctx).GetU64(0)));
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            // The count is taken by storing register 19 at +4 and raising +8 by one. For example,
            // a count of 0 becomes 1 with the new stamp.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(19));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
            ref uint temp_r_136 = ref (*ctx).Cop0[12];
            ref uint temp_c0_136 = ref temp_r_136;
            temp_c0_136 = temp_c0_136 | 65536u;
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
        // Clearing offset 1340 before releasing means the object no longer points at the block
        // once the count is lowered.
        label_1:
            (*ctx).SetS32(3, 65536);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1340u, (*ctx).GetU32(0));
            do {
                ref uint temp_r_137 = ref (*ctx).Cop0[12];
                ref uint temp_c0_137 = ref temp_r_137;
                temp_c0_137 = temp_c0_137 & 4294901759u;
                (*ctx).SetS32(2, (int)(*ctx).Cop0[12]);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
            } while (!((*ctx).GetU64(2) == (*ctx).GetU64(0)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            // The release path lowers the count at +8. Only when it reaches 0 and the waiter count
            // at +12 is nonzero does it lower +12 and call sub_00482580 with the block's first
            // word.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                    ref uint temp_r_138 = ref (*ctx).Cop0[12];
                    ref uint temp_c0_138 = ref temp_r_138;
                    temp_c0_138 = temp_c0_138 | 65536u;
                    (*ctx).SetU64(31, 3936884);
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    sub_00482580(ctx, ram);
                    int cond_139 = 1;
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    if (cond_139 != 0) goto label_2;
                }
            }
            ref uint temp_r_139 = ref (*ctx).Cop0[12];
            ref uint temp_c0_139 = ref temp_r_139;
            temp_c0_139 = temp_c0_139 | 65536u;
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // A negative first word, tested as a signed 64-bit value, skips sub_00482570. Otherwise
        // that word is passed to sub_00482570 before returning.
        label_2:
            bool cond_140 = (*ctx).GetS64(4) < 0;
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            if (cond_140) {
                goto label_19;
            }
            (*ctx).SetU64(31, 3936916);
            sub_00482570(ctx, ram);
            int cond_142 = 1;
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            if (cond_142 != 0) goto label_19;
        // The block pointer is saved at sp+32. When it is non-null, sub_003D8428 is called before
        // the field update, and label_10 later passes the same saved pointer to sub_003D8510.
        label_3:
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
            bool cond_143 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
            if (!(cond_143)) {
                (*ctx).SetU64(31, 3936944);
                sub_003D8428(ctx, ram);
            }
            // Value 0 clears offset 1144. A nonzero value does nothing more when offset 1148 is
            // nonzero; otherwise it sets 1144 to 1 if that word was 0, and then calls sub_003D8688
            // with the object.
            if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1144u, (*ctx).GetU32(0));
                goto label_9;
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1148u));
            bool cond_145 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
            if (cond_145) {
                goto label_10;
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1144u));
            bool cond_146 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 1);
            if (!(cond_146)) {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1144u, (*ctx).GetU32(2));
            }
            (*ctx).SetU64(31, 3936988);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_003D8688(ctx, ram);
            int cond_148 = 1;
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
            if (cond_148 != 0) goto label_10;
        // Offset 1152 receives 1 for any nonzero value and 0 for zero, because 0 < value is tested
        // unsigned.
        label_4:
            (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(0) < (*ctx).GetU64(16)) ? 1 : 0));
            int cond_149 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1152u, (*ctx).GetU32(2));
            if (cond_149 != 0) goto label_18;
        // Value 0 stores 4194304 in offset 1260 without rounding. Otherwise the larger of the
        // value and the step A at offset 1256 is rounded up to a multiple of A, using (x - 1 + A)
        // & -A, which lands on a multiple when A is a power of two. For example, A = 16 and value
        // 100 gives 115 & -16 = 112.
        label_5:
            if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1256u));
            }
            else {
                (*ctx).SetS32(2, 4194304);
                int cond_150 = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1260u, (*ctx).GetU32(2));
                if (cond_150 != 0) goto label_18;
            }
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(3, (ulong)(((*ctx).GetU64(2) < (*ctx).GetU64(16)) ? 1 : 0));
            if ((*ctx).GetU64(3) != 0) {
                (*ctx).SetU64(2, (*ctx).GetU64(16));
            }
            (*ctx).SetS32(4, (*ctx).GetS32(0) - (*ctx).GetS32(5));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
            int cond_151 = 1;
            // The flag is always 1, and this store runs before the jump, so it is the only write
            // this command makes.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1260u, (*ctx).GetU32(2));
            if (cond_151 != 0) goto label_18;
        // Value 0 stores 1048576 in offset 1264. Otherwise it rounds the same way as the command
        // above, then caps the result at offset 1260. For example, A = 16, value 5000 and cap 4096
        // give 5008, which is replaced by 4096.
        label_6:
            if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1256u));
            }
            else {
                (*ctx).SetS32(2, 1048576);
                int cond_153 = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1264u, (*ctx).GetU32(2));
                if (cond_153 != 0) goto label_18;
            }
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1260u));
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(3, (ulong)(((*ctx).GetU64(2) < (*ctx).GetU64(16)) ? 1 : 0));
            if ((*ctx).GetU64(3) != 0) {
                (*ctx).SetU64(2, (*ctx).GetU64(16));
            }
            (*ctx).SetS32(4, (*ctx).GetS32(0) - (*ctx).GetS32(5));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
            (*ctx).SetU64(3, (ulong)(((*ctx).GetU64(6) < (*ctx).GetU64(2)) ? 1 : 0));
            // The rounded value is stored first and overwritten with the cap only when the cap is
            // smaller, so 1264 never ends above 1260.
            bool cond_161 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1264u, (*ctx).GetU32(2));
            if (cond_161) {
                goto label_18;
            }
            int cond_162 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1264u, (*ctx).GetU32(6));
            if (cond_162 != 0) goto label_18;
        // The block bracket is opened as in the command above, and sub_003C2AA0 runs before offset
        // 4 is read, so the value it leaves there is the one whose bit 0 is kept.
        label_7:
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
            bool cond_163 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
            if (!(cond_163)) {
                (*ctx).SetU64(31, 3937156);
                sub_003D8428(ctx, ram);
            }
            (*ctx).SetU64(31, 3937164);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_003C2AA0(ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            bool cond_165 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(2) & 1);
            // A nonzero value is capped at 80, raised by 11 and cleared of its low three bits,
            // with a floor of 16. Bit 0 of the old word is then merged in. For example, 30 gives
            // 41 & ~7 = 40, 3 gives 16, and 200 gives 88.
            if (!(cond_165)) {
                (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(16) < 81) ? 1 : 0));
                (*ctx).SetS32(3, 80);
                if ((*ctx).GetU64(2) != 0) {
                    (*ctx).SetU64(3, (*ctx).GetU64(16));
                }
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 11);
                (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(3) < 17) ? 1 : 0));
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    (*ctx).SetS32(2, 16);
                }
                else {
                    (*ctx).SetS32(2, -65536);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 65528);
                    (*ctx).SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                }
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(4));
                int cond_168 = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(2));
                if (cond_168 != 0) goto label_9;
            }
            int cond_169 = 1;
            // For value 0, offset 4 keeps only its old bit 0.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(4));
            if (cond_169 != 0) goto label_9;
        // Offset 8 is set to 1 for a nonzero value. For value 0 it is set to 0, and sub_003C2AA0
        // is also called with the object before the bracket is closed.
        label_8:
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
            bool cond_170 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
            if (!(cond_170)) {
                (*ctx).SetU64(31, 3937256);
                sub_003D8428(ctx, ram);
            }
            bool cond_171 = !((*ctx).GetU64(16) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 1);
            if (!(cond_171)) {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(0));
                (*ctx).SetU64(31, 3937276);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_003C2AA0(ctx, ram);
                int cond_172 = 1;
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
                if (cond_172 != 0) goto label_10;
            }
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(2));
        // This closing step is shared by several commands. It reloads the block pointer saved at
        // sp+32 and calls sub_003D8510 only when that pointer was non-null, which pairs it with
        // the earlier sub_003D8428 call.
        label_9:
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
        label_10:
            bool cond_173 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            if (cond_173) {
                goto label_19;
            }
            (*ctx).SetU64(31, 3937308);
            sub_003D8510(ctx, ram);
            int cond_175 = 1;
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            if (cond_175 != 0) goto label_19;
        // The remaining commands each store the value directly, or store 1 or 0 for nonzero or
        // zero, into a single object field and return.
        label_11:
            int cond_176 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1244u, (*ctx).GetU32(16));
            if (cond_176 != 0) goto label_18;
        label_12:
            int cond_177 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1248u, (*ctx).GetU32(16));
            if (cond_177 != 0) goto label_18;
        label_13:
            int cond_178 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1192u, (*ctx).GetU32(16));
            if (cond_178 != 0) goto label_18;
        label_14:
            int cond_179 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1188u, (*ctx).GetU32(16));
            if (cond_179 != 0) goto label_18;
        label_15:
            (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(0) < (*ctx).GetU64(16)) ? 1 : 0));
            int cond_180 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1196u, (*ctx).GetU32(2));
            if (cond_180 != 0) goto label_18;
        label_16:
            (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(0) < (*ctx).GetU64(16)) ? 1 : 0));
            int cond_181 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1268u, (*ctx).GetU32(2));
            if (cond_181 != 0) goto label_18;
        // This is the last table target, and it falls straight through to label_18 after its
        // store.
        label_17:
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1224u, (*ctx).GetU32(16));
        }
    // label_18 reloads register 16, which every command that reaches here may have overwritten.
    // label_19 restores the other saved registers and the stack pointer.
    label_18:
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
    label_19:
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        // The return goes through the dispatcher using the restored register 31 as the return
        // address.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
