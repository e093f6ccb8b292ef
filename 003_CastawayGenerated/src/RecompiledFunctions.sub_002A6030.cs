using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>Entry: 0x002A6030, End: 0x002A6234</summary>
    public static unsafe void sub_002A6030(CpuContext* ctx, byte* ram)
    {
        // Fills a table of at most ten 16-byte entries for the object in a0. The source is an
        // array in a1 of 12-byte records, the count is in a2, and a3 goes only to the sub_002BD178
        // call for entry 0. Object fields: 0x94 points to the entries, 0x98 holds the count, 0x90
        // and 0x9C are zeroed, 0xA0 is set, and 0xA4 gates the one-time sequence.
        if (RuntimeDispatcher.CheckEntry(0x002A6030, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0xa0); // addiu $sp, $sp, -0xa0
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x90, ctx->GetVec(16)); // sq $s0, 0x90($sp)
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x80, ctx->GetVec(17)); // sq $s1, 0x80($sp)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s0, $a1, $zero
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x50, ctx->GetVec(20)); // sq $s4, 0x50($sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s1, $a0, $zero
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x20, ctx->GetVec(23)); // sq $s7, 0x20($sp)
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0)); // addu $s4, $a2, $zero
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x70, ctx->GetVec(18)); // sq $s2, 0x70($sp)
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0)); // addu $s7, $a3, $zero
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x60, ctx->GetVec(19)); // sq $s3, 0x60($sp)
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x40, ctx->GetVec(21)); // sq $s5, 0x40($sp)
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x30, ctx->GetVec(22)); // sq $s6, 0x30($sp)
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x10, ctx->GetVec(30)); // sq $fp, 0x10($sp)
        bool labelTaken0;
        // A count of zero or less skips everything and touches no field.
        labelTaken0 = ctx->GetS64(20) <= 0L;
        Ps2Memory.Write64(ctx ,ram, ctx->GetU32(29) + 0x00, ctx->GetU64(31)); // sd $ra, 0($sp)
        if (!labelTaken0)
        {
            // Clamps the count to 10: 15 becomes 10, 7 stays 7. s4 is set to 10 first and replaced
            // by a2 only when a2 < 11.
            ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 11L ? 1 : 0)); // slti $v0, $s4, 0xb
            ctx->SetS32(20, 10); // addiu $s4, $zero, 10
            ctx->SetU64(31, 0x2A6080); // jal 0x002A6080
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(20, ctx->GetU64(6)); // or $s4, $a2, $zero
            }
            // Gets the incoming a0..a3 unchanged, including the unclamped a2.
            sub_002A5568(ctx, ram);
            Ps2Memory.Write32(ctx ,ram, ctx->GetU32(17) + 0x98, ctx->GetU32(20)); // sw $s4, 0x98($s1)
            ctx->SetS32(4, (int)ctx->GetU32(20) << 4); // sll $a0, $s4, 4
            Ps2Memory.Write32(ctx ,ram, ctx->GetU32(17) + 0x90, ctx->GetU32(0)); // sw $zero, 0x90($s1)
            // The argument is 16 per entry plus 16 for a header: 10 entries give 10*16 + 16 = 176
            // (0xB0).
            ctx->SetS32(4, ctx->GetS32(4) + 0x10); // addiu $a0, $a0, 0x10
            ctx->SetU64(31, 0x2A6098); // jal 0x002A6098
            Ps2Memory.Write32(ctx ,ram, ctx->GetU32(17) + 0x9C, ctx->GetU32(0)); // sw $zero, 0x9C($s1)
            sub_003C0418(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(2) + 0x10); // addiu $a0, $v0, 0x10
            // Header word 0 holds the count. Entries start 0x10 past the returned address.
            Ps2Memory.Write32(ctx ,ram, ctx->GetU32(2) + 0x00, ctx->GetU32(20)); // sw $s4, 0($v0)
            ctx->SetS32(3, ctx->GetS32(20) + -1); // addiu $v1, $s4, -1
            bool labelTaken1;
            labelTaken1 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // addu $v0, $a0, $zero
            // Clears words +0, +4 and +8 of each entry. v1 runs from count-1 down to -1, so
            // exactly count entries are cleared. Word +0xC is left to the fill loop, which always
            // writes it.
            if (!labelTaken1)
            {
                ctx->SetS32(5, -1); // addiu $a1, $zero, -1
                bool labelTaken2;
                do
                {
                    Ps2Memory.Write32(ctx ,ram, ctx->GetU32(2) + 0x00, ctx->GetU32(0)); // sw $zero, 0($v0)
                    ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu $v1, $v1, -1
                    Ps2Memory.Write32(ctx ,ram, ctx->GetU32(2) + 0x04, ctx->GetU32(0)); // sw $zero, 4($v0)
                    Ps2Memory.Write32(ctx ,ram, ctx->GetU32(2) + 0x08, ctx->GetU32(0)); // sw $zero, 8($v0)
                    labelTaken2 = ctx->GetU64(3) != ctx->GetU64(5);
                    ctx->SetS32(2, ctx->GetS32(2) + 0x10); // addiu $v0, $v0, 0x10
                } while (labelTaken2);
            }
            // 0x94 points at entry 0, not the block start, so the header count sits 0x10 before
            // it.
            Ps2Memory.Write32(ctx ,ram, ctx->GetU32(17) + 0x94, ctx->GetU32(4)); // sw $a0, 0x94($s1)
            bool labelTaken3;
            labelTaken3 = ctx->GetS64(20) <= 0L;
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0)); // addu $s3, $zero, $zero
            if (!labelTaken3)
            {
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0)); // addu $s2, $s0, $zero
                // Per pass, s3 is the index, s5 is index*16 into the table, and s2 is the source
                // record (12 bytes further each pass). fp holds the 0x4A0000 base for the fallback
                // word at -0x67FC.
                ctx->SetS32(30, 0x4a0000); // lui $fp, 0x4a0000
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0)); // addu $s5, $zero, $zero
                bool labelTaken6;
                do
                {
                    bool labelTaken4;
                    // Entry 0 passes a3 to sub_002BD178 and later entries pass 2. The result goes
                    // to entry +0xC either way.
                    labelTaken4 = ctx->GetU64(19) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
                    if (!labelTaken4)
                    {
                        ctx->SetU64(31, 0x2A60F0); // jal 0x002A60F0
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0)); // addu $a1, $s7, $zero
                        sub_002BD178(ctx, ram);
                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0)); // addu $s6, $zero, $zero
                        // The table base is read again from 0x94 after each call because v0 and v1
                        // do not survive calls.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0x94)); // lw $v1, 0x94($s1)
                    }
                    else
                    {
                        ctx->SetU64(31, 0x2A6104); // jal 0x002A6104
                        ctx->SetS32(5, 2); // addiu $a1, $zero, 2
                        sub_002BD178(ctx, ram);
                        ctx->SetS32(22, (int)ctx->GetU32(19) << 4); // sll $s6, $s3, 4
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0x94)); // lw $v1, 0x94($s1)
                        ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3)); // addu $v1, $s5, $v1
                    }
                    Ps2Memory.Write32(ctx ,ram, ctx->GetU32(3) + 0x0C, ctx->GetU32(2)); // sw $v0, 0xc($v1)
                    // Entry +0 receives the result of sub_00344028, called with one more than
                    // sub_0047CA6C's result for the source record's first word. sub_0047C954 is
                    // then called with that result and the same word.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(18))); // lw $s0, 0($s2)
                    ctx->SetU64(31, 0x2A6120); // jal 0x002A6120
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(31, 0x2A6128); // jal 0x002A6128
                    ctx->SetS32(4, ctx->GetS32(2) + 1); // addiu $a0, $v0, 1
                    sub_00344028(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0x94)); // lw $v1, 0x94($s1)
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a1, $s0, $zero
                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3)); // addu $v1, $s5, $v1
                    Ps2Memory.Write32(ctx ,ram, ctx->GetU32(3) + 0x00, ctx->GetU32(2)); // sw $v0, 0($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0x94)); // lw $v0, 0x94($s1)
                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2)); // addu $v0, $s5, $v0
                    ctx->SetU64(31, 0x2A6148); // jal 0x002A6148
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(2))); // lw $a0, 0($v0)
                    sub_0047C954(ctx, ram);
                    ctx->SetU64(31, 0x2A6150); // jal 0x002A6150
                    // Entry +4 receives sub_00344028's result for the fixed argument 0x28 (40).
                    ctx->SetS32(4, 0x28); // addiu $a0, $zero, 0x28
                    sub_00344028(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0x94)); // lw $v1, 0x94($s1)
                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3)); // addu $v1, $s5, $v1
                    Ps2Memory.Write32(ctx ,ram, ctx->GetU32(3) + 0x04, ctx->GetU32(2)); // sw $v0, 4($v1)
                    ctx->SetU64(31, 0x2A6164); // jal 0x002A6164
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(18) + 4)); // lw $a0, 4($s2)
                    sub_003DFC40(ctx, ram);
                    // Unsigned compare. If sub_003DFC40's result for source +4 is below 19, source
                    // +4 becomes sub_003DFCA0's second argument; otherwise the word at 0x499804
                    // (0x4A0000 - 0x67FC) does. Entry +4 is the first argument in both cases.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 19UL ? 1 : 0)); // sltiu $v0, $v0, 0x13
                    bool labelTaken5;
                    labelTaken5 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0x94)); // lw $v0, 0x94($s1)
                    if (!labelTaken5)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(18) + 4)); // lw $a1, 4($s2)
                        // s6 equals s5 here (index*16), so this addresses the same entry.
                        ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(2)); // addu $v0, $s6, $v0
                        ctx->SetU64(31, 0x2A6180); // jal 0x002A6180
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(2) + 4)); // lw $a0, 4($v0)
                        sub_003DFCA0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0x94)); // lw $v0, 0x94($s1)
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(30) - 0x67FC)); // lw $a1, -0x67fc($fp)
                        ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(2)); // addu $v0, $s6, $v0
                        ctx->SetU64(31, 0x2A6198); // jal 0x002A6198
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(2) + 4)); // lw $a0, 4($v0)
                        sub_003DFCA0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0x94)); // lw $v0, 0x94($s1)
                    }
                    ctx->SetS32(19, ctx->GetS32(19) + 1); // addiu $s3, $s3, 1
                    // Entry +8 takes source +8 as is. The loop continues while the index is below
                    // the clamped count.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(18) + 8)); // lw $v1, 8($s2)
                    ctx->SetU64(4, (ulong)(ctx->GetS64(19) < ctx->GetS64(20) ? 1 : 0)); // slt $a0, $s3, $s4
                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2)); // addu $v0, $s5, $v0
                    ctx->SetS32(18, ctx->GetS32(18) + 12); // addiu $s2, $s2, 0xc
                    Ps2Memory.Write32(ctx ,ram, ctx->GetU32(2) + 0x08, ctx->GetU32(3)); // sw $v1, 8($v0)
                    labelTaken6 = ctx->GetU64(4) != ctx->GetU64(0);
                    ctx->SetS32(21, ctx->GetS32(21) + 0x10); // addiu $s5, $s5, 0x10
                } while (labelTaken6);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0x94)); // lw $v1, 0x94($s1)
            ctx->SetS32(2, 0x4a0000); // lui $v0, 0x4a0000
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(17) + 0xA4)); // lw $a1, 0xa4($s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(3) + 0x4)); // lw $a0, 4($v1)
            bool labelTaken7;
            labelTaken7 = ctx->GetU64(5) != ctx->GetU64(0);
            // Entry 0's +4 word is stored to 0x499800 (0x4A0000 - 0x6800) on every call with a
            // positive count, whether or not 0xA4 is set.
            Ps2Memory.Write32(ctx ,ram, ctx->GetU32(2) - 0x6800, ctx->GetU32(4)); // sw $a0, -0x6800($v0)
            // 0xA4 is set to 1 at the end of this block, so the two calls run only while 0xA4 is
            // still zero.
            if (!labelTaken7)
            {
                ctx->SetS32(2, 0x510000); // lui $v0, 0x510000
                ctx->SetS32(5, 0x17); // addiu $a1, $zero, 0x17
                ctx->SetU64(31, 0x2A61E4); // jal 0x002A61E4
                // a0 is the word at 0x514F20 and a1 = 0x17.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(2) + 0x4F20)); // lw $a0, 0x4f20($v0)
                sub_00277070(ctx, ram);
                // lui plus ori give a0 = 0x649E20F6, which is passed as is.
                ctx->SetS32(4, 0x649E0000); // lui $a0, 0x649e
                ctx->SetU64(31, 0x2A61F0); // jal 0x002A61F0
                ctx->SetU64(4, ctx->GetU64(4) | 0x20f6); // ori $a0, $a0, 0x20f6
                sub_002E90C0(ctx, ram);
                ctx->SetS32(3, 1); // addiu $v1, $zero, 1
                Ps2Memory.Write32(ctx ,ram, ctx->GetU32(17) + 0xA4, ctx->GetU32(3)); // sw $v1, 0xa4($s1)
            }
            // 0xA0 is set to 1 whenever a positive count was given.
            ctx->SetS32(2, 1); // addiu $v0, $zero, 1
            Ps2Memory.Write32(ctx ,ram, ctx->GetU32(17) + 0xA0, ctx->GetU32(2)); // sw $v0, 0xa0($s1)
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x90)); // lq $s0, 0x90($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x80)); // lq $s1, 0x80($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x70)); // lq $s2, 0x70($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x60)); // lq $s3, 0x60($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x50)); // lq $s4, 0x50($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x40)); // lq $s5, 0x40($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x30)); // lq $s6, 0x30($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x20)); // lq $s7, 0x20($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x10)); // lq $fp, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx ,ram, ctx->GetU32(29) + 0x00)); // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 0xa0); // addiu $sp, $sp, 0xa0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
