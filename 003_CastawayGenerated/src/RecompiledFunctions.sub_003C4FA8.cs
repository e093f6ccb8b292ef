/*
 * Finds a block for the address in register 5 in a chained hash table that hangs off the structure
 * in register 4, then searches that block backwards for an entry tagged with the low 16 bits of
 * register 6. If no entry matches, it grows the block, or creates one, through allocator calls. It
 * then passes the block's data to sub_003C54C0 and returns that call's result in register 2. When
 * register 9 is 0, or is 2 with certain tags, the table is skipped and a region described by the
 * header word four bytes below register 5 goes straight to sub_003C54C0. Stack slots carry state
 * across the calls: slot 0 holds the word bracketed by sub_003D8428/sub_003D8510, slot 48 the
 * address of the table node's block pointer, slot 56 the incoming register 7, slot 60 the result
 * and slot 64 whether a block was allocated here.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs come in registers: 4 is the base structure, 5 the address used as lookup key, 6 the
    /// tag (low 16 bits only), 7 and 8 extra arguments forwarded to sub_003C54C0, and 9 a mode
    /// value that picks the direct or table path. Register 2 returns the value stored in stack slot
    /// 60, which stays 0 unless sub_003C54C0 is reached.
    /// </summary>
    public static void sub_003C4FA8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry the method returns at once, before the frame
        // is built, so nothing is spilled or restored.
        if (RuntimeDispatcher.CheckEntry(0x3C4FA8u, ctx, ram)) return;
        // Register 29 is the stack pointer; the 240-byte frame is released at the end by adding
        // the same amount back, and every spill offset below lies inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        // Adding register 0 (always zero) is a plain move: the arguments are copied into registers
        // 16, 17, 18, 23 and 30, which are spilled above and restored at the end, so they survive
        // the many calls below.
        ctx->SetU64(16, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        // Only the low 16 bits of the tag are kept, e.g. 0x12345 becomes 0x2345, because it is
        // later compared against halfword tags read from memory.
        ctx->SetU64(23, ctx->GetU64(6) & 65535UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        ctx->SetU64(30, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // The word at offset 1340 of the structure is saved in slot 0 so the exit path can decide
        // from it alone whether to call sub_003D8510 to match the sub_003D8428 call made here.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1340u)));
        // Register 7 is reused to pass the tag to sub_003C54C0, so its incoming value is parked in
        // slot 56 and reloaded into register 8 for each call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(7));
        bool f_L0 = (ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(4));
        if (!f_L0) {
            ctx->SetU64(31, 0x3C5000UL);
            sub_003D8428(ctx, ram);
        }
        // Slot 60 starts at 0, so every path that never reaches sub_003C54C0 returns 0.
        ctx->SetS32(2, 2);
        bool f_L1 = !(ctx->GetU64(16) == ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(0));
        // Mode 2 is remapped by tag: tags 1, 2, 5 and 11 give register 16 = 0 (direct path), and
        // any other tag loads register 16 from offset 1748, so a zero word there also selects the
        // direct path.
        if (!f_L1) {
            ctx->SetS32(2, 5);
            bool branchCond = (ctx->GetU64(23) == ctx->GetU64(2));
            // Register 2 is set to tag < 6 before the tag-5 test is used, so the later checks read
            // that comparison rather than the constant 5.
            ctx->SetU64(2, ((ctx->GetS64(23) < 6L) ? 1UL : 0UL));
            if (!branchCond) {
                bool f_L3 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ((ctx->GetS64(23) < 3L) ? 1UL : 0UL));
                if (!f_L3) {
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        // Tags 3 and 4 land here, being below 6 but not below 3.
                        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1748u)));
                        goto LBB5_7_;
                    }
                    // Tag 0 jumps to load the offset-1748 word, while tags 1 and 2 keep register 9
                    // at 0 and skip straight to the path decision.
                    bool f_L4 = (ctx->GetU64(23) == ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    if (f_L4) {
                        goto LBB5_8_;
                    }
                    // The constant makes this an unconditional jump; the same pattern recurs below
                    // wherever a local is set to 1 and tested.
                    int tmp5xx_5_L5 = 1;
                    ctx->SetU64(16, ctx->GetU64(9) + ctx->GetU64(0));
                    if (tmp5xx_5_L5 != 0) {
                        goto LBB5_10_;
                    }
                }
                // Tags from 6 upward: only 11 falls through to the zero case, any other value
                // takes the offset-1748 word.
                ctx->SetS32(2, 11);
                if (!(ctx->GetU64(23) == ctx->GetU64(2))) {
                    ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1748u)));
                    goto LBB5_7_;
                }
            }
            int tmp5xx_8_L7 = 1;
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            if (tmp5xx_8_L7 != 0) {
                goto LBB5_7_;
            }
LBB5_8_:
            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1748u)));
LBB5_7_:
            ctx->SetU64(16, ctx->GetU64(9) + ctx->GetU64(0));
        }
LBB5_10_:
        if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1752u)));
        } else {
            // Direct path: the header word sits four bytes below the address in register 17 (read
            // as register 5 − 8 + 4).
            ctx->SetS32(5, ctx->GetS32(17) + -8);
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
            // Bit 1 of the header decides whether 4 is added to the masked size, e.g. header 0x31
            // gives 0x30 + 4 = 0x34, while header 0x33 gives 0x30.
            ctx->SetU64(2, ctx->GetU64(6) & 2UL);
            bool branchCond = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0x7FFF0000 ORed with 0xFFF8 forms the mask 0x7FFFFFF8, which clears the top bit and
            // the low three bits of the header.
            ctx->SetS32(2, 2147418112);
            if (!branchCond) {
                ctx->SetU64(2, ctx->GetU64(2) | 65528UL);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                int tmp7xx_16_L9 = 1;
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                if (tmp7xx_16_L9 != 0) {
                    goto LBB5_13_;
                }
            }
            ctx->SetU64(2, ctx->GetU64(2) | 65528UL);
            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
LBB5_13_:
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 8);
            ctx->SetS32(6, ctx->GetS32(2) + -8);
            ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3C50A4UL);
            ctx->SetU64(9, ctx->GetU64(30) + ctx->GetU64(0));
            sub_003C54C0(ctx, ram);
            int tmp1037x_2_L12 = 1;
            // The direct path stores its result in slot 60 and always jumps to the exit.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(2));
            if (tmp1037x_2_L12 != 0) {
                goto LBB5_58_;
            }
        }
        // A zero word at offset 1752 skips the table entirely and the method returns 0.
        bool branchCond_3 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(18) + 1756);
        if (!branchCond_3) {
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1756u)));
            // Slot 48 is cleared and its address is passed in register 5, so a successful lookup
            // leaves the node's pointer-field address there and a failed one leaves 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
            bool f_L14 = (ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 48);
            if (!f_L14) {
                // The bucket count is the word 8 bytes past offset 1756, and the key is the
                // address shifted right by 3; e.g. address 0x1238 with 16 buckets gives 0x247 % 16
                // = 7.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                ctx->SetS32(2, (int)(ctx->GetU32(17) >> 3));
                uint dividend = ctx->GetU32(2);
                uint divisor = ctx->GetU32(4);
                // The zero-divisor results follow the MIPS rule for unsigned division (LO all
                // ones, HI the dividend) and are set before Break is raised with code 7.
                if (divisor == 0) {
                    ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                    ctx->HI = (ulong)(int)dividend;
                } else {
                    ctx->LO = (ulong)(int)(dividend / divisor);
                    ctx->HI = (ulong)(int)(dividend % divisor);
                }
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetU64(3, ctx->HI);
                // The remainder times 4 plus the bucket array base (word at offset 1756) addresses
                // a pointer slot, e.g. bucket 7 is at base + 28.
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u)));
                bool f_L15 = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (f_L15) {
                    goto LBB5_17_;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u)));
                // Each chain node holds the full address at offset 0, its block pointer at offset
                // 4 and the next node at offset 8; the walk compares against register 17, not the
                // shifted key, and a null next pointer ends it with register 2 = 0.
                while (!(ctx->GetU64(2) == ctx->GetU64(17))) {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
                    bool branchCond_19 = (ctx->GetU64(3) == ctx->GetU64(0));
                    if (branchCond_19) {
                        goto LBB5_16_;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u)));
                }
                // On a match, slot 48 receives node + 4 (the block-pointer field), and register 2
                // = 1 reports success.
                bool bcRaw20 = (ctx->GetU64(5) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(3) + 4);
                if (!bcRaw20) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(2));
                }
                int tmp1291x_19_L22 = 1;
                ctx->SetS32(2, 1);
                if (tmp1291x_19_L22 != 0) {
                    goto LBB5_17_;
                }
            }
LBB5_16_:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
LBB5_17_:
            bool f_L23 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)));
            if (!f_L23) {
                // Slot 64 = 0 means no block has been allocated yet; it decides later whether a
                // failed sub_003C54C0 call must release the block.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
                bool f_L24 = (ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetS32(21, ctx->GetS32(29) + 52);
                if (!f_L24) {
                    // Block layout: the first halfword is the total size including itself, so
                    // register 17 = block + size − 2 addresses the last halfword, and data starts
                    // at block + 2.
                    ctx->SetZ32(22, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 0u)));
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetS32(6, 2);
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(22));
                    ctx->SetS32(16, ctx->GetS32(19) + 2);
                    ctx->SetS32(17, ctx->GetS32(2) + -2);
                    ctx->SetU64(31, 0x3C5158UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // The call gets stack slot 16, the last-halfword address and 2; the halfword
                    // it leaves in slot 16 is the trailer length used to set the search's lower
                    // bound.
                    sub_00463750(ctx, ram);
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u)));
                    ctx->SetS32(20, ctx->GetS32(17) - ctx->GetS32(3));
                    // If the lower bound falls below block + 2, the backward search is skipped and
                    // no entry matches.
                    ctx->SetU64(16, ((ctx->GetU64(20) < ctx->GetU64(16)) ? 1UL : 0UL));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        // Backward walk example: block 0x1000 of size 0x20 with trailer length 6
                        // gives bound 0x1018; length is read at 0x101C, tag at 0x101A, and length
                        // 4 moves register 17 to 0x1016, which then fails the bound test if the
                        // tag did not match.
                        while(true) {
                            ctx->SetU64(2, ((ctx->GetU64(20) < ctx->GetU64(17)) ? 1UL : 0UL));
                            bool f_L32 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(17) + -2);
                            if (f_L32) {
                                goto LBB5_27_;
                            }
                            ctx->SetS32(4, ctx->GetS32(29) + 18);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x3C5188UL);
                            ctx->SetS32(6, 2);
                            sub_00463750(ctx, ram);
                            ctx->SetS32(17, ctx->GetS32(17) + -2);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(29) + 20);
                            ctx->SetU64(31, 0x3C519CUL);
                            ctx->SetS32(6, 2);
                            sub_00463750(ctx, ram);
                            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18u)));
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20u)));
                            // An entry matches when its halfword tag equals the masked tag in
                            // register 23.
                            bool bcRaw40 = (ctx->GetU64(2) == ctx->GetU64(23));
                            ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
                            if (bcRaw40) break;
                        }
                        // Slot 52 receives the matched entry's length, and register 5 gets the
                        // entry position, which is nonzero.
                        bool bcRaw41 = (ctx->GetU64(21) == ctx->GetU64(0));
                        if (!bcRaw41) {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0u, ctx->GetU32(3));
                        }
                        int tmp1864x_23_L36 = 1;
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        if (tmp1864x_23_L36 != 0) {
                            goto LBB5_32_;
                        }
                    }
LBB5_27_:
                    bool bcRaw43 = (ctx->GetU64(21) == ctx->GetU64(0));
                    if (!bcRaw43) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0u, ctx->GetU32(0));
                    }
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
LBB5_32_:
                    bool branchCond_44 = !(ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(30) + 4);
                    if (branchCond_44) {
                        goto LBB5_39_;
                    }
                    // Growth adds incoming register 8 plus 4 to the old size, e.g. 0x20 + 0x10 + 4
                    // = 0x34. When the word at offset 1744 is the structure itself, allocation
                    // runs here with the word at offset 1164 saved and zeroed, then restored.
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1744u)));
                    bool branchCond_45 = !(ctx->GetU64(16) == ctx->GetU64(18));
                    ctx->SetS32(20, ctx->GetS32(22) + ctx->GetS32(2));
                    if (!branchCond_45) {
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1164u)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1164u, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // Allocation is retried through sub_003D8BE0 with the size and 0x80000000.
                        // Between attempts sub_003C3460 is called with the structure and two
                        // zeros. The loop gives up with register 4 = 0 once the word at offset
                        // 1452 equals the address of offset 1440.
                        while(true) {
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x3C51F8UL);
                            ctx->SetS32(6, -2147483648);
                            sub_003D8BE0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            bool bcRaw55 = !(ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(4) + -8);
                            if (bcRaw55) {
                                break;
                            }
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1452u)));
                            ctx->SetS32(2, ctx->GetS32(18) + 1440);
                            bool bcRaw56 = (ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (bcRaw56) {
                                goto LBB5_35_;
                            }
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x3C5220UL);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003C3460(ctx, ram);
                            int tmp1971x_57_L53 = 1;
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            if (tmp1971x_57_L53 == 0) break;
                        }
                        // On success, bit 2 is set in the word four bytes below the returned
                        // pointer, the same header position the direct path reads.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                        ctx->SetU64(2, ctx->GetU64(2) | 4UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
LBB5_35_:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1164u, ctx->GetU32(16));
                        int tmp2035x_58_L58 = 1;
                        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                        if (tmp2035x_58_L58 != 0) {
                            goto LBB5_38_;
                        }
                    }
                    // When another structure is named at offset 1744, allocation goes through
                    // sub_003C1958 on it, bracketed by that structure's own 1340 word via slot 32.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1340u)));
                    bool f_L59 = (ctx->GetU64(4) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
                    if (!f_L59) {
                        ctx->SetU64(31, 0x3C5254UL);
                        sub_003D8428(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3C5264UL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003C1958(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                    bool f_L60 = (ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!f_L60) {
                        ctx->SetU64(31, 0x3C5278UL);
                        sub_003D8510(ctx, ram);
                    }
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
LBB5_38_:
                    bool f_L65 = (ctx->GetU64(17) == ctx->GetU64(0));
                    // The call gets destination new block + growth, source old block and length
                    // old size, e.g. new 0x5000 with growth 0x14 gives destination 0x5014.
                    ctx->SetS32(4, ctx->GetS32(20) - ctx->GetS32(22));
                    if (f_L65) {
                        goto LBB5_39_;
                    }
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    ctx->SetU64(31, 0x3C5294UL);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    // The old block is released through sub_003C2130: via the structure at offset
                    // 1744 with its 1340 bracket, or directly with 1164 saved and cleared, skipped
                    // if the word at offset 1384 is 0.
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1744u)));
                    bool branchCond_66 = !(ctx->GetU64(16) == ctx->GetU64(18));
                    if (branchCond_66) {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1340u)));
                    } else {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1384u)));
                        bool bcRaw67 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        if (bcRaw67) {
                            goto LBB5_45_;
                        }
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1164u)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1164u, ctx->GetU32(0));
                        ctx->SetU64(31, 0x3C52BCUL);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003C2130(ctx, ram);
                        int tmp2155x_70_L76 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1164u, ctx->GetU32(16));
                        if (tmp2155x_70_L76 != 0) {
                            goto LBB5_45_;
                        }
                    }
                    bool f_L77 = (ctx->GetU64(4) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
                    if (!f_L77) {
                        ctx->SetU64(31, 0x3C52D4UL);
                        sub_003D8428(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3C52E0UL);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_003C2130(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                    bool f_L84 = (ctx->GetU64(4) == ctx->GetU64(0));
                    // Register 19 now points to the new block in every outcome of the release.
                    ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                    if (f_L84) {
                        goto LBB5_47_;
                    }
                    ctx->SetU64(31, 0x3C52F4UL);
                    sub_003D8510(ctx, ram);
LBB5_45_:
                    ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
LBB5_47_:
                    ctx->SetU64(22, ctx->GetU64(20) & 65535UL);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 0u, ((ushort)(ctx->GetU32(22))));
                    ctx->SetS32(2, 1);
                    int tmp2260x_85_L93 = 1;
                    // Slot 64 = 1 marks the block as allocated here, so a zero result from
                    // sub_003C54C0 releases it again.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                    if (tmp2260x_85_L93 != 0) {
                        goto LBB5_53_;
                    }
                }
                // No block yet: a fresh one of incoming register 8 plus 8 bytes is requested,
                // masked to 16 bits, using the same two allocation routes as growth.
                ctx->SetS32(2, ctx->GetS32(30) + 8);
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1744u)));
                bool branchCond_94 = !(ctx->GetU64(16) == ctx->GetU64(18));
                ctx->SetU64(22, ctx->GetU64(2) & 65535UL);
                if (!branchCond_94) {
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1164u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1164u, ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    while (true) {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3C5334UL);
                        ctx->SetS32(6, -2147483648);
                        sub_003D8BE0(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        bool bcRaw107 = !(ctx->GetU64(5) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(5) + -8);
                        if (bcRaw107) {
                            break;
                        }
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1452u)));
                        ctx->SetS32(2, ctx->GetS32(18) + 1440);
                        bool bcRaw108 = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (bcRaw108) {
                            goto LBB5_51_;
                        }
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3C535CUL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003C3460(ctx, ram);
                        int tmp2455x_109_L106 = 1;
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        if (tmp2455x_109_L106 == 0) break;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                    ctx->SetU64(2, ctx->GetU64(2) | 4UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
LBB5_51_:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1164u, ctx->GetU32(16));
                    int tmp2519x_110_L111 = 1;
                    // Register 19 gets the allocated pointer, or 0 when the retry loop gave up.
                    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
                    if (tmp2519x_110_L111 != 0) {
                        goto LBB5_54_;
                    }
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1340u)));
                bool f_L112 = (ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
                if (!f_L112) {
                    ctx->SetU64(31, 0x3C5390UL);
                    sub_003D8428(ctx, ram);
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3C53A0UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003C1958(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                bool f_L113 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (!f_L113) {
                    ctx->SetU64(31, 0x3C53B4UL);
                    sub_003D8510(ctx, ram);
                }
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
LBB5_54_:
                bool f_L118 = (ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(22));
                if (f_L118) {
                    goto LBB5_58_;
                }
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // The call gets the block's last halfword address, 0 and 2; e.g. size 0x18 at
                // 0x6000 gives 0x6016. The size halfword is then written at the start.
                ctx->SetS32(4, ctx->GetS32(4) + -2);
                ctx->SetU64(31, 0x3C53D0UL);
                ctx->SetS32(6, 2);
                sub_0047C480(ctx, ram);
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 0u, ((ushort)(ctx->GetU32(22))));
LBB5_53_:
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(19));
LBB5_39_:
                bool branchCond_138 = !(ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u)));
                if (branchCond_138) {
                    ctx->SetS32(6, ctx->GetS32(22) + -2);
                    ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3C5404UL);
                    ctx->SetS32(5, ctx->GetS32(19) + 2);
                    sub_003C54C0(ctx, ram);
                    bool branchCond_139 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(2));
                    // A zero result from a block allocated here causes that block to be released,
                    // using the same routes as the growth step; a block found as-is is kept.
                    if (!branchCond_139) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)));
                        bool f_L140 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
                        if (f_L140) {
                            goto LBB5_65_;
                        }
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1744u)));
                        bool branchCond_141 = !(ctx->GetU64(17) == ctx->GetU64(18));
                        if (branchCond_141) {
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1340u)));
                        } else {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1384u)));
                            bool bcRaw142 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            if (bcRaw142) {
                                goto LBB5_65_;
                            }
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1164u)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1164u, ctx->GetU32(0));
                            ctx->SetU64(31, 0x3C5440UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_003C2130(ctx, ram);
                            int tmp3050x_145_L151 = 1;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1164u, ctx->GetU32(16));
                            if (tmp3050x_145_L151 != 0) {
                                goto LBB5_58_;
                            }
                        }
                        bool f_L152 = (ctx->GetU64(4) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
                        if (!f_L152) {
                            ctx->SetU64(31, 0x3C5458UL);
                            sub_003D8428(ctx, ram);
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3C5464UL);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_003C2130(ctx, ram);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                        bool branchCond_153 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        if (!branchCond_153) {
                            // Register 4 is reloaded from slot 0 so the exit test checks the entry
                            // word, not the bracket word used just above.
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
                            goto LBB5_65_;
                        }
                        ctx->SetU64(31, 0x3C5478UL);
                        sub_003D8510(ctx, ram);
                    }
                }
            }
        }
LBB5_58_:
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
LBB5_65_:
        bool f_L157 = (ctx->GetU64(4) == ctx->GetU64(0));
        // The result is read before the test and read again after the call, so register 2 still
        // returns the value in slot 60.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u)));
        if (!f_L157) {
            ctx->SetU64(31, 0x3C548CUL);
            sub_003D8510(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u)));
        }
        // Registers 16–23 and 30 are restored from the spills made at entry, and register 31 is
        // restored before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Control resumes at the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
