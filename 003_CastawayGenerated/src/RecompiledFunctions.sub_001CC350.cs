/*
 * Runs one update step for the object whose address arrives in $4 (kept in $20 throughout). It
 * asks a linked object, through a table call, for an owner and looks up a target record by the
 * linked object's 16-bit kind. It then rebuilds a global list of 20-byte bound records from the
 * nodes of a global chain, fills stack-frame lists from the object's 16-byte records, and drives a
 * stepping loop through sub_001BC8A0 and sub_001BD0B8. Depending on the results it either copies
 * 8-byte pairs into the list whose address came in $5 and returns 1, or returns 0, in some paths
 * after updating the selected index at +84 and the state word at +140. The 640-byte frame is
 * shared state: flags at sp+428/sp+432, the owner at sp+436, the kind at sp+440, the target at
 * sp+444 and start/cursor/limit lists at sp+32, sp+48 and sp+64 are read long after they are
 * written, and apart from the entry check every exit runs RestoreAndReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments follow the MIPS calling convention: $4 is the object, $5 is saved at sp+420 and
    /// later serves as the address of a start/cursor/limit list that receives 8-byte pairs, and $6
    /// is saved at sp+424 and later caps the step counter kept in $19. The prologue saves $16-$23,
    /// $30 and $31 into the frame at offsets 480..624, so any new exit added after it must go
    /// through RestoreAndReturn to put them back and pop the frame.
    /// </summary>
    public static void sub_001CC350(CpuContext* ctx, byte* ram)
    {
        // Entry check at 0x001CC350
        if (RuntimeDispatcher.CheckEntry(1885008u, ctx, ram))
        {
            // A true result from CheckEntry returns before the frame is allocated or any register
            // is saved, so this is the one exit that must not call RestoreAndReturn.
            return;
        }
        // F(0x1CC350): addiu $29, $29, 0xFD80
        ctx->SetS32(29, ((int)(ctx->GetS32(29)) + (int)-640));
        // F(0x1CC354): sq $17, 608($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 608u), ctx->GetVec(17));
        // F(0x1CC358): sq $20, 560($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 560u), ctx->GetVec(20));
        // F(0x1CC35C): addiu $17, $0, 1
        ctx->SetS32(17, (int)((int)(ctx->GetS32(0)) + (int)1));
        // F(0x1CC360): sq $16, 624($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 624u), ctx->GetVec(16));
        // F(0x1CC364): addu $20, $4, $0
        ctx->SetU64(20, ((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        // F(0x1CC368): sq $18, 592($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 592u), ctx->GetVec(18));
        // F(0x1CC36C): sq $19, 576($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 576u), ctx->GetVec(19));
        // F(0x1CC370): sq $21, 544($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 544u), ctx->GetVec(21));
        // F(0x1CC374): sq $22, 528($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 528u), ctx->GetVec(22));
        // F(0x1CC378): sq $23, 512($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 512u), ctx->GetVec(23));
        // F(0x1CC37C): sq $30, 496($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 496u), ctx->GetVec(30));
        // F(0x1CC380): sd $31, 480($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29)) + 480u), ctx->GetU64(31));
        // F(0x1CC384): sw $5, 420($29)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 420u), ctx->GetU32(5));
        // F(0x1CC388): lw $5, 80($20)
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(20)) + 80u))));
        // F(0x1CC38C): sw $6, 424($29)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 424u), ctx->GetU32(6));
        // F(0x1CC390): sw $0, 428($29)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 428u), ctx->GetU32(0));
        // F(0x1CC394): sw $0, 432($29)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29)) + 432u), ctx->GetU32(0));
        // F(0x1CC398): lw $3, 80($5)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5)) + 80u))));
        // F(0x1CC39C): lh $4, 16($3)
        ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3)) + 16u)))));
        // F(0x1CC3A0): lw $2, 20($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 20u))));
        // F(0x1CC3A4): jalr $31, $2
        uint jalTarget_1885100 = (uint)(ctx->GetU32(2));
        // $31 is loaded with the guest address to resume at, as before the other calls further
        // down; RestoreAndReturn later reloads the caller's own $31 from the frame and hands it to
        // RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, 1885100ul);
        // The adjustment of $4 sits between reading the target and dispatching, so the callee
        // receives the linked object's address plus the signed 16-bit offset stored at table+16,
        // while the function address comes from table+20; the table itself is the word at the
        // linked object's +80.
        ctx->SetS32(4, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(jalTarget_1885100, ctx, ram);

        // The callee's $2 result, called the owner below, is kept at sp+436 even when it is zero,
        // because the node walk reloads it from there to store a node pointer into owner+1504.
        bool ownerMissing = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 436u, ctx->GetU32(2));
        // With a zero owner both flags keep the zeros written in the prologue and the bit test is
        // skipped.
        if (!ownerMissing)
        {
            // A nonzero signed halfword at owner+1376 enables the bit test; $2 is reloaded with
            // the owner from sp+436 right after, because the halfword load overwrote it.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376u));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 436u));
            if (!flagClear)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                // Extracts bit 2 of the halfword at (owner+1424)+192: a halfword of 6 gives 6 >> 2
                // = 1 and 1 & 1 = 1, so the flags get set, while 8 gives 8 >> 2 = 2 and 2 & 1 = 0,
                // so they stay clear.
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 2));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            }
            else
            {
                // A zero halfword at owner+1376 forces the test value to 0 so both flags stay
                // clear.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            bool bitClear = ctx->GetU64(2) == ctx->GetU64(0);
            // $3 = 1 is the value stored into both flags when the bit is set.
            ctx->SetS32(3, 1);
            if (!bitClear)
            {
                // Both flags become 1 together. A set sp+428 skips the node walk and the
                // sub_001ECA50 call with the global list; a set sp+432 skips the kind comparison,
                // the ratio test on the target, the sub_001E5140 step and the second sub_001ECA50
                // call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 428u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetU32(3));
            }
        }

        // sub_00215868 is called with $4 = (linked object)+132 and a selector in $5 (17 here; 29
        // and 10 appear below), and its $2 result is read as the address of a 16-bit value.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
        ctx->SetS32(5, 17);
        ctx->SetU64(31, 1885176ul);
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // $17 was set to 1 in the prologue; the conditional below clears it when this signed
        // halfword is nonzero, so $17 = 1 means the value read for selector 17 was 0. $17 later
        // decides whether sp+448 can become 3.
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        // Record count of the object's array of 16-byte entries: (end word at +4 minus start word
        // at +0) >> 4, e.g. start 4096 and end 4160 give 64 >> 4 = 4 entries.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 4);
        bool hasEntries = ctx->GetU64(3) != ctx->GetU64(0);
        if (ctx->GetU64(5) != 0ul)
        {
            ctx->SetU64(17, ctx->GetU64(0));
        }
        // With no entries the function ends here with $2 = 0, after moving the state word at +140
        // from 1 to 7; any other state value is left as it was.
        if (!hasEntries)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 140u));
            ctx->SetS32(2, 1);
            bool notOne = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!notOne)
            {
                ctx->SetS32(2, 7);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 140u, ctx->GetU32(2));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            RestoreAndReturn(ctx, ram);
            return;
        }

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
        ctx->SetS32(2, 5308416);
        // $19 receives a global word at 5308416 - 22908; its +40 word is the head of the node
        // chain walked further down.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22908u));
        ctx->SetS32(5, 29);
        ctx->SetU64(31, 1885256ul);
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        // A second sub_00215868 call with selector 29 reads the linked object's kind;
        // zero-extended, it is kept at sp+440 as both the lookup key and the value each node's
        // kind is compared with.
        sub_00215868(ctx, ram);
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 432u));
        bool checkOwn = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 440u, ctx->GetU32(2));
        // sameKind starts true so that a set sp+432 goes straight to the lookup without consulting
        // the object at +76.
        bool sameKind = true;
        // With sp+432 clear, the object at +76 must report the same selector-29 kind; on a
        // mismatch $3 takes the selected index from +84 and the lookup is skipped, which leads
        // into the no-target block.
        if (checkOwn)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76u));
            ctx->SetS32(5, 29);
            ctx->SetU64(31, 1885288ul);
            ctx->SetS32(4, ctx->GetS32(4) + 132);
            sub_00215868(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 440u));
            if (ctx->GetU64(5) != ctx->GetU64(3))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84u));
                sameKind = false;
            }
        }

        // hasTarget stays false on the mismatch path, which sends it to the no-target block.
        bool hasTarget = false;
        if (sameKind)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 440u));
            ctx->SetU64(2, ctx->GetU64(0) | 65530ul);
            ctx->SetS32(3, 4784128);
            // The kind is also stored as a halfword at sp+0, which sub_001E5A98 reads through $6 =
            // sp as its key; sp+0 is overwritten later with the object's words at +112 and +116.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(6));
            ctx->SetU64(4, ctx->GetU64(6) & 65535ul);
            // $2 = (65530 < kind) ^ 1, i.e. 1 when kind <= 65530. Kind 65531 gives 1 ^ 1 = 0, so
            // kinds 65531 to 65535 skip the lookup and leave the target at 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool outOfTable = ctx->GetU64(2) == ctx->GetU64(0);
            // $16 is a table address from global 4784128+9172; the table itself goes to
            // sub_001E5A98 and its +4 to sub_001E5630.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9172u));
            if (!outOfTable)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1885356ul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_001E5A98 writes a result word at sp+16 for the key at sp, and sub_001E5630
                // writes one at sp+32; the two words being equal counts as no match.
                sub_001E5A98(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(16) + 4);
                ctx->SetU64(31, 1885368ul);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                sub_001E5630(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // No match stores a zero target.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 444u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetU64(31, 1885392ul);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    // On a match sub_001E5688 is given sp+16 and returns an address whose +4 word
                    // is taken as the target.
                    sub_001E5688(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 444u, ctx->GetU32(2));
                }
            }
            else
            {
                // Kinds above 65530 store a zero target without calling the lookup helpers.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 444u, ctx->GetU32(0));
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 444u));
            // hasTarget is computed once here; when false, $3 is loaded with the selected index
            // from +84 for the no-target block.
            hasTarget = ctx->GetU64(7) != ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 444u));
            if (!hasTarget)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84u));
            }
        }

        // Reached with a zero target or a kind mismatch; $3 holds the selected index from +84 in
        // both cases.
        if (!hasTarget)
        {
            ctx->SetS32(2, -1);
            // An index of -1 means nothing is selected, so the function returns 0 without writing
            // +84 or +88.
            bool noIndex = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (noIndex)
            {
                RestoreAndReturn(ctx, ram);
                return;
            }
            // Any other negative index skips the record update but still resets +84 and +88 to -1
            // below.
            bool negativeIndex = ctx->GetS64(3) < 0L;
            ctx->SetS32(2, -1);
            if (!negativeIndex)
            {
                // Recomputes the record count from +0 and +4, since the earlier count in $3 was
                // replaced by the index.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                // Unsigned bounds check against the record count: with 4 records index 3 passes
                // and clears the word at start + 3*16 + 8 = start + 56, while index 4 or more
                // writes nothing.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 4));
                if (!outOfRange)
                {
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                }
                ctx->SetS32(2, -1);
            }
            // Both +88 and +84 become -1 on each path through this block before it returns 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 88u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 84u, ctx->GetU32(2));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RestoreAndReturn(ctx, ram);
            return;
        }

        ctx->SetU64(31, 1885504ul);
        // The target is nonzero from here on. sp+448 is cleared before sub_001BA7E8, whose result
        // is kept in $6 to decide below whether sp+448 becomes 3.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetU32(0));
        sub_001BA7E8(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 116u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 112u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
        // sp+0/sp+4 now hold the object's words at +112 and +116, the point later tested against
        // each node's bounds; they are copied to sp+124 near the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
        // The linked object's words at +216, +220, +208 and +212 are copied to sp+16..sp+28 in
        // that order, reusing the slots sub_001E5A98 wrote.
        ctx->SetS32(4, ctx->GetS32(5) + 208);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 208u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // sp+448 becomes 3 only when $17 = 1 (selector-17 value was 0) and sub_001BA7E8 returned
        // nonzero; it becomes 0 when that call returned 0 and stays 0 when $17 = 0. The word is
        // passed to sub_001D71F8 and copied to sp+160.
        bool noScale = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(3));
        if (!noScale)
        {
            ctx->SetS32(8, 3);
            if (ctx->GetU64(6) == 0ul)
            {
                ctx->SetU64(8, ctx->GetU64(0));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetU32(8));
        }
        ctx->SetU64(31, 1885588ul);
        // Each sub_00253298 result r is halved with truncation toward zero by adding its sign bit
        // before the arithmetic shift: r = -5 gives (-5 + 1) >> 1 = -2, r = 7 gives 7 >> 1 = 3.
        // The first half goes to $21 and the second to $18; both are margins applied to node
        // bounds.
        sub_00253298(ctx, ram);
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 31));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(31, 1885604ul);
        ctx->SetS32(21, ctx->GetS32(3) >> 1);
        sub_00253298(ctx, ram);
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 31));
        ctx->SetS32(4, 5308416);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // $7 is the global list at 5308416+1408, a start/cursor/limit block (+0/+4/+8) holding
        // 20-byte records.
        ctx->SetS32(7, ctx->GetS32(4) + 1408);
        ctx->SetS32(18, ctx->GetS32(3) >> 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1408u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetS32(8, ctx->GetS32(29) + 228);
        // Addresses of frame blocks are parked in the frame so they survive the calls ahead:
        // sp+456 = sp+228, sp+472 = sp+64, sp+460 = sp+244, sp+464 = sp+284 and sp+468 = sp+300.
        // $22 = sp+48 and $23 = sp+224 are the addresses handed to several helpers below; $22 is
        // reused as a flag near the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 456u, ctx->GetU32(8));
        ctx->SetS32(2, ctx->GetS32(29) + 64);
        ctx->SetS32(8, ctx->GetS32(29) + 244);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 472u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 460u, ctx->GetU32(8));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(29) + 284);
        ctx->SetS32(22, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 464u, ctx->GetU32(8));
        ctx->SetS32(23, ctx->GetS32(29) + 224);
        ctx->SetS32(8, ctx->GetS32(29) + 300);
        // $6 is the byte span from the global list's start to its cursor, used below to rewind the
        // cursor; listEmpty only guards the stride loop, and the rewind runs either way.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
        bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 468u, ctx->GetU32(8));
        if (!listEmpty)
        {
            // The loop steps $3 in 20-byte strides from the start up to the cursor without any
            // memory access.
            ctx->SetS32(3, ctx->GetS32(3) + 20);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 20);
            }
        }
        // cursor - (cursor - start) = start, so the global list is emptied before the node walk
        // refills it: start 1000 and cursor 1100 give 1100 - 100 = 1000.
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 428u));
        // A set sp+428 skips the whole node walk, leaving the global list empty for sub_001CABA8.
        bool skipWalk = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, 5308416);
        if (!skipWalk)
        {
            // $19 becomes the chain head (word +40 of the global record loaded earlier); a zero
            // head skips the loop.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40u));
            bool noNodes = ctx->GetU64(19) == ctx->GetU64(0);
            // $3 = -$18, saved at sp+452 below because $3 is reused; with $30 = -$21 these negated
            // margins shrink a record when subtracted from its lower bounds and added to its upper
            // ones.
            ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(18));
            if (!noNodes)
            {
                ctx->SetS32(30, ctx->GetS32(0) - ctx->GetS32(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 452u, ctx->GetU32(3));
                // $2 holds the linked object so it can be skipped in the walk; it is refreshed
                // after each step because the loop body overwrites $2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
                while (true)
                {
                    // The linked object is skipped; for other nodes $16 = node+132 is the base
                    // passed to sub_00215868.
                    bool isSelf = ctx->GetU64(19) == ctx->GetU64(2);
                    ctx->SetS32(16, ctx->GetS32(19) + 132);
                    if (!isSelf)
                    {
                        ctx->SetS32(5, 29);
                        ctx->SetU64(31, 1885796ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // Only nodes whose selector-29 kind equals the kind at sp+440 go on to
                        // sub_001CB268.
                        sub_00215868(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 440u));
                        if (ctx->GetU64(3) == ctx->GetU64(4))
                        {
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 1885824ul);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            // sub_001CB268 gets the object in $4 and the node in $5; a nonzero
                            // result skips the node.
                            sub_001CB268(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 1885844ul);
                                ctx->SetS32(5, 10);
                                sub_00215868(ctx, ram);
                                // Weight for the node's record: 2147418112 | 65535 = 2147483647
                                // (int.MaxValue) when the selector-10 halfword is 0, otherwise 10.
                                ctx->SetS32(17, 2147418112);
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(6, 10);
                                ctx->SetU64(17, ctx->GetU64(17) | 65535ul);
                                // $16 = node+208, the base of the node's four bound words at
                                // +208/+212/+216/+220.
                                ctx->SetS32(16, ctx->GetS32(19) + 208);
                                if (ctx->GetU64(3) != 0ul)
                                {
                                    ctx->SetU64(17, ctx->GetU64(6));
                                }
                                // Base record at sp+48..64: sp+48 = node+216, sp+52 = node+220,
                                // sp+56 = node+208, sp+60 = node+212, sp+64 = weight. The point
                                // test below compares the +112 word with sp+52 and sp+60 and the
                                // +116 word with sp+48 and sp+56, so sp+48/sp+52 act as lower
                                // bounds and sp+56/sp+60 as upper bounds.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 208u));
                                ctx->SetS32(6, 8);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(17));
                                // The halfword at (node+232)+18 selects the shape: 8 asks
                                // sub_00253E30 for flags, 2 widens by $18 further down, and other
                                // values may widen by $21.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u));
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
                                bool notEight = ctx->GetU64(3) != ctx->GetU64(6);
                                ctx->SetS32(4, 2);
                                if (!notEight)
                                {
                                    ctx->SetU64(31, 1885932ul);
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    // The flag word stays in $6; bits 1, 4, 16 and 64 are tested
                                    // in that order and each set bit rebuilds the record from the
                                    // node's bounds, so with flags 5 the bit-4 shape overwrites
                                    // the bit-1 shape.
                                    sub_00253E30(ctx, ram);
                                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(6) & 1ul);
                                    bool bit1Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(6) & 4ul);
                                    if (!bit1Clear)
                                    {
                                        // Bit 1: the upper bound at sp+56 becomes node+216 + 1,
                                        // one above the lower bound taken from the same field, so
                                        // the record is one unit thick along that edge; the weight
                                        // becomes 10000.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                        ctx->SetS32(17, 10000);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        ctx->SetS32(4, ctx->GetS32(5) + 1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(3));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
                                        // The 20-byte temporary at sp+80 is moved into sp+48 as
                                        // two unaligned 8-byte load/store pairs plus the weight
                                        // word; each left/right pair together covers all 8 bytes
                                        // whatever the alignment.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 87u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 80u);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 95u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 88u);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 63u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 56u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                        // The rebuilt record is widened by $18 on all sides: lower
                                        // bounds lose $18 and upper bounds gain it, e.g. 10..20
                                        // with $18 = 3 becomes 7..23.
                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                        // $2 is re-derived from the flags because the copy code
                                        // reused it.
                                        ctx->SetU64(2, ctx->GetU64(6) & 4ul);
                                    }
                                    // Each bit test is set up one step ahead: $2 already holds the
                                    // next mask result before the branch on the previous one.
                                    bool bit4Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(6) & 16ul);
                                    if (!bit4Clear)
                                    {
                                        // Bit 4: the lower bound at sp+52 becomes node+212 - 1,
                                        // one below the upper bound at sp+60 taken from node+212,
                                        // with weight 10000, followed by the same widening by $18.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        ctx->SetS32(17, 10000);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 208u));
                                        ctx->SetS32(2, ctx->GetS32(3) - 1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(3));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 87u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 80u);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 95u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 88u);
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 63u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 56u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(7));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                        ctx->SetU64(2, ctx->GetU64(6) & 16ul);
                                    }
                                    bool bit16Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(6) & 64ul);
                                    if (!bit16Clear)
                                    {
                                        // Bit 16: the lower bound at sp+48 becomes node+208 - 1,
                                        // one below the upper bound at sp+56 taken from node+208,
                                        // with weight 10000, then widened by $18.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 208u));
                                        ctx->SetS32(17, 10000);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        ctx->SetS32(4, ctx->GetS32(5) - 1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(3));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 95u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 88u);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 63u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 56u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                        ctx->SetU64(2, ctx->GetU64(6) & 64ul);
                                    }
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        // Without bit 64 the node+232 pointer is reloaded because
                                        // the flag tests overwrote $2.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u));
                                    }
                                    else
                                    {
                                        // Bit 64: the upper bound at sp+60 becomes node+220 + 1,
                                        // one above the lower bound at sp+52 taken from node+220,
                                        // with weight 10000, then widened by $18.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                        ctx->SetS32(17, 10000);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 208u));
                                        ctx->SetS32(2, ctx->GetS32(3) + 1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(3));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(2));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(17));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80u);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 95u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 88u);
                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 63u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 56u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(8));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u));
                                    }
                                    // The shape halfword is read again after sub_00253E30, and $4
                                    // = 2 is restored for the comparison that follows.
                                    ctx->SetS32(4, 2);
                                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
                                }

                                // A shape value of 2 widens the record by $18. Other values widen
                                // by $21 only while the weight is still int.MaxValue; with weight
                                // 10 or 10000 the record keeps its bounds, so a flag-built record
                                // is not widened a second time.
                                bool notTwo = ctx->GetU64(3) != ctx->GetU64(4);
                                ctx->SetS32(2, 2147418112);
                                bool storeRect = true;
                                if (!notTwo)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                                    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(18));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                }
                                else
                                {
                                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                                    if (ctx->GetU64(17) != ctx->GetU64(2))
                                    {
                                        // Without widening, the frame fields are already final, so
                                        // only $3 is loaded with the object's +112 word for the
                                        // test.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 112u));
                                        storeRect = false;
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(21));
                                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(21));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(21));
                                    }
                                }
                                if (storeRect)
                                {
                                    // Stores the three remaining widened bounds (sp+52 was written
                                    // inside each widening branch) and loads the +112 word.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(4));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 112u));
                                }

                                // Point test with $5 as result: $5 = 1 only when +112 >= sp+52,
                                // +112 < sp+60, +116 >= sp+48 and +116 < sp+56, all compared
                                // signed; with bounds 7..23 the values 7 and 22 pass and 23 fails.
                                // The point is also written to sp+80/sp+84.
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 116u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(3));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                bool leftOutside = ctx->GetU64(2) != ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(4));
                                if (!leftOutside)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                    // True here means the +112 word is at or beyond the upper
                                    // bound at sp+60.
                                    bool rightOutside = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                    if (!rightOutside)
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                                        bool topOutside = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(5) ^ 1ul);
                                        if (!topOutside)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                            ctx->SetU64(5, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                                        }
                                    }
                                }
                                // $2 = $5 ^ 1, so pointOutside below is true when the point lies
                                // inside the bounds and false when it lies outside.
                                ctx->SetU64(2, ctx->GetU64(5) ^ 1ul);

                                bool pointOutside = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(3, 5308416);
                                // A point outside the bounds appends the record to the global
                                // list.
                                if (!pointOutside)
                                {
                                    // Append rule used throughout: when the cursor at +4 is below
                                    // the limit at +8 (unsigned), the 20 bytes are stored at the
                                    // cursor and the cursor moves by 20; otherwise sub_001D5410
                                    // gets the list in $4, the cursor in $5 and the record address
                                    // in $6.
                                    ctx->SetS32(4, ctx->GetS32(3) + 1408);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                                    bool hasRoom = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(2, ctx->GetS32(5) + 20);
                                    if (hasRoom)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48u);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 63u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 56u);
                                        // The four bound words go out through two unaligned 8-byte
                                        // stores and the weight through a word store at cursor+16.
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU32(7));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 1886728ul);
                                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                                        sub_001D5410(ctx, ram);
                                    }
                                }
                                else
                                {
                                    // For a point inside the bounds the node's own table entry is
                                    // called the same way as the first call: function at table+20,
                                    // $4 = node plus the signed offset at table+16.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                    uint handler = ctx->GetU32(2);
                                    ctx->SetU64(31, 1886756ul);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                                    // A nonzero result shrinks the record by $18 (using -$18 from
                                    // sp+452); a zero result goes to the int.MaxValue check below.
                                    bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                    if (handled)
                                    {
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 452u));
                                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 452u));
                                        // Shrinking: sp+52 and sp+48 gain $18 while sp+60 and
                                        // sp+56 lose it, e.g. 7..23 with $18 = 3 becomes 10..20.
                                        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(3));
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(8));
                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(6));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(7));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
                                        ctx->SetS32(6, ctx->GetS32(29) + 16);
                                        ctx->SetU64(31, 1886832ul);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                        // sub_002604E0 receives sp+32, the shrunken record at
                                        // sp+48 and sp+16; its zero or nonzero result picks
                                        // between the two append branches.
                                        sub_002604E0(ctx, ram);
                                        bool overlaps = ctx->GetU64(2) != ctx->GetU64(0);
                                        // $3 = 1000 is the weight written into the record only on
                                        // the nonzero branch.
                                        ctx->SetS32(3, 1000);
                                        if (!overlaps)
                                        {
                                            ctx->SetS32(2, 5308416);
                                            ctx->SetS32(4, ctx->GetS32(2) + 1408);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                                            bool full = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(5) + 20);
                                            if (!full)
                                            {
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 63u);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 56u);
                                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7u);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 15u);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 8u);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU32(6));
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 436u));
                                            }
                                            else
                                            {
                                                ctx->SetU64(31, 1886928ul);
                                                ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                                                sub_001D5410(ctx, ram);
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 436u));
                                            }
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 1504u, ctx->GetU32(19));
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, 5308416);
                                            // A nonzero result gives the record weight 1000 and
                                            // appends it, then widens the frame copy by $18; that
                                            // widened copy is not appended, and the node is stored
                                            // into owner+1504.
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                                            ctx->SetS32(4, ctx->GetS32(2) + 1408);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                                            bool full = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(5) + 20);
                                            if (!full)
                                            {
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55u);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48u);
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 63u);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 56u);
                                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15u);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8u);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU32(7));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                            }
                                            else
                                            {
                                                ctx->SetU64(31, 1887032ul);
                                                ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                                                sub_001D5410(ctx, ram);
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                            }
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(18));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 436u));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1504u, ctx->GetU32(19));
                                        }
                                    }
                                    else
                                    {
                                        // A zero handler result acts only when the weight in sp+64
                                        // is still int.MaxValue; other weights leave the node with
                                        // no record appended.
                                        ctx->SetS32(2, 2147418112);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                                        if (ctx->GetU64(3) == ctx->GetU64(2))
                                        {
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                            // Shrinks by $21 through -$21 in $30: sp+52 and sp+48
                                            // gain $21 while sp+60 and sp+56 lose it.
                                            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(30));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(30));
                                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(30));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(6));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(30));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(7));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
                                            ctx->SetS32(6, ctx->GetS32(29) + 16);
                                            ctx->SetU64(31, 1887156ul);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                            sub_002604E0(ctx, ram);
                                            bool overlaps = ctx->GetU64(2) != ctx->GetU64(0);
                                            // Weight 10000 is applied only when sub_002604E0
                                            // returns nonzero.
                                            ctx->SetS32(3, 10000);
                                            // A zero result appends the shrunken record and leaves
                                            // owner+1504 untouched.
                                            if (!overlaps)
                                            {
                                                ctx->SetS32(3, 5308416);
                                                ctx->SetS32(4, ctx->GetS32(3) + 1408);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                                                bool full = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetS32(2, ctx->GetS32(5) + 20);
                                                if (!full)
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55u);
                                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48u);
                                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 63u);
                                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 56u);
                                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15u);
                                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8u);
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU32(7));
                                                }
                                                else
                                                {
                                                    ctx->SetU64(31, 1887252ul);
                                                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                                                    sub_001D5410(ctx, ram);
                                                }
                                            }
                                            else
                                            {
                                                // A nonzero result sets weight 10000, appends,
                                                // widens the frame copy by $21, and stores the node
                                                // into owner+1504.
                                                ctx->SetS32(2, 5308416);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                                                ctx->SetS32(4, ctx->GetS32(2) + 1408);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                                                bool full = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetS32(2, ctx->GetS32(5) + 20);
                                                if (!full)
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55u);
                                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48u);
                                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 63u);
                                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 56u);
                                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15u);
                                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8u);
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU32(7));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                                }
                                                else
                                                {
                                                    ctx->SetU64(31, 1887352ul);
                                                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                                                    sub_001D5410(ctx, ram);
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                                }
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(21));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(21));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(21));
                                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(21));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 436u));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(4));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1504u, ctx->GetU32(19));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The next node comes from +184; a zero link ends the walk.
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 184u));
                    if (ctx->GetU64(19) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // Refreshes $2 with the linked object for the next isSelf test.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
                }
            }
            // $3 is set to the global base on both sides of the walk test, so $16 below is the
            // global list in each case.
            ctx->SetS32(3, 5308416);
        }

        ctx->SetS32(16, ctx->GetS32(3) + 1408);
        ctx->SetU64(31, 1887436ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001CABA8 is handed the global list after the walk has filled it, or left it empty.
        sub_001CABA8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 432u));
        // sp+112..sp+168 forms a block whose address is later passed to sub_001BDE18: sp+116 =
        // global list, sp+112/sp+120/sp+168 cleared; sp+32..40 is a start/cursor/limit list
        // started empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        bool ownSet = ctx->GetU64(4) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        // With sp+432 clear, sp+120 gets target+44 on both branches; the case where the scaled
        // span is zero calls sub_001E5140 first.
        if (!ownSet)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 444u));
            // The span target+48 - target+44 is multiplied by the constant built in $3 (low 32
            // bits kept; LO and HI mirror the product halves) and shifted right by 2; only whether
            // the result is zero matters here.
            ctx->SetS32(3, -859045888);
            ctx->SetU64(3, ctx->GetU64(3) | 52429ul);
            ctx->SetS32(16, ctx->GetS32(5) + 44);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            {
                long mulProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)mulProduct;
                ctx->HI = (ulong)(int)(mulProduct >> 32);
                ctx->SetS32(2, (int)mulProduct);
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(16));
            }
            else
            {
                // sub_001E5140 gets the zero-extended halfword at target+8 and the address
                // target+44.
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetU64(31, 1887528ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001E5140(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(16));
            }
        }

        // sub_001D71F8 gets the list at sp+48 (emptied here), the object's record count and the
        // sp+448 word, which is also copied to sp+160; sp+112 is pointed at this list.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 448u));
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(5) >> 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
        ctx->SetU64(31, 1887580ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(22));
        sub_001D71F8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 472u));
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(5) >> 4);
        ctx->SetU64(31, 1887616ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
        // sub_001D7358 gets the emptied list at sp+64 (address taken from sp+472) and the same
        // record count.
        sub_001D7358(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        // Loop over record indices 0..count-1 with the counter in sp+416; a count of 0 or less
        // skips it.
        bool noItems = ctx->GetS64(2) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetU32(0));
        if (!noItems)
        {
            bool moreItems;
            do
            {
                // Record i is at start + i*16; its word at +8 decides whether it contributes.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 416u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                // Records whose +8 word is 0 or negative are skipped; the counter still advances.
                bool itemEmpty = ctx->GetS64(2) <= 0L;
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                if (!itemEmpty)
                {
                    // Builds a 20-byte entry at sp+192: sp+192 = rec+4, sp+196 = rec+0, sp+200 =
                    // rec+4 + 1, sp+204 = rec+0 + 1, sp+208 = (object+88 - rec+8) << 4. A record
                    // {12, 7, 3} with +88 = 5 gives 7, 12, 8, 13, 32.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 88u));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->SetS32(3, ctx->GetS32(5) + 1);
                    ctx->SetS32(6, ctx->GetS32(7) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 204u, ctx->GetU32(3));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(8) < ctx->GetU64(2) ? 1 : 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU32(6));
                    bool full = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU32(4));
                    // The entry is appended to the sp+48 list by the same cursor/limit rule as the
                    // global list, falling back to sub_001D5410 with sp+192 as the entry address.
                    if (!full)
                    {
                        ctx->SetS32(2, ctx->GetS32(8) + 20);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 199u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 192u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 207u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 200u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(8) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(8));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(8) + 8u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 16u, ctx->GetU32(3));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 1887800ul);
                        ctx->SetS32(6, ctx->GetS32(29) + 192);
                        sub_001D5410(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                    // The record index itself is appended as a 4-byte word to the sp+64 list; a
                    // full list goes through sub_0011CBC0 with the address sp+416 of the index.
                    bool indexFull = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(29) + 416);
                    if (!indexFull)
                    {
                        ctx->SetS32(2, ctx->GetS32(5) + 4);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 416u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                    }
                    else
                    {
                        ctx->SetU64(31, 1887848ul);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        sub_0011CBC0(ctx, ram);
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 416u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                // The count is recomputed from +0 and +4 on each pass and compared signed with the
                // incremented index.
                moreItems = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetU32(3));
            } while (moreItems);
        }

        // sp+152 defaults to 1 with sp+156 = 128; with sp+432 clear the target can instead set
        // sp+152 to 0 and leave sp+156 as it was.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 432u));
        bool ownFlag = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        bool storeDefault = true;
        if (!ownFlag)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 444u));
            ctx->SetS32(1, 1045168128);
            ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
            // F2 receives the bit pattern built in $1, and F0 = (float)target+92 /
            // (float)target+84 through CvtSW and Div; when F2 is less than that ratio sp+152 is
            // cleared.
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 84u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 92u));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, ctx->GetU32(3));
            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[0] = Div(ctx->F[0], ctx->F[1]);
            ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(0));
                storeDefault = false;
            }
            else
            {
                // Otherwise half of target+84, truncated toward zero, below 100 also clears
                // sp+152: 150 gives 75, which clears it, and 250 gives 125, which keeps the
                // default.
                ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 100L ? 1 : 0));
                bool large = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!large)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(0));
                    storeDefault = false;
                }
            }
        }
        if (storeDefault)
        {
            ctx->SetS32(3, 128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetU32(3));
        }

        // The eight bytes at sp+0 (object words +112 and +116) are copied to sp+124 inside the
        // sp+112 block.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 131u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 124u);
        // Resets frame fields before sub_001BDE18: sp+164 and sp+140 = 1, sp+144 and sp+132 = 0,
        // and the blocks at sp+224/sp+228, sp+244, sp+260, sp+284 and sp+300 start with zero
        // words; $22 becomes 0 and from here serves as the flag tested after the pending block.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(2));
        ctx->SetS32(3, -1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 456u));
        ctx->SetS32(5, -859045888);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 52429ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(0));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244u, ctx->GetU32(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 460u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 268u, ctx->GetU32(0));
        // sp+276 (sp+224 + 52) = -1; in the stepping loop 0 ends the stepping, while 1 and 2
        // select the two step calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 52u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 284u, ctx->GetU32(0));
        ctx->SetS32(3, 4784128);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 464u));
        // $6 = shared pointer at 4784128+8964, created below when still zero.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8964u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 300u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 468u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        // Step budget: the byte span of the sp+48 list times the constant in $5, shifted right by
        // 2, times half of target+84 (truncated toward zero), plus 50; $19 takes this value when
        // it is smaller than the $6 argument saved at sp+424. A scaled span of 3 and half-width 20
        // give 3*20 + 50 = 110, so an argument of 200 becomes 110 while 64 stays 64.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 444u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 424u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84u));
        {
            long mulProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)mulProduct;
            ctx->HI = (ulong)(int)(mulProduct >> 32);
            ctx->SetS32(2, (int)mulProduct);
        }
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(ctx->GetU32(3) >> 31));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 1);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        {
            long mulProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)mulProduct;
            ctx->HI = (ulong)(int)(mulProduct >> 32);
            ctx->SetS32(2, (int)mulProduct);
        }
        ctx->SetS32(2, ctx->GetS32(2) + 50);
        ctx->SetU64(3, (ulong)(ctx->GetS64(2) < ctx->GetS64(8) ? 1 : 0));
        bool hasBuffer = ctx->GetU64(6) != ctx->GetU64(0);
        if (ctx->GetU64(3) != 0ul)
        {
            ctx->SetU64(19, ctx->GetU64(2));
        }
        if (!hasBuffer)
        {
            // When the shared pointer is zero, sub_003C03B0 is called with 20, its result goes to
            // sub_00247058, and the value returned from that is stored as the shared pointer.
            ctx->SetU64(31, 1888220ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 1888228ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00247058(ctx, ram);
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8964u, ctx->GetU32(2));
        }
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8964u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1888256ul);
        // The object keeps the shared pointer at +164; sub_001EC940 is called on it, and sp+168
        // gets a copy.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 164u, ctx->GetU32(2));
        sub_001EC940(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 164u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 428u));
        bool walkSkipped = ctx->GetU64(5) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(4));
        // With sp+428 clear, sub_001ECA50 is given the object's +164 pointer and the global list
        // the node walk filled.
        if (!walkSkipped)
        {
            ctx->SetS32(6, 5308416);
            ctx->SetU64(31, 1888284ul);
            ctx->SetS32(5, ctx->GetS32(6) + 1408);
            sub_001ECA50(ctx, ram);
        }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 432u));
        bool ownMarked = ctx->GetU64(7) != ctx->GetU64(0);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 444u));
        // With sp+432 clear, sub_001ECA50 is given the same pointer and sp+120, which holds
        // target+44 on this path.
        if (!ownMarked)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 164u));
            ctx->SetU64(31, 1888308ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            sub_001ECA50(ctx, ram);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 444u));
        }
        // Half of target+84 (truncated toward zero) below 257 skips the pending block and leaves
        // $22 = 0: 514 gives 257, which runs it, and 513 gives 256, which skips it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 84u));
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 31));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 257L ? 1 : 0));
        bool small = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
        if (!small)
        {
            bool noPending = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            // The pending block runs only while sp+152 is nonzero; it clears the flag, runs
            // sub_001BDE18 with sp+224 and the sp+112 block, and then steps.
            if (!noPending)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(29) + 112);
                ctx->SetU64(31, 1888364ul);
                ctx->SetS32(21, 5308416);
                sub_001BDE18(ctx, ram);
                // sp+276 is the state and sp+280 the step counter; stepping starts only with a
                // nonzero state and a counter not above the $19 budget.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                bool idle = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(29) + 260);
                if (!idle)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                    bool overBudget = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
                    if (!overBudget)
                    {
                        // $17 = 1 and $16 = 2 hold the two state codes compared on each pass.
                        ctx->SetS32(17, 1);
                        ctx->SetS32(16, 2);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                        bool again;
                        do
                        {
                            // State 1: counter +1, then sub_001BC8A0(sp+224). On a nonzero result
                            // the word at (word at sp+224)+52 decides: 0 ends the stepping,
                            // nonzero moves the state to 2.
                            bool notStepOne = ctx->GetU64(2) != ctx->GetU64(17);
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            if (!notStepOne)
                            {
                                ctx->SetS32(2, ctx->GetS32(3) + 1);
                                ctx->SetU64(31, 1888428ul);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetU32(2));
                                sub_001BC8A0(ctx, ram);
                                bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                                if (!failed)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(0));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 52u, ctx->GetU32(16));
                                    }
                                }
                            }
                            else
                            {
                                bool notStepTwo = ctx->GetU64(2) != ctx->GetU64(16);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                                // State 2: counter +1, then sub_001BD0B8(sp+224); a nonzero result
                                // ends the stepping.
                                if (!notStepTwo)
                                {
                                    ctx->SetS32(2, ctx->GetS32(3) + 1);
                                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1888480ul);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetU32(2));
                                    sub_001BD0B8(ctx, ram);
                                    bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                                    if (!failed)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(0));
                                    }
                                }
                            }
                            // Stop when the state is 0; otherwise repeat while the counter has not
                            // passed $19 (signed). With $19 = 3 and the counter at 0, up to four
                            // steps run before the counter reaches 4 and the loop ends.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                            bool done = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u));
                            if (done)
                            {
                                break;
                            }
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                            again = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                        } while (again);
                    }
                }
                // $22 = 1 only when the pair list at sp+260..264 is empty ((end - start) >> 3 ==
                // 0); sp+152 goes back to 1.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
                ctx->SetS32(3, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(3));
                // sub_001BB550 gets the global record at 5308416+1288 and the pair list's start
                // word.
                ctx->SetS32(4, ctx->GetS32(21) + 1288);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetU64(31, 1888560ul);
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(22, ctx->GetU64(0));
                }
                sub_001BB550(ctx, ram);
                // sub_00463750 is called on the sp+228..232 range with $6 = 0; afterwards the end
                // word is reduced by the span measured before the call, which puts it back at the
                // start when the call left it unchanged.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1888584ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 456u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 456u));
                }
                else
                {
                    // Steps $3 from the returned address up to the end word in 4-byte strides with
                    // no memory access; $4 then reloads the list address.
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    bool scanning;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        scanning = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (scanning);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 456u));
                }
                ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(17));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                // The same call and end-word reduction for the range at sp+244/248.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244u));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1888684ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 460u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 460u));
                if (!atEnd)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    bool scanning;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        scanning = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (scanning);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 460u));
                }
                ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(17));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(2));
                // After a stride-8 scan, the pair list end at sp+264 is set to end - (end - start)
                // = start, and sp+276 goes back to -1.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(5) ? 1 : 0));
                bool pairsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                if (!pairsEmpty)
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    bool scanning;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(5) ? 1 : 0));
                        scanning = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                    } while (scanning);
                }
                ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(3));
                ctx->SetS32(3, -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 52u, ctx->GetU32(3));
            }
        }

        // $22 is nonzero only when the pending block ran and found no pairs; then the state word
        // +140 becomes 3 and the function returns 0 after releasing the frame lists.
        bool nothingQueued = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetS32(2, 3);
        if (!nothingQueued)
        {
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 140u, ctx->GetU32(2));
            ctx->SetU64(31, 1888856ul);
            ctx->SetS32(5, 2);
            // sub_001E0148 is called with sp+224 and 2 on each of the three closing paths.
            sub_001E0148(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                bool scanning;
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    scanning = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while (scanning);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            }
            // Each frame list with a nonzero start is passed to sub_003C0540: first sp+64, then
            // sp+48, then sp+32, the last one at the shared tail.
            bool noIndexBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            if (!noIndexBuffer)
            {
                ctx->SetU64(31, 1888924ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool rectsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!rectsEmpty)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 20);
                bool scanning;
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    scanning = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 20);
                } while (scanning);
            }
            bool noRectBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (!noRectBuffer)
            {
                ctx->SetU64(31, 1888992ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool hitsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!hitsEmpty)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 20);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 20);
                }
            }
        }
        else
        {
            // Reached when the pending block did not run or left $22 = 0; sub_001BDE18 runs again
            // with sp+224 and sp+112, followed by the same stepping loop and budget.
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 1889060ul);
            ctx->SetS32(5, ctx->GetS32(29) + 112);
            sub_001BDE18(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
            bool idle = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(29) + 260);
            if (!idle)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(17, 1);
                    ctx->SetS32(16, 2);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                    bool again;
                    do
                    {
                        bool notStepOne = ctx->GetU64(2) != ctx->GetU64(17);
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        if (!notStepOne)
                        {
                            ctx->SetS32(2, ctx->GetS32(3) + 1);
                            ctx->SetU64(31, 1889124ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetU32(2));
                            sub_001BC8A0(ctx, ram);
                            bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                            if (!failed)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(0));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 52u, ctx->GetU32(16));
                                }
                            }
                        }
                        else
                        {
                            bool notStepTwo = ctx->GetU64(2) != ctx->GetU64(16);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                            if (!notStepTwo)
                            {
                                ctx->SetS32(2, ctx->GetS32(3) + 1);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(31, 1889176ul);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetU32(2));
                                sub_001BD0B8(ctx, ram);
                                bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                                if (!failed)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(0));
                                }
                            }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                        bool done = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u));
                        if (done)
                        {
                            break;
                        }
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                        again = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                    } while (again);
                }
            }
            // sp+328 (sp+224 + 104) is a result index; when not -1 it selects a word from the
            // sp+64 index list, and that record number becomes the selected index at +84. Index 2
            // reads the word at start + 8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328u));
            ctx->SetS32(2, -1);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 84u, ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            }
            else
            {
                // Result -1: a selected index of -1 is left alone; another negative one sets +88
                // to -1; a non-negative one clears word +8 of its record when in range and sets
                // +88 to -1. In both of the latter cases +84 becomes -1.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84u));
                if (ctx->GetU64(4) == ctx->GetU64(3))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                }
                else
                {
                    if (ctx->GetS64(4) < 0L)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 88u, ctx->GetU32(2));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(2) >> 4);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(ctx->GetU32(4) << 4));
                        if (!outOfRange)
                        {
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                        }
                        ctx->SetS32(2, -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 88u, ctx->GetU32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 84u, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                }
            }
            // Pair count = (end - start) >> 3 of the list at sp+260; e.g. 24 bytes hold 3 pairs.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(17, ctx->GetS32(2) >> 3);
            bool noPairs = ctx->GetS64(17) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noPairs)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                while (true)
                {
                    // Pair i at start + i*8 is staged at sp+176..183 and appended to the list
                    // whose address came in $5 (sp+420): 8 bytes are stored and the cursor moves
                    // by 8 when it is below the limit, otherwise sub_001D11A8 gets the list, the
                    // cursor and sp+176.
                    ctx->SetS32(2, (int)(ctx->GetU32(16) << 3));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 420u));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(4));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(3) ? 1 : 0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    bool full = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(2));
                    if (!full)
                    {
                        ctx->SetS32(2, ctx->GetS32(6) + 8);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 183u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 176u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 420u));
                        ctx->SetU64(31, 1889444ul);
                        ctx->SetS32(6, ctx->GetS32(29) + 176);
                        sub_001D11A8(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(17) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                }
            }
            // With at least one pair copied the function closes with $2 = 1 and leaves +140
            // unchanged; with none it sets +140 to 3 and returns 0.
            bool noneCopied = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            if (!noneCopied)
            {
                ctx->SetU64(31, 1889476ul);
                ctx->SetS32(5, 2);
                sub_001E0148(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    bool scanning;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        scanning = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (scanning);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                }
                bool noIndexBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                if (!noIndexBuffer)
                {
                    ctx->SetU64(31, 1889548ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                bool rectsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!rectsEmpty)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 20);
                    bool scanning;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        scanning = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 20);
                    } while (scanning);
                }
                bool noRectBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                if (!noRectBuffer)
                {
                    ctx->SetU64(31, 1889616ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                bool hitsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!hitsEmpty)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 20);
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 20);
                    }
                }
                // Unlike the other closing paths, this one releases the sp+32 list itself before
                // returning 1.
                bool noHitBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!noHitBuffer)
                {
                    ctx->SetU64(31, 1889680ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, 1);
                }
                RestoreAndReturn(ctx, ram);
                return;
            }
            ctx->SetS32(2, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 140u, ctx->GetU32(2));
            ctx->SetU64(31, 1889704ul);
            ctx->SetS32(5, 2);
            sub_001E0148(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                bool scanning;
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    scanning = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while (scanning);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            }
            bool noIndexes = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            if (!noIndexes)
            {
                ctx->SetU64(31, 1889772ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool noRects = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noRects)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 20);
                bool scanning;
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    scanning = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 20);
                } while (scanning);
            }
            bool noRectStorage = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (!noRectStorage)
            {
                ctx->SetU64(31, 1889840ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool noHits = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noHits)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 20);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 20);
                }
            }
        }

        // Shared tail: $4 holds the sp+32 list start; a nonzero start goes to sub_003C0540, and $2
        // = 0 is returned.
        bool noStorage = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noStorage)
        {
            ctx->SetU64(31, 1889904ul);
            sub_003C0540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RestoreAndReturn(ctx, ram);
        return;

        // Undoes the prologue: reloads $16-$23 and $30 as 128-bit values and $31 as 64 bits from
        // the frame, pops the 640 bytes and reports the restored return address to
        // RuntimeDispatcher.OnReturn. It needs $29 at the same frame base the prologue set.
        static void RestoreAndReturn(CpuContext* ctx, byte* ram)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 480u));
            ctx->SetS32(29, ctx->GetS32(29) + 640);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
