/*
 * Stores a 16-bit value (register 6) for a key (register 5) in the structure addressed by register
 * 4, and returns in register 2 the emulated address of the halfword that ends up holding it. The
 * structure is used as a bitset of keys below 72 in its first words, plus a halfword array whose
 * begin, end and third header word sit at offsets 12, 16 and 20. A key's element position is a
 * table-driven sum over the bitset bytes up to and including the key, minus one, with 73 standing
 * for "no position". Global words and per-key tables choose the route: a direct halfword inside
 * the structure, a second structure returned by sub_00219860, or the first structure's array,
 * where a missing key is inserted after sub_00173220 grows the array and, when needed,
 * sub_00173340 places the value. Registers 16–22 and 31 are saved in a 304-byte frame on entry and
 * reloaded at the single exit, and 16-byte records near the frame bottom carry each lookup result
 * into the comparison that follows it.
 */
#pragma warning disable CS8500

using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Receives the emulated CPU state and RAM. The structure address arrives in register 4, the
    /// key in register 5 and the 16-bit value in register 6, and register 2 holds the returned
    /// address when OnReturn is reached. Register 0 serves as zero throughout, so "x + register 0"
    /// is a plain register copy.
    /// </summary>
    public static unsafe void sub_00215D90(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the body is skipped entirely: no frame is built and no
        // register is changed here.
        if (CheckEntry(0x215D90u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -304);
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        ctx->SetS32(2, 4784128);
        // The callee-saved registers 16–22 use 16-byte slots from sp+192 to sp+288, and register
        // 31 uses sp+176. The epilogue at L_45 reloads exactly these slots, so other code in this
        // frame must leave them untouched.
        Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2) + 10300u)));
        // Register 17 keeps the structure address for the whole function, because register 4 is
        // reused for call arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        // Register 21 keeps the key across the calls below, for the same reason.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
        // Register 31 must be saved here because each sub_ call below overwrites it with its own
        // return address.
        Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
        var l_2165BC = !(ctx->GetU64(3) == ctx->GetU64(0));
        // The value is parked at sp+80 so that it survives the calls. Every later comparison and
        // store rereads it from there, either sign-extended or zero-extended.
        Write16(ctx, ram, ctx->GetU32(29) + 80u, (ushort)ctx->GetU32(6));
        if (!l_2165BC) {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(2, (ctx->GetS32(2) + 10312));
            ctx->SetS32(2, (ctx->GetS32(21) + ctx->GetS32(2)));
            ctx->SetS32(3, (sbyte)(Read8(ctx, ram, ctx->GetU32(2))));
            var l_216618 = ctx->GetS64(3) < 0L;
            // The doubling happens whether or not the byte is negative, but only the non-negative
            // case uses the doubled value.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 1));
            if (!l_216618) {
                // For byte b the halfword goes to structure + 30 + 2*b, and that same address is
                // left in register 2 as the result. For b = 5 the address is structure + 40.
                ctx->SetS32(2, (ctx->GetS32(3) + 30));
                ctx->SetS32(3, (ctx->GetS32(17) + ctx->GetS32(3)));
                ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
                var l_216650 = true;
                Write16(ctx, ram, ctx->GetU32(3) + 30u, (ushort)ctx->GetU32(6));
                // Always taken: skips straight to the epilogue with the store address as the
                // result.
                if (l_216650) goto L_45;
            }
        }
        // Keyed lookup in the first structure. Register 4 is structure+12, the array header, and
        // register 5 is the begin word at that header.
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        ctx->SetS32(2, 4980736);
        ctx->SetS32(6, (int)(ctx->GetU32(21) << 2));
        ctx->SetS32(2, (ctx->GetS32(2) + -24760));
        ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(5)));
        ctx->SetS32(2, (ctx->GetS32(6) + ctx->GetS32(2)));
        // The element count is (end - begin) >> 1 because elements are 2 bytes wide. For begin
        // 0x1000 and end 0x100A the count is 5.
        ctx->SetS32(3, (ctx->GetS32(3) >> 1));
        // Register 20 holds 72, which a record carries in its third word to mean end or not found.
        ctx->SetS32(20, 72);
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(2))));
        // Register 19 keeps structure+12, the array header, for the calls and record builds below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
        var l_2166B4 = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(20));
        if (!l_2166B4) {
            // The key is stored at sp+32 because the call may change argument and temporary
            // registers; the key is reread from there.
            Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(21));
            ctx->SetU64(31, 0x215E50ul);
            ctx->SetS32(16, (ctx->GetS32(29) + 16));
            // sub_00256D50 receives structure+12 in register 4 and the table word in register 5. A
            // nonzero result makes this lookup report not found by writing 72 into the result
            // record.
            sub_00256D50(ctx, ram);
            var l_2166E4 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 14 points at the record at sp+48. It is used first as scratch for the bit
            // test and later as the end record.
            ctx->SetS32(14, (ctx->GetS32(29) + 48));
            if (!l_2166E4) {
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
                ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(17));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(19));
                var l_216740 = true;
                Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(20));
                if (l_216740) goto L_216790;
            }
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 32u)));
            // Keys of 72 or more are not looked up in the bitset; they go straight to L_216748
            // with 73 as the not-found total.
            ctx->SetU64(2, ctx->GetU64(3) < 72ul ? 1 : 0u);
            var l_216710 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(8, 73);
            if (!l_216710) {
                ctx->SetS32(5, 73);
                var l_216748 = true;
                ctx->SetS32(14, (ctx->GetS32(29) + 48));
                if (l_216748) goto L_216748;
            }
            // Bit test for the key: the word at structure + 4*(key >> 5), bit key & 31. Key 37
            // tests bit 5 of the word at structure+4.
            ctx->SetS32(6, (int)(ctx->GetU32(3) >> 5));
            ctx->SetU64(5, ctx->GetU64(3) & 31ul);
            ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
            ctx->SetS32(3, (ctx->GetS32(29) + 48));
            ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
            ctx->SetU64(14, ctx->GetU64(3) + ctx->GetU64(0));
            // The word address and bit number are stored at sp+48 and sp+52 and read straight
            // back, so the test works on those memory copies.
            Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(5));
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(29) + 48u)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 52u)));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4))));
            ctx->SetU64(3, ctx->GetU64(3) & 31ul);
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)(ctx->GetU32(3) & 31))));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            var l_2167A4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 31);
            if (!l_2167A4) {
                // Register 3 gets all ones in its low 32 bits. Shifting it right by 31 - bit keeps
                // only bits 0 through bit, so bit 5 gives the mask 0x3F.
                ctx->SetS32(3, unchecked((int)0xFFFF0000u));
                ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(5)));
                ctx->SetS32(4, 4849664);
                ctx->SetS32(13, (int)(ctx->GetU32(3) >> ((int)(ctx->GetU32(2) & 31))));
                ctx->SetU64(15, ctx->GetU64(4) + ctx->GetU64(0));
                // Register 10 addresses a byte table at 0x4A0000 - 20976. Each bitset byte read
                // below indexes it, and the table byte is added to the running total in register
                // 8.
                ctx->SetS32(10, (ctx->GetS32(4) + -20976));
                // Register 11 is the number of bitset words to visit, (key >> 5) + 1. Register 12
                // is the last byte of the final word to include, bit >> 3.
                ctx->SetS32(11, (ctx->GetS32(6) + 1));
                ctx->SetS32(12, (int)(ctx->GetU32(5) >> 3));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 3 is the word counter, starting at 0, and register 9 is the counter
                // plus one.
                ctx->SetS32(9, (ctx->GetS32(3) + 1));
                bool l_2167EC;
                // Worked example for key 37: two words are visited. Word 0 contributes the table
                // entries of all four of its bytes; word 1 is masked to 0x3F and contributes byte
                // 0 only. The total ends in register 8.
                do {
                    // Words before the key's word are added whole. Only the key's own word,
                    // detected when counter + 1 equals the word count, is masked first.
                    if (ctx->GetU64(9) != ctx->GetU64(11)) {
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    } else {
                        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                        // The final word is masked with register 13 and stored at the scratch slot
                        // sp+144, so its bytes can be read one at a time.
                        ctx->SetS32(5, (ctx->GetS32(29) + 144));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                        ctx->SetS32(4, (ctx->GetS32(12) + ctx->GetS32(5)));
                        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(6, (ctx->GetS32(4) + 1));
                        // The byte range covers (bit >> 3) + 1 bytes starting at sp+144. The skip
                        // to L_0 is taken only if computing that range wraps the address.
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                        var l_21682C = ctx->GetU64(2) == ctx->GetU64(0);
                        Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
                        if (l_21682C) goto L_0;
                        ctx->SetS32(7, (ctx->GetS32(15) + -20976));
                        bool l_216908;
                        do {
                            // The inner loop adds the table entries for scratch bytes 0 through
                            // bit >> 3. With bit 20 it reads three bytes.
                            ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                            ctx->SetS32(5, (ctx->GetS32(5) + 1));
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
                            ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                            ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(2))));
                            l_216908 = !(ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(3)));
                        } while (l_216908);
                        var l_216904 = true;
                        // Setting register 3 to counter + 1 and jumping to L_1 ends the outer
                        // loop, because the key's word is the last one visited.
                        ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                        if (l_216904) goto L_1;
                    }
                    // Whole word: each of the four bytes at structure + 4*counter indexes the
                    // table at register 10, and the four table bytes are summed into register 8.
                    ctx->SetS32(3, (ctx->GetS32(17) + ctx->GetS32(3)));
                    ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(3))));
                    ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 1u)));
                    ctx->SetZ32(7, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 2u)));
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(10)));
                    ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(10)));
                    ctx->SetZ32(6, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 3u)));
                    ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(4))));
                    ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(10)));
                    ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(10)));
                    ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(7))));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                    ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(6))));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(2)));
                L_0: ;
                    // L_0 and L_1 advance the counter, and the loop continues while counter < word
                    // count, compared as signed values.
                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                L_1: ;
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1 : 0u);
                    l_2167EC = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(9, (ctx->GetS32(3) + 1));
                } while (l_2167EC);
            }
            // Register 5 now holds the total, or 73 when the bit test failed.
            ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        L_216748: ;
            // Any total other than 73 is reduced by one to give the element position, so a total
            // of 4 gives position 3. A total of 73 passes through unchanged as not found.
            ctx->SetS32(2, (ctx->GetS32(5) + -1));
            ctx->SetU64(3, ctx->GetU64(5) ^ 73ul);
            if (ctx->GetU64(3) != 0ul) {
                ctx->SetU64(5, ctx->GetU64(2));
            }
            ctx->SetS32(4, 73);
            // With a position, sp+16 gets structure, structure+12, key and position, and control
            // jumps to the copy at L_2169E8. With 73, the end-shaped record is built instead.
            var l_2169B8 = ctx->GetU64(5) == ctx->GetU64(4);
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 32u)));
            if (!l_2169B8) {
                Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(5));
                Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(17));
                var l_2169E8 = true;
                Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(19));
                if (l_2169E8) goto L_2169E8;
            }
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
            ctx->SetS32(4, 72);
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(17));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(19));
            Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(4));
        L_216790: ;
            // L_216790 halves the byte distance from end to begin into the element count for the
            // not-found record. The found branch jumps past this and keeps its position.
            ctx->SetS32(2, (ctx->GetS32(2) >> 1));
            Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
        L_2169E8: ;
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 31u);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 24u);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
            Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(17));
            ctx->SetS32(4, 72);
            Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(19));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
            Write32(ctx, ram, ctx->GetU32(14) + 8u, ctx->GetU32(4));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            ctx->SetS32(2, (ctx->GetS32(2) >> 1));
            // The result equals the end record only when both its first word (structure) and its
            // third word (key or 72) match. Register 5 then stays 0; any mismatch sets it to 1.
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 48u)));
            var l_216A88 = !(ctx->GetU64(4) == ctx->GetU64(3));
            Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(2));
            if (!l_216A88) {
                ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 8u)));
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 56u)));
                if (ctx->GetU64(3) == ctx->GetU64(2)) goto L_5;
            }
            ctx->SetS32(5, 1);
        L_5: ;
            // Not found returns the fixed address at L_43. Found continues at L_18 with register 3
            // = structure+12 and register 2 = position.
            var l_216AB4 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            if (l_216AB4) goto L_43;
            var l_216AE8 = true;
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 12u)));
            if (l_216AE8) goto L_18;
        }
        // Reached when the key's word in the first table is zero. A second table at 0x4C0000 -
        // 25056, indexed by the same key * 4 in register 6, is read next.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(2, (ctx->GetS32(2) + -25056));
        ctx->SetS32(2, (ctx->GetS32(6) + ctx->GetS32(2)));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2))));
        // A zero word returns the fixed address. Register 2 is reset to 0x4C0000 first so that
        // L_44 only has to add its offset.
        var l_216B24 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (l_216B24) goto L_44;
        ctx->SetU64(31, 0x21609Cul);
        // sub_00219860 receives the byte at structure+28 in register 4. Its result is kept in
        // register 18 as a second structure, whose array header at +12 is kept in register 16.
        ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(17) + 28u)));
        sub_00219860(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 22 keeps sp+48, which serves as scratch for this lookup and then holds both its
        // result record and the end record.
        ctx->SetS32(22, (ctx->GetS32(29) + 48));
        ctx->SetS32(16, (ctx->GetS32(18) + 12));
        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(21));
        ctx->SetU64(31, 0x2160B4ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00256D50(ctx, ram);
        var l_216B44 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(14, ctx->GetU64(22) + ctx->GetU64(0));
        // Not found: sp+48 gets second structure, its header, 72 and count. Register 11 keeps the
        // header address for the later record builds.
        if (!l_216B44) {
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            ctx->SetU64(11, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(18) + 12u)));
            Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(18));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(16));
            ctx->SetS32(2, (ctx->GetS32(2) >> 1));
            var l_216B80 = true;
            Write32(ctx, ram, ctx->GetU32(14) + 8u, ctx->GetU32(20));
            if (l_216B80) goto L_9;
        }
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 32u)));
        ctx->SetU64(2, ctx->GetU64(3) < 72ul ? 1 : 0u);
        var l_cond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(8, 73);
        if (!l_cond1) {
            ctx->SetU64(11, ctx->GetU64(16) + ctx->GetU64(0));
            var l_216BB0 = true;
            ctx->SetS32(5, 73);
            if (l_216BB0) goto L_8;
        }
        ctx->SetS32(6, (int)(ctx->GetU32(3) >> 5));
        ctx->SetU64(5, ctx->GetU64(3) & 31ul);
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
        Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(5));
        ctx->SetS32(2, (ctx->GetS32(18) + ctx->GetS32(2)));
        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) & 31ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)(ctx->GetU32(3) & 31))));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        var l_216BE4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(11, ctx->GetU64(16) + ctx->GetU64(0));
        if (!l_216BE4) {
            ctx->SetS32(2, 31);
            ctx->SetS32(3, unchecked((int)0xFFFF0000u));
            ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(5)));
            ctx->SetS32(4, 4849664);
            ctx->SetS32(15, (int)(ctx->GetU32(3) >> ((int)(ctx->GetU32(2) & 31))));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(10, (ctx->GetS32(4) + -20976));
            ctx->SetS32(12, (ctx->GetS32(6) + 1));
            ctx->SetS32(13, (int)(ctx->GetU32(5) >> 3));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, (ctx->GetS32(3) + 1));
            bool l_216C38;
            do {
                if (ctx->GetU64(9) != ctx->GetU64(12)) {
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                } else {
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(5, (ctx->GetS32(29) + 148));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(18)));
                    ctx->SetS32(4, (ctx->GetS32(13) + ctx->GetS32(5)));
                    ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(6, (ctx->GetS32(4) + 1));
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(15));
                    var l_216C8C = ctx->GetU64(2) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(3));
                    if (l_216C8C) goto L_6;
                    ctx->SetS32(7, (ctx->GetS32(16) + -20976));
                    bool l_216D68;
                    do {
                        ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
                        ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                        ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(2))));
                        l_216D68 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(3)));
                    } while (l_216D68);
                    var l_216D64 = true;
                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                    if (l_216D64) goto L_7;
                }
                ctx->SetS32(3, (ctx->GetS32(18) + ctx->GetS32(3)));
                ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(3))));
                ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 1u)));
                ctx->SetZ32(7, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 2u)));
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(10)));
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(10)));
                ctx->SetZ32(6, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 3u)));
                ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(10)));
                ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(10)));
                ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(7))));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(2)));
            L_6: ;
                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
            L_7: ;
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(12) ? 1 : 0u);
                l_216C38 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(9, (ctx->GetS32(3) + 1));
            } while (l_216C38);
        }
        // Register 5 takes the total, or keeps 73 when the bit was clear.
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
    L_8: ;
        ctx->SetS32(2, (ctx->GetS32(5) + -1));
        ctx->SetU64(3, ctx->GetU64(5) ^ 73ul);
        if (ctx->GetU64(3) != 0ul) {
            ctx->SetU64(5, ctx->GetU64(2));
        }
        ctx->SetS32(4, 73);
        var l_cond2 = ctx->GetU64(5) == ctx->GetU64(4);
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 32u)));
        if (!l_cond2) {
            Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(5));
            Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(18));
            var l_taken1 = true;
            Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(11));
            if (l_taken1) goto L_10;
        }
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(11) + 4u)));
        ctx->SetS32(4, 72);
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(18) + 12u)));
        Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(18));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(11));
        Write32(ctx, ram, ctx->GetU32(22) + 8u, ctx->GetU32(4));
        ctx->SetS32(2, (ctx->GetS32(2) >> 1));
    L_9: ;
        Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(2));
    L_10: ;
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
        LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 63u);
        LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 56u);
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
        StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
        ctx->SetS32(4, 72);
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(18) + 12u)));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(11) + 4u)));
        Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(18));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(11));
        Write32(ctx, ram, ctx->GetU32(14) + 8u, ctx->GetU32(4));
        ctx->SetS32(2, (ctx->GetS32(2) >> 1));
        Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(2));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 48u)));
        var l_cond3 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!l_cond3) {
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 8u)));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 56u)));
            if (ctx->GetU64(3) == ctx->GetU64(2)) goto L_11;
        }
        ctx->SetS32(5, 1);
    L_11: ;
        // Not found in the second structure returns the fixed address. Found continues with
        // register 4 holding the record's header address.
        var l_cond4 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        if (l_cond4) goto L_43;
        // Loads the second structure's element at begin + 2*position and compares it, as a signed
        // halfword, with the value saved at sp+80.
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 12u)));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
        ctx->SetS32(5, (short)(Read16(ctx, ram, ctx->GetU32(29) + 80u)));
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (short)(Read16(ctx, ram, ctx->GetU32(3))));
        // On a different value, the key is saved at sp+32 and the first structure is looked up
        // next. On an equal value, sub_00218AB0 is called with the first structure and the key's
        // low 8 bits, and L_19 returns the second structure's element address.
        if (ctx->GetU64(4) != ctx->GetU64(5)) {
            Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(21));
        } else {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x216308ul);
            ctx->SetU64(5, ctx->GetU64(21) & 255ul);
            sub_00218AB0(ctx, ram);
            var l_taken2 = true;
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            if (l_taken2) goto L_19;
        }
        // Third lookup, in the first structure. The result record is at sp+16, with sp+64 and
        // sp+152 as scratch. Found goes to L_18 to store the value; not found goes to L_20 to
        // insert it.
        ctx->SetS32(16, (ctx->GetS32(29) + 16));
        ctx->SetU64(31, 0x21631Cul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00256D50(ctx, ram);
        var l_cond5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 72);
        // A nonzero result from sub_00256D50 again means not found; L_15 builds the end-shaped
        // record.
        if (!l_cond5) {
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            var l_taken3 = true;
            ctx->SetS32(12, (ctx->GetS32(29) + 64));
            if (l_taken3) goto L_15;
        }
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 32u)));
        ctx->SetU64(2, ctx->GetU64(3) < 72ul ? 1 : 0u);
        var l_cond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(8, 73);
        if (!l_cond6) {
            ctx->SetS32(5, 73);
            var l_taken4 = true;
            ctx->SetS32(12, (ctx->GetS32(29) + 64));
            if (l_taken4) goto L_14;
        }
        ctx->SetS32(6, (int)(ctx->GetU32(3) >> 5));
        ctx->SetU64(5, ctx->GetU64(3) & 31ul);
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
        ctx->SetS32(3, (ctx->GetS32(29) + 64));
        ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
        ctx->SetU64(12, ctx->GetU64(3) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(5));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(29) + 64u)));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 68u)));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetU64(3, ctx->GetU64(3) & 31ul);
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)(ctx->GetU32(3) & 31))));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        var l_cond7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 31);
        if (!l_cond7) {
            ctx->SetS32(3, unchecked((int)0xFFFF0000u));
            ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(5)));
            ctx->SetS32(4, 4849664);
            ctx->SetS32(14, (int)(ctx->GetU32(3) >> ((int)(ctx->GetU32(2) & 31))));
            ctx->SetU64(15, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(10, (ctx->GetS32(4) + -20976));
            ctx->SetS32(11, (ctx->GetS32(6) + 1));
            ctx->SetS32(13, (int)(ctx->GetU32(5) >> 3));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, (ctx->GetS32(3) + 1));
            bool l_loop1;
            do {
                if (ctx->GetU64(9) != ctx->GetU64(11)) {
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                } else {
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(5, (ctx->GetS32(29) + 152));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetS32(4, (ctx->GetS32(13) + ctx->GetS32(5)));
                    ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(6, (ctx->GetS32(4) + 1));
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(14));
                    var l_cond8 = ctx->GetU64(2) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(3));
                    if (l_cond8) goto L_12;
                    ctx->SetS32(7, (ctx->GetS32(15) + -20976));
                    bool l_loop2;
                    do {
                        ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
                        ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                        ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(2))));
                        l_loop2 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(3)));
                    } while (l_loop2);
                    var l_taken5 = true;
                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                    if (l_taken5) goto L_13;
                }
                ctx->SetS32(3, (ctx->GetS32(17) + ctx->GetS32(3)));
                ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(3))));
                ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 1u)));
                ctx->SetZ32(7, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 2u)));
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(10)));
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(10)));
                ctx->SetZ32(6, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 3u)));
                ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(10)));
                ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(10)));
                ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(7))));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(2)));
            L_12: ;
                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
            L_13: ;
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1 : 0u);
                l_loop1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(9, (ctx->GetS32(3) + 1));
            } while (l_loop1);
        }
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
    L_14: ;
        // Position = total - 1 unless the total is 73. A position leads to sp+16 holding
        // structure, structure+12, key and position.
        ctx->SetS32(2, (ctx->GetS32(5) + -1));
        ctx->SetU64(3, ctx->GetU64(5) ^ 73ul);
        if (ctx->GetU64(3) != 0ul) {
            ctx->SetU64(5, ctx->GetU64(2));
        }
        ctx->SetS32(4, 73);
        var l_cond9 = ctx->GetU64(5) == ctx->GetU64(4);
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 32u)));
        if (!l_cond9) {
            Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(5));
            Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(17));
            var l_taken6 = true;
            Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(19));
            if (l_taken6) goto L_16;
        }
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
        ctx->SetS32(4, 72);
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
    // L_15 completes the not-found record, with 72 written through register 16 into sp+24.
    L_15: ;
        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(17));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(19));
        Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(4));
        ctx->SetS32(2, (ctx->GetS32(2) >> 1));
        Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
    L_16: ;
        // Copies the result to sp+0, then builds the end record at sp+64 for the two-word
        // comparison that follows.
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 31u);
        LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 24u);
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
        StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
        ctx->SetS32(4, 72);
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
        Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(17));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(19));
        Write32(ctx, ram, ctx->GetU32(12) + 8u, ctx->GetU32(4));
        ctx->SetS32(2, (ctx->GetS32(2) >> 1));
        Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(2));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 64u)));
        var l_cond10 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!l_cond10) {
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 8u)));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 72u)));
            if (ctx->GetU64(3) == ctx->GetU64(2)) goto L_17;
        }
        ctx->SetS32(5, 1);
    L_17: ;
        // Not found jumps to the insertion code at L_20. Found loads the position and header
        // address and falls into L_18.
        var l_cond11 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        if (l_cond11) goto L_20;
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 12u)));
    // L_18 writes the value into the element at begin + 2*position only when the signed halfword
    // there differs. L_19 then returns that element's address.
    L_18: ;
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
        ctx->SetS32(3, (short)(Read16(ctx, ram, ctx->GetU32(29) + 80u)));
        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
        ctx->SetS32(2, (short)(Read16(ctx, ram, ctx->GetU32(4))));
        var l_cond12 = ctx->GetU64(2) == ctx->GetU64(3);
        // The store uses the zero-extended copy of sp+80. Only its low 16 bits reach memory.
        ctx->SetZ32(5, (uint)(Read16(ctx, ram, ctx->GetU32(29) + 80u)));
        if (!l_cond12) {
            Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(5));
        }
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 4u)));
    L_19: ;
        // L_19 rebuilds begin + 2*position from the record at sp+0. For begin 0x2000 and position
        // 3 it returns 0x2006.
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 12u)));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
        var l_taken7 = true;
        ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(2)));
        if (l_taken7) goto L_45;
    L_20: ;
        // Insertion into the first structure. The value is copied to the halfword at sp+20 so its
        // address can be passed to sub_00173340, and the key is stored at sp+16 and sp+32.
        ctx->SetZ32(2, (uint)(Read16(ctx, ram, ctx->GetU32(29) + 80u)));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(21));
        Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(2));
        ctx->SetU64(31, 0x216588ul);
        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(21));
        sub_00256D50(ctx, ram);
        var l_cond13 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (!l_cond13) {
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
            // The array is grown to count + 1 by sub_00173220, called with the header in register
            // 4 and the new count in register 5.
            ctx->SetS32(5, (ctx->GetS32(5) - ctx->GetS32(2)));
            ctx->SetS32(5, (ctx->GetS32(5) >> 1));
            ctx->SetU64(31, 0x2165A8ul);
            ctx->SetS32(5, (ctx->GetS32(5) + 1));
            sub_00173220(ctx, ram);
            // After growing, when end differs from the word at structure+20 and begin equals end,
            // the value is written inline at end and end advances by 2. Otherwise sub_00173340
            // receives the header, begin as the position, and the address of the value at sp+20.
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
            ctx->SetS32(6, (ctx->GetS32(29) + 20));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(19) + 8u)));
            var l_cond14 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            if (!l_cond14 && ctx->GetU64(5) == ctx->GetU64(3)) {
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(17) + 16u)));
            } else {
                ctx->SetU64(31, 0x2165CCul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00173340(ctx, ram);
                var l_taken8 = true;
                ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                if (l_taken8) goto L_21;
            }
            // Inline store: the old end becomes the element's address, the end word moves 2 bytes
            // on, and the value is written there.
            ctx->SetZ32(4, (uint)(Read16(ctx, ram, ctx->GetU32(29) + 20u)));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(2) + 2));
            Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
            Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(4));
            ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        L_21: ;
            // When key < 72, the key's bit is set: the word at structure + 4*(key >> 5) gets 1 <<
            // (key & 31) ORed in. Key 40 sets bit 8 of the word at structure+4.
            ctx->SetU64(2, ctx->GetU64(5) < 72ul ? 1 : 0u);
            var l_cond15 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)(ctx->GetU32(5) >> 5));
            if (!l_cond15) {
                ctx->SetS32(3, 1);
                ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                ctx->SetU64(5, ctx->GetU64(5) & 31ul);
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)(ctx->GetU32(5) & 31))));
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            }
            // Writes structure, header, key, 0 and 1 at sp+96, and structure, header, key and 0 at
            // sp+128, describing an insert at position 0. L_39 then computes the address that is
            // returned.
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 16u)));
            ctx->SetS32(2, 1);
            Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(19));
            Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(17));
            Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(19));
            Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
            var l_taken9 = true;
            Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(0));
            if (l_taken9) goto L_39;
        }
        // Insertion-point search. Register 9 keeps the key. Keys of 72 or more skip the bitset
        // with 73 in register 3 and register 8.
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) < 72ul ? 1 : 0u);
        var l_216C94 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(8, 73);
        if (l_216C94) goto L_23;
        var l_216CFC = true;
        ctx->SetS32(3, 73);
        if (l_216CFC) goto L_26;
    // L_22 turns a bit number within word register 5 into a key, word*32 + bit; word 1, bit 3
    // gives 35.
    L_22: ;
        ctx->SetS32(2, (int)(ctx->GetU32(5) << 5));
        var l_216D00 = true;
        ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
        if (l_216D00) goto L_29;
    L_23: ;
        ctx->SetS32(6, (int)(ctx->GetU32(9) >> 5));
        ctx->SetU64(5, ctx->GetU64(9) & 31ul);
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
        Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(5));
        ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
        Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) & 31ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)(ctx->GetU32(3) & 31))));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        var l_216DB0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 31);
        if (!l_216DB0) {
            ctx->SetS32(3, unchecked((int)0xFFFF0000u));
            ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(5)));
            ctx->SetS32(4, 4849664);
            ctx->SetS32(13, (int)(ctx->GetU32(3) >> ((int)(ctx->GetU32(2) & 31))));
            ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(10, (ctx->GetS32(4) + -20976));
            ctx->SetS32(11, (ctx->GetS32(6) + 1));
            ctx->SetS32(12, (int)(ctx->GetU32(5) >> 3));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, (ctx->GetS32(3) + 1));
            bool l_216D54;
            do {
                if (ctx->GetU64(9) != ctx->GetU64(11)) {
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                } else {
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(5, (ctx->GetS32(29) + 156));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetS32(4, (ctx->GetS32(12) + ctx->GetS32(5)));
                    ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(6, (ctx->GetS32(4) + 1));
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                    var l_216E14 = ctx->GetU64(2) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetU32(3));
                    if (l_216E14) goto L_24;
                    ctx->SetS32(7, (ctx->GetS32(14) + -20976));
                    bool l_216ED0;
                    do {
                        ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
                        ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                        ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(2))));
                        l_216ED0 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(3)));
                    } while (l_216ED0);
                    var l_216ECC = true;
                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                    if (l_216ECC) goto L_25;
                }
                ctx->SetS32(3, (ctx->GetS32(17) + ctx->GetS32(3)));
                ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(3))));
                ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 1u)));
                ctx->SetZ32(7, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 2u)));
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(10)));
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(10)));
                ctx->SetZ32(6, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 3u)));
                ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(10)));
                ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(10)));
                ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(7))));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(2)));
            L_24: ;
                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
            L_25: ;
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1 : 0u);
                l_216D54 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(9, (ctx->GetS32(3) + 1));
            } while (l_216D54);
        }
        // Register 9 is reloaded with the key from sp+16, because the loop above reuses it as the
        // counter.
        ctx->SetS32(9, (int)(Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
    L_26: ;
        // Register 8 becomes total - 1, or stays 73. Register 12 starts at 72, the insertion key
        // used when no later key is found.
        ctx->SetS32(8, (ctx->GetS32(3) + -1));
        ctx->SetU64(2, ctx->GetU64(3) ^ 73ul);
        if (ctx->GetU64(2) == 0ul) {
            ctx->SetU64(8, ctx->GetU64(3));
        }
        ctx->SetS32(3, 73);
        // Only a key without a position (73) searches for the next set bit. A key that has a
        // position goes directly to L_30.
        var l_216EE4 = !(ctx->GetU64(8) == ctx->GetU64(3));
        ctx->SetS32(12, 72);
        if (l_216EE4) goto L_30;
        // Next-set-bit search from key + 1. Register 5 is the start word, and all ones shifted
        // left by (key + 1) & 31 masks off the lower bits. For key 36 the search starts at bit 5
        // of word 1.
        ctx->SetS32(2, (ctx->GetS32(9) + 1));
        ctx->SetS32(3, unchecked((int)0xFFFF0000u));
        ctx->SetS32(5, (int)(ctx->GetU32(2) >> 5));
        ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
        ctx->SetS32(4, (int)(ctx->GetU32(5) << 2));
        ctx->SetU64(2, ctx->GetU64(2) & 31ul);
        ctx->SetS32(6, (ctx->GetS32(17) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)(ctx->GetU32(2) & 31))));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetU64(2, ctx->GetU64(5) < 3ul ? 1 : 0u);
        var l_216EB8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
        if (!l_216EB8) {
            // Register 11 holds the all-ones value that signals no set bit in a word, and register
            // 7 walks the word addresses.
            ctx->SetS32(11, unchecked((int)0xFFFF0000u));
            ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(11, ctx->GetU64(11) | 65535ul);
            bool l_216EF0;
            do {
                // An empty word moves the scan to the next address; otherwise the lowest set bit
                // of register 4 is located.
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(7, (ctx->GetS32(7) + 4));
                } else {
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // Register 6 counts single-bit shifts. Register 10 holds 7, the result chosen
                    // when only bit 7 of the low byte is set.
                    ctx->SetS32(10, 7);
                    bool l_217094;
                    do {
                        ctx->SetU64(3, ctx->GetU64(4) & 255ul);
                        var l_216F00 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(3) & 1ul);
                        if (!l_216F00) {
                            var l_216F38 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!l_216F38) {
                                ctx->SetU64(2, ctx->GetU64(3) & 2ul);
                                var l_216F74 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(4, 1);
                                if (!l_216F74) {
                                    ctx->SetU64(2, ctx->GetU64(3) & 4ul);
                                    var l_216F90 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(4, 2);
                                    if (!l_216F90) {
                                        ctx->SetU64(2, ctx->GetU64(3) & 8ul);
                                        var l_216FAC = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(4, 3);
                                        if (!l_216FAC) {
                                            ctx->SetU64(2, ctx->GetU64(3) & 16ul);
                                            var l_216FC8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(4, 4);
                                            if (!l_216FC8) {
                                                ctx->SetU64(2, ctx->GetU64(3) & 32ul);
                                                var l_216FE4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                ctx->SetS32(4, 5);
                                                if (!l_216FE4) {
                                                    ctx->SetU64(2, ctx->GetU64(3) & 64ul);
                                                    var l_217000 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetU64(2, ctx->GetU64(3) & 128ul);
                                                    if (!l_217000) {
                                                        var l_217054 = true;
                                                        ctx->SetS32(4, 6);
                                                        if (l_217054) goto L_27;
                                                    }
                                                    ctx->SetS32(4, 8);
                                                    if (ctx->GetU64(2) != 0ul) {
                                                        ctx->SetU64(4, ctx->GetU64(10));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        L_27: ;
                            var l_217098 = true;
                            // Bit number within the word = shifts done so far + the position found
                            // in the low byte.
                            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                            if (l_217098) goto L_28;
                        }
                        // A zero low byte shifts the word right by one bit and counts the shift.
                        // For example, 0x100 is shifted once to 0x80, whose bit 7 gives 1 + 7 = 8.
                        ctx->SetS32(4, (int)(ctx->GetU32(4) >> 1));
                        l_217094 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                    } while (l_217094);
                    // If the shifts empty the word, the all-ones not-found value is used instead.
                    ctx->SetS32(4, unchecked((int)0xFFFF0000u));
                    ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
                L_28: ;
                    // A found bit leaves through L_22 to form the key; register 7 advances by 4
                    // either way.
                    var l_217074 = !(ctx->GetU64(4) == ctx->GetU64(11));
                    ctx->SetS32(7, (ctx->GetS32(7) + 4));
                    if (l_217074) goto L_22;
                }
                // Next word: its whole value is read, with no mask, and the scan stops after word
                // 2.
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                ctx->SetU64(2, ctx->GetU64(5) < 3ul ? 1 : 0u);
                l_216EF0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(7))));
            } while (l_216EF0);
        }
        // No set bit in any remaining word gives the all-ones not-found value.
        ctx->SetS32(4, unchecked((int)0xFFFF0000u));
        ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
    L_29: ;
        // ~r4 is zero only when r4 has every bit set; otherwise register 12 takes the found key. A
        // key with no position and no later key (register 12 still 72) appends the value through
        // L_35, starting from the end word.
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(4)));
        ctx->SetS32(3, 73);
        var l_21706C = !(ctx->GetU64(8) == ctx->GetU64(3));
        if (ctx->GetU64(2) != 0ul) {
            ctx->SetU64(12, ctx->GetU64(4));
        }
        if (!l_21706C) {
            ctx->SetS32(2, 72);
            if (ctx->GetU64(12) == ctx->GetU64(2)) {
                ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
                goto L_35;
            }
        }
    L_30: ;
        ctx->SetU64(2, ctx->GetU64(9) < 72ul ? 1 : 0u);
        var l_217124 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetU32(9) >> 5));
        if (!l_217124) {
            ctx->SetU64(4, ctx->GetU64(9) & 31ul);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> ((int)(ctx->GetU32(4) & 31))));
            var l_2171A8 = true;
            ctx->SetU64(2, ctx->GetU64(3) & 1ul);
            if (l_2171A8) goto L_31;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L_31: ;
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
        } else {
            // Otherwise the insertion position is the position of the next key, register 12, found
            // by the same table sum with scratch at sp+160. Register 18 keeps sp+20, the value's
            // address.
            ctx->SetU64(2, ctx->GetU64(12) < 72ul ? 1 : 0u);
            var l_217174 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(8, 73);
            if (!l_217174) {
                ctx->SetS32(4, 73);
                var l_2171B8 = true;
                ctx->SetS32(18, (ctx->GetS32(29) + 20));
                if (l_2171B8) goto L_34;
            }
            ctx->SetS32(6, (int)(ctx->GetU32(12) >> 5));
            ctx->SetU64(5, ctx->GetU64(12) & 31ul);
            ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
            Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(5));
            ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
            Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(3) & 31ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4))));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)(ctx->GetU32(3) & 31))));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            var l_2171C4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(18, (ctx->GetS32(29) + 20));
            if (!l_2171C4) {
                ctx->SetS32(2, 31);
                ctx->SetS32(3, unchecked((int)0xFFFF0000u));
                ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(5)));
                ctx->SetS32(4, 4849664);
                ctx->SetS32(13, (int)(ctx->GetU32(3) >> ((int)(ctx->GetU32(2) & 31))));
                ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(10, (ctx->GetS32(4) + -20976));
                ctx->SetS32(11, (ctx->GetS32(6) + 1));
                ctx->SetS32(12, (int)(ctx->GetU32(5) >> 3));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, (ctx->GetS32(3) + 1));
                bool l_217148;
                do {
                    if (ctx->GetU64(9) != ctx->GetU64(11)) {
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    } else {
                        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(5, (ctx->GetS32(29) + 160));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                        ctx->SetS32(4, (ctx->GetS32(12) + ctx->GetS32(5)));
                        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(6, (ctx->GetS32(4) + 1));
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                        var l_21721C = ctx->GetU64(2) == ctx->GetU64(0);
                        Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(3));
                        if (l_21721C) goto L_32;
                        ctx->SetS32(7, (ctx->GetS32(14) + -20976));
                        bool l_2172D8;
                        do {
                            ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                            ctx->SetS32(5, (ctx->GetS32(5) + 1));
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
                            ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                            ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(2))));
                            l_2172D8 = !(ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(3)));
                        } while (l_2172D8);
                        var l_2172D4 = true;
                        ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                        if (l_2172D4) goto L_33;
                    }
                    ctx->SetS32(3, (ctx->GetS32(17) + ctx->GetS32(3)));
                    ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(3))));
                    ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 1u)));
                    ctx->SetZ32(7, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 2u)));
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(10)));
                    ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(10)));
                    ctx->SetZ32(6, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 3u)));
                    ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(4))));
                    ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(10)));
                    ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(10)));
                    ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(7))));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                    ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(6))));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(2)));
                L_32: ;
                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                L_33: ;
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1 : 0u);
                    l_217148 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(9, (ctx->GetS32(3) + 1));
                } while (l_217148);
            }
            // Register 4 takes the total for the next key, or stays 73 when that key is 72 or
            // more.
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
        L_34: ;
            // Position = total - 1, with 73 unchanged. The shift pair into register 16 keeps the
            // low 31 bits sign-extended. The array is grown to count + 1 before the value is
            // placed.
            ctx->SetS32(6, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetU64(2, ctx->GetU64(4) ^ 73ul);
            ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
            ctx->SetS32(3, (ctx->GetS32(4) + -1));
            if (ctx->GetU64(2) == 0ul) {
                ctx->SetU64(3, ctx->GetU64(4));
            }
            ctx->SetS32(5, (ctx->GetS32(5) - ctx->GetS32(6)));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 1));
            ctx->SetS32(5, (ctx->GetS32(5) >> 1));
            ctx->SetS32(16, (ctx->GetS32(3) >> 1));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x216A5Cul);
            ctx->SetS32(5, (ctx->GetS32(5) + 1));
            sub_00173220(ctx, ram);
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetS32(4, (int)(ctx->GetU32(16) << 1));
            ctx->SetS32(6, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(19) + 8u)));
            var l_217344 = ctx->GetU64(6) == ctx->GetU64(3);
            ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(4)));
            if (!l_217344 && ctx->GetU64(5) == ctx->GetU64(6)) {
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(17) + 16u)));
                goto L_37;
            }
            var l_217374 = true;
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            if (l_217374) goto L_36;
        }
        // Overwrite: the element at begin + 2*position takes the value. The records at sp+96 and
        // sp+128 carry that position, and the flag word at sp+112 is 0.
        ctx->SetS32(3, (int)(ctx->GetU32(8) << 1));
        ctx->SetZ32(4, (uint)(Read16(ctx, ram, ctx->GetU32(29) + 20u)));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(19));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(8));
        Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(17));
        Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(19));
        Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(8));
        Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
        var l_217418 = true;
        Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(0));
        if (l_217418) goto L_39;
    // Append: the position equals the old count, so after growing, the insertion address is begin
    // + 2*count. For count 4 it is begin + 8.
    L_35: ;
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
        ctx->SetS32(2, (ctx->GetS32(5) - ctx->GetS32(2)));
        ctx->SetS32(16, (ctx->GetS32(2) >> 1));
        ctx->SetU64(31, 0x216AD8ul);
        ctx->SetS32(5, (ctx->GetS32(16) + 1));
        sub_00173220(ctx, ram);
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
        ctx->SetS32(2, (int)(ctx->GetU32(16) << 1));
        ctx->SetS32(7, (int)(Read32(ctx, ram, ctx->GetU32(19) + 4u)));
        ctx->SetS32(6, (ctx->GetS32(29) + 20));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(19) + 8u)));
        var l_217464 = ctx->GetU64(7) == ctx->GetU64(3);
        ctx->SetS32(5, (ctx->GetS32(4) + ctx->GetS32(2)));
        if (!l_217464 && ctx->GetU64(5) == ctx->GetU64(7)) {
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(17) + 16u)));
            goto L_37;
        }
    // sub_00173340 places the value when the inline store does not apply. Register 5 is then
    // reloaded with the key from sp+16.
    L_36: ;
        ctx->SetU64(31, 0x216B04ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00173340(ctx, ram);
        var l_taken10 = true;
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        if (l_taken10) goto L_38;
    L_37: ;
        // Inline store: the halfword at the old end gets the value, and the end word at
        // structure+16 advances by 2.
        ctx->SetZ32(4, (uint)(Read16(ctx, ram, ctx->GetU32(29) + 20u)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (ctx->GetS32(2) + 2));
        Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(4));
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(29) + 16u)));
    L_38: ;
        ctx->SetU64(2, ctx->GetU64(5) < 72ul ? 1 : 0u);
        var l_cond16 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(ctx->GetU32(5) >> 5));
        if (!l_cond16) {
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
            ctx->SetU64(5, ctx->GetU64(5) & 31ul);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)(ctx->GetU32(5) & 31))));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4))));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        }
        // Insert records: the flag word at sp+112 is 1, and the position from register 16 goes to
        // sp+108 and sp+140.
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetS32(2, 1);
        Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(19));
        Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(16));
        Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(17));
        Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(19));
        Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(16));
        Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
    L_39: ;
        // Every store path in the first structure meets here. The key's position is recomputed
        // from the updated bitset, so the returned address reflects any insertion.
        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(21));
        ctx->SetU64(2, ctx->GetU64(21) < 72ul ? 1 : 0u);
        var l_21772C = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(8, 73);
        if (!l_21772C) {
            var l_taken11 = true;
            ctx->SetS32(5, 73);
            if (l_taken11) goto L_42;
        }
        // The word address and bit number are written over the first two words of the record at
        // sp+96. The byte scratch for this sum is at sp+164.
        ctx->SetS32(6, (int)(ctx->GetU32(21) >> 5));
        ctx->SetU64(5, ctx->GetU64(21) & 31ul);
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
        Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(5));
        ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
        Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) & 31ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> ((int)(ctx->GetU32(3) & 31))));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        var l_217840 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4849664);
        if (!l_217840) {
            ctx->SetS32(2, 31);
            ctx->SetS32(3, unchecked((int)0xFFFF0000u));
            ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(5)));
            ctx->SetS32(13, (int)(ctx->GetU32(3) >> ((int)(ctx->GetU32(2) & 31))));
            ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(10, (ctx->GetS32(4) + -20976));
            ctx->SetS32(11, (ctx->GetS32(6) + 1));
            ctx->SetS32(12, (int)(ctx->GetU32(5) >> 3));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, (ctx->GetS32(3) + 1));
            bool l_217824;
            do {
                if (ctx->GetU64(9) != ctx->GetU64(11)) {
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                } else {
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(5, (ctx->GetS32(29) + 164));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetS32(4, (ctx->GetS32(12) + ctx->GetS32(5)));
                    ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(6, (ctx->GetS32(4) + 1));
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(13));
                    var l_cond17 = ctx->GetU64(2) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(3));
                    if (l_cond17) goto L_40;
                    ctx->SetS32(7, (ctx->GetS32(14) + -20976));
                    bool l_2178A8;
                    do {
                        ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
                        ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0u);
                        ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(2))));
                        l_2178A8 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(3)));
                    } while (l_2178A8);
                    var l_2178A4 = true;
                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                    if (l_2178A4) goto L_41;
                }
                ctx->SetS32(3, (ctx->GetS32(17) + ctx->GetS32(3)));
                ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(3))));
                ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 1u)));
                ctx->SetZ32(7, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 2u)));
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(10)));
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(10)));
                ctx->SetZ32(6, (uint)(Read8(ctx, ram, ctx->GetU32(3) + 3u)));
                ctx->SetZ32(2, (uint)(Read8(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(10)));
                ctx->SetZ32(4, (uint)(Read8(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(10)));
                ctx->SetZ32(5, (uint)(Read8(ctx, ram, ctx->GetU32(7))));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetZ32(3, (uint)(Read8(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(2)));
            L_40: ;
                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
            L_41: ;
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(11) ? 1 : 0u);
                l_217824 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(9, (ctx->GetS32(3) + 1));
            } while (l_217824);
        }
        // Register 5 takes the total, or keeps 73 when the key is 72 or more or its bit is clear.
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
    L_42: ;
        // Subtracts one unless the total is 73. Register 2 then returns begin + 2*position; with
        // position 2 it is begin + 4.
        ctx->SetU64(2, ctx->GetU64(5) ^ 73ul);
        ctx->SetS32(3, (ctx->GetS32(5) + -1));
        if (ctx->GetU64(2) != 0ul) {
            ctx->SetU64(5, ctx->GetU64(3));
        }
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(17) + 12u)));
        ctx->SetS32(2, (int)(ctx->GetU32(5) << 1));
        var l_217900 = true;
        ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(2)));
        if (l_217900) goto L_45;
    // Not-found and empty-table paths return the address 0x4C0000 - 24472. L_44 is entered with
    // register 2 already holding 0x4C0000.
    L_43: ;
        ctx->SetS32(2, 4980736);
    L_44: ;
        ctx->SetS32(2, (ctx->GetS32(2) + -24472));
    L_45: ;
        // Reloads registers 16–22 and 31 from the slots written in the prologue, so their values
        // are the caller's again on return.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 176u));
        // Releases the 304-byte frame before control goes back through OnReturn to the address in
        // register 31.
        ctx->SetS32(29, (ctx->GetS32(29) + 304));
        OnReturn(ctx, ctx->GetU32(31));
    }
}
