/*
 * Two guest routines run as C# over a CpuContext register file and a flat guest RAM buffer, using
 * MIPS-style registers: $4-$6 carry arguments, $2 the result, $29 the stack pointer and $31 the
 * return address. sub_00260350 scans a string backward for the last '/' or '\\' and then for the
 * last '.' after it. It turns those two indices into start offsets and counts for helper calls
 * that fill the objects passed in $5 and $6. sub_002604E0 intersects two four-int rectangles into
 * a third and returns 1 when they overlap, 0 otherwise. Each method begins with
 * RuntimeDispatcher.CheckEntry and returns at once when it reports true, and each ends by passing
 * $31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Takes the string object in $4 and output objects in $5 and $6, and copies them into saved
/// registers $17, $23 and $22, because every helper call reuses $4-$6 for its own arguments.
/// </summary>
public static unsafe void sub_00260350(CpuContext* ctx, byte* ram) // 0x00260350
{
    // 2491216 is this method's own address, 0x00260350, written in decimal.
    if (RuntimeDispatcher.CheckEntry(2491216, ctx, ram)) return;

    // Reserves a 704-byte frame: scratch buffers at sp+0 and sp+272, then saved registers from
    // sp+544 up to sp+688+16 = 704.
    ctx->SetS32(29, unchecked(ctx->GetS32(29) + -704));
    // Callee-saved registers are stored as full 128-bit values with sq so their upper halves are
    // kept too; the same offsets are reloaded at the end.
    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 672), ctx->GetVec(17)); // sq $17, 0x2A0($29)
    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 592), ctx->GetVec(22)); // sq $22, 0x250($29)
    // Adding $0, which reads as zero, makes this a plain copy; every "move" below uses the same
    // idiom.
    ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // move $17, $4
    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 576), ctx->GetVec(23)); // sq $23, 0x240($29)
    ctx->SetU64(22, unchecked(ctx->GetU64(6) + ctx->GetU64(0))); // move $22, $6
    ctx->SetU64(23, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); // move $23, $5
    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 688), ctx->GetVec(16)); // sq $16, 0x2B0($29)
    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 656), ctx->GetVec(18)); // sq $18, 0x290($29)
    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // move $4, $29
    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 640), ctx->GetVec(19)); // sq $19, 0x280($29)
    ctx->SetU64(5, unchecked(ctx->GetU64(29) | 8UL)); // ori $5, $29, 8
    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 624), ctx->GetVec(20)); // sq $20, 0x270($29)
    // First scratch buffer setup: $4 is sp, $5 is sp with bit 3 set (sp+8 when that bit is clear)
    // and $6 is 260; 8+260 = 268 bytes fit inside the 272-byte slot before the second buffer.
    ctx->SetS32(6, 260); // addiu $6, $0, 0x104
    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 608), ctx->GetVec(21)); // sq $21, 0x260($29)
    // 92 and 47 are the ASCII codes of backslash and slash, tested against each character in the
    // first backward scan.
    ctx->SetS32(20, 92); // addiu $20, $0, 0x5C
    Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 560), ctx->GetVec(30)); // sq $30, 0x230($29)
    ctx->SetS32(18, 47); // addiu $18, $0, 0x2F
    Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 544), ctx->GetU64(31)); // sd $31, 0x220($29)
    // $31 is loaded with a guest return address before each helper call, as a jal would do.
    ctx->SetU64(31, 2491300UL);
    // -1 is the separator index kept when no separator exists, so the later "+1" offsets start at
    // index 0.
    ctx->SetS32(19, -1); // addiu $19, $0, -1
    sub_00262B80(ctx, ram);
    // Second scratch buffer at sp+272, set up the same way as the first.
    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 272)); // addiu $4, $29, 0x110
    ctx->SetS32(5, unchecked(ctx->GetS32(29) + 280)); // addiu $5, $29, 0x118
    ctx->SetU64(31, 2491316UL);
    ctx->SetS32(6, 260); // addiu $6, $0, 0x104
    sub_00262B80(ctx, ram);
    ctx->SetU64(21, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // move $21, $29
    ctx->SetU64(31, 2491328UL);
    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // move $4, $17
    sub_00262BB0(ctx, ram);
    // The sub_00262BB0 result minus one is the last index, so it acts as the length; a result of 0
    // gives $16 = -1, the scan ends at once, and no separator is recorded.
    ctx->SetS32(16, unchecked(ctx->GetS32(2) + -1));
    ctx->SetS32(30, unchecked(ctx->GetS32(29) + 272)); // addiu $30, $29, 0x110
    bool separatorFound = false;
    // Walks indices from the end toward 0; sub_00262FE0(string, index) returns the character in
    // $2, fetched once for each separator test.
    while (true)
    {
        // The test uses all 64 bits of $16; stepping down past index 0 gives -1 and ends the scan.
        bool pastStart = ctx->GetS64(16) < 0L;
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // move $4, $17
        if (pastStart)
        {
            break;
        }
        ctx->SetU64(31, 2491352UL);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // move $5, $16
        sub_00262FE0(ctx, ram);
        bool isBackslash = ctx->GetU64(2) == ctx->GetU64(20);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // move $4, $17
        if (isBackslash)
        {
            separatorFound = true;
            break;
        }
        ctx->SetU64(31, 2491368UL);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // move $5, $16
        sub_00262FE0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(18))
        {
            separatorFound = true;
            break;
        }
        // addiu $16, $16, -0x1
        ctx->SetS32(16, unchecked(ctx->GetS32(16) + -1));
    }
    if (separatorFound)
    {
        // $19 becomes the index of the last separator; without one it stays -1.
        ctx->SetU64(19, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // move $19, $16
    }
    ctx->SetU64(31, 2491388UL);
    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // move $4, $17
    sub_00262BB0(ctx, ram);
    // $18 defaults to the length, so when no dot is found the middle range runs to the end of the
    // string.
    ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // move $18, $2
    ctx->SetS32(16, unchecked(ctx->GetS32(18) + -1));
    // $20 = separator index + 1, the number of characters from index 0 through the separator.
    ctx->SetS32(20, unchecked(ctx->GetS32(19) + 1));
    bool dotFound = false;
    // The second scan stops once the index reaches $19, so dots at or before the separator are
    // ignored, while a dot just after it still counts. Example: for "a/b.c", $19 = 1 and the scan
    // sees index 4 'c' and then index 3 '.', so $18 = 3.
    while (true)
    {
        // slt $2, $19, $16
        ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(16) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            break;
        }
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // move $4, $17
        ctx->SetU64(31, 2491424UL);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // move $5, $16
        sub_00262FE0(ctx, ram);
        ctx->SetS32(3, 46); // addiu $3, $0, 0x2E
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            dotFound = true;
            break;
        }
        // addiu $16, $16, -0x1
        ctx->SetS32(16, unchecked(ctx->GetS32(16) + -1));
    }
    if (dotFound)
    {
        ctx->SetU64(18, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // move $18, $16
    }
    ctx->SetU64(31, 2491448UL);
    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0))); // move $4, $21
    // The first buffer ($21 = sp) is passed to sub_00262BD0, then to sub_00262DC0 with the string
    // and the count $20 (2 for "a/b.c").
    sub_00262BD0(ctx, ram);
    ctx->SetU64(6, unchecked(ctx->GetU64(20) + ctx->GetU64(0))); // move $6, $20
    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // move $5, $17
    ctx->SetU64(31, 2491464UL);
    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0))); // move $4, $21
    sub_00262DC0(ctx, ram);
    ctx->SetU64(31, 2491472UL);
    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 272)); // addiu $4, $29, 0x110
    sub_00262BD0(ctx, ram);
    ctx->SetU64(31, 2491480UL);
    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // move $4, $17
    // sub_00262CD8 on the string returns a base in $2; the start becomes base + $19 + 1 and the
    // count $18 - $19 - 1. For "a/b.c" this gives base + 2 and count 1; with no separator it gives
    // base and count $18.
    sub_00262CD8(ctx, ram);
    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(19)));
    ctx->SetS32(6, unchecked(ctx->GetS32(18) - ctx->GetS32(19)));
    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 272)); // addiu $4, $29, 0x110
    ctx->SetS32(5, unchecked(ctx->GetS32(2) + 1));
    ctx->SetU64(31, 2491504UL);
    ctx->SetS32(6, unchecked(ctx->GetS32(6) + -1));
    sub_00262BE0(ctx, ram);
    ctx->SetU64(31, 2491512UL);
    ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0))); // move $4, $22
    sub_00262BD0(ctx, ram);
    ctx->SetU64(31, 2491520UL);
    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // move $4, $17
    sub_00262CD8(ctx, ram);
    // The object in $22 gets the text from base + $18, which is the dot, or base + length when
    // there is no dot, with count -1.
    ctx->SetS32(5, unchecked(ctx->GetS32(2) + ctx->GetS32(18)));
    ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0))); // move $4, $22
    ctx->SetU64(31, 2491536UL);
    ctx->SetS32(6, -1);
    sub_00262BE0(ctx, ram);
    // The object in $23 gets the first buffer through sub_00262D98 and then the second buffer ($30
    // = sp+272) through sub_00262DC0 with count -1.
    ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0))); // move $4, $23
    ctx->SetU64(31, 2491548UL);
    ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // move $5, $29
    sub_00262D98(ctx, ram);
    ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0))); // move $4, $23
    ctx->SetU64(5, unchecked(ctx->GetU64(30) + ctx->GetU64(0))); // move $5, $30
    ctx->SetU64(31, 2491564UL);
    ctx->SetS32(6, -1);
    sub_00262DC0(ctx, ram);
    // Restores every saved register from its slot and releases the 704-byte frame before returning
    // through $31.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 688))); // lq $16, 0x2B0($29)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 672))); // lq $17, 0x2A0($29)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 656))); // lq $18, 0x290($29)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 640))); // lq $19, 0x280($29)
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 624))); // lq $20, 0x270($29)
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 608))); // lq $21, 0x260($29)
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 592))); // lq $22, 0x250($29)
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 576))); // lq $23, 0x240($29)
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 560))); // lq $30, 0x230($29)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 544))); // ld $31, 0x220($29)
    ctx->SetS32(29, unchecked(ctx->GetS32(29) + 704));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Rectangles hold four signed 32-bit fields ($5 = A, $6 = B, output at $4): +0 and +8 bound one
/// axis, +4 and +12 the other. A rectangle is empty unless +0 &lt; +8 and +4 &lt; +12.
/// </summary>
public static unsafe void sub_002604E0(CpuContext* ctx, byte* ram) // 0x002604E0
{
    // 2491616 is this method's own address, 0x002604E0, in decimal.
    if (RuntimeDispatcher.CheckEntry(2491616, ctx, ram)) return;

    // Builds $2 = 1 when A is empty and 0 otherwise; the output pointer moves to $7 because $4 is
    // reused for B+8.
    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8))));
    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
    bool firstWidthEmpty = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(7, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // move $7, $4
    bool firstEmpty = true;
    if (!firstWidthEmpty)
    {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 12))));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
        firstEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // move $2, $0
    }
    if (firstEmpty)
    {
        ctx->SetS32(2, 1);
    }
    bool firstNotEmpty = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 8))));
    bool cleared = false;
    // A is empty: this tests whether A lies within B (B+0 <= A+0, B+4 <= A+4, A+8 <= B+8, A+12 <=
    // B+12), checked in that order and stopping at the first failure.
    if (!firstNotEmpty)
    {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8))));
        ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
        bool skipContainment = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // move $8, $0
        if (!skipContainment)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4))));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 12))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 12))));
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                    // $8 becomes 1 only when the last containment test, B+12 >= A+12, also holds.
                    ctx->SetU64(8, ctx->GetU64(2) ^ 1UL);
                }
            }
        }
        // An empty A inside B clears the output and makes the method return 0.
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4), ctx->GetU32(0)); // sw $0, 4($7)
            cleared = true;
        }
    }
    if (!cleared)
    {
        // Otherwise the same emptiness flag is built for B; B+0 stays in $9 for the edge ordering,
        // and B+8 is still in $4.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1UL : 0UL);
        bool secondWidthEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!secondWidthEmpty)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 12))));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
            bool secondHeightValid = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // move $2, $0
            if (!secondHeightValid)
            {
                ctx->SetS32(2, 1);
            }
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // B is non-empty, so A+0 is loaded for the edge ordering.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        }
        else
        {
            // B is empty: the mirror test checks whether B lies within A; if so, the output is
            // cleared and 0 returned, otherwise A+0 is reloaded and the intersection proceeds.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8))));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1UL : 0UL);
            bool skipContainment = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // move $8, $0
            if (!skipContainment)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(2, ctx->GetS64(9) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4))));
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 12))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 12))));
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                        ctx->SetU64(8, ctx->GetU64(2) ^ 1UL);
                    }
                }
            }
            if (ctx->GetU64(8) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4), ctx->GetU32(0)); // sw $0, 4($7)
                cleared = true;
            }
        }
    }
    if (cleared)
    {
        // Zeroes the remaining output fields (+4 was already zeroed) and returns 0 in $2.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // move $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0)); // sw $0, 0($7)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 8), ctx->GetU32(0)); // sw $0, 8($7)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 12), ctx->GetU32(0)); // sw $0, 12($7)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Orders by the +0 edge: $9 gets the rectangle with the smaller +0 and $8 the other; on a tie
    // $9 = B.
    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(9) ? 1UL : 0UL);
    bool secondLeftFirst = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(10, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // move $10, $0
    if (!secondLeftFirst)
    {
        ctx->SetU64(9, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); // move $9, $5
        ctx->SetU64(8, unchecked(ctx->GetU64(6) + ctx->GetU64(0))); // move $8, $6
    }
    else
    {
        ctx->SetU64(9, unchecked(ctx->GetU64(6) + ctx->GetU64(0))); // move $9, $6
        ctx->SetU64(8, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); // move $8, $5
    }
    // Orders by the +4 edge: $4 gets the rectangle with the smaller +4 and $5 the other; on a tie
    // $4 = B. $5 already holds A and is replaced only when A+4 < B+4.
    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4))));
    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4))));
    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
    bool secondTopFirst = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(4, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); // move $4, $5
    if (!secondTopFirst)
    {
        ctx->SetU64(5, unchecked(ctx->GetU64(6) + ctx->GetU64(0))); // move $5, $6
    }
    else
    {
        ctx->SetU64(4, unchecked(ctx->GetU64(6) + ctx->GetU64(0))); // move $4, $6
    }
    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(9) + 8))));
    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
    // The first axis overlaps only when the later start $8+0 is strictly below $9+8, so rectangles
    // that merely touch count as disjoint.
    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
    bool overlaps = false;
    if (ctx->GetU64(2) == ctx->GetU64(0))
    {
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4), ctx->GetU32(0)); // sw $0, 4($7)
    }
    else
    {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4))));
        // The second axis overlaps when $5+4 < $4+12; output +4 then gets $5+4, the larger +4
        // value, and otherwise 0.
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4), ctx->GetU32(3)); // sw $3, 4($7)
            overlaps = true;
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4), ctx->GetU32(0)); // sw $0, 4($7)
        }
    }
    // Example: A = (0,0,10,10) and B = (5,2,20,8) give $9 = A, $8 = B, $4 = A, $5 = B; 5 < 10 and
    // 2 < 10, so the output is +0 = 5, +4 = 2, +12 = min(10,8) = 8, +8 = min(10,20) = 10, and 1 is
    // returned.
    if (overlaps)
    {
        // $10 carries the return value: 1 here, 0 on every other path.
        ctx->SetS32(10, 1);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
        // Each output offset is written only after its last read from the inputs, so the results
        // stay the same if the output shares memory with A or B; keep this order when changing the
        // code.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(3)); // sw $3, 0($7)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 12))));
        // Output +12 becomes the smaller of the two +12 values.
        ctx->SetU64(3, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
        if (ctx->GetU64(3) != 0UL)
        {
            ctx->SetU64(2, ctx->GetU64(4));
        }
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 12), ctx->GetU32(2)); // sw $2, 12($7)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(9) + 8))));
        // Output +8 becomes the smaller of the two +8 values.
        ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(3) ? 1UL : 0UL);
        if (ctx->GetU64(2) != 0UL)
        {
            ctx->SetU64(3, ctx->GetU64(4));
        }
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 8), ctx->GetU32(3)); // sw $3, 8($7)
    }
    else
    {
        // With no overlap the output is all zeros.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0)); // sw $0, 0($7)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 8), ctx->GetU32(0)); // sw $0, 8($7)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 12), ctx->GetU32(0)); // sw $0, 12($7)
    }
    ctx->SetU64(2, unchecked(ctx->GetU64(10) + ctx->GetU64(0)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
