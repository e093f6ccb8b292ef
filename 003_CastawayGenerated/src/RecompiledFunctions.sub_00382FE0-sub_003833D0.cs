/*
 * Five static routines that run on an emulated CPU state (the registers in ctx) against guest
 * memory (ram). Each one starts with RuntimeDispatcher.CheckEntry, which can end the routine
 * before any work, and ends with RuntimeDispatcher.OnReturn on register 31. Each lowers register
 * 29 to reserve a stack frame, spills the registers it must keep, passes arguments in registers 4
 * to 10 (often as pointers to its own frame slots), and restores everything before returning. They
 * share guest data: a word count at 0x529958 with a word-array pointer eight bytes later, a 16-bit
 * counter at 0x49F628, and a word at 0x52ABEC that three of them return in register 2. Objects
 * reached through frame slots follow a counting rule: the halfword at offset 0 goes up when a copy
 * of the pointer is stored and down when a copy is dropped, and a drop to zero hands the object to
 * sub_003AD7F8.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Fetches the last entry of the word array at 0x529958 and lets sub_003A8AC8 fill frame slot 0
    /// from it. It then tests whether the bytes of the slot-0 object (length at +2, data from +8)
    /// end in four particular values. On a match, or when the length is zero, it copies the object
    /// into more slots and calls sub_003B3E78 (if needed), sub_00367500 and sub_00399198. On every
    /// path it drops the slot-0 reference and returns the word at 0x52ABEC in register 2.
    /// </summary>
    public static void sub_00382FE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once, before the frame is made, so
        // it changes no registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x00382FE0, ctx, ram)) return;

        /* addiu $29,$29,-112 */ ctx->SetS32(29, (ctx->GetS32(29) + (-112)));
        /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
        /* sq $16,96($29) */ Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16));
        /* sq $17,80($29) */ Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17));
        /* lui $16,0x4A */ ctx->SetS32(16, 74 << 16);
        /* sq $18,64($29) */ Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(18));
        /* addiu $5,$16,-2520 */ ctx->SetS32(5, (ctx->GetS32(16) + (-2520)));
        /* sd $31,48($29) */ Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(31));
        /* daddu $18,$4,$0 */ ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        /* lw $3,-26280($2) */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294941016)));
        /* addiu $2,$2,-26280 */ ctx->SetS32(2, (ctx->GetS32(2) + (-26280)));
        /* lw $6,8($2) */ ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
        /* sll $3,$3,2 */ ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        /* lhu $2,-2520($16) */ ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 4294964776)));
        /* addu $3,$3,$6 */ ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(6)));
        /* lw $4,-4($3) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292)));
        /* addiu $2,$2,1 */ ctx->SetS32(2, (ctx->GetS32(2) + 1));
        /* sw $5,0($29) */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        /* sh $2,-2520($16) */ Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 4294964776), (ushort)ctx->GetU32(2));
        /* jal $3A8AC8 */
        ctx->SetU64(31, 0x383034);
        // Register 4 already holds array[count-1]: count*4 + array - 4, so count 3 with the array
        // at 0x1000 reads 0x1008. Slot 0 was seeded with 0x49F628 after that counter was raised,
        // so the callee gets a pointer to a slot that already holds one counted reference.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // After the call, slot 0 is read back as an object pointer. Its halfword at +2 becomes
        // register 17 (the length) and register 5 becomes the data start at +8.
        sub_003A8AC8(ctx, ram);
        /* lw $2,0($29) */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        /* lhu $17,2($2) */ ctx->SetZ32(17, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 2)));
        /* beq $17,$0 */
        bool b = ctx->GetU64(17) == ctx->GetU64(0);
        /* addiu $5,$2,8 */ ctx->SetS32(5, (ctx->GetS32(2) + 8));
        // matched starts true, so a zero length (b true) skips every byte test and still takes the
        // copying path below.
        bool matched = true;
        // Tests run from the last byte backwards, and each later test runs only while matched is
        // still true, so the first mismatch ends the chain. lb sign-extends each byte before the
        // 64-bit comparison, and all constants are positive, so a byte of 128 or more never
        // matches.
        if (!b)
        {
            /* addiu $3,$0,102 */ ctx->SetS32(3, 102);
            /* addu $2,$17,$5 */ ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(5)));
            /* lb $4,-1($2) */ ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 4294967295)));
            // The offset 4294967295 added to a uint address wraps modulo 2^32, so this reads data
            // + length - 1. That last byte passes if it equals 102 here or 70 on the next check.
            bool c = ctx->GetU64(4) == ctx->GetU64(3);
            /* addiu $2,$0,70 */ ctx->SetS32(2, 70);
            // Register 2 is overwritten with the second constant before this comparison, so it no
            // longer holds data + length; each later test recomputes that sum.
            matched = c || ctx->GetU64(4) == ctx->GetU64(2);
            if (matched)
            {
                /* addu $2,$17,$5 */ ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(5)));
                /* addiu $3,$0,119 */ ctx->SetS32(3, 119);
                /* lb $4,-2($2) */ ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 4294967294)));
                // Second-to-last byte, at data + length - 2, must equal 119 or 87.
                bool d = ctx->GetU64(4) == ctx->GetU64(3);
                /* addiu $2,$0,87 */ ctx->SetS32(2, 87);
                matched = d || ctx->GetU64(4) == ctx->GetU64(2);
            }
            if (matched)
            {
                /* addu $2,$17,$5 */ ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(5)));
                /* addiu $3,$0,115 */ ctx->SetS32(3, 115);
                /* lb $4,-3($2) */ ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 4294967293)));
                // Third-to-last byte, at data + length - 3, must equal 115 or 83.
                bool e = ctx->GetU64(4) == ctx->GetU64(3);
                /* addiu $2,$0,83 */ ctx->SetS32(2, 83);
                matched = e || ctx->GetU64(4) == ctx->GetU64(2);
            }
            if (matched)
            {
                /* addu $2,$17,$5 */ ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(5)));
                /* addiu $4,$0,46 */ ctx->SetS32(4, 46);
                /* lb $3,-4($2) */ ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 4294967292)));
                // Fourth-to-last byte has one accepted value, 46. For a length of exactly 4 this
                // is the first data byte at +8.
                bool f = ctx->GetU64(3) != ctx->GetU64(4);
                /* lw $5,0($29) */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // matched stays true only when all four bytes passed. Register 5 is reloaded from
                // slot 0 on both outcomes because the final release reads its object from register
                // 5.
                matched = !f;
            }
            else
            {
                /* lw $5,0($29) */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
        }
        // Raises the counter at 0x49F628 for a reference stored in slot 16, then raises the slot-0
        // object's count before lowering the 0x49F628 count. Raising the new count first means
        // that if both are the same object, its count cannot pass through zero between the two
        // steps.
        if (matched)
        {
            /* lhu $3,-2520($16) */ ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 4294964776)));
            /* addiu $2,$16,-2520 */ ctx->SetS32(2, (ctx->GetS32(16) + (-2520)));
            /* sw $2,16($29) */ Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(2));
            /* addiu $3,$3,1 */ ctx->SetS32(3, (ctx->GetS32(3) + 1));
            /* lw $4,0($29) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            /* sh $3,-2520($16) */ Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 4294964776), (ushort)ctx->GetU32(3));
            /* lhu $2,0($4) */ ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
            /* addiu $2,$2,1 */ ctx->SetS32(2, (ctx->GetS32(2) + 1));
            /* sh $2,0($4) */ Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2));
            /* lw $5,16($29) */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
            /* lhu $2,0($5) */ ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            /* addiu $2,$2,-1 */ ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
            /* andi $3,$2,0xffff */ ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
            /* sh $2,0($5) */ Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            /* bne $3,$0 */
            bool g = ctx->GetU64(3) != ctx->GetU64(0);
            /* nop */
            if (!g)
            {
                /* lhu $6,4($5) */ ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
                /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
                /* lw $4,-26344($2) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)));
                /* jal $3AD7F8 */
                ctx->SetU64(31, 0x3830FC);
                /* addiu $6,$6,9 */
                ctx->SetS32(6, (ctx->GetS32(6) + 9));
                // Runs only when the decremented halfword became 0; the andi keeps the low 16
                // bits, so 1 goes to 0 and calls, while 0 wraps to 0xFFFF and does not. The call
                // gets the word at 0x529918 in register 4, the object in register 5, and the
                // object's halfword at +4 plus 9 in register 6.
                sub_003AD7F8(ctx, ram);
            }
            /* lw $2,0($29) */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            /* slti $3,$17,4 */ ctx->SetU64(3, ctx->GetS64(17) < 4L ? 1u : 0u);
            /* addiu $16,$29,16 */ ctx->SetS32(16, (ctx->GetS32(29) + 16));
            /* bne $3,$0 */
            bool h = ctx->GetU64(3) != ctx->GetU64(0);
            /* sw $2,16($29) */
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(2));
            // slti compares the signed length with 4, so only lengths of 4 or more call
            // sub_003B3E78. It is passed slot 16, which now holds the slot-0 pointer, with length
            // - 4 and 4; for example, length 10 gives 6 and 4. Storing that pointer into slot 16
            // does not raise its count again, because the raise was done above.
            if (!h)
            {
                /* addiu $5,$17,-4 */ ctx->SetS32(5, (ctx->GetS32(17) + (-4)));
                /* daddu $4,$16,$0 */ ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                /* jal $3B3E78 */
                ctx->SetU64(31, 0x383120);
                /* li $6,4 */
                ctx->SetS32(6, 4);
                // Register 4 points at frame slot 16 rather than at the object, so the callee can
                // read or replace the pointer stored there.
                sub_003B3E78(ctx, ram);
            }
            /* daddu $5,$29,$0 */ ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            /* jal $367500 */
            ctx->SetU64(31, 0x38312C);
            /* daddu $4,$18,$0 */ ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // sub_00367500 receives this routine's first argument, kept in register 18 across the
            // earlier calls, and a pointer to slot 0, which is read again afterwards.
            sub_00367500(ctx, ram);
            /* lw $3,0($29) */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
            /* lw $4,-26300($2) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940996)));
            /* daddu $5,$16,$0 */ ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            /* sw $3,32($29) */ Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU32(3));
            /* addiu $6,$29,32 */ ctx->SetS32(6, (ctx->GetS32(29) + 32));
            /* lhu $2,0($3) */ ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            /* addiu $2,$2,1 */ ctx->SetS32(2, (ctx->GetS32(2) + 1));
            /* jal $399198 */ ctx->SetU64(31, 0x383154);
            /* sh $2,0($3) */
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
            // Slot 32 first receives the current slot-0 pointer, and that object's count is raised
            // for this extra copy. sub_00399198 then gets the word at 0x529944, the slot-16
            // address (via register 16) and the slot-32 address.
            sub_00399198(ctx, ram);
            /* lw $5,16($29) */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
            /* lhu $2,0($5) */ ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            /* addiu $2,$2,-1 */ ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
            /* andi $3,$2,0xffff */ ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
            /* sh $2,0($5) */ Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            /* bne $3,$0 */
            bool i = ctx->GetU64(3) != ctx->GetU64(0);
            /* nop */
            if (!i)
            {
                /* lhu $6,4($5) */ ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
                /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
                /* lw $4,-26344($2) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)));
                /* jal $3AD7F8 */ ctx->SetU64(31, 0x383180);
                /* addiu $6,$6,9 */ ctx->SetS32(6, (ctx->GetS32(6) + 9));
                // Drops the reference held in slot 16 after sub_00399198; if the count reaches
                // zero it releases the object through sub_003AD7F8 as above.
                sub_003AD7F8(ctx, ram);
            }
            /* lw $5,0($29) */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
        /* lw $16,-21524($2) */ ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294945772)));
        /* lhu $3,0($5) */ ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        /* addiu $3,$3,-1 */ ctx->SetS32(3, (ctx->GetS32(3) + (-1)));
        /* andi $2,$3,0xffff */ ctx->SetU64(2, ctx->GetU64(3) & 65535ul);
        /* sh $3,0($5) */ Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(3));
        /* bne $2,$0 */
        bool j = ctx->GetU64(2) != ctx->GetU64(0);
        /* nop */
        if (!j)
        {
            /* lhu $6,4($5) */ ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
            /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
            /* lw $4,-26344($2) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)));
            /* jal $3AD7F8 */ ctx->SetU64(31, 0x3831B4);
            /* addiu $6,$6,9 */ ctx->SetS32(6, (ctx->GetS32(6) + 9));
            // Common exit for all paths. Register 16 takes the word at 0x52ABEC first, then the
            // slot-0 object in register 5 loses one count and is released at zero. The return
            // value sits in register 16, which these routines save and restore, so it outlives the
            // release call, whereas register 2 would not.
            sub_003AD7F8(ctx, ram);
        }
        /* daddu $2,$16,$0 */ ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        /* ld $31,48($29) */ ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48)));
        /* lq $16,96($29) */ ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        /* lq $17,80($29) */ ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        /* lq $18,64($29) */ ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        /* jr $31 */
        /* addiu $29,$29,112 */
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        // The saved registers are reloaded from the frame, register 29 is raised by the same 112
        // it was lowered by, and OnReturn gets the restored return address.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>
    /// Takes one counted reference on the counter at 0x49F628 by storing its address in slot 0, and
    /// lets sub_00367500 work with the caller's register 4 and that slot. The resulting slot-0
    /// object is copied into slot 16 with its count raised, and sub_003B5168 fills slot 32 using
    /// the fixed address 0x4E1DA8. sub_00399198 then gets the word at 0x529944 and slots 32 and 16.
    /// Finally the references in slot 32 and slot 0 are dropped and the word at 0x52ABEC is
    /// returned.
    /// </summary>
    public static void sub_003831D0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the routine with nothing changed.
        if (RuntimeDispatcher.CheckEntry(0x003831D0, ctx, ram)) return;

        /* lui $6,0x4A */ ctx->SetS32(6, 74 << 16);
        /* addiu $29,$29,-80 */ ctx->SetS32(29, (ctx->GetS32(29) + (-80)));
        /* lhu $3,-2520($6) */ ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4294964776)));
        /* addiu $2,$6,-2520 */ ctx->SetS32(2, (ctx->GetS32(6) + (-2520)));
        /* daddu $5,$29,$0 */ ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        /* sq $16,64($29) */ Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        /* addiu $3,$3,1 */ ctx->SetS32(3, (ctx->GetS32(3) + 1));
        /* sw $2,0($29) */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        /* sh $3,-2520($6) */ Ps2Memory.Write16(ctx, ram, (ctx->GetU32(6) + 4294964776), (ushort)ctx->GetU32(3));
        /* sd $31,48($29) */ Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(31));
        /* jal $367500 */ ctx->SetU64(31, 0x383200);
        /* lui $16,0x53 */ ctx->SetS32(16, 5439488);
        // Register 16 is set to 0x530000 just before this call and used afterwards to load from
        // 0x529944. This works because routines here save and restore register 16 in their own
        // frames.
        sub_00367500(ctx, ram);
        /* lw $3,0($29) */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        /* lui $5,0x4E */ ctx->SetS32(5, 5111808);
        /* addiu $4,$29,32 */ ctx->SetS32(4, (ctx->GetS32(29) + 32));
        /* addiu $5,$5,7592 */ ctx->SetS32(5, (ctx->GetS32(5) + 7592));
        /* sw $3,16($29) */ Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(3));
        /* lhu $2,0($3) */ ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        /* addiu $2,$2,1 */ ctx->SetS32(2, (ctx->GetS32(2) + 1));
        /* jal $3B5168 */ ctx->SetU64(31, 0x383224);
        /* sh $2,0($3) */
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        // sub_003B5168 gets the slot-32 address in register 4 and 0x4E0000 + 7592 = 0x4E1DA8 in
        // register 5. Slot 32 is later read as an object pointer whose count is lowered.
        sub_003B5168(ctx, ram);
        /* lw $4,-26300($16) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294940996)));
        /* addiu $5,$29,32 */ ctx->SetS32(5, (ctx->GetS32(29) + 32));
        /* jal $399198 */ ctx->SetU64(31, 0x383234);
        /* addiu $6,$29,16 */
        ctx->SetS32(6, (ctx->GetS32(29) + 16));
        // Arguments are the word at 0x529944, the slot-32 address and the slot-16 address; slot 16
        // holds the slot-0 object, whose count was already raised for that copy.
        sub_00399198(ctx, ram);
        /* lw $5,32($29) */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
        /* lhu $2,0($5) */ ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        /* addiu $2,$2,-1 */ ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
        /* andi $3,$2,0xffff */ ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        /* sh $2,0($5) */ Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        /* bne $3,$0 */
        bool b = ctx->GetU64(3) != ctx->GetU64(0);
        /* nop */
        if (!b)
        {
            /* lhu $6,4($5) */ ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
            /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
            /* lw $4,-26344($2) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)));
            /* jal $3AD7F8 */ ctx->SetU64(31, 0x383260);
            /* addiu $6,$6,9 */ ctx->SetS32(6, (ctx->GetS32(6) + 9));
            // Releases the slot-32 object when its count drops to zero, passing the word at
            // 0x529918 and the object's halfword at +4 plus 9.
            sub_003AD7F8(ctx, ram);
        }
        /* lw $5,0($29) */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
        /* lw $16,-21524($2) */ ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294945772)));
        /* lhu $3,0($5) */ ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        /* addiu $3,$3,-1 */ ctx->SetS32(3, (ctx->GetS32(3) + (-1)));
        /* andi $2,$3,0xffff */ ctx->SetU64(2, ctx->GetU64(3) & 65535ul);
        /* sh $3,0($5) */ Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(3));
        /* bne $2,$0 */
        bool c = ctx->GetU64(2) != ctx->GetU64(0);
        /* nop */
        if (!c)
        {
            /* lhu $6,4($5) */ ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
            /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
            /* lw $4,-26344($2) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)));
            /* jal $3AD7F8 */ ctx->SetU64(31, 0x383294);
            /* addiu $6,$6,9 */ ctx->SetS32(6, (ctx->GetS32(6) + 9));
            // Same release for the slot-0 object. Register 16 was loaded with the word at 0x52ABEC
            // beforehand, so the return value survives this call.
            sub_003AD7F8(ctx, ram);
        }
        /* daddu $2,$16,$0 */ ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        /* ld $31,48($29) */ ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48)));
        /* lq $16,64($29) */ ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        /* jr $31 */
        /* addiu $29,$29,80 */
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        // The 80-byte frame is removed, and register 2 carries the word read from 0x52ABEC.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>
    /// Reads the last three entries of the word array whose count is at 0x529958 and whose pointer
    /// is at 0x529960, and passes the second-to-last to sub_003A8700. It then calls sub_003675B8
    /// with the array header, the caller's register 4 twice, zero, the last entry, the earlier
    /// result plus 16384, and either the third-to-last entry or zero. Register 2 from sub_003675B8
    /// is returned unchanged.
    /// </summary>
    public static void sub_003832A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003832A8, ctx, ram)) return;

        /* addiu $29,$29,-80 */ ctx->SetS32(29, (ctx->GetS32(29) + (-80)));
        /* lui $2,0x53 */ ctx->SetS32(2, 5439488);
        /* sq $19,16($29) */ Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(19));
        /* sltiu $5,$5,3 */ ctx->SetU64(5, ctx->GetS64(5) < 3L ? 1u : 0u);
        /* sq $18,32($29) */ Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
        /* daddu $19,$2,$0 */ ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        /* sq $16,64($29) */ Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        /* daddu $18,$4,$0 */ ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        /* sq $17,48($29) */ Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
        /* sd $31,0($29) */ Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* lw $7,-26280($2) */ ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294941016)));
        /* addiu $2,$2,-26280 */ ctx->SetS32(2, (ctx->GetS32(2) + (-26280)));
        /* lw $6,8($2) */ ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
        /* addiu $3,$7,-1 */ ctx->SetS32(3, (ctx->GetS32(7) + (-1)));
        /* sll $3,$3,2 */ ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        /* sll $2,$7,2 */ ctx->SetS32(2, (int)(ctx->GetU32(7) << 2));
        /* addu $2,$2,$6 */ ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(6)));
        /* addu $3,$3,$6 */ ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(6)));
        /* lw $17,-4($2) */ ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292)));
        /* bne $5,$0 */
        bool b = ctx->GetU64(5) != ctx->GetU64(0);
        /* lw $4,-4($3) */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292)));
        // The caller's register 5 became a flag from a signed comparison with 3. Values 0 to 2,
        // and negatives, give register 16 = 0, while 3 or more load the third-to-last entry. With
        // count 5, registers 17, 4 and 16 receive entries 4, 3 and 2. Entries count-1 and count-2
        // are read on every path.
        if (!b)
        {
            /* addiu $2,$7,-2 */ ctx->SetS32(2, (ctx->GetS32(7) + (-2)));
            /* sll $2,$2,2 */ ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            /* addu $2,$2,$6 */ ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(6)));
            /* lw $16,-4($2) */ ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292)));
        }
        else
        {
            /* daddu $16,$0,$0 */ ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        /* jal $3A8700 */ ctx->SetU64(31, 0x38331C);
        // sub_003A8700 gets the second-to-last entry in register 4. Registers 16 to 19 carry the
        // other values across the call because this routine saved them in its frame.
        sub_003A8700(ctx, ram);
        /* daddu $5,$18,$0 */ ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        /* addiu $4,$19,-26280 */ ctx->SetS32(4, (ctx->GetS32(19) + (-26280)));
        /* daddu $8,$17,$0 */ ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
        /* daddu $10,$16,$0 */ ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
        /* addiu $9,$2,16384 */ ctx->SetS32(9, (ctx->GetS32(2) + 16384));
        /* daddu $6,$0,$0 */ ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        /* jal $3675B8 */ ctx->SetU64(31, 0x38333C);
        /* daddu $7,$5,$0 */
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        // Arguments: register 4 = 0x529958, registers 5 and 7 = the caller's register 4, register
        // 6 = 0, register 8 = last entry, register 9 = sub_003A8700's result + 16384 (0x100 gives
        // 0x4100), register 10 = third-to-last entry or 0.
        sub_003675B8(ctx, ram);
        /* lq $16,64($29) */ ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        /* lq $17,48($29) */ ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        /* lq $18,32($29) */ ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        /* lq $19,16($29) */ ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        /* ld $31,0($29) */ ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* jr $31 */
        /* addiu $29,$29,80 */
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        // Register 2 is not written after sub_003675B8, so its value becomes this routine's
        // result.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>
    /// Calls sub_00367D80 with the caller's register 4, register 5 = 0, register 6 = a copy of
    /// register 4, and register 7 pointing at a zeroed frame word. If that word is nonzero
    /// afterwards and the first word of the object it points to passes a field test, it calls
    /// sub_00394538 on an address reached through two pointer loads. It returns the word at
    /// 0x52ABEC on every path.
    /// </summary>
    public static void sub_00383358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00383358, ctx, ram)) return;

        /* addiu $29,$29,-32 */ ctx->SetS32(29, (ctx->GetS32(29) + (-32)));
        /* or $5,$0,$0 */ ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        /* sd $31,16($29) */ Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        /* daddu $6,$4,$0 */ ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        /* sw $0,0($29) */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        /* jal $367D80 */ ctx->SetU64(31, 0x383374);
        /* daddu $7,$29,$0 */
        ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
        // Slot 0 is zeroed before the call, so if the callee leaves it unwritten the pointer reads
        // as zero and the test below skips all further work.
        sub_00367D80(ctx, ram);
        /* lw $5,0($29) */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        /* beq $5,$0 */
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        /* lui $3,0x53 */
        ctx->SetS32(3, 5439488);
        // The object's first word is tested by taking bits 25 to 31, subtracting 12 and comparing
        // unsigned with 8. This accepts only 12 to 19, because values below 12 wrap to huge
        // numbers. For example, 0x18000010 >> 25 = 12 and is accepted.
        if (!b)
        {
            /* lw $3,0($5) */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            /* srl $2,$3,25 */ ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            /* addiu $2,$2,-12 */ ctx->SetS32(2, (ctx->GetS32(2) + (-12)));
            /* daddu $4,$0,$0 */ ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            /* sltiu $2,$2,8 */ ctx->SetU64(2, ctx->GetU64(2) < 8ul ? 1u : 0u);
            /* beq $2,$0 */ 
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            /* nop */
            if (!c)
            {
                /* sra $2,$3,4 */ ctx->SetS32(2, (ctx->GetS32(3) >> 4));
                /* andi $4,$2,0x1 */ ctx->SetU64(4, ctx->GetU64(2) & 1ul);
            }
            /* beq $4,$0 */ 
            bool d = ctx->GetU64(4) == ctx->GetU64(0);
            /* lui $3,0x53 */ ctx->SetS32(3, 5439488);
            // Register 4 stays 0 unless the range test passed, and then it is bit 4 of the same
            // word; for 0x18000010 bit 4 is set, so the call runs. Its argument is the word at
            // offset 76 of the object pointed to by offset 72 of the slot-0 object, plus 36.
            if (!d)
            {
                /* lw $2,72($5) */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 72)));
                /* lw $4,76($2) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 76)));
                /* jal $394538 */ ctx->SetU64(31, 0x3833B8);
                /* addiu $4,$4,36 */
                ctx->SetS32(4, (ctx->GetS32(4) + 36));
                // Register 3 is set back to 0x530000 after the call because the callee may change
                // it, and the return load below uses it as its base.
                sub_00394538(ctx, ram);
                /* lui $3,0x53 */ ctx->SetS32(3, 5439488);
            }
        }
        /* ld $31,16($29) */ ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        /* lw $2,-21524($3) */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294945772)));
        /* jr $31 */
        /* addiu $29,$29,32 */
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        // Register 2 receives the word at 0x530000 - 21524 = 0x52ABEC, loaded after the return
        // address is restored.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>
    /// Performs the same steps as sub_00383358, differing only in the return addresses written to
    /// register 31 before each call; the tests and arguments match that routine.
    /// </summary>
    public static void sub_003833D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003833D0, ctx, ram)) return;

        /* addiu $29,$29,-32 */ ctx->SetS32(29, (ctx->GetS32(29) + (-32)));
        /* or $5,$0,$0 */ ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        /* sd $31,16($29) */ Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        /* daddu $6,$4,$0 */ ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        /* sw $0,0($29) */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        /* jal $367D80 */ ctx->SetU64(31, 0x3833EC);
        /* daddu $7,$29,$0 */
        ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
        // Register 7 points at the zeroed frame word, which serves as the output slot read right
        // after the call.
        sub_00367D80(ctx, ram);
        /* lw $5,0($29) */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        /* beq $5,$0 */
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        /* lui $3,0x53 */
        ctx->SetS32(3, 5439488);
        // A zero output slot skips both tests and the sub_00394538 call.
        if (!b)
        {
            /* lw $3,0($5) */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            /* srl $2,$3,25 */ ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            /* addiu $2,$2,-12 */ ctx->SetS32(2, (ctx->GetS32(2) + (-12)));
            /* daddu $4,$0,$0 */ ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            /* sltiu $2,$2,8 */ ctx->SetU64(2, ctx->GetU64(2) < 8ul ? 1u : 0u);
            /* beq $2,$0 */
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            /* nop */
            if (!c)
            {
                /* sra $2,$3,4 */ ctx->SetS32(2, (ctx->GetS32(3) >> 4));
                /* andi $4,$2,0x1 */ ctx->SetU64(4, ctx->GetU64(2) & 1ul);
            }
            /* beq $4,$0 */
            bool d = ctx->GetU64(4) == ctx->GetU64(0);
            /* lui $3,0x53 */ ctx->SetS32(3, 5439488);
            // Passes only when bits 25 to 31 of the first word lie in 12 to 19 and bit 4 is set.
            // For example, 0x16000010 gives 11 and is rejected.
            if (!d)
            {
                /* lw $2,72($5) */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 72)));
                /* lw $4,76($2) */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 76)));
                /* jal $394538 */ ctx->SetU64(31, 0x383430);
                /* addiu $4,$4,36 */
                ctx->SetS32(4, (ctx->GetS32(4) + 36));
                sub_00394538(ctx, ram);
                /* lui $3,0x53 */ ctx->SetS32(3, 5439488);
            }
        }
        /* ld $31,16($29) */ ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        /* lw $2,-21524($3) */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294945772)));
        /* jr $31 */
        /* addiu $29,$29,32 */
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        // Register 2 holds the word at 0x52ABEC on return, whichever branch ran.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
