/*
 * Two routines run MIPS-style code against a CPU context and a flat RAM buffer: register 29 is the
 * stack pointer, register 31 holds the return address, registers 4–6 carry arguments and register
 * 2 carries results. Both obtain a buffer from sub_00344028 and clear its first element. They then
 * compare an input value (register 5 on entry) against addresses built from the base 5046272 plus
 * offsets, using sub_0047C808 or sub_0047CBB0. A zero result picks a branch, which reads
 * per-object fields of the object passed in register 4 and hands values to helpers that also take
 * the buffer. Each routine returns a buffer in register 2 and restores the registers it saved.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Expects the object address in register 4 and the value to compare in register 5. The
        /// buffer built from sub_00344028 comes back in register 2 after a closing call to
        /// sub_0047CA6C.
        /// </summary>
        public static unsafe void sub_002D9280(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports that it has handled this entry address, the body is
            // skipped and no register or memory is touched.
            if (RuntimeDispatcher.CheckEntry(0x002D9280, ctx, ram)) { return; }
            // Reserves a 64-byte frame. Full 128-bit registers 16–18 go at offsets 48, 32 and 16
            // and the return address at offset 0, because the body overwrites them and the
            // caller's values must survive.
            ctx->SetS32(29, ctx->GetS32(29) +  -64);
            Write128(ctx, ram, ctx->GetU32(29) +  32, ctx->GetVec(17));
            Write128(ctx, ram, ctx->GetU32(29) +  48, ctx->GetVec(16));
            // Adding register 0, which reads as zero, copies a value. The object is moved into
            // register 17 and the compared value into register 16, so both survive the calls
            // below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, 32);
            Write128(ctx, ram, ctx->GetU32(29) +  16, ctx->GetVec(18));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x002D92A4ul);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // The return address is set just before each call so the callee returns to the right
            // place. Here register 4 holds 32 as the argument.
            sub_00344028(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            // Writes one zero byte at the start of the returned buffer, which is kept in register
            // 18 for every later call.
            Write8(ctx, ram, ctx->GetU32(18), (byte)ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) +  9808);
            ctx->SetU64(31, 0x002D92BCul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            bool cond_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 4 is reloaded with the base after each call because the callee may change
            // it. Later offsets are added to this fresh value.
            ctx->SetS32(4, 5046272);
            bool useCount;
            if (!cond_1) {
                ctx->SetS32(5, 5046272);
                // On a first-string match the value passed on is the word at object+200. The
                // second match below uses object+204 instead.
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) +  200));
                useCount = true;
            } else {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002D92DCul);
                ctx->SetS32(4, ctx->GetS32(4) +  9824);
                sub_0047C808(ctx, ram);
                bool cond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                useCount = !cond_2;
                if (!cond_2) {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) +  204));
                }
            }
            // Both direct matches share this call: sub_003D6990 receives the buffer, the address
            // base−1008 and the chosen word.
            if (useCount) {
                ctx->SetS32(5, ctx->GetS32(5) +  -1008);
                ctx->SetU64(31, 0x002D92F8ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003D6990(ctx, ram);
            } else {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) +  10360);
                ctx->SetU64(31, 0x002D9310ul);
                ctx->SetS32(6, 14);
                // Compares using a limit of 14 in register 6. A zero result means the input
                // matched on that length.
                sub_0047CBB0(ctx, ram);
                bool cond_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!cond_3) {
                    ctx->SetU64(31, 0x002D9320ul);
                    // Passes the address 14 bytes past the start of the input. The result is used
                    // as a word index into a table at object+176.
                    ctx->SetS32(4, ctx->GetS32(16) +  14);
                    sub_003E0188(ctx, ram);
                    // Example: a result of 3 becomes 12 bytes, so the word read is at
                    // object+12+176 = object+188.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                    ctx->SetS32(5, ctx->GetS32(5) +  -1008);
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) +  176));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002D9340ul);
                    // The table value is passed to sub_003D6990 minus one.
                    ctx->SetS32(6, ctx->GetS32(6) +  -1);
                    sub_003D6990(ctx, ram);
                } else {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002D9354ul);
                    ctx->SetS32(4, ctx->GetS32(4) +  9944);
                    sub_0047C808(ctx, ram);
                    bool cond_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, 5046272);
                    if (!cond_4) {
                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002D936Cul);
                        ctx->SetS32(5, ctx->GetS32(5) +  -984);
                        // On this match the buffer is first passed to sub_0047C954 with the
                        // address base−984. Then an entry is located from the row index at
                        // object+168 and the slot index at object+172.
                        sub_0047C954(ctx, ram);
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) +  172));
                        bool hasSlot = true;
                        // A nonzero slot index at object+172 is used as is. A zero slot is only
                        // accepted when the row's count at object+176+row*4 is greater than zero.
                        if (ctx->GetU64(5) != ctx->GetU64(0)) {
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) +  168));
                        } else {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) +  168));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) +  176));
                            // Register 5 is zero here, so this sets 1 exactly when the signed
                            // count is positive. A count of zero or less skips the entry lookup.
                            ctx->SetU64(3, ctx->GetS64(5) < ctx->GetS64(3) ? 1u : 0u);
                            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                hasSlot = false;
                            } else {
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) +  168));
                            }
                        }
                        if (hasSlot) {
                            ctx->SetS32(4, 36);
                            ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                            // The entry address is object + row*36 + slot*4 + 208. Example: row 2,
                            // slot 3 gives 72+12+208 = object+292. The product is also mirrored
                            // into HI and LO.
                            long hilo_1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                            ctx->LO = (ulong)(int)(hilo_1);
                            ctx->HI = (ulong)(int)(hilo_1 >> 32);
                            ctx->SetS32(3, (int)hilo_1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                            // The entry pointer replaces the compared value in register 16; that
                            // value is not needed afterwards.
                            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2) +  208));
                            // The entry is processed only if its pointer is nonzero, its words at
                            // +28 and +32 are both zero, and its first word is nonzero.
                            if (ctx->GetU64(16) != ctx->GetU64(0)) {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) +  28));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) +  32));
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                                        if (ctx->GetU64(4) != ctx->GetU64(0)) {
                                            ctx->SetU64(31, 0x002D93E4ul);
                                            sub_001DD450(ctx, ram);
                                            // A zero result from sub_001DD450 allows the step
                                            // outright. A nonzero result allows it only when the
                                            // word at 5308416+20756 is nonzero.
                                            bool cond_5 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, 5308416);
                                            bool allowed = true;
                                            if (!cond_5) {
                                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) +  20756));
                                                allowed = ctx->GetU64(3) != ctx->GetU64(0);
                                            }
                                            if (allowed) {
                                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                ctx->SetU64(31, 0x002D9408ul);
                                                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) +  8));
                                                // The call takes the object, the entry's first word
                                                // and the entry's word at +8. Its result is stored
                                                // at entry+4 whether or not it is zero.
                                                sub_002E7C48(ctx, ram);
                                                bool cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
                                                Write32(ctx, ram, ctx->GetU32(16) +  4, (uint)ctx->GetU32(2));
                                                if (!cond_6) {
                                                    // For a nonzero result, bit 8 of the word at
                                                    // result+52 is tested. Only when that bit is clear
                                                    // is the buffer passed to sub_0047C954 with
                                                    // base−968.
                                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) +  52));
                                                    ctx->SetS32(2, ctx->GetS32(2) >> 8);
                                                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                                                    bool cond_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    ctx->SetS32(5, 5046272);
                                                    if (!cond_7) {
                                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                                        ctx->SetU64(31, 0x002D9430ul);
                                                        ctx->SetS32(5, ctx->GetS32(5) +  -968);
                                                        sub_0047C954(ctx, ram);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } else {
                        // The last two comparisons use offsets 9776 and 9792. Matching either one
                        // counts.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002D9444ul);
                        ctx->SetS32(4, ctx->GetS32(4) +  9776);
                        sub_0047C808(ctx, ram);
                        bool cond_8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, 5046272);
                        bool matched = true;
                        if (!cond_8) {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002D9458ul);
                            ctx->SetS32(4, ctx->GetS32(4) +  9792);
                            sub_0047C808(ctx, ram);
                            matched = ctx->GetU64(2) == ctx->GetU64(0);
                        }
                        if (matched) {
                            ctx->SetS32(2, 1);
                            ctx->SetS32(5, 5046272);
                            // On a match the word at object+136 is set to 1, then the buffer is
                            // passed to sub_0047C954 with base−840.
                            Write32(ctx, ram, ctx->GetU32(17) +  136, (uint)ctx->GetU32(2));
                            ctx->SetS32(5, ctx->GetS32(5) +  -840);
                            ctx->SetU64(31, 0x002D9478ul);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_0047C954(ctx, ram);
                        }
                    }
                }
            }
            ctx->SetU64(31, 0x002D9480ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // Every path reaches this final call on the buffer. The buffer, not this call's
            // result, is returned in register 2.
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) +  48));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) +  32));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) +  16));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) +  64);
            // Restores the saved registers and frame in reverse of the prologue, then hands the
            // return address to the dispatcher.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            
        }

        /// <summary>
        /// Uses the same register layout as the routine above: the object in register 4 and the
        /// compared value in register 5. It builds an 8192-byte buffer request and returns a
        /// second, separately requested buffer.
        /// </summary>
        public static unsafe void sub_002D94A0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x002D94A0, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) +  -64);
            Write128(ctx, ram, ctx->GetU32(29) +  48, ctx->GetVec(16));
            Write128(ctx, ram, ctx->GetU32(29) +  32, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, 8192);
            Write128(ctx, ram, ctx->GetU32(29) +  16, ctx->GetVec(18));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x002D94C4ul);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00344028(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            // Clears the first 16-bit unit of the buffer.
            Write16(ctx, ram, ctx->GetU32(18), (ushort)ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) +  10064);
            ctx->SetU64(31, 0x002D94DCul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            bool cond_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!cond_1) {
                // On the first match the entry is at object + row*36 + 208, with row read from
                // object+168, which means slot zero.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) +  168));
                ctx->SetS32(3, 36);
                long hilo_1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)(hilo_1);
                ctx->HI = (ulong)(int)(hilo_1 >> 32);
                ctx->SetS32(4, (int)hilo_1);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(16));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) +  208));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetU64(31, 0x002D9508ul);
                    ctx->SetS32(4, ctx->GetS32(2) +  12);
                    // For a nonzero entry, sub_00261C50 gets the entry address plus 12. Its result
                    // is passed with the buffer to sub_003DFCA0.
                    sub_00261C50(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002D9514ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                }
            } else {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002D9528ul);
                ctx->SetS32(4, ctx->GetS32(4) +  10080);
                sub_0047C808(ctx, ram);
                bool cond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!cond_2) {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) +  168));
                    ctx->SetS32(4, 36);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) +  172));
                    long hilo_2 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)(hilo_2);
                    ctx->HI = (ulong)(int)(hilo_2 >> 32);
                    ctx->SetS32(3, (int)hilo_2);
                    // Here the slot comes from object+172, giving object + row*36 + slot*4 + 208.
                    // The result goes to sub_003DFE60 instead of sub_003DFCA0.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) +  208));
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetU64(31, 0x002D9560ul);
                        ctx->SetS32(4, ctx->GetS32(2) +  12);
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002D956Cul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003DFE60(ctx, ram);
                    }
                } else {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) +  10376);
                    ctx->SetU64(31, 0x002D9584ul);
                    ctx->SetS32(6, 8);
                    // Compares with a length limit of 8. On a zero result, the text 8 bytes past
                    // the input start is passed to sub_003E0188.
                    sub_0047CBB0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetU64(31, 0x002D9594ul);
                        ctx->SetS32(4, ctx->GetS32(17) +  8);
                        sub_003E0188(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) +  168));
                        ctx->SetS32(4, 36);
                        // The returned value plus one becomes the slot. Example: a result of 2
                        // gives slot 3, so the entry is at object + row*36 + 12 + 208.
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        long hilo_3 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                        ctx->LO = (ulong)(int)(hilo_3);
                        ctx->HI = (ulong)(int)(hilo_3 >> 32);
                        ctx->SetS32(3, (int)hilo_3);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) +  208));
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetU64(31, 0x002D95C4ul);
                            ctx->SetS32(4, ctx->GetS32(2) +  12);
                            sub_00261C50(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002D95D0ul);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_003DFCA0(ctx, ram);
                        }
                    }
                }
            }
            // These four calls run on the buffer on every path. Only the register 2 result of the
            // last sub_003DFC40 call is used.
            ctx->SetU64(31, 0x002D95D8ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002D95E0ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 0x002D95E8ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002D95F0ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x002D95FCul);
            // The size passed to sub_00344028 is (last result + 1) * 2. Example: a result of 5
            // requests 12.
            ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
            sub_00344028(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D960Cul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The new result, kept in register 16, is the first argument and the original buffer
            // is the second.
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x002D9614ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // The original buffer is passed to sub_00344060 after being consumed. The new one from
            // register 16 is what gets returned.
            sub_00344060(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) +  32));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) +  48));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) +  16));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) +  64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            
        }
    }
}
