/*
 * Builds a result object and fills it with pieces taken from the byte data behind the first
 * argument, working on guest MIPS registers in CpuContext and guest memory in ram. The second
 * argument ($5, kept in $16) picks the mode. Zero stores the first argument itself at index 0. A
 * negative value returns the result untouched. A positive value cuts the data into pieces, up to a
 * bound held in $22. When the halfword at offset 2 of the object left in stack slot sp+0 is zero,
 * each decoded UTF-8 code point becomes a piece; otherwise sub_003B3DA0 finds offsets and the
 * spans between them become pieces. Each piece gets a node, either popped from a global free list
 * or newly allocated, and goes into the result through sub_0037F698 with a running index, while
 * 16-bit counts taken on shared handles are dropped and released through sub_003AD7F8 at zero.
 * Past the dispatcher check, the result saved at sp+0x44 comes back in $2 on every path.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs are guest $4 (the source object, kept in $18) and $5 (the mode or count, kept in
    /// $16), and the result leaves in $2. The frame is 240 bytes. Callee-saved $16–$23 and $30 are
    /// spilled as full 128-bit values and $31 as 64 bits at fixed offsets, and the epilogue at L9
    /// reads them back from the same offsets. Every exit past the first line must therefore pass
    /// through L9.
    /// </summary>
    public static void sub_003A5D98(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes the entry, the method returns before the stack frame is built,
        // so no register is saved or changed here.
        if (RuntimeDispatcher.CheckEntry(0x003A5D98, ctx, ram)) return;
        // addiu $29, $29, -0x00F0
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // lui $2, 0x0053
        ctx->SetS32(2, 5439488);
        // sq $18, 0x00C0($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(18));
        // sq $16, 0x00E0($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(16));
        // addu $18, $4, $0
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // lw $4, -0x66E4($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940956)));
        // addu $16, $5, $0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $17, 0x00D0($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(17));
        // sq $19, 0x00B0($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(19));
        // sq $20, 0x00A0($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(20));
        // sq $21, 0x0090($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(21));
        // sq $22, 0x0080($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(22));
        // sq $23, 0x0070($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(23));
        // sq $30, 0x0060($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(30));
        // sd $31, 0x0050($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU64(31));
        // jal 0x003ACFC8
        ctx->SetU64(31, 3825116);
        // addiu $5, $0, 0x30
        ctx->SetS32(5, 48);
        // $4 is the word read from 0x530000 + 4294940956. In 32-bit unsigned arithmetic that sum
        // wraps to 0x530000 - 0x66E4 (4294967296 - 4294940956 = 26340 = 0x66E4), and the same wrap
        // explains every large constant added to an address below. $5 is 48, set in the delay slot
        // just above, which runs before the call as on the guest CPU.
        sub_003ACFC8(ctx, ram);
        // jal 0x0037F0D8
        ctx->SetU64(31, 3825124);
        // addu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // sub_0037F0D8 receives the $2 of the previous call. Its own $2 is the result object,
        // written to sp+0x44 by the delay-slot store below. The result is kept there so that later
        // calls cannot clobber it, and it is reloaded into $2 before every return.
        sub_0037F0D8(ctx, ram);
        // bne $16, $0, L0
        bool b = !(ctx->GetU64(16) == ctx->GetU64(0));
        // sw $2, 0x0044($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetU32(2));
        // A zero mode stores the whole first argument as a single entry. sub_0037F698 gets $4 =
        // result, $5 = index 0 and $6 = the first argument. This is the same three-argument shape
        // the loops use later, with a running index and a node.
        if (!b)
        {
            // addu $6, $18, $0
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            // addu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x0037F698
            ctx->SetU64(31, 3825148);
            // addu $5, $0, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0037F698(ctx, ram);
            // b L9
            int c = 1;
            // lw $2, 0x0044($29)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68)));
            // c is always 1, so this is an unconditional branch. The load of sp+0x44 just before
            // it is the branch's delay slot, so $2 already holds the result when L9 restores
            // registers.
            if (c != 0)
            {
                goto L9;
            }
        }
        // bgtzl $16, L1
        bool d = ctx->GetS64(16) <= 0;
        // lui $21, 0x004A
        ctx->SetS32(21, 4849664);
        // Only a positive mode enters this block. A negative $16 skips it and reaches the reload
        // of sp+0x44 below, returning the result with nothing stored in it. $21 = 0x4A0000 is set
        // before the test on either path.
        if (!d)
        {
            // lui $17, 0x0053
            ctx->SetS32(17, 5439488);
            // lhu $2, -0x09D8($21)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(21) + 4294964776)));
            // addiu $19, $17, -0x66A8
            ctx->SetS32(19, (int)(ctx->GetS32(17) + -26280));
            // lw $4, 0x0008($19)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
            // addu $5, $29, $0
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // addiu $2, $2, 0x0001
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            // lw $3, -0x66A8($17)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4294941016)));
            // sh $2, -0x09D8($21)
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(21) + 4294964776), (ushort)(ctx->GetU32(2)));
            // lui $22, 0x000F
            ctx->SetS32(22, 983040);
            // addu $2, $21, $0
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            // sll $3, $3, 2
            ctx->SetS32(3, (int)(((uint)(ctx->GetU32(3))) << (2 & 31)));
            // addiu $2, $2, -0x09D8
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2520));
            // addu $3, $3, $4
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // sw $2, 0x0000($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (ctx->GetU32(2)));
            // ori $22, $22, 0x423F
            ctx->SetU64(22, ctx->GetU64(22) | 16959);
            // jal 0x003A8AC8
            ctx->SetU64(31, 3825232);
            // lw $4, -0x0004($3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292)));
            // First the 16-bit count at 0x4A0000 - 0x9D8 (0x49F628) is incremented and its address
            // written to sp+0. $5 = sp hands that slot to the callee, which may replace it; the
            // final release at the end of the block reads whatever is left there. $4 is the last
            // entry of a word array whose count is at 0x530000 - 0x66A8 and whose base pointer is
            // 8 bytes later: a count of 3 reads base + 3*4 - 4, the third entry. $22 is preset to
            // 0xF423F = 999999.
            sub_003A8AC8(ctx, ram);
            // slti $2, $16, 0x0002
            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(16) < (long)2) ? 1 : 0));
            // Mode 1 (below 2) keeps 999999 as the limit on stored pieces. For 2 or more, the else
            // branch replaces $22 with a value from sub_003A8700. Both branches end with $2 = the
            // first word of the first argument, which is tested next.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // lw $2, 0x0000($18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
            }
            else
            {
                // lw $2, -0x66A8($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4294941016)));
                // lw $3, 0x0008($19)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
                // addiu $2, $2, -0x0001
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                // sll $2, $2, 2
                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << (2 & 31)));
                // addu $2, $2, $3
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                // jal 0x003A8700
                ctx->SetU64(31, 3825272);
                // lw $4, -0x0004($2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292)));
                // sub_003A8700 gets the same last array entry, using count - 1 as the index, and
                // its $2 becomes the piece limit in $22. With a returned value of 0 or less, no
                // pieces are stored on either path below.
                sub_003A8700(ctx, ram);
                // addu $22, $2, $0
                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                // lw $2, 0x0000($18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
            }
            // addiu $3, $0, 0x0001
            ctx->SetS32(3, 1);
            // srl $2, $2, 25
            ctx->SetS32(2, (int)(((uint)ctx->GetU32(2)) >> (25 & 31)));
            // beq $2, $3, L3
            bool e = ctx->GetU64(2) == ctx->GetU64(3);
            // addu $4, $18, $0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // The top 7 bits of the first argument's first word choose the object: 0x02000000 >>
            // 25 = 1 keeps the argument itself, and any other value follows the pointer at its
            // offset 0x24. The word at offset 12 of the chosen object is the data handle saved at
            // sp+0x10. Its 16-bit count at offset 0 is incremented here, and that reference is
            // dropped again at L8.
            if (!e)
            {
                // lw $4, 0x0024($4)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36)));
            }
            // lw $2, 0x000C($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)));
            // sw $2, 0x0010($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ctx->GetU32(2)));
            // lhu $3, 0x0000($2)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
            // addiu $3, $3, 0x0001
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
            // sh $3, 0x0000($2)
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(3)));
            // lw $4, 0x0000($29)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            // lhu $23, 0x0002($4)
            ctx->SetZ32(23, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 2)));
            // bne $23, $0, L6
            bool f = !(ctx->GetU64(23) == ctx->GetU64(0));
            // lw $2, 0x0010($29)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // $23 is the halfword at offset 2 of the object now in sp+0, which sub_003A8AC8 may
            // have replaced. Zero selects the per-code-point path. Nonzero skips to the span path
            // after this block, where $23 is the number of bytes skipped after each offset
            // returned by sub_003B3DA0.
            if (!f)
            {
                // slt $3, $23, $22
                ctx->SetU64(3, (ulong)(((long)ctx->GetS64(23) < (long)ctx->GetS64(22)) ? 1 : 0));
                // addu $19, $0, $0
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                // beql $3, $0, L7
                bool g = ctx->GetU64(3) == ctx->GetU64(0);
                // addiu $18, $2, 0x0008
                ctx->SetS32(18, (int)(ctx->GetS32(2) + 8));
                // g holds when $22 <= 0. In that case nothing is stored, and L7 drops the counts
                // taken so far. On either path, $18 is set in the delay slot to the data 8 bytes
                // past the handle, the cursor that the decoder advances.
                if (g)
                {
                    goto L7;
                }
                // addu $20, $21, $0
                ctx->SetU64(20, ctx->GetU64(21) + ctx->GetU64(0));
                // addiu $23, $29, 0x0040
                ctx->SetS32(23, (int)(ctx->GetS32(29) + 64));
                // lui $21, 0x0053
                ctx->SetS32(21, 5439488);
                // lb $2, 0x0000($18)
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(18)));
                // Each pass decodes one UTF-8 sequence at $18, leaving the code point in $5 and
                // the next address in $4. $19 counts stored pieces, $20 keeps 0x4A0000 for the
                // shared count, $23 points at the scratch word sp+0x40, and $21 = 0x530000
                // supplies globals. A lead byte that is non-negative as a signed byte is a single
                // byte. The 0xC0 and 0xE0 tests below pick two- and three-byte forms, and any
                // other lead byte is decoded as four bytes.
                while (true)
                {
                    // bltz $2, L11
                    bool h = ctx->GetS64(2) < 0;
                    // lbu $4, 0x0000($18)
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(18)));
                    // A single-byte sequence gives its own value as the code point; for example,
                    // 0x41 gives 0x41 and $4 = $18 + 1.
                    if (!h)
                    {
                        // addu $5, $4, $0
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        // b L10
                        int i = 1;
                        // addiu $4, $18, 0x0001
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + 1));
                        if (i != 0)
                        {
                            // The branch joins the shared tail at L0; the $4 update above it is
                            // its delay slot and still runs.
                            goto L0;
                        }
                    }
                    // andi $3, $4, 0x00E0
                    ctx->SetU64(3, ctx->GetU64(4) & 224);
                    // addiu $2, $0, 0x00C0
                    ctx->SetS32(2, 192);
                    // bne $3, $2, L12
                    bool j = !(ctx->GetU64(3) == ctx->GetU64(2));
                    // andi $3, $4, 0x00F0
                    ctx->SetU64(3, ctx->GetU64(4) & 240);
                    // Two-byte lead ((b & 0xE0) == 0xC0): the low 5 bits of the lead are shifted
                    // left by 6 and OR'd with the low 6 bits of the next byte. For example, C3 A9
                    // gives (0x03 << 6) | 0x29 = 0xE9, and $4 = $18 + 2.
                    if (!j)
                    {
                        // andi $2, $4, 0x001F
                        ctx->SetU64(2, ctx->GetU64(4) & 31);
                        // lbu $3, 0x0001($18)
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 1)));
                        // sll $5, $2, 6
                        ctx->SetS32(5, (int)(((uint)(ctx->GetU32(2))) << (6 & 31)));
                        // addiu $4, $18, 0x0002
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + 2));
                        // andi $2, $3, 0x003F
                        ctx->SetU64(2, ctx->GetU64(3) & 63);
                        // b L10
                        int k = 1;
                        // or $5, $5, $2
                        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
                        if (k != 0)
                        {
                            goto L0;
                        }
                    }
                    // addiu $2, $0, 0x00E0
                    ctx->SetS32(2, 224);
                    // bne $3, $2, L12
                    bool l = !(ctx->GetU64(3) == ctx->GetU64(2));
                    // lbu $3, 0x0001($18)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 1)));
                    // Three-byte lead ((b & 0xF0) == 0xE0): the result is 4 + 6 + 6 bits. For
                    // example, E2 82 AC gives (0x2 << 12) | (0x02 << 6) | 0x2C = 0x20AC, and $4 =
                    // $18 + 3.
                    if (!l)
                    {
                        // andi $2, $4, 0x000F
                        ctx->SetU64(2, ctx->GetU64(4) & 15);
                        // lbu $6, 0x0002($18)
                        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 2)));
                        // sll $5, $2, 12
                        ctx->SetS32(5, (int)(((uint)(ctx->GetU32(2))) << (12 & 31)));
                        // andi $3, $3, 0x003F
                        ctx->SetU64(3, ctx->GetU64(3) & 63);
                        // addiu $4, $18, 0x0003
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + 3));
                        // sll $3, $3, 6
                        ctx->SetS32(3, (int)(((uint)(ctx->GetU32(3))) << (6 & 31)));
                        // andi $2, $6, 0x003F
                        ctx->SetU64(2, ctx->GetU64(6) & 63);
                        // or $5, $5, $3
                        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
                        // b L10
                        int m = 1;
                        // or $5, $5, $2
                        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
                        if (m != 0)
                        {
                            goto L0;
                        }
                    }
                    // andi $2, $4, 0x0007
                    ctx->SetU64(2, ctx->GetU64(4) & 7);
                    // lbu $6, 0x0002($18)
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 2)));
                    // sll $5, $2, 18
                    ctx->SetS32(5, (int)(((uint)(ctx->GetU32(2))) << (18 & 31)));
                    // andi $3, $3, 0x003F
                    ctx->SetU64(3, ctx->GetU64(3) & 63);
                    // lbu $4, 0x0003($18)
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3)));
                    // sll $3, $3, 12
                    ctx->SetS32(3, (int)(((uint)(ctx->GetU32(3))) << (12 & 31)));
                    // andi $2, $6, 0x003F
                    ctx->SetU64(2, ctx->GetU64(6) & 63);
                    // or $5, $5, $3
                    ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
                    // sll $2, $2, 6
                    ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << (6 & 31)));
                    // andi $4, $4, 0x003F
                    ctx->SetU64(4, ctx->GetU64(4) & 63);
                    // or $5, $5, $2
                    ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
                    // or $5, $5, $4
                    ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(4));
                    // addiu $4, $18, 0x0004
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + 4));
                    // Every decode path arrives here with the code point in $5 and the next
                    // address in $4. In the four-byte path just above, F0 9F 98 80 gives (0 << 18)
                    // | (0x1F << 12) | (0x18 << 6) | 0 = 0x1F600 with $4 = $18 + 4. The value goes
                    // through sp+0x40 and is read back. $18 advances to $4 in the delay slot
                    // whether or not the loop stops.
                    L0:
                    // sw $5, 0x0000($23)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(23)), (ctx->GetU32(5)));
                    // lw $5, 0x0040($29)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                    // beql $5, $0, L19
                    bool n = ctx->GetU64(5) == ctx->GetU64(0);
                    // addu $18, $4, $0
                    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                    // A zero code point ends the loop at L7 before anything is stored for it. This
                    // can stop the loop before the $22 limit, so fewer pieces than the limit may
                    // be stored.
                    if (n)
                    {
                        goto L7;
                    }
                    // lhu $3, -0x09D8($20)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(20) + 4294964776)));
                    // addiu $2, $20, -0x09D8
                    ctx->SetS32(2, (int)(ctx->GetS32(20) + -2520));
                    // sw $2, 0x0020($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), (ctx->GetU32(2)));
                    // addiu $4, $29, 0x0020
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
                    // addiu $3, $3, 0x0001
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                    // jal 0x003B4E38
                    ctx->SetU64(31, 3825580);
                    // sh $3, -0x09D8($20)
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(20) + 4294964776), (ushort)(ctx->GetU32(3)));
                    // A new reference on the shared count at 0x4A0000 - 0x9D8 is taken, and the
                    // count's address is placed in sp+0x20. sub_003B4E38 gets that slot in $4 and
                    // the code point in $5, and may leave a different handle in the slot. The
                    // release after sub_0037F698 acts on whatever the slot then holds.
                    sub_003B4E38(ctx, ram);
                    // lui $7, 0x004A
                    ctx->SetS32(7, 4849664);
                    // lw $17, -0x09C0($7)
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964800)));
                    // beql $17, $0, L14
                    bool o = ctx->GetU64(17) == ctx->GetU64(0);
                    // lui $3, 0x004A
                    ctx->SetS32(3, 4849664);
                    // A nonzero word at 0x4A0000 - 0x9C0 is the head of a free list of nodes. The
                    // head moves to the node's word at offset 16, and bit value 4 is set in the
                    // node's first word. The word at 0x4A0000 - 0x208C points to a table with a
                    // capacity at offset 0, a count at 4 and an array base at 8.
                    if (!o)
                    {
                        // lw $2, 0x0000($17)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                        // lw $4, 0x0010($17)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
                        // lw $5, -0x208C($3)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964)));
                        // ori $6, $2, 0x0004
                        ctx->SetU64(6, ctx->GetU64(2) | 4);
                        // sw $4, -0x09C0($7)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964800), (ctx->GetU32(4)));
                        // sw $6, 0x0000($17)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), (ctx->GetU32(6)));
                        // lw $4, 0x0004($5)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        // lw $2, 0x0000($5)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                        // slt $2, $4, $2
                        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(4) < (long)ctx->GetS64(2)) ? 1 : 0));
                        // When count < capacity, the node is appended at base + count*4 and the
                        // count grows; for example, count 2 writes base + 8 and becomes 3. When
                        // the table is full, AND with -5 (0xFFFFFFFB) clears bit value 4 again,
                        // and the node is not recorded.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // lw $2, 0x0008($5)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                        }
                        else
                        {
                            // addiu $2, $0, -0x0005
                            ctx->SetS32(2, -5);
                            // and $2, $6, $2
                            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                            // b L16
                            int p = 1;
                            // sw $2, 0x0000($17)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), (ctx->GetU32(2)));
                            if (p != 0)
                            {
                                // A full table skips the append but still runs the payload check
                                // at L1.
                                goto L1;
                            }
                        }
                        // sll $3, $4, 2
                        ctx->SetS32(3, (int)(((uint)(ctx->GetU32(4))) << (2 & 31)));
                        // addiu $4, $4, 0x0001
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                        // addu $3, $3, $2
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        // sw $17, 0x0000($3)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (ctx->GetU32(17)));
                        // sw $4, 0x0004($5)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), (ctx->GetU32(4)));
                        L1:
                        // addiu $16, $17, 0x000C
                        ctx->SetS32(16, (int)(ctx->GetS32(17) + 12));
                        // jal 0x00364250
                        ctx->SetU64(31, 3825688);
                        // addu $4, $16, $0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_00364250 is given the node's payload at offset 12. A zero $2 leads
                        // to sub_003B3B98 being called on the payload with $5 = 0; a nonzero $2
                        // goes straight to L2. Both paths reload $5 from sp+0x20, because the
                        // calls can overwrite $5.
                        sub_00364250(ctx, ram);
                        // beq $2, $0, L17
                        bool q = ctx->GetU64(2) == ctx->GetU64(0);
                        // lw $5, 0x0020($29)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        if (!q)
                        {
                            goto L2;
                        }
                        // addu $4, $16, $0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // jal 0x003B3B98
                        ctx->SetU64(31, 3825708);
                        // addu $5, $0, $0
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003B3B98(ctx, ram);
                        // b L18
                        int r = 1;
                        // lw $5, 0x0020($29)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        if (r != 0)
                        {
                            goto L2;
                        }
                    }
                    // lw $4, -0x66E8($21)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294940952)));
                    // jal 0x003AD6B8
                    ctx->SetU64(31, 3825728);
                    // addiu $5, $0, 0x0014
                    ctx->SetS32(5, 20);
                    // With an empty free list, sub_003AD6B8 is called with the word at 0x530000 -
                    // 0x66E8 and $5 = 20. Its $2 is passed to sub_003A4BC0, whose $2 becomes the
                    // node in $17.
                    sub_003AD6B8(ctx, ram);
                    // jal 0x003A4BC0
                    ctx->SetU64(31, 3825736);
                    // addu $4, $2, $0
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003A4BC0(ctx, ram);
                    // addu $17, $2, $0
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    // lw $5, 0x0020($29)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                    // The node's payload ($17 + 12) is filled from the handle in sp+0x20.
                    // sub_00364288 gets the scratch area at sp+0x30 and the handle's data 8 bytes
                    // in. sub_00364340 then gets the payload and that scratch area. Finally,
                    // sub_003642D0 gets the scratch area and 2.
                    L2:
                    // addiu $4, $29, 0x0030
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                    // addiu $16, $17, 0x000C
                    ctx->SetS32(16, (int)(ctx->GetS32(17) + 12));
                    // jal 0x00364288
                    ctx->SetU64(31, 3825760);
                    // addiu $5, $5, 0x0008
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                    sub_00364288(ctx, ram);
                    // addiu $5, $29, 0x0030
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 48));
                    // jal 0x00364340
                    ctx->SetU64(31, 3825772);
                    // addu $4, $16, $0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00364340(ctx, ram);
                    // addiu $4, $29, 0x0030
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                    // jal 0x003642D0
                    ctx->SetU64(31, 3825784);
                    // addiu $5, $0, 0x0002
                    ctx->SetS32(5, 2);
                    sub_003642D0(ctx, ram);
                    // lw $4, 0x0044($29)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68)));
                    // addu $5, $19, $0
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // jal 0x0037F698
                    ctx->SetU64(31, 3825800);
                    // addu $6, $17, $0
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    // The node goes into the result ($4 from sp+0x44) at index $19, which is still
                    // the count before this piece, so pieces land at 0, 1, 2 and so on.
                    sub_0037F698(ctx, ram);
                    // lw $5, 0x0020($29)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                    // lhu $2, 0x0000($5)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5)));
                    // addiu $2, $2, -0x0001
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    // andi $3, $2, 0xFFFF
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    // bne $3, $0, L20
                    bool r2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // sh $2, 0x0000($5)
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)(ctx->GetU32(2)));
                    // This drops the reference in sp+0x20. Only the low 16 bits of the decremented
                    // count are tested, so 1 becomes 0 and calls sub_003AD7F8, while 0 wraps to
                    // 0xFFFF and calls nothing. The release passes the word at 0x530000 - 0x66E8,
                    // the handle, and the handle's halfword at offset 4 plus 9.
                    if (!r2)
                    {
                        // lhu $6, 0x0004($5)
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        // lw $4, -0x66E8($21)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294940952)));
                        // jal 0x003AD7F8
                        ctx->SetU64(31, 3825840);
                        // addiu $6, $6, 0x0009
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                        sub_003AD7F8(ctx, ram);
                    }
                    // addiu $19, $19, 0x0001
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
                    // slt $2, $19, $22
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(19) < (long)ctx->GetS64(22)) ? 1 : 0));
                    // The loop ends once $19 reaches $22. With $22 = 3, for example, it ends after
                    // the third stored code point even if more bytes follow. Otherwise the next
                    // lead byte is loaded sign-extended for the test at the top.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // lb $2, 0x0000($18)
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(18)));
                }
                // b L21
                int s = 1;
                // lw $5, 0x0010($29)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                // After the loop, $5 = the data handle from sp+0x10, and control jumps into L8 to
                // drop its count.
                if (s != 0)
                {
                    goto L8;
                }
            }
            // addu $20, $0, $0
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            // addu $19, $0, $0
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // addiu $2, $2, 0x0008
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
            // blez $22, L22
            bool t = ctx->GetS64(22) <= 0;
            // sw $2, 0x0048($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), (ctx->GetU32(2)));
            // Span path. $20 is the byte offset where the current piece starts and $19 is the
            // piece index, both starting at 0. sp+0x48 keeps the data address 8 bytes past the
            // handle in sp+0x10. With $22 <= 0 the loop is skipped entirely. $30 takes over
            // 0x4A0000, and $21 becomes the address of slot sp+0x20.
            if (!t)
            {
                // addu $30, $21, $0
                ctx->SetU64(30, ctx->GetU64(21) + ctx->GetU64(0));
                // addiu $21, $29, 0x0020
                ctx->SetS32(21, (int)(ctx->GetS32(29) + 32));
                // lw $5, 0x0000($29)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                bool ah;
                // The body runs at least once and repeats while ah, set at the bottom from $19 <
                // $22, holds. The -1 case inside leaves the loop on its own.
                do
                {
                    // addiu $4, $29, 0x0010
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                    // addu $6, $20, $0
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    // jal 0x003B3DA0
                    ctx->SetU64(31, 3825912);
                    // addiu $5, $5, 0x0008
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                    // sub_003B3DA0 gets $4 = sp+0x10, $5 = the data 8 bytes past the object in
                    // sp+0, and $6 = the start offset $20. Its $2 is kept in $18 as an offset, and
                    // -1 takes the branch just below, which stores the rest as the final piece.
                    sub_003B3DA0(ctx, ram);
                    // addu $18, $2, $0
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    // addiu $2, $0, -0x0001
                    ctx->SetS32(2, -1);
                    // bne $18, $2, L25
                    bool u = !(ctx->GetU64(18) == ctx->GetU64(2));
                    // lui $4, 0x004A
                    ctx->SetS32(4, 4849664);
                    // In the -1 case, a node is taken into $16 exactly as in the per-code-point
                    // path: the free list first, or else sub_003AD6B8 with 20 followed by
                    // sub_003A4BC0.
                    if (!u)
                    {
                        // lw $16, -0x09C0($4)
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294964800)));
                        // beq $16, $0, L27
                        bool v = ctx->GetU64(16) == ctx->GetU64(0);
                        // lui $2, 0x0053
                        ctx->SetS32(2, 5439488);
                        if (!v)
                        {
                            // lw $2, 0x0000($16)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                            // lw $3, 0x0010($16)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                            // ori $6, $2, 0x0004
                            ctx->SetU64(6, ctx->GetU64(2) | 4);
                            // lui $2, 0x004A
                            ctx->SetS32(2, 4849664);
                            // sw $3, -0x09C0($4)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4294964800), (ctx->GetU32(3)));
                            // lw $5, -0x208C($2)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294958964)));
                            // sw $6, 0x0000($16)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (ctx->GetU32(6)));
                            // lw $4, 0x0004($5)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                            // lw $2, 0x0000($5)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                            // slt $2, $4, $2
                            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(4) < (long)ctx->GetS64(2)) ? 1 : 0));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                // lw $2, 0x0008($5)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                            }
                            else
                            {
                                // addiu $3, $0, -0x0005
                                ctx->SetS32(3, -5);
                                // and $2, $6, $3
                                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(3));
                                // b L29
                                int w = 1;
                                // sw $2, 0x0000($16)
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (ctx->GetU32(2)));
                                if (w != 0)
                                {
                                    goto L3;
                                }
                            }
                            // sll $3, $4, 2
                            ctx->SetS32(3, (int)(((uint)(ctx->GetU32(4))) << (2 & 31)));
                            // addiu $4, $4, 0x0001
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                            // addu $3, $3, $2
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                            // sw $16, 0x0000($3)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (ctx->GetU32(16)));
                            // sw $4, 0x0004($5)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), (ctx->GetU32(4)));
                            // The free-list node path joins here whether or not the table had
                            // room. The payload at $16 + 12 is checked with sub_00364250, and zero
                            // leads to sub_003B3B98 with $5 = 0.
                            L3:
                            // addiu $17, $16, 0x000C
                            ctx->SetS32(17, (int)(ctx->GetS32(16) + 12));
                            // jal 0x00364250
                            ctx->SetU64(31, 3826036);
                            // addu $4, $17, $0
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00364250(ctx, ram);
                            // bne $2, $0, L30
                            bool x = !(ctx->GetU64(2) == ctx->GetU64(0));
                            // lhu $2, -0x09D8($30)
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(30) + 4294964776)));
                            if (x)
                            {
                                goto L4;
                            }
                            // addu $4, $17, $0
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // jal 0x003B3B98
                            ctx->SetU64(31, 3826056);
                            // addu $5, $0, $0
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003B3B98(ctx, ram);
                            // b L30
                            int y = 1;
                            // lhu $2, -0x09D8($30)
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(30) + 4294964776)));
                            if (y != 0)
                            {
                                goto L4;
                            }
                        }
                        // addiu $5, $0, 0x0014
                        ctx->SetS32(5, 20);
                        // jal 0x003AD6B8
                        ctx->SetU64(31, 3826076);
                        // lw $4, -0x66E8($2)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                        sub_003AD6B8(ctx, ram);
                        // jal 0x003A4BC0
                        ctx->SetU64(31, 3826084);
                        // addu $4, $2, $0
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003A4BC0(ctx, ram);
                        // addu $16, $2, $0
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        // lhu $2, -0x09D8($30)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(30) + 4294964776)));
                        // A reference is taken on the shared count at 0x4A0000 - 0x9D8, and its
                        // address goes into sp+0x20 for the final piece's handle. The store of the
                        // incremented count sits in the delay slot of the $20 == $18 test.
                        L4:
                        // lui $3, 0x004A
                        ctx->SetS32(3, 4849664);
                        // addiu $3, $3, -0x09D8
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + -2520));
                        // sw $3, 0x0020($29)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), (ctx->GetU32(3)));
                        // addiu $2, $2, 0x0001
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                        // beq $20, $18, L31
                        bool z = ctx->GetU64(20) == ctx->GetU64(18);
                        // sh $2, -0x09D8($30)
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(30) + 4294964776), (ushort)(ctx->GetU32(2)));
                        // The span call is skipped only when $20 equals $18, which with $18 = -1
                        // means $20 = -1. Otherwise sub_003B3BE8 gets sp+0x20, data + $20, and $18
                        // - $20 computed as a 32-bit difference, which with $18 = -1 is -1 - $20.
                        if (!z)
                        {
                            // lw $5, 0x0010($29)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                            // subu $6, $18, $20
                            ctx->SetS32(6, (int)((ctx->GetU32(18) - ctx->GetU32(20))));
                            // addiu $4, $29, 0x0020
                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
                            // addiu $5, $5, 0x0008
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                            // jal 0x003B3BE8
                            ctx->SetU64(31, 3826140);
                            // addu $5, $5, $20
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(20)));
                            sub_003B3BE8(ctx, ram);
                        }
                        // addiu $5, $29, 0x0020
                        ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
                        // jal 0x00364340
                        ctx->SetU64(31, 3826152);
                        // addiu $4, $16, 0x000C
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + 12));
                        // As in the per-code-point path, the node payload at $16 + 12 is given the
                        // handle slot at sp+0x20 by sub_00364340.
                        sub_00364340(ctx, ram);
                        // lw $4, 0x0044($29)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68)));
                        // addu $5, $19, $0
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        // jal 0x0037F698
                        ctx->SetU64(31, 3826168);
                        // addu $6, $16, $0
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        // The final piece is stored at index $19. This path never increments $19,
                        // because the loop ends here.
                        sub_0037F698(ctx, ram);
                        // lw $5, 0x0020($29)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        // lhu $2, 0x0000($5)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5)));
                        // addiu $2, $2, -0x0001
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                        // andi $3, $2, 0xFFFF
                        ctx->SetU64(3, ctx->GetU64(2) & 65535);
                        // bne $3, $0, L7
                        bool aa = !(ctx->GetU64(3) == ctx->GetU64(0));
                        // sh $2, 0x0000($5)
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)(ctx->GetU32(2)));
                        // A nonzero count after the decrement breaks out to L7. A zero count
                        // releases the handle first and then jumps to L8. Both routes end with $5
                        // = the data handle from sp+0x10 and drop its count.
                        if (aa)
                        {
                            break;
                        }
                        // lhu $6, 0x0004($5)
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        // lui $2, 0x0053
                        ctx->SetS32(2, 5439488);
                        // lw $4, -0x66E8($2)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                        // jal 0x003AD7F8
                        ctx->SetU64(31, 3826212);
                        // addiu $6, $6, 0x0009
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                        sub_003AD7F8(ctx, ram);
                        // b L8
                        int ab = 1;
                        // lw $5, 0x0010($29)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                        if (ab != 0)
                        {
                            goto L8;
                        }
                    }
                    // lw $16, -0x09C0($4)
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294964800)));
                    // beq $16, $0, L32
                    bool ac = ctx->GetU64(16) == ctx->GetU64(0);
                    // lui $2, 0x0053
                    ctx->SetS32(2, 5439488);
                    // For a found offset, a node is taken into $16 by the same free-list pop,
                    // table append and payload check, all ending at L6; an empty list goes to the
                    // allocation calls further down.
                    if (!ac)
                    {
                        // lw $2, 0x0000($16)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        // lw $3, 0x0010($16)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                        // ori $6, $2, 0x0004
                        ctx->SetU64(6, ctx->GetU64(2) | 4);
                        // lui $2, 0x004A
                        ctx->SetS32(2, 4849664);
                        // sw $3, -0x09C0($4)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4294964800), (ctx->GetU32(3)));
                        // lw $5, -0x208C($2)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294958964)));
                        // sw $6, 0x0000($16)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (ctx->GetU32(6)));
                        // lw $4, 0x0004($5)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        // lw $2, 0x0000($5)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                        // slt $2, $4, $2
                        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(4) < (long)ctx->GetS64(2)) ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // lw $2, 0x0008($5)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                        }
                        else
                        {
                            // addiu $3, $0, -0x0005
                            ctx->SetS32(3, -5);
                            // and $2, $6, $3
                            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(3));
                            // b L5
                            int ad = 1;
                            // sw $2, 0x0000($16)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (ctx->GetU32(2)));
                            if (ad != 0)
                            {
                                goto L5;
                            }
                        }
                        // sll $3, $4, 2
                        ctx->SetS32(3, (int)(((uint)(ctx->GetU32(4))) << (2 & 31)));
                        // addiu $4, $4, 0x0001
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                        // addu $3, $3, $2
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        // sw $16, 0x0000($3)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (ctx->GetU32(16)));
                        // sw $4, 0x0004($5)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), (ctx->GetU32(4)));
                        L5:
                        // addiu $17, $16, 0x000C
                        ctx->SetS32(17, (int)(ctx->GetS32(16) + 12));
                        // jal 0x00364250
                        ctx->SetU64(31, 3826328);
                        // addu $4, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00364250(ctx, ram);
                        // bne $2, $0, L6
                        bool ae = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // lui $3, 0x004A
                        ctx->SetS32(3, 4849664);
                        if (ae)
                        {
                            // A nonzero payload check skips sub_003B3B98; $3 = 0x4A0000 is set on
                            // both routes because L6 builds the shared-count address from it.
                            goto L6;
                        }
                        // addu $4, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // jal 0x003B3B98
                        ctx->SetU64(31, 3826348);
                        // addu $5, $0, $0
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003B3B98(ctx, ram);
                        // b L6
                        int af = 1;
                        // lui $3, 0x004A
                        ctx->SetS32(3, 4849664);
                        if (af != 0)
                        {
                            goto L6;
                        }
                    }
                    // addiu $5, $0, 0x0014
                    ctx->SetS32(5, 20);
                    // jal 0x003AD6B8
                    ctx->SetU64(31, 3826368);
                    // lw $4, -0x66E8($2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                    sub_003AD6B8(ctx, ram);
                    // jal 0x003A4BC0
                    ctx->SetU64(31, 3826376);
                    // addu $4, $2, $0
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // The freshly allocated node from sub_003A4BC0 becomes $16 and needs no
                    // payload check before L6.
                    sub_003A4BC0(ctx, ram);
                    // addu $16, $2, $0
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // lui $3, 0x004A
                    ctx->SetS32(3, 4849664);
                    // The piece runs from $20 up to the found offset $18. sub_003B3BE8 gets
                    // sp+0x20 (holding a fresh reference on the shared count), sp+0x48 + $20 and
                    // the length $18 - $20. For example, offset 5 from start 0 gives bytes 0–4.
                    L6:
                    // lhu $2, -0x09D8($30)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(30) + 4294964776)));
                    // addiu $3, $3, -0x09D8
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + -2520));
                    // subu $6, $18, $20
                    ctx->SetS32(6, (int)((ctx->GetU32(18) - ctx->GetU32(20))));
                    // sw $3, 0x0020($29)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), (ctx->GetU32(3)));
                    // addiu $2, $2, 0x0001
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    // lw $3, 0x0048($29)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
                    // addu $4, $21, $0
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    // sh $2, -0x09D8($30)
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(30) + 4294964776), (ushort)(ctx->GetU32(2)));
                    // jal 0x003B3BE8
                    ctx->SetU64(31, 3826424);
                    // addu $5, $3, $20
                    ctx->SetS32(5, (int)(ctx->GetS32(3) + ctx->GetS32(20)));
                    // $20 becomes $18 + $23, so the $23 bytes at the found offset are skipped.
                    // With offset 5 and $23 = 1, the next search starts at 6.
                    sub_003B3BE8(ctx, ram);
                    // addu $20, $18, $23
                    ctx->SetS32(20, (int)(ctx->GetS32(18) + ctx->GetS32(23)));
                    // addiu $4, $16, 0x000C
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + 12));
                    // jal 0x00364340
                    ctx->SetU64(31, 3826440);
                    // addu $5, $21, $0
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    // The payload at $16 + 12 is given the handle slot at sp+0x20 by sub_00364340.
                    sub_00364340(ctx, ram);
                    // lw $4, 0x0044($29)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68)));
                    // addu $5, $19, $0
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // addu $6, $16, $0
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // jal 0x0037F698
                    ctx->SetU64(31, 3826460);
                    // addiu $19, $19, 0x0001
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
                    // $5 is set before $19 is incremented in the delay slot, so the node is stored
                    // at the old index and the loop test below sees the new count.
                    sub_0037F698(ctx, ram);
                    // lw $5, 0x0020($29)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                    // lhu $2, 0x0000($5)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5)));
                    // addiu $2, $2, -0x0001
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    // andi $3, $2, 0xFFFF
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    // bne $3, $0, L33
                    bool ag = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // sh $2, 0x0000($5)
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)(ctx->GetU32(2)));
                    // This drops the reference in sp+0x20 with the same 16-bit wrap rule,
                    // releasing through sub_003AD7F8 only when the count reaches zero.
                    if (!ag)
                    {
                        // lhu $6, 0x0004($5)
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        // lui $2, 0x0053
                        ctx->SetS32(2, 5439488);
                        // lw $4, -0x66E8($2)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                        // jal 0x003AD7F8
                        ctx->SetU64(31, 3826504);
                        // addiu $6, $6, 0x0009
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                        sub_003AD7F8(ctx, ram);
                    }
                    // slt $2, $19, $22
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(19) < (long)ctx->GetS64(22)) ? 1 : 0));
                    // bne $2, $0, L23
                    ah = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // lw $5, 0x0000($29)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                } while (ah);
            }
            // Reached when $22 <= 0, when a zero code point ends decoding, or when the span loop
            // exits. It loads the data handle from sp+0x10 and falls into L8.
            L7:
            // lw $5, 0x0010($29)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // This drops the reference taken on the data handle after the offset-12 lookup. The
            // handle is released with its halfword at offset 4 plus 9 only when the low 16 bits
            // reach zero.
            L8:
            // lhu $2, 0x0000($5)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5)));
            // addiu $2, $2, -0x0001
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            // andi $3, $2, 0xFFFF
            ctx->SetU64(3, ctx->GetU64(2) & 65535);
            // bne $3, $0, L33
            bool ai = !(ctx->GetU64(3) == ctx->GetU64(0));
            // sh $2, 0x0000($5)
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)(ctx->GetU32(2)));
            if (!ai)
            {
                // lhu $6, 0x0004($5)
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                // lui $2, 0x0053
                ctx->SetS32(2, 5439488);
                // lw $4, -0x66E8($2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                // jal 0x003AD7F8
                ctx->SetU64(31, 3826560);
                // addiu $6, $6, 0x0009
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            // lw $5, 0x0000($29)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            // lhu $2, 0x0000($5)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5)));
            // addiu $2, $2, -0x0001
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            // andi $3, $2, 0xFFFF
            ctx->SetU64(3, ctx->GetU64(2) & 65535);
            // bne $3, $0, L34
            bool aj = !(ctx->GetU64(3) == ctx->GetU64(0));
            // sh $2, 0x0000($5)
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)(ctx->GetU32(2)));
            // This drops the reference on the object in sp+0, which is either the shared count
            // incremented before sub_003A8AC8 or whatever handle that call left in the slot. It
            // uses the same release rule as above.
            if (!aj)
            {
                // lhu $6, 0x0004($5)
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                // lui $2, 0x0053
                ctx->SetS32(2, 5439488);
                // lw $4, -0x66E8($2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                // jal 0x003AD7F8
                ctx->SetU64(31, 3826604);
                // addiu $6, $6, 0x0009
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
        }
        // lw $2, 0x0044($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68)));
        // The epilogue is reached from the zero-mode path, whose $2 was loaded in its delay slot,
        // and by fall-through from the load of sp+0x44 above. It restores $16–$23, $30 and $31
        // from their prologue offsets and then pops 240 bytes.
        L9:
        // lq $16, 0x00E0($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        // lq $17, 0x00D0($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        // lq $18, 0x00C0($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        // lq $19, 0x00B0($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        // lq $20, 0x00A0($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        // lq $21, 0x0090($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        // lq $22, 0x0080($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        // lq $23, 0x0070($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        // lq $30, 0x0060($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        // ld $31, 0x0050($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        // jr $31
        // addiu $29, $29, 0x00F0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 240));
        // $29 is restored before the dispatcher is told of the return to $31, following jr $31
        // whose delay slot pops the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
