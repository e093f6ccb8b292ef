/*
 * Walks a chain of nodes and tallies results into five caller-supplied output words, using a
 * container header and scratch records kept in its own 352-byte stack frame. Register 4 carries
 * the chain owner and registers 5 to 9 carry the second to sixth arguments, all output pointers;
 * register 29 is the stack pointer and 31 the return address. Each node's object must pass several
 * filters. Objects that pass bump float counters and sums through the outputs and may create or
 * update a 16-byte entry keyed by a word read from the object. When the chain ends, the routine
 * converts one header word to float, sums one field over all entries into the sixth argument's
 * target, and passes the header to a final helper.
 */
namespace Castaway.Generated;
public static partial class RecompiledFunctions { public static unsafe void sub_00337BA0(Castaway.Core.CpuContext* ctx, byte* ram) {
            // The entry check is keyed on this routine's own address, 3373984 (0x337BA0). When it
            // returns true, the routine exits before the stack pointer or any memory has changed,
            // so there is no frame to unwind.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(3373984u, ctx, ram)) { return;}
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -352);
            // The second and third arguments (registers 5 and 6) are parked in the frame because
            // those registers are reused as call arguments below. sp+156 and sp+160 receive
            // registers 7 and 9 the same way, and each output pointer is later reloaded from its
            // slot.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 148u, (*ctx).GetU32(5));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 152u, (*ctx).GetU32(6));
            // Callee-saved registers 16 to 23 and 30 are spilled as full 128-bit values,
            // interleaved with argument setup. All are reloaded at the end from these same offsets
            // (sp+192 to sp+320), so any new scratch slot must avoid them and the 0 to 172 working
            // area.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 320u, (*ctx).GetVec(16));
            (*ctx).SetS32(6, 16);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 304u, (*ctx).GetVec(17));
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 4);
            // Adding register 0 acts as a plain copy. Register 17 keeps the chain owner, registers
            // 4 and 23 get sp+4, and register 30 keeps the fifth argument taken from register 8.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 256u, (*ctx).GetVec(20));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208u, (*ctx).GetVec(23));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetVec(30));
            (*ctx).SetU64(23, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 288u, (*ctx).GetVec(18));
            (*ctx).SetU64(30, (*ctx).GetU64(8) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 272u, (*ctx).GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 240u, (*ctx).GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 224u, (*ctx).GetVec(22));
            // The return address and FPU register 20 are saved too. FPU 20 serves as a per-object
            // float accumulator below, so it must be restored for the caller.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetU64(31));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 336u, (*ctx).GetFpuBits(20));
            // All five outputs are zeroed before the walk: the words behind registers 5, 6, 7, 30
            // and 9 each get 32 zero bits, which also read as 0.0 when later treated as floats.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 156u, (*ctx).GetU32(7));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 152u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetU32(9));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 156u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(0));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 160u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(30), (*ctx).GetU32(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // The byte at sp+0 and the word at sp+164 start at zero. sp+164 is a counter that the
            // filter inside the loop caps at 15.
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29), (byte)(*ctx).GetU32(0));
            (*ctx).SetU64(31, 3374120ul);
            // Register 31 is set before each call to the address that follows that call in this
            // routine, e.g. 3374120 = 3373984 + 136, so callees see the right return address.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 164u, (*ctx).GetU32(0));
            // Called with register 4 = sp+4, 5 = 0 and 6 = 16, covering sp+4 to sp+19 before the
            // header words there are set explicitly below. Register 6 is then reused for sp+32,
            // whose address is kept at sp+172 for the final pass.
            sub_0047C480(ctx, ram);
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 32);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 172u, (*ctx).GetU32(6));
            (*ctx).SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            // The header is laid out here: the words at sp+4 and sp+8 both point back at sp+4,
            // sp+12 and sp+20 are zero, and so is the byte at sp+16. The helpers below receive
            // this header through sp and sp+4, so these stores must come before any of those
            // calls.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(16));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(16));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 16u, (byte)(*ctx).GetU32(0));
            bool b = (*ctx).GetU64(20) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(0));
            if (!(b)) {
                (*ctx).SetS32(8, (*ctx).GetS32(29) + 64);
                (*ctx).SetS32(22, (*ctx).GetS32(29) + 80);
                // sp+64 is stashed at sp+168 because calls clobber register 8. Rounds two and
                // three reload it as their first argument to sub_003511C0.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 168u, (*ctx).GetU32(8));
                (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 28u));
                // Per node, register 20 is the node and register 17 is the object at node offset
                // 28. Every path ends by loading the next node from offset 16, and L5 stops the
                // loop when that is zero.
                while (true) {
                    (*ctx).SetU64(31, 3374184ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // First filter: a nonzero result from sub_0034D4C0 on the object skips it
                    // without touching any output.
                    sub_0034D4C0(ctx, ram);
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                        (*ctx).SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 16u));
                    }
                    else {
                        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 912u));
                        (*ctx).SetS32(5, 8);
                        (*ctx).SetU64(31, 3374208ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 132);
                        // Second filter: sub_00215868 gets the word at object+912 plus 132, and
                        // the value 8. If bit 0 of the halfword at the returned address is set,
                        // the object is skipped.
                        sub_00215868(ctx, ram);
                        (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
                        (*ctx).SetU64(3, (*ctx).GetU64(3) & 1);
                        // When bit 0 is clear, a side path may count the object and skip it. It
                        // needs the counter at sp+164 below 15, nonzero words at object+912 and at
                        // that pointee's +232, and bit 4 (value 16) of the halfword at +182. Any
                        // failed check falls through to L1 instead.
                        if (!((*ctx).GetU64(3) == (*ctx).GetU64(0))) {
                            (*ctx).SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 16u));
                        }
                        else {
                            (*ctx).SetS32(9, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 164u));
                            (*ctx).SetU64(2, ((*ctx).GetS64(9) < 15L ? 1 : 0));
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) { goto L1;}
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 912u));
                            if((*ctx).GetU64(2) == (*ctx).GetU64(0)) { goto L1;}
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 232u));
                            if((*ctx).GetU64(2) == (*ctx).GetU64(0)) { goto L1;}
                            (*ctx).SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 182u));
                            (*ctx).SetU64(2, (*ctx).GetU64(2) & 16);
                            // The counter is incremented in register 9 before the bit test but
                            // stored only on the taken path, so sp+164 rises only for objects
                            // passing every check. After 15 such objects, later ones go straight
                            // to L1.
                            bool c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetS32(9, (*ctx).GetS32(9) + 1);
                            if (c) { goto L1;}
                            // d is the constant 1, so this always jumps to L4, moving to the next
                            // node without updating any output.
                            int d = 1;
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 164u, (*ctx).GetU32(9));
                            if (d != 0) { goto L4;}                            
                // Reached from the table scan on a match. Setting register 2 to 1 makes L2 skip
                // the object.
                L0:                  
                            int e = 1;
                            (*ctx).SetS32(2, 1);
                            if (e != 0) { goto L2;}                            
                // sub_0034D4F0 maps the object to a value held in register 16. A zero result skips
                // the object.
                L1:                  
                            (*ctx).SetU64(31, 3374304ul);
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            sub_0034D4F0(ctx, ram);
                            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                            {
                                (*ctx).SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 16u));
                                goto L5;
                            }
                            (*ctx).SetU64(31, 3374324ul);
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            // sub_001D9E90 is called twice on the same value. The first result is
                            // compared with 1079 to skip the object, and the second becomes the
                            // search key in register 5.
                            sub_001D9E90(ctx, ram);
                            (*ctx).SetS32(3, 1079);
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
                            {
                                (*ctx).SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 16u));
                                goto L5;
                            }
                            (*ctx).SetU64(31, 3374344ul);
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            sub_001D9E90(ctx, ram);
                            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            (*ctx).SetS32(2, 4849664);
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + -25136);
                            (*ctx).SetS32(3, (*ctx).GetS32(2) + 8);
                            // Table scan: the base is 4849664 − 25136 = 4824528, the first word
                            // compared is at 4824536, and the stride is 24 bytes. Register 4 is
                            // incremented before the < 39 test, so 39 words are read, the last at
                            // 4824536 + 38×24 = 4825448. A match jumps to L0, and a full scan with
                            // no match leaves register 2 = 0.
                            bool g;
                            do {
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                                bool f = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                                if (f) { goto L0;}
                                (*ctx).SetU64(2, ((*ctx).GetS64(4) < 39L ? 1 : 0));
                                g = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                                (*ctx).SetS32(3, (*ctx).GetS32(3) + 24);
                            } while (g);
                            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));                            
                // Register 2 is 1 after a table match or the L0 path and 0 after a full scan. Only
                // the 0 case goes on to update outputs for this object.
                L2:                                                  
                            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                            {
                                (*ctx).SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 16u));
                                goto L5;
                            }
                            (*ctx).SetS32(1, 1065353216);
                            (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
                            (*ctx).SetS32(2, (*ctx).GetS32(17) + 924);
                            // FPU 20 is reset from a fixed constant for each object reaching here.
                            // The test on object+924 compares an address, so it is zero only if
                            // the object pointer wraps. Normally the else path runs and adds to
                            // FPU 20 the integer at (word at object+968)+24, converted and scaled
                            // by a second constant; if that word is zero, the integer used is 0.
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                            {
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 380u));
                            }
                            else
                            {
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 968u));
                                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                                {
                                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                }
                                else
                                {
                                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24u));
                                }
                                (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
                                (*ctx).F[0] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                                (*ctx).SetS32(1, 1041694720);
                                (*ctx).SetU64(1, (*ctx).GetU64(1) | 46118);
                                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                                (*ctx).F[0] = Castaway.Core.Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                                (*ctx).F[20] = Castaway.Core.Ps2Float.Add((*ctx).F[20], (*ctx).F[0]);
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 380u));
                            }
                            // Both paths end with register 2 = the word at object+380, kept at
                            // sp+144. It serves as the entry key and is also dereferenced at +16,
                            // so the entry rounds run only when it is nonzero.
                            bool h = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetU32(2));
                            if (!(h))
                            {
                                (*ctx).SetS32(16, (*ctx).GetS32(29) + 144);
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                (*ctx).SetU64(19, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 3374516ul);
                                (*ctx).SetU64(21, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                // Round one of three similar sequences on the key at sp+144.
                                // sub_00351140 gets (sp+48, sp, sp+144) and sub_00351120 gets
                                // (sp+64, sp+4). Register 18 is set when the words at sp+48 and
                                // sp+64 are equal, or when the key is unsigned-less than the first
                                // word at the address sub_00351180 returns for sp+48.
                                sub_00351140(ctx, ram);
                                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 64);
                                (*ctx).SetU64(31, 3374532ul);
                                (*ctx).SetU64(5, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                                sub_00351120(ctx, ram);
                                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                                // The fallback comparison is unsigned: key 0x1000 against a stored
                                // 0x2000 sets register 18, while an equal key leaves it clear.
                                if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                                {
                                    (*ctx).SetS32(18, 1);
                                }
                                else
                                {
                                    (*ctx).SetU64(31, 3374556ul);
                                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                                    sub_00351180(ctx, ram);
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 144u));
                                    (*ctx).SetU64(2, ((*ctx).GetU64(2) < (*ctx).GetU64(3) ? 1 : 0));
                                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                                    {
                                        (*ctx).SetS32(18, 1);
                                    }
                                }
                                // When register 18 is set, a record is assembled and handed over.
                                // sub_00351130 gets (sp+96, sp+48) and sub_0047C480 gets (sp+128,
                                // 0, 12). Then sp+112 takes the key, sp+116 to sp+127 take the 12
                                // bytes at sp+128 to sp+139, and sub_003511C0 receives (sp+80, sp,
                                // sp+96, sp+112). The word left at sp+80 replaces sp+48 as the
                                // position used next.
                                bool i = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 96);
                                if (!(i))
                                {
                                    (*ctx).SetU64(31, 3374592ul);
                                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 48);
                                    sub_00351130(ctx, ram);
                                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 128);
                                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 3374608ul);
                                    (*ctx).SetS32(6, 12);
                                    sub_0047C480(ctx, ram);
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                                    (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                                    (*ctx).SetS32(6, (*ctx).GetS32(29) + 96);
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetU32(3));
                                    // The left/right doubleword pair moves 8 bytes that need not
                                    // be 8-aligned: sp+128 to 135 into register 2, then out to
                                    // sp+116 to 123. The word at sp+136 goes to sp+124 separately.
                                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 135u);
                                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 128u);
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 136u));
                                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 123u);
                                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 116u);
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 124u, (*ctx).GetU32(3));
                                    (*ctx).SetU64(31, 3374660ul);
                                    (*ctx).SetS32(7, (*ctx).GetS32(29) + 112);
                                    sub_003511C0(ctx, ram);
                                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80u));
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(2));
                                }
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                                (*ctx).SetU64(31, 3374680ul);
                                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                // Register 18 was just cleared so the next round starts fresh. At
                                // +4 of the address returned here goes the word at key+16, masked
                                // to its low 24 bits (16711680 | 65535 = 0xFFFFFF), so 0x12ABCDEF
                                // is stored as 0x00ABCDEF.
                                sub_00351180(ctx, ram);
                                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 144u));
                                (*ctx).SetS32(7, 16711680);
                                (*ctx).SetU64(7, (*ctx).GetU64(7) | 65535);
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 16u));
                                (*ctx).SetU64(16, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                                (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(7));
                                (*ctx).SetU64(31, 3374724ul);
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetU32(3));
                                // Round two repeats the search and conditional insert. sp+32 now
                                // plays the role sp+48 had and sp+48 the role of sp+64. Records
                                // are built at sp+96 from sp+112, and sub_003511C0's first
                                // argument comes from sp+168.
                                sub_00351140(ctx, ram);
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                                (*ctx).SetU64(31, 3374736ul);
                                (*ctx).SetU64(5, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                                sub_00351120(ctx, ram);
                                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
                                if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                                {
                                    (*ctx).SetS32(18, 1);
                                }
                                else
                                {
                                    (*ctx).SetU64(31, 3374760ul);
                                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                                    sub_00351180(ctx, ram);
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 144u));
                                    (*ctx).SetU64(2, ((*ctx).GetU64(2) < (*ctx).GetU64(3) ? 1 : 0));
                                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                                    {
                                        (*ctx).SetS32(18, 1);
                                    }
                                }
                                bool j = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 80);
                                if (!(j))
                                {
                                    (*ctx).SetU64(31, 3374796ul);
                                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
                                    sub_00351130(ctx, ram);
                                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 112);
                                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 3374812ul);
                                    (*ctx).SetS32(6, 12);
                                    sub_0047C480(ctx, ram);
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21)));
                                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 168u));
                                    (*ctx).SetU64(6, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU32(3));
                                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 119u);
                                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 112u);
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 120u));
                                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 107u);
                                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 100u);
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 108u, (*ctx).GetU32(3));
                                    (*ctx).SetU64(31, 3374864ul);
                                    (*ctx).SetS32(7, (*ctx).GetS32(29) + 96);
                                    sub_003511C0(ctx, ram);
                                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(2));
                                }
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                                (*ctx).SetU64(31, 3374884ul);
                                (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                // Round two's update adds 4 to the returned address and increments
                                // the word at +8 of the entry, so 3 becomes 4.
                                sub_00351180(ctx, ram);
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + 4);
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
                                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                (*ctx).SetU64(16, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                                (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
                                (*ctx).SetU64(31, 3374920ul);
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetU32(3));
                                // Round three repeats round two's search and insert exactly.
                                sub_00351140(ctx, ram);
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
                                (*ctx).SetU64(31, 3374932ul);
                                (*ctx).SetU64(5, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                                sub_00351120(ctx, ram);
                                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
                                if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                                {
                                    (*ctx).SetS32(18, 1);
                                }
                                else
                                {
                                    (*ctx).SetU64(31, 3374956ul);
                                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                                    sub_00351180(ctx, ram);
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 144u));
                                    (*ctx).SetU64(2, ((*ctx).GetU64(2) < (*ctx).GetU64(3) ? 1 : 0));
                                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                                    {
                                        (*ctx).SetS32(18, 1);
                                    }
                                }
                                bool k = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 80);
                                if (!(k))
                                {
                                    (*ctx).SetU64(31, 3374992ul);
                                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
                                    sub_00351130(ctx, ram);
                                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 112);
                                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 3375008ul);
                                    (*ctx).SetS32(6, 12);
                                    sub_0047C480(ctx, ram);
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21)));
                                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 168u));
                                    (*ctx).SetU64(6, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU32(3));
                                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 119u);
                                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 112u);
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 120u));
                                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 107u);
                                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 100u);
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 108u, (*ctx).GetU32(3));
                                    (*ctx).SetU64(31, 3375060ul);
                                    (*ctx).SetS32(7, (*ctx).GetS32(29) + 96);
                                    sub_003511C0(ctx, ram);
                                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(2));
                                }
                                (*ctx).SetU64(31, 3375076ul);
                                (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                                sub_00351180(ctx, ram);
                                // The entry's +12 field is replaced with this object's FPU 20
                                // bits; earlier values there are overwritten rather than added to.
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12u, (*ctx).GetFpuBits(20));
                            }
                            (*ctx).SetU64(31, 3375088ul);
                            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 912u));
                            // sub_00245708 is called on the word at object+912. A result of 5 (the
                            // xor with 5 gives zero) goes straight to incrementing the fifth
                            // argument's float. Otherwise it is called again on the same pointer,
                            // now held in register 16, and only a result of 8 can still lead to
                            // that increment.
                            sub_00245708(ctx, ram);
                            (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 5);
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                            {
                                (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30)));
                            }
                            else
                            {
                                (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 912u));
                                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 3375116ul);
                                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                sub_00245708(ctx, ram);
                                (*ctx).SetS32(3, 8);
                                // For result 8, an indirect call is made. The word at +80 of
                                // register 16's pointee gives a table whose signed 16-bit value at
                                // +8 is added to register 16 to form register 4, and whose word at
                                // +12 is the target. A nonzero unsigned return sets register 17,
                                // which allows the increment. Register 17 was cleared beforehand,
                                // so any other result jumps to L3 and skips it.
                                if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
                                {
                                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 80u));
                                    (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
                                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
                                    uint l = (*ctx).GetU32(2);
                                    (*ctx).SetU64(31, 3375148ul);
                                    (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                                    Castaway.Core.RuntimeDispatcher.CallIndirect((uint)l, ctx, ram);
                                    (*ctx).SetU64(17, ((*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0));
                                }
                                bool m = (*ctx).GetU64(17) == (*ctx).GetU64(0);
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 152u));
                                if (m) { goto L3;}
                                (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30)));
                            }
                            (*ctx).SetS32(1, 1065353216);
                            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                            (*ctx).F[0] = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(30), (*ctx).GetFpuBits(0));
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 152u));                            
                // Every object reaching here adds the same constant to the third argument's float.
                // It also adds FPU 20 to the fourth argument's float, including objects whose key
                // at object+380 was zero.
                L3:                                                  
                            (*ctx).SetS32(1, 1065353216);
                            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                            (*ctx).F[0] = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetFpuBits(0));
                            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 156u));
                            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                            (*ctx).F[1] = Castaway.Core.Ps2Float.Add((*ctx).F[1], (*ctx).F[20]);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetFpuBits(1));                            
                // Move on to the next node, read from offset 16 of the current node.
                L4:                                                  
                            (*ctx).SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 16u));
                        }
                    }                    
                // A zero next node ends the walk. Otherwise register 17 is reloaded from the new
                // node's offset 28, which overrides the clearing of register 17 in the non-5
                // branch.
                L5:                      
                    if ((*ctx).GetU64(20) == (*ctx).GetU64(0)) { break;}
                    (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 28u));                    
                    }
                }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
            // The header word at sp+20 goes to the second argument's target as a float, treated as
            // unsigned. Below 2^31 it converts directly. Otherwise it is halved, with the dropped
            // low bit ORed back so rounding matches the full value, then converted and doubled.
            // E.g. 4294967294 becomes 2147483647, then 2147483648.0, then 4294967296.0.
            bool n = (*ctx).GetS64(2) < 0L;
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 148u));
            if (!(n))
            {
                (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
                (*ctx).F[0] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                // o is the constant 1, so the non-negative case always skips the halving path.
                int o = 1;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetFpuBits(0));
                if (o != 0) { goto L6;}
            }
            (*ctx).SetS32(3, (int)((*ctx).GetU32(2) >> 1));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
            (*ctx).F[0] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
            (*ctx).F[0] = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[0]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetFpuBits(0));            
