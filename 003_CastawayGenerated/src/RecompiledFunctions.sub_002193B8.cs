/*
 * Checks an index against a bit array at the base address in register 4, counts over the bits up
 * to that index, and compares the resulting 16-byte record with a default record built from the
 * same base. It opens a 160-byte stack frame and saves registers 16–19 and 31, then calls
 * sub_00256D50 on base+12. A nonzero result gives the default record directly. A zero result makes
 * it test bit (index) of the array; if that bit is set, it sums byte lookups over every array bit
 * up to and including it. If the record matches the default, it gets a new base through
 * sub_00219860 and repeats the search once. Register 2 ends as 1 when the final record differs
 * from the default and 0 when it matches; the saved registers are then restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in register 4 (a base address, kept in register 17) and register 5 (an
        /// index, kept in register 19 and at sp+16), and the result is left in register 2. Register
        /// 29 is used as the stack pointer and register 31 as the return address throughout.
        /// </summary>
        public static void sub_002193B8(CpuContext* ctx, byte* ram) {
            // 2200504 is 0x2193B8, the same value as this method's name suffix. When CheckEntry
            // returns true the method returns at once, before any frame is opened or any register
            // is changed.
            if (RuntimeDispatcher.CheckEntry(2200504, ctx, ram)) return;
            // Frame layout: offsets 0–15 and 32–47 hold two 16-byte records, 48–71 hold scratch,
            // 80 holds register 31 and 96–159 hold the four saved 128-bit registers. The same 160
            // is added back just before OnReturn.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
            // The saves use Write128, so the full 128-bit contents of registers 16–19 survive the
            // calls; only register 31 is saved as 64 bits, at sp+80.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            // Register 17 holds the base for the rest of the method; only the retry replaces it,
            // with the result of sub_00219860. Register 16 becomes base+12 and is passed in
            // register 4 to sub_00256D50.
            ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            ctx->SetS32(16, (int)(ctx->GetS32(17) + 12));
            // The index is kept in register 19 and also at sp+16. Later code reads it from sp+16,
            // and the retry rewrites sp+16 from register 19 before searching again.
            ctx->SetU64(19, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
            // Register 31 is loaded before the call because its own value is already saved at
            // sp+80 and is restored at the end.
            ctx->SetU64(31, 2200552);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(19));
            sub_00256D50(ctx, ram);
            // A nonzero result from sub_00256D50 skips the bit search entirely and builds the
            // default record. Register 3 is set to 72 before the branch so that value is ready for
            // that record's word 8.
            bool cond_2200640 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 0x00000048);
            if (!cond_2200640) {
                // Default record at sp+0: word 0 = base, word 4 = base+12, word 8 = 72, word 12 =
                // (word at base+16 minus word at base+12) shifted arithmetically right by one. For
                // example, 0x1040 and 0x1000 give 0x40 >> 1 = 32.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                // Register 11 carries base+12 into the shared code after the branch; every path
                // sets it to that same value.
                ctx->SetU64(11, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                // Register 18 points at the second record slot, sp+32, on every path, because the
                // shared code after the branch writes that record's word 8 through it.
                ctx->SetS32(18, (int)(ctx->GetS32(29) + 32));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
            } else {
                // Reloads the index from sp+16. Only an index below 72 (compared unsigned) goes
                // through the bit search; any other leaves register 5 at 73, a value the steps
                // below treat specially.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                ctx->SetU64(2, (ctx->GetU64(3) < 72u) ? 1ul : 0ul);
                bool cond_2200664 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 8 is preset to 73 so that, when the tested bit is clear, copying
                // register 8 into register 5 after the count passes 73 through unchanged.
                ctx->SetS32(8, 0x00000049);
                if (!cond_2200664) {
                    // Index 72 or above: registers 11 and 18 still get base+12 and sp+32 here,
                    // since the shared code depends on both.
                    ctx->SetU64(11, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                    ctx->SetS32(5, 0x00000049);
                    ctx->SetS32(18, (int)(ctx->GetS32(29) + 32));
                } else {
                    // Splits the index into a word number (index >> 5) and a bit number (index &
                    // 31). For index 40 this gives word 1, at base+4, and bit 8.
                    ctx->SetS32(6, (int)((uint)(ctx->GetU32(3)) >> 5));
                    ctx->SetU64(5, ctx->GetU64(3) & 31);
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(6)) << 2));
                    ctx->SetS32(3, (int)(ctx->GetS32(29) + 32));
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                    ctx->SetU64(18, ((ctx->GetU64(3)) + (ctx->GetU64(0))));
                    // Writes the word address and bit number to sp+32 and sp+36 and reads them
                    // straight back. The record slot is only scratch here; a full record
                    // overwrites it after the branch.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(5));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                    ctx->SetU64(3, ctx->GetU64(3) & 31);
                    // Shifts the addressed word right by the bit number and keeps bit 0. A clear
                    // bit leaves register 8 at 73 and skips the counting loop.
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) >>> ((int)(ctx->GetU32(3)) & 31)));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    bool cond_2200716 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(11, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                    if (!cond_2200716) {
                        ctx->SetS32(2, 0x0000001F);
                        ctx->SetS32(3, (int)(-65536));
                        ctx->SetU64(3, ctx->GetU64(3) | 65535);
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(5)));
                        ctx->SetS32(4, (int)(4849664));
                        // Register 14 becomes a mask of bits 0 through the bit number inclusive.
                        // -65536 | 65535 is all ones, and for bit 8 the shift is 31-8 = 23, which
                        // gives 0x1FF.
                        ctx->SetS32(14, (int)((uint)(ctx->GetU32(3)) >>> ((int)(ctx->GetU32(2)) & 31)));
                        ctx->SetU64(15, (ctx->GetU64(4)) + (ctx->GetU64(0)));
                        // Register 10 is the address 4849664 - 20976. Each array byte is added to
                        // it, and one byte is read from the sum. The partial-word loop rebuilds
                        // the same address in register 7 from register 15.
                        ctx->SetS32(10, (int)(ctx->GetS32(4) + -20976));
                        // Register 12 is the word count (word number + 1) and register 13 is the
                        // byte of the last word that holds the tested bit (bit >> 3). Register 8
                        // is the running sum, register 3 the current word index starting at 0, and
                        // register 9 the next index. For index 40: 2 words, byte 1.
                        ctx->SetS32(12, (int)(ctx->GetS32(6) + 1));
                        ctx->SetS32(13, (int)((uint)(ctx->GetU32(5)) >> 3));
                        ctx->SetU64(8, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                        ctx->SetU64(3, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                        ctx->SetS32(9, (int)(ctx->GetS32(3) + 1));
                        bool cond_2200892;
                        do {
                            // Register 9 equals register 12 only when the current index is the
                            // last word; every earlier word is summed whole.
                            if (!(ctx->GetU64(9) == ctx->GetU64(12))) {
                                // Full word: each of the four bytes at base + index*4 is added to
                                // register 10, the byte read at that address is fetched, and all
                                // four fetched bytes are added to register 8. The raw-byte loads
                                // are interleaved with the lookups, so each register is reused
                                // only after its address has been formed.
                                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << 2));
                                ctx->SetS32(3, (int)(ctx->GetS32(17) + ctx->GetS32(3)));
                                ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
                                ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u)));
                                ctx->SetZ32(7, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u)));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(10)));
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(10)));
                                ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u)));
                                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))));
                                ctx->SetS32(7, (int)(ctx->GetS32(7) + ctx->GetS32(10)));
                                ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
                                ctx->SetS32(6, (int)(ctx->GetS32(6) + ctx->GetS32(10)));
                                ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(7))));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                                ctx->SetS32(8, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
                            } else {
                                // Last word: it is ANDed with the register 14 mask so only bits up
                                // to the tested one remain, then stored at sp+64, so the byte walk
                                // below reads the masked copy rather than the array.
                                ctx->SetS32(2, (int)((uint)(ctx->GetU32(3)) << 2));
                                ctx->SetS32(5, (int)(ctx->GetS32(29) + 64));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
                                ctx->SetS32(4, (int)(ctx->GetS32(13) + ctx->GetS32(5)));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                ctx->SetS32(6, (int)(ctx->GetS32(4) + 1));
                                // The end pointer is sp+64 + register 13 + 1, so the walk covers
                                // register 13 + 1 bytes (1 to 4) starting at sp+64.
                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(6)) ? 1ul : 0ul);
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(14));
                                bool cond_2200768 = ctx->GetU64(2) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                                if (!cond_2200768) {
                                    ctx->SetS32(7, (int)(ctx->GetS32(15) + -20976));
                                    bool cond_2200788;
                                    do {
                                        // Each masked byte is added to the lookup base in register
                                        // 7, the byte read at that address is added to the sum,
                                        // and the pointer advances until it reaches the end
                                        // pointer.
                                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(7)));
                                        ctx->SetU64(4, (ctx->GetU64(5) < ctx->GetU64(6)) ? 1ul : 0ul);
                                        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));
                                        cond_2200788 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                        ctx->SetS32(8, (int)(ctx->GetS32(8) + ctx->GetS32(3)));
                                    } while (cond_2200788);
                                }
                            }
                            // Register 3 takes the next index, and the loop repeats while it is
                            // below the word count. Indices 0 through the word number are each
                            // visited once: index 0 whole, index 1 partial for index 40.
                            ctx->SetU64(3, (ctx->GetU64(9)) + (ctx->GetU64(0)));
                            ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(12)) ? 1ul : 0ul);
                            cond_2200892 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(9, (int)(ctx->GetS32(3) + 1));
                        } while (cond_2200892);
                    }
                    // Register 5 receives the accumulated sum or, when the tested bit was clear,
                    // the 73 preset in register 8.
                    ctx->SetU64(5, (ctx->GetU64(8)) + (ctx->GetU64(0)));
                }
                // Any value other than 73 is reduced by one, so a sum of 5 becomes 4, while 73 is
                // left unchanged.
                ctx->SetS32(2, (int)(ctx->GetS32(5) + -1));
                ctx->SetU64(3, ctx->GetU64(5) ^ 73);
                if (ctx->GetU64(3) != 0ul) {
                    ctx->SetU64(5, ctx->GetU64(2));
                }
                ctx->SetS32(4, 0x00000049);
                // A value of 73 (index 72 or above, or tested bit clear) produces the same default
                // record as the nonzero-call path. Any other value produces a record whose word 8
                // is the index from sp+16 and whose word 12 is the adjusted count.
                bool cond_2201028 = ctx->GetU64(5) == ctx->GetU64(4);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                if (!cond_2201028) {
                    // Counted record at sp+0: word 0 = base, word 4 = base+12, word 8 = index,
                    // word 12 = adjusted count.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(11));
                } else {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4u)));
                    ctx->SetS32(3, 0x00000048);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(11));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                }
            }
            // Builds the default record in the second slot: sp+32 = base, sp+36 = base+12, sp+40 =
            // 72 (written through register 18), sp+44 = the same halved difference as before.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4u)));
            ctx->SetS32(4, 0x00000048);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(11));
            ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(4));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 1));
            // Compares only words 0 and 8 of the two records. Word 0 holds the base in both on
            // every path, so the outcome follows word 8, which differs from 72 exactly when it
            // holds an index below 72 from the counted record.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
            bool cond_2201100 = !(ctx->GetU64(4) == ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(2));
            if (!cond_2201100) {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)));
                cond_2201100 = !(ctx->GetU64(3) == ctx->GetU64(2));
            }
            // Register 5 becomes 1 when the records differ. Register 2 is preset to 1 as the
            // result for that case, which skips the retry.
            if (cond_2201100) {
                ctx->SetS32(5, 0x00000001);
            }
            bool cond_2201146 = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(2, 0x00000001);
            // On a match, the byte at base+28 is passed to sub_00219860, and its register 2 result
            // replaces the base in register 17. The index is then restored to sp+16 from register
            // 19, and sub_00256D50 is called again on the new base+12.
            if (!cond_2201146) {
                ctx->SetU64(31, 2201100);
                ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 28u)));
                sub_00219860(ctx, ram);
                ctx->SetU64(17, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(19));
                ctx->SetS32(16, (int)(ctx->GetS32(17) + 12));
                ctx->SetU64(31, 2201120);
                ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                sub_00256D50(ctx, ram);
                bool cond_2201208 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 0x00000048);
                // Same decision as the first attempt, but the result record goes to the second
                // slot (sp+32 to sp+44) and scratch moves to sp+48, sp+52 and sp+68. The first
                // slot is left as it was until the copy below.
                if (!cond_2201208) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                    ctx->SetU64(11, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(17));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(16));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(2));
                } else {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                    // The index is again read from sp+16, which was just rewritten from register
                    // 19, so both attempts test the same index against the new base.
                    ctx->SetU64(2, (ctx->GetU64(3) < 72u) ? 1ul : 0ul);
                    bool cond_2201232 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(8, 0x00000049);
                    if (!cond_2201232) {
                        ctx->SetU64(11, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        ctx->SetS32(5, 0x00000049);
                    } else {
                        // The word address and bit number are stored at sp+48 and sp+52 but are
                        // then used from registers, since register 4 and register 3 take them
                        // directly.
                        ctx->SetS32(6, (int)((uint)(ctx->GetU32(3)) >> 5));
                        ctx->SetU64(5, ctx->GetU64(3) & 31);
                        ctx->SetS32(2, (int)((uint)(ctx->GetU32(6)) << 2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(5));
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
                        ctx->SetU64(3, (ctx->GetU64(5)) + (ctx->GetU64(0)));
                        ctx->SetU64(3, ctx->GetU64(3) & 31);
                        ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) >>> ((int)(ctx->GetU32(3)) & 31)));
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        bool cond_2201260 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(11, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        if (!cond_2201260) {
                            // Same mask, lookup base and loop layout as the first attempt; the
                            // masked last word is kept at sp+68 instead of sp+64.
                            ctx->SetS32(2, 0x0000001F);
                            ctx->SetS32(3, (int)(-65536));
                            ctx->SetU64(3, ctx->GetU64(3) | 65535);
                            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(5)));
                            ctx->SetS32(4, (int)(4849664));
                            ctx->SetS32(14, (int)((uint)(ctx->GetU32(3)) >>> ((int)(ctx->GetU32(2)) & 31)));
                            ctx->SetU64(15, (ctx->GetU64(4)) + (ctx->GetU64(0)));
                            ctx->SetS32(10, (int)(ctx->GetS32(4) + -20976));
                            ctx->SetS32(12, (int)(ctx->GetS32(6) + 1));
                            ctx->SetS32(13, (int)((uint)(ctx->GetU32(5)) >> 3));
                            ctx->SetU64(8, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                            ctx->SetU64(3, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                            ctx->SetS32(9, (int)(ctx->GetS32(3) + 1));
                            bool cond_2201436;
                            do {
                                if (!(ctx->GetU64(9) == ctx->GetU64(12))) {
                                    ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << 2));
                                    ctx->SetS32(3, (int)(ctx->GetS32(17) + ctx->GetS32(3)));
                                    ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
                                    ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u)));
                                    ctx->SetZ32(7, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 2u)));
                                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(10)));
                                    ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(10)));
                                    ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 3u)));
                                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))));
                                    ctx->SetS32(7, (int)(ctx->GetS32(7) + ctx->GetS32(10)));
                                    ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
                                    ctx->SetS32(6, (int)(ctx->GetS32(6) + ctx->GetS32(10)));
                                    ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(7))));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                                    ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                                    ctx->SetS32(8, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
                                } else {
                                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(3)) << 2));
                                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 68));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
                                    ctx->SetS32(4, (int)(ctx->GetS32(13) + ctx->GetS32(5)));
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                    ctx->SetS32(6, (int)(ctx->GetS32(4) + 1));
                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(6)) ? 1ul : 0ul);
                                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(14));
                                    bool cond_2201310 = ctx->GetU64(2) == ctx->GetU64(0);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(3));
                                    if (!cond_2201310) {
                                        ctx->SetS32(7, (int)(ctx->GetS32(15) + -20976));
                                        bool cond_2201328;
                                        do {
                                            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
                                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(7)));
                                            ctx->SetU64(4, (ctx->GetU64(5) < ctx->GetU64(6)) ? 1ul : 0ul);
                                            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));
                                            cond_2201328 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                            ctx->SetS32(8, (int)(ctx->GetS32(8) + ctx->GetS32(3)));
                                        } while (cond_2201328);
                                    }
                                }
                                ctx->SetU64(3, (ctx->GetU64(9)) + (ctx->GetU64(0)));
                                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(12)) ? 1ul : 0ul);
                                cond_2201436 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(9, (int)(ctx->GetS32(3) + 1));
                            } while (cond_2201436);
                        }
                        // As before, register 5 takes the sum, or 73 if the tested bit was clear.
                        ctx->SetU64(5, (ctx->GetU64(8)) + (ctx->GetU64(0)));
                    }
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + -1));
                    ctx->SetU64(3, ctx->GetU64(5) ^ 73);
                    if (ctx->GetU64(3) != 0ul) {
                        ctx->SetU64(5, ctx->GetU64(2));
                    }
                    ctx->SetS32(4, 0x00000049);
                    // 73 again yields the default record, now in the second slot. Otherwise sp+40
                    // holds the index and sp+44 the adjusted count.
                    bool cond_2201664 = ctx->GetU64(5) == ctx->GetU64(4);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                    if (!cond_2201664) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(17));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(11));
                    } else {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4u)));
                        ctx->SetS32(4, 0x00000048);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(17));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(11));
                        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(2));
                    }
                }
                // Copies the 16-byte second-slot record into the first slot as two 64-bit moves.
                // Each left/right pair moves a doubleword at any alignment, and sp+32 and sp+40
                // are both read before either store.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 47u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 40u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
                // Rebuilds the default record in the second slot from the new base, so the
                // comparison below tests the retry result against it.
                ctx->SetS32(4, 0x00000048);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(17));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(11));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(4));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(2));
                // Register 2 ends as 1 when word 0 or word 8 differs and 0 when both match.
                // Register 5 is cleared first, so the match case copies 0 into register 2.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                bool cond_2201772 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                if (!cond_2201772) {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)));
                    bool cond_2201792 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(2, (ctx->GetU64(5)) + (ctx->GetU64(0)));
                    cond_2201772 = !cond_2201792;
                }
                if (cond_2201772) {
                    ctx->SetS32(5, 1);
                    ctx->SetU64(2, (ctx->GetU64(5)) + (ctx->GetU64(0)));
                }
            }
            // Restores registers 16–19 and 31 from the same offsets used for the saves, closes the
            // frame and passes the return address to OnReturn; register 2 keeps the result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
