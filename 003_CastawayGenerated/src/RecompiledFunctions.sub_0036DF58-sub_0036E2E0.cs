/*
 * Three routines work on MIPS-style register state in CpuContext and on emulated memory: register
 * 29 is the stack pointer, 31 the return address and 0 reads as zero, with arguments in registers
 * 4 to 10 and a result in register 2. sub_0036DF58 takes a structure in register 4 with a 32-bit
 * count at offset 0 and a pointer array at offset 8. It inspects the top entries, calls helpers
 * and indirect targets on them, and fills a global block reached through the word at 5439488 plus
 * 4294940984u. When enough entries remain, it then pops 3 or 7 entries, calling a function for
 * each one. sub_0036E278 calls through the object stored at offset 60 of that same block, then
 * overwrites offset 60 with a word from another global. sub_0036E2E0 only performs the entry check
 * and returns.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // === Exported function: 0x36df58 ===
        public static unsafe void sub_0036DF58(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true the whole body is skipped, including
            // the frame setup, so no register below is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x36DF58u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // The 128-byte frame keeps saved vector registers 16 to 20 at sp+48 through sp+127 and
            // register 31 at sp+32; sp+0 and sp+16 are scratch words handed to the helper calls
            // below.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(19));
            (*ctx).SetS32(5, 1);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(20));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(3, (int)(*ctx).GetU32(4) >>> 25);
            // Register 16 now holds the array's last pointer, since address = base + count*4 - 4;
            // with count 3 and base 0x1000 the read is at 0x1008, index 2. The top 7 bits of the
            // word that entry points to are compared with 1 here and with 42 below.
            bool b0 = (*ctx).GetU64(3) == (*ctx).GetU64(5);
            (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            bool skip0 = false;
            // Bit 4 of that word is examined only when its top 7 bits equal 1 or 42; any other
            // value leaves register 6 at zero and skips the counter and helper block.
            if (!b0) {
                (*ctx).SetS32(2, 42);
                skip0 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
            }
            if (!skip0) {
                (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                // Register 5 still holds 1 here, so register 6 becomes 1 exactly when bit 4 is
                // set.
                if ((*ctx).GetU64(2) != 0) {
                    (*ctx).SetU64(6, (*ctx).GetU64(5));
                }
            }
            bool c0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, 4849664);
            // This block increments the 16-bit counter at register 4 minus 2520 and saves that
            // counter's address at sp+0. It then calls sub_00365310 and sub_00367848 and
            // afterwards decrements the counter through the saved address.
            if (!c0) {
                // sp+16 starts at zero and is passed by address to sub_00365310; whatever it holds
                // afterwards becomes register 5 for sub_00367848.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(0));
                (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 4294964776u));
                (*ctx).SetS32(2, (*ctx).GetS32(4) + -2520);
                // Register 8 hands sp to sub_00365310, and the decrement below reloads the counter
                // address from this slot rather than from a register.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
                (*ctx).SetS32(5, 1);
                // Only the low 16 bits are stored, so a counter at 65535 wraps to 0.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4294964776u, (ushort)(*ctx).GetU32(3));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) >>> 25);
                bool b1 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                (*ctx).SetU64(6, (*ctx).GetU64(7) + (*ctx).GetU64(0));
                // If the entry's top 7 bits are not 1, the word at offset 36 is followed to
                // another object; either way register 6 is that object's address plus 12.
                if (!b1) {
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 36u));
                }
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                (*ctx).SetS32(7, (*ctx).GetS32(29) + 16);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                (*ctx).SetU64(8, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x36e014u);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 12);
                // Registers 4 and 5 are the words at offsets 4 and 8 of the second input
                // structure, register 6 the adjusted object address, register 7 the address of
                // sp+16 and register 8 the address of sp+0.
                sub_00365310(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                (*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetS32(8, 1);
                (*ctx).SetS32(9, 1);
                (*ctx).SetU64(31, 0x36e034u);
                (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // sub_00367848 gets the first input structure, the word from sp+16, offset 8 of
                // the second input, the frame address, two ones and a zero. Its result replaces
                // register 16 as the object used for the rest of the routine.
                sub_00367848(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535UL);
                // The decremented counter is masked to 16 bits before the test, so a stored 1
                // gives 0 and triggers the call, while a stored 0 gives 65535 and does not.
                bool e0 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
                // On reaching zero, sub_003AD7F8 receives the word at 5439488 plus 4294940952u in
                // register 4 and the 16-bit value at counter+4 plus 9 in register 6.
                if (!e0) {
                    (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                    (*ctx).SetS32(2, 5439488);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                    (*ctx).SetU64(31, 0x36e064u);
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5111808);
            (*ctx).SetS32(6, 5111808);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -4184);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -6008);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
            (*ctx).SetS32(7, 4638);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // The object's table pointer sits at offset 8. In that table the signed 16-bit value
            // at offset 8 is added to the object address to form register 4, and the word at
            // offset 12 is the call target; registers 5 to 7 carry two fixed addresses and 4638.
            uint t0 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x36e090u);
            (*ctx).SetS32(18, 5439488);
            // Register 18 is loaded before the call because registers 16 to 20 keep their values
            // across calls; every global block access that follows uses it.
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            (*ctx).SetS32(20, 3);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294940984u));
            (*ctx).SetS32(7, 7);
            (*ctx).SetS32(1, -971243520);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | 15360UL);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            // The global block receives register 16 at offset 60, the fixed float bit pattern at
            // offsets 64 to 76 and zero at 80 and 84; later steps may overwrite 64 to 84.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 60u, (*ctx).GetU32(16));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 76u, (*ctx).GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 80u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 84u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 64u, (*ctx).GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 68u, (*ctx).GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 72u, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(3) >>> 25);
            // Register 7 was set to 7 above, so the flag is set only when the entry at index
            // count-2 has top bits 7 and bit 4 set; with count 5, index 3 is tested.
            bool b2 = !((*ctx).GetU64(2) == (*ctx).GetU64(7));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!b2) {
                (*ctx).SetS32(2, (*ctx).GetS32(3) >> 4);
                (*ctx).SetU64(6, (*ctx).GetU64(2) & 1UL);
            }
            // When the flag is clear, offsets 80 and 84 become the block's integers at 108 and 112
            // converted to float, minus the floats at offsets 32 and 36 of the object; both paths
            // reload the count.
            if (!((*ctx).GetU64(6) == (*ctx).GetU64(0))) {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            } else {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 108u));
                (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 112u));
                (*ctx).F[2] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(2));
                (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[1]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 80u, (*ctx).GetFpuBits(0));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u));
                (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[1]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 84u, (*ctx).GetFpuBits(2));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            }
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(2, (*ctx).GetS32(4) + -2);
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(3) >>> 25);
            // The same test on index count-3 decides whether register 20 stays 3 or becomes 7,
            // which is the number of entries popped below.
            bool b3 = !((*ctx).GetU64(2) == (*ctx).GetU64(7));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!b3) {
                (*ctx).SetS32(2, (*ctx).GetS32(3) >> 4);
                (*ctx).SetU64(6, (*ctx).GetU64(2) & 1UL);
            }
            bool c1 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(4) + -3);
            // Entries count-4 through count-7 are each passed to sub_003A8808, and the f0 result
            // is stored at block offsets 76, 72, 68 and 64 in turn, replacing the constant.
            if (!c1) {
                (*ctx).SetS32(20, 7);
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
                (*ctx).SetU64(31, 0x36e170u);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                sub_003A8808(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294940984u));
                // The block pointer is reloaded after each call, so the store uses the value
                // present once the callee returns.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 76u, (*ctx).GetFpuBits(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -4);
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetU64(31, 0x36e194u);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                sub_003A8808(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294940984u));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 72u, (*ctx).GetFpuBits(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -5);
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetU64(31, 0x36e1b8u);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                sub_003A8808(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294940984u));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 68u, (*ctx).GetFpuBits(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -6);
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetU64(31, 0x36e1dcu);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                sub_003A8808(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294940984u));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 64u, (*ctx).GetFpuBits(0));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            (*ctx).SetU64(2, (*ctx).GetS64(2) < (*ctx).GetS64(20) ? 1UL : 0UL);
            // Nothing is popped when the count is below register 20; the comparison is signed, so
            // a negative count is also left untouched.
            bool c2 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            if (!c2) {
                // Register 20 holds 3 or 7 on both paths reaching here, so the loop runs.
                bool c3 = (*ctx).GetU64(20) == (*ctx).GetU64(0);
                (*ctx).SetS32(16, 1);
                if (!c3) {
                    (*ctx).SetS32(19, 5111808);
                    (*ctx).SetS32(18, 5111808);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                    // Register 16 counts i from 1 to register 20, and each pass reads index count
                    // - i with no -4 bias; count 5 with register 20 at 3 visits indices 4, 3 and
                    // 2. Each pass calls the target at offset 20 of the entry's table, with the
                    // object adjusted by the signed value at offset 16, plus two fixed addresses
                    // and 180.
                    while (true) {
                        (*ctx).SetS32(5, (*ctx).GetS32(19) + -6224);
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                        (*ctx).SetS32(6, (*ctx).GetS32(18) + -6424);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(16));
                        (*ctx).SetS32(7, 180);
                        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                        (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 8u));
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
                        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                        uint t1 = (*ctx).GetU32(8);
                        (*ctx).SetU64(31, 0x36e240u);
                        (*ctx).SetS32(4, (*ctx).GetS32(9) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                        (*ctx).SetU64(2, (*ctx).GetS64(20) < (*ctx).GetS64(16) ? 1UL : 0UL);
                        // The exit test follows the increment, so the pass with i equal to
                        // register 20 still runs.
                        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) break;
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                    }
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(20));
                // The count is reread and reduced by register 20 only after all calls. Register 16
                // is then restored a second time because the loop used it as the counter.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2));
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            }
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
            // Saved registers and the 128-byte frame are restored, and control returns through the
            // dispatcher with the reloaded register 31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        
        // === Exported function: 0x36e278 ===
        public static unsafe void sub_0036E278(CpuContext* ctx, byte* ram)
        {
            // A true entry check skips the body and the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x36E278u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
            (*ctx).SetS32(16, 5439488);
            // The 32-byte frame holds register 31 at sp+0 and register 16 at sp+16.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4294940984u));
            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 60u));
            // Offset 60 of the global block is the word sub_0036DF58 fills with its object; a zero
            // there skips the call.
            bool b0 = (*ctx).GetU64(8) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, 5111808);
            if (!b0) {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
                (*ctx).SetS32(6, 5111808);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -4048);
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
                (*ctx).SetS32(6, (*ctx).GetS32(6) + -6008);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                (*ctx).SetS32(7, 4686);
                // This follows the same table pattern as the pop loop: a signed adjustment from
                // offset 16 and a target from offset 20. Register 6 is the same fixed address that
                // sub_0036DF58 passes to its first indirect call.
                uint t0 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x36e2bcu);
                (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            }
            (*ctx).SetS32(2, 5439488);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4294940984u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294945772u));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // The block pointer is reread after the call, and offset 60 is replaced with the
            // second global's word whether or not a call was made.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 60u, (*ctx).GetU32(3));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        
        // === Exported function: 0x36e2e0 ===
        public static unsafe void sub_0036E2E0(CpuContext* ctx, byte* ram)
        {
            // Besides the entry check, the routine returns at once through register 31, with no
            // frame and no memory access of its own.
            if (RuntimeDispatcher.CheckEntry(0x36E2E0u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
