/*
 * Walks a list of 20-byte entries reached from the pointer argument in register 4 and, for each
 * one, fills a grid of 32-bit cells with one of two words from a fixed table, picked by a per-cell
 * byte test. The body runs only when the word at 4784128+8372 and the word at 4784128+8368 are
 * both non-zero, and it clears the second word before the walk. Each entry yields an object
 * through sub_00409AA8, its work is bracketed by sub_004642F8 and sub_00464350, and three routines
 * are called through the object's table. Saved registers and the return address live in a 224-byte
 * frame under register 29 and are restored on every path past the entry check.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // FUN_0016dc08 @ 0x0016dc08
    public static unsafe void sub_0016DC08(CpuContext* ctx, byte* ram)
    {
        // The dispatcher is handed this routine's own entry address; when it returns true the body
        // is skipped before any frame is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(1498120u, ctx, ram)) { return; }
        ctx->SetS32(2, 4784128);
        // Opens a 224-byte frame; register 29 is the base for every save and scratch slot below
        // and is raised by the same amount at the end.
        ctx->SetS32(29, ctx->GetS32(29) - 224);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8372u)));
        // Registers 16–23 and 30 are stored as full 128-bit values at offsets 208 down to 80, and
        // the return address at 64; the epilogue reads them back from the same offsets, so moving
        // a slot here means moving it there too.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(31));
        // Register 0 reads as zero throughout, so comparisons against it test for a null or zero
        // word.
        bool noObject = ctx->GetU64(5) == ctx->GetU64(0);
        // The argument pointer is spilled to sp+24 because register 4 is reused for call
        // arguments; it is reread wherever the count at +16 or the entry array at +20 is needed.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), ctx->GetU32(4));
        if (!noObject) {
            ctx->SetS32(6, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8368u)));
            bool notPending = ctx->GetU64(2) == ctx->GetU64(0);
            // The offset 4294944416 wraps in 32-bit addition, so the load of register 30 below
            // reads from 5308416 minus 22880.
            ctx->SetS32(3, 5308416);
            if (!notPending) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 232u)));
                // Register 30 keeps this word for the whole walk; its +32 field is read again for
                // every cell.
                ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944416u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 20u)));
                // The pending word is zeroed once, before any entry is processed, so a later call
                // finds it zero and exits unless it has been set again.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8368u), ctx->GetU32(0));
                // Unsigned test against zero: the result is 1 for any non-zero halfword, negative
                // values included, because a sign-extended negative value is large when seen
                // unsigned.
                ctx->SetU64(4, (ctx->GetU64(0) < ctx->GetU64(4) ? 1ul : 0ul));
                bool isPositive = !(ctx->GetU64(4) == ctx->GetU64(0));
                // The flag at sp+28 later selects which per-cell byte test the grid loop applies.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 28u), ctx->GetU32(4));
                bool baseLoaded = false;
                bool countLoaded = false;
                // Only when the flag is 0 can it be replaced: if the word at object+236 is
                // non-null and its word at +56 is non-null, the flag becomes 1 when the signed
                // halfword at +18 equals 16, and 0 otherwise.
                if (!isPositive) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 236u)));
                    bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
                    if (noEntry) {
                        baseLoaded = true;
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 56u)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16u)));
                            countLoaded = true;
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 18u)));
                            // XOR with 16 gives zero only for 16, and the unsigned compare below 1
                            // turns that zero into 1; for example 16 gives 1 and 17 gives 0.
                            ctx->SetU64(2, ctx->GetU64(2) ^ 16ul);
                            ctx->SetU64(2, (ctx->GetU64(2) < 1ul ? 1ul : 0ul));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 28u), ctx->GetU32(2));
                        }
                    }
                }
                // Every path ends with register 2 holding the word at argument+16, used as the
                // entry count; the two booleans only skip loads already done in the branches
                // above.
                if (!countLoaded) {
                    if (!baseLoaded) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16u)));
                }
                // A count of zero or below skips the walk; register 16 is the entry index,
                // starting at 0.
                bool countNotPositive = ctx->GetS64(2) <= 0L;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!countNotPositive) {
                    ctx->SetS32(2, 20);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
                    bool moreItems;
                    do {
                        // Entries are 20 bytes apart: index 2 gives offset 40 into the array at
                        // argument+20, and register 23 keeps the entry address for the rest of the
                        // pass. LO and HI receive the low and high halves of the product.
                        long product = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)product);
                        ctx->HI = unchecked((ulong)(int)(product >> 32));
                        ctx->SetS32(2, (int)product);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20u)));
                        ctx->SetS32(23, ctx->GetS32(3) + ctx->GetS32(2));
                        // Picks the first argument for sub_00409AA8: the word at +20 of the record
                        // named by entry+16; if that is null, the word at +20 of the record named
                        // at +24; or 0 when both are null. Register 5 is 0 in every case.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 16u)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
                        bool hasFirst = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!hasFirst) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 24u)));
                            bool noSecond = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noSecond) {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                        // Register 31 receives the address after this call site before each direct
                        // or indirect call.
                        ctx->SetU64(31, 1498344ul);
                        // The index is advanced before the call and saved at sp+48, because
                        // register 16 is overwritten by sub_00248DB8's result in the grid loop;
                        // the saved value is reloaded for the loop test.
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        sub_00409AA8(ctx, ram);
                        // The result of sub_00409AA8 becomes the object in register 22 used by
                        // every later call in this pass.
                        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU32(16));
                        ctx->SetU64(31, 1498360ul);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_004642F8(ctx, ram);
                        // The value from sub_004642F8 is parked at sp+32 and handed back as the
                        // second argument of sub_00464350 at the end of the pass.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // The word at object+36 points to a table; each of the three indirect
                        // calls reads a signed halfword that is added to the object address to
                        // form register 4, then the target word (+56/+60, +64/+68, +112/+116).
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 36u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)));
                        uint firstTarget = (ctx->GetU32(2));
                        ctx->SetU64(31, 1498388ul);
                        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 36u)));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // Besides register 5 = 0, the second call receives the addresses sp+16 and
                        // sp+20 in registers 6 and 7; its result, saved at sp+36, is the base of
                        // the cell grid.
                        ctx->SetS32(6, ctx->GetS32(29) + 16);
                        ctx->SetS32(7, ctx->GetS32(29) + 20);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68u)));
                        uint secondTarget = (ctx->GetU32(2));
                        ctx->SetU64(31, 1498420ul);
                        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36u), ctx->GetU32(2));
                        // The unsigned halfword at object+16 is the row stride in cells, saved at
                        // sp+40.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(22) + 16u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), ctx->GetU32(2));
                        // Entry words +8 and +12 bound the rows and +0 and +4 the columns, both
                        // inclusive; if the upper row bound is below the lower one the grid is
                        // skipped.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 12u)));
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 8u)));
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(20) ? 1ul : 0ul));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 36u)));
                        } else {
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                            while (true) {
                                // The next row number goes to sp+44 and is read back into register
                                // 20 after the column loop.
                                ctx->SetS32(3, ctx->GetS32(20) + 1);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 44u), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 4u)));
                                // An empty column range, with entry+4 below entry+0, leaves this
                                // row untouched.
                                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(19) ? 1ul : 0ul));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 12u)));
                                } else {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 40u)));
                                    ctx->SetS32(2, ctx->GetS32(20) - 1);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36u)));
                                    // Register 21 becomes base + 4*((row-1)*stride + column - 1),
                                    // so rows and columns count from 1; for example stride 10, row
                                    // 2, column 3 gives base+48, and row 1, column 1 gives base
                                    // itself.
                                    long rowOffset = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                                    ctx->LO = unchecked((ulong)(int)rowOffset);
                                    ctx->HI = unchecked((ulong)(int)(rowOffset >> 32));
                                    ctx->SetS32(2, (int)rowOffset);
                                    ctx->SetS32(5, ctx->GetS32(4) - 4);
                                    ctx->SetS32(4, (int)ctx->GetU32(19) << 2);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                                    ctx->SetS32(21, ctx->GetS32(4) + ctx->GetS32(2));
                                    bool withinRow;
                                    do {
                                        // sub_00248B20 receives the frame start, the row, the
                                        // column and 0; sub_00248DB8, sub_00248DC0 and
                                        // sub_00248BE0 also take the frame start as their first
                                        // argument.
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(31, 1498540ul);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 28u)));
                                        bool flagClear = ctx->GetU64(4) == ctx->GetU64(0);
                                        // Register 18 starts at 1 and drops to 0 when the cell's
                                        // byte passes the test chosen by the flag at sp+28; it
                                        // then indexes a two-word table.
                                        ctx->SetS32(18, 1);
                                        if (!flagClear) {
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetU64(31, 1498564ul);
                                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 32u)));
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 1498576ul);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            sub_00248DC0(ctx, ram);
                                            // The byte is found by indexing the pointer table at
                                            // r17+12 with sub_00248DB8's result times 4 and adding
                                            // sub_00248DC0's result to the chosen pointer.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                                            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                            // With the flag set, 0 is chosen only when bit 0 of
                                            // the byte is set and both bits of mask 160 are clear;
                                            // for example byte 1 gives 0, while byte 33 or byte 0
                                            // gives 1.
                                            ctx->SetU64(2, ctx->GetU64(3) & 1ul);
                                            bool bitClear = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!bitClear) {
                                                ctx->SetU64(2, ctx->GetU64(3) & 160ul);
                                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                                if (ctx->GetU64(2) != 0ul) {
                                                    ctx->SetU64(5, ctx->GetU64(0));
                                                }
                                            }
                                            if (ctx->GetU64(5) != 0ul) {
                                                ctx->SetU64(18, ctx->GetU64(0));
                                            }
                                        } else {
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetU64(31, 1498644ul);
                                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 32u)));
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 1498656ul);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            sub_00248DC0(ctx, ram);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                                            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                            // With the flag clear, bit 0 is ignored and 0 is
                                            // chosen whenever both bits of mask 160 are clear; for
                                            // example byte 0 or 1 gives 0, while byte 128 gives 1.
                                            ctx->SetU64(2, ctx->GetU64(2) & 160ul);
                                            if (ctx->GetU64(2) == 0ul) {
                                                ctx->SetU64(18, ctx->GetU64(0));
                                            }
                                        }
                                        // Reads word r18 of the two-word table at 5963776+32464
                                        // and stores it in the current cell; register 19 moves to
                                        // the next column before the write, but register 21 still
                                        // addresses the current cell.
                                        ctx->SetS32(3, 5963776);
                                        ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                                        ctx->SetS32(3, ctx->GetS32(3) + 32464);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                        ctx->SetS32(5, 2);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                                        ctx->SetU64(31, 1498728ul);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
                                        // sub_00248BE0 is called with the frame start and 2 after
                                        // the cell has been written.
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 4u)));
                                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(19) ? 1ul : 0ul));
                                        // The column loop continues while the new column is not
                                        // past entry+4, stepping the cell pointer by 4 bytes.
                                        withinRow = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(21, ctx->GetS32(21) + 4);
                                    } while (withinRow);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 12u)));
                                }
                                // The row loop ends once the next row exceeds entry+12; otherwise
                                // the column restarts from entry+0.
                                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 44u)));
                                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(20) ? 1ul : 0ul));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                    break;
                                }
                                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 36u)));
                        }
                        // The saved index is restored before the third indirect call, since
                        // register 16 may hold a table index left by the grid loop.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 112u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 116u)));
                        uint thirdTarget = (ctx->GetU32(3));
                        ctx->SetU64(31, 1498788ul);
                        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                        ctx->SetU64(31, 1498800ul);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        // sub_00464350 gets the object and the value saved from sub_004642F8,
                        // closing the pass.
                        sub_00464350(ctx, ram);
                        // The count at argument+16 is reread every pass, so a change to it made
                        // during a pass affects how many entries are walked.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 16u)));
                        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul));
                        moreItems = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // Register 2 is reset to the entry size for the next pass's multiply.
                        ctx->SetS32(2, 20);
                    } while (moreItems);
                }
            }
        }
        // Restores the registers from the offsets used on entry, frees the frame and hands the
        // saved return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 224));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
