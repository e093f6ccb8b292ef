using Castaway.Core;
namespace Castaway.Generated {
    public static unsafe partial class RecompiledFunctions {
        
        /// <summary>Address: 0x001D1B80 (R5900)</summary>
        public static void sub_001D1B80(CpuContext* ctx, byte* ram) {
            // Assigns the 16-byte-entry array at r4 from the one at r5 and returns r4 in r2. Both
            // arrays keep begin at +0 and end at +4, and the destination keeps its capacity end at
            // +8. Assigning an array to itself changes nothing.
            if (RuntimeDispatcher.CheckEntry(0x001D1B80u, ctx, ram)) return;
            // The 0x60-byte frame holds ra at +0 and s4..s0 as full 128-bit registers at
            // +0x10..+0x50, so the whole R5900 register is preserved, not just its low 64 bits.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x60)); /* addiu r29 r29 -0x60 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16)); /* sq r16 r29 0x50 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17)); /* sq r17 r29 0x40 */
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); /* addu r16 r4 r0 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18)); /* sq r18 r29 0x30 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(19)); /* sq r19 r29 0x20 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(20)); /* sq r20 r29 0x10 */
            // This is the self-assignment test. The store of ra below still runs before the branch
            // takes effect, because it sits in the delay slot.
            bool branchFlag = ctx->GetU64(5) == ctx->GetU64(16); /* beq r5 r16 */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); /* sd r31 r29 0x0 */
            if (!branchFlag) {
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u)); /* lw r19 r5 0x4 */
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); /* lw r17 r5 0x0 */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8u)); /* lw r2 r16 0x8 */
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); /* lw r6 r16 0x0 */
                ctx->SetS32(3, (int)(ctx->GetS32(19) - ctx->GetS32(17))); /* subu r3 r19 r17 */
                // Entry counts are byte spans shifted right by 4; for example, 0x30 bytes gives 3
                // entries. sra is arithmetic, so end must never be below begin.
                ctx->SetS32(4, (int)ctx->GetS32(3) >> 4); /* sra r4 r3 4 */
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(6))); /* subu r2 r2 r6 */
                ctx->SetS32(2, (int)ctx->GetS32(2) >> 4); /* sra r2 r2 4 */
                // This compare is unsigned. r2 becomes 1 when the destination capacity holds fewer
                // entries than the source, and that path builds new storage.
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1u : 0u); /* sltu r2 r2 r4 */
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u)); /* lw r3 r16 0x4 */
                    ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(6))); /* subu r3 r3 r6 */
                    // r2 becomes 1 when the destination currently holds fewer entries than the
                    // source.
                    ctx->SetS32(2, (int)ctx->GetS32(3) >> 4); /* sra r2 r3 4 */
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1u : 0u); /* sltu r2 r2 r4 */
                    branchFlag = ctx->GetU64(2) == ctx->GetU64(0); /* beq r2 r0 */
                    // r20 is the source length in bytes. On every path, the final end is set to
                    // begin + r20.
                    ctx->SetS32(20, (int)ctx->GetS32(4) << 4); /* sll r20 r4 4 */
                    if (!branchFlag) {
                        // Existing destination entries are overwritten first. The loop copies as
                        // many source entries as the destination holds, which is r3 bytes.
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(3))); /* addu r2 r17 r3 */
                        // Equal pointers mean the destination is empty. The do-while must then be
                        // skipped, because it stops only on exact equality.
                        branchFlag = ctx->GetU64(17) == ctx->GetU64(2); /* beq r17 r2 */
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); /* addu r4 r17 r0 */
                        if (!branchFlag) {
                            do {
                                // The ldl/ldr and sdl/sdr pairs move each 8-byte half without
                                // assuming alignment, so one pass copies one 16-byte entry. The
                                // range length must be a multiple of 16, or the loop never meets
                                // its end.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u); /* ldl $t1 $a0 0x7 */
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4)); /* ldr $t1 $a0 0x0 */
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 15u); /* ldl $v1 $a0 0xf */
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 8u); /* ldr $v1 $a0 0x8 */
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7u); /* sdl $t1 $a2 0x7 */
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6)); /* sdr $t1 $a2 0x0 */
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 15u); /* sdl $v1 $a2 0xf */
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 8u); /* sdr $v1 $a2 0x8 */
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x10)); /* addiu r4 r4 0x10 */
                                branchFlag = !(ctx->GetU64(4) == ctx->GetU64(2)); /* bne r4 r2 */
                                ctx->SetS32(6, (int)(ctx->GetS32(6) + 0x10)); /* addiu r6 r6 0x10 */
                            } while (branchFlag);
                        }
                        // This appends the rest of the source, starting at begin plus the old
                        // destination length, to the old destination end. For example, with 2
                        // destination entries and 5 source entries, source bytes 0x20..0x50 land
                        // at the destination end.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u)); /* lw r2 r16 0x4 */
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); /* lw r3 r16 0x0 */
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); /* lw r4 r5 0x0 */
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0)); /* addu r6 r2 r0 */
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3))); /* subu r2 r2 r3 */
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u)); /* lw r5 r5 0x4 */
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2))); /* addu r4 r4 r2 */
                        if (ctx->GetU64(4) != ctx->GetU64(5)) {
                            do {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u); /* ldl $t1 $a0 0x7 */
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4)); /* ldr $t1 $a0 0x0 */
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 15u); /* ldl $v0 $a0 0xf */
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 8u); /* ldr $v0 $a0 0x8 */
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7u); /* sdl $t1 $a2 0x7 */
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6)); /* sdr $t1 $a2 0x0 */
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 15u); /* sdl $v0 $a2 0xf */
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 8u); /* sdr $v0 $a2 0x8 */
                                ctx->SetS32(4, (int)ctx->GetS32(4) + 0x10); /* addiu $a0 $a0 0x10 */
                                branchFlag = !(ctx->GetU64(4) == ctx->GetU64(5)); /* bne $a0 $a1 */
                                ctx->SetS32(6, (int)ctx->GetS32(6) + 0x10); /* addiu $a2 $a2 0x10 */
                            } while (branchFlag);
                        }
                        // r2 is set to begin, and r20 is added to it when end is stored.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); /* lw r2 r16 0x0 */
                    } else {
                        // The destination already holds at least as many entries as the source.
                        // The whole source is copied over its front, and r2 ends one past the last
                        // entry written.
                        ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0)); /* addu $v1 $s1 $zero */
                        branchFlag = ctx->GetU64(3) == ctx->GetU64(19); /* beq $v1 $s3 */
                        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0)); /* addu $v0 $a2 $zero */
                        if (!branchFlag) {
                            do {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u); /* ldl $t0 $v1 0x7 */
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3)); /* ldr $t0 $v1 0x0 */
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 15u); /* ldl $t1 $v1 0xf */
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 8u); /* ldr $t1 $v1 0x8 */
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u); /* sdl $t0 $v0 0x7 */
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2)); /* sdr $t0 $v0 0x0 */
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 15u); /* sdl $t1 $v0 0xf */
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(2) + 8u); /* sdr $t1 $v0 0x8 */
                                ctx->SetS32(3, (int)ctx->GetS32(3) + 0x10); /* addiu $v1 $v1 0x10 */
                                branchFlag = !(ctx->GetU64(3) == ctx->GetU64(19)); /* bne $v1 $s3 */
                                ctx->SetS32(2, (int)ctx->GetS32(2) + 0x10); /* addiu $v0 $v0 0x10 */
                            } while (branchFlag);
                        }
                        // This steps r3 from the last written entry to the old end in 16-byte
                        // steps. It reads and writes no memory; only r2 and r3 change.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u)); /* lw $a0 $s0 0x4 */
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); /* addu $v1 $v0 $zero */
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u); /* sltu $v0 $v1 $a0 */
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(3, (int)ctx->GetS32(3) + 0x10); /* addiu $v1 $v1 0x10 */
                            while (true) {
                                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u); /* sltu $v0 $v1 $a0 */
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, (int)ctx->GetS32(3) + 0x10); /* addiu $v1 $v1 0x10 */
                            }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); /* lw $v0 $s0 0x0 */
                    }
                } else {
                    // The capacity is too small. A zero count calls nothing and leaves both the
                    // new begin and the byte size at zero.
                    branchFlag = ctx->GetU64(4) == ctx->GetU64(0); /* beq $a0 $zero */
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 4); /* sll $v0 $a0 4 */
                    if (!branchFlag) {
                        // The call gets a0 = destination + 0xC, a1 = byte size, a2 = 4 and a3 = 0.
                        // Its r2 result is used as the new buffer.
                        ctx->SetS32(6, 0x4); /* addiu $a2 $zero 0x4 */
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + 0xC)); /* addiu $a0 $s0 0xc */
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); /* addu $a1 $v0 $zero */
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); /* addu $a3 $zero $zero */
                        // ra points past the delay slot so the callee returns here. The next line
                        // is the delay slot and runs before the call, which saves the byte size
                        // before r2 is overwritten.
                        ctx->SetU64(31, 0x001D1BF0); /* jal 0x1249b0 */
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); /* addu $s4 $v0 $zero */
                        sub_001249B0(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); /* addu $s2 $v0 $zero */
                    } else {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); /* addu $s2 $zero $zero */
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0)); /* addu $s4 $zero $zero */
                    }
                    // All source entries are copied into the new buffer at r18.
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); /* addu $v0 $s1 $zero */
                    branchFlag = ctx->GetU64(17) == ctx->GetU64(19); /* beq $s1 $s3 */
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); /* addu $a0 $s2 $zero */
                    if (!branchFlag) {
                        ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0)); /* addu $v1 $s3 $zero */
                        do {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u); /* ldl $a1 $v0 0x7 */
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2)); /* ldr $a1 $v0 0x0 */
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15u); /* ldl $a2 $v0 0xf */
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8u); /* ldr $a2 $v0 0x8 */
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7u); /* sdl $a1 $a0 0x7 */
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4)); /* sdr $a1 $a0 0x0 */
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15u); /* sdl $a2 $a0 0xf */
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8u); /* sdr $a2 $a0 0x8 */
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x10)); /* addiu $v0 $v0 0x10 */
                            branchFlag = !(ctx->GetU64(2) == ctx->GetU64(3)); /* bne $v0 $v1 */
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x10)); /* addiu $a0 $a0 0x10 */
                        } while (branchFlag);
                    }
                    // This walks the old entries in 16-byte steps; only r2 and r3 change.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); /* lw $v1 $s0 0x0 */
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u)); /* lw $a0 $s0 0x4 */
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u); /* sltu $v0 $v1 $a0 */
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); /* lw $a0 $s0 0x0 */
                    } else {
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x10)); /* addiu $v1 $v1 0x10 */
                        while (true) {
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u); /* sltu $v0 $v1 $a0 */
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x10)); /* addiu $v1 $v1 0x10 */
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); /* lw $a0 $s0 0x0 */
                    }
                    // The old begin is handed to sub_003C0540 only when it is nonzero, so an array
                    // with no buffer skips the call.
                    branchFlag = ctx->GetU64(4) == ctx->GetU64(0); /* beq $a0 $zero */
                    ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(20))); /* addu r2 r18 r20 */
                    if (!branchFlag) {
                        ctx->SetU64(31, 0x001D1C84); /* jal 0x3c0540 */
                        sub_003C0540(ctx, ram);
                        // r2 is recomputed because the call may change it.
                        ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(20))); /* addu r2 r18 r20 */
                    }
                    // Begin and capacity end are written after the old buffer is handed off, from
                    // saved registers. Capacity is set to exactly the source length, and end
                    // follows below.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18)); /* sw r18 r16 0x0 */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8u, ctx->GetU32(2)); /* sw r2 r16 0x8 */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); /* lw $v0 $s0 0x0 */
                }
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20))); /* addu $v0 $v0 $s4 */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4u, ctx->GetU32(2)); /* sw $v0 $s0 0x4 */
            }
            // The destination pointer is returned on every path, including self-assignment.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); /* addu $v0 $s0 $zero */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u)); /* lq $s1 $sp 0x40 */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u)); /* lq $s0 $sp 0x50 */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u)); /* lq $s2 $sp 0x30 */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); /* lq $s3 $sp 0x20 */
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u)); /* lq $s4 $sp 0x10 */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); /* ld $ra $sp 0x0 */
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x60)); /* addiu $sp $sp 0x60 */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* jr $ra */
            return;
        }
        
        /// <summary>Address: 0x001D1DD8 (R5900)</summary>
        public static void sub_001D1DD8(CpuContext* ctx, byte* ram) {
            // Inserts the 4-byte value that r6 points to before position r5 in the array at r4
            // (begin at +0, end at +4, capacity end at +8). The value is read through the pointer,
            // so the pointer may lie inside the same array.
            if (RuntimeDispatcher.CheckEntry(0x001D1DD8u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x70)); /* addiu $sp $sp -0x70 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17)); /* sq $s1 $sp 0x50 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18)); /* sq $s2 $sp 0x40 */
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); /* addu $s1 $a0 $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19)); /* sq $s3 $sp 0x30 */
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); /* addu $s2 $a1 $zero */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16)); /* sq $s0 $sp 0x60 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20)); /* sq $s4 $sp 0x20 */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21)); /* sq $s5 $sp 0x10 */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); /* sd $ra $sp 0x0 */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)); /* lw $v1 $s1 0x4 */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u)); /* lw $v0 $s1 0x8 */
            // end equal to the capacity end means the array is full and must grow.
            bool branchFlag = ctx->GetU64(3) == ctx->GetU64(2); /* beq $v1 $v0 */
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); /* addu $s3 $a2 $zero */
            if (!branchFlag) {
                // This picks where the value will be read after the shift. If it lies at or after
                // the position and before end, the shift moves it up by 4, so it is read from r6 +
                // 4; otherwise it is read from r6.
                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(18) ? 1u : 0u); /* sltu $v0 $s3 $s2 */
                branchFlag = !(ctx->GetU64(2) == ctx->GetU64(0)); /* bne $v0 $zero */
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0)); /* addu $s0 $s3 $zero */
                if (!branchFlag) {
                    ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1u : 0u); /* sltu $v0 $s3 $v1 */
                    ctx->SetS32(16, (int)(ctx->GetS32(19) + 0x4)); /* addiu $s0 $s3 0x4 */
                    if (ctx->GetU64(2) == 0) ctx->SetU64(16, ctx->GetU64(19)); /* movz $s0 $s3 $v0 */
                }
                // The last entry is copied one slot past end first, so the call below only moves
                // entries inside the old range.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu)); /* lw $v0 $v1 -0x4 */
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); /* addu $a1 $s2 $zero */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); /* sw $v0 $v1 0x0 */
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)); /* lw $a0 $s1 0x4 */
                // This is the byte count from the position to the last entry, end - 4 - pos. For
                // example, pos = begin + 4 and end = begin + 12 give 4 bytes and a0 = pos + 4.
                ctx->SetS32(6, (int)(ctx->GetS32(4) + -0x4)); /* addiu $a2 $a0 -0x4 */
                ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(18))); /* subu $a2 $a2 $s2 */
                // The next line runs before the call, in the delay slot. The call gets a0 = pos +
                // 4, a1 = pos and the count; the source and target ranges overlap by all but one
                // slot.
                ctx->SetU64(31, 0x001D1E48); /* jal 0x47c384 */
                ctx->SetS32(4, (int)(ctx->GetS32(4) - ctx->GetS32(6))); /* subu $a0 $a0 $a2 */
                sub_0047C384(ctx, ram);
                // The value is read only after the shift, which is why r16 was adjusted above.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); /* lw $v1 $s0 0x0 */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3)); /* sw $v1 $s2 0x0 */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)); /* lw $v0 $s1 0x4 */
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x4)); /* addiu $v0 $v0 0x4 */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4u, ctx->GetU32(2)); /* sw $v0 $s1 0x4 */
            } else {
                // Growth doubles the entry count, or uses 1 when the array is empty. For example,
                // 3 entries (12 bytes) become room for 6 entries (24 bytes).
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $v0 $s1 0x0 */
                ctx->SetS32(4, 0x1); /* addiu $a0 $zero 0x1 */
                ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2))); /* subu $v0 $v1 $v0 */
                ctx->SetS32(2, (int)ctx->GetS32(2) >> 2); /* sra $v0 $v0 0x2 */
                ctx->SetS32(3, (int)ctx->GetU32(2) << 1); /* sll $v1 $v0 1 */
                if (ctx->GetU64(2) != 0) ctx->SetU64(4, ctx->GetU64(3)); /* movn $a0 $v1 $v0 */
                branchFlag = ctx->GetU64(4) == ctx->GetU64(0); /* beq $a0 $zero */
                ctx->SetS32(2, (int)ctx->GetS32(4) << 2); /* sll $v0 $a0 2 */
                if (!branchFlag) {
                    // The call gets a0 = byte size, fixed values in a1 and t0, a2 = a3 = 0 and t1
                    // = 0xD1. Its r2 result becomes the new begin in s4, and s5 keeps the byte
                    // size.
                    ctx->SetS32(5, 0x4B0000); /* lui $a1 0x4b */
                    ctx->SetS32(8, 0x4B0000); /* lui $t0 0x4b */
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 0x4A90)); /* addiu $a1 $a1 0x4a90 */
                    ctx->SetS32(8, (int)(ctx->GetS32(8) + 0x4A98)); /* addiu $t0 $t0 0x4a98 */
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); /* addu $a0 $v0 $zero */
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); /* addu $a2 $zero $zero */
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); /* addu $a3 $zero $zero */
                    ctx->SetS32(9, 0xD1); /* addiu $t1 $zero 0xd1 */
                    ctx->SetU64(31, 0x001D1EA8); /* jal 0x3c0748 */
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0)); /* addu $s5 $v0 $zero */
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); /* addu $s4 $v0 $zero */
                } else {
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0)); /* addu $s4 $zero $zero */
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0)); /* addu $s5 $zero $zero */
                }
                // The prefix [begin, pos) is copied into the new buffer. The code takes the
                // returned r2 plus the prefix length as the slot for the new value.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $a1 $s1 0x0 */
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); /* addu $a0 $s4 $zero */
                ctx->SetS32(16, (int)(ctx->GetS32(18) - ctx->GetS32(5))); /* subu $s0 $s2 $a1 */
                ctx->SetU64(31, 0x001D1ECC); /* jal 0x463750 */
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); /* addu $a2 $s0 $zero */
                sub_00463750(ctx, ram);
                // The value is read before the old buffer is handed to sub_003C0540, so a pointer
                // into the old array still reads valid data here.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); /* lw $v1 $s3 0x0 */
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16))); /* addu $v0 $v0 $s0 */
                ctx->SetS32(4, (int)(ctx->GetS32(2) + 0x4)); /* addiu $a0 $v0 0x4 */
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); /* addu $a1 $s2 $zero */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); /* sw $v1 $v0 0x0 */
                // The suffix [pos, end) is copied right after the new value. The new end is the
                // returned r2 plus the suffix length.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)); /* lw $s0 $s1 0x4 */
                ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(18))); /* subu $s0 $s0 $s2 */
                ctx->SetU64(31, 0x001D1EF0); /* jal 0x463750 */
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); /* addu $a2 $s0 $zero */
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)); /* lw $a0 $s1 0x4 */
                ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(16))); /* addu $s0 $v0 $s0 */
                // This walks the old entries in 4-byte steps without touching memory.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $v1 $s1 0x0 */
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u); /* sltu $v0 $v1 $a0 */
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $a0 $s1 0x0 */
                } else {
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x4)); /* addiu $v1 $v1 0x4 */
                    while (true) {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u); /* sltu $v0 $v1 $a0 */
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x4)); /* addiu $v1 $v1 0x4 */
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $a0 $s1 0x0 */
                }
                // The old begin is handed to sub_003C0540 only when it is nonzero.
                branchFlag = ctx->GetU64(4) == ctx->GetU64(0); /* beq $a0 $zero */
                ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(21))); /* addu $v0 $s4 $s5 */
                if (!branchFlag) {
                    ctx->SetU64(31, 0x001D1F3C); /* jal 0x3c0540 */
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(21))); /* addu $v0 $s4 $s5 */
                }
                // End and capacity end are stored before begin. All three come from saved
                // registers, so the call above cannot change them.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4u, ctx->GetU32(16)); /* sw $s0 $s1 0x4 */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8u, ctx->GetU32(2)); /* sw $v0 $s1 0x8 */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20)); /* sw $s4 $s1 0x0 */
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u)); /* lq $s0 $sp 0x60 */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u)); /* lq $s1 $sp 0x50 */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u)); /* lq $s2 $sp 0x40 */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u)); /* lq $s3 $sp 0x30 */
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); /* lq $s4 $sp 0x20 */
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u)); /* lq $s5 $sp 0x10 */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); /* ld $ra $sp 0x0 */
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x70)); /* addiu $sp $sp 0x70 */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* jr $ra */
            return;
        }
    }
}
