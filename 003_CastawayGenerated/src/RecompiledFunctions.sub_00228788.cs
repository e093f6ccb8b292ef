/*
 * Checks index and mode bytes against limits, resolves objects for them through tables and
 * callees, fills a record on the stack from the results and sets its flag word, then returns 1, 0
 * or -1 in register 2. The incoming registers 4, 5 and 6 are kept in 17, 19 and 18. Register 18
 * points at the byte fields: indices at offsets 0, 1 and 4, a mode at 2 and flag bits at 3.
 * Register 19 holds the limits at offsets 6 and 7, and register 17 supplies tables and the word at
 * offset 180 that is passed to sub_00255750. Every rejection stores a numeric code at offset 72 of
 * the register-17 object, sets a word through register 4, calls a target from that object's table
 * and returns -1; once sub_001F8FD8 has filled the stack record, each exit first runs the same
 * teardown on it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>0x00228788</summary>
    public static unsafe void sub_00228788(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports true for this entry address, the body does nothing further and
        // returns at once.
        if (RuntimeDispatcher.CheckEntry(0x00228788, ctx, ram)) return;
        // Reserves a 192-byte frame; register 29 is the base for every frame offset below, and the
        // +192 in the epilogue must stay in step with it.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Saves the full 128-bit values of registers 16 to 22 at offsets 80 to 176, and register
        // 31 at 64, because this body overwrites them; the epilogue restores them from the same
        // slots.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(18));
        // Adding register 0, which always reads zero, is a plain copy: the three arguments move
        // into registers 17, 18 and 19 so they survive the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU64(31));
        // Bit 1 of the flag byte at offset 3 picks which limit and which table helper are used.
        // Example: flag byte 0x02 gives (0x02 >>> 1) & 1 = 1, taking the path that checks the
        // limit at offset 6.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3)));
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
        var _c8 = ctx->GetU64(2) == ctx->GetU64(0);
        // The index byte at offset 1 is loaded before the branch because both paths check and use
        // it.
        ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 1)));
        if (!_c8) {
            var _c17 = ctx->GetS64(16) < ctx->GetS64(0);
            ctx->SetS32(4, 5308416);
            if (!_c17) {
                // The index passes when it is not greater than the byte at offset 6 of the
                // register-19 block. A limit of 5 accepts index 5 and rejects index 6 with code
                // 52.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 6)));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(16)) ? 1L : 0L));
                if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
            }
            // For the rejection, register 2 becomes the table pointer at offset 80 of the
            // register-17 object, and register 5 carries the code into the shared exit at L12.
            ctx->SetS32(2, 1);
            // The unsigned addition wraps in 32 bits, so the large constant acts as a negative
            // offset from the base just loaded into register 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 52);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
            ctx->SetS32(5, 52);
            goto L12;
            // With the index accepted, sub_001E38D0 takes the register-19 block and returns a
            // table base in register 2; at L2 the index times 2 selects a 16-bit entry from that
            // table.
            L0:
            ctx->SetU64(31, 2263048UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001E38D0(ctx, ram);
            ctx->SetS32(3, (int)ctx->GetU32(16) << 1);
            goto L2;
        }
        var _c28 = ctx->GetS64(16) < ctx->GetS64(0);
        ctx->SetS32(4, 5308416);
        if (!_c28) {
            // Same check against the byte at offset 7 when flag bit 1 is clear; a larger index is
            // rejected with code 8.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 7)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(16)) ? 1L : 0L));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L1;
        }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 8);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
        ctx->SetS32(5, 8);
        goto L12;
        // Here sub_001E38C8 supplies the table base, and processing joins the other path at L2.
        L1:
        ctx->SetU64(31, 2263112UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E38C8(ctx, ram);
        ctx->SetS32(3, (int)ctx->GetU32(16) << 1);
        // The entry address is base plus 2 × index, so index 3 reads the halfword 6 bytes past the
        // base; the cast to short sign-extends the entry before it is passed on.
        L2:
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(5, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
        // sub_00255750 is called with the word at offset 180 of the register-17 object and the
        // table entry. A zero result is rejected with code 23; otherwise the result is kept in
        // register 20.
        ctx->SetU64(31, 2263132UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 180)));
        sub_00255750(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        if (!(ctx->GetU64(20) == ctx->GetU64(0))) {
            // The halfword at offset 20 of the object that offset 232 of register 20 points to
            // decides whether register 20 is replaced by the result of sub_002142E8 called on it.
            // Both arms reload the flag byte for the next test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 232)));
        } else {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 23);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
            ctx->SetS32(5, 23);
            goto L12;
        }
        ctx->SetU64(3, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
        var _c54 = ctx->GetU64(3) == ctx->GetU64(0);
        if (_c54) {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3)));
        } else {
            ctx->SetU64(31, 2263196UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_002142E8(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3)));
        }
        // Flag bit 6 chooses the value kept in register 21. When the bit is clear, it is the raw
        // byte at offset 0. When it is set, that byte indexes a table of signed halfwords at
        // offset 114 of the register-17 object.
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 6);
        ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
        var _c68 = ctx->GetU64(2) == ctx->GetU64(0);
        if (_c68) {
            ctx->SetZ32(21, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
        } else {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
            // The compare is unsigned, so only 0 to 7 pass; 8 or more is rejected with code 2.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < unchecked((ulong)8)) ? 1L : 0L));
            var _c68b = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5308416);
            if (!_c68b) {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
                ctx->SetS32(3, 2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
                ctx->SetS32(5, 2);
                goto L12;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
            // Example: byte 3 gives 3 × 2 = 6, so the halfword at offset 120 of the register-17
            // object is read.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(21, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 114)));
        }
        // sub_001DA440 receives the word at offset 236 of the register-20 object; a zero result is
        // rejected with code 31.
        ctx->SetU64(31, 2263288UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 236)));
        sub_001DA440(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        var _c84 = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 5 is set before the branch, so it already holds the register-21 value as the
        // second argument of the indirect call.
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        if (!_c84) {
            // The indirect call goes through the table whose pointer is the first word of the
            // returned object. The halfword at 136 is added to the object pointer to form register
            // 4, and the word at 140 is the target. A zero result is rejected with code 22.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            ctx->SetU64(4, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 136))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 140)));
            var _c96 = ctx->GetU32(2);
            ctx->SetU64(31, 2263320UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(_c96, ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                // Register 4 is loaded from offset 180 for the second sub_00255750 call at L3.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 180)));
                goto L3;
            }
            ctx->SetS32(4, 5308416);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 22);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
            ctx->SetS32(5, 22);
            goto L12;
        }
        ctx->SetS32(4, 5308416);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 31);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
        ctx->SetS32(5, 31);
        goto L12;
        // The second retrieval is keyed by the signed halfword at offset 4 of the register-19
        // block. A zero result skips the whole else block and is rejected with code 21.
        L3:
        ctx->SetU64(31, 2263400UL);
        ctx->SetU64(5, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
        sub_00255750(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(16) == ctx->GetU64(0)) {
            ctx->SetS32(4, 5308416);
        } else {
            // The same indirect-call pattern runs through the table at offset 80 of the new
            // object, with the halfword at 16 as the pointer adjustment and the word at 20 as the
            // target. Its result is kept in register 22.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80)));
            ctx->SetU64(4, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            var _c124 = ctx->GetU32(2);
            ctx->SetU64(31, 2263432UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(_c124, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 232)));
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            // Processing continues only when the halfword at offset 18 of the object at offset 232
            // is exactly 2 and register 22 is non-zero; anything else is rejected with code 28.
            ctx->SetS32(4, 2);
            ctx->SetU64(2, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 18))));
            var _c134 = ctx->GetU64(2) == ctx->GetU64(4);
            if (!_c134) {
                ctx->SetS32(4, 5308416);
            } else {
                if (!(ctx->GetU64(22) == ctx->GetU64(0))) {
                    // The mode byte at offset 2 goes into register 3 for the selection at L4.
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 2)));
                    goto L4;
                }
                ctx->SetS32(4, 5308416);
            }
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 28);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
            ctx->SetS32(5, 28);
            goto L12;
            // The mode selects the value later passed in register 8: 1 gives 100, 2 gives 2, 3
            // gives 50, 0 computes it at L5, and any other value is rejected with code 46.
            L4:
            ctx->SetU64(16, unchecked((ulong)1));
            var _c153 = ctx->GetU64(3) == ctx->GetU64(16);
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 2L) ? 1L : 0L));
            if (!_c153) {
                var _c155 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is reused as the comparison constant, first 2 and then 3, so the two
                // tests below compare the mode against those values.
                ctx->SetU64(2, unchecked((ulong)2));
                if (!_c155) {
                    var _c158 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(4, 5308416);
                    if (_c158) goto L5;
                    ctx->SetS32(2, 1);
                    goto L8;
                }
                var _c162c = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, unchecked((ulong)3));
                if (_c162c) goto L6;
                var _c162 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(4, 5308416);
                if (_c162) goto L7;
                ctx->SetS32(2, 1);
                goto L8;
                // Register 16 starts at 1. It is replaced by the signed halfword at offset 1380 of
                // the object returned through the register-17 object's table, but only when the
                // halfword at offset 18 of the object at offset 232 equals 2 and that call returns
                // non-zero.
                L5:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 232)));
                ctx->SetS32(4, 2);
                ctx->SetU64(3, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 18))));
                if (!(ctx->GetU64(3) == ctx->GetU64(4))) {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    goto L10;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
                ctx->SetU64(4, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                var _c189 = ctx->GetU32(2);
                ctx->SetU64(31, 2263596UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(_c189, ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetU64(16, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 1380))));
                    goto L9;
                }
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                goto L10;
            }
            ctx->SetS32(16, 100);
            goto L9;
            L6:
            ctx->SetS32(16, 2);
            goto L9;
            L7:
            ctx->SetS32(16, 50);
            goto L9;
            // L8 is reached with register 2 set to 1 and register 4 set to the base, the same
            // state the other rejections build before their store.
            L8:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 46);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
            ctx->SetS32(5, 46);
            goto L12;
            L9:
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_001F8FD8 fills the record at the stack pointer from registers 22, 20 and 21 and
            // the mode value in 16. From here on, each exit runs the teardown on that record.
            L10:
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2263684UL);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            sub_001F8FD8(ctx, ram);
            // The word at offset 52 of the record is a set of flags. Each block below clears one
            // bit with a mask and sets it again when the matching bit of the flag byte is set;
            // here -65 clears 0x40, which follows flag bit 3.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
            ctx->SetS32(3, -65);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3)));
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 3);
            ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
            var _c232 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(4));
            if (!_c232) {
                ctx->SetU64(2, ctx->GetU64(4) | 0x40UL);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(2));
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3)));
            ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
            var _c237 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
            // With flag bit 0 set, the index byte at offset 4 must be strictly below the limit at
            // offset 6. Unlike the first check, a limit of 5 rejects index 5 here.
            if (!_c237) {
                ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                var _c243 = ctx->GetS64(16) < ctx->GetS64(0);
                ctx->SetS32(4, 5308416);
                if (!_c243) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 6)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1L : 0L));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L11;
                }
                // This rejection stores code 52 and calls the table target directly, then runs the
                // record teardown before returning -1, since the record already exists.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
                ctx->SetS32(3, 52);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
                ctx->SetS32(5, 52);
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU64(17) + 72), (ushort)ctx->GetU64(3));
                ctx->SetU64(4, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 56))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 60)));
                var _c270 = ctx->GetU32(3);
                ctx->SetU64(31, 2263808UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(_c270, ctx, ram);
                // The teardown writes a fixed value to offset 60 of the record and calls
                // sub_003C0540 only when the word at offset 36 is non-zero, passing that word in
                // register 4. It then calls sub_00261698 with the record and 2.
                ctx->SetS32(2, 4980736);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                ctx->SetU64(2, ctx->GetU64(2) + unchecked((ulong)(-15696)));
                var _c279 = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(2));
                if (!_c279) {
                    ctx->SetU64(31, 2263836UL);
                    sub_003C0540(ctx, ram);
                }
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2263848UL);
                ctx->SetS32(5, 2);
                sub_00261698(ctx, ram);
                ctx->SetS32(2, -1);
                goto L13;
                // For an accepted index, the same table lookup as the first index check resolves
                // an object for the index at offset 4, and its pointer is stored at offset 16 of
                // the record.
                L11:
                ctx->SetU64(31, 2263864UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001E38D0(ctx, ram);
                ctx->SetS32(3, (int)ctx->GetU32(16) << 1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 180)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(31, 2263884UL);
                ctx->SetU64(5, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
                sub_00255750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
            }
            // -3 clears bit 0x2, which is set again from flag bit 2.
            ctx->SetU64(3, unchecked((ulong)-3));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3)));
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
            var _c325 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(4));
            if (!_c325) {
                ctx->SetU64(2, ctx->GetU64(4) | 0x2UL);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(2));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
            // -33 clears bit 0x20, which follows flag bit 4.
            ctx->SetU64(3, unchecked((ulong)-33));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3)));
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
            var _c342 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(4));
            if (!_c342) {
                ctx->SetU64(2, ctx->GetU64(4) | 0x20UL);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(2));
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3)));
            // -65536 | 0x7FFF has low 32 bits 0xFFFF7FFF, clearing bit 0x8000, which follows flag
            // bit 5.
            ctx->SetU64(3, unchecked((ulong)(-65536)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
            ctx->SetU64(3, ctx->GetU64(3) | 0x7FFFUL);
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
            var _c359 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(4));
            if (!_c359) {
                ctx->SetU64(2, ctx->GetU64(4) | 0x8000UL);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(2));
            }
            // Bit 1 of the finished flag word, just copied from flag bit 2, decides whether
            // sub_001DCAA8 is called on register 22. A non-zero result there is rejected with code
            // 75 and returns -1 after the teardown.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
            var _c367 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            if (!_c367) {
                ctx->SetU64(31, 2264040UL);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                sub_001DCAA8(ctx, ram);
                var _c376 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5308416);
                if (!_c376) {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
                    ctx->SetS32(3, 75);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
                    ctx->SetS32(5, 75);
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU64(17) + 72), (ushort)ctx->GetU64(3));
                    ctx->SetU64(4, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 56))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 60)));
                    var _c394 = ctx->GetU32(3);
                    ctx->SetU64(31, 2264088UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(_c394, ctx, ram);
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                    ctx->SetU64(2, ctx->GetU64(2) + unchecked((ulong)(-15696)));
                    var _c403 = ctx->GetU64(4) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(2));
                    if (!_c403) {
                        ctx->SetU64(31, 2264116UL);
                        sub_003C0540(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2264132UL);
                    ctx->SetS32(5, 2);
                    sub_00261698(ctx, ram);
                    ctx->SetS32(2, -1);
                    goto L13;
                }
                // Register 4 was set to the base just above, so it is reloaded with register 22;
                // sub_001AE2E0 then gets the same first argument on both paths.
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            }
            // sub_001AE2E0 receives register 22 and the record. A non-zero result returns 1 and
            // zero returns 0, each after the same teardown.
            ctx->SetU64(31, 2264152UL);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001AE2E0(ctx, ram);
            var _c431 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!_c431) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                ctx->SetU64(2, ctx->GetU64(2) + unchecked((ulong)(-15696)));
                var _c438 = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(2));
                if (!_c438) {
                    ctx->SetU64(31, 2264184UL);
                    sub_003C0540(ctx, ram);
                }
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2264196UL);
                ctx->SetS32(5, 2);
                sub_00261698(ctx, ram);
                ctx->SetS32(2, 1);
                goto L13;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
            ctx->SetU64(2, ctx->GetU64(2) + unchecked((ulong)(-15696)));
            var _c453 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(2));
            if (!_c453) {
                ctx->SetU64(31, 2264228UL);
                sub_003C0540(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2264240UL);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(2, unchecked((ulong)0) + ctx->GetU64(0));
            goto L13;
        }
        // This is the rejection with code 21, reached when the second retrieval returned zero.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 21);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
        ctx->SetS32(5, 21);
        // This shared exit serves rejections made before the record exists. The code is stored as
        // a halfword at offset 72 of the register-17 object. The table in register 2 then supplies
        // an adjustment at 56 and a target at 60, which is called with the adjusted object pointer
        // and the code in register 5.
        L12:
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU64(17) + 72), (ushort)ctx->GetU64(3));
        ctx->SetU64(4, unchecked((ulong)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 56))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 60)));
        var _c480 = ctx->GetU32(3);
        ctx->SetU64(31, 2264292UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(_c480, ctx, ram);
        // Every rejection that reaches this point returns -1.
        ctx->SetU64(2, unchecked((ulong)-1));
        // Restores registers 16 to 22 and 31 from the slots filled at entry, releases the frame
        // and hands the restored register 31 to the dispatcher as the return target.
        L13:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
