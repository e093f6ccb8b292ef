using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// This sets up a 144-byte frame that saves r16 to r21 as 128-bit values at 48 to 128 and r31
    /// at 32. Offsets 0 to 31 stay free for the stack area passed in r11.
    /// </summary>
    public static void sub_00429808(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(4364296u, ctx, ram)) return;
        // 0x00429808: addiu r29, r29, -144
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        // 0x0042980c: sq r16, 128(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // 0x00429810: sq r17, 112(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // 0x00429814: daddu r16, r4, r0
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x00429818: sq r18, 96(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        // 0x0042981c: daddu r17, r5, r0
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 0x00429820: sq r19, 80(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        // 0x00429824: addiu r5, r17, 20
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 20));
        // 0x00429828: sq r20, 64(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        // 0x0042982c: sq r21, 48(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        // 0x00429830: daddu r20, r8, r0
        ctx->SetU64(20, (ctx->GetU64(8) + ctx->GetU64(0)));
        // sd r31, 32(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, (ulong)ctx->GetU64(31));
        // daddu r21, r11, r0
        ctx->SetU64(21, (ctx->GetU64(11) + ctx->GetU64(0)));
        // lw r6, 4(r17)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // lw r3, 8(r17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // addiu r2, r6, 20
        ctx->SetS32(2, (int)(ctx->GetS32(6) + 20));
        // lw r4, 1548(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1548u));
        // srl r18, r3, 3
        ctx->SetS32(18, (int)ctx->GetU32(3) >>> 3);
        // jal 0x00463750
        ctx->SetU64(31, 0x00429858UL);
        // daddu r19, r17, r2
        ctx->SetS32(19, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
        // r31 and r19 are set before the call, following the branch delay slot. r16 to r21 are
        // callee-saved and survive the call. r18 is the entry count: the byte length at 8(r17)
        // divided by 8. r19 points at the entries, which start at r17 + 20 + the word at 4(r17).
        sub_00463750(ctx, ram);
        // An empty list skips the loop entirely. Otherwise the do-while runs at least once and
        // stops when the index r7 reaches r18.
        bool noEntries = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!noEntries)
        {
            bool moreEntries;
            do
            {
                // sll r2, r7, 3
                ctx->SetS32(2, (int)(ctx->GetU32(7) << 3));
                // lw r5, 1548(r16)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1548u));
                // daddu r2, r19, r2
                ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(2)));
                // lw r6, 4(r2)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // lw r3, 0(r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // sltiu r4, r6, 9
                ctx->SetU64(4, (ulong)((ctx->GetU64(6) < 9ul ? 1 : 0)));
                // The compare is unsigned on the sign-extended word, so a kind of 9 or more, or
                // one with its top bit set, falls to the zero-size path. Only kinds 0 to 8 index
                // the table.
                bool outOfRange = ctx->GetU64(4) == ctx->GetU64(0);
                // daddu r5, r5, r3
                ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(3)));
                if (!outOfRange)
                {
                    ctx->SetS32(2, 5242880);
                    // sll r3, r6, 2
                    ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                    // addiu r2, r2, 11488
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 11488));
                    // daddu r3, r3, r2
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    // lw r4, 0(r3)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // The table holds code addresses. Each target known here is reproduced as a
                    // case, and each case leaves a size in r3 that has already been divided by 8.
                    // For example, 9808 >> 3 = 1226.
                    uint target = ctx->GetU32(4);
                    // jr r4
                    switch (target)
                    {
                        case 0x0042989Cu:
                            // lui r2, 0x4b
                            ctx->SetS32(2, 4849664);
                            // lw r3, 16500(r2)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16500u));
                            // srl r3, r3, 3
                            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 3);
                            break;
                        case 0x004298ACu:
                            // lui r2, 0x4b
                            ctx->SetS32(2, 4849664);
                            // lw r3, 16496(r2)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16496u));
                            // srl r3, r3, 3
                            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 3);
                            break;
                        case 0x004298BCu:
                            // lui r2, 0x0
                            ctx->SetS32(2, 0);
                            // addiu r2, r2, 9808
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 9808));
                            // sra r3, r2, 3
                            ctx->SetS32(3, (int)(ctx->GetS32(2) >> 3));
                            break;
                        case 0x004298CCu:
                            // lui r2, 0x0
                            ctx->SetS32(2, 0);
                            // addiu r2, r2, 10664
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 10664));
                            // sra r3, r2, 3
                            ctx->SetS32(3, (int)(ctx->GetS32(2) >> 3));
                            break;
                        case 0x004298DCu:
                            // lui r2, 0x0
                            ctx->SetS32(2, 0);
                            // addiu r2, r2, 9232
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 9232));
                            // sra r3, r2, 3
                            ctx->SetS32(3, (int)(ctx->GetS32(2) >> 3));
                            break;
                        case 0x004298ECu:
                            // lui r2, 0x0
                            ctx->SetS32(2, 0);
                            // addiu r2, r2, 5608
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 5608));
                            // sra r3, r2, 3
                            ctx->SetS32(3, (int)(ctx->GetS32(2) >> 3));
                            break;
                        case 0x004298FCu:
                            // lui r2, 0x0
                            ctx->SetS32(2, 0);
                            // addiu r2, r2, 5608
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 5608));
                            // sra r3, r2, 3
                            ctx->SetS32(3, (int)(ctx->GetS32(2) >> 3));
                            break;
                        case 0x0042990Cu:
                            // lui r2, 0x0
                            ctx->SetS32(2, 0);
                            // addiu r2, r2, 11808
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 11808));
                            // sra r3, r2, 3
                            ctx->SetS32(3, (int)(ctx->GetS32(2) >> 3));
                            break;
                        case 0x0042991Cu:
                            // This target yields a size of zero, the same result as an
                            // out-of-range kind.
                            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                            break;
                        // Any other table entry is handed to the dispatcher, and this method
                        // returns at once. Nothing below runs in that case, including the register
                        // restore.
                        default:
                            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                            return;
                    }
                }
                else
                {
                    ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                // lui r2, 0x1400
                ctx->SetS32(2, 335544320);
                // addiu r7, r7, 1
                ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                // or r2, r3, r2
                ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(2)));
                // sltu r3, r7, r18
                ctx->SetU64(3, (ulong)((ctx->GetU64(7) < ctx->GetU64(18) ? 1 : 0)));
                // The index was already incremented for the test, but the store still uses r5,
                // which was computed from the current entry.
                moreEntries = ctx->GetU64(3) != ctx->GetU64(0);
                // sw r2, 0(r5)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(2));
            } while (moreEntries);
        }
        // lw r2, 16(r17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // lw r3, 4(r17)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        else
        {
            // This path runs only when the word at 16(r17) is zero. It sets the word at 1520 to 1
            // and links a new block.
            ctx->SetS32(2, 1);
            // lw r3, 1524(r16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1524u));
            // sw r2, 1520(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1520u, (uint)ctx->GetU32(2));
            // daddu r11, r0, r0
            ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool hasChain = ctx->GetU64(3) != ctx->GetU64(0);
            // lw r9, 1548(r16)
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1548u));
            // An empty chain, where the word at 1524 is zero, makes the new block at the write
            // pointer both head and tail. r11 stays zero to mark that no previous block exists.
            if (!hasChain)
            {
                // sw r9, 1524(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1524u, (uint)ctx->GetU32(9));
                // sw r9, 1528(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1528u, (uint)ctx->GetU32(9));
            }
            else
            {
                // The old tail must be read before 1528 is overwritten. The new block's address is
                // stored in the first word of the old tail block, which links the chain. The data
                // pointer then skips the new block's first 16 bytes.
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), (uint)ctx->GetU32(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1528u, (uint)ctx->GetU32(9));
                ctx->SetS32(9, (int)(ctx->GetS32(9) + 16));
            }
            // lw r2, 52(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
            bool extraEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // daddu r13, r0, r0
            ctx->SetU64(13, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!extraEmpty)
            {
                // addiu r8, r16, 36
                ctx->SetS32(8, (int)(ctx->GetS32(16) + 36));
                // daddu r6, r0, r0
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                // addiu r14, r9, 16
                ctx->SetS32(14, (int)(ctx->GetS32(9) + 16));
                // The loop reads four words at r16+36 through r16+48 and keeps only the lowest
                // byte of each on the little-endian guest. It writes them to bytes 8 through 11 of
                // the tail block.
                ctx->SetU64(5, (ctx->GetU64(8) + ctx->GetU64(0)));
                bool moreBytes;
                do
                {
                    // lw r2, 1528(r16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528u));
                    // lbu r4, 0(r5)
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                    // daddu r2, r2, r6
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(6)));
                    // addiu r5, r5, 4
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                    // addiu r6, r6, 1
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                    // slti r3, r6, 4
                    ctx->SetU64(3, (ulong)((ctx->GetS64(6) < 4L ? 1 : 0)));
                    moreBytes = ctx->GetU64(3) != ctx->GetU64(0);
                    // sb r4, 8(r2)
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 8u, (byte)((byte)ctx->GetU32(4)));
                } while (moreBytes);
                // lw r3, 48(r16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                ctx->SetS32(7, 4);
                ctx->SetS32(2, 255);
                // The last of the four words is tested against 255. Any other value keeps all four
                // bytes, so r7 stays at 4.
                bool notMarker = ctx->GetU64(3) != ctx->GetU64(2);
                // lw r12, 1528(r16)
                ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528u));
                if (!notMarker)
                {
                    // addiu r3, r8, 12
                    ctx->SetS32(3, (int)(ctx->GetS32(8) + 12));
                    ctx->SetS32(4, 255);
                    // addiu r7, r7, -1
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + -1));
                    // This trims the run of trailing 255 words from the four. For example, words
                    // 7, 9, 255, 255 leave r7 = 2, and four 255s leave r7 = 0. The pointer is
                    // stepped down before each read, so it starts one word past index r7 - 1.
                    while (true)
                    {
                        bool exhausted = ctx->GetS64(7) <= 0L;
                        // addiu r3, r3, -4
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + -4));
                        if (exhausted) break;
                        // lw r2, 0(r3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        if (ctx->GetU64(2) != ctx->GetU64(4)) break;
                        // addiu r7, r7, -1
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + -1));
                    }
                }
                bool noPrevious = ctx->GetU64(11) == ctx->GetU64(0);
                // slti r2, r7, 2
                ctx->SetU64(2, (ulong)((ctx->GetS64(7) < 2L ? 1 : 0)));
                // When a previous block exists, the kept bytes are compared with that block's
                // bytes from the highest index down, and r7 drops by one for each trailing byte
                // that matches. For example, with r7 = 3, new bytes 1,2,5 against previous bytes
                // 1,4,5 stop at index 1, leaving r7 = 2. If all three match, r7 ends at 0.
                if (!noPrevious && ctx->GetS64(7) > 0L)
                {
                    // addiu r6, r7, -1
                    ctx->SetS32(6, (int)(ctx->GetS32(7) + -1));
                    ctx->SetS32(10, (int)(ctx->GetS32(12) + 8));
                    ctx->SetS32(8, (int)(ctx->GetS32(11) + 8));
                    while (true)
                    {
                        ctx->SetS32(3, (int)(ctx->GetS32(10) + ctx->GetS32(6)));
                        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(6)));
                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        if (ctx->GetU64(5) != ctx->GetU64(2))
                        {
                            ctx->SetU64(2, (ulong)((ctx->GetS64(7) < 2L ? 1 : 0)));
                            break;
                        }
                        ctx->SetU64(7, (ctx->GetU64(6) + ctx->GetU64(0)));
                        bool reachedStart = ctx->GetS64(7) <= 0L;
                        ctx->SetU64(2, (ulong)((ctx->GetS64(7) < 2L ? 1 : 0)));
                        if (reachedStart) break;
                        ctx->SetS32(6, (int)(ctx->GetS32(7) + -1));
                    }
                }
                // r2 holds r7 < 2. Any count of 2 or more is rounded up to 4 and takes the tag
                // size from the word at 16500. A count of exactly 1 keeps 1 and takes the word at
                // 16496. A count of 0 leaves r13 at zero, so no tag is written.
                bool shortMatch = ctx->GetU64(2) != ctx->GetU64(0);
                // lui r3, 0x4b
                ctx->SetS32(3, 4849664);
                if (!shortMatch)
                {
                    ctx->SetS32(7, 4);
                    // lw r2, 16500(r3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16500u));
                    // srl r13, r2, 3
                    ctx->SetS32(13, (int)ctx->GetU32(2) >>> 3);
                }
                else
                {
                    bool nothingLeft = ctx->GetS64(7) <= 0L;
                    // lui r2, 0x4b
                    ctx->SetS32(2, 4849664);
                    if (!nothingLeft)
                    {
                        // lw r3, 16496(r2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16496u));
                        // srl r13, r3, 3
                        ctx->SetS32(13, (int)ctx->GetU32(3) >>> 3);
                    }
                }
                // The byte count (0, 1 or 4) goes in the second word of the block at the chain
                // tail.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4u, (uint)ctx->GetU32(7));
            }
            else
            {
                bool noPreviousBlock = ctx->GetU64(11) == ctx->GetU64(0);
                ctx->SetS32(14, (int)(ctx->GetS32(9) + 16));
                // With no extra data, the previous block's four bytes at offset 8 are carried into
                // the new tail unchanged. r13 stays zero, so no tag word is written.
                if (!noPreviousBlock)
                {
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)(ctx->GetS32(11) + 8));
                    bool moreCopies;
                    do
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528u));
                        ctx->SetS32(2, (int)(ctx->GetS32(6) + ctx->GetS32(5)));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
                        // addiu r5, r5, 1
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                        // slti r2, r5, 4
                        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 4L ? 1 : 0)));
                        moreCopies = ctx->GetU64(2) != ctx->GetU64(0);
                        // sb r4, 8(r3)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 8u, (byte)((byte)ctx->GetU32(4)));
                    } while (moreCopies);
                }
            }
            // lw r2, 1548(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1548u));
            // li r3, 0x00040000
            ctx->SetS32(3, 262144);
            // lw r4, 1532(r16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1532u));
            // With no previous block, r9 was never advanced, so it takes r14 (r9 + 16). Either way
            // r9 and the word at 1544 end up 16 bytes past the new block's start.
            if (ctx->GetU64(11) == 0ul) ctx->SetU64(9, ctx->GetU64(14));
            // sw r9, 1544(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1544u, (uint)ctx->GetU32(9));
            // subu r2, r2, r4
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
            // subu r3, r3, r2
            ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
            // The stored value is 0x40000 minus the distance from the word at 1532 to the write
            // pointer. For example, a distance of 0x1000 stores 0x3F000.
            bool noTag = ctx->GetU64(13) == ctx->GetU64(0);
            // sw r3, 1556(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1556u, (uint)ctx->GetU32(3));
            // The tag is the size in 8-byte units OR'd with 0x14000000. It goes at r9+8, which is
            // 24 bytes into the new block.
            if (!noTag)
            {
                // lui r2, 0x1400
                ctx->SetS32(2, 335544320);
                // or r2, r13, r2
                ctx->SetU64(2, (ctx->GetU64(13) | ctx->GetU64(2)));
                // sw r2, 8(r9)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8u, (uint)ctx->GetU32(2));
            }
            // lw r3, 4(r17)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        // From here on, r3 ends up pointing just past the entry list at r17 + 20 + 4(r17) +
        // 8(r17). The three words there are added to the running totals at 84, 88 and 92 of the
        // object at 0(r16), which is re-read before each add.
        ctx->SetS32(4, 5832704);
        // lw r7, 8(r17)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // addiu r4, r4, 28296
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 28296));
        // addiu r3, r3, 20
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 20));
        // lw r11, 0(r16)
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // addu r3, r17, r3
        ctx->SetS32(3, (int)(ctx->GetS32(17) + ctx->GetS32(3)));
        // lw r10, 144(r29)
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        // addu r3, r3, r7
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(7)));
        // lw r2, 84(r11)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 84u));
        // lw r9, 0(r3)
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // daddu r5, r20, r0
        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
        // lw r7, 152(r29)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
        // daddu r6, r21, r0
        ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
        // addu r2, r2, r9
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(9)));
        // daddu r8, r0, r0
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        // sw r2, 84(r11)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 84u, (uint)ctx->GetU32(2));
        // daddu r9, r0, r0
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        // daddu r11, r29, r0
        ctx->SetU64(11, (ctx->GetU64(29) + ctx->GetU64(0)));
        // lw r13, 0(r16)
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // lw r12, 4(r3)
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // lw r2, 88(r13)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 88u));
        // addu r2, r2, r12
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(12)));
        // sw r2, 88(r13)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 88u, (uint)ctx->GetU32(2));
        // lw r14, 0(r16)
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // lw r12, 8(r3)
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        // lw r2, 92(r14)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 92u));
        // addu r2, r2, r12
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(12)));
        // jal 0x00438a00
        ctx->SetU64(31, 0x00429B40UL);
        // sw r2, 92(r14)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 92u, (uint)ctx->GetU32(2));
        // The arguments are r4 (the built address), r5 and r6 (the incoming r8 and r11), r7 and
        // r10 (the caller's stack words at 152 and 144), and r11 (this frame's base). The total at
        // 92 is stored before the call.
        sub_00438A00(ctx, ram);
        // lw r5, 8(r29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // jal 0x00437758
        ctx->SetU64(31, 0x00429B4CUL);
        // daddu r4, r16, r0
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // The word at 8(r29) is never written by this routine, so the r5 passed here comes from
        // sub_00438A00 or from earlier stack contents.
        sub_00437758(ctx, ram);
        // lw r3, 12(r17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // When the word at 12(r17) is nonzero, the word at 1552 gets the write pointer plus that
        // offset, taken before the pointer advances.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // lw r3, 4(r17)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        else
        {
            // lw r2, 1548(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1548u));
            // daddu r2, r2, r3
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            // sw r2, 1552(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1552u, (uint)ctx->GetU32(2));
            // lw r3, 4(r17)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        // lw r2, 1548(r16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1548u));
        // The restores are interleaved with the final pointer update. r17 comes back only after
        // its last read of 4(r17), and r16 only after the store to 1548(r16).
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // daddu r2, r2, r3
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // sw r2, 1548(r16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1548u, (uint)ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // ld r31, 32(r29)
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // addiu r29, r29, 144
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
}
