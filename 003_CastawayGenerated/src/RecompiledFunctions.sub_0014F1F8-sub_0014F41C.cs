/*
 * Three routines that work on a structure whose pointer arrives in register $4, using CpuContext
 * for the emulated MIPS registers and Ps2Memory for RAM. sub_0014F1F8 runs its body only when the
 * word at offset 40 of the structure is zero. In that case it clamps and combines floats from
 * offsets 0, 8, 44 and 48 with two further floats, caps two integers at 50 and passes them to
 * sub_00177068. It then scales those integers by 1.0 minus the float at offset 4 and applies them
 * to the integers at offsets 32 and 36. sub_0014F3F0 writes a constant at offset 104, clears some
 * words and falls into sub_0014F41C, which relies on $2, $4 and $5 already being set and clears
 * the rest. Each routine returns at once when RuntimeDispatcher.CheckEntry reports true, and
 * otherwise ends through RuntimeDispatcher.OnReturn with $31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>Recompiled PS2 functions.</summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>Recompiled from 0014F1F8 to 0014F3F0</summary>
        public static unsafe void sub_0014F1F8(CpuContext* ctx, byte* ram) {
            // When RuntimeDispatcher.CheckEntry returns true the method returns before the stack
            // frame is built, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x0014F1F8u, ctx, ram)) return;
            // Opens a 128-byte frame: $18, $17 and $16 are saved at 64, 80 and 96, $31 at 48 and
            // the bits of $f20 at 112. Offsets 0 to 47 serve as scratch slots for the minimum
            // selections below.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            // $18 keeps the structure pointer for the whole method, because $4 is reloaded later
            // as the first argument of sub_00177068.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));  // move $18, $0, $4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(20));
            // The word at offset 40 guards all the work: a nonzero value skips straight to the
            // epilogue and leaves the structure untouched.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));  // lw $2, 40($18)
            var bcond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // $16 is reloaded from its save slot on both paths; the body overwrites it and reloads
            // it again before leaving.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            if (!bcond0) {
                // $f6 gets all-zero bits, which read as 0.0 and serve as the lower bound for the
                // two clamps that follow.
                ctx->SetFpuBits(6, ctx->GetU32(0));  // mtc1 $0, $f6
                ctx->SetS32(2, (int)4849664);  // lui $2, 0x4a00
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));  // lwc1 $f0, 8($18)
                // If the float at offset 8 is below 0.0, it is stored back as 0.0, so the later
                // reads of offset 8 see a value of at least zero.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[6]);  // c.lt.s $f0, $f6
                ctx->SetS32(1, (int)1145569280);  // lui $1, 0x4448
                ctx->SetFpuBits(7, ctx->GetU32(1));  // mtc1 $1, $f7
                var bcond1 = !(ctx->Cop1Condition);
                // The offset 4294966724 wraps modulo 2^32, so this reads the float 572 bytes below
                // the address held in $2.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));  // lwc1 $f3, -572($2)
                if (!bcond1) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(6));  // swc1 $f6, 8($18)
                }
                // Applies the same clamp to $f3, but only in the register: a negative value
                // becomes 0.0 and memory is not changed.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[6]);  // c.lt.s $f3, $f6
                if (ctx->Cop1Condition) {
                    ctx->SetFpuBits(3, ctx->GetFpuBits(6));  // mov.s $f3, $f6
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48u));  // lwc1 $f0, 48($18)
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));  // lwc1 $f5, 44($18)
                // Computes the length of the pair (offset 44, offset 48) as sqrt(x*x + y*y); for
                // 3.0 and 4.0 this gives 5.0. $f6 keeps a copy of the offset-48 value for the
                // later scaling.
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);  // mul.s $f2, $f0, $f0
                ctx->SetFpuBits(6, ctx->GetFpuBits(0));  // mov.s $f6, $f0
                ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);  // mul.s $f1, $f5, $f5
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5));  // swc1 $f5, 0($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));  // swc1 $f0, 4($sp)
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);  // add.s $f1, $f1, $f2
                ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);  // sqrt.s $f1, $f1
                ctx->SetS32(1, (int)1065353216);  // lui $1, 0x3f80
                // $f20 holds 1.0 (bits 0x3F800000) and is reused after the call, which is why the
                // caller's $f20 is saved in the frame.
                ctx->SetFpuBits(20, ctx->GetU32(1));  // mtc1 $1, $f20
                ctx->SetS32(3, ctx->GetS32(29) + 20);  // addiu $3, $sp, 0x14
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));  // swc1 $f1, 16($sp)
                ctx->SetS32(2, ctx->GetS32(29) + 16);  // addiu $2, $sp, 0x10
                // Takes the minimum through memory: the length sits at sp+16 and 1.0 at sp+20, and
                // $2 moves to sp+20 only when 1.0 < length. A length of 5.0 gives $f2 = 1.0, while
                // a length of 0.4 stays 0.4.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);  // c.lt.s $f20, $f1
                var bcond2 = !(ctx->Cop1Condition);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(20));  // swc1 $f20, 20($sp)
                if (!bcond2) {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));  // move $2, $0, $3
                }
                // $f0 becomes 0.5 (bits 0x3F000000), so the next product is half of the clamped
                // $f3.
                ctx->SetS32(1, (int)1056964608);  // lui $1, 0x3f00
                ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                ctx->SetS32(3, ctx->GetS32(29) + 28);  // addiu $3, $sp, 0x1c
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lwc1 $f2, 0($2)
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);  // mul.s $f0, $f3, $f0
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));  // lwc1 $f1, 0($18)
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));  // lwc1 $f4, 8($18)
                ctx->SetS32(2, ctx->GetS32(29) + 24);  // addiu $2, $sp, 0x18
                // The target is the float at offset 0 scaled by the capped length. It is stored at
                // sp+28 and compared with offset 8 plus 0.5*$f3*$f7, which is stored at sp+24; $f2
                // receives whichever is smaller.
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);  // mul.s $f1, $f1, $f2
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);  // mul.s $f0, $f0, $f7
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(1));  // swc1 $f1, 28($sp)
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);  // add.s $f0, $f0, $f4
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);  // c.lt.s $f1, $f0
                var bcond3 = !(ctx->Cop1Condition);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));  // swc1 $f0, 24($sp)
                if (!bcond3) {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));  // move $2, $0, $3
                }
                // The second limit uses the full $f3*$f7 step. The limit is written to offset 8
                // first, and $2 switches to sp+28 only when the target is smaller, so offset 8
                // ends as min(target, old offset 8 + $f3*$f7). With an old value of 2.0 and a step
                // of 3.0, a target of 4.0 gives 4.0 and a target of 9.0 gives 5.0.
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);  // mul.s $f0, $f3, $f7
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lwc1 $f2, 0($2)
                ctx->SetS32(2, ctx->GetS32(18) + 8);  // addiu $2, $18, 8
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));  // swc1 $f2, 24($sp)
                ctx->F[0] = Ps2Float.Add(ctx->F[4], ctx->F[0]);  // add.s $f0, $f4, $f0
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);  // c.lt.s $f1, $f0
                var bcond4 = !(ctx->Cop1Condition);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));  // swc1 $f0, 8($18)
                if (!bcond4) {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));  // move $2, $0, $3
                }
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lwc1 $f1, 0($2)
                // The half-step result in $f2 times the clamped $f3 gives a scale. That scale
                // multiplies the offset-44 and offset-48 components, and Ps2Float.CvtWS converts
                // both products to integers.
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);  // mul.s $f0, $f2, $f3
                // The value 50 is an upper cap. $5 or $6 is redirected to the slot holding the
                // converted integer only when that integer is not above 50, so $17 = min(first,
                // 50) and $16 = min(second, 50). For example, 73 yields 50, 20 yields 20, and
                // negative values pass through unchanged.
                ctx->SetS32(7, (int)50);  // addiu $7, $0, 0x32
                ctx->SetS32(10, ctx->GetS32(29) + 32);  // addiu $10, $sp, 0x20
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(1));  // swc1 $f1, 8($18)
                ctx->SetS32(5, ctx->GetS32(29) + 36);  // addiu $5, $sp, 0x24
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);  // mul.s $f1, $f0, $f5
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(7));  // sw $7, 36($sp)
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);  // mul.s $f0, $f0, $f6
                ctx->SetS32(9, ctx->GetS32(29) + 40);  // addiu $9, $sp, 0x28
                ctx->SetS32(6, ctx->GetS32(29) + 44);  // addiu $6, $sp, 0x2c
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $0, $18
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(8, (int)ctx->GetFpuBits(1));
                ctx->SetU64(3, (ulong)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                if (ctx->GetU64(3) == 0ul) {
                    ctx->SetU64(5, ctx->GetU64(10));  // move $5, $0, $10
                }
                ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(8) ? 1 : 0));  // slt $2, $7, $8
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $17, 0($5)
                if (ctx->GetU64(2) == 0ul) {
                    ctx->SetU64(6, ctx->GetU64(9));  // move $6, $0, $9
                }
                // These stores fill sp+40 and sp+44 before $6 is dereferenced, so the value read
                // is settled whichever slot $6 points to.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(7));
                // Sets up the arguments for sub_00177068: $4 is the structure, $5 the first capped
                // integer and $6 the second; $31 is set to the address after the call site.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // move $5, $0, $17
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw $16, 0($6)
                ctx->SetU64(31, 0x14F384ul);  // jal 0x177068
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));  // move $6, $0, $16
                sub_00177068(ctx, ram);
                // The code reads $17 and $16 after the call as the capped values, so it depends on
                // sub_00177068 leaving them intact. Each is scaled by (1.0 - float at offset 4).
                // For example, offset 4 = 0.25 and $16 = 40 give 30, which is subtracted from
                // offset 36, while the scaled $17 is added to offset 32.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));  // lwc1 $f0, 4($18)
                ctx->SetFpuBits(2, ctx->GetU32(17));  // mtc1 $17, $f2
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));  // cvt.s.w $f2, $f2
                ctx->SetFpuBits(1, ctx->GetU32(16));  // mtc1 $16, $f1
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));  // cvt.s.w $f1, $f1
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));  // lw $3, 32($18)
                ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);  // sub.s $f0, $f20, $f0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));  // lw $2, 36($18)
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);  // mul.s $f1, $f1, $f0
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);  // mul.s $f2, $f2, $f0
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(16, (int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                ctx->SetS32(17, (int)ctx->GetFpuBits(0));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));  // subu $2, $2, $16
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));  // addu $3, $3, $17
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(3));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            }
            // The epilogue restores $17, $18, $31 and $f20 on both paths ($16 was restored
            // already), pops the frame and returns through RuntimeDispatcher.OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
        }

        /// <summary>Recompiled from 0014F3F0 to 0014F428</summary>
        public static unsafe void sub_0014F3F0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x0014F3F0u, ctx, ram)) return;
            // $2 becomes 4915200 + 5632 = 4920832, the only nonzero value written, and it goes to
            // offset 104 of the structure.
            ctx->SetS32(2, (int)4915200);  // lui $2, 0x4b00
            // $5 holds the structure pointer for both this routine and sub_0014F41C, which
            // addresses everything through it.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));  // move $5, $0, $4
            ctx->SetS32(2, ctx->GetS32(2) + (short)5632);  // addiu $2, $2, 0x1600
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));  // sw $0, 0($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 104u, ctx->GetU32(2));  // sw $2, 104($5)
            // $3, $2 and $4 point 8, 20 and 32 bytes into the structure. sub_0014F41C writes
            // through $2 and $4 at +4 and +8, so these settings are its preconditions.
            ctx->SetS32(3, ctx->GetS32(5) + 8);  // addiu $3, $5, 8
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));  // sw $0, 4($5)
            ctx->SetS32(2, ctx->GetS32(5) + 20);  // addiu $2, $5, 0x14
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));  // sw $0, 4($3)
            ctx->SetS32(4, ctx->GetS32(5) + 32);  // addiu $4, $5, 0x20
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));  // sw $0, 8($3)
            // Control passes to sub_0014F41C without setting $31, so that routine returns straight
            // to this routine's caller.
            sub_0014F41C(ctx, ram);
        }

        /// <summary>Recompiled from 0014F41C to 0014F4EC</summary>
        public static unsafe void sub_0014F41C(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x0014F41Cu, ctx, ram)) return;
            // The 16-byte frame serves only as an 8-byte zero source at sp+0..7 for the unaligned
            // copies below; no registers are saved in it.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Zeroes offsets 8, 20, 32, 44 and 48 of $5 plus the words at $2+4, $2+8, $4+4 and
            // $4+8. When entered from sub_0014F3F0, those last four are offsets 24, 28, 36 and 40.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));  // sw $0, 8($5)
            ctx->SetS32(3, (int)1);  // addiu $3, $0, 1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));  // sw $0, 4($2)
            ctx->SetS32(6, -1);  // addiu $6, $0, -1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));  // sw $0, 8($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20u, ctx->GetU32(0));  // sw $0, 20($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));  // sw $0, 4($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));  // sw $0, 8($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetU32(0));  // sw $0, 32($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44u, ctx->GetU32(0));  // sw $0, 44($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetU32(0));  // sw $0, 48($5)
            ctx->SetS32(3, ctx->GetS32(3) + (short)-1);  // addiu $3, $3, -1
            bool bcond0;
            // The loop only counts. With $3 = 0 the first test sees 0 != -1 and loops again; the
            // second sees -1 == -1 and exits, leaving $3 = -2 without touching memory.
            do {
                bcond0 = !(ctx->GetU64(3) == ctx->GetU64(6));  // bne $3, $6, 0x14F454
                ctx->SetS32(3, ctx->GetS32(3) + (short)-1);  // addiu $3, $3, -1
            } while (bcond0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));  // sw $0, 4($sp)
            // $2 returns the structure pointer to the caller.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));  // move $2, $0, $5
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // sw $0, 0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 76u, ctx->GetU32(0));  // sw $0, 76($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 84u, ctx->GetU32(0));  // sw $0, 84($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 80u, ctx->GetU32(0));  // sw $0, 80($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 88u, ctx->GetU32(0));  // sw $0, 88($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 92u, ctx->GetU32(0));  // sw $0, 92($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 96u, ctx->GetU32(0));  // sw $0, 96($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 100u, ctx->GetU32(0));  // sw $0, 100($5)
            // The LDL/LDR pair at sp+7 and sp+0 assembles the 8 zero bytes into $3. SDL/SDR write
            // them to offsets 60..67, which are then read back and copied to 52..59, so both
            // 8-byte spans are cleared using 64-bit accesses that allow unaligned addresses.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 67u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 60u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 67u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 60u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 59u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 52u);
            // After offsets 68 and 72 are zeroed, and when this routine is reached through
            // sub_0014F3F0, every 32-bit word from offset 0 to 100 of the structure is zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 72u, ctx->GetU32(0));  // sw $0, 72($5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 68u, ctx->GetU32(0));  // sw $0, 68($5)
            // Pops the frame and returns through $31, which still holds the caller's return
            // address.
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
        }
    }
}
