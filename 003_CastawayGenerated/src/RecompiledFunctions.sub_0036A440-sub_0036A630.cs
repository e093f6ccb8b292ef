/*
 * Three routines that work on a MIPS register file held in CpuContext (registers read and written
 * by number) and on guest RAM through Ps2Memory, with $29 as the stack pointer (sp). sub_0036A440
 * and sub_0036A630 work the same way. Each takes the shared object at 0x4A0000-2520 as a starting
 * result and reserves space with sub_003B3B98. It then walks the zero-terminated bytes from offset
 * 8 of the object whose address is stored in *$4, appending a small stack buffer per byte through
 * sub_003B38C0. Finally it stores the result into *$4, adjusting 16-bit counts at offset 0 and
 * calling sub_003AD7F8 when a count reaches zero. sub_0036A630 calls sub_0036A5C0 to turn a pair
 * of bytes that follows byte 37 into one byte.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    // ================================================================
    // sub_0036A440 @ 0x36A440 — frame=128
    // ================================================================
    public static unsafe void sub_0036A440(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before building its frame, so no
        // register or stack change happens here.
        if (RuntimeDispatcher.CheckEntry(0x0036A440u, ctx, ram)) return;
        // This is a 128-byte frame: $16–$19 are saved as quadwords at 64–112 and $31 at 48, with
        // buffers at sp+0 and sp+16 and the result pointer slot at sp+32.
        ctx->SetS32(29, (ctx->GetS32(29)) + unchecked((int)0xFFFFFF80)); // addiu $29, $29, -128
        ctx->SetS32(2, 5111808); // lui $2, 78
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000070u, ctx->GetVec(16)); // sq $16, 112($29)
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
        // The byte at 0x4E0000-4376 becomes the first byte of both stack buffers, sp+0 and sp+16.
        // $16 is saved before this load because it is reused later as the string cursor.
        ctx->SetZ32(16, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(2))) + 0xFFFFEEE8u))); // lbu $16, -4376($2)
        ctx->SetS32(6, 5); // addiu $6, $0, 5
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000060u, ctx->GetVec(17)); // sq $17, 96($29)
        // $17 keeps the caller's $4 for the whole routine. It is the address of the word holding
        // the source object pointer, read before the loop and overwritten with the result at the
        // end.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))), (byte)(ctx->GetU32(16))); // sb $16, 0($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000050u, ctx->GetVec(18)); // sq $18, 80($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000040u, ctx->GetVec(19)); // sq $19, 64($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000030u, ctx->GetU64(31)); // sd $31, 48($29)
        // Each call follows MIPS jal order: $31 gets the return address, then the instruction
        // after jal (here setting $4 = $29 | 1) runs before the callee. The call is
        // sub_0047C480($29 | 1, 0, 5).
        ctx->SetU64(31, 3581048); // jal 0x0047C480, $31 = 0x0036A478
        ctx->SetU64(4, (ctx->GetU64(29)) | 1UL); // ori $4, $29, 1
        sub_0047C480(ctx, ram);
        // The second buffer at sp+16 gets the same leading byte, and sub_0047C480(sp+17, 0, 1) is
        // called. sp+17 is also zeroed explicitly after the reservation call, so in the loop sp+16
        // always holds a one-byte string followed by zero.
        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000010u, (byte)(ctx->GetU32(16))); // sb $16, 16($29)
        ctx->SetS32(4, (ctx->GetS32(29)) + 17); // addiu $4, $29, 17
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
        ctx->SetU64(31, 3581068); // jal 0x0047C480, $31 = 0x0036A48C
        ctx->SetS32(6, 1); // addiu $6, $0, 1
        sub_0047C480(ctx, ram);
        ctx->SetS32(5, 4849664); // lui $5, 74
        ctx->SetS32(4, (ctx->GetS32(29)) + 32); // addiu $4, $29, 32
        // The shared object at 0x4A0000-2520 is the starting result. Its address goes to the local
        // slot sp+32 and its halfword at offset 0 is incremented, matching the decrement applied
        // to that slot at the end.
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5))) + 0xFFFFF628u))); // lhu $2, -2520($5)
        ctx->SetS32(3, (ctx->GetS32(5)) + -2520); // addiu $3, $5, -2520
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000020u, ctx->GetU32(3)); // sw $3, 32($29)
        ctx->SetS32(2, (ctx->GetS32(2)) + 1); // addiu $2, $2, 1
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(5))) + 0xFFFFF628u, (ushort)(ctx->GetU32(2))); // sh $2, -2520($5)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))); // lw $3, 0($17)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3))) + 0x00000002u))); // lhu $2, 2($3)
        // The reservation size is three times the source's halfword at offset 2: sll gives 2n and
        // the addu in the jal slot adds n. For example, n = 4 gives sub_003B3B98(sp+32, 12).
        ctx->SetS32(5, ((int)((ctx->GetU32(2)) << 1))); // sll $5, $2, 1
        ctx->SetU64(31, 3581116); // jal 0x003B3B98, $31 = 0x0036A4BC
        ctx->SetS32(5, (ctx->GetS32(5)) + (ctx->GetS32(2))); // addu $5, $5, $2
        sub_003B3B98(ctx, ram);
        // The source pointer is reloaded from *$17 because $2 may have been changed by the callee.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))); // lw $2, 0($17)
        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000011u, (byte)(ctx->GetU32(0))); // sb $0, 17($29)
        // The first byte is at offset 8, and $16 points at the byte after it. If that first byte
        // is zero the loop is skipped and only the count handover below runs.
        ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(2))) + 0x00000008u))); // lbu $6, 8($2)
        bool hasText = ctx->GetU64(6) != ctx->GetU64(0); // bne $6, $0
        ctx->SetS32(16, (ctx->GetS32(2)) + 9); // addiu $16, $2, 9
        if (hasText)
        {
            ctx->SetS32(2, 5308416); // lui $2, 81
            ctx->SetS32(19, 5111808); // lui $19, 78
            // $18 is a byte table base (0x510000-27607) indexed by the current byte, and $19 holds
            // 0x4E0000 for the address passed in the else path. Both are callee-saved, so they
            // survive the calls in the loop.
            ctx->SetS32(18, (ctx->GetS32(2)) + -27607); // addiu $18, $2, -27607
            bool more;
            do
            {
                // Shifting the byte into bits 24–31 makes the sign test check its bit 7. For
                // example, 0xC1 becomes 0xC1000000, which is negative, so bytes 0x80–0xFF skip the
                // table lookup and always take the else path.
                ctx->SetS32(2, ((int)((ctx->GetU32(6)) << 24))); // sll $2, $6, 24
                bool negative = ((long)ctx->GetS64(2)) < 0L; // bltz $2
                ctx->SetS32(3, (ctx->GetS32(6)) + (ctx->GetS32(18))); // addu $3, $6, $18
                bool flagged = false;
                if (!negative)
                {
                    // For bytes below 0x80, the table entry at $18 + c decides the branch: if any
                    // of its low three bits is set, the byte is copied directly.
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(3)))))); // lbu $2, 0($3)
                    ctx->SetU64(2, (ctx->GetU64(2)) & 7UL); // andi $2, $2, 7
                    flagged = ctx->GetU64(2) != ctx->GetU64(0);
                }
                if (flagged)
                {
                    // The byte c is placed in sp+16, whose next byte is zero, and that buffer is
                    // appended to the result via sub_003B38C0(sp+32, sp+16).
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000010u, (byte)(ctx->GetU32(6))); // sb $6, 16($29)
                    ctx->SetS32(4, (ctx->GetS32(29)) + 32); // addiu $4, $29, 32
                    ctx->SetU64(31, 3581224); // jal 0x003B38C0, $31 = 0x0036A528
                    ctx->SetS32(5, (ctx->GetS32(29)) + 16); // addiu $5, $29, 16
                    sub_003B38C0(ctx, ram);
                }
                else
                {
                    // Other bytes go through sub_0047CF88 with the buffer at sp, the address
                    // 0x4E0000-4392, and c still in $6. The buffer at sp is then appended with
                    // sub_003B38C0(sp+32, sp).
                    ctx->SetU64(4, (ctx->GetU64(29)) + ctx->GetU64(0)); // daddu $4, $29, $0
                    ctx->SetU64(31, 3581192); // jal 0x0047CF88, $31 = 0x0036A508
                    ctx->SetS32(5, (ctx->GetS32(19)) + unchecked((int)0xFFFFEED8)); // addiu $5, $19, -4392
                    sub_0047CF88(ctx, ram);
                    ctx->SetS32(4, (ctx->GetS32(29)) + 32); // addiu $4, $29, 32
                    ctx->SetU64(31, 3581204); // jal 0x003B38C0, $31 = 0x0036A514
                    ctx->SetU64(5, (ctx->GetU64(29)) + (ctx->GetU64(0))); // or $5, $29, $0
                    sub_003B38C0(ctx, ram);
                }
                // This reads the next byte and advances the cursor. A zero byte ends the loop, so
                // the terminator itself is never appended.
                ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(16)))))); // lbu $6, 0($16)
                more = ctx->GetU64(6) != ctx->GetU64(0);
                ctx->SetS32(16, (ctx->GetS32(16)) + 1); // addiu $16, $16, 1
            } while (more);
        }
        // The result's count is incremented before the source is released, so if *$17 already
        // holds the same object its count cannot reach zero in between.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000020u))); // lw $3, 32($29)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3)))))); // lhu $2, 0($3)
        ctx->SetS32(2, (ctx->GetS32(2)) + 1); // addiu $2, $2, 1
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(3))), (ushort)(ctx->GetU32(2))); // sh $2, 0($3)
        // Releasing the source decrements its count, and only when the low 16 bits become zero is
        // sub_003AD7F8 called. Its arguments are the word at 0x530000-26344 in $4, the object in
        // $5, and the object's halfword at offset 4 plus 9 in $6; for example, 20 gives 29.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))); // lw $5, 0($17)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5)))))); // lhu $2, 0($5)
        ctx->SetS32(2, (ctx->GetS32(2)) + -1); // addiu $2, $2, -1
        ctx->SetU64(3, (ctx->GetU64(2)) & 65535UL); // andi $3, $2, 65535
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(5))), (ushort)(ctx->GetU32(2))); // sh $2, 0($5)
        if (ctx->GetU64(3) == ctx->GetU64(0)) // bne $3, $0
        {
            ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5))) + 0x00000004u))); // lhu $6, 4($5)
            ctx->SetS32(2, 5439488); // lui $2, 83
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 0xFFFF9918u))); // lw $4, -26344($2)
            ctx->SetU64(31, 3581296); // jal 0x003AD7F8, $31 = 0x0036A570
            ctx->SetS32(6, (ctx->GetS32(6)) + 9); // addiu $6, $6, 9
            sub_003AD7F8(ctx, ram);
        }
        // The result pointer is stored into *$17, then the local slot's hold is dropped with the
        // same decrement and zero check, balancing the increment made for *$17 above.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000020u))); // lw $5, 32($29)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), (uint)(ctx->GetU32(5))); // sw $5, 0($17)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5)))))); // lhu $2, 0($5)
        ctx->SetS32(2, (ctx->GetS32(2)) + -1); // addiu $2, $2, -1
        ctx->SetU64(3, (ctx->GetU64(2)) & 65535UL); // andi $3, $2, 65535
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(5))), (ushort)(ctx->GetU32(2))); // sh $2, 0($5)
        if (ctx->GetU64(3) == ctx->GetU64(0)) // bne $3, $0
        {
            ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5))) + 0x00000004u))); // lhu $6, 4($5)
            ctx->SetS32(2, 5439488); // lui $2, 83
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 0xFFFF9918u))); // lw $4, -26344($2)
            ctx->SetU64(31, 3581344); // jal 0x003AD7F8, $31 = 0x0036A5A0
            ctx->SetS32(6, (ctx->GetS32(6)) + 9); // addiu $6, $6, 9
            sub_003AD7F8(ctx, ram);
        }
        // Callee-saved $16–$19 and $31 are restored from the frame and 128 bytes are popped.
        // Control returns through OnReturn with the saved return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000070u)); // lq $16, 112($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000060u)); // lq $17, 96($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000050u)); // lq $18, 80($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000040u)); // lq $19, 64($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000030u))); // ld $31, 48($29)
        ctx->SetS32(29, (ctx->GetS32(29)) + 128); // addiu $29, $29, 128
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }

    // ================================================================
    // sub_0036A5C0 @ 0x36A5C0 — frame=32
    // ================================================================
    public static unsafe void sub_0036A5C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0036A5C0u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)) + unchecked((int)0xFFFFFFE0)); // addiu $29, $29, -32
        // Both arguments are reduced to their low byte, sign-extended by sll 24 then sra 24. For
        // example, $4 = 0x1FF becomes -1.
        ctx->SetS32(4, ((int)((ctx->GetU32(4)) << 24))); // sll $4, $4, 24
        ctx->SetS32(3, 5308416); // lui $3, 81
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000010u, (ctx->GetU64(31))); // sd $31, 16($29)
        ctx->SetS32(4, ((int)(ctx->GetS32(4))) >> 24); // sra $4, $4, 24
        ctx->SetS32(3, (ctx->GetS32(3)) + -27607); // addiu $3, $3, -27607
        ctx->SetS32(3, (ctx->GetS32(4)) + (ctx->GetS32(3))); // addu $3, $4, $3
        ctx->SetS32(5, ((int)((ctx->GetU32(5)) << 24))); // sll $5, $5, 24
        // The table at 0x510000-27607, the same base as in sub_0036A440, is read at index $4. Its
        // bits 0x44 choose the path.
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(3)))))); // lbu $2, 0($3)
        ctx->SetU64(2, (ctx->GetU64(2)) & 68UL); // andi $2, $2, 68
        bool mapped = ctx->GetU64(2) != ctx->GetU64(0); // bne $2, $0
        ctx->SetS32(5, ((int)(ctx->GetS32(5))) >> 24); // sra $5, $5, 24
        if (mapped)
        {
            // When those bits are set, a three-byte buffer is built at sp: $4, $5, then zero
            // (written in the jal slot, before the call). The call is sub_0047DE58(sp, 0, 16).
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))), (byte)(ctx->GetU32(4))); // sb $4, 0($29)
            ctx->SetS32(6, 16); // addiu $6, $0, 16
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000001u, (byte)(ctx->GetU32(5))); // sb $5, 1($29)
            ctx->SetU64(4, (ctx->GetU64(29)) + ctx->GetU64(0)); // daddu $4, $29, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
            ctx->SetU64(31, 3581452); // jal 0x0047DE58, $31 = 0x0036A60C
            Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000002u, (byte)(ctx->GetU32(0))); // sb $0, 2($29)
            sub_0047DE58(ctx, ram);
            // The callee's $2 is cut to its low byte and sign-extended. For example, 0x1F4 becomes
            // 0xF4, which is -12.
            ctx->SetU64(2, (ctx->GetU64(2)) & 255UL); // andi $2, $2, 255
            ctx->SetS32(2, ((int)((ctx->GetU32(2)) << 24))); // sll $2, $2, 24
            ctx->SetS32(2, ((int)(ctx->GetS32(2))) >> 24); // sra $2, $2, 24
        }
        else
        {
            // Otherwise the already sign-extended second argument is returned unchanged in $2.
            ctx->SetU64(2, (ctx->GetU64(5)) + ctx->GetU64(0)); // daddu $2, $5, $0
        }
        // Only $31 needed saving here, since no callee-saved registers are touched. It is restored
        // and the 32-byte frame popped.
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000010u))); // ld $31, 16($29)
        ctx->SetS32(29, (ctx->GetS32(29)) + 32); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }

    // ================================================================
    // sub_0036A630 @ 0x36A630 — frame=128
    // ================================================================
    public static unsafe void sub_0036A630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0036A630u, ctx, ram)) return;
        // This frame saves $16–$20 at 48–112 and $31 at 32, with the result slot at sp+16 and a
        // two-byte buffer at sp+0.
        ctx->SetS32(29, (ctx->GetS32(29)) + unchecked((int)0xFFFFFF80)); // addiu $29, $29, -128
        ctx->SetS32(3, 4849664); // lui $3, 74
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000060u, ctx->GetVec(17)); // sq $17, 96($29)
        ctx->SetS32(5, 5111808); // lui $5, 78
        // The starting result is the same shared object as in sub_0036A440. Its address goes to
        // sp+16 and its count at offset 0 is incremented; the count store comes after the slot is
        // written.
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3))) + 0xFFFFF628u))); // lhu $2, -2520($3)
        ctx->SetU64(17, (ctx->GetU64(4)) + ctx->GetU64(0)); // daddu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000070u, ctx->GetVec(16)); // sq $16, 112($29)
        ctx->SetS32(4, (ctx->GetS32(3)) + -2520); // addiu $4, $3, -2520
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000050u, ctx->GetVec(18)); // sq $18, 80($29)
        ctx->SetS32(2, (ctx->GetS32(2)) + 1); // addiu $2, $2, 1
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000040u, ctx->GetVec(19)); // sq $19, 64($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000030u, ctx->GetVec(20)); // sq $20, 48($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000020u, (ctx->GetU64(31))); // sd $31, 32($29)
        ctx->SetS32(9, (ctx->GetS32(5)) + unchecked((int)0xFFFFEEF8)); // addiu $9, $5, -4360
        // The two-byte buffer at sp is filled from the bytes at 0x4E0000-4360. The loop overwrites
        // only sp+0, so sp+1 keeps that second byte for every append.
        ctx->SetS32(6, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(9))))))); // lb $6, 0($9)
        ctx->SetS32(7, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(9))) + 0x00000001u)))); // lb $7, 1($9)
        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))), (byte)(ctx->GetU32(6))); // sb $6, 0($29)
        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000001u, (byte)(ctx->GetU32(7))); // sb $7, 1($29)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000010u, (ctx->GetU32(4))); // sw $4, 16($29)
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(3))) + 0xFFFFF628u, (ushort)(ctx->GetU32(2))); // sh $2, -2520($3)
        ctx->SetS32(4, (ctx->GetS32(29)) + 16); // addiu $4, $29, 16
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))); // lw $2, 0($17)
        ctx->SetU64(31, 3581584); // jal 0x003B3B98, $31 = 0x0036A690
        // The reservation here is sub_003B3B98(sp+16, n), where n is the source's halfword at
        // offset 2, without the factor of three used in sub_0036A440.
        ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2))) + 0x00000002u))); // lhu $5, 2($2)
        sub_003B3B98(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))); // lw $2, 0($17)
        // The source bytes start at offset 8 of *$17. $3 holds the current byte and $16 the
        // address of the next one.
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(2))) + 0x00000008u))); // lbu $3, 8($2)
        bool hasText = ctx->GetU64(3) != ctx->GetU64(0); // bne $3, $0
        ctx->SetS32(16, (ctx->GetS32(2)) + 9); // addiu $16, $2, 9
        if (hasText)
        {
            // The byte values 43, 32 and 37 are kept in callee-saved registers so the comparisons
            // survive the append calls.
            ctx->SetS32(20, 43); // addiu $20, $0, 43
            ctx->SetS32(19, 32); // addiu $19, $0, 32
            ctx->SetS32(18, 37); // addiu $18, $0, 37
            bool more;
            do
            {
                // Byte 43 is written out as 32. Any byte other than 43 and 37 is copied as it is.
                if (ctx->GetU64(3) == ctx->GetU64(20))
                {
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))), (byte)(ctx->GetU32(19))); // sb $19, 0($29)
                }
                else if (ctx->GetU64(3) != ctx->GetU64(18))
                {
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))), (byte)(ctx->GetU32(3))); // sb $3, 0($29)
                }
                else
                {
                    // For byte 37 the following byte is peeked without advancing. If it is zero,
                    // byte 37 is output by itself, and the loop then reads that zero and stops.
                    ctx->SetS32(4, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(16))))))); // lb $4, 0($16)
                    if (ctx->GetU64(4) == ctx->GetU64(0)) // beq $4, $0
                    {
                        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))), (byte)(ctx->GetU32(3))); // sb $3, 0($29)
                    }
                    else
                    {
                        // Otherwise the next two bytes go to sub_0036A5C0 as $4 and $5, and the
                        // cursor skips both. The one byte it returns replaces all three; for
                        // example, 37, X, Y yield one output byte, and the next read is the byte
                        // after Y.
                        ctx->SetS32(5, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(16))) + 0x00000001u)))); // lb $5, 1($16)
                        ctx->SetU64(31, 3581664); // jal 0x0036A5C0, $31 = 0x0036A6E0
                        ctx->SetS32(16, (ctx->GetS32(16)) + 2); // addiu $16, $16, 2
                        sub_0036A5C0(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(29))), (byte)(ctx->GetU32(2))); // sb $2, 0($29)
                    }
                }
                // Every branch ends here, appending the buffer at sp to the result in sp+16 via
                // sub_003B38C0.
                ctx->SetS32(4, (ctx->GetS32(29)) + 16); // addiu $4, $29, 16
                ctx->SetU64(31, 3581680); // jal 0x003B38C0, $31 = 0x0036A6F0
                ctx->SetU64(5, (ctx->GetU64(29)) + (ctx->GetU64(0))); // or $5, $29, $0
                sub_003B38C0(ctx, ram);
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(16)))))); // lbu $3, 0($16)
                more = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(16, (ctx->GetS32(16)) + 1); // addiu $16, $16, 1
            } while (more);
        }
        // This is the same ordering as in sub_0036A440: the result's count is incremented before
        // the source in *$17 is released. The release call gets the object's halfword at offset 4
        // plus 9 in $6.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000010u))); // lw $3, 16($29)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3)))))); // lhu $2, 0($3)
        ctx->SetS32(2, (ctx->GetS32(2)) + 1); // addiu $2, $2, 1
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(3))), (ushort)(ctx->GetU32(2))); // sh $2, 0($3)
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))); // lw $5, 0($17)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5)))))); // lhu $2, 0($5)
        ctx->SetS32(2, (ctx->GetS32(2)) + -1); // addiu $2, $2, -1
        ctx->SetU64(3, (ctx->GetU64(2)) & 65535UL); // andi $3, $2, 65535
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(5))), (ushort)(ctx->GetU32(2))); // sh $2, 0($5)
        if (ctx->GetU64(3) == ctx->GetU64(0)) // bne $3, $0
        {
            ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5))) + 0x00000004u))); // lhu $6, 4($5)
            ctx->SetS32(2, 5439488); // lui $2, 83
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 0xFFFF9918u))); // lw $4, -26344($2)
            ctx->SetU64(31, 3581752); // jal 0x003AD7F8, $31 = 0x0036A738
            ctx->SetS32(6, (ctx->GetS32(6)) + 9); // addiu $6, $6, 9
            sub_003AD7F8(ctx, ram);
        }
        // The result is written into *$17, then the local slot's hold on it is dropped with the
        // same decrement and zero check.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000010u))); // lw $5, 16($29)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), (uint)(ctx->GetU32(5))); // sw $5, 0($17)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5)))))); // lhu $2, 0($5)
        ctx->SetS32(2, (ctx->GetS32(2)) + -1); // addiu $2, $2, -1
        ctx->SetU64(3, (ctx->GetU64(2)) & 65535UL); // andi $3, $2, 65535
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(5))), (ushort)(ctx->GetU32(2))); // sh $2, 0($5)
        if (ctx->GetU64(3) == ctx->GetU64(0)) // bne $3, $0
        {
            ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5))) + 0x00000004u))); // lhu $6, 4($5)
            ctx->SetS32(2, 5439488); // lui $2, 83
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 0xFFFF9918u))); // lw $4, -26344($2)
            ctx->SetU64(31, 3581800); // jal 0x003AD7F8, $31 = 0x0036A768
            ctx->SetS32(6, (ctx->GetS32(6)) + 9); // addiu $6, $6, 9
            sub_003AD7F8(ctx, ram);
        }
        // Callee-saved $16–$20 and $31 are restored and 128 bytes are popped. Control returns
        // through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000070u)); // lq $16, 112($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000060u)); // lq $17, 96($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000050u)); // lq $18, 80($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000040u)); // lq $19, 64($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000030u)); // lq $20, 48($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29))) + 0x00000020u))); // ld $31, 32($29)
        ctx->SetS32(29, (ctx->GetS32(29)) + 128); // addiu $29, $29, 128
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }
}
