/*
 * Operates on a shared record passed by address in register 4. A byte count at offset 180 bounds a
 * word array whose base is stored at 172 and a parallel array of 32-bit values whose base is at
 * 176. A byte at 192 gates a pair-indexed word array at 184 with matching values at 188, and the
 * word at 324 is set to 1 by the routines that scale or clear the 176 values. Each routine runs on
 * the emulated CPU state, taking arguments in registers 4 to 7 and leaving results in register 2;
 * each first lets RuntimeDispatcher.CheckEntry skip the body and ends by passing register 31 to
 * OnReturn. Routines that call others lower the stack pointer in register 29, save register 31 and
 * the registers from 16 to 18 they use, and reload them before returning. Several routines walk
 * the 172 array and hand slot indices to sub_00444C80 or sub_00444D98, while others compare, copy,
 * scale or clear the 176 values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Obtains a value from sub_004127D8, called with the fixed address 0x0058BF40, the
        /// caller's register 5 and zeros in registers 6 and 7, then passes that value with the
        /// caller's registers 4 and 6 to sub_00444B50. Returns the value in register 2 when both
        /// calls give nonzero results; otherwise returns 0, and when sub_00444B50 fails it first
        /// hands the value to one of two release paths.
        /// </summary>
        public static unsafe void sub_00453F78(CpuContext* ctx, byte* ram)
        {
            // 0x00453F78
            if (RuntimeDispatcher.CheckEntry(0x00453F78u, ctx, ram)) return;
            // Reserves 64 bytes: register 31 at offset 0 and registers 18, 17 and 16 at 16, 32 and
            // 48, each saved in full 128 bits.
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + unchecked((int)0xFFFFFFC0)));
            // Register 7 is cleared for the first call; register 0 is the MIPS zero register, so
            // adding it makes each such line a plain register copy.
            ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 32u)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(18));
            // The caller's first and third arguments are parked in registers 17 and 18 because
            // registers 4 and 6 are rewritten for the first call.
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(4, (int)5832704);         // lui $4, 0x59
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 48u)), ctx->GetVec(16));
            // 0x00590000 plus -0x40C0 gives the first argument 0x0058BF40.
            ctx->SetS32(4, (int)((int)ctx->GetU32(4) + unchecked((int)0xFFFFBF40)));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx)->GetU32(29)), ctx->GetU64(31));
            // Register 31 is loaded with the address just past this call site, 0x00453FA8, so code
            // reading register 31 during the call sees the return point; each call below repeats
            // this with its own address.
            ctx->SetU64(31, (ulong)4538280);
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            // The first result is kept in register 16; a zero result skips straight to returning
            // 0.
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            var _cond_453FB8 = ctx->GetU64(16) == (ulong)ctx->GetU64(0);
            // Register 6 is reloaded from register 18 ahead of the branch; only the nonzero path
            // uses it, as the third argument of sub_00444B50.
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            if (!_cond_453FB8) {
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 4538304);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                sub_00444B50(ctx, ram);
                // When sub_00444B50 returns nonzero, register 2 is replaced with the value in
                // register 16 and that becomes the result.
                var _cond_453FD0 = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                if (!_cond_453FD0) {
                    // On failure the word at value+4 picks one of two release paths; register 5 is
                    // set to the value on both.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 4u))));
                    var _cond_453FE0 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    if (!_cond_453FE0) {
                        ctx->SetU64(31, 4538332);
                        ctx->SetS32(6, 1);        // addiu      $6, $0, 1
                        // With a nonzero word at value+4, sub_0040DFA0 receives that word, the
                        // value and the constant 1, and the result is forced to 0 afterwards.
                        sub_0040DFA0(ctx, ram);
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    } else {
                        // Otherwise the 16-bit field at value+12 is decremented and stored, then
                        // read back sign-extended, so the zero test sees the stored 16 bits: 1
                        // becomes 0 and triggers the call below, while 0 wraps to 0xFFFF, reads as
                        // -1 and does not.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 12u))));
                        ctx->SetS32(2, (int)((int)ctx->GetU32(2) + unchecked((int)0xFFFFFFFF)));
                        Ps2Memory.Write16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 12u)), (ushort)((ushort)ctx->GetU32(2)));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + 12u))));
                        var _cond_453FFC = !((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        if (!_cond_453FFC) {
                            // Reaching zero reads a table pointer from value+0; the table's signed
                            // 16-bit field at +8 is added to the value to form register 4, and its
                            // word at +12 is the address called through
                            // RuntimeDispatcher.CallIndirect.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx)->GetU32(16))));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 8u))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 12u))));
                            var _callPtr454018 = ctx->GetU32(3);
                            ctx->SetU64(31, 4538384);
                            ctx->SetS32(4, (int)((int)ctx->GetU32(16) + (int)ctx->GetU32(4)));
                            RuntimeDispatcher.CallIndirect(_callPtr454018, ctx, ram);
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        }
                    }
                }
            } else {
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            }
            // Restores the saved registers and frees the 64-byte frame; register 2 already holds
            // the result set on whichever path ran.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 48u))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 32u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 16u))));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx)->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Calls sub_00444C80 for each index below the byte count at offset 180 of the record in
        /// register 4, then sub_00444D98 for each index below the byte count at offset 192, passing
        /// the record and the index each time.
        /// </summary>
        public static unsafe void sub_00454030(CpuContext* ctx, byte* ram)
        {
            // 0x00454030
            if (RuntimeDispatcher.CheckEntry(0x00454030u, ctx, ram)) return;
            // 48-byte frame holding register 31 at offset 0 and registers 17 and 16 at 16 and 32.
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + unchecked((int)0xFFFFFFD0)));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 32u)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx)->GetU32(29)), ctx->GetU64(31));
            // The record stays in register 17 and the index in register 16; both are copied into
            // registers 4 and 5 before every call.
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(17) + 180u))));
            // A zero count skips the loop, since the do-while body would otherwise run once with
            // index 0.
            var _cond_454054 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            if (!_cond_454054) {
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                bool _doWhile454070;
                do {
                    ctx->SetU64(31, 4538464);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                    sub_00444C80(ctx, ram);
                    ctx->SetS32(16, (int)((int)ctx->GetU32(16) + 1));
                    // The count is read again after every call, so a callee that changes the byte
                    // at 180 changes how many indices are visited; with a count of 3 the indices
                    // 0, 1 and 2 are passed.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(17) + 180u))));
                    // Signed 64-bit compare of index against count; the loop exits with register 2
                    // at 0.
                    ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetS64(16) < (long)ctx->GetS64(2) ? 1 : 0) + (ulong)ctx->GetU64(0)));
                    _doWhile454070 = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                } while (_doWhile454070);
            }
            // Same walk over the count byte at offset 192, with the index restarted at 0.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(17) + 192u))));
            var _cond_4540D4 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            if (!_cond_4540D4) {
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                bool _doWhile4540F0;
                do {
                    ctx->SetU64(31, 4538512);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                    sub_00444D98(ctx, ram);
                    ctx->SetS32(16, (int)((int)ctx->GetU32(16) + 1));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(17) + 192u))));
                    ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetS64(16) < (long)ctx->GetS64(2) ? 1 : 0) + (ulong)ctx->GetU64(0)));
                    _doWhile4540F0 = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                } while (_doWhile4540F0);
            }
            // On return register 2 is 0, from either the zero count or the final failed compare.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 32u))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 16u))));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx)->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Like the first walk in sub_00454030, but calls sub_00444C80 only for indices whose word
        /// in the array at offset 172 is nonzero, so zero slots are skipped.
        /// </summary>
        public static unsafe void sub_004540B8(CpuContext* ctx, byte* ram)
        {
            // 0x004540B8
            if (RuntimeDispatcher.CheckEntry(0x004540B8u, ctx, ram)) return;
            // 48-byte frame; register 17 goes to offset 16, register 16 to offset 32 and register
            // 31 to offset 0.
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + unchecked((int)0xFFFFFFD0)));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 32u)), ctx->GetVec(16));
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx)->GetU32(29)), ctx->GetU64(31));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(17) + 180u))));
            var _cond_4540DC = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            // Register 16 is reloaded from its slot before the count test; on the empty path it
            // was never changed, so this load completes its restore there, while the loop path
            // restores it again after use.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 32u))));
            if (!_cond_4540DC) {
                var _cond_4540F0 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                if (!_cond_4540F0) {
                    // The array base at 172 is read before the first pass and again at the end of
                    // each pass, so a callee that replaces the base is followed.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(17) + 172u))));
                    while (true) {
                        // Slot address is base + index*4; index 2 gives base + 8.
                        ctx->SetS32(3, (int)((int)ctx->GetU32(16) << 2));
                        ctx->SetS32(3, (int)((int)ctx->GetU32(3) + (int)ctx->GetU32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + 0u))));
                        var _cond_4540F8 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
                        // Register 4 is set to the record on both paths, but only a nonzero slot
                        // makes the call.
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                        if (!_cond_4540F8) {
                            ctx->SetU64(31, 4538628); // jal        0x00454104
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                            sub_00444C80(ctx, ram);
                        }
                        // The loop ends once the incremented index is no longer below the count
                        // byte, reread after any call.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(17) + 180u))));
                        ctx->SetS32(16, (int)((int)ctx->GetU32(16) + 1));
                        ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetS64(16) < (long)ctx->GetS64(2) ? 1 : 0) + (ulong)ctx->GetU64(0)));
                        var _cond_454118 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                        if (_cond_454118) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(17) + 172u))));
                    }
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 32u))));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 16u))));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx)->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Searches the array at offset 172 for the value in register 5, scanning indices below the
        /// count byte at 180, and calls sub_00444C80 with the record and the first matching index;
        /// a zero search value, a zero count or no match makes no call.
        /// </summary>
        public static unsafe void sub_00454130(CpuContext* ctx, byte* ram)
        {
            // 0x00454130
            if (RuntimeDispatcher.CheckEntry(0x00454130u, ctx, ram)) return;
            // 16-byte frame holding only register 31, since no register from 16 up is used.
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + unchecked((int)0xFFFFFFF0)));
            // A zero search value returns at once, which also means zero slots can never match.
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
            var _cond_454144 = ctx->GetU64(6) == (ulong)ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx)->GetU32(29)), ctx->GetU64(31));
            var _returnLoaded = false;
            if (!_cond_454144) {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 180u))));
                var _cond_45415C = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                // Register 8 is the found flag, register 9 the count bound and register 7 the
                // array base.
                ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                if (!_cond_45415C) {
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    var _cond_454168 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                    if (!_cond_454168) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 172u))));
                        // Slot 0 is tested before the loop; with a count of 1 only that slot is
                        // examined, since index 1 fails the bound check.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + 0u))));
                        var _cond_45417C = ctx->GetU64(6) == (ulong)ctx->GetU64(2);
                        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)));
                        var _found = _cond_45417C;
                        if (!_cond_45417C) {
                            // Register 5 becomes the scan index from 1 up; a match breaks out with
                            // it holding the matching index, which then becomes the second
                            // argument.
                            ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                            while (true) {
                                ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetS64(5) < (long)ctx->GetS64(9) ? 1 : 0) + (ulong)ctx->GetU64(0)));
                                var _cond_45419C = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                ctx->SetS32(2, (int)((int)ctx->GetU32(5) << 2));
                                if (_cond_45419C) break;
                                ctx->SetS32(2, (int)((int)ctx->GetU32(2) + (int)ctx->GetU32(7)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 0u))));
                                var _cond_4541AC = !((ulong)ctx->GetU64(6) == (ulong)ctx->GetU64(3));
                                if (!_cond_4541AC) {
                                    _found = true;
                                    break;
                                }
                                ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                            }
                        }
                        if (_found) {
                            ctx->SetS32(8, 1);
                        }
                    }
                    var _cond_4541BC = ctx->GetU64(8) == (ulong)ctx->GetU64(0);
                    // Register 31 is reloaded before the call decision; the call path overwrites
                    // it and reloads below, and _returnLoaded records whether this load is the
                    // final one.
                    ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx)->GetU32(29))));
                    _returnLoaded = _cond_4541BC;
                    if (!_cond_4541BC) {
                        ctx->SetU64(31, 4538784);
                        // Register 4 still holds the record, which the scan never changes.
                        sub_00444C80(ctx, ram);
                    }
                }
            }
            if (!_returnLoaded) {
                ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx)->GetU32(29))));
            }
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// For a pair index n in register 5, takes slots 2n and 2n+1 of the pointer array at 184,
        /// and for each nonzero one copies the word at the same slot of the array at 188 into every
        /// entry of the 176 array whose 172 slot points to an object with the same word at offset
        /// 8.
        /// </summary>
        public static unsafe void sub_004541B0(CpuContext* ctx, byte* ram)
        {
            // 0x004541B0
            if (RuntimeDispatcher.CheckEntry(0x004541B0u, ctx, ram)) return;
            // The byte at 192 only gates the routine and is not a loop bound, so both pair slots
            // are examined when it is nonzero. No frame is made because nothing is called.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 192u))));
            var _cond_4541D0 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            // n is doubled once; n = 3 gives slots 6 and 7, at byte offsets 24 and 28.
            ctx->SetS32(5, (int)((int)ctx->GetU32(5) << 1));
            if (!_cond_4541D0) {
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(3, (int)((int)ctx->GetU32(5) + (int)ctx->GetU32(6)));
                bool _doWhile45420C;
                do {
                    // Register 3 becomes a byte offset here, then addresses the 184 array.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 184u))));
                    ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2));
                    ctx->SetS32(2, (int)((int)ctx->GetU32(3) + (int)ctx->GetU32(2)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 0u))));
                    var _cond_454200 = ctx->GetU64(8) == (ulong)ctx->GetU64(0);
                    // The pair position j in register 6 is saved as j+1 in register 10, because
                    // register 6 is reused as the inner byte offset and is restored from register
                    // 10 at the loop end.
                    ctx->SetS32(10, (int)((int)ctx->GetU32(6) + 1));
                    if (!_cond_454200) {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 180u))));
                        var _cond_454214 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        if (!_cond_454214) {
                            // Register 9 keeps the slot byte offset, since register 3 is
                            // overwritten inside the inner loop.
                            ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 172u))));
                            while (true) {
                                ctx->SetS32(6, (int)((int)ctx->GetU32(7) << 2));
                                ctx->SetS32(2, (int)((int)ctx->GetU32(6) + (int)ctx->GetU32(2)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 0u))));
                                var _cond_454244 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                // A zero slot in the 172 array is skipped; register 2 is reloaded
                                // with the count for the bound test.
                                if (_cond_454244) {
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 180u))));
                                } else {
                                    // Matches when the word at offset 8 of the 172 entry equals
                                    // the word at offset 8 of the pair's 184 entry.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 8u))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(8) + 8u))));
                                    var _cond_454238 = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(3));
                                    if (_cond_454238) {
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 180u))));
                                    } else {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 188u))));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 176u))));
                                        ctx->SetS32(2, (int)((int)ctx->GetU32(9) + (int)ctx->GetU32(2)));
                                        // The value is moved as raw bits through float register 0,
                                        // so it is copied with no float conversion; if both pair
                                        // slots match the same entry, the value from slot 2n+1,
                                        // written second, remains.
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 0u))));
                                        ctx->SetS32(3, (int)((int)ctx->GetU32(6) + (int)ctx->GetU32(3)));
                                        Ps2Memory.Write32(ctx, ram, (uint)0 + (uint)ctx->GetU32(3), ctx->GetFpuBits(0));
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 180u))));
                                    }
                                }
                                ctx->SetS32(7, (int)((int)ctx->GetU32(7) + 1));
                                // The inner index in register 7 runs up to the count byte at 180,
                                // reread every pass.
                                ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetS64(7) < (long)ctx->GetS64(2) ? 1 : 0) + (ulong)ctx->GetU64(0)));
                                var _cond_4546C4 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                if (_cond_4546C4) break;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 172u))));
                            }
                        }
                    }
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(10) + (ulong)ctx->GetU64(0)));
                    // The outer loop runs for j = 0 and 1 only.
                    ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetS64(6) < (long)(ulong)2L ? 1 : 0) + (ulong)ctx->GetU64(0)));
                    _doWhile45420C = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                    ctx->SetS32(3, (int)((int)ctx->GetU32(5) + (int)ctx->GetU32(6)));
                } while (_doWhile45420C);
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Calls sub_00444D98 with the record and slot indices 2n and 2n+1 for the pair index n in
        /// register 5, with no count check; n = 3 gives calls for 6, then 7.
        /// </summary>
        public static unsafe void sub_00454260(CpuContext* ctx, byte* ram)
        {
            // 0x00454260
            if (RuntimeDispatcher.CheckEntry(0x00454260u, ctx, ram)) return;
            // 64-byte frame saving registers 16, 17, 18 and 31; register 18 keeps the record and
            // 17 the doubled index across both calls.
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + unchecked((int)0xFFFFFFC0)));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 48u)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 32u)), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 16u)), ctx->GetVec(18));
            ctx->SetS32(17, (int)((int)ctx->GetU32(5) << 1));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx)->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(5, (int)((int)ctx->GetU32(17) + (int)ctx->GetU32(16)));
            bool _doWhile4542A4;
            do {
                ctx->SetU64(31, 4539024);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                sub_00444D98(ctx, ram);
                ctx->SetS32(16, (int)((int)ctx->GetU32(16) + 1));
                // Compared against the constant 2, so exactly two calls are made.
                ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetS64(16) < (long)(ulong)2L ? 1 : 0) + (ulong)ctx->GetU64(0)));
                _doWhile4542A4 = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                ctx->SetS32(5, (int)((int)ctx->GetU32(17) + (int)ctx->GetU32(16)));
            } while (_doWhile4542A4);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 48u))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 32u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + 16u))));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx)->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Multiplies float registers 13 and 12 and stores the product into slot n of the 176
        /// array, n being register 5, when slot n of the 172 array is nonzero and the stored value
        /// differs, setting the word at 324 to 1 on such a write. Returns 1 when n passes the range
        /// checks and 0 otherwise.
        /// </summary>
        public static unsafe void sub_004542B8(CpuContext* ctx, byte* ram)
        {
            // 0x004542B8
            if (RuntimeDispatcher.CheckEntry(0x004542B8u, ctx, ram)) return;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 180u))));
            var _cond_4542D4 = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            // The count byte at 180 must be nonzero and n nonnegative, checked as a signed 64-bit
            // value.
            if (_cond_4542D4 && (long)ctx->GetS64(5) >= 0L) {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 180u))));
                // n is rejected when the count is less than n, for example count 4 with n = 5,
                // which returns 0.
                ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetS64(2) < (long)ctx->GetS64(5) ? 1 : 0) + (ulong)ctx->GetU64(0)));
                var _cond_4542E8 = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                // n becomes a byte offset shared by both arrays.
                ctx->SetS32(5, (int)((int)ctx->GetU32(5) << 2));
                if (!_cond_4542E8) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 172u))));
                    ctx->SetS32(2, (int)((int)ctx->GetU32(5) + (int)ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 0u))));
                    var _cond_454300 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                    if (!_cond_454300) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 176u))));
                        // The product F13*F12 is formed through Ps2Float.Mul before the comparison
                        // and kept in float register 12.
                        ctx->F[12] = Ps2Float.Mul(ctx->F[13], ctx->F[12]);
                        ctx->SetS32(2, (int)((int)ctx->GetU32(5) + (int)ctx->GetU32(2)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 0u))));
                        // Equal values leave memory untouched, so this routine sets the word at
                        // 324 only when it writes.
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]);
                        var _cond_454330 = !ctx->Cop1Condition;
                        if (_cond_454330) {
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx)->GetU32(2)), ctx->GetFpuBits(12));
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 324u)), ctx->GetU32(2));
                        }
                    }
                    // An accepted n returns 1 even when the 172 slot is zero and nothing is
                    // written.
                    ctx->SetS32(2, 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            // A rejected n returns 0.
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Zeroes each entry of the 176 array below the count byte at 180 and then sets the word at
        /// 324 to 1, returning 1; with a zero count it returns that zero byte and leaves the flag
        /// alone.
        /// </summary>
        public static unsafe void sub_00454338(CpuContext* ctx, byte* ram)
        {
            // 0x00454338
            if (RuntimeDispatcher.CheckEntry(0x00454338u, ctx, ram)) return;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 180u))));
            var _cond_454334 = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            if (_cond_454334) {
                var _cond_454344 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                if (!_cond_454344) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 176u))));
                    while (true) {
                        ctx->SetS32(3, (int)((int)ctx->GetU32(5) << 2));
                        ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                        ctx->SetS32(3, (int)((int)ctx->GetU32(3) + (int)ctx->GetU32(2)));
                        // Register 0 supplies the zero stored; the index was already advanced, so
                        // the bound test below uses the next index.
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + 0u)), ctx->GetU32(0));
                        // Count and array base are reread each pass; with count 3, the words at
                        // offsets 0, 4 and 8 are cleared.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 180u))));
                        ctx->SetU64(2, (ulong)((ulong)((long)ctx->GetS64(5) < (long)ctx->GetS64(2) ? 1 : 0) + (ulong)ctx->GetU64(0)));
                        var _cond_4543BC = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                        if (_cond_4543BC) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 176u))));
                    }
                }
                // The flag is set after clearing whether or not any entry was nonzero before.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + 324u)), ctx->GetU32(2));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
