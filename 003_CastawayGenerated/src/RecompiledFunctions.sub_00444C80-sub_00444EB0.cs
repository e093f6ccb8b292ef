using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        // ====================================================================
        // Address: 0x00444C80
        // Frame size: 96 bytes
        // ====================================================================
        public static unsafe void sub_00444C80(CpuContext* ctx, byte* ram) {
            // When the dispatcher's entry check returns true the routine exits before touching sp
            // or any register, so nothing below runs and nothing needs undoing; 4476032 is
            // 0x444C80, this routine's own guest address.
            if (RuntimeDispatcher.CheckEntry(4476032, ctx, ram)) return; // 0x444C80
            // Opens a 96-byte frame: s0 to s4 are saved as full 128-bit values at offsets 80 down
            // to 16 and the 64-bit ra at offset 0, and the epilogue reads them back from the same
            // offsets before sp is moved back by 96.
            ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu sp,sp,-96
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17)); // sq s1,64(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19)); // sq s3,32(sp)
            // Register 0 always reads as zero, so adding it copies a0; s1 keeps the object pointer
            // for the whole routine because a0 is reused as an argument for callees.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // or s1,a0,zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16)); // sq s0,80(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18)); // sq s2,48(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20)); // sq s4,16(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd ra,0(sp)
            // The byte at offset 180 gates everything: when it is zero the routine goes straight
            // to the epilogue with no memory changed apart from the register saves.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180U)); // lbu v0,180(s1)
            bool taken000444CC = ctx->GetU64(2) == ctx->GetU64(0);
            // s3 keeps the caller's index because a1 is overwritten with the looked-up entry, and
            // the loop below needs the index for every call.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // or s3,a1,zero
            // These flags record whether s0 or s1 was already reloaded from the frame on an
            // early-exit path; the epilogue reloads a register only while its flag is still true.
            bool restoreS0 = true;
            bool restoreS1 = true;
            if (!taken000444CC) {
                // s4 becomes the byte offset of the index within a word array, e.g. index 5 gives
                // 20; the same offset is used for the arrays at 172 and 176.
                ctx->SetS32(2, (int)ctx->GetU32(19) << 2); // sll v0,s3,2
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172U)); // lw v1,172(s1)
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); // or s4,v0,zero
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu v0,v0,v1
                // The entry is the word at (array pointer at offset 172) + index*4; a zero entry
                // ends the routine without clearing anything.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw a1,0(v0)
                bool taken00444CF8 = ctx->GetU64(5) == ctx->GetU64(0); // beqz a1
                // s0 is reloaded here before the zero test, so on the zero-entry path the epilogue
                // must skip it; on the non-zero path s0 is later overwritten as the loop counter
                // and the epilogue reloads it again.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U)); // lq s0,80(sp)
                if (taken00444CF8) {
                    restoreS0 = false;
                } else {
                    // The signed 16-bit field at entry+12 must be positive for any further work;
                    // zero or negative (e.g. 0xFFFF read as -1) leaves the slot untouched and
                    // exits with s1 already reloaded.
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12U)); // lh v0,12(a1)
                    if (!(ctx->GetS64(2) > 0)) { // blez v0
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U)); // lq s1,64(sp)
                        restoreS0 = false;
                        restoreS1 = false;
                    } else {
                        // A non-zero word at entry+4 selects the sub_0040DFA0 path with a0 = that
                        // word, a1 = entry and a2 = 1; a zero word selects the counter path below.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U)); // lw a0,4(a1)
                        if (ctx->GetU64(4) != ctx->GetU64(0)) { // bnez a0
                            // ra is set to the guest address just past the call site (0x444CE8),
                            // so the callee's return lands back in this routine.
                            ctx->SetU64(31, 4476136ul);
                            ctx->SetS32(6, 1); // addiu a2,zero,0x1
                            sub_0040DFA0(ctx, ram);
                            // The array pointer at offset 172 is reread after the call because the
                            // callee works on guest memory and may have changed it.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172U)); // lw v1,172(s1)
                        } else {
                            // The counter is read unsigned, decremented, stored back as 16 bits
                            // and reread signed; e.g. 1 becomes 0, which triggers the indirect
                            // call, while 3 becomes 2 and only the array pointer is reloaded.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12U)); // lhu v0,12(a1)
                            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu v0,v0,-1
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12U, (ushort)ctx->GetU32(2)); // sh v0,12(a1)
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12U)); // lh v1,12(a1)
                            if (!(ctx->GetU64(3) == ctx->GetU64(0))) { // bnez v1
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172U)); // lw v1,172(s1)
                            } else {
                                // With the counter at zero, the entry's first word points to a
                                // table: the signed halfword at table+8 is added to the entry
                                // address to form a0, and the word at table+12 is the call target.
                                // E.g. entry 0x00100000 with halfword -8 passes 0x000FFFF8.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw v0,0(a1)
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U)); // lh a0,8(v0)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U)); // lw v1,12(v0)
                                // The target is captured before a0 is rewritten, and the call goes
                                // through RuntimeDispatcher.CallIndirect by guest address rather
                                // than as a direct C# call.
                                uint t1_1 = ctx->GetU32(3);
                                ctx->SetU64(31, 4476188ul);
                                ctx->SetS32(4, ctx->GetS32(5) + (int)ctx->GetS32(4)); // addu a0,a1,a0
                                RuntimeDispatcher.CallIndirect(t1_1, ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172U)); // lw v1,172(s1)
                            }
                        }
                        // s2 keeps the address of the list header at offset 76 (base pointer at
                        // +0, count at +4), so the count can be reread after each callee.
                        ctx->SetS32(4, ctx->GetS32(17) + 76); // addiu a0,s1,0x4c
                        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // or s2,a0,zero
                        // v1 holds the array pointer freshly read on whichever path ran, so the
                        // cleared slot is the current array's slot for this index even if a callee
                        // changed the pointer.
                        ctx->SetS32(3, (int)(ctx->GetS32(20) + ctx->GetS32(3))); // addu v1,s4,v1
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0)); // sw zero,0(v1)
                        // The same slot of the parallel array at offset 176 is cleared too, using
                        // the same byte offset in s4.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176U)); // lw v0,176(s1)
                        ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2))); // addu v0,s4,v0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0)); // sw zero,0(v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U)); // lw v1,4(a0)
                        // A count of zero or less skips the loop entirely; s0 is zeroed as the
                        // element counter either way.
                        bool taken00444DC8 = ctx->GetS64(3) <= 0; // blez v1
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // or s0,zero,zero
                        if (!taken00444DC8) {
                            // The list base pointer is read before the first pass and again at the
                            // end of each pass, so any change a callee makes to it takes effect on
                            // the next pass.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76U)); // lw v0,76(s1)
                            // =============== LOOP ===============
                            while (true) {
                                // Elements are 32 bytes apart: pass n passes base + n*32 as a0 and
                                // the saved index as a1, e.g. pass 2 passes base+64. The counter
                                // is incremented before the call, so the later comparison uses the
                                // number of elements already done.
                                ctx->SetS32(4, (int)ctx->GetU32(16) << 5); // sll a0,s0,5
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // or a1,s3,zero
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + 1)); // addiu s0,s0,0x1
                                ctx->SetU64(31, 4476260ul);
                                ctx->SetS32(4, ctx->GetS32(2) + (int)ctx->GetS32(4)); // addu a0,v0,a0
                                sub_0040A538(ctx, ram);
                                // The count at list+4 is reread after each call, and the loop
                                // stops once the number of processed elements is no longer below
                                // it; with a count of 3 it calls for elements 0, 1 and 2.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U)); // lw v0,4(s2)
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)); // slt v0,s0,v0
                                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76U)); // lw v0,76(s1)
                            }
                        }
                    }
                }
            }
            // Epilogue: restores the saved registers except any already reloaded on an early path,
            // then ra, releases the 96-byte frame and returns through the dispatcher to the
            // address in ra.
            if (restoreS0) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U)); // lq s0,80(sp)
            }
            if (restoreS1) {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U)); // lq s1,64(sp)
            }
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq s2,48(sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // lq s3,32(sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U)); // lq s4,16(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld ra,0(sp)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu sp,sp,96
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
            return;
        }
        // ====================================================================
        // Address: 0x00444D98
        // Frame size: 96 bytes
        // ====================================================================
        public static unsafe void sub_00444D98(CpuContext* ctx, byte* ram) {
            // Same structure as sub_00444C80, but gated by the byte at offset 192, with the entry
            // array at offset 184, the parallel array at offset 188 and sub_0040A5A8 as the
            // per-element callee; the list at offset 76 is the same one. 4476312 is 0x444D98.
            if (RuntimeDispatcher.CheckEntry(4476312, ctx, ram)) return; // 0x444D98
            ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu sp,sp,-96
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17)); // sq s1,64(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19)); // sq s3,32(sp)
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // or s1,a0,zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16)); // sq s0,80(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18)); // sq s2,48(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20)); // sq s4,16(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd ra,0(sp)
            // A zero byte at offset 192 sends the routine straight to the epilogue with nothing
            // changed.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 192U)); // lbu v0,192(s1)
            bool taken00444DE4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // or s3,a1,zero
            bool restoreS0 = true;
            bool restoreS1 = true;
            if (!taken00444DE4) {
                ctx->SetS32(2, (int)ctx->GetU32(19) << 2); // sll v0,s3,2
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184U)); // lw v1,184(s1)
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); // or s4,v0,zero
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu v0,v0,v1
                // The entry is the word at (array pointer at offset 184) + index*4; a zero entry
                // exits with s0 already reloaded.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw a1,0(v0)
                bool taken00444E18 = ctx->GetU64(5) == ctx->GetU64(0); // beqz a1
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U)); // lq s0,80(sp)
                if (taken00444E18) {
                    restoreS0 = false;
                } else {
                    // Only a positive signed counter at entry+12 leads on; otherwise the routine
                    // exits with s0 and s1 already reloaded, so the epilogue skips both.
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12U)); // lh v0,12(a1)
                    if (!(ctx->GetS64(2) > 0)) { // blez v0
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U)); // lq s1,64(sp)
                        restoreS0 = false;
                        restoreS1 = false;
                    } else {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U)); // lw a0,4(a1)
                        if (ctx->GetU64(4) != ctx->GetU64(0)) { // bnez a0
                            // The return address is 0x444E00, just past this call; a2 = 1 is
                            // passed along with a0 = word at entry+4 and a1 = entry.
                            ctx->SetU64(31, 4476416ul);
                            ctx->SetS32(6, 1); // addiu a2,zero,0x1
                            sub_0040DFA0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184U)); // lw v1,184(s1)
                        } else {
                            // Decrements the 16-bit counter in place; only a result of exactly
                            // zero leads to the indirect call below, and any other result just
                            // reloads the array pointer.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12U)); // lhu v0,12(a1)
                            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu v0,v0,-1
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12U, (ushort)ctx->GetU32(2)); // sh v0,12(a1)
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12U)); // lh v1,12(a1)
                            if (!(ctx->GetU64(3) == ctx->GetU64(0))) { // bnez v1
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184U)); // lw v1,184(s1)
                            } else {
                                // Same table lookup as in sub_00444C80: a0 = entry + signed
                                // halfword at table+8, target = word at table+12.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw v0,0(a1)
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U)); // lh a0,8(v0)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U)); // lw v1,12(v0)
                                uint t1_1 = ctx->GetU32(3);
                                ctx->SetU64(31, 4476468ul);
                                ctx->SetS32(4, ctx->GetS32(5) + (int)ctx->GetS32(4)); // addu a0,a1,a0
                                RuntimeDispatcher.CallIndirect(t1_1, ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184U)); // lw v1,184(s1)
                            }
                        }
                        ctx->SetS32(4, ctx->GetS32(17) + 76); // addiu a0,s1,0x4c
                        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // or s2,a0,zero
                        // The slot for this index is cleared in the freshly reread array at offset
                        // 184, then the same slot of the array at offset 188.
                        ctx->SetS32(3, (int)(ctx->GetS32(20) + ctx->GetS32(3))); // addu v1,s4,v1
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0)); // sw zero,0(v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188U)); // lw v0,188(s1)
                        ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2))); // addu v0,s4,v0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0)); // sw zero,0(v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U)); // lw v1,4(a0)
                        bool taken00444EEC = ctx->GetS64(3) <= 0; // blez v1
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // or s0,zero,zero
                        if (!taken00444EEC) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76U)); // lw v0,76(s1)
                            // =============== LOOP ===============
                            while (true) {
                                // Walks the list at offset 76 in 32-byte steps, passing element
                                // address and index to sub_0040A5A8, with the count at list+4
                                // reread after each call.
                                ctx->SetS32(4, (int)ctx->GetU32(16) << 5); // sll a0,s0,5
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // or a1,s3,zero
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + 1)); // addiu s0,s0,0x1
                                ctx->SetU64(31, 4476540ul);
                                ctx->SetS32(4, ctx->GetS32(2) + (int)ctx->GetS32(4)); // addu a0,v0,a0
                                sub_0040A5A8(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U)); // lw v0,4(s2)
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)); // slt v0,s0,v0
                                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76U)); // lw v0,76(s1)
                            }
                        }
                    }
                }
            }
            // Epilogue mirrors the first routine, reloading only the registers that an early path
            // did not already restore.
            if (restoreS0) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U)); // lq s0,80(sp)
            }
            if (restoreS1) {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U)); // lq s1,64(sp)
            }
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq s2,48(sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // lq s3,32(sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U)); // lq s4,16(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld ra,0(sp)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu sp,sp,96
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
            return;
        }
        // ====================================================================
        // Address: 0x00444EB0
        // Frame size: 96 bytes
        // ====================================================================
        public static unsafe void sub_00444EB0(CpuContext* ctx, byte* ram) {
            // 4476592 is 0x444EB0; when the entry check returns true nothing below runs.
            if (RuntimeDispatcher.CheckEntry(4476592, ctx, ram)) return; // 0x444EB0
            // The 96-byte frame keeps s0 to s3 at offsets 80 to 32 and ra at 16, and uses the
            // words at sp+0 and sp+4 as two local slot-number cells that are later passed to
            // callees.
            ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu sp,sp,-96
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16)); // sq s0,80(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19)); // sq s3,32(sp)
            // s0 holds the object pointer and s3 holds the index for the whole routine, since a0
            // to a3 are reused as scratch and as callee arguments.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or s0,a0,zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17)); // sq s1,64(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18)); // sq s2,48(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31)); // sd ra,16(sp)
            // A zero byte at offset 180 exits at once; otherwise the same byte is reread below as
            // the number of entries to scan.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 180U)); // lbu v0,180(s0)
            bool taken00444F1C = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // or s3,a1,zero
            if (!taken00444F1C) {
                // Fills both local cells with -1, the unused-cell marker: the loop stores at sp+4
                // with s1 = 1, then at sp+0 with s1 = 0, and stops when s1 drops to -1.
                ctx->SetS32(3, -1); // addiu v1,zero,-1
                ctx->SetS32(17, 1); // addiu s1,zero,0x1
                ctx->SetS32(2, (ctx->GetS32(29) + 4)); // addiu v0,sp,0x4
                bool cond00444F6C;
                do {
                    // =============== LOOP ===============
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw v1,0(v0)
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + -1)); // addiu s1,s1,-1
                    cond00444F6C = ctx->GetS64(17) >= 0; // bgez s1
                    ctx->SetS32(2, ctx->GetS32(2) + -4); // addiu v0,v0,-4
                } while (cond00444F6C);
                // a2 counts slots found so far and v1 is the entry index; both start at zero
                // before the scan.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 180U)); // lbu v0,180(s0)
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or a2,zero,zero
                bool taken00444F7C = ctx->GetU64(2) == ctx->GetU64(0); // beqz v0
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // or v1,zero,zero
                if (!taken00444F7C) {
                    // f1 is set to +0.0 from the zero register's bits, a3 holds n, a1 walks the
                    // float array at offset 176 and a0 walks the local cells from sp+0.
                    ctx->SetFpuBits(1, (uint)ctx->GetU32(0)); // mtc1 zero,f1
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0)); // or a3,v0,zero
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176U)); // lw a1,176(s0)
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or a0,sp,zero
                    // =============== LOOP ===============
                    bool cond00444FD4;
                    do {
                        // Each float is tested for 0.0 < f0, and a match is recorded only while
                        // fewer than two have been found. E.g. floats [0, 0.5, 0, 2, 3] with n = 5
                        // give cells [1, 3]; index 4 is ignored because a2 is already 2.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lwc1 f0,0(a1)
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        bool cond00444FC8 = !ctx->Cop1Condition; // bc1f
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 2 ? 1 : 0)); // slti v0,a2,0x2
                        if (!cond00444FC8) {
                            if (ctx->GetU64(2) != ctx->GetU64(0)) { // bnez v0
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3)); // sw v1,0(a0)
                                ctx->SetS32(6, (int)(ctx->GetS32(6) + 1)); // addiu a2,a2,0x1
                                ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu a0,a0,0x4
                            }
                        }
                        // The index and the float pointer advance on every pass, matched or not,
                        // until the index reaches n.
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1)); // addiu v1,v1,0x1
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(7) ? 1 : 0)); // slt v0,v1,a3
                        cond00444FD4 = ctx->GetU64(2) != ctx->GetU64(0); // bnez v0
                        ctx->SetS32(5, ctx->GetS32(5) + 4); // addiu a1,a1,0x4
                    } while (cond00444FD4);
                }
                // With no positive entry found the routine skips both the move and the list loop;
                // s1 is zeroed as the cell counter.
                bool taken00444FE8 = ctx->GetU64(6) == ctx->GetU64(0); // beqz a2
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // or s1,zero,zero
                if (!taken00444FE8) {
                    // t0 = -1 is the unused-cell marker, a2 starts at index*8 as the byte offset
                    // of the first of two destination words per index, and a3 walks the local
                    // cells. E.g. index 3 gives destination words 6 and 7 (byte offsets 24 and 28)
                    // in the arrays at 184 and 188.
                    ctx->SetS32(18, ctx->GetS32(16) + 76); // addiu s2,s0,0x4c
                    ctx->SetS32(8, -1); // addiu t0,zero,-1
                    ctx->SetS32(6, (int)(ctx->GetU32(19) << 3)); // sll a2,s3,3
                    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0)); // or a3,sp,zero
                    // =============== LOOP ===============
                    bool cond0044502C;
                    do {
                        // For each cell, a value of -1 skips the cell; otherwise a1 = slot*4, and
                        // the entry at that slot of the array at offset 172 is looked up, with a
                        // zero entry also skipped.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw v1,0(a3)
                        bool cond00445030 = ctx->GetU64(3) == ctx->GetU64(8); // beq v1,t0
                        ctx->SetS32(5, (int)(ctx->GetU32(3) << 2)); // sll a1,v1,2
                        if (!cond00445030) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172U)); // lw v0,172(s0)
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(2))); // addu v0,a1,v0
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw a0,0(v0)
                            bool cond00445018 = ctx->GetU64(4) == ctx->GetU64(0); // beqz a0
                            if (!cond00445018) {
                                // The move happens only into an empty destination: when the word
                                // in the array at offset 184 is zero it receives the entry, the
                                // array at 188 receives the float from the array at 176, and both
                                // source slots are zeroed. A non-zero destination leaves source
                                // and destination unchanged.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184U)); // lw v0,184(s0)
                                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2)); // addu v0,a2,v0
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw v1,0(v0)
                                bool cond00445058 = ctx->GetU64(3) == ctx->GetU64(0); // beqz v1
                                if (cond00445058) {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4)); // sw a0,0(v0)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176U)); // lw v0,176(s0)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188U)); // lw v1,188(s0)
                                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2)); // addu v0,a1,v0
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)) /* lwc1 f0,0(v0) */);
                                    ctx->SetS32(3, (int)(ctx->GetS32(6) + ctx->GetS32(3))); // addu v1,a2,v1
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0)); // swc1 f0,0(v1)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172U)); // lw v0,172(s0)
                                    ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(2))); // addu v0,a1,v0
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0)); // sw zero,0(v0)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176U)); // lw v1,176(s0)
                                    ctx->SetS32(3, (int)(ctx->GetS32(5) + ctx->GetS32(3))); // addu v1,a1,v1
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0)); // sw zero,0(v1)
                                }
                            }
                        }
                        // Cell counter, destination offset and cell pointer advance together even
                        // for skipped cells, so cell k maps to destination word index*2+k; the
                        // loop runs exactly twice.
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 1)); // addiu s1,s1,0x1
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 4)); // addiu a2,a2,0x4
                        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 2 ? 1 : 0)); // slti v0,s1,0x2
                        cond0044502C = ctx->GetU64(2) != ctx->GetU64(0); // bnez v0
                        ctx->SetS32(7, ctx->GetS32(7) + 4); // addiu a3,a3,0x4
                    } while (cond0044502C);
                    // The list at offset 76 is then walked, each call to sub_0040A618 getting the
                    // element address in a0, the address of the two local cells in a1 and the
                    // index in a2. The cells still hold the found slot numbers, or -1, whether or
                    // not a move took place.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U)); // lw v0,4(s2)
                    bool taken00445070 = ctx->GetS64(2) <= 0; // blez v0
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // or s1,zero,zero
                    if (!taken00445070) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76U)); // lw v0,76(s0)
                        // =============== LOOP ===============
                        while (true) {
                            // Element n sits at base + n*32; the counter is incremented before the
                            // call and compared after it with the count at list+4 reread, and the
                            // base is reread for the next pass.
                            ctx->SetS32(4, (int)ctx->GetU32(17) << 5); // sll a0,s1,5
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // or a1,sp,zero
                            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // or a2,s3,zero
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu a0,v0,a0
                            ctx->SetU64(31, 4476952ul);
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 1)); // addiu s1,s1,0x1
                            sub_0040A618(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U)); // lw v0,4(s2)
                            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0)); // slt v0,s1,v0
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76U)); // lw v0,76(s0)
                        }
                    }
                }
            }
            // Epilogue restores s0 to s3 and ra from offset 16, drops the frame together with the
            // local cells and returns through the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U)); // lq s0,80(sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U)); // lq s1,64(sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq s2,48(sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // lq s3,32(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U)); // ld ra,16(sp)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu sp,sp,96
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
            return;
        }
    }
}
