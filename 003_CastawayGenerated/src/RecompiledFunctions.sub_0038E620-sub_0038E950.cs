using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a record from the free pool, or allocates one when the pool is empty, and stamps it
    /// with an owner value. The record address is returned in $v0 on every path. The owner value is
    /// whatever sub_0038D800 returns when called with the words at +84, +92 and +88 of the record
    /// in $a0, passed as $a3, $a1 and $a2. $s0 and $s1 are saved as full 128-bit values and $ra as
    /// 64 bits in a 48-byte frame, and all are restored before returning.
    /// </summary>
    public static unsafe void sub_0038E620(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher check leaves the call before the frame is built, so no
        // register or stack slot is touched.
        if (RuntimeDispatcher.CheckEntry(0x0038E620u, ctx, ram)) return;
        // addiu $sp,$sp,-0x30
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + (-48))));
        // sq $16,32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // sq $17,16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // lw $a3,84($a0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84));
        // lw $a1,92($a0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92));
        // $ra must hold the address past the call and its delay slot before the callee runs, since
        // the callee returns through it. Here that is 0x38E620 + 0x20 = 0x38E640 (3728960).
        ctx->SetU64(31, 3728960u);
        // lw $a2,88($a0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 88));
        // jal 0x0038d800
        sub_0038D800(ctx, ram);
        // lui $a3,0x4a
        ctx->SetS32(7, unchecked((int)4849664));
        // lw $s0,-2524($a3)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772));
        // beq $s0,$zero,0x0038e6b0
        bool _l0p0bdr581 = ctx->GetU64(16) == ctx->GetU64(0);
        // addu $s1,$v0,$zero
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The pool head word sits at 0x4A0000 - 2524 = 0x49F624 and is nonzero here. The record it
        // names is unlinked first: its word at +12 becomes the new head, and bit 2 (value 4) is
        // set in its word at +0. The list descriptor's address is read from 0x4A0000 - 8332 =
        // 0x49DF74. The descriptor holds capacity at +0, count at +4 and an array base at +8. The
        // branch test was captured before the delay-slot addu ran, so $s1 holds the call result on
        // both paths.
        if (!_l0p0bdr581) {
            // lw $v0,0($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // lui $v1,0x4a
            ctx->SetS32(3, unchecked((int)4849664));
            // lw $a0,12($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            // lw $a1,-8332($v1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
            // ori $a2,$v0,0x0004
            ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
            // sw $a0,-2524($a3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772, ctx->GetU32(4));
            // sw $a2,0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            // lw $a0,4($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // lw $v0,0($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // slt $v0,$a0,$v0
            ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0));
            // bne $v0,$zero,0x0038e690
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                // lw $v0,8($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                // sll $v1,$a0,0x2
                ctx->SetS32(3, (int)((ctx->GetU32(4) << 2)));
                // addiu $a0,$a0,0x1
                ctx->SetS32(4, (ctx->GetS32(4) + 1));
                // addu $v1,$v1,$v0
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                // sw $s0,0($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                // sw $a0,4($a1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            } else {
                // addiu $v0,$zero,-0x5
                ctx->SetS32(2, -5);
                // and $v0,$a2,$v0
                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                // j 0x0038e6a4
                // sw $v0,0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // b 0x0038e6e4
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        } else {
            // lui $v0,0x53
            ctx->SetS32(2, 5439488);
            // addiu $a1,$zero,0x10
            ctx->SetS32(5, 16);
            // Empty pool, so a record is allocated instead. The allocator gets $a0 = the word at
            // 0x530000 - 26344 = 0x529918 and $a1 = 16. The $a0 load comes after this line because
            // it sits in the call's delay slot, which runs before the callee. $ra is 0x38E6C0
            // (3729088), the address just past that slot.
            ctx->SetU64(31, 3729088u);
            // jal 0x003ad6b8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            // The $v0 result becomes the record in $s0, which is passed to sub_003ACB48 with $a1 =
            // 7. A fresh record is never flagged with bit 2 and never filed in the list. $s1 still
            // holds the owner value after both calls only if the callees preserve $s0 and $s1, as
            // the MIPS calling convention requires.
            sub_003AD6B8(ctx, ram);
            // addu $s0,$v0,$zero
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addiu $a1,$zero,0x7
            ctx->SetS32(5, 7);
            // $ra is 0x38E6D0 (3729104), past the second call's delay slot, which copies the new
            // record into $a0.
            ctx->SetU64(31, 3729104u);
            // jal 0x003acb48
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // The writes to +12 (the owner value) and +8 (0x500000 - 0x6A90 = 0x4F9570) come after
            // this call returns. Anything the call leaves at those offsets is therefore
            // overwritten.
            sub_003ACB48(ctx, ram);
            // lui $v1,0x50
            ctx->SetS32(3, 5242880);
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // addiu $v1,$v1,-0x6a90
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + (-27280))));
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            // sw $v1,8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        }
        // lq $16,32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $17,16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra,0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp,$sp,0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Same pool-or-allocate sequence as sub_0038E620. The owner value is read directly from +92 of
    /// the record in $a0 instead of coming from a call. The record address is returned in $v0.
    /// </summary>
    public static unsafe void sub_0038E6F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038E6F8u, ctx, ram)) return;
        // addiu $sp,$sp,-0x30
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + (-48))));
        // lui $a3,0x4a
        ctx->SetS32(7, unchecked((int)4849664));
        // sq $16,32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // sq $17,16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // lw $s0,-2524($a3)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772));
        // beq $s0,$zero,0x0038e778
        bool _l1p0bdr582 = ctx->GetU64(16) == ctx->GetU64(0);
        // lw $s1,92($a0)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92));
        // The word at +92 was loaded in the branch's delay slot, so $s1 is set on both paths. $a0
        // is reused for the pool link below, so the owner value is only available from $s1.
        if (!_l1p0bdr582) {
            // lw $v0,0($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // lui $v1,0x4a
            ctx->SetS32(3, unchecked((int)4849664));
            // lw $a0,12($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            // lw $a1,-8332($v1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
            // ori $a2,$v0,0x0004
            ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
            // sw $a0,-2524($a3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772, ctx->GetU32(4));
            // sw $a2,0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            // lw $a0,4($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // lw $v0,0($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // slt $v0,$a0,$v0
            ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0));
            // bne $v0,$zero,0x0038e758
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                // lw $v0,8($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                // sll $v1,$a0,0x2
                ctx->SetS32(3, (int)((ctx->GetU32(4) << 2)));
                // addiu $a0,$a0,0x1
                ctx->SetS32(4, (ctx->GetS32(4) + 1));
                // addu $v1,$v1,$v0
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                // sw $s0,0($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                // sw $a0,4($a1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            } else {
                // addiu $v0,$zero,-0x5
                ctx->SetS32(2, -5);
                // and $v0,$a2,$v0
                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                // j 0x0038e76c
                // sw $v0,0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // b 0x0038e7ac
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        } else {
            // lui $v0,0x53
            ctx->SetS32(2, 5439488);
            // addiu $a1,$zero,0x10
            ctx->SetS32(5, 16);
            // $ra is 0x38E6F8 + 0x90 = 0x38E788 (3729288), the address past the allocator call's
            // delay slot.
            ctx->SetU64(31, 3729288u);
            // jal 0x003ad6b8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            sub_003AD6B8(ctx, ram);
            // addu $s0,$v0,$zero
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addiu $a1,$zero,0x7
            ctx->SetS32(5, 7);
            // $ra is 0x38E798 (3729304), past the delay slot that passes the new record in $a0.
            ctx->SetU64(31, 3729304u);
            // jal 0x003acb48
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // As in sub_0038E620, +12 and +8 are written only after this call returns, overwriting
            // whatever it leaves there.
            sub_003ACB48(ctx, ram);
            // lui $v1,0x50
            ctx->SetS32(3, 5242880);
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // addiu $v1,$v1,-0x6a90
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + (-27280))));
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            // sw $v1,8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        }
        // lq $16,32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $17,16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra,0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp,$sp,0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Same pool-or-allocate sequence as sub_0038E620, with the owner value read from +76 of the
    /// record in $a0. The record address is returned in $v0.
    /// </summary>
    public static unsafe void sub_0038E7C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038E7C0u, ctx, ram)) return;
        // addiu $sp,$sp,-0x30
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + (-48))));
        // lui $a3,0x4a
        ctx->SetS32(7, unchecked((int)4849664));
        // sq $16,32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // sq $17,16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // lw $s0,-2524($a3)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772));
        // beq $s0,$zero,0x0038e840
        bool _l2p0bdr584 = ctx->GetU64(16) == ctx->GetU64(0);
        // lw $s1,76($a0)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));
        // The word at +76 was loaded in the delay slot and is kept in $s1 across both paths, since
        // $a0 is reused below.
        if (!_l2p0bdr584) {
            // lw $v0,0($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // lui $v1,0x4a
            ctx->SetS32(3, unchecked((int)4849664));
            // lw $a0,12($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            // lw $a1,-8332($v1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
            // ori $a2,$v0,0x0004
            ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
            // sw $a0,-2524($a3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772, ctx->GetU32(4));
            // sw $a2,0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            // lw $a0,4($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // lw $v0,0($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // slt $v0,$a0,$v0
            ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0));
            // bne $v0,$zero,0x0038e820
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                // lw $v0,8($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                // sll $v1,$a0,0x2
                ctx->SetS32(3, (int)((ctx->GetU32(4) << 2)));
                // addiu $a0,$a0,0x1
                ctx->SetS32(4, (ctx->GetS32(4) + 1));
                // addu $v1,$v1,$v0
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                // sw $s0,0($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                // sw $a0,4($a1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            } else {
                // addiu $v0,$zero,-0x5
                ctx->SetS32(2, -5);
                // and $v0,$a2,$v0
                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                // j 0x0038e834
                // sw $v0,0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // b 0x0038e874
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        } else {
            // lui $v0,0x53
            ctx->SetS32(2, 5439488);
            // addiu $a1,$zero,0x10
            ctx->SetS32(5, 16);
            // $ra is 0x38E7C0 + 0x90 = 0x38E850 (3729488), the address past the allocator call's
            // delay slot.
            ctx->SetU64(31, 3729488u);
            // jal 0x003ad6b8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            sub_003AD6B8(ctx, ram);
            // addu $s0,$v0,$zero
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addiu $a1,$zero,0x7
            ctx->SetS32(5, 7);
            // $ra is 0x38E860 (3729504), past the delay slot that passes the new record in $a0.
            ctx->SetU64(31, 3729504u);
            // jal 0x003acb48
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // As in sub_0038E620, +12 and +8 are written only after this call returns, overwriting
            // whatever it leaves there.
            sub_003ACB48(ctx, ram);
            // lui $v1,0x50
            ctx->SetS32(3, 5242880);
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // addiu $v1,$v1,-0x6a90
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + (-27280))));
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            // sw $v1,8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        }
        // lq $16,32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $17,16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra,0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp,$sp,0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Same pool-or-allocate sequence as sub_0038E620, with the owner value read from +96 of the
    /// record in $a0. The record address is returned in $v0.
    /// </summary>
    public static unsafe void sub_0038E888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038E888u, ctx, ram)) return;
        // addiu $sp,$sp,-0x30
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + (-48))));
        // lui $a3,0x4a
        ctx->SetS32(7, unchecked((int)4849664));
        // sq $16,32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // sq $17,16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // lw $s0,-2524($a3)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772));
        // beq $s0,$zero,0x0038e908
        bool _l3p0bdr586 = ctx->GetU64(16) == ctx->GetU64(0);
        // lw $s1,96($a0)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96));
        // The word at +96 was loaded in the delay slot and is kept in $s1 across both paths, since
        // $a0 is reused below.
        if (!_l3p0bdr586) {
            // lw $v0,0($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // lui $v1,0x4a
            ctx->SetS32(3, unchecked((int)4849664));
            // lw $a0,12($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            // lw $a1,-8332($v1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
            // ori $a2,$v0,0x0004
            ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
            // sw $a0,-2524($a3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772, ctx->GetU32(4));
            // sw $a2,0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            // lw $a0,4($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // lw $v0,0($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // slt $v0,$a0,$v0
            ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0));
            // bne $v0,$zero,0x0038e8e8
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                // lw $v0,8($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                // sll $v1,$a0,0x2
                ctx->SetS32(3, (int)((ctx->GetU32(4) << 2)));
                // addiu $a0,$a0,0x1
                ctx->SetS32(4, (ctx->GetS32(4) + 1));
                // addu $v1,$v1,$v0
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                // sw $s0,0($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                // sw $a0,4($a1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            } else {
                // addiu $v0,$zero,-0x5
                ctx->SetS32(2, -5);
                // and $v0,$a2,$v0
                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                // j 0x0038e8fc
                // sw $v0,0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // b 0x0038e93c
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        } else {
            // lui $v0,0x53
            ctx->SetS32(2, 5439488);
            // addiu $a1,$zero,0x10
            ctx->SetS32(5, 16);
            // $ra is 0x38E888 + 0x90 = 0x38E918 (3729688), the address past the allocator call's
            // delay slot.
            ctx->SetU64(31, 3729688u);
            // jal 0x003ad6b8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            sub_003AD6B8(ctx, ram);
            // addu $s0,$v0,$zero
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addiu $a1,$zero,0x7
            ctx->SetS32(5, 7);
            // $ra is 0x38E928 (3729704), past the delay slot that passes the new record in $a0.
            ctx->SetU64(31, 3729704u);
            // jal 0x003acb48
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // As in sub_0038E620, +12 and +8 are written only after this call returns, overwriting
            // whatever it leaves there.
            sub_003ACB48(ctx, ram);
            // lui $v1,0x50
            ctx->SetS32(3, 5242880);
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // addiu $v1,$v1,-0x6a90
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + (-27280))));
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            // sw $v1,8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        }
        // lq $16,32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $17,16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra,0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp,$sp,0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Same pool-or-allocate sequence as sub_0038E620, with the owner value read from +72 of the
    /// record in $a0. The record address is returned in $v0.
    /// </summary>
    public static unsafe void sub_0038E950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038E950u, ctx, ram)) return;
        // addiu $sp,$sp,-0x30
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + (-48))));
        // lui $a3,0x4a
        ctx->SetS32(7, unchecked((int)4849664));
        // sq $16,32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // sq $17,16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // lw $s0,-2524($a3)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772));
        // beq $s0,$zero,0x0038e9d0
        bool _l4p0bdr588 = ctx->GetU64(16) == ctx->GetU64(0);
        // lw $s1,72($a0)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72));
        // The word at +72 was loaded in the delay slot and is kept in $s1 across both paths, since
        // $a0 is reused below.
        if (!_l4p0bdr588) {
            // lw $v0,0($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // lui $v1,0x4a
            ctx->SetS32(3, unchecked((int)4849664));
            // lw $a0,12($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            // lw $a1,-8332($v1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
            // ori $a2,$v0,0x0004
            ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
            // sw $a0,-2524($a3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772, ctx->GetU32(4));
            // sw $a2,0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            // lw $a0,4($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // lw $v0,0($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // slt $v0,$a0,$v0
            ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0));
            // bne $v0,$zero,0x0038e9b0
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                // lw $v0,8($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                // sll $v1,$a0,0x2
                ctx->SetS32(3, (int)((ctx->GetU32(4) << 2)));
                // addiu $a0,$a0,0x1
                ctx->SetS32(4, (ctx->GetS32(4) + 1));
                // addu $v1,$v1,$v0
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                // sw $s0,0($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                // sw $a0,4($a1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            } else {
                // addiu $v0,$zero,-0x5
                ctx->SetS32(2, -5);
                // and $v0,$a2,$v0
                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                // j 0x0038e9c4
                // sw $v0,0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // b 0x0038ea04
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        } else {
            // lui $v0,0x53
            ctx->SetS32(2, 5439488);
            // addiu $a1,$zero,0x10
            ctx->SetS32(5, 16);
            // $ra is 0x38E950 + 0x90 = 0x38E9E0 (3729888), the address past the allocator call's
            // delay slot.
            ctx->SetU64(31, 3729888u);
            // jal 0x003ad6b8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            sub_003AD6B8(ctx, ram);
            // addu $s0,$v0,$zero
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addiu $a1,$zero,0x7
            ctx->SetS32(5, 7);
            // $ra is 0x38E9F0 (3729904), past the delay slot that passes the new record in $a0.
            ctx->SetU64(31, 3729904u);
            // jal 0x003acb48
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // As in sub_0038E620, +12 and +8 are written only after this call returns, overwriting
            // whatever it leaves there.
            sub_003ACB48(ctx, ram);
            // lui $v1,0x50
            ctx->SetS32(3, 5242880);
            // sw $s1,12($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            // addiu $v1,$v1,-0x6a90
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + (-27280))));
            // addu $v0,$s0,$zero
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            // sw $v1,8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        }
        // lq $16,32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $17,16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra,0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp,$sp,0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