L6:          
            (*ctx).SetU64(31, 3375308ul);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 172u));
            // Final pass setup: sub_003511F8 gets sp+32 (read back from sp+172), and sub_00351120
            // gets (sp+48, word at sp+8). Its result word is copied to sp+32 as the cursor, and
            // the loop enters at its test at L8, so when the two words already match it performs
            // no iteration.
            sub_003511F8(ctx, ram);
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
            (*ctx).SetU64(31, 3375324ul);
            (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 172u));
            sub_00351120(ctx, ram);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
            int p = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(3));
            if (p != 0) { goto L8;}            
// For each position, sub_00351208 on the cursor returns an address. The 12 bytes from its +4 are
// copied to sp+48 to 59, and the int at +4 is converted to float and added to the sixth argument's
// float. sub_00351190 is then called on sp+32 before the next test.
L7:          
            (*ctx).SetU64(31, 3375344ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00351208(ctx, ram);
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(2) + 11u);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(2) + 4u);
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 55u);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 48u);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 56u, (*ctx).GetU32(6));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 160u));
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).F[1] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).F[0] = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
            (*ctx).SetU64(31, 3375400ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetFpuBits(0));
            sub_00351190(ctx, ram);            
// Loop test: sub_00351120(sp+48, sp+4) leaves a word at sp+48, and iteration continues while it
// differs from the cursor word at sp+32. Register 5 is loaded from sp+12 on every test, so it
// already holds that word when the loop exits.
L8:          
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
            (*ctx).SetU64(31, 3375412ul);
            (*ctx).SetU64(5, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            sub_00351120(ctx, ram);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
            bool q = (*ctx).GetU64(3) != (*ctx).GetU64(2);
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 12u));
            if (q) { goto L7;}
            (*ctx).SetU64(31, 3375436ul);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // sub_003510B8 receives the header at sp and the word from sp+12, once all reads of
            // the header and its entries are finished.
            sub_003510B8(ctx, ram);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 320u));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 304u));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 288u));
            (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 272u));
            (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256u));
            (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 240u));
            (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 224u));
            (*ctx).SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208u));
            (*ctx).SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 176u));
            (*ctx).SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 336u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 352);
            // Saved registers, FPU 20 and register 31 have been reloaded and the 352-byte frame
            // released, so control continues at the caller's return address.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }  }
