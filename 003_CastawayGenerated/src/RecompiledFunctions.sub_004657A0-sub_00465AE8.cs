/*
 * Three guest routines run on a CpuContext and flat RAM, taking arguments in $4–$6 and returning 0
 * or -1 in $2. Each one rejects an out-of-range first argument, then calls sub_0046B210, and every
 * path past that call also calls sub_0046B248 before it returns. In between, all three follow one
 * protocol over fixed addresses. A state word at 0x4A495C is either set to a per-method value (2,
 * 3 or 5), with the counter at 0x4A4958 cleared, when it holds -1, or otherwise passed to
 * sub_00484B68. Next, one to three sign-extended 16-bit values are appended to a halfword array at
 * 0x5A9A40 at the counter's index, unless the halfword at 0x4A4698 is 1, and sub_004648D8 runs
 * after the appends. The third routine also marks entries in byte tables before its append, and it
 * resolves indices of 64 or more through sub_0046AA00.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_004657A0 @ 0x004657A0

    public static unsafe void sub_004657A0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is consulted before anything else. When it returns true the method returns at
        // once, so no frame is built, no register is saved and OnReturn is not called from here.
        if (RuntimeDispatcher.CheckEntry(0x004657A0u, ctx, ram)) {
            return;
        }
        // Builds an 80-byte frame: $31 goes to offset 0 as 64 bits, and $19, $18, $17 and $16 go
        // to offsets 16, 32, 48 and 64 as full 128-bit values. The epilogue reads the same slots
        // back, so offsets here and there must stay matched.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu $29, $29, -80
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq $18, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq $16, 64($29)
        // Keeps only the low 16 bits of the first argument, zero-extended, so the range check
        // below sees 0..65535. For example, $4 = 0x10005 becomes 5 and is accepted.
        ctx->SetU64(18, ctx->GetU64(4) & 65535ul); // andi $18, $4, 65535
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq $17, 48($29)
        // $16 and $17 hold the second and third arguments, because $5 and $6 are rebuilt from them
        // after sub_0046B210 returns.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // addu $16, $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19)); // sq $19, 16($29)
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // addu $17, $6, $0
        // The compare is unsigned: $2 is 1 only for 0..47, so the masked first argument must be
        // below 48 for any work to happen.
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 48ul ? 1 : 0)); // sltiu $2, $18, 48
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        // Out-of-range values skip every call and every memory write except the frame, and return
        // -1 in $2.
        if (ctx->GetU64(2) == ctx->GetU64(0)) // beq $2, $0
        {
            ctx->SetS32(2, -1); // addiu $2, $0, -1
        }
        else
        {
            // Before each call $31 is loaded with a fixed guest return address, the same kind of
            // value these methods restore and pass to OnReturn when they finish.
            ctx->SetU64(31, 4610012ul);
            // $19 = 74 << 16 = 0x4A0000, the base for the state word at +18780 (0x4A495C) that is
            // read after the calls.
            ctx->SetS32(19, 4849664); // lui $19, 74
            // sub_0046B210 is called before any shared data is touched; every path that makes this
            // call reaches sub_0046B248 later.
            sub_0046B210(ctx, ram); // jal 0x0046b210
            ctx->SetS32(5, (int)(uint)ctx->GetU32(16) << 16); // sll $5, $16, 16
            ctx->SetS32(6, (int)(uint)ctx->GetU32(17) << 16); // sll $6, $17, 16
            ctx->SetS32(5, ctx->GetS32(5) >> 16); // sra $5, $5, 16
            ctx->SetS32(6, ctx->GetS32(6) >> 16); // sra $6, $6, 16
            ctx->SetU64(31, 4610036ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu $4, $18, $0
            sub_0046AD58(ctx, ram); // jal 0x0046ad58
            // Reads the 32-bit word at 0x4A495C. A value of -1 selects the branch that stores a
            // new value; anything else takes the branch that passes it to sub_00484B68.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 18780u)); // lw $3, 18780($19)
            ctx->SetS32(2, -1); // addiu $2, $0, -1
            ctx->SetS32(4, 5242880); // lui $4, 80
            // When the word is not -1, sub_00484B68 is called three times with $4 = 0x500000 plus
            // 26664, 26704 and 26744. Only the second call also gets the word itself in $5, and
            // this method writes neither the word nor the counter on this path.
            if (ctx->GetU64(3) != ctx->GetU64(2)) // beq $3, $2
            {
                ctx->SetU64(31, 4610060ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26664); // addiu $4, $4, 26664
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 18780u)); // lw $5, 18780($19)
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610076ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26704); // addiu $4, $4, 26704
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610088ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26744); // addiu $4, $4, 26744
                sub_00484B68(ctx, ram); // jal 0x00484b68
                // $4 is set to 0x4A0000 on both branches, so the halfword read at +18072 below
                // uses the same base either way.
                ctx->SetS32(4, 4849664); // lui $4, 74
            }
            else
            {
                // When the word is -1 it is set to 2 and the counter at 0x4A4958 is cleared, so
                // the values appended below start at index 0.
                ctx->SetS32(3, 4849664); // lui $3, 74
                ctx->SetS32(2, 2); // addiu $2, $0, 2
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 18780u, ctx->GetU32(2)); // sw $2, 18780($19)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0)); // sw $0, 18776($3)
                ctx->SetS32(4, 4849664); // lui $4, 74
            }
            // $6 is the masked first argument sign-extended from 16 bits; since it is below 48 it
            // equals the argument, so 5 stays 5.
            ctx->SetS32(2, (int)(uint)ctx->GetU32(18) << 16); // sll $2, $18, 16
            ctx->SetS32(6, ctx->GetS32(2) >> 16); // sra $6, $2, 16
            // The halfword at 0x4A4698 decides, for each value below, whether that value is
            // appended (any value but 1) or replaced by two sub_00484B68 calls (value 1). $16 is
            // set to 0x4A0000 and the flag is re-read through it before each later value.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18072u)); // lh $3, 18072($4)
            ctx->SetS32(2, 1); // addiu $2, $0, 1
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $0
            // With the flag at 1, the value in $6 is not stored and the counter is not advanced;
            // instead sub_00484B68 gets $4 = 0x500000 plus 27080, then 0x500000 plus 27104.
            if (ctx->GetU64(3) == ctx->GetU64(2)) // bne $3, $2
            {
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610152ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27080); // addiu $4, $4, 27080
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610164ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu $4, $4, 27104
                sub_00484B68(ctx, ram); // jal 0x00484b68
                // $2 = 0x5B0000 on both branches; the next value is read relative to it.
                ctx->SetS32(2, 5963776); // lui $2, 91
            }
            else
            {
                ctx->SetS32(5, 4849664); // lui $5, 74
                ctx->SetS32(3, 5963776); // lui $3, 91
                // Appends $6 to a halfword array at 0x5B0000 - 26048 = 0x5A9A40: the slot is base
                // + count*2, and count+1 is written back. For example, count 3 stores at 0x5A9A46
                // and leaves 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw $4, 18776($5)
                ctx->SetS32(3, ctx->GetS32(3) + -26048); // addiu $3, $3, -26048
                ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1); // sll $2, $4, 1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $2, $2, $3
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $4, $4, 1
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6)); // sh $6, 0($2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4)); // sw $4, 18776($5)
                ctx->SetS32(2, 5963776); // lui $2, 91
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u)); // lh $4, 18072($16)
            ctx->SetS32(3, 1); // addiu $3, $0, 1
            // The offset 4294948328u is -18968 as a 32-bit value, so adding it to 0x5B0000 wraps
            // to 0x5AB5E8. The halfword read there, sign-extended, is the second value appended.
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294948328u)); // lh $6, -18968($2)
            // Same flag test and append as above, repeated for the halfword from 0x5AB5E8.
            if (ctx->GetU64(4) == ctx->GetU64(3)) // bne $4, $3
            {
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610240ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27080); // addiu $4, $4, 27080
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610252ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu $4, $4, 27104
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(3, 5963776); // lui $3, 91
            }
            else
            {
                ctx->SetS32(5, 4849664); // lui $5, 74
                ctx->SetS32(3, 5963776); // lui $3, 91
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw $4, 18776($5)
                ctx->SetS32(3, ctx->GetS32(3) + -26048); // addiu $3, $3, -26048
                ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1); // sll $2, $4, 1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $2, $2, $3
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $4, $4, 1
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6)); // sh $6, 0($2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4)); // sw $4, 18776($5)
                // $3 = 0x5B0000 on both branches, as the base for the third value.
                ctx->SetS32(3, 5963776); // lui $3, 91
            }
            // The flag is read again rather than reused, so its current halfword value decides
            // each append separately.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u)); // lh $2, 18072($16)
            ctx->SetS32(4, 1); // addiu $4, $0, 1
            // 4294948332u is -18964 as a 32-bit value, so the third value comes from 0x5AB5EC, the
            // halfword right after the second.
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294948332u)); // lh $6, -18964($3)
            if (ctx->GetU64(2) == ctx->GetU64(4)) // bne $2, $4
            {
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610328ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27080); // addiu $4, $4, 27080
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610340ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu $4, $4, 27104
                sub_00484B68(ctx, ram); // jal 0x00484b68
            }
            else
            {
                ctx->SetS32(5, 4849664); // lui $5, 74
                ctx->SetS32(3, 5963776); // lui $3, 91
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw $4, 18776($5)
                ctx->SetS32(3, ctx->GetS32(3) + -26048); // addiu $3, $3, -26048
                ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1); // sll $2, $4, 1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $2, $2, $3
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $4, $4, 1
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6)); // sh $6, 0($2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4)); // sw $4, 18776($5)
            }
            // After the appends, sub_004648D8 and then sub_0046B248 are called, in the same order
            // as in the other two methods.
            ctx->SetU64(31, 4610392ul);
            sub_004648D8(ctx, ram); // jal 0x004648d8
            ctx->SetU64(31, 4610400ul);
            sub_0046B248(ctx, ram); // jal 0x0046b248
            // $2 = 0 marks success; the range check gives -1.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
        }
        // Restores $16–$19 and $31 from their frame slots, releases the 80 bytes, and hands the
        // restored $31 to OnReturn. Both branches reach this point, so the -1 path restores the
        // same registers.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $16, 64($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $17, 48($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $18, 32($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $19, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $29, $29, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00465980 @ 0x00465980

    public static unsafe void sub_00465980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00465980u, ctx, ram)) {
            return;
        }
        // Builds a 64-byte frame with $31 at 0, $18 at 16, $17 at 32 and $16 at 48; $19 is not
        // used here, so it is not saved.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $29, $29, -64
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq $18, 16($29)
        // The first argument is kept whole, not masked, so sltiu compares all 64 bits as unsigned.
        // A negative value such as -1 reads as huge and is rejected, and 0x10005 is rejected as
        // well, unlike in sub_004657A0.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $16, 48($29)
        // $18 holds the second argument, which becomes the second appended value.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // addu $18, $5, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 48ul ? 1 : 0)); // sltiu $2, $17, 48
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        if (ctx->GetU64(2) == ctx->GetU64(0)) // beq $2, $0
        {
            ctx->SetS32(2, -1); // addiu $2, $0, -1
        }
        else
        {
            ctx->SetU64(31, 4610484ul);
            // $16 = 0x4A0000 is the base for the state word and is reused later as the base for
            // the flag.
            ctx->SetS32(16, 4849664); // lui $16, 74
            // Unlike sub_004657A0 there is no sub_0046AD58 call; the state word is handled
            // straight after sub_0046B210.
            sub_0046B210(ctx, ram); // jal 0x0046b210
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u)); // lw $3, 18780($16)
            ctx->SetS32(2, -1); // addiu $2, $0, -1
            ctx->SetS32(4, 5242880); // lui $4, 80
            if (ctx->GetU64(3) != ctx->GetU64(2)) // beq $3, $2
            {
                ctx->SetU64(31, 4610508ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26664); // addiu $4, $4, 26664
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u)); // lw $5, 18780($16)
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610524ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26704); // addiu $4, $4, 26704
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610536ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26744); // addiu $4, $4, 26744
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(4, 4849664); // lui $4, 74
            }
            else
            {
                ctx->SetS32(3, 4849664); // lui $3, 74
                // A state word of -1 becomes 3 here, and the counter at 0x4A4958 restarts at 0.
                ctx->SetS32(2, 3); // addiu $2, $0, 3
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2)); // sw $2, 18780($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0)); // sw $0, 18776($3)
                ctx->SetS32(4, 4849664); // lui $4, 74
            }
            // $6 is the first argument's low 16 bits sign-extended, the first appended value.
            ctx->SetS32(2, (int)(uint)ctx->GetU32(17) << 16); // sll $2, $17, 16
            ctx->SetS32(6, ctx->GetS32(2) >> 16); // sra $6, $2, 16
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18072u)); // lh $3, 18072($4)
            ctx->SetS32(2, 1); // addiu $2, $0, 1
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $0
            if (ctx->GetU64(3) == ctx->GetU64(2)) // bne $3, $2
            {
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610600ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27080); // addiu $4, $4, 27080
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610612ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu $4, $4, 27104
                sub_00484B68(ctx, ram); // jal 0x00484b68
                // The left shift of the second value is done in both branches before the flag is
                // re-read; the arithmetic right shift at 252 completes the sign extension, so $5 =
                // 0x1FFFF gives -1.
                ctx->SetS32(2, (int)(uint)ctx->GetU32(18) << 16); // sll $2, $18, 16
            }
            else
            {
                // Same append as in sub_004657A0: the value goes to 0x5A9A40 + count*2, and the
                // counter becomes count+1.
                ctx->SetS32(5, 4849664); // lui $5, 74
                ctx->SetS32(3, 5963776); // lui $3, 91
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw $4, 18776($5)
                ctx->SetS32(3, ctx->GetS32(3) + -26048); // addiu $3, $3, -26048
                ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1); // sll $2, $4, 1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $2, $2, $3
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $4, $4, 1
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6)); // sh $6, 0($2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4)); // sw $4, 18776($5)
                ctx->SetS32(2, (int)(uint)ctx->GetU32(18) << 16); // sll $2, $18, 16
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u)); // lh $4, 18072($16)
            ctx->SetS32(3, 1); // addiu $3, $0, 1
            ctx->SetS32(6, ctx->GetS32(2) >> 16); // sra $6, $2, 16
            // The second append is gated by a fresh read of the flag at 0x4A4698.
            if (ctx->GetU64(4) == ctx->GetU64(3)) // bne $4, $3
            {
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610688ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27080); // addiu $4, $4, 27080
                sub_00484B68(ctx, ram); // jal 0x00484b68
                ctx->SetS32(4, 5242880); // lui $4, 80
                ctx->SetU64(31, 4610700ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu $4, $4, 27104
                sub_00484B68(ctx, ram); // jal 0x00484b68
            }
            else
            {
                ctx->SetS32(5, 4849664); // lui $5, 74
                ctx->SetS32(3, 5963776); // lui $3, 91
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw $4, 18776($5)
                ctx->SetS32(3, ctx->GetS32(3) + -26048); // addiu $3, $3, -26048
                ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1); // sll $2, $4, 1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $2, $2, $3
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $4, $4, 1
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6)); // sh $6, 0($2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4)); // sw $4, 18776($5)
            }
            // Ends with the same sub_004648D8 and sub_0046B248 pair as the other methods, followed
            // by $2 = 0 for success.
            ctx->SetU64(31, 4610752ul);
            sub_004648D8(ctx, ram); // jal 0x004648d8
            ctx->SetU64(31, 4610760ul);
            sub_0046B248(ctx, ram); // jal 0x0046b248
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
        }
        // Restores $16–$18 and $31 and frees 64 bytes on both the -1 path and the success path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16, 48($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $17, 32($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $18, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $29, $29, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00465AE8 @ 0x00465AE8

    public static unsafe void sub_00465AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00465AE8u, ctx, ram)) {
            return;
        }
        // Builds a 48-byte frame holding $31, $17 and $16.
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq $17, 16($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        // A negative first argument (tested as signed 64-bit) returns -1 at once, without calling
        // sub_0046B210.
        if (ctx->GetS64(16) < 0L) // bgez $16
        {
            ctx->SetS32(2, -1); // addiu $2, $0, -1
        }
        else
        {
            ctx->SetU64(31, 4610832ul);
            sub_0046B210(ctx, ram); // jal 0x0046b210
            // The compare is signed; with negatives already excluded, 0..63 take the direct path
            // and 64 or more go through sub_0046AA00.
            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 64L ? 1 : 0)); // slti $2, $16, 64
            // The result is captured in belowLimit before $2 is overwritten with 0x5B0000 on the
            // next line, which the direct branch uses as a base.
            bool belowLimit = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 5963776); // lui $2, 91
            // slotReady stays true unless sub_0046AA00 returns a negative value; in that case the
            // state-word and append steps are skipped and $2 keeps -1.
            bool slotReady = true;
            if (!belowLimit) // bne $2, $0
            {
                // For an index of 64 or more, $16 becomes index - 64 and is passed in $4 to
                // sub_0046AA00, whose $2 result is copied to $6.
                ctx->SetS32(16, ctx->GetS32(16) + -64); // addiu $16, $16, -64
                ctx->SetU64(31, 4610856ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                sub_0046AA00(ctx, ram); // jal 0x0046aa00
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0)); // addu $6, $2, $0
                ctx->SetS32(2, 4849664); // lui $2, 74
                // A non-negative result r marks two bytes: 0xFF at 0x4A0000 + 18136 + (index -
                // 64), and 3 at 0x5B0000 - 20664 + r. r then replaces the index as the value
                // appended; for example, index 70 with r = 2 writes 0xFF at 0x4A46DE, 3 at
                // 0x5AAF4A, and appends 2.
                if (ctx->GetS64(6) >= 0L) // bltz $6
                {
                    ctx->SetS32(3, 5963776); // lui $3, 91
                    ctx->SetS32(2, ctx->GetS32(2) + 18136); // addiu $2, $2, 18136
                    ctx->SetS32(3, ctx->GetS32(3) + -20664); // addiu $3, $3, -20664
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2)); // addu $2, $16, $2
                    ctx->SetS32(4, -1); // addiu $4, $0, -1
                    ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3)); // addu $3, $6, $3
                    ctx->SetS32(5, 3); // addiu $5, $0, 3
                    // sb stores only the low byte of $4 = -1, which is 0xFF.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(4)); // sb $4, 0($2)
                    ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0)); // addu $16, $6, $0
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(5)); // sb $5, 0($3)
                }
                else
                {
                    // On a negative result, sub_0046B248 is called here so that it still follows
                    // sub_0046B210, and -1 is returned without touching the state word or the
                    // array.
                    ctx->SetU64(31, 4610920ul);
                    sub_0046B248(ctx, ram); // jal 0x0046b248
                    ctx->SetS32(2, -1); // addiu $2, $0, -1
                    slotReady = false;
                }
            }
            else
            {
                // For an index of 0..63 the byte at 0x5AAF48 + index is set to 3 directly; for
                // example, index 10 writes 0x5AAF52, and 10 is the value appended.
                ctx->SetS32(3, 3); // addiu $3, $0, 3
                ctx->SetS32(2, ctx->GetS32(2) + -20664); // addiu $2, $2, -20664
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2)); // addu $2, $16, $2
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3)); // sb $3, 0($2)
            }
            if (slotReady)
            {
                // Same state-word handling as in the other methods, but this one stores 5 when the
                // word was -1.
                ctx->SetS32(17, 4849664); // lui $17, 74
                ctx->SetS32(2, -1); // addiu $2, $0, -1
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 18780u)); // lw $3, 18780($17)
                ctx->SetS32(4, 5242880); // lui $4, 80
                if (ctx->GetU64(3) != ctx->GetU64(2)) // beq $3, $2
                {
                    ctx->SetU64(31, 4610972ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 26664); // addiu $4, $4, 26664
                    sub_00484B68(ctx, ram); // jal 0x00484b68
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 18780u)); // lw $5, 18780($17)
                    ctx->SetS32(4, 5242880); // lui $4, 80
                    ctx->SetU64(31, 4610988ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 26704); // addiu $4, $4, 26704
                    sub_00484B68(ctx, ram); // jal 0x00484b68
                    ctx->SetS32(4, 5242880); // lui $4, 80
                    ctx->SetU64(31, 4611000ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 26744); // addiu $4, $4, 26744
                    sub_00484B68(ctx, ram); // jal 0x00484b68
                    // $16 holds either the original index (below 64) or the sub_0046AA00 result,
                    // and its low 16 bits, sign-extended at 381, form the only value this method
                    // appends.
                    ctx->SetS32(2, (int)(uint)ctx->GetU32(16) << 16); // sll $2, $16, 16
                }
                else
                {
                    ctx->SetS32(3, 4849664); // lui $3, 74
                    ctx->SetS32(2, 5); // addiu $2, $0, 5
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 18780u, ctx->GetU32(2)); // sw $2, 18780($17)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0)); // sw $0, 18776($3)
                    ctx->SetS32(2, (int)(uint)ctx->GetU32(16) << 16); // sll $2, $16, 16
                }
                ctx->SetS32(4, 4849664); // lui $4, 74
                ctx->SetS32(6, ctx->GetS32(2) >> 16); // sra $6, $2, 16
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18072u)); // lh $3, 18072($4)
                ctx->SetS32(2, 1); // addiu $2, $0, 1
                // $5 = 0x4A0000 is set before the flag test because the append branch uses it as
                // the counter base.
                ctx->SetS32(5, 4849664); // lui $5, 74
                if (ctx->GetU64(3) == ctx->GetU64(2)) // bne $3, $2
                {
                    ctx->SetS32(4, 5242880); // lui $4, 80
                    ctx->SetU64(31, 4611064ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 27080); // addiu $4, $4, 27080
                    sub_00484B68(ctx, ram); // jal 0x00484b68
                    ctx->SetS32(4, 5242880); // lui $4, 80
                    ctx->SetU64(31, 4611076ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu $4, $4, 27104
                    sub_00484B68(ctx, ram); // jal 0x00484b68
                }
                else
                {
                    ctx->SetS32(3, 5963776); // lui $3, 91
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw $4, 18776($5)
                    ctx->SetS32(3, ctx->GetS32(3) + -26048); // addiu $3, $3, -26048
                    ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1); // sll $2, $4, 1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $2, $2, $3
                    ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $4, $4, 1
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6)); // sh $6, 0($2)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4)); // sw $4, 18776($5)
                }
                // The success path ends with sub_004648D8 and sub_0046B248, followed by $2 = 0.
                ctx->SetU64(31, 4611124ul);
                sub_004648D8(ctx, ram); // jal 0x004648d8
                ctx->SetU64(31, 4611132ul);
                sub_0046B248(ctx, ram); // jal 0x0046b248
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
            }
        }
        // Restores $16, $17 and $31 and frees 48 bytes. Each outcome reaches this point: a
        // negative argument, a negative sub_0046AA00 result, and success.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
