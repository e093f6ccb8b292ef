using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from 0x0027DFB0 to 0x0027E11C.
        /// </summary>
        public static unsafe void sub_0027DFB0(CpuContext* ctx, byte* ram)
        {
            // A true result returns before any frame is built, so $sp and the saved registers are
            // untouched on that path.
            if (RuntimeDispatcher.CheckEntry(0x0027DFB0u, ctx, ram))
            {
                return;
            }

            // addiu $sp, $sp, -0xD0
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            // lui $v0, 0x4C00
            ctx->SetS32(2, 76 << 16);
            // sq $s0, 0xC0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
            // sq $s2, 0xA0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
            // daddu $s0, $a0, $zero
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            // sq $s3, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
            // daddu $s2, $a1, $zero
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            // sq $s1, 0xB0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
            // sd $ra, 0x80($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
            // lw $v1, 0x0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // beqz $v1, L_0027E030
            bool cond_0 = ctx->GetU64(3) == (ctx->GetU64(0));
            // addiu $s3, $v0, 0xB8
            ctx->SetS32(19, ctx->GetS32(2) + 184);
            // The first fixed entry's address stays in $s3 across all calls; $s3's prior value is
            // saved at sp+0x90 and reloaded at exit.
            if (!cond_0)
            {
                // lw $v0, 0x4($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // beqz $v0, L_0027E034
                bool cond_1 = ctx->GetU64(2) == (ctx->GetU64(0));
                // lui $a1, 0x4C00
                ctx->SetS32(5, 76 << 16);
                // When the write pointer is zero, nothing is measured or copied for this entry,
                // but $a1 was already loaded in the delay slot for the formatting call.
                if (cond_1)
                {
                    goto L_0027E034;
                }
                // Before each call, $ra is set to the guest address following the jal and its
                // delay slot, as the jump-and-link itself would leave it.
                ctx->SetU64(31, 0x0027DFF4u);
                // addu $a0, $s3, $zero
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                // jal 0x0047CA6C
                sub_0047CA6C(ctx, ram);
                // daddu $s1, $v0, $zero
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                // lw $v1, 0xC($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                // lw $v0, 0x10($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                // addu $v0, $v0, $s1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                // sltu $v1, $v0, $v1
                ctx->SetU64(3, (ushort)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                // beqz $v1, L_0027E018
                bool cond_2 = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                // sw $v0, 0x10($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                // The call is made when the new total is not below the limit at +0xC, so an equal
                // total also triggers it. For example, a total of 0xF0 plus a length of 0x10 gives
                // 0x100; with a limit of 0x100 the call runs. The total at +0x10 was already
                // stored in the delay slot, so sub_0027D0F8 sees the count that includes the
                // pending entry.
                if (!cond_2)
                {
                    ctx->SetU64(31, 0x0027E018u);
                    // daddu $a0, $s0, $zero
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // jal 0x0027D0F8
                    sub_0027D0F8(ctx, ram);
                }
                // The write pointer at +4 is read only after the possible call to sub_0027D0F8, so
                // any change that call makes to it is what the copy uses. The length in $s1
                // survives the calls because $s1 is a saved register, restored at exit. After the
                // copy the length advances the pointer; for example, 0x1000 plus a length of 0x0C
                // gives 0x100C.
                L_0027E018:
                // lw $a0, 0x4($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(31, 0x0027E024u);
                // addu $a1, $s3, $zero
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                // jal 0x0047C954
                sub_0047C954(ctx, ram);
                // lw $v1, 0x4($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // addu $v1, $v1, $s1
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                // sw $v1, 0x4($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
            }
            // lui $a1, 0x4C00
            ctx->SetS32(5, 76 << 16);
            // Both paths arrive here with $a1 holding the lui base. The fall-through sets it just
            // above; the earlier goto had it set in the branch delay slot.
            L_0027E034:
            // daddu $a2, $s2, $zero
            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
            // addiu $a1, $a1, -0x680
            ctx->SetS32(5, ctx->GetS32(5) + -1664);
            // This formats into a stack buffer at $sp, passing the caller's second argument on as
            // the third. The saved $ra starts at sp+0x80, so the buffer spans sp+0 through
            // sp+0x7F, and the formatted text with its terminator must fit in 128 bytes.
            ctx->SetU64(31, 0x0027E044u);
            // daddu $a0, $sp, $zero
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            // jal 0x003D6990
            sub_003D6990(ctx, ram);
            // lw $v1, 0x0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // beqz $v1, L_0027E0A8
            bool cond_3 = ctx->GetU64(3) == (ctx->GetU64(0));
            // lui $v0, 0x4C00
            ctx->SetS32(2, 76 << 16);
            // Each append re-reads word 0 and the write pointer at +4, and the entry is skipped if
            // either is zero at that moment. The text above is formatted even when nothing is
            // appended.
            if (!cond_3)
            {
                // lw $v0, 0x4($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // beqz $v0, L_0027E0A8
                bool cond_4 = ctx->GetU64(2) == (ctx->GetU64(0));
                // lui $v0, 0x4C00
                ctx->SetS32(2, 76 << 16);
                // On this path $v0 and $v1 are reloaded at the end of the block, so the third
                // entry's check sees word 0 as it stands after the copy. When the write pointer
                // was zero, $v1 still holds the earlier nonzero word 0, and the third entry
                // re-checks the pointer itself.
                if (!cond_4)
                {
                    ctx->SetU64(31, 0x0027E064u);
                    // daddu $a0, $sp, $zero
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // jal 0x0047CA6C
                    sub_0047CA6C(ctx, ram);
                    // daddu $s1, $v0, $zero
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // lw $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    // lw $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    // addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    // sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ushort)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                    // beqz $v1, L_0027E088
                    bool cond_5 = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                    // sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                    if (!cond_5)
                    {
                        ctx->SetU64(31, 0x0027E088u);
                        // daddu $a0, $s0, $zero
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // jal 0x0027D0F8
                        sub_0027D0F8(ctx, ram);
                    }
                    L_0027E088:
                    // lw $a0, 0x4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetU64(31, 0x0027E094u);
                    // daddu $a1, $sp, $zero
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // jal 0x0047C954
                    sub_0047C954(ctx, ram);
                    // lw $v1, 0x4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    // addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    // sw $v1, 0x4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                    // lui $v0, 0x4C00
                    ctx->SetS32(2, 76 << 16);
                    // lw $v1, 0x0($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // addiu $s2, $v0, 0x488
            ctx->SetS32(18, ctx->GetS32(2) + 1160);
            // beqz $v1, L_0027E100
            bool cond_6 = ctx->GetU64(3) == (ctx->GetU64(0));
            // This is the third entry, the fixed text at the base plus 0x488, held in $s2. The
            // caller's second argument in $s2 is no longer needed once formatting is done.
            if (!cond_6)
            {
                // lw $v0, 0x4($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // beqzl $v0, L_0027E104
                bool cond_7 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                // This mirrors a branch-likely: $s0 is reloaded from sp+0xC0 only when the write
                // pointer is zero, and the jump lands past the normal-exit reload. Either way $s0
                // is restored exactly once.
                if (!cond_7)
                {
                    // lq $s0, 0xC0($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                    goto L_0027E104;
                }
                ctx->SetU64(31, 0x0027E0C4u);
                // daddu $a0, $s2, $zero
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                // jal 0x0047CA6C
                sub_0047CA6C(ctx, ram);
                // daddu $s1, $v0, $zero
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                // lw $v1, 0xC($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                // lw $v0, 0x10($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                // addu $v0, $v0, $s1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                // sltu $v1, $v0, $v1
                ctx->SetU64(3, (ushort)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                // beqz $v1, L_0027E0E8
                bool cond_8 = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                // sw $v0, 0x10($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                if (!cond_8)
                {
                    ctx->SetU64(31, 0x0027E0E8u);
                    // daddu $a0, $s0, $zero
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // jal 0x0027D0F8
                    sub_0027D0F8(ctx, ram);
                }
                L_0027E0E8:
                // lw $a0, 0x4($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(31, 0x0027E0F4u);
                // daddu $a1, $s2, $zero
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                // jal 0x0047C954
                sub_0047C954(ctx, ram);
                // lw $v1, 0x4($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // addu $v1, $v1, $s1
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                // sw $v1, 0x4($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
            }
            // lq $s0, 0xC0($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            L_0027E104:
            // lq $s1, 0xB0($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            // lq $s2, 0xA0($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            // lq $s3, 0x90($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            // ld $ra, 0x80($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
            // addiu $sp, $sp, 0xD0
            ctx->SetS32(29, ctx->GetS32(29) + 208);

            // Here $ra is the value reloaded from sp+0x80 and $sp is back at its entry value, so
            // control goes back to the guest caller's return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from 0x0027E130 to 0x0027E29C.
        /// </summary>
        public static unsafe void sub_0027E130(CpuContext* ctx, byte* ram)
        {
            // A true result returns before the 0xD0-byte frame is built, leaving $sp, $f20 and the
            // saved registers untouched.
            if (RuntimeDispatcher.CheckEntry(0x0027E130u, ctx, ram))
            {
                return;
            }

            // addiu $sp, $sp, -0xD0
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            // lui $v0, 0x4C00
            ctx->SetS32(2, 76 << 16);
            // sq $s0, 0xB0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            // sq $s2, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
            // daddu $s0, $a0, $zero
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            // swc1 $f20, 0xC0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetFpuBits(20));
            // addiu $s2, $v0, 0x5A8
            ctx->SetS32(18, ctx->GetS32(2) + 1448);
            // sq $s1, 0xA0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
            // sd $ra, 0x80($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
            // lw $v1, 0x0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // beqz $v1, L_0027E1B0
            bool cond_0 = ctx->GetU64(3) == (ctx->GetU64(0));
            // mov.s $f20, $f12
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            // The float argument is copied from $f12 into $f20 before the first append, because
            // the measuring, flushing and copying calls may use $f12. $f20's own prior value is
            // saved at sp+0xC0.
            if (!cond_0)
            {
                // lw $v0, 0x4($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // beqz $v0, L_0027E1B4
                bool cond_1 = ctx->GetU64(2) == (ctx->GetU64(0));
                // lui $a1, 0x4C00
                ctx->SetS32(5, 76 << 16);
                if (cond_1)
                {
                    goto L_0027E1B4;
                }
                ctx->SetU64(31, 0x0027E174u);
                // daddu $a0, $s2, $zero
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                // jal 0x0047CA6C
                sub_0047CA6C(ctx, ram);
                // daddu $s1, $v0, $zero
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                // lw $v1, 0xC($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                // lw $v0, 0x10($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                // addu $v0, $v0, $s1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                // sltu $v1, $v0, $v1
                ctx->SetU64(3, (ushort)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                // beqz $v1, L_0027E198
                bool cond_2 = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                // sw $v0, 0x10($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                if (!cond_2)
                {
                    ctx->SetU64(31, 0x0027E198u);
                    // daddu $a0, $s0, $zero
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // jal 0x0027D0F8
                    sub_0027D0F8(ctx, ram);
                }
                L_0027E198:
                // lw $a0, 0x4($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(31, 0x0027E1A4u);
                // daddu $a1, $s2, $zero
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                // jal 0x0047C954
                sub_0047C954(ctx, ram);
                // lw $v1, 0x4($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // addu $v1, $v1, $s1
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                // sw $v1, 0x4($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
            }
            // lui $a1, 0x4C00
            ctx->SetS32(5, 76 << 16);
            // $f12 is refilled from $f20 so the formatter receives the caller's float, whatever
            // the first-entry calls left in $f12.
            L_0027E1B4:
            // mov.s $f12, $f20
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            // addiu $a1, $a1, 0x5B0
            ctx->SetS32(5, ctx->GetS32(5) + 1456);
            // Unlike the first routine, the value formatted here is the float in $f12; $a2 is not
            // set, and $s2 holds the first fixed entry's address rather than a caller argument.
            ctx->SetU64(31, 0x0027E1C4u);
            // daddu $a0, $sp, $zero
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            // jal 0x003D6990
            sub_003D6990(ctx, ram);
            // lw $v1, 0x0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // beqz $v1, L_0027E228
            bool cond_3 = ctx->GetU64(3) == (ctx->GetU64(0));
            // lui $v0, 0x4C00
            ctx->SetS32(2, 76 << 16);
            if (!cond_3)
            {
                // lw $v0, 0x4($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // beqz $v0, L_0027E228
                bool cond_4 = ctx->GetU64(2) == (ctx->GetU64(0));
                // lui $v0, 0x4C00
                ctx->SetS32(2, 76 << 16);
                if (!cond_4)
                {
                    ctx->SetU64(31, 0x0027E1E4u);
                    // daddu $a0, $sp, $zero
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // jal 0x0047CA6C
                    sub_0047CA6C(ctx, ram);
                    // daddu $s1, $v0, $zero
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // lw $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    // lw $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    // addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    // sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ushort)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                    // beqz $v1, L_0027E208
                    bool cond_5 = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                    // sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                    if (!cond_5)
                    {
                        ctx->SetU64(31, 0x0027E208u);
                        // daddu $a0, $s0, $zero
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // jal 0x0027D0F8
                        sub_0027D0F8(ctx, ram);
                    }
                    L_0027E208:
                    // lw $a0, 0x4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetU64(31, 0x0027E214u);
                    // daddu $a1, $sp, $zero
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // jal 0x0047C954
                    sub_0047C954(ctx, ram);
                    // lw $v1, 0x4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    // addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    // sw $v1, 0x4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                    // lui $v0, 0x4C00
                    ctx->SetS32(2, 76 << 16);
                    // lw $v1, 0x0($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // addiu $s2, $v0, 0x5B8
            ctx->SetS32(18, ctx->GetS32(2) + 1464);
            // beqz $v1, L_0027E280
            bool cond_6 = ctx->GetU64(3) == (ctx->GetU64(0));
            // This is the third entry, the fixed text at the base plus 0x5B8, replacing the first
            // entry's address in $s2.
            if (!cond_6)
            {
                // lw $v0, 0x4($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // beqzl $v0, L_0027E284
                bool cond_7 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                // This is the same branch-likely shape: $s0 comes back from sp+0xB0 only on the
                // taken path, and L_0027E284 skips the normal-exit reload.
                if (!cond_7)
                {
                    // lq $s0, 0xB0($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
                    goto L_0027E284;
                }
                ctx->SetU64(31, 0x0027E244u);
                // daddu $a0, $s2, $zero
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                // jal 0x0047CA6C
                sub_0047CA6C(ctx, ram);
                // daddu $s1, $v0, $zero
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                // lw $v1, 0xC($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                // lw $v0, 0x10($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                // addu $v0, $v0, $s1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                // sltu $v1, $v0, $v1
                ctx->SetU64(3, (ushort)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                // beqz $v1, L_0027E268
                bool cond_8 = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                // sw $v0, 0x10($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                if (!cond_8)
                {
                    ctx->SetU64(31, 0x0027E268u);
                    // daddu $a0, $s0, $zero
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // jal 0x0027D0F8
                    sub_0027D0F8(ctx, ram);
                }
                L_0027E268:
                // lw $a0, 0x4($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(31, 0x0027E274u);
                // daddu $a1, $s2, $zero
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                // jal 0x0047C954
                sub_0047C954(ctx, ram);
                // lw $v1, 0x4($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // addu $v1, $v1, $s1
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                // sw $v1, 0x4($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
            }
            // lq $s0, 0xB0($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            L_0027E284:
            // lq $s1, 0xA0($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            // lq $s2, 0x90($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            // ld $ra, 0x80($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
            // lwc1 $f20, 0xC0($sp)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192));
            // addiu $sp, $sp, 0xD0
            ctx->SetS32(29, ctx->GetS32(29) + 208);

            // $f20 was reloaded from sp+0xC0 just above, so the caller's $f20 is intact along with
            // $s0-$s2 and $ra.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from 0x0027E2A0.
        /// </summary>
        public static unsafe void sub_0027E2A0(CpuContext* ctx, byte* ram)
        {
            // This forwards to sub_00276218 with every argument register left as received. The
            // 16-byte frame exists only to keep $ra across the call.
            if (RuntimeDispatcher.CheckEntry(0x0027E2A0u, ctx, ram))
            {
                return;
            }

            // addiu $sp, $sp, -0x10
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // sub_00276218 returns to this routine's guest address rather than to the original
            // caller, so $ra must be reloaded from sp+0 afterwards.
            ctx->SetU64(31, 0x0027E2B0u);
            // jal 0x00276218
            sub_00276218(ctx, ram);
            // ld $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // nop

            // addiu $sp, $sp, 0x10
            ctx->SetS32(29, ctx->GetS32(29) + 16);

            // Nothing writes $v0 after the call, so whatever sub_00276218 returns passes straight
            // through to this routine's caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
