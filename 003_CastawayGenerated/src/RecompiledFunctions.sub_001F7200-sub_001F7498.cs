using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Runs the shared checks, then finds the table item whose key word equals the second argument,
    /// reports a status through sub_001DFA00, and on success fills a stack block from the item and
    /// passes it through sub_001F7CA8, sub_002629D8 and sub_002624D0.
    /// </summary>
    public static unsafe void sub_001F7200(CpuContext* ctx, byte* ram)
    {
        // Returns before the frame is pushed, so a handled entry leaves $sp and every register
        // exactly as the caller set them.
        if (RuntimeDispatcher.CheckEntry(0x1F7200u, ctx, ram)) return;
        // 192-byte frame. $ra is saved at 96 and $s4..$s0 at 112..176, with the last slot ending
        // at 176 + 16 = 192. Bytes 0..95 hold locals: the block at 0..75, the found value at 80
        // and the owner word at 84.
        ctx->SetS32(29, ctx->GetS32(29) + -192);   // addiu $sp, $sp, -192
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));  // sq $s2, 144($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));  // sq $s4, 112($sp)
        // $s2 keeps the object pointer and $s4 the key across every call below, because the
        // argument registers are overwritten by each call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));  // move $s2, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));  // sq $s0, 176($sp)
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));  // move $s4, $a1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));  // sq $s1, 160($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));  // sq $s3, 128($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));  // sd $ra, 96($sp)
        // The word at offset 12 of the object points to a table. Each pair in it holds a signed
        // 16-bit adjustment followed by a function address, here at 96 and 100.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));  // lw $v1, 12($s2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));  // lh $a0, 96($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));  // lw $v0, 100($v1)
        var t1 = ctx->GetU32(2);  // move $t9, $v0
        ctx->SetU64(31, 0x1F7238u);  // ra = 0x1F7238
        // The callee gets the object pointer plus the sign-extended adjustment. For example, an
        // adjustment of -16 passes $s2 - 16.
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $a0, $s2, $a0
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);  // jalr $t9
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
        // This first result only chooses which status is reported, -49 or 0. Execution continues
        // on both paths.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x1F7248u);  // ra = 0x1F7248
            ctx->SetS32(5, -49);  // addiu $a1, $zero, -49
            sub_001DFA00(ctx, ram);  // jal 0x1DFA00
        }
        else
        {
            ctx->SetU64(31, 0x1F7258u);  // ra = 0x1F7258
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $a1, $zero
            sub_001DFA00(ctx, ram);  // jal 0x1DFA00
        }
        ctx->SetU64(31, 0x1F7260u);  // ra = 0x1F7260
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
        // A nonzero result from this call skips everything else and goes straight to the epilogue.
        sub_001DF9F8(ctx, ram);  // jal 0x1DF9F8
        // Reloads the caller's $s0 on the early-exit path. Every later exit repeats the reload,
        // because $s0 is overwritten on some paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));  // lq $s0, 176($sp)
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // This second call through the 96/100 pair decides the path. A zero result stops after
            // reporting -49.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));  // lw $v1, 12($s2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));  // lh $a0, 96($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));  // lw $v0, 100($v1)
            var t2 = ctx->GetU32(2);  // move $t9, $v0
            ctx->SetU64(31, 0x1F727Cu);  // ra = 0x1F727C
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $a0, $s2, $a0
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);  // jalr $t9
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                ctx->SetU64(31, 0x1F7290u);  // ra = 0x1F7290
                ctx->SetS32(5, -49);  // addiu $a1, $zero, -49
                sub_001DFA00(ctx, ram);  // jal 0x1DFA00
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));  // lq $s0, 176($sp)
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));  // lw $v1, 12($s2)
                // Uses the pair at 80/84. A zero result stops after reporting -45.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));  // lh $a0, 80($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));  // lw $v0, 84($v1)
                var t3 = ctx->GetU32(2);  // move $t9, $v0
                ctx->SetU64(31, 0x1F72A8u);  // ra = 0x1F72A8
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $a0, $s2, $a0
                RuntimeDispatcher.CallIndirect(t3, ctx, ram);  // jalr $t9
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                    ctx->SetU64(31, 0x1F72BCu);  // ra = 0x1F72BC
                    ctx->SetS32(5, -45);  // addiu $a1, $zero, -45
                    sub_001DFA00(ctx, ram);  // jal 0x1DFA00
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));  // lq $s0, 176($sp)
                }
                else
                {
                    // Offset 312 points to a header with begin at 0 and end at 4 for outer entries
                    // of 24 bytes. Each outer entry holds begin and end words for inner items of
                    // 88 bytes.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 312u));  // lw $v0, 312($s2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));  // lw $a0, 4($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $v1, 0($v0)
                    bool matched = false;
                    // With begin == end nothing is searched: matched stays false, $s3 becomes 0
                    // and -99 is reported.
                    bool emptyTable = ctx->GetU64(3) == ctx->GetU64(4);
                    // $a2 points to sp+80, which receives the matched entry's value or 0.
                    ctx->SetS32(6, ctx->GetS32(29) + 80);  // addiu $a2, $sp, 80
                    if (!emptyTable)
                    {
                        // $a0 is reused below for the inner end, so the outer end is kept in $a1
                        // for the check at the bottom of the loop.
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));  // move $a1, $a0
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $a3, 0($v1)
                        while (true)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));  // lw $v0, 4($v1)
                            // An outer entry with an empty inner range is skipped. This also
                            // guarantees the inner loop reads only from a non-empty range.
                            if (ctx->GetU64(7) == ctx->GetU64(2))
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + 24);  // addiu $v1, $v1, 24
                            }
                            else
                            {
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $a0, $v0
                                // The inner key sits at offset 12 of each 88-byte item. The third
                                // item, for example, is read at begin + 176 + 12.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));  // lw $v0, 12($a3)
                                while (true)
                                {
                                    if (ctx->GetU64(2) == ctx->GetU64(20))
                                    {
                                        // On a match $a3 still points at the matched inner item,
                                        // and $v0 takes the outer entry's word at 16. The first
                                        // match wins.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));  // lw $v0, 16($v1)
                                        matched = true;
                                        break;
                                    }
                                    ctx->SetS32(7, ctx->GetS32(7) + 88);  // addiu $a3, $a3, 88
                                    if (ctx->GetU64(7) == ctx->GetU64(4))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));  // lw $v0, 12($a3)
                                }
                                if (matched)
                                {
                                    break;
                                }
                                ctx->SetS32(3, ctx->GetS32(3) + 24);  // addiu $v1, $v1, 24
                            }
                            // The end test runs after the advance, so each outer entry is visited
                            // once.
                            if (ctx->GetU64(3) == ctx->GetU64(5))
                            {
                                break;
                            }
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $a3, 0($v1)
                        }
                    }
                    if (matched)
                    {
                        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));  // move $s3, $a3
                        // sp+80 now holds the outer entry's word at 16, or 0 when nothing matched.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));  // sw $v0, 0($a2)
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));  // sw $zero, 0($a2)
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));  // move $s3, $zero
                    }
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                    // No matching item: -99 is reported and nothing else in the table or stack
                    // block is written.
                    if (ctx->GetU64(19) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x1F733Cu);  // ra = 0x1F733C
                        ctx->SetS32(5, -99);  // addiu $a1, $zero, -99
                        sub_001DFA00(ctx, ram);  // jal 0x1DFA00
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));  // lq $s0, 176($sp)
                    }
                    else
                    {
                        ctx->SetU64(31, 0x1F734Cu);  // ra = 0x1F734C
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $a1, $zero
                        sub_001DFA00(ctx, ram);  // jal 0x1DFA00
                        // A zero key pointer gives an owner word of 0 instead of a read through
                        // it.
                        bool noOwner = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // move $v1, $zero
                        if (!noOwner)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));  // lw $v1, 0($s4)
                        }
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $a2, 0($s3)
                        ctx->SetS32(2, -1);  // addiu $v0, $zero, -1
                        // An item whose first word is -1 takes the branch that calls sub_001F7998
                        // directly, without sub_0024D1E8 or sub_0024D168.
                        bool unassigned = ctx->GetU64(6) == ctx->GetU64(2);
                        // The owner word is kept at sp+84 because $v1 does not survive calls. Its
                        // address is also passed as $a2 at 242.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, (uint)ctx->GetU32(3));  // sw $v1, 84($sp)
                        if (!unassigned)
                        {
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                            ctx->SetU64(31, 0x1F7374u);  // ra = 0x1F7374
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move $a1, $sp
                            sub_0024D1E8(ctx, ram);  // jal 0x24D1E8
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));  // lw $v1, 84($sp)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));  // lw $v0, 4($sp)
                            // Compares the word at sp+4 with the owner word plus 76. For example,
                            // an owner word of 0x1000 is compared against 0x104C. Only a mismatch
                            // runs the two calls below.
                            ctx->SetS32(3, ctx->GetS32(3) + 76);  // addiu $v1, $v1, 76
                            bool sameEntry = ctx->GetU64(2) == ctx->GetU64(3);
                            // sp+80 is read into $v1 for the store at 204, and read again after
                            // each call because calls clobber $v1.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));  // lw $v1, 80($sp)
                            if (!sameEntry)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $a1, 0($s3)
                                ctx->SetU64(31, 0x1F7394u);  // ra = 0x1F7394
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                                sub_0024D168(ctx, ram);  // jal 0x24D168
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));  // lw $a2, 84($sp)
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move $a1, $sp
                                ctx->SetU64(31, 0x1F73A8u);  // ra = 0x1F73A8
                                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));  // move $a3, $s3
                                sub_001F7998(ctx, ram);  // jal 0x1F7998
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));  // lw $v1, 80($sp)
                            }
                        }
                        else
                        {
                            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));  // move $a2, $v1
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move $a1, $sp
                            ctx->SetU64(31, 0x1F73C4u);  // ra = 0x1F73C4
                            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));  // move $a3, $s3
                            sub_001F7998(ctx, ram);  // jal 0x1F7998
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));  // lw $v1, 80($sp)
                        }
                        // $s1 = item + 16 survives both calls below and is their argument.
                        ctx->SetS32(17, ctx->GetS32(19) + 16);  // addiu $s1, $s3, 16
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $a0, $s1
                        // Stack block layout: the word at 0 comes from sp+80, the halves at 8 and
                        // 10 come from item+4 and item+8, and bytes from 12 on are filled at 219.
                        // The block is passed as $a1 at 225.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU32(3));  // sw $v1, 0($sp)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4u));  // lhu $v0, 4($s3)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, (ushort)ctx->GetU32(2));  // sh $v0, 8($sp)
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 8u));  // lhu $v1, 8($s3)
                        ctx->SetU64(31, 0x1F73E8u);  // ra = 0x1F73E8
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 10u, (ushort)ctx->GetU32(3));  // sh $v1, 10($sp)
                        sub_00262BB0(ctx, ram);  // jal 0x262BB0
                        ctx->SetS32(16, ctx->GetS32(29) + 12);  // addiu $s0, $sp, 12
                        ctx->SetU64(31, 0x1F73F4u);  // ra = 0x1F73F4
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $a0, $s1
                        sub_00262CD8(ctx, ram);  // jal 0x262CD8
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $a0, $s0
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // move $a1, $v0
                        ctx->SetU64(31, 0x1F7404u);  // ra = 0x1F7404
                        // Limits the copy into sp+12 to 63 bytes.
                        ctx->SetS32(6, 63);  // addiu $a2, $zero, 63
                        sub_0047CD78(ctx, ram);  // jal 0x47CD78
                        // 12 + 63 = 75, so the byte just after the 63-byte area is zeroed after
                        // the copy.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 75u, (byte)ctx->GetU32(0));  // sb $zero, 75($sp)
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move $a1, $sp
                        ctx->SetU64(31, 0x1F7418u);  // ra = 0x1F7418
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $a2, 0($s3)
                        // $a2 is the item's first word.
                        sub_001F7CA8(ctx, ram);  // jal 0x1F7CA8
                        bool updateEntry = false;
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                        // Only a zero result continues the chain. A nonzero one becomes the
                        // reported status at 261.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $a1, 0($s3)
                            // $s0 = object + 16 is callee-saved, so the same value reaches
                            // sub_002607D8 at 254.
                            ctx->SetS32(16, ctx->GetS32(18) + 16);  // addiu $s0, $s2, 16
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $a0, $s0
                            ctx->SetU64(31, 0x1F7434u);  // ra = 0x1F7434
                            // Passes the item's first word plus 76.
                            ctx->SetS32(5, ctx->GetS32(5) + 76);  // addiu $a1, $a1, 76
                            sub_002629D8(ctx, ram);  // jal 0x2629D8
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));  // lw $a1, 4($s4)
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $a0, $s0
                                ctx->SetU64(31, 0x1F744Cu);  // ra = 0x1F744C
                                ctx->SetS32(6, ctx->GetS32(29) + 84);  // addiu $a2, $sp, 84
                                sub_002624D0(ctx, ram);  // jal 0x2624D0
                                // updateEntry is true only when sub_001F7CA8, sub_002629D8 and
                                // sub_002624D0 all returned 0.
                                updateEntry = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                            }
                        }
                        if (updateEntry)
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 8u));  // lhu $v0, 8($s3)
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $a0, $s0
                            ctx->SetU64(31, 0x1F7474u);  // ra = 0x1F7474
                            // Copies the half at item+8 into item+10 before sub_002607D8 runs.
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 10u, (ushort)ctx->GetU32(2));  // sh $v0, 10($s3)
                            sub_002607D8(ctx, ram);  // jal 0x2607D8
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));  // lq $s0, 176($sp)
                        }
                        else
                        {
                            ctx->SetU64(31, 0x1F745Cu);  // ra = 0x1F745C
                            // The status reported is the nonzero result of whichever call ended
                            // the chain.
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // move $a1, $v0
                            sub_001DFA00(ctx, ram);  // jal 0x1DFA00
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));  // lq $s0, 176($sp)
                        }
                    }
                }
            }
        }
        // Epilogue. The saved registers are read through $sp, so the frame is released only after
        // them.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));  // lq $s1, 160($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));  // lq $s2, 144($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));  // lq $s3, 128($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));  // lq $s4, 112($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));  // ld $ra, 96($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 192);  // addiu $sp, $sp, 192
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
    }

    /// <summary>
    /// Same checks and table search as sub_001F7200, keyed on the second argument. A found item
    /// goes to sub_0024D0D8 and then sub_001F5620. Both found and not-found end in sub_002607D8.
    /// </summary>
    public static unsafe void sub_001F7498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1F7498u, ctx, ram)) return;
        // 80-byte frame. $ra is at 16, $s2..$s0 at 32..64, and the found value at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) + -80);   // addiu $sp, $sp, -80
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));  // sq $s0, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));  // sq $s1, 48($sp)
        // $s0 holds the key until the search, then the matched item pointer or 0.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // move $s0, $a1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));  // sq $s2, 32($sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move $s1, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));  // sd $ra, 16($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));  // lw $v1, 12($s1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));  // lh $a0, 96($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));  // lw $v0, 100($v1)
        var t1 = ctx->GetU32(2);  // move $t9, $v0
        ctx->SetU64(31, 0x1F74C8u);  // ra = 0x1F74C8
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));  // addu $a0, $s1, $a0
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);  // jalr $t9
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $a0, $s1
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x1F74D8u);  // ra = 0x1F74D8
            ctx->SetS32(5, -49);  // addiu $a1, $zero, -49
            sub_001DFA00(ctx, ram);  // jal 0x1DFA00
        }
        else
        {
            ctx->SetU64(31, 0x1F74E8u);  // ra = 0x1F74E8
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $a1, $zero
            sub_001DFA00(ctx, ram);  // jal 0x1DFA00
        }
        ctx->SetU64(31, 0x1F74F0u);  // ra = 0x1F74F0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $a0, $s1
        sub_001DF9F8(ctx, ram);  // jal 0x1DF9F8
        // The sense is reversed here. Only a zero result continues.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq $s0, 64($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));  // lw $v1, 12($s1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));  // lh $a0, 80($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));  // lw $v0, 84($v1)
            var t2 = ctx->GetU32(2);  // move $t9, $v0
            ctx->SetU64(31, 0x1F750Cu);  // ra = 0x1F750C
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));  // addu $a0, $s1, $a0
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);  // jalr $t9
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $a0, $s1
                ctx->SetU64(31, 0x1F7520u);  // ra = 0x1F7520
                ctx->SetS32(5, -45);  // addiu $a1, $zero, -45
                sub_001DFA00(ctx, ram);  // jal 0x1DFA00
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq $s0, 64($sp)
            }
            else
            {
                // Same layout as the search in sub_001F7200. $a3 = sp receives the outer entry's
                // word at 16, or 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));  // lw $v0, 312($s1)
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));  // move $a3, $sp
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));  // lw $a0, 4($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $v1, 0($v0)
                bool matched = false;
                bool emptyTable = ctx->GetU64(3) == ctx->GetU64(4);
                // $s2 = object + 16 is set before the search so that it is ready for the call at
                // 421 on every path that reaches it.
                ctx->SetS32(18, ctx->GetS32(17) + 16);  // addiu $s2, $s1, 16
                if (!emptyTable)
                {
                    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // move $a2, $a0
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $a1, 0($v1)
                    while (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));  // lw $v0, 4($v1)
                        // Skips outer entries with empty inner ranges, so the inner loop reads
                        // only from non-empty ranges.
                        if (ctx->GetU64(5) == ctx->GetU64(2))
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 24);  // addiu $v1, $v1, 24
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $a0, $v0
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));  // lw $v0, 12($a1)
                            while (true)
                            {
                                if (ctx->GetU64(2) == ctx->GetU64(16))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));  // lw $v0, 16($v1)
                                    matched = true;
                                    break;
                                }
                                ctx->SetS32(5, ctx->GetS32(5) + 88);  // addiu $a1, $a1, 88
                                if (ctx->GetU64(5) == ctx->GetU64(4))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));  // lw $v0, 12($a1)
                            }
                            if (matched)
                            {
                                break;
                            }
                            ctx->SetS32(3, ctx->GetS32(3) + 24);  // addiu $v1, $v1, 24
                        }
                        // The outer end is kept in $a2, because $a0 holds the inner end during the
                        // scan.
                        if (ctx->GetU64(3) == ctx->GetU64(6))
                        {
                            break;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $a1, 0($v1)
                    }
                }
                if (matched)
                {
                    // From here $s0 is the matched item, not the key.
                    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // move $s0, $a1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));  // sw $v0, 0($a3)
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));  // sw $zero, 0($a3)
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // move $s0, $zero
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $a0, $s1
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x1F75A4u);  // ra = 0x1F75A4
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move $a1, $s0
                    sub_0024D0D8(ctx, ram);  // jal 0x24D0D8
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $a0, $s1
                    // A nonzero result is reported as the status. Zero passes the header word at
                    // 312 and the item to sub_001F5620.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x1F75B4u);  // ra = 0x1F75B4
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // move $a1, $v0
                        sub_001DFA00(ctx, ram);  // jal 0x1DFA00
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));  // lw $a0, 312($s1)
                        ctx->SetU64(31, 0x1F75C8u);  // ra = 0x1F75C8
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move $a1, $s0
                        sub_001F5620(ctx, ram);  // jal 0x1F5620
                    }
                }
                else
                {
                    // No matching item: -99 is reported.
                    ctx->SetU64(31, 0x1F75D8u);  // ra = 0x1F75D8
                    ctx->SetS32(5, -99);  // addiu $a1, $zero, -99
                    sub_001DFA00(ctx, ram);  // jal 0x1DFA00
                }
                // Runs after both the found and not-found paths, but not after the earlier exits.
                ctx->SetU64(31, 0x1F75E0u);  // ra = 0x1F75E0
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $a0, $s2
                sub_002607D8(ctx, ram);  // jal 0x2607D8
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq $s0, 64($sp)
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq $s1, 48($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq $s2, 32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));  // ld $ra, 16($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80);  // addiu $sp, $sp, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
    }
}
