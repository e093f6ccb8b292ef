/*
 * Implements two guest-CPU routines that work only through a CpuContext register file and a guest
 * RAM byte array, with register 2 carrying each result. Each public entry point first lets
 * RuntimeDispatcher take over the call. Otherwise it reserves a guest stack frame, saves the
 * registers it will reuse, and copies argument registers 4 to 7 into saved registers so they
 * survive nested calls. It then runs its Body and restores everything in reverse. The first
 * routine checks an 8-byte record against global state and a pointer list before possibly calling
 * sub_001EDBC8. The second chooses a 16-bit value by a mode halfword, resolves it through
 * sub_00255750 and makes table-driven indirect calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Arguments arrive in registers 4 to 7, with register 29 as the guest stack pointer and
    /// register 31 as the return address; the result is left in register 2.
    /// </summary>
    public static void sub_002306E0(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports that it handled this address, nothing here runs: no frame is
        // built and no registers are touched.
        if (RuntimeDispatcher.CheckEntry(0x002306E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // The body reads a global at this base minus 22872 before overwriting register 2, so this
        // assignment must stay ahead of the call to sub_002306E0_Body.
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        // Adding register 0, which always reads zero, is a plain copy: argument 0 goes to register
        // 18, argument 2 to 19, argument 1 to 21 and argument 3 to 23.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        // Only the low 64 bits of the return address are saved, at offset 16; offsets 0 to 7 are
        // left free for the body's 8-byte record copy.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        sub_002306E0_Body(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // The frame is released only after every saved register has been read back, because the
        // reads are relative to register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when argument 2 is null. If the 16-bit global at 4784128+10408 is not 4, it sets
    /// that global to 4 and returns its old value sign-extended. Otherwise it returns 1 or 4, and
    /// may clear the halfword at argument 0 + 114 or call sub_001EDBC8.
    /// </summary>
    private static void sub_002306E0_Body(CpuContext* ctx, byte* ram) {
        var b = !(ctx->GetU64(19) == ctx->GetU64(0));
        // Register 22 holds the word at 5308416 minus 22872, since 4294944424u wraps as unsigned
        // 32-bit arithmetic. It is loaded before the null check and used near the end as the base
        // for offset 892.
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424u));
        if (!b) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            return;
        }
        // The left and right partial loads and stores move 8 bytes from the possibly unaligned
        // address in argument 2 into sp+0..7. Later checks read bytes 0, 3, 5 and 7 of this copy.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // Register 31 is set to a guest address inside this routine before each nested call, which
        // lets the callee's OnReturn resume the flow.
        ctx->SetU64(31, 2295628ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00230658(ctx, ram);
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4);
        // The same halfword is read twice: signed into register 2 for the comparison with 4, and
        // unsigned into register 4 for the path that returns it.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 10408u));
        var d = ctx->GetU64(2) == ctx->GetU64(7);
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 10408u));
        if (!d) {
            ctx->SetS32(2, 5308416);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 7u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20260u));
            // The shift left by 48 followed by an arithmetic shift right by 48 sign-extends the
            // halfword, so 0xFFFF comes back as -1.
            ctx->SetU64(2, ctx->GetU64(4) << 48);
            // Bits 4 to 6 of record byte 7, shifted right by 3, give an even offset from 0 to 14.
            // For example, 0x35 & 112 = 48, and 48 >> 3 = 6. This selects which halfword near
            // argument 0 + 114 is written.
            ctx->SetU64(3, ctx->GetU64(3) & 112ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148u));
            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 3);
            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
            ctx->SetS64(2, ctx->GetS64(2) >> 48);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 114u, (ushort)ctx->GetU32(4));
            // Storing 4 makes the next call with a non-null record take the other branch, unless
            // other code changes this global.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 10408u, (ushort)ctx->GetU32(7));
            return;
        }
        ctx->SetS32(3, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10504u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10508u));
        // When the two words at 10504 and 10508 differ, the routine returns 1 before any list
        // scanning.
        var f = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, 1);
        if (f) return;
        ctx->SetS32(2, 5308416);
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
        var g = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 20 ends up 1 only when the pointer at +464 is non-null, its word at +688 is
        // neither 0 nor 8, and its word at +716 is nonzero.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!g) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 688u));
            var h = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!h) {
                // XOR with 8 followed by the unsigned test 0 < value gives 1 exactly when the word
                // is not 8.
                ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
                ctx->SetU64(4, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
            }
            var i = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!i) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716u));
                ctx->SetU64(20, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
            }
        }
        ctx->SetS32(2, 5308416);
        // 4294944388u wraps to an offset of -22908. Register 16 becomes the word at +8272 of that
        // object and is used as a cursor; the word right after it is the end value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        ctx->SetS32(4, ctx->GetS32(3) + 8272);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8272u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        var j = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!j) {
            // Register 17 keeps the address of the cursor/end pair, so the end word can be re-read
            // after each call in case a callee changed it.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            bool n;
            do {
                ctx->SetU64(31, 2295824ul);
                // Each list entry is a 32-bit word passed as argument 0. It is tested by
                // sub_001DD3F8 first, then by the fields at +196 and +200, then by sub_001DD450
                // and finally by sub_001B0898.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                sub_001DD3F8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                } else {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                    // The fields at +196 and +200 are arithmetically shifted right by 4 and must
                    // both be positive. If either is 0 or negative, the later calls are skipped
                    // for this entry.
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    var k = ctx->GetS64(2) <= 0L;
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!k) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200u));
                        ctx->SetS32(2, ctx->GetS32(2) >> 4);
                        var l = ctx->GetS64(2) > 0L;
                        ctx->SetS32(2, 1);
                        if (!l) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    } else {
                        ctx->SetU64(31, 2295888ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        sub_001DD450(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        } else {
                            ctx->SetU64(31, 2295904ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            sub_001B0898(ctx, ram);
                            var m = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, 1);
                            // Register 5 is set to 1 only on this exit. Reaching the end of the
                            // list clears it again on each iteration, so after the loop it records
                            // whether sub_001B0898 matched an entry.
                            if (m) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        }
                    }
                }
                // The cursor moves 4 bytes per entry and stops when it equals the re-read end
                // word. An empty list, where start equals end, skips the loop entirely.
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                n = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            } while (n);
        }
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 5u));
        // After this XOR, register 5 is 1 when no entry matched and 0 when one did.
        ctx->SetU64(5, ctx->GetU64(5) ^ 1ul);
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 15ul);
        ctx->SetU64(3, ctx->GetU64(2) ^ 4ul);
        var o = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 6 becomes 1 when the low nibble of record byte 5 is 4. It also becomes 1 when
        // the nibble is 0, unless record bytes 3 and 0 both equal 254.
        ctx->SetU64(6, ctx->GetU64(3) < 1ul ? 1ul : 0ul);
        if (!o) {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 3u));
            ctx->SetS32(3, 254);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!(ctx->GetU64(4) == ctx->GetU64(3))) {
                ctx->SetS32(6, 1);
            } else {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0u));
                if (!(ctx->GetU64(2) == ctx->GetU64(4))) ctx->SetS32(6, 1);
            }
        }
        var p = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(7) & 15ul);
        if (!p) {
            // With register 6 set, a set register 20 or an unmatched list clears the halfword at
            // argument 0 + 114 and returns 1.
            if (!(ctx->GetU64(20) == ctx->GetU64(0))) {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 114u, (ushort)ctx->GetU32(0));
                ctx->SetS32(2, 1);
                return;
            }
            var q = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(7) & 15ul);
            if (!q) {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 114u, (ushort)ctx->GetU32(0));
                ctx->SetS32(2, 1);
                return;
            }
        } else {
            // The unsigned test (nibble - 1) < 2 holds only for nibbles 1 and 2; nibble 0 wraps to
            // a large value. Nibbles 1, 2 and 5 skip the register 20 check; an unmatched list
            // still returns 1.
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            ctx->SetU64(2, ctx->GetU64(2) < 2ul ? 1ul : 0ul);
            var s = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5);
            if (!s && !(ctx->GetU64(3) == ctx->GetU64(2))) {
                var t = !(ctx->GetU64(20) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (t) return;
            }
            var u = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (u) return;
            ctx->SetU64(2, ctx->GetU64(7) & 15ul);
        }
        // Nibbles 6 and above call sub_001EDBC8 with arguments 1, 2 and 0 and a zero fifth
        // argument, then return 1. Smaller nibbles first require the word at register 22 + 892 to
        // be zero.
        ctx->SetU64(2, ctx->GetU64(2) < 6ul ? 1ul : 0ul);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 892u));
        } else {
            // Register 30 was set to 5308416, so this is the same object at +19760 whose word at
            // +464 was read earlier; its word at +500 becomes argument 0.
            ctx->SetS32(2, ctx->GetS32(30) + 19760);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 500u));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2296104ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001EDBC8(ctx, ram);
            ctx->SetS32(2, 1);
            return;
        }
        var w = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (w) return;
        ctx->SetS32(2, ctx->GetS32(30) + 19760);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 500u));
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 2296148ul);
        // This second call passes the stack copy of the record as argument 2 and the original
        // argument 3 as the fifth argument.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001EDBC8(ctx, ram);
        var x = ctx->GetU64(2) == ctx->GetU64(0);
        // Byte 5 is re-read because the callee received the record's stack address and may have
        // changed it.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 5u));
        if (!x) {
            ctx->SetU64(3, ctx->GetU64(2) & 15ul);
            var y = ctx->GetU64(3) == ctx->GetU64(0);
            // After a nonzero result, nibble values 0, 3 and 4 return 4 and any other value
            // returns 1; a zero result returns 1.
            ctx->SetS32(2, 3);
            if (!y) {
                var z = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 4);
                if (!z) {
                    var aa = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 1);
                    if (aa) return;
                }
            }
            ctx->SetS32(2, 4);
            return;
        }
        ctx->SetS32(2, 1);
    }

    /// <summary>
    /// Saves registers 16 to 20 and 31, then copies argument 0 to register 17, argument 1 to 20 and
    /// argument 3 to 18. Argument 2 is copied to register 19 inside the body.
    /// </summary>
    public static void sub_002309B8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002309B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        sub_002309B8_Body(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 at once when the word at argument 1 + 8 is already 1. It returns -1 when the mode
    /// halfword at argument 2 is 3 or more, 0 when sub_00255750 yields zero, and otherwise 1 or 2.
    /// </summary>
    private static void sub_002309B8_Body(CpuContext* ctx, byte* ram) {
        ctx->SetS32(4, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        var b = !(ctx->GetU64(2) == ctx->GetU64(4));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b) {
            ctx->SetS32(2, 1);
            return;
        }
        // The unsigned halfword at argument 2 + 0 acts as a mode. Values 0, 1 and 2 choose a
        // source for the 16-bit value at argument 3.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 0u));
        ctx->SetU64(2, ctx->GetU64(3) < 3ul ? 1ul : 0ul);
        var d = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (!d) {
            ctx->SetS32(3, 9);
            // 4294945024u wraps to an offset of -22272, so the value 1 still in register 4 is
            // stored just below the 5308416 base.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024u, ctx->GetU32(4));
            ctx->SetS32(5, 9);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72u, (ushort)ctx->GetU32(3));
            // The pointer at argument 0 + 80 leads to a table. Its signed halfword at +56 is added
            // to argument 0 to form the call's argument 0, and its word at +60 is the address
            // called, with argument 1 set to 9.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            var e = ctx->GetU32(3);
            ctx->SetU64(31, 2296364ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(e, ctx, ram);
            ctx->SetS32(2, -1);
            return;
        }
        // Shifting left and then right by 16 sign-extends the mode, which is already known to be
        // below 3, so its value does not change.
        ctx->SetS32(2, (int)(uint)ctx->GetU32(3) << 16);
        ctx->SetS32(3, ctx->GetS32(2) >> 16);
        var g = ctx->GetU64(3) == ctx->GetU64(4);
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1ul : 0ul);
        // Mode 0 copies the halfword at argument 0 + 192, mode 2 stores 0, and mode 1 copies the
        // halfword at argument 1 + 4.
        if (!g) {
            var h = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!h) {
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0u, (ushort)ctx->GetU32(2));
                }
            } else if (ctx->GetU64(3) == ctx->GetU64(2)) {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0u, (ushort)ctx->GetU32(0));
            }
        } else {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0u, (ushort)ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
        ctx->SetU64(31, 2296460ul);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0u));
        // The word at argument 0 + 180 and the signed value just stored at argument 3 are passed
        // to sub_00255750. Its result is kept in register 16 because the later calls overwrite
        // register 2.
        sub_00255750(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        var l = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!l) {
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 2u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
            // The third argument is the inverse of bit 1 of argument 2 + 2. For example, byte 0x02
            // gives (1 ^ 1) & 1 = 0, and byte 0x00 gives 1.
            ctx->SetS32(6, (int)ctx->GetU32(6) >>> 1);
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0u));
            ctx->SetU64(6, ctx->GetU64(6) ^ 1ul);
            ctx->SetU64(31, 2296500ul);
            ctx->SetU64(6, ctx->GetU64(6) & 1ul);
            sub_00222A48(ctx, ram);
            // The same table layout as above is used on the looked-up object, with the adjustment
            // at +16 and the function at +20. A nonzero result is passed as argument 1 to
            // sub_00204C48.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            var m = ctx->GetU32(2);
            ctx->SetU64(31, 2296520ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(m, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            var n = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!n) {
                ctx->SetU64(31, 2296540ul);
                // 4294944428u wraps to an offset of -22868 from 5308416; the word found there
                // becomes argument 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                sub_00204C48(ctx, ram);
            }
            // Both halfwords are compared signed. Only when the chosen value still equals argument
            // 0 + 192 is the word at 4784128+9236 tested.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0u));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192u));
            var o = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!o) {
                ctx->SetS32(2, 4784128);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9236u));
                ctx->SetU64(4, ctx->GetU64(0) < ctx->GetU64(3) ? 1ul : 0ul);
            }
            var p = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!p) {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 2u));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                var q = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                // When bit 0 of argument 2 + 2 is clear, 1 is written to argument 1 + 8, so later
                // calls with the same argument 1 return 1 at entry. This call then returns 2.
                if (!q) {
                    ctx->SetS32(3, 1);
                    ctx->SetS32(2, 2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(3));
                }
            }
        }
    }
}
