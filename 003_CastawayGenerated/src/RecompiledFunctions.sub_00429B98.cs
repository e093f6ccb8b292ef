/*
 * Streams a run of entries out in chunks, each chunk written to a buffer through a cursor kept at
 * offset 1548 of the object in register 17, which comes from argument register 4. Register 5 holds
 * the total count, register 6 points at a table of 16-byte entries, and register 7 points at a
 * block whose words at 8, 12 and 16 feed the setup call, the closing word and the chunk limit. For
 * each chunk and each table entry, the code writes a header word and copies that entry's data,
 * either straight from memory or from what its callback produced. When the buffer end at offset
 * 1556 would be passed, the code calls sub_00429688 and then sub_00429450 before going on.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00429B98(CpuContext* ctx, byte* ram)
    {
        // The check uses this function's own address; when the dispatcher claims the entry, the
        // function returns before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry((uint)4365208, ctx, ram)) {
            return;
        }
        // Register 29 is the stack pointer. The 208-byte frame holds saved registers at 48..192
        // and scratch words at 0..40 that survive the calls below.
        ctx->SetS32(29, ctx->GetS32(29) - 208);
        ctx->SetS32(2, 1610678272);
        // Registers 16-23, 30 and the return address are saved here and restored at the end,
        // because the loops use them as working state across the calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        ctx->SetU64(18, ctx->GetU64(5));
        ctx->SetU64(30, ctx->GetU64(7));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        // Register 2 is not kept across calls, so its value is parked at sp+24 and read back after
        // sub_00429450.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(31, 4365280u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(6));
        sub_00429450(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->SetU64(4, ctx->GetU64(17));
        // sp+20 is the running offset into the entries: 0 for the first chunk, advanced by each
        // chunk's step at the bottom of the outer loop.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        // Sets bit 15 in the parked word. This word is written at the cursor at the start of every
        // chunk.
        ctx->SetU64(3, (ctx->GetU64(3) | 32768u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
        ctx->SetU64(31, 4365308u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
        sub_00437758(ctx, ram);
        // Adds the total count in register 18 to the word at offset 84 of the object that register
        // 17 points to.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, 270);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 84u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 16u));
        // The chunk limit is 270 divided by the word at offset 16 of the register-7 block.
        var divLhs = ctx->GetU32(4);
        var divRhs = ctx->GetU32(3);
        // A zero divisor does not throw here: LO becomes all ones, HI keeps 270, and Break is
        // raised with code 7 just below.
        if (divRhs == 0) {
            ctx->LO = ulong.MaxValue;
            ctx->HI = unchecked((ulong)(int)divLhs);
        } else {
            ctx->LO = unchecked((ulong)(int)(divLhs / divRhs));
            ctx->HI = unchecked((ulong)(int)(divLhs % divRhs));
        }
        if (ctx->GetU64(3) == 0) {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        ctx->SetU64(4, ctx->LO);
        // Masking with 510 clears bit 0 and keeps at most 510. For example, a divisor of 9 gives
        // 30, so the chunk size is 30 - 4 = 26 and the step stored at sp+16 is 24.
        ctx->SetU64(21, (ctx->GetU64(4) & 510ul));
        ctx->SetS32(21, ctx->GetS32(21) - 4);
        ctx->SetS32(2, ctx->GetS32(21) - 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        var doWhile_1 = false;
        // The outer loop runs once per chunk until the remaining count in register 18 reaches
        // zero.
        do {
            doWhile_1 = false;
            // The signed compare picks the chunk. If the limit is below the remaining count,
            // register 20 gets the limit and register 16 gets the step (limit minus 2). Otherwise
            // both get all that remains.
            ctx->SetU64(2, ((long)ctx->GetS64(21) < (long)ctx->GetS64(18)) ? 1UL : 0UL);
            var cond_0 = ctx->GetU64(2) != 0;
            ctx->SetU64(20, ctx->GetU64(21));
            if (cond_0) {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            } else {
            ctx->SetU64(20, ctx->GetU64(18));
            ctx->SetU64(16, ctx->GetU64(18));
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // Because the step can be two less than the chunk size, the remaining count falls by
            // the step rather than by register 20. The new remaining count is parked at sp+28 for
            // the next round.
            ctx->SetS32(18, ctx->GetS32(18) - ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18));
            ctx->SetU64(4, ctx->GetU64(17));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetS32(5, 36);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 88u));
            ctx->SetS32(22, 1);
            // The next chunk's offset is the current offset plus the step. It is kept at sp+32
            // until the chunk is done.
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(16));
            // Adds the chunk size to the word at offset 88 of the object register 17 points to,
            // and counts one more chunk in the word at offset 92.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 88u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 92u, ctx->GetU32(2));
            ctx->SetU64(31, 4365468u);
            // Stores the chunk size at sp. The copy call below reads from sp, with register 6 set
            // to 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(20));
            sub_00437560(ctx, ram);
            ctx->SetS32(5, 16777216);
            ctx->SetU64(4, ctx->GetU64(17));
            ctx->SetU64(31, 4365484u);
            ctx->SetU64(5, (ctx->GetU64(5) | 257u));
            sub_004370F0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1548u));
            ctx->SetU64(5, ctx->GetU64(29));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->SetS32(6, 4);
            // Writes the parked header word at the cursor and moves the cursor 4 bytes on before
            // the copy. The cursor moves a further 4 after the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            ctx->SetU64(4, ctx->GetU64(2));
            ctx->SetU64(31, 4365520u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1548u, ctx->GetU32(2));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1548u));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1548u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            // The first word of the entry table is the entry count. The 16-byte entries start 4
            // bytes after it, and register 4 is the entry index starting at 0.
            ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            var cond_1 = ctx->GetS64(23) > 0;
            ctx->SetU64(4, ctx->GetU64(0));
            if (cond_1) {
                var doWhile_2 = false;
                do {
                    doWhile_2 = false;
                    // Entry i sits at table + i*16 + 4. sp+36 keeps register 22 (entry number, i+1
                    // for entry i) and sp+40 keeps i+1 across the calls.
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 4);
                    ctx->SetS32(3, ctx->GetS32(22) + 1);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(4));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    // An entry whose word at +8 is zero is skipped entirely, but it still advances
                    // the index and the entry number.
                    var cond_2 = ctx->GetU64(5) != 0;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    if (cond_2) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                        // The source address is offset * size + base: the entry's size word at +0,
                        // times the chunk's start offset, plus the base word at +8.
                        var mulRes_0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                        ctx->LO = unchecked((ulong)(int)(mulRes_0 & unchecked((long)0xFFFFFFFF)));
                        ctx->HI = unchecked((ulong)(int)((mulRes_0 >> 32) & unchecked((long)0xFFFFFFFF)));
                        ctx->SetS32(2, (int)mulRes_0);
                        var cond_3 = ctx->GetU64(3) != 0;
                        ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(5));
                        // With no callback at +12, the byte count is the chunk size times the
                        // entry's size word.
                        if (!cond_3) {
                            // Register 6 records whether the size word is below 17. This decides
                            // later whether the header count is the chunk size or bytes/16.
                            ctx->SetU64(6, ((long)ctx->GetS64(16) < 17L) ? 1UL : 0UL);
            var mulRes_1 = (long)ctx->GetS32(20) * (long)ctx->GetS32(16);
            ctx->LO = unchecked((ulong)(int)(mulRes_1 & unchecked((long)0xFFFFFFFF)));
            ctx->HI = unchecked((ulong)(int)((mulRes_1 >> 32) & unchecked((long)0xFFFFFFFF)));
                            ctx->SetS32(18, (int)mulRes_1);
                        } else {
                            // The callback gets the chunk size, the source address, sp+4 (holding
                            // a start pointer) and sp+8 (the entry's +4 word), and may update
                            // both.
                            ctx->SetS32(2, 1879048192);
                            ctx->SetU64(4, ctx->GetU64(20));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                            ctx->SetS32(6, ctx->GetS32(29) + 4);
                            ctx->SetU64(5, ctx->GetU64(19));
                            var callTarget = ctx->GetU32(3);
                            ctx->SetU64(31, 4365668u);
                            ctx->SetS32(7, ctx->GetS32(29) + 8);
                            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            // Pads the pointer the callback left at sp+4 up to a multiple of 4
                            // with zero bytes. For example, an end of ...6 writes bytes 6 and 7
                            // and stops at ...8.
                            ctx->SetU64(2, (ctx->GetU64(4) & 3ul));
                            var cond_4 = ctx->GetU64(2) != 0;
                            ctx->SetU64(6, ((long)ctx->GetS64(16) < 17L) ? 1UL : 0UL);
                            if (cond_4) {
                                var doWhile_3 = false;
                                do {
                                    doWhile_3 = false;
                                    ctx->SetS32(3, ctx->GetS32(4) + 1);
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), unchecked((byte)ctx->GetU32(0)));
                                    ctx->SetU64(4, ctx->GetU64(3));
                                    ctx->SetU64(2, (ctx->GetU64(4) & 3ul));
                                    var doCond_3 = ctx->GetU64(2) != 0;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                                    if (doCond_3) {
                                        doWhile_3 = true;
                                    }
                                } while (doWhile_3);
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetS32(19, 1879048192);
                            // The byte count is how far the padded pointer moved from its start
                            // value. Register 19, the copy source, is set to that start value.
                            ctx->SetS32(18, ctx->GetS32(2) - ctx->GetS32(19));
                        }
                        // The free-space check takes bytes already used (cursor minus the start at
                        // 1544), adds this entry's bytes plus 32, and compares that, unsigned,
                        // with the limit at 1556 minus 64.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1548u));
                        ctx->SetS32(5, ctx->GetS32(18) + 32);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1544u));
                        ctx->SetS32(16, ctx->GetS32(18) >> 4);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1556u));
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                        ctx->SetS32(2, ctx->GetS32(2) - 64);
                        ctx->SetU64(2, ((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(3)) ? 1UL : 0UL);
                        var cond_5 = ctx->GetU64(2) != 0;
                        // For size words below 17, the header count is the chunk size; otherwise
                        // it is the byte count divided by 16.
                        if (ctx->GetU64(6) != 0) {
                            ctx->SetU64(16, ctx->GetU64(20));
                        }
                        if (cond_5) {
                            ctx->SetU64(31, 4365776u);
                            ctx->SetU64(4, ctx->GetU64(17));
                            sub_00429688(ctx, ram);
                            ctx->SetU64(31, 4365784u);
                            ctx->SetU64(4, ctx->GetU64(17));
                            sub_00429450(ctx, ram);
                        }
                        // sub_00437118 runs only when the word at offset 1560 differs from the
                        // block's word at 16 with 16777216 and 256 ORed in. That combined value is
                        // passed in register 5.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 16u));
                        ctx->SetS32(3, 16777216);
                        ctx->SetU64(3, (ctx->GetU64(3) | 256u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1560u));
                        ctx->SetU64(5, (ctx->GetU64(2) | ctx->GetU64(3)));
                        var cond_6 = ctx->GetU64(4) != ctx->GetU64(5);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        if (cond_6) {
                            ctx->SetU64(31, 4365820u);
                            ctx->SetU64(4, ctx->GetU64(17));
                            sub_00437118(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        }
                        // The header combines the count in the upper 16 bits, bit 15, the entry
                        // number in register 22, and the entry's +4 word (maybe updated by the
                        // callback) ORed with 1610612736.
                        ctx->SetS32(2, (int)ctx->GetU32(16) << 16);
                        ctx->SetU64(2, (ctx->GetU64(2) | 32768u));
                        ctx->SetS32(5, 1610612736);
                        ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(5)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1548u));
                        ctx->SetU64(2, (ctx->GetU64(22) | ctx->GetU64(2)));
                        // Only the byte count rounded down to a multiple of 4 is copied, and the
                        // cursor advances by that same amount after the call.
                        ctx->SetS32(16, ctx->GetS32(18) >> 2);
                        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
                        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(19));
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        ctx->SetU64(6, ctx->GetU64(16));
                        ctx->SetU64(4, ctx->GetU64(3));
                        ctx->SetU64(31, 4365888u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1548u, ctx->GetU32(3));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1548u));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1548u, ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    }
                    // Register 4 was reloaded from sp+40, so the inner loop continues while i+1 is
                    // below the entry count.
                    ctx->SetU64(2, ((long)ctx->GetS64(4) < (long)ctx->GetS64(23)) ? 1UL : 0UL);
                    var doCond_2 = ctx->GetU64(2) != 0;
                    ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    if (doCond_2) {
                        doWhile_2 = true;
                    }
                } while (doWhile_2);
            }
            // Each chunk is closed with the block's word at 12 ORed with 335544320. The remaining
            // count and the next offset come back from sp+28 and sp+32.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 12u));
            ctx->SetS32(3, 335544320);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1548u));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            var cond_7 = ctx->GetU64(18) != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1548u, ctx->GetU32(4));
            if (cond_7) {
                doWhile_1 = true;
            }
        } while (doWhile_1);
        // After the last chunk, the same space check is made with only 64 bytes of slack, using
        // the cursor still held in register 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1544u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1556u));
        ctx->SetS32(3, ctx->GetS32(4) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) - 64);
        ctx->SetU64(2, ((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(3)) ? 1UL : 0UL);
        var cond_8 = ctx->GetU64(2) != 0;
        // Register 16 is reloaded both before and after the calls, because the calls may overwrite
        // it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        if (cond_8) {
            ctx->SetU64(31, 4365996u);
            ctx->SetU64(4, ctx->GetU64(17));
            sub_00429688(ctx, ram);
            ctx->SetU64(31, 4366004u);
            ctx->SetU64(4, ctx->GetU64(17));
            sub_00429450(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Popping the 208-byte frame and handing the restored return address to OnReturn hands
        // control back to the caller.
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
