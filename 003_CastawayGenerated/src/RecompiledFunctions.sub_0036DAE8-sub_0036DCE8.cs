/*
 * Three routines that work on a shared stack-like record: the word at offset 0 is an element count
 * and the word at offset 8 points to an array of 4-byte object pointers. Each routine runs against
 * the CpuContext registers and the emulated RAM. sub_0036DAE8 reads the top three entries and
 * passes them, with a derived value, to sub_003675B8; it then calls a table-driven method on each
 * of them and, when at least three remain, lowers the count by 3. sub_0036DBF8 inspects the top
 * entry and then pops it. sub_0036DCE8 does heavier work around the top entry before popping it in
 * the same way. Following the MIPS convention, arguments arrive in registers 4 and 5, register 29
 * is the stack pointer, register 31 holds the return address and register 2 carries results; the
 * instruction placed just after each return-address set still runs before the call, as part of its
 * argument setup.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_0036DAE8 @ 0x0036DAE8
        public static void sub_0036DAE8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the routine returns at once, before it moves the stack
            // pointer or saves any register, so nothing below runs.
            if (RuntimeDispatcher.CheckEntry(0x0036DAE8u, ctx, ram)) return;
        // 0x0036DAE8: addiu
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        // 0x0036DAEC: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
        // 0x0036DAF0: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(19));
        // 0x0036DAF4: addu
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x0036DAF8: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(20));
        // 0x0036DAFC: addu
            (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x0036DB00: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
        // 0x0036DB04: addiu
            (*ctx).SetS32(20, 3);
        // 0x0036DB08: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
        // 0x0036DB0C: sd
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x0036DB10: lw
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        // 0x0036DB14: lw
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        // 0x0036DB18: addiu
            (*ctx).SetS32(3, (*ctx).GetS32(2) + -2);
        // 0x0036DB1C: sll
            (*ctx).SetS32(5, (int)(*ctx).GetU32(2) << 2);
        // 0x0036DB20: addiu
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        // 0x0036DB24: sll
            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
        // 0x0036DB28: sll
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
        // 0x0036DB2C: addu
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
        // 0x0036DB30: addu
            (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // 0x0036DB34: addu
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
        // 0x0036DB38: lw
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4294967292u));
        // 0x0036DB3C: lw
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u));
        // 0x0036DB40: jal
            (*ctx).SetU64(31, 0x0036DB48ul);
        // 0x0036DB44: lw
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
            // Before this call register 4 holds the element at zero-based index count-1, register
            // 16 the one at count-3 and register 17 the one at count-2. For a count of 5 those are
            // indices 4, 2 and 3. Nothing checks the count at this point, so these reads rely on
            // the record holding at least three entries. The count is tested only after
            // sub_003675B8 returns.
            sub_003A8700(ctx, ram);
        // 0x0036DB48: lw
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        // 0x0036DB4C: addu
            (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 0x0036DB50: lw
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
        // 0x0036DB54: addu
            (*ctx).SetU64(8, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 0x0036DB58: addu
            (*ctx).SetU64(9, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // 0x0036DB5C: addu
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // 0x0036DB60: jal
            (*ctx).SetU64(31, 0x0036DB68ul);
        // 0x0036DB64: addu
            (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Arguments to sub_003675B8 are set as follows: register 4 is the record, and
            // registers 5 and 6 are the words at offsets 4 and 8 of the second argument. Registers
            // 7 and 8 are the elements at count-3 and count-2, register 9 is what sub_003A8700
            // returned for the top element, and register 10 is zero.
            sub_003675B8(ctx, ram);
        // 0x0036DB68: lw
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        // 0x0036DB6C: slti
            (*ctx).SetU64(3, (ulong)((*ctx).GetS64(3) < 3L ? 1 : 0));
        // 0x0036DB70: bnel
            bool fewerThanThree = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        // 0x0036DB74: lq
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            // The count is re-read after sub_003675B8, so any change that routine makes to it
            // decides whether the loop runs. Below 3 the routine only restores its registers. The
            // register 16 reload just above is overwritten at once inside this block and done
            // again after the loop, so register 16 ends restored on both paths.
            if (!fewerThanThree)
            { // then
            // 0x0036DB78: addiu
                (*ctx).SetS32(16, 1);
            // 0x0036DB7C: lui
                (*ctx).SetS32(18, 5111808);
            // 0x0036DB80: lui
                (*ctx).SetS32(17, 5111808);
            // 0x0036DB84: lw
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
                bool repeat;
                // Register 16 is a pass counter i that starts at 1, and register 20 holds 3. The
                // loop repeats while 3 < i is false, and i is incremented before that test, so
                // exactly three passes run: i becomes 2, 3 and then 4, where it stops. After the
                // loop, the count read last is reduced by 3 and stored, which drops those three
                // entries.
                do
                { // do-while boundary: 0x0036DB88
                // 0x0036DB88: addiu
                    (*ctx).SetS32(5, (*ctx).GetS32(18) + -6224);
                // 0x0036DB8C: lw
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
                // 0x0036DB90: addiu
                    (*ctx).SetS32(6, (*ctx).GetS32(17) + -6424);
                // 0x0036DB94: subu
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(16));
                // 0x0036DB98: addiu
                    (*ctx).SetS32(7, 180);
                // 0x0036DB9C: sll
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                // 0x0036DBA0: addiu
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                // 0x0036DBA4: addu
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                // 0x0036DBA8: lw
                    (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                // 0x0036DBAC: lw
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 8u));
                // 0x0036DBB0: lh
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
                // 0x0036DBB4: lw
                    (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                    // Each pass reads the element at zero-based index count-i from the freshly
                    // read count: the last element first, then the two below it. It reads the word
                    // at offset 8 of that object as a table pointer. From that table it takes a
                    // signed 16-bit adjustment at offset 16 and a call target at offset 20.
                    uint callTarget = (*ctx).GetU32(8);
                // 0x0036DBB8: jalr
                    (*ctx).SetU64(31, 0x0036DBC0ul);
                // 0x0036DBBC: addu
                    (*ctx).SetS32(4, (*ctx).GetS32(9) + (*ctx).GetS32(4));
                    // Before the call, register 4 becomes the object pointer plus the signed
                    // adjustment. Registers 5 and 6 are addresses built from a high half plus a
                    // negative offset, and register 7 is 180. The count is read again after the
                    // call, so if the callee changes it, the next pass indexes from the new value.
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);

                // 0x0036DBC0: slt
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(20) < (*ctx).GetS64(16) ? 1 : 0));
                // 0x0036DBC4: beqz
                    repeat = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // 0x0036DBC8: lw
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
                } while (repeat);
            // 0x0036DBCC: addiu
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -3);
            // 0x0036DBD0: sw
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(2));
            // 0x0036DBD4: lq
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            }
        // 0x0036DBD8: lq
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 0x0036DBDC: lq
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x0036DBE0: lq
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x0036DBE4: lq
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0036DBE8: ld
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0036DBF0: addiu
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // 0x0036DBEC: jr
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_0036DBF8 @ 0x0036DBF8
        public static void sub_0036DBF8(CpuContext* ctx, byte* ram)
        {
            // Same early return as the other routines; no frame exists yet.
            if (RuntimeDispatcher.CheckEntry(0x0036DBF8u, ctx, ram)) return;
        // 0x0036DBF8: addiu
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 0x0036DBFC: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        // 0x0036DC00: sd
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // 0x0036DC04: addu
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x0036DC08: lw
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // 0x0036DC0C: lw
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        // 0x0036DC10: sll
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
        // 0x0036DC14: addu
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        // 0x0036DC18: lw
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
        // 0x0036DC1C: lw
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        // 0x0036DC20: sra
            (*ctx).SetS32(3, (*ctx).GetS32(3) >> 4);
        // 0x0036DC24: andi
            (*ctx).SetU64(3, (*ctx).GetU64(3) & 1ul);
        // 0x0036DC28: xori
            (*ctx).SetU64(3, (*ctx).GetU64(3) ^ 1ul);
        // 0x0036DC2C: bnel
            bool skipLookup = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        // 0x0036DC30: addu
            (*ctx).SetU64(4, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // The shift, mask and xor turn bit 4 of the top element's first word into 1 when that
            // bit is clear and 0 when it is set, so this block runs only for a clear bit 4. The
            // top element is read at count-1 with no check that the count is positive. Register 4
            // was set to the second argument just above, so the loads inside use that argument's
            // words at offsets 8 and 4.
            if (!skipLookup)
            { // then
            // 0x0036DC34: lw
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
            // 0x0036DC38: addu
                (*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x0036DC3C: jal
                (*ctx).SetU64(31, 0x0036DC44ul);
            // 0x0036DC40: lw
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
                // sub_00367D80 gets the second argument's words at offsets 4 and 8 in registers 4
                // and 5, the top element in register 6 and the stack pointer in register 7. The
                // word at stack offset 0 is read right after the call and, when it is nonzero, is
                // used as an object pointer.
                sub_00367D80(ctx, ram);
            // 0x0036DC44: lw
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            // 0x0036DC48: beqz
                if ((*ctx).GetU64(5) != (*ctx).GetU64(0))
                { // then
                // 0x0036DC50: lw
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                // 0x0036DC54: srl
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(3) >>> 25);
                // 0x0036DC58: addiu
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -12);
                // 0x0036DC5C: sltiu
                    (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < 8ul ? 1 : 0));
                // 0x0036DC60: beqz
                    bool outOfRange = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // 0x0036DC64: addu
                    (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // The top seven bits of that object's first word, minus 12, are compared
                    // unsigned against 8, so only values 12 to 19 pass. For example, 15 gives 3
                    // and passes, while 11 gives -1, which is huge as unsigned and fails. Register
                    // 4 was zeroed first, so a failed test skips the following call. A passing
                    // test sets register 4 to bit 4 of the same word.
                    if (!outOfRange)
                    { // then
                    // 0x0036DC68: sra
                        (*ctx).SetS32(2, (*ctx).GetS32(3) >> 4);
                    // 0x0036DC6C: andi
                        (*ctx).SetU64(4, (*ctx).GetU64(2) & 1ul);
                    }
                // 0x0036DC70: beqz
                    if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                    { // then
                    // 0x0036DC78: lw
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 72u));
                    // 0x0036DC7C: lw
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 76u));
                    // 0x0036DC80: jal
                        (*ctx).SetU64(31, 0x0036DC88ul);
                    // 0x0036DC84: addiu
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 36);
                        // This call runs only for an object in that range that has bit 4 set. Its
                        // argument is the word at offset 76 of the object pointed to from offset
                        // 72, plus 36.
                        sub_00394538(ctx, ram);
                    }
                }
            }
        // 0x0036DC88: lw
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // 0x0036DC8C: blez
            bool notPositive = (*ctx).GetS64(2) <= 0L;
        // 0x0036DC90: sll
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            // The top element is popped only when the count, read again from the record, is above
            // zero. For zero or a negative count nothing is called and the count is left
            // unchanged. The shift just above runs on both paths but only matters inside this
            // block.
            if (!notPositive)
            { // then
                // lw
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                // lui
                (*ctx).SetS32(5, 5111808);
                // lui
                (*ctx).SetS32(6, 5111808);
                // addu
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                // addiu
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -6264);
                // lw
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                // addiu
                (*ctx).SetS32(6, (*ctx).GetS32(6) + -6424);
                // addiu
                (*ctx).SetS32(7, 160);
                // lw
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
                // lh
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16u));
                // lw
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
                // This uses the same table-driven call as sub_0036DAE8: the object at index
                // count-1 (offset -4 from the end of the array), its table at offset 8, the
                // adjustment at offset 16 and the target at offset 20. Here register 7 is 160;
                // register 6 is built the same way as in that loop, but register 5 uses a
                // different offset.
                uint callTarget = (*ctx).GetU32(3);
                // jalr
                (*ctx).SetU64(31, 0x0036DCC8ul);
                // addu
                (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
                // After the call the count is read again and then decremented by one, so the
                // stored value reflects any change the callee made. A count of 1 becomes 0.
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);

                // lw
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                // addiu
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                // sw
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
            }
        // 0x0036DCD4: lq
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x0036DCD8: ld
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0036DCE0: addiu
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // 0x0036DCDC: jr
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_0036DCE8 @ 0x0036DCE8
        public static void sub_0036DCE8(CpuContext* ctx, byte* ram)
        {
            // Same early return, before any frame setup.
            if (RuntimeDispatcher.CheckEntry(0x0036DCE8u, ctx, ram)) return;
        // 0x0036DCE8: addiu
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // 0x0036DCEC: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        // 0x0036DCF0: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
        // 0x0036DCF4: addu
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 0x0036DCF8: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        // 0x0036DCFC: addu
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x0036DD00: sq
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(19));
        // 0x0036DD04: lui
            (*ctx).SetS32(4, 4849664);
        // 0x0036DD08: sd
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        // 0x0036DD0C: addiu
            (*ctx).SetS32(6, (*ctx).GetS32(4) + -2520);
        // 0x0036DD10: lhu
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 4294964776u));
        // 0x0036DD14: lw
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        // 0x0036DD18: lw
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        // 0x0036DD1C: addiu
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        // 0x0036DD20: sll
            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
        // 0x0036DD24: addu
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
        // 0x0036DD28: lw
            (*ctx).SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u));
        // 0x0036DD2C: sh
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4294964776u, (ushort)(*ctx).GetU32(2));
        // 0x0036DD30: jal
            (*ctx).SetU64(31, 0x0036DD38ul);
        // 0x0036DD34: sw
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(6));
            // Before this call the 16-bit value at the address in register 6 was incremented, and
            // that address was stored at stack offset 0. The matching decrement happens near the
            // end, and sub_003AD7F8 runs if the value reaches zero. Register 19 keeps the record's
            // top element, read at count-1 without a positive-count check. Register 17 starts at
            // zero.
            sub_003636D0(ctx, ram);
        // 0x0036DD38: addiu
            (*ctx).SetS32(3, 7);
        // 0x0036DD3C: bnel
            if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
            { // then
            // 0x0036DD40: lw
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
            // 0x0036DD44: sra
                (*ctx).SetS32(2, (*ctx).GetS32(2) >> 4);
            // 0x0036DD48: andi
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
            // 0x0036DD4C: xori
                (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1ul);
            // 0x0036DD50: beqz
                bool skipBlock = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x0036DD54: lui
                (*ctx).SetS32(7, 4849664);
                // This block is entered only when sub_003636D0 returned 7 and bit 4 of the top
                // element's first word is clear. Otherwise register 17 stays zero, and the top
                // element itself goes to sub_003A8AC8 below.
                if (!skipBlock)
                { // then
                    // lw
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294964800u));
                    // beqz
                    bool noEntry = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                    // lui
                    (*ctx).SetS32(3, 4849664);
                    // A nonzero word at this fixed address is used as the head of a chain whose
                    // next pointer sits at offset 16 of each entry. The head is unlinked by
                    // storing that next pointer back at the same address. A zero word takes the
                    // other path, which gets an object from sub_003AD6B8 with 20 as its second
                    // argument.
                    if (!noEntry)
                    { // then
                        // lw
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                        // lw
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                        // lw
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u));
                        // ori
                        (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul);
                        // sw
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294964800u, (*ctx).GetU32(4));
                        // sw
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6));
                        // lw
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                        // lw
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                        // slt
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                        // The descriptor read from another fixed address holds a limit at offset
                        // 0, a count at 4 and an array at 8. Bit 2 (value 4) is set in the entry's
                        // first word before the test. The entry is appended only while count <
                        // limit. With limit 8 and count 8 it is not stored, and the other path
                        // clears bit 2 again with mask -5. Bit 2 therefore ends up set only when
                        // the entry was added.
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        { // then
                            // lw
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                            // sll
                            (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                            // addiu
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                            // addu
                            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                            // sw
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(16));
                            // sw
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(4));
                        }
                        else
                        { // else
                            // addiu
                            (*ctx).SetS32(2, -5);
                            // and
                            (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                            // sw
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                        }
                        // addiu
                        (*ctx).SetS32(17, (*ctx).GetS32(16) + 12);
                        // jal
                        (*ctx).SetU64(31, 0x0036DDC4ul);
                        // addu
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        // sub_00364250 is given the address 12 bytes into the entry. When it
                        // returns zero, sub_003B3B98 is called on that same address with zero as
                        // its second argument. Both outcomes end with register 17 pointing at the
                        // entry.
                        sub_00364250(ctx, ram);
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        { // then
                            // addu
                            (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        }
                        else
                        { // else
                            // addu
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            // jal
                            (*ctx).SetU64(31, 0x0036DDD8ul);
                            // addu
                            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            sub_003B3B98(ctx, ram);
                            // addu
                            (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        }
                    }
                    else
                    { // else
                        // lui
                        (*ctx).SetS32(2, 5439488);
                        // addiu
                        (*ctx).SetS32(5, 20);
                        // jal
                        (*ctx).SetU64(31, 0x0036DDF0ul);
                        // lw
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                        // The word at this fixed address is also the first argument passed to
                        // sub_003AD7F8 in the release steps at the end.
                        sub_003AD6B8(ctx, ram);
                        // jal
                        (*ctx).SetU64(31, 0x0036DDF8ul);
                        // addu
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        // The pointer returned by sub_003AD6B8 is passed to sub_003A4BC0, and that
                        // routine's result becomes register 17. If the result is zero, the top
                        // element is later passed to sub_003A8AC8 as well.
                        sub_003A4BC0(ctx, ram);
                        // addu
                        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    }
                // 0x0036DDFC: lui
                    (*ctx).SetS32(2, 5439488);
                // 0x0036DE00: addiu
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
                // 0x0036DE04: lw
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294946492u));
                // 0x0036DE08: addiu
                    (*ctx).SetS32(16, (*ctx).GetS32(17) + 12);
                // 0x0036DE0C: jal
                    (*ctx).SetU64(31, 0x0036DE14ul);
                // 0x0036DE10: addiu
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 8);
                    // sub_00364288 fills from a word at a fixed address plus 8, with the scratch
                    // area at stack offset 16 as its first argument. The next two calls pass the
                    // address 12 bytes into the register 17 object together with that area, and
                    // then the area with the value 2.
                    sub_00364288(ctx, ram);
                // 0x0036DE14: addiu
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
                // 0x0036DE18: jal
                    (*ctx).SetU64(31, 0x0036DE20ul);
                // 0x0036DE1C: addu
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_00364340(ctx, ram);
                // 0x0036DE20: addiu
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
                // 0x0036DE24: jal
                    (*ctx).SetU64(31, 0x0036DE2Cul);
                // 0x0036DE28: addiu
                    (*ctx).SetS32(5, 2);
                    sub_003642D0(ctx, ram);
                // 0x0036DE2C: addu
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // 0x0036DE30: jal
                    (*ctx).SetU64(31, 0x0036DE38ul);
                // 0x0036DE34: addu
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // sub_003A8AC8 receives the object and the stack pointer. Stack offset 0 holds
                    // the counter address that was stored before sub_003636D0.
                    sub_003A8AC8(ctx, ram);
                }
            }
        // 0x0036DE38: bnez
            if ((*ctx).GetU64(17) != (*ctx).GetU64(0))
            { // then
                // lui
                (*ctx).SetS32(5, 5111808);
            }
            else
            { // else
                // addu
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                // jal
                (*ctx).SetU64(31, 0x0036DE4Cul);
                // addu
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // This path is reached when register 17 is zero. That happens for a result other
                // than 7, for bit 4 set on the top element, or for a zero result from
                // sub_003A4BC0. In those cases the top element is passed in its place.
                sub_003A8AC8(ctx, ram);
                // lui
                (*ctx).SetS32(5, 5111808);
            }
        // 0x0036DE50: addiu
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
        // 0x0036DE54: jal
            (*ctx).SetU64(31, 0x0036DE5Cul);
        // 0x0036DE58: addiu
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -4216);
            // From here on every path runs the same steps. sub_003B5168, sub_003B37D8 and
            // sub_003B38C0 each get the stack-16 area as their first argument, in that order.
            // Their second argument is a fixed address or the stack pointer.
            sub_003B5168(ctx, ram);
        // 0x0036DE5C: addiu
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 16);
        // 0x0036DE60: addu
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 0x0036DE64: jal
            (*ctx).SetU64(31, 0x0036DE6Cul);
        // 0x0036DE68: addu
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003B37D8(ctx, ram);
        // 0x0036DE6C: lui
            (*ctx).SetS32(5, 5111808);
        // 0x0036DE70: addu
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 0x0036DE74: jal
            (*ctx).SetU64(31, 0x0036DE7Cul);
        // 0x0036DE78: addiu
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -4200);
            sub_003B38C0(ctx, ram);
        // 0x0036DE7C: lui
            (*ctx).SetS32(2, 5439488);
        // 0x0036DE80: lw
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0036DE84: lw
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940724u));
        // 0x0036DE88: lui
            (*ctx).SetS32(4, 5111808);
        // 0x0036DE8C: addiu
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -4192);
            // The indirect call's target is a function pointer read from a fixed address. It
            // receives another fixed address in register 4 and the word at stack offset 16 plus 8
            // in register 5.
            uint callTarget = (*ctx).GetU32(3);
        // 0x0036DE90: jalr
            (*ctx).SetU64(31, 0x0036DE98ul);
        // 0x0036DE94: addiu
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 8);
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);

        // 0x0036DE98: lw
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        // 0x0036DE9C: blez
            bool notPositive = (*ctx).GetS64(2) <= 0L;
        // 0x0036DEA0: sll
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            // This is the same pop that ends sub_0036DBF8, applied to the record in register 18.
            // The count is read again, the table-driven call is made on the top element with
            // register 7 set to 160, and the count is decremented only when it was above zero.
            if (!notPositive)
            { // then
                // lw
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                // lui
                (*ctx).SetS32(5, 5111808);
                // lui
                (*ctx).SetS32(6, 5111808);
                // addu
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                // addiu
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -6264);
                // lw
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                // addiu
                (*ctx).SetS32(6, (*ctx).GetS32(6) + -6424);
                // addiu
                (*ctx).SetS32(7, 160);
                // lw
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
                // lh
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16u));
                // lw
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
                uint handlerTarget = (*ctx).GetU32(3);
                // jalr
                (*ctx).SetU64(31, 0x0036DED8ul);
                // addu
                (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(handlerTarget, ctx, ram);

                // lw
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                // addiu
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                // sw
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
            }
        // 0x0036DEE4: lw
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0036DEE8: lhu
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
        // 0x0036DEEC: addiu
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        // 0x0036DEF0: andi
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
        // 0x0036DEF4: bnez
            bool firstStillUsed = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        // 0x0036DEF8: sh
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
            // The 16-bit counter whose address is at stack offset 16 is decremented and stored
            // back. The release runs only when the low 16 bits become zero. A counter of 1 becomes
            // 0 and is released; a counter of 0 wraps to 0xFFFF, is stored that way and is not
            // released.
            if (!firstStillUsed)
            { // then
                // lhu
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                // lui
                (*ctx).SetS32(2, 5439488);
                // lw
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                // jal
                (*ctx).SetU64(31, 0x0036DF10ul);
                // addiu
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                // sub_003AD7F8 receives three arguments: the word from the same fixed address used
                // before sub_003AD6B8, the counter's address in register 5, and the halfword at
                // offset 4 of that counter's record plus 9.
                sub_003AD7F8(ctx, ram);
            }
        // 0x0036DF10: lw
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // 0x0036DF14: lhu
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
        // 0x0036DF18: addiu
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        // 0x0036DF1C: andi
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
        // 0x0036DF20: bnez
            bool secondStillUsed = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        // 0x0036DF24: sh
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
            // This is the same decrement and release for the counter whose address was stored at
            // stack offset 0 on entry. It balances the increment made before sub_003636D0.
            if (!secondStillUsed)
            { // then
                // lhu
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                // lui
                (*ctx).SetS32(2, 5439488);
                // lw
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                // jal
                (*ctx).SetU64(31, 0x0036DF3Cul);
                // addiu
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
        // 0x0036DF3C: lq
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        // 0x0036DF40: lq
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        // 0x0036DF44: lq
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 0x0036DF48: lq
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x0036DF4C: ld
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x0036DF54: addiu
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // 0x0036DF50: jr
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
