/*
 * Each method carries out one MIPS routine, at the address in its header comment, on the register
 * file in ctx and on guest memory in ram through Ps2Memory. Arguments arrive in $4, $5 and $6, and
 * results leave in $2. $29 is the stack pointer and $31 the return address. Unless CheckEntry
 * returns true at entry, every method ends by passing $31 to RuntimeDispatcher.OnReturn. Methods
 * that call others first open a stack frame, save $31 and the registers from $16 up that they
 * reuse, and restore them before returning. Most routines read or write fields at fixed byte
 * offsets from the object pointer in $4, called obj below.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: FUN_001e1b80 @ 0x001E1B80 (size 0x38)
        public static void sub_001E1B80(CpuContext* ctx, byte* ram)
        {
            // Stores $5 into the word at obj+16 and mirrors it into obj+20, except that a $5 of -1
            // leaves obj+20 at 0; obj+56 is cleared on every path. When CheckEntry returns true,
            // this method does nothing else.
            if (RuntimeDispatcher.CheckEntry(0x001E1B80u, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)); // lw $2, 16($4)
            // Whichever way the old obj+16 tests, obj+56 ends up zero.
            if (ctx->GetU64(2) == ctx->GetU64(0)) // beq $2, $0
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(0)); // sw $0, 56($4)
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u)); // lw $2, 72($4)
                ctx->SetS32(2, ctx->GetS32(2) >> 4); // sra $2, $2, 4
                ctx->SetU64(2, ctx->GetU64(2) & 1ul); // andi $2, $2, 1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(0)); // sw $0, 56($4)
            }
            // The comparison is over all 64 bits: $2 becomes sign-extended -1, so only a $5 whose
            // full 64-bit value is all ones takes the zero path, and a zero-extended 0xFFFFFFFF
            // does not.
            ctx->SetS32(2, -1); // addiu $2, $0, -0x1
            bool notEqual = ctx->GetU64(5) != ctx->GetU64(2); // bne $5, $2
            // obj+16 receives $5 before the branch, so it is written on both paths; only obj+20
            // depends on the comparison.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(5)); // sw $5, 16($4)
            if (!notEqual)
            {
                // A -1 in $5 stores 0 into obj+20 instead of -1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(0)); // sw $0, 20($4)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(5)); // sw $5, 20($4)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: FUN_001e1bb8 @ 0x001E1BB8 (size 0x68)
        public static void sub_001E1BB8(CpuContext* ctx, byte* ram)
        {
            // Computes $3 = word(obj+44) * 12 * $5, stores it into obj+16, stores it into obj+20
            // unless it is -1 (then 0), and clears obj+56. Example: obj+44 = 5 and $5 = 2 give
            // 5*12 = 60, then 60*2 = 120 in both fields.
            if (RuntimeDispatcher.CheckEntry(0x001E1BB8u, ctx, ram)) return;
            // $6 keeps the object pointer because $4 is reused for the old value of obj+16.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $6, $4, $0
            ctx->SetS32(3, 12); // addiu $3, $0, 0xc
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 44u)); // lw $2, 44($6)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u)); // lw $4, 16($6)
            {
                // mult leaves the low 32 bits of the 64-bit product, sign-extended, in LO and in
                // the destination, and the high 32 bits in HI; anything past 32 bits is cut from
                // $2 and $3.
                var result = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); // mult $2, $2, $3
                ctx->LO = unchecked((ulong)(int)result);
                ctx->HI = unchecked((ulong)(int)(result >> 32));
                ctx->SetS32(2, (int)result);
            }
            // The test on the old obj+16 is taken before the second multiply, which reuses $2 and
            // $3 but not $4.
            bool isZero = ctx->GetU64(4) == ctx->GetU64(0); // beq $4, $0
            {
                // This second multiply scales by the caller's $5. Because SetS32 sign-extends, a
                // 32-bit product of 0xFFFFFFFF compares equal to -1 below and sends 0 to obj+20.
                var result = (long)ctx->GetS32(2) * (long)ctx->GetS32(5); // mult $3, $2, $5
                ctx->LO = unchecked((ulong)(int)result);
                ctx->HI = unchecked((ulong)(int)(result >> 32));
                ctx->SetS32(3, (int)result);
            }
            if (!isZero)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 72u)); // lw $2, 72($6)
                ctx->SetS32(2, ctx->GetS32(2) >> 4); // sra $2, $2, 4
                ctx->SetU64(2, ctx->GetU64(2) & 1ul); // andi $2, $2, 1
            }
            // obj+56 is cleared whether or not obj+16 was zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 56u, ctx->GetU32(0)); // sw $0, 56($6)
            ctx->SetS32(2, -1); // addiu $2, $0, -0x1
            bool notEqual = ctx->GetU64(3) != ctx->GetU64(2); // bne $3, $2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16u, ctx->GetU32(3)); // sw $3, 16($6)
            if (!notEqual)
            {
                // A product of -1 leaves obj+20 at 0 while obj+16 still gets -1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20u, ctx->GetU32(0)); // sw $0, 20($6)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20u, ctx->GetU32(3)); // sw $3, 20($6)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: FUN_001e1c00 @ 0x001E1C00 (size 0x38)
        public static void sub_001E1C00(CpuContext* ctx, byte* ram)
        {
            // Resets a block of fields: obj+92, obj+80, obj+84 and obj+88 get the float 1.0,
            // obj+12 gets the 32-bit value at obj+76, and obj+16, +24, +28 and +72 are zeroed. $2
            // is not set.
            if (RuntimeDispatcher.CheckEntry(0x001E1C00u, ctx, ram)) return;
            // lui puts 0x3F80 in the upper half, giving 0x3F800000, the IEEE 754 single-precision
            // bit pattern of 1.0; mtc1 moves those bits into $f0.
            ctx->SetS32(1, 0x3F800000); // lui $1, 0x3f80
            ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $1, $f0
            // The value at obj+76 is moved through $f1 with lwc1 and swc1 and no arithmetic on the
            // way to obj+12.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u)); // lwc1 $f1, 76($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92u, ctx->GetFpuBits(0)); // swc1 $f0, 92($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(1)); // swc1 $f1, 12($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0)); // sw $0, 16($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(0)); // sw $0, 24($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0)); // sw $0, 28($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 72u, ctx->GetU32(0)); // sw $0, 72($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80u, ctx->GetFpuBits(0)); // swc1 $f0, 80($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84u, ctx->GetFpuBits(0)); // swc1 $f0, 84($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 88u, ctx->GetFpuBits(0)); // swc1 $f0, 88($4)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: FUN_001e1c38 @ 0x001E1C38 (size 0x10)
        public static void sub_001E1C38(CpuContext* ctx, byte* ram)
        {
            // Stores $5 into the word at obj+0, clears the 16-bit halfword at obj+4 and returns
            // obj itself in $2. Bytes obj+6 and obj+7 are left as they were.
            if (RuntimeDispatcher.CheckEntry(0x001E1C38u, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5)); // sw $5, 0($4)
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $2, $4, $0
            // sh writes only the low 16 bits of $0, that is, two zero bytes.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, unchecked((ushort)(ctx->GetU32(0)))); // sh $0, 4($4)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: FUN_001e1c48 @ 0x001E1C48 (size 0x28)
        public static void sub_001E1C48(CpuContext* ctx, byte* ram)
        {
            // If bit 0 of $5 is set, calls sub_003C0480 with obj still in $4; otherwise it does
            // nothing. Only bit 0 counts: $5 = 2 skips the call and $5 = 3 makes it.
            if (RuntimeDispatcher.CheckEntry(0x001E1C48u, ctx, ram)) return;
            unchecked
            {
                // A 16-byte frame holds $31, because the jal overwrites it with 0x001E1C60 for the
                // callee's return.
                ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $29, $29, -0x10
                ctx->SetU64(5, ctx->GetU64(5) & 1ul); // andi $5, $5, 0x1
                bool isZero = ctx->GetU64(5) == ctx->GetU64(0); // beq $5, $0
                // $31 is saved before the branch, so the restore below is correct on both paths.
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
                if (!isZero)
                {
                    ctx->SetU64(31, 0x001E1C60ul); // jal 0x003C0480
                    sub_003C0480(ctx, ram);
                }
                // $2 is not set here, so on the call path it holds whatever sub_003C0480 left
                // there, and on the other path whatever the caller left.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
                ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $29, $29, 16
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        // Function: FUN_001e1c70 @ 0x001E1C70 (size 0x78)
        public static void sub_001E1C70(CpuContext* ctx, byte* ram)
        {
            // Initialises the object in $4 and returns it in $2. It stores 0x4B8180 at obj+0. It
            // then passes obj+4, obj+12 and 64 to sub_00262B80, obj+4, 0x4B4AD0 and -1 to
            // sub_00262BE0, and obj+76 with two zeros to sub_0025C5B8. Registers $16, $17 and $18
            // hold the second constant, obj and obj+4 across these calls.
            if (RuntimeDispatcher.CheckEntry(0x001E1C70u, ctx, ram)) return;
            unchecked
            {
                // 64-byte frame: $31 at offset 0, $18 at 16, $17 at 32 and $16 at 48; sq saves all
                // 128 bits of each register.
                ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $29, $29, -0x40
                ctx->SetS32(2, 0x4C0000); // lui $2, 0x4c
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq $17, 32($29)
                // lui 0x4C followed by adding -0x7E80 gives 0x4C0000 - 0x7E80 = 0x4B8180, the
                // value stored at obj+0.
                ctx->SetS32(2, ctx->GetS32(2) + -32384); // addiu $2, $2, -0x7e80
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $16, 48($29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq $18, 16($29)
                ctx->SetS32(16, 0x4B0000); // lui $16, 0x4b
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
                ctx->SetS32(18, ctx->GetS32(17) + 4); // addiu $18, $17, 4
                // Same pattern: 0x4B0000 + 0x4AD0 = 0x4B4AD0, kept in $16 until it becomes the
                // second argument of sub_00262BE0.
                ctx->SetS32(16, ctx->GetS32(16) + 19152); // addiu $16, $16, 0x4ad0
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
                ctx->SetS32(5, ctx->GetS32(17) + 12); // addiu $5, $17, 12
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); // sw $2, 0($17)
                // $6 is written after $31 but still before the call runs, so the callee sees both.
                ctx->SetU64(31, 0x001E1CB0ul); // jal 0x00262B80
                ctx->SetS32(6, 64); // addiu $6, $0, 0x40
                sub_00262B80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $5, $16, $0
                ctx->SetU64(31, 0x001E1CC0ul); // jal 0x00262BE0
                ctx->SetS32(6, -1); // addiu $6, $0, -0x1
                sub_00262BE0(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(17) + 76); // addiu $4, $17, 0x4c
                // $5 and $6 are both zeroed while $4 is obj+76.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
                ctx->SetU64(31, 0x001E1CD0ul); // jal 0x0025C5B8
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $6, $0, $0
                sub_0025C5B8(ctx, ram);
                // $2 is taken from $17 before $17 is restored to the caller's value below, so this
                // line must stay ahead of the lq restores.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $2, $17, $0
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16, 48($29)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $17, 32($29)
                ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $18, 16($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
                ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $29, $29, 0x40
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        // Function: FUN_001e1cf0 @ 0x001E1CF0 (size 0x30)
        public static void sub_001E1CF0(CpuContext* ctx, byte* ram)
        {
            // Stores 0x4B8180 at obj+0, the same constant sub_001E1C70 writes there, then calls
            // sub_003C0480 with obj in $4 only when bit 0 of $5 is set. Apart from that store it
            // matches sub_001E1C48.
            if (RuntimeDispatcher.CheckEntry(0x001E1CF0u, ctx, ram)) return;
            unchecked
            {
                ctx->SetS32(2, 0x4C0000); // lui $2, 0x4c
                ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $29, $29, -0x10
                ctx->SetS32(2, ctx->GetS32(2) + -32384); // addiu $2, $2, -0x7e80
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
                ctx->SetU64(5, ctx->GetU64(5) & 1ul); // andi $5, $5, 0x1
                bool isZero = ctx->GetU64(5) == ctx->GetU64(0); // beq $5, $0
                // The store happens before the branch, so obj+0 is overwritten even when $5 is
                // even.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $2, 0($4)
                if (!isZero)
                {
                    ctx->SetU64(31, 0x001E1D14ul); // jal 0x003C0480
                    sub_003C0480(ctx, ram);
                }
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
                ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $29, $29, 16
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        // Function: FUN_001e1d20 @ 0x001E1D20 (size 0x48)
        public static void sub_001E1D20(CpuContext* ctx, byte* ram)
        {
            // Calls sub_00262BB0 on obj+4. If that leaves a nonzero $2, it calls sub_00262D98 with
            // the caller's $5 in $4 and obj+4 in $5 and returns 1. Otherwise it returns 0 without
            // the second call. The caller's $5 becomes the first argument of sub_00262D98.
            if (RuntimeDispatcher.CheckEntry(0x001E1D20u, ctx, ram)) return;
            unchecked
            {
                ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -0x30
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq $16, 32($29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq $17, 16($29)
                ctx->SetS32(16, ctx->GetS32(4) + 4); // addiu $16, $4, 4
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
                // $17 keeps the caller's $5 so it is still at hand after the first call.
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $17, $5, $0
                ctx->SetU64(31, 0x001E1D40ul); // jal 0x00262BB0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                sub_00262BB0(ctx, ram);
                // Only zero versus nonzero counts; any nonzero value from sub_00262BB0 leads to
                // the result 1.
                bool isZero = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
                if (!isZero)
                {
                    ctx->SetU64(31, 0x001E1D50ul); // jal 0x00262D98
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $5, $16, $0
                    sub_00262D98(ctx, ram);
                    ctx->SetS32(2, 1); // addiu $2, $0, 1
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16, 32($29)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $17, 16($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
                ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 0x30
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        // Function: FUN_001e1d70 @ 0x001E1D70 (size 0x20)
        public static void sub_001E1D70(CpuContext* ctx, byte* ram)
        {
            // Calls sub_00262D98 with obj+4 in $4 and the caller's $5 unchanged, then returns 1.
            if (RuntimeDispatcher.CheckEntry(0x001E1D70u, ctx, ram)) return;
            unchecked
            {
                ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $29, $29, -0x10
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
                ctx->SetU64(31, 0x001E1D80ul); // jal 0x00262D98
                ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu $4, $4, 4
                sub_00262D98(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
                // $2 is set after the call, so the callee's own value in $2 is replaced by 1.
                ctx->SetS32(2, 1); // addiu $2, $0, 1
                ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $29, $29, 16
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        // Function: FUN_001e1d90 @ 0x001E1D90 (size 0x88)
        public static void sub_001E1D90(CpuContext* ctx, byte* ram)
        {
            // Copies 8 bytes of a looked-up entry into obj+84..obj+91; $5 points to a record whose
            // word at +0 and halfword at +4 are used. After sub_0025C5E0(obj+76), it calls
            // sub_0021D8E8 with the word at 0x50A79C and the record's word. From its result r it
            // takes t = word(r+8) and a = word(t+40). sub_001E6070 gets a, a + 8*n and the
            // record's halfword, where n is the word at a-4, or 0 when a is null. A nonzero result
            // is copied from and gives 1; zero gives 0.
            if (RuntimeDispatcher.CheckEntry(0x001E1D90u, ctx, ram)) return;
            unchecked
            {
                ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -0x30
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq $16, 32($29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq $17, 16($29)
                ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $16, $5, $0
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
                ctx->SetU64(31, 0x001E1DB0ul); // jal 0x0025C5E0
                ctx->SetS32(4, ctx->GetS32(17) + 76); // addiu $4, $17, 0x4c
                sub_0025C5E0(ctx, ram);
                // lui 0x51 plus the offset -0x5864 addresses 0x510000 - 0x5864 = 0x50A79C; the
                // 32-bit add of 0xFFFFA79C wraps into a subtraction.
                ctx->SetS32(3, 0x510000); // lui $3, 0x51
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $5, 0($16)
                ctx->SetU64(31, 0x001E1DC0ul); // jal 0x0021D8E8
                // $4 is loaded here, before the call; $5 already holds the record's word.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA79Cu)); // lw $4, -0x5864($3)
                sub_0021D8E8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)); // lw $3, 8($2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u)); // lw $4, 40($3)
                ctx->SetS32(2, ctx->GetS32(3) + 40); // addiu $2, $3, 40
                // A null array address skips the read at a-4 and leaves n = 0, so both bounds
                // passed on are 0.
                bool isZero = ctx->GetU64(4) == ctx->GetU64(0); // beq $4, $0
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
                if (!isZero)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xFFFFFFFCu)); // lw $5, -0x4($4)
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $2, 0($2)
                // n entries of 8 bytes each: with a = 0x1000 and the word 3 at 0xFFC, $5 becomes
                // 0x1000 + 24 = 0x1018, one past the last entry.
                ctx->SetS32(5, (int)ctx->GetU32(5) << 3); // sll $5, $5, 3
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u)); // lhu $6, 4($16)
                ctx->SetU64(31, 0x001E1DECul); // jal 0x001E6070
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5)); // addu $5, $2, $5
                sub_001E6070(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0)) // beq $2, $0
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                }
                else
                {
                    // ldl at +7 and ldr at +0 together load the 8 bytes at $2 into $3 whatever its
                    // alignment; sdl at +91 and sdr at +84 store them to obj+84..obj+91 the same
                    // way.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u); // ldl $3, 7($2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2)); // ldr $3, 0($2)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 91u); // sdl $3, 91($17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 84u); // sdr $3, 84($17)
                    ctx->SetS32(2, 1); // addiu $2, $0, 1
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16, 32($29)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $17, 16($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
                ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 0x30
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        // Function: FUN_001e1e28 @ 0x001E1E28 (size 0xc8)
        public static void sub_001E1E28(CpuContext* ctx, byte* ram)
        {
            // Uses a 1-based index k in $6 to pick entry k of an array of 8-byte entries, with $5
            // as a further argument. The array address a is word(word(r+8)+40), where r is the $2
            // that sub_0021D8E8 leaves for the word at 0x50A79C and the caller's $5. k must
            // satisfy 1 <= k <= n, with n the word at a-4 (0 when a is null); otherwise $2 = 0 and
            // nothing else happens. On success, sub_0025C630 and sub_0025C638 run on obj+76, the
            // entry's 8 bytes go to obj+84..obj+91, and $2 = 1.
            if (RuntimeDispatcher.CheckEntry(0x001E1E28u, ctx, ram)) return;
            unchecked
            {
                ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu $29, $29, -0x60
                ctx->SetS32(2, 0x510000); // lui $2, 0x51
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20)); // sq $20, 16($29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19)); // sq $19, 32($29)
                ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $20, $4, $0
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17)); // sq $17, 64($29)
                ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $19, $5, $0
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA79Cu)); // lw $4, -0x5864($2)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18)); // sq $18, 48($29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16)); // sq $16, 80($29)
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
                // $5 reaches sub_0021D8E8 as the caller passed it; $17 takes $6 before the call so
                // the index survives it.
                ctx->SetU64(31, 0x001E1E5Cul); // jal 0x0021D8E8
                ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $17, $6, $0
                sub_0021D8E8(ctx, ram);
                // The test is on the signed 64-bit value, so k = 0 or any negative k fails without
                // reading the array.
                bool notPositive = ctx->GetS64(17) <= 0L; // blez $17
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)); // lw $18, 8($2)
                bool inRange = false;
                if (!notPositive)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)); // lw $2, 40($18)
                    if (ctx->GetU64(2) == ctx->GetU64(0)) // beq $2, $0
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu)); // lw $2, -0x4($2)
                    }
                    // slt gives 1 when n < k, and the entry is used only when it gives 0, that is,
                    // when k <= n. Example: n = 3 accepts k = 1, 2 and 3 and rejects k = 4.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0)); // slt $2, $2, $17
                    inRange = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
                    // $16 is set only on this path, and it is read only in the branch below, which
                    // only this path can reach.
                    ctx->SetS32(16, ctx->GetS32(20) + 76); // addiu $16, $20, 0x4c
                }
                if (!inRange)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // daddu $5, $19, $0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                    ctx->SetU64(31, 0x001E1E98ul); // jal 0x0025C630
                    // k is decremented before the call and scaled afterwards, so $17 ends as the
                    // byte offset (k-1)*8; k = 2 gives 8.
                    ctx->SetS32(17, ctx->GetS32(17) + -1); // addiu $17, $17, -1
                    sub_0025C630(ctx, ram);
                    ctx->SetS32(17, (int)ctx->GetU32(17) << 3); // sll $17, $17, 3
                    // The array address is read again from $18+40 after each call instead of being
                    // kept in a register.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)); // lw $2, 40($18)
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17)); // addu $2, $2, $17
                    ctx->SetU64(31, 0x001E1EB0ul); // jal 0x0025C638
                    // The entry's halfword at +4 is zero-extended and becomes the second argument
                    // of sub_0025C638.
                    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u)); // lhu $5, 4($2)
                    sub_0025C638(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)); // lw $3, 40($18)
                    ctx->SetS32(2, 1); // addiu $2, $0, 1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // addu $3, $3, $17
                    // Same unaligned 8-byte copy as in sub_001E1D90, from the start of entry k to
                    // obj+84..obj+91.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u); // ldl $4, 7($3)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3)); // ldr $4, 0($3)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(20) + 91u); // sdl $4, 91($20)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(20) + 84u); // sdr $4, 84($20)
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq $16, 80($29)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $17, 64($29)
                ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $18, 48($29)
                ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $19, 32($29)
                ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $20, 16($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
                ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $29, $29, 0x60
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        // Function: FUN_001e1ef0 @ 0x001E1EF0 (size 0x70)
        public static void sub_001E1EF0(CpuContext* ctx, byte* ram)
        {
            // Needs a nonzero output address in $6 and $5 equal to 1 or 0x2C030753. Then it calls
            // a function reached through obj, stores obj at the output address and returns 1. Any
            // other $5, or a zero $6, returns 0 with no call and no store.
            if (RuntimeDispatcher.CheckEntry(0x001E1EF0u, ctx, ram)) return;
            unchecked
            {
                ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -0x30
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq $16, 32($29)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq $17, 16($29)
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $16, $4, $0
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
                ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $17, $6, $0
                // A zero output address is rejected before $5 is examined.
                bool isZero = ctx->GetU64(17) == ctx->GetU64(0); // beq $17, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                if (!isZero)
                {
                    ctx->SetS32(2, 1); // addiu $2, $0, 1
                    bool matched = ctx->GetU64(5) == ctx->GetU64(2); // beq $5, $2
                    if (!matched)
                    {
                        // lui/ori build 0x2C030000 | 0x753 = 0x2C030753, the second accepted value
                        // of $5.
                        ctx->SetS32(2, 0x2C030000); // lui $2, 0x2c03
                        ctx->SetU64(2, ctx->GetU64(2) | 1875ul); // ori $2, $2, 0x753
                        matched = ctx->GetU64(5) == ctx->GetU64(2); // bne $5, $2
                        if (!matched)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                        }
                    }
                    if (matched)
                    {
                        // The word at obj+0 points to a table. Its signed halfword at +16 is added
                        // to obj to form the callee's $4, and its word at +20 is the address
                        // CallIndirect jumps to. Example: a halfword of -8 passes obj-8.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $3, 0($16)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); // lh $4, 16($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw $2, 20($3)
                        var t9 = ctx->GetU32(2);
                        // $31 is set to 0x001E1F40 so that the indirect callee returns to the
                        // store below.
                        ctx->SetU64(31, 0x001E1F40ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                        RuntimeDispatcher.CallIndirect(t9, ctx, ram); // jalr $2
                        // Stores obj itself from $16, not the adjusted pointer passed to the
                        // callee.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16)); // sw $16, 0($17)
                        ctx->SetS32(2, 1); // addiu $2, $0, 1
                    }
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16, 32($29)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $17, 16($29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
                ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 0x30
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        // Function: FUN_001e1f60 @ 0x001E1F60 (size 0x20)
        public static void sub_001E1F60(CpuContext* ctx, byte* ram)
        {
            // Adds 1 to the 32-bit word at obj+92 and returns the new value in $2. Inside
            // unchecked, 0x7FFFFFFF wraps to -0x80000000; otherwise, for example, 7 becomes 8.
            if (RuntimeDispatcher.CheckEntry(0x001E1F60u, ctx, ram)) return;
            unchecked
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92u)); // lw $2, 92($4)
                ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu $2, $2, 1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92u, ctx->GetU32(2)); // sw $2, 92($4)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }
    }
}
