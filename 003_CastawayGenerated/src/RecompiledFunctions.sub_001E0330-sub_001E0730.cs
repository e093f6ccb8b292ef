using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Copies two 16-byte records from one table into the record at a3 and into a stack scratch
        /// copy, then calls sub_002604E0 with a0 = a3, a1 = the stack copy and a2 = a3. The table
        /// base is the word at offset 12 of a0, and each record's index is the word at offset 4 of
        /// a1 or a2. The stride is 20 bytes, so index 3 starts 60 bytes in. Because of that stride,
        /// records are often not 8-byte aligned, which is why every copy uses ldl/ldr and sdl/sdr
        /// pairs. The frame is 32 bytes: the scratch copy is at 0..15 and the saved ra at 16.
        /// </summary>
        public static void sub_001E0330(CpuContext* ctx, byte* ram)
        {
            // The entry check receives this routine's own guest address in decimal (1966896 =
            // 0x1E0330); when it returns true the dispatcher has taken over and the body must not
            // run.
            if (RuntimeDispatcher.CheckEntry(1966896, ctx, ram)) return;
            // addiu $sp, $sp, -32
            ctx->SetS32(29, ((ctx->GetS32(29) + -32)));
            // addiu $t1, $zero, 20
            ctx->SetS32(9, 20);
            // sd $ra, 16($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ((ctx->GetU64(31))));
            // addu $t0, $a0, $zero
            ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
            // addu $a0, $a3, $zero
            ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0)));
            // lw $v1, 4($a1)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4))));
            // lw $v0, 12($t0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12))));
            // addu $a1, $sp, $zero
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            // mult $v1, $v1, $t1
            long res_0x001e0358 = (long)ctx->GetS32(3) * (long)ctx->GetS32(9);
            // LO and HI are kept in step with the hardware multiply so that a later mflo/mfhi sees
            // the same values; only the low 32 bits feed the address.
            ctx->LO = (ulong)(int)res_0x001e0358;
            ctx->HI = (ulong)(int)(res_0x001e0358 >> 32);
            ctx->SetS32(3, (int)res_0x001e0358);
            // addu $v0, $v0, $v1
            ctx->SetS32(2, ((ctx->GetS32(2) + ctx->GetS32(3))));
            // ldl $v1, 7($v0)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(2) + 7));
            // ldr $v1, 0($v0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(2)));
            // ldl $t2, 15($v0)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (ctx->GetU32(2) + 15));
            // ldr $t2, 8($v0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, (ctx->GetU32(2) + 8));
            // sdl $v1, 7($a3)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(7) + 7));
            // sdr $v1, 0($a3)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(7)));
            // sdl $t2, 15($a3)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (ctx->GetU32(7) + 15));
            // sdr $t2, 8($a3)
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, (ctx->GetU32(7) + 8));
            // lw $v1, 4($a2)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4))));
            // lw $v0, 12($t0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12))));
            // addu $a2, $a0, $zero
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            // mult $v1, $v1, $t1
            long res_0x001e0390 = (long)ctx->GetS32(3) * (long)ctx->GetS32(9);
            ctx->LO = (ulong)(int)res_0x001e0390;
            ctx->HI = (ulong)(int)(res_0x001e0390 >> 32);
            ctx->SetS32(3, (int)res_0x001e0390);
            // lw $t0, 4($a3)
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4))));
            // lw $t3, 12($a3)
            ctx->SetS32(11, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 12))));
            // lw $t2, 8($a3)
            ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 8))));
            // addiu $t0, $t0, -1
            ctx->SetS32(8, ((ctx->GetS32(8) + -1)));
            // lw $t4, 0($a3)
            ctx->SetS32(12, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
            // addiu $t3, $t3, 1
            ctx->SetS32(11, ((ctx->GetS32(11) + 1)));
            // addu $v0, $v0, $v1
            ctx->SetS32(2, ((ctx->GetS32(2) + ctx->GetS32(3))));
            // addiu $t2, $t2, 1
            ctx->SetS32(10, ((ctx->GetS32(10) + 1)));
            // ldl $t5, 7($v0)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 13, (ctx->GetU32(2) + 7));
            // ldr $t5, 0($v0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 13, (ctx->GetU32(2)));
            // ldl $t6, 15($v0)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 14, (ctx->GetU32(2) + 15));
            // ldr $t6, 8($v0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 14, (ctx->GetU32(2) + 8));
            // sdl $t5, 7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 13, (ctx->GetU32(29) + 7));
            // sdr $t5, 0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 13, (ctx->GetU32(29)));
            // sdl $t6, 15($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 14, (ctx->GetU32(29) + 15));
            // addiu $t4, $t4, -1
            ctx->SetS32(12, ((ctx->GetS32(12) + -1)));
            // sdr $t6, 8($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 14, (ctx->GetU32(29) + 8));
            // sw $t0, 4($a3)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4), (ctx->GetU32(8)));
            // lw $t0, 12($sp)
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12))));
            // lw $v0, 4($sp)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4))));
            // lw $t1, 0($sp)
            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
            // addiu $t0, $t0, 1
            ctx->SetS32(8, ((ctx->GetS32(8) + 1)));
            // lw $v1, 8($sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8))));
            // addiu $v0, $v0, -1
            ctx->SetS32(2, ((ctx->GetS32(2) + -1)));
            // addiu $t1, $t1, -1
            ctx->SetS32(9, ((ctx->GetS32(9) + -1)));
            // sw $v0, 4($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), (ctx->GetU32(2)));
            // addiu $v1, $v1, 1
            ctx->SetS32(3, ((ctx->GetS32(3) + 1)));
            // sw $t0, 12($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12), (ctx->GetU32(8)));
            // sw $t1, 0($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(9)));
            // sw $v1, 8($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), (ctx->GetU32(3)));
            // sw $t3, 12($a3)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 12), (ctx->GetU32(11)));
            // sw $t4, 0($a3)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)), (ctx->GetU32(12)));
            // 0x001e0408: jal 0x002604e0
            ctx->SetU64(31, 0x001e0410);
            // sw $t2, 8($a3) (delay slot)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 8), (ctx->GetU32(10)));
            // Both adjusted copies are complete before this call: in each, the first two words
            // were decremented and the last two incremented. The delay-slot store of the last word
            // into a3 has to stay ahead of the call, as it does here.
            sub_002604E0(ctx, ram);
            // ld $ra, 16($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
            // addiu $sp, $sp, 32
            ctx->SetS32(29, ((ctx->GetS32(29) + 32)));
            // Returns through the dispatcher with the ra restored from the frame, not the one set
            // for the inner call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Bounds-checked element lookup. A negative a1 returns 0 without touching memory.
        /// Otherwise the span between the words at offsets 84 and 80 is multiplied by a fixed
        /// constant and shifted right by 2, and a1 must be unsigned-below that result. On success
        /// v0 = word80 + a1 * 44; for example, base 0x1000 and index 3 give 0x1084.
        /// </summary>
        public static void sub_001E0428(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967144, ctx, ram)) return;
            // 0x001e0428: bltz $a1
            if (!(ctx->GetS64(5) < 0L)) {
                // 0x001e042c: lw $a2, 80($a0)
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 80))));
                // 0x001e0430: lui $v1, 47662
                ctx->SetS32(3, (int)((47662 << 16)));
                // 0x001e0434: lw $v0, 84($a0)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 84))));
                // 0x001e0438: ori $v1, $v1, 35747
                ctx->SetU64(3, (ctx->GetU64(3) | 35747));
                // 0x001e043c: subu $v0, $v0, $a2
                ctx->SetS32(2, ((ctx->GetS32(2) - ctx->GetS32(6))));
                // 0x001e0440: mult $v0, $v0, $v1
                long res_0x001e0440 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)res_0x001e0440;
                ctx->HI = (ulong)(int)(res_0x001e0440 >> 32);
                ctx->SetS32(2, (int)res_0x001e0440);
                // 0x001e0444: sra $v0, $v0, 2
                ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                // 0x001e0448: sltu $v0, $a1, $v0
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1U : 0U);
                // 0x001e044c: beq $v0, $zero
                bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                // 0x001e0450: addiu $v0, $zero, 44 (delay slot)
                ctx->SetS32(2, 44);
                // The 44 in v0 was loaded in the delay slot, so it is set whether or not the
                // branch is taken; on the out-of-range path it is overwritten with 0 below.
                if (inRange) {
                    // 0x001e0454: mult $v1, $a1, $v0
                    long res_0x001e0454 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)res_0x001e0454;
                    ctx->HI = (ulong)(int)(res_0x001e0454 >> 32);
                    ctx->SetS32(3, (int)res_0x001e0454);
                    // 0x001e0458: addu $v0, $v1, $a2
                    ctx->SetS32(2, ((ctx->GetS32(3) + ctx->GetS32(6))));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            // addu $v0, $zero, $zero
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Passes the fixed address (81 &lt;&lt; 16) + 1288 = 0x00510508 as a0 to sub_001BB738. The
        /// addiu in the delay slot must finish a0 before the call.
        /// </summary>
        public static void sub_001E0470(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967216, ctx, ram)) return;
            // 0x001e0470: addiu $sp, $sp, -16
            ctx->SetS32(29, ((ctx->GetS32(29) + -16)));
            // 0x001e0474: lui $a0, 81
            ctx->SetS32(4, (int)((81 << 16)));
            // 0x001e0478: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
            // 0x001e047c: jal 0x001bb738
            ctx->SetU64(31, 0x001e0484);
            // 0x001e0480: addiu $a0, $a0, 1288 (delay slot)
            ctx->SetS32(4, ((ctx->GetS32(4) + 1288)));
            sub_001BB738(ctx, ram);
            // ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            // addiu $sp, $sp, 16
            ctx->SetS32(29, ((ctx->GetS32(29) + 16)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores the value 0x004B7E90 into the word at offset 12 of the object in a0. Other
        /// routines here read that word as a table: its halfword at 8 is added to the object
        /// pointer, and its word at 12 is a call target. The routine then walks the object's
        /// entries from last to first and finally calls sub_00247358 with a0 = the object and a1 =
        /// the caller's a1. The frame is 80 bytes: ra at 0, then s3, s2, s1 and s0 as full 128-bit
        /// registers at 16, 32, 48 and 64.
        /// </summary>
        public static void sub_001E0490(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967248, ctx, ram)) return;
            // 0x001e0490: addiu $sp, $sp, -80
            ctx->SetS32(29, ((ctx->GetS32(29) + -80)));
            // 0x001e0494: lui $v0, 75
            ctx->SetS32(2, (int)((75 << 16)));
            // 0x001e0498: sq $s2, 32($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetVec(18)));
            // 0x001e049c: addiu $v0, $v0, 32400
            ctx->SetS32(2, ((ctx->GetS32(2) + 32400)));
            // 0x001e04a0: sq $s1, 48($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetVec(17)));
            // 0x001e04a4: addu $s2, $a0, $zero
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x001e04a8: sq $s3, 16($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetVec(19)));
            // 0x001e04ac: sq $s0, 64($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), (ctx->GetVec(16)));
            // 0x001e04b0: addu $s3, $a1, $zero
            ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
            // 0x001e04b4: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
            // 0x001e04b8: jal 0x002474f8
            ctx->SetU64(31, 0x001e04c0);
            // 0x001e04bc: sw $v0, 12($s2) (delay slot)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 12), (ctx->GetU32(2)));
            // v0 from sub_002474F8 is the entry count. s1 starts at count - 1, so a count of 0 or
            // less skips the loop and goes straight to sub_00247358. a0 is set before the test so
            // that the skip path still passes the object.
            sub_002474F8(ctx, ram);
            // 0x001e04c0: addiu $s1, $v0, -1
            ctx->SetS32(17, ((ctx->GetS32(2) + -1)));
            // addu $a0, $s2, $zero
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // bltz $s1
            if (!(ctx->GetS64(17) < 0L)) {
                // sll $a1, $s1, 16
                ctx->SetS32(5, ((int)ctx->GetU32(17) << 16));
                // The index is narrowed to signed 16 bits by shifting left then right by 16. For
                // example, 40000 becomes -25536 and 0x12345 becomes 0x2345.
                bool again;
                do {
                    // addu $a0, $s2, $zero
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // 0x001e04d4: jal 0x00247538
                    ctx->SetU64(31, 0x001e04dc);
                    // 0x001e04d8: sra $a1, $a1, 16 (delay slot)
                    ctx->SetS32(5, (ctx->GetS32(5) >> 16));
                    // s0 holds the entry returned for this index; it lives in a saved register
                    // because it is needed again after sub_00247420.
                    sub_00247538(ctx, ram);
                    // addu $s0, $v0, $zero
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // addu $a0, $s2, $zero
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // 0x001e04e4: jal 0x00247420
                    ctx->SetU64(31, 0x001e04ec);
                    // 0x001e04e8: addu $a1, $s0, $zero (delay slot)
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00247420(ctx, ram);
                    // beq $s0, $zero
                    bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                    // addiu $a1, $zero, 3 (delay slot)
                    ctx->SetS32(5, 3);
                    // A null entry skips the indirect call. a1 = 3 comes from the delay slot, so
                    // it is set either way and becomes the handler's second argument.
                    if (!isNull) {
                        // lw $v0, 12($s0)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                        // lh $a0, 8($v0)
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8))));
                        // lw $v1, 12($v0)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12))));
                        // jalr $v1
                        uint target = ctx->GetU32(3);
                        // The handler's a0 is the entry pointer plus the signed halfword at offset
                        // 8 of its table; the table pointer is the word at offset 12 of the entry.
                        ctx->SetU64(31, 0x001e0508);
                        // addu $a0, $s0, $a0 (delay slot)
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // addiu $s1, $s1, -1
                    ctx->SetS32(17, ((ctx->GetS32(17) + -1)));
                    // bgez $s1
                    again = ctx->GetS64(17) >= 0L;
                    // sll $a1, $s1, 16 (delay slot)
                    ctx->SetS32(5, ((int)ctx->GetU32(17) << 16));
                } while (again);
                // addu $a0, $s2, $zero
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            }
            // 0x001e0518: jal 0x00247358
            ctx->SetU64(31, 0x001e0520);
            // 0x001e051c: addu $a1, $s3, $zero (delay slot)
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00247358(ctx, ram);
            // lq $s0, 64($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            // lq $s1, 48($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            // lq $s2, 32($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            // lq $s3, 16($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            // ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            // addiu $sp, $sp, 80
            ctx->SetS32(29, ((ctx->GetS32(29) + 80)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Releases 416 bytes of stack and continues straight into sub_001E0548, which then returns
        /// on this routine's behalf through the same ra.
        /// </summary>
        public static void sub_001E0540(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967424, ctx, ram)) return;
            // 0x001e0540: addiu $sp, $sp, 416
            ctx->SetS32(29, ((ctx->GetS32(29) + 416)));
            sub_001E0548(ctx, ram);
        }

        /// <summary>
        /// Saves the result of sub_002475A0 and returns it in v0 after draining the object in a0.
        /// Each pass takes entry 0, passes it to sub_00247420 and, if it is not null, calls its
        /// table handler at offset 12 with a1 = 3. The frame is 64 bytes: ra at 0, then s2, s1 and
        /// s0 at 16, 32 and 48.
        /// </summary>
        public static void sub_001E0548(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967432, ctx, ram)) return;
            // 0x001e0548: addiu $sp, $sp, -64
            ctx->SetS32(29, ((ctx->GetS32(29) + -64)));
            // 0x001e054c: sq $s1, 32($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetVec(17)));
            // 0x001e0550: sq $s2, 16($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetVec(18)));
            // 0x001e0554: sq $s0, 48($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetVec(16)));
            // 0x001e0558: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
            // 0x001e055c: jal 0x002475a0
            ctx->SetU64(31, 0x001e0564);
            // 0x001e0560: addu $s1, $a0, $zero (delay slot)
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            sub_002475A0(ctx, ram);
            // addu $s2, $v0, $zero
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            // The loop ends only when sub_002474F8 reports zero, so each pass must leave that
            // count smaller or the routine never returns.
            while (true) {
                // jal 0x002474f8
                ctx->SetU64(31, 0x001e05ac);
                // addu $a0, $s1, $zero (delay slot)
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002474F8(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // addu $a0, $s1, $zero
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // jal 0x00247538
                ctx->SetU64(31, 0x001e0578);
                // addu $a1, $zero, $zero (delay slot)
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00247538(ctx, ram);
                // addu $s0, $v0, $zero
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                // addu $a0, $s1, $zero
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // jal 0x00247420
                ctx->SetU64(31, 0x001e0588);
                // addu $a1, $s0, $zero (delay slot)
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00247420(ctx, ram);
                // beq $s0, $zero
                bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                // addiu $a1, $zero, 3 (delay slot)
                ctx->SetS32(5, 3);
                if (!isNull) {
                    // lw $v0, 12($s0)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                    // lh $a0, 8($v0)
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8))));
                    // lw $v1, 12($v0)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12))));
                    // jalr $v1
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001e05a4);
                    // addu $a0, $s0, $a0 (delay slot)
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
            }
            // addu $v0, $s2, $zero
            ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
            // lq $s0, 48($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            // lq $s1, 32($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            // lq $s2, 16($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            // ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            // addiu $sp, $sp, 64
            ctx->SetS32(29, ((ctx->GetS32(29) + 64)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls the object's table handler at offset 100, with a0 adjusted by the halfword at 96;
        /// a zero result skips the rest. Otherwise it prepares two 272-byte stack areas, at sp and
        /// sp + 272, fills the first through entry 0's table handler at offset 92, and then calls
        /// sub_00260350 with a0 = sp, a1 = the caller's a1 and a2 = sp + 272. The frame is 592
        /// bytes, with ra at 544, s1 at 560 and s0 at 576.
        /// </summary>
        public static void sub_001E05D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967568, ctx, ram)) return;
            // 0x001e05d0: addiu $sp, $sp, -592
            ctx->SetS32(29, ((ctx->GetS32(29) + -592)));
            // 0x001e05d4: sq $s0, 576($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 576), (ctx->GetVec(16)));
            // 0x001e05d8: sq $s1, 560($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 560), (ctx->GetVec(17)));
            // 0x001e05dc: addu $s0, $a0, $zero
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x001e05e0: sd $ra, 544($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 544), (ctx->GetU64(31)));
            // 0x001e05e4: addu $s1, $a1, $zero
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            // 0x001e05e8: lw $v1, 12($s0)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
            // 0x001e05ec: lh $a0, 96($v1)
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 96))));
            // 0x001e05f0: lw $v0, 100($v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 100))));
            // 0x001e05f4: jalr $v0
            uint handler = ctx->GetU32(2);
            ctx->SetU64(31, 0x001e05fc);
            // 0x001e05f8: addu $a0, $s0, $a0 (delay slot)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            // 0x001e05fc: beq $v0, $zero
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x001e0600: addu $a0, $sp, $zero (delay slot)
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            // a0 = sp was set in the delay slot and is used by the first sub_00262B80 call.
            if (!isZero) {
                // 0x001e0604: ori $a1, $sp, 8
                ctx->SetU64(5, (ctx->GetU64(29) | 8));
                // 0x001e0608: jal 0x00262b80
                ctx->SetU64(31, 0x001e0610);
                // 0x001e060c: addiu $a2, $zero, 260 (delay slot)
                ctx->SetS32(6, 260);
                // Each area gets one sub_00262B80 call with a0 = start, a1 = start + 8 and a2 =
                // 260, so 8 + 260 = 268 bytes stay inside the 272-byte area. For the first area,
                // ori gives sp + 8 only because sp is a multiple of 16 here.
                sub_00262B80(ctx, ram);
                // 0x001e0610: addiu $a2, $zero, 260
                ctx->SetS32(6, 260);
                // 0x001e0614: addiu $a0, $sp, 272
                ctx->SetS32(4, ((ctx->GetS32(29) + 272)));
                // 0x001e0618: jal 0x00262b80
                ctx->SetU64(31, 0x001e0620);
                // 0x001e061c: addiu $a1, $sp, 280 (delay slot)
                ctx->SetS32(5, ((ctx->GetS32(29) + 280)));
                // a2 is reloaded with 260 before this second call because the previous call may
                // change argument registers.
                sub_00262B80(ctx, ram);
                // 0x001e0620: addu $a0, $s0, $zero
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // 0x001e0624: jal 0x00247538
                ctx->SetU64(31, 0x001e062c);
                // 0x001e0628: addu $a1, $zero, $zero (delay slot)
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                // Entry 0 of the object is fetched here; its table handler receives a1 = sp, the
                // first stack area.
                sub_00247538(ctx, ram);
                // 0x001e062c: lw $v1, 12($v0)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12))));
                // 0x001e0630: addu $a1, $sp, $zero
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                // 0x001e0634: lh $a0, 88($v1)
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 88))));
                // 0x001e0638: lw $a2, 92($v1)
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 92))));
                // 0x001e063c: jalr $a2
                uint target = ctx->GetU32(6);
                ctx->SetU64(31, 0x001e0644);
                // 0x001e0640: addu $a0, $v0, $a0 (delay slot)
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // 0x001e0644: addu $a1, $s1, $zero
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                // 0x001e0648: addu $a0, $sp, $zero
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                // 0x001e064c: jal 0x00260350
                ctx->SetU64(31, 0x001e0654);
                // 0x001e0650: addiu $a2, $sp, 272 (delay slot)
                ctx->SetS32(6, ((ctx->GetS32(29) + 272)));
                // s1 kept the caller's a1 across all the calls above so that it can be passed on
                // here.
                sub_00260350(ctx, ram);
            }
            // lq $s0, 576($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 576)));
            // lq $s1, 560($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 560)));
            // ld $ra, 544($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 544)));
            // addiu $sp, $sp, 592
            ctx->SetS32(29, ((ctx->GetS32(29) + 592)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns bit field number a1, 3 bits wide, of a0: v0 = (a0 &gt;&gt; (a1 * 3)) &amp; 7.
        /// For a0 = 0xA5, fields 0, 1 and 2 give 5, 4 and 2. Field 10 (shift 30) holds bits 30 and
        /// 31, with bit 31 repeated as the third bit by the arithmetic shift, so 0x80000000 gives
        /// 6. Only the low 5 bits of the shift count are used, so field 11 reads from shift 33
        /// &amp; 31 = 1.
        /// </summary>
        public static void sub_001E0668(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967720, ctx, ram)) return;
            // 0x001e0668: sll $v1, $a1, 1
            ctx->SetS32(3, ((int)ctx->GetU32(5) << 1));
            // 0x001e066c: addu $v1, $v1, $a1
            ctx->SetS32(3, ((ctx->GetS32(3) + ctx->GetS32(5))));
            // 0x001e0670: srav $v0, $a0, $v1
            ctx->SetS32(2, (ctx->GetS32(4) >> ((int)ctx->GetU32(3) & 31)));
            // 0x001e0674: andi $v0, $v0, 7
            ctx->SetU64(2, (ctx->GetU64(2) & 7));
            // 0x001e0678: jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Forwards to sub_001BE888 with a0 = the word at (81 &lt;&lt; 16) - 22524 = 0x0050A804, a1
        /// and a2 = the signed halfwords at offset 1376 of the caller's a0 and a1, and a3 = the
        /// caller's a2. The -22524 is written as 4294944388u, which wraps modulo 2^32 when added.
        /// Each halfword is read before its register is reused, and a2 is copied to a3 before the
        /// delay slot overwrites a2.
        /// </summary>
        public static void sub_001E0680(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967744, ctx, ram)) return;
            // 0x001e0680: addiu $sp, $sp, -16
            ctx->SetS32(29, ((ctx->GetS32(29) + -16)));
            // 0x001e0684: lui $v0, 81
            ctx->SetS32(2, (int)((81 << 16)));
            // 0x001e0688: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
            // 0x001e068c: addu $a3, $a2, $zero
            ctx->SetU64(7, (ctx->GetU64(6) + ctx->GetU64(0)));
            // 0x001e0690: lh $t0, 1376($a0)
            ctx->SetS32(8, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 1376))));
            // 0x001e0694: lh $v1, 1376($a1)
            ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 1376))));
            // 0x001e0698: lw $a0, -22524($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944388u))));
            // 0x001e069c: addu $a1, $t0, $zero
            ctx->SetU64(5, (ctx->GetU64(8) + ctx->GetU64(0)));
            // 0x001e06a0: jal 0x001be888
            ctx->SetU64(31, 0x001e06a8);
            // 0x001e06a4: addu $a2, $v1, $zero (delay slot)
            ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
            sub_001BE888(ctx, ram);
            // ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            // addiu $sp, $sp, 16
            ctx->SetS32(29, ((ctx->GetS32(29) + 16)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same argument shuffle as sub_001E0680, but the caller's a3 is first kept in t0 and
        /// passed on as an extra argument. t0 must take a3 before a3 is overwritten with the
        /// caller's a2.
        /// </summary>
        public static void sub_001E06B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967800, ctx, ram)) return;
            // 0x001e06b8: addiu $sp, $sp, -16
            ctx->SetS32(29, ((ctx->GetS32(29) + -16)));
            // 0x001e06bc: lui $v0, 81
            ctx->SetS32(2, (int)((81 << 16)));
            // 0x001e06c0: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
            // 0x001e06c4: addu $t1, $a2, $zero
            ctx->SetU64(9, (ctx->GetU64(6) + ctx->GetU64(0)));
            // 0x001e06c8: addu $t0, $a3, $zero
            ctx->SetU64(8, (ctx->GetU64(7) + ctx->GetU64(0)));
            // 0x001e06cc: lh $t2, 1376($a0)
            ctx->SetS32(10, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 1376))));
            // 0x001e06d0: addu $a3, $t1, $zero
            ctx->SetU64(7, (ctx->GetU64(9) + ctx->GetU64(0)));
            // 0x001e06d4: lh $v1, 1376($a1)
            ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 1376))));
            // 0x001e06d8: lw $a0, -22524($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944388u))));
            // 0x001e06dc: addu $a1, $t2, $zero
            ctx->SetU64(5, (ctx->GetU64(10) + ctx->GetU64(0)));
            // 0x001e06e0: jal 0x001e0730
            ctx->SetU64(31, 0x001e06e8);
            // 0x001e06e4: addu $a2, $v1, $zero (delay slot)
            ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
            sub_001E0730(ctx, ram);
            // ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            // addiu $sp, $sp, 16
            ctx->SetS32(29, ((ctx->GetS32(29) + 16)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same argument shuffle as sub_001E0680, forwarded to sub_001BE9B8.
        /// </summary>
        public static void sub_001E06F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967864, ctx, ram)) return;
            // 0x001e06f8: addiu $sp, $sp, -16
            ctx->SetS32(29, ((ctx->GetS32(29) + -16)));
            // 0x001e06fc: lui $v0, 81
            ctx->SetS32(2, (int)((81 << 16)));
            // 0x001e0700: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
            // 0x001e0704: addu $a3, $a2, $zero
            ctx->SetU64(7, (ctx->GetU64(6) + ctx->GetU64(0)));
            // 0x001e0708: lh $t0, 1376($a0)
            ctx->SetS32(8, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 1376))));
            // 0x001e070c: lh $v1, 1376($a1)
            ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 1376))));
            // 0x001e0710: lw $a0, -22524($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944388u))));
            // 0x001e0714: addu $a1, $t0, $zero
            ctx->SetU64(5, (ctx->GetU64(8) + ctx->GetU64(0)));
            // 0x001e0718: jal 0x001be9b8
            ctx->SetU64(31, 0x001e0720);
            // 0x001e071c: addu $a2, $v1, $zero (delay slot)
            ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
            sub_001BE9B8(ctx, ram);
            // ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            // addiu $sp, $sp, 16
            ctx->SetS32(29, ((ctx->GetS32(29) + 16)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns at once, leaving every register and memory as it found them.
        /// </summary>
        public static void sub_001E0730(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1967920, ctx, ram)) return;
            // 0x001e0730: jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    } // class RecompiledFunctions
} // namespace Castaway.Generated
