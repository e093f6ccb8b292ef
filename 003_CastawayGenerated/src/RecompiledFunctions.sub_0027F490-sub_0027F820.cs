using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Auto-generated from MIPS code.
    /// VRAM: 0027F490 - 0027F508
    /// </summary>
    public static unsafe void sub_0027F490(CpuContext* ctx, byte* ram)
    {
        // 2618512 is 0x0027F490, this routine's own start address. When CheckEntry returns true
        // the whole body is skipped, so no frame is built and the OnReturn below is never reached.
        if (RuntimeDispatcher.CheckEntry(2618512U, ctx, ram)) return;
        // 0027F490: addiu       $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        // 0027F494: addu        $a2, $a0, $zero
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 0027F49C: sd          $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, (ctx->GetU64(31)));
        // 0027F4A0: lh          $a3, 2($a2)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        // 0027F4A4: bltz        $a3, .L0027F4BC
        bool blo_0x0027F4a0 = ctx->GetS64(7) < 0L;
        // 0027F4A8: lw          $t0, 8($a2)
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
        // A non-negative halfword at +2 is an index into a table of 8-byte entries. The table's
        // address is read from the base at +8 plus the halfword at +4. A negative index instead
        // takes the word at +4 directly as the call target. The base load above sits in the branch
        // delay slot, so it runs on both paths.
        if (!blo_0x0027F4a0)
        {
            // 0027F4AC: lh          $v0, 4($a2)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // 0027F4B0: sll         $v1, $a3, 3
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            // 0027F4B8: addu        $v0, $t0, $v0
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            // 0027F4BC: lw          $a0, 0($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
            // 0027F4C4: addu        $v1, $v1, $a0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // 0027F4C8: ldl         $v0, -1($v1)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 0xFFFFFFFFu));
            // 0027F4CC: ldr         $v0, -8($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + 0xFFFFFFF8u));
            // 0027F4D0: sdl         $v0, 7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7u));
            // 0027F4D4: sdr         $v0, 0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 0u));
            // 0027F4D8: lw          $v1, 4($sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        }
        else
        {
        // 0027F4E0: lw          $v1, 4($a2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
        }
        // 0027F4E4: bltz        $a3, .L0027F4FC
        bool blo_0x0027F4e0 = ctx->GetS64(7) < 0L;
        // 0027F4EC: lh          $a0, 0($a2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        // This repeats the same sign test. With a table entry, the adjustment is the entry's first
        // halfword (sp+0) plus the halfword at +0. Without one, it is the +0 halfword alone. The
        // +0 load is in the delay slot and runs on both paths.
        if (!blo_0x0027F4e0)
        {
            // 0027F4F0: lh          $v0, 0($sp)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            // 0027F4F4: addu        $v0, $v0, $a0
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // 0027F4F8: move        $v0, $a0
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // 0027F4FC: move        $t9, $v1
        uint r_t90 = ctx->GetU32(3);
        // 0027F4F0: jalr        $t9
        ctx->SetU64(31, 2618616ul);
        // 0027F4F4: addu        $a0, $t0, $v0
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        // The addu sits in the jalr delay slot, so a0 is already base + adjustment when the callee
        // starts. For example, base 0x00100000 with adjustment 0x10 gives 0x00100010. The ra value
        // 2618616 is 0x0027F4F8, the jalr plus 8.
        RuntimeDispatcher.CallIndirect(r_t90, ctx, ram);
        // ld          $ra, 0x10($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)));
        // addiu       $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // ra is reloaded from the frame because the indirect call overwrote it. The frame is
        // released before handing ra to the dispatcher, so sp is back at its entry value.
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    /// <summary>
    /// Auto-generated from MIPS code.
    /// VRAM: 0027F508 - 0027F640
    /// </summary>
    public static unsafe void sub_0027F508(CpuContext* ctx, byte* ram)
    {
        // 2618632 is 0x0027F508. s0 keeps the object from a0 for the whole body. s1 keeps a1, of
        // which only bit 0 is tested at the end. 0x004C0000 + 0x53B0 = 0x004C53B0 is stored at
        // +0x84 before anything else.
        if (RuntimeDispatcher.CheckEntry(2618632U, ctx, ram)) return;
        // 0027F508: addiu       $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        // 0027F510: lui         $v0, 0x004c
        ctx->SetS32(2, (int)(4980736u));
        // 0027F518: sq          $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, (ctx->GetVec(16)));
        // 0027F520: addiu       $v0, $v0, 0x53b0
        ctx->SetS32(2, ctx->GetS32(2) + 21424);
        // 0027F524: sq          $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, (ctx->GetVec(17)));
        // 0027F528: addu        $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0027F52C: sd          $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, (ctx->GetU64(31)));
        // 0027F530: sw          $v0, 0x84($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, (ctx->GetU32(2)));
        // 0027F534: lw          $v1, 0x00($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
        // 0027F538: beq         $v1, $zero, .L0027F61C
        bool beq_0x0027F534 = ctx->GetU64(3) == ctx->GetU64(0);
        // 0027F53C: addu        $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // A zero word at +0 skips every sub-call below. The bit-0 test and the second store to
        // +0x84 still run. s1 is set in the delay slot, so it holds a1 on both paths.
        if (!beq_0x0027F534)
        {
            // 0027F540: lw          $a0, 0x04($s0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            // 0027F544: jal         sub_0027B450
            ctx->SetU64(31, 2618688ul);
            // 0027F548: addiu       $a1, $s0, 0x28
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            // The arguments are a0 = the word at +4 and a1 = object + 0x28. s0 is callee-saved, so
            // the object pointer survives this call and each one after it.
            sub_0027B450(ctx, ram);
            // This is the next call's a0, the word at +8, loaded in that call's setup. Its a1 is
            // object + 0x38.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
            // 0027F550: jal         sub_0027B820
            ctx->SetU64(31, 2618700ul);
            // 0027F554: addiu       $a1, $s0, 0x38
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            // This is a0 = the word at +12 for the next call, with a1 = object + 0x48.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
            // 0027F55C: jal         sub_0027BB08
            ctx->SetU64(31, 2618712ul);
            // 0027F560: addiu       $a1, $s0, 0x48
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // For the block at +0x58, a call is due when either its word at +8 (object + 0x60) or
            // its first word (object + 0x58) is nonzero. a0 serves as that 0/1 flag until the real
            // argument replaces it.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            // 0027F564: addu        $a0, $zero, $zero
            ctx->SetU64(4, 0u);
            // 0027F56C: lw          $v0, 0x08($v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            // 0027F570: bne         $v0, $zero, .L0027F57C
            bool bne_0x0027F56c = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0027F574: addu        $a1, $v1, $zero
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bne_0x0027F56c)
            {
                // 0027F578: lw          $v0, 0x58($s0)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u)));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Either word being nonzero sets the flag. For example, 0 at +0x60 and 5 at +0x58
                // still gives 1.
                ctx->SetS32(4, 1);
            }
            // 0027F584: addiu       $v1, $s0, 0x68
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            bool bne_0x0027F568 = ctx->GetU64(4) == ctx->GetU64(0);
            // When the call is made, a1 is object + 0x58 (from the delay slot) and a0 is the word
            // at +0x10.
            if (!bne_0x0027F568)
            {
            // 0027F58C: jal         sub_002807D8
            ctx->SetU64(31, 2618764ul);
            // 0027F598: lw          $a0, 0x10($s0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
            // v1 is rebuilt after the call because the callee may change it. The next test reads
            // the block at +0x68.
            sub_002807D8(ctx, ram);
            // 0027F59C: addiu       $v1, $s0, 0x68
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // 0027F5A0: addu        $a0, $zero, $zero
            ctx->SetU64(4, 0u);
            // 0027F5A4: lw          $v0, 0x08($v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            // 0027F5A8: bne         $v0, $zero, .L0027F5B4
            bool bne_0x0027F5a8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0027F5AC: addu        $a1, $v1, $zero
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            // This is the same two-word test for the block at +0x68: its word at +8 (object +
            // 0x70), falling back to its first word.
            if (!bne_0x0027F5a8)
            {
                // 0027F5B0: lw          $v0, 0x68($s0)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u)));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            // The flag must be captured here, because the next line overwrites a0 with the word at
            // +0x18.
            bool bne_0x0027F5b4 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0027F5B8: lw          $a0, 0x18($s0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
            // The call gets a0 = the word at +0x14 and a1 = object + 0x68. a0 is reloaded with the
            // word at +0x18 afterwards, so both paths reach the next test with the same a0.
            if (!bne_0x0027F5b4)
            {
            // 0027F5BC: jal         sub_0027C518
            ctx->SetU64(31, 2618816ul);
            // 0027F5C8: lw          $a0, 0x14($s0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
            sub_0027C518(ctx, ram);
            // 0027F5CC: lw          $a0, 0x18($s0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
            }
            // Each of the words at +0x18, +0x1C, +0x20 and +0x24 is passed as a0 only when
            // nonzero. A zero skips just that one call.
            bool bne_0x0027F5b4t = ctx->GetU64(4) == ctx->GetU64(0);
            if (!bne_0x0027F5b4t)
            {
            // 0027F5D4: jal         sub_00280B68
            ctx->SetU64(31, 2618836ul);
            // 0027F5EC: lw          $a1, 0x7c($s0)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
            // a1 is reread from +0x7C before every one of these calls, since any callee may change
            // it.
            sub_00280B68(ctx, ram);
            }
            // 0027F5F0: lw          $a0, 0x1c($s0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
            bool bne_0x0027F5b4t2 = ctx->GetU64(4) == ctx->GetU64(0);
            if (!bne_0x0027F5b4t2)
            {
            // 0027F5F8: jal         sub_0027A488
            ctx->SetU64(31, 2618856ul);
            // 0027F60C: lw          $a1, 0x7c($s0)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
            sub_0027A488(ctx, ram);
            }
            // 0027F610: lw          $a0, 0x20($s0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)));
            bool bne_0x0027F5b4t3 = ctx->GetU64(4) == ctx->GetU64(0);
            if (!bne_0x0027F5b4t3)
            {
            // 0027F618: jal         sub_0027A7C8
            ctx->SetU64(31, 2618876ul);
            // 0027F62C: lw          $a1, 0x7c($s0)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
            sub_0027A7C8(ctx, ram);
            }
            // 0027F630: lw          $a0, 0x24($s0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)));
            // v0 is set before the optional call and set again after it, because the call may
            // overwrite v0.
            bool bne_0x0027F5b4t4 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0027F634: lui         $v0, 0x004c
            ctx->SetS32(2, (int)(4980736u));
            if (!bne_0x0027F5b4t4)
            {
            // 0027F638: jal         sub_0027B058
            ctx->SetU64(31, 2618896ul);
            // 0027F650: lw          $a1, 0x7c($s0)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
            sub_0027B058(ctx, ram);
            }
        }
        // 0027F654: lui         $v0, 0x004c
        ctx->SetS32(2, (int)(4980736u));
        // 0027F658: andi        $v1, $s1, 0x0001
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        // 0027F65C: addiu       $v0, $v0, -0x890
        ctx->SetS32(2, ctx->GetS32(2) + (-2192));
        // 0027F660: beq         $v1, $zero, .L0027F6D0
        bool bne_0x0027F660 = ctx->GetU64(3) == ctx->GetU64(0);
        // 0027F664: sw          $v0, 0x84($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, (ctx->GetU32(2)));
        // The value 0x004C0000 - 0x890 = 0x004BF770 comes from addiu sign-extending -0x890. It is
        // written to +0x84 in the delay slot, so it replaces 0x004C53B0 whether or not bit 0 is
        // set. sub_003C0480 runs, with the object in a0, only when bit 0 of a1 is set.
        if (!bne_0x0027F660)
        {
            // 0027F668: jal         sub_003C0480
            ctx->SetU64(31, 2618924ul);
            // 0027F678: addu        $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // 0027F67C: lq          $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0027F680: lq          $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0027F684: ld          $ra, 0x00($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u)));
        // 0027F688: addiu       $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // s0 and s1 come back as full 128-bit values from the slots they were saved to, so the
        // caller's registers are left unchanged.
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    /// <summary>
    /// Auto-generated from MIPS code.
    /// VRAM: 0027F640 - 0027F798
    /// </summary>
    public static unsafe void sub_0027F640(CpuContext* ctx, byte* ram)
    {
        // 2618944 is 0x0027F640. s3 keeps the object from a0 and s0 the byte string from a1. s1
        // keeps a2, which is only tested for zero. The 0xD0-byte frame holds a text buffer from
        // sp+0, with saved registers at sp+0x80 and above.
        if (RuntimeDispatcher.CheckEntry(2618944U, ctx, ram)) return;
        // 0027F640: addiu       $sp, $sp, -0xd0
        ctx->SetS32(29, ctx->GetS32(29) + (-208));
        // 0027F650: sq          $s0, 0xc0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, (ctx->GetVec(16)));
        // 0027F654: sq          $s3, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, (ctx->GetVec(19)));
        // 0027F658: addu        $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 0027F65C: sq          $s1, 0xb0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, (ctx->GetVec(17)));
        // 0027F660: addu        $s3, $a0, $zero
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // 0027F664: sq          $s2, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, (ctx->GetVec(18)));
        // 0027F668: addu        $s1, $a2, $zero
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // 0027F66C: sd          $ra, 0x80($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, (ctx->GetU64(31)));
        // 0027F670: jal         sub_0047CA6C
        ctx->SetU64(31, 2618988ul);
        // 0027F674: addu        $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The result, kept in a3, is the number of string bytes the scan below visits.
        sub_0047CA6C(ctx, ram);
        // 0027F678: addu        $a3, $v0, $zero
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        // 0027F684: beq         $a3, $zero, .L0027F78C
        bool beq_0x0027F684 = ctx->GetU64(7) == ctx->GetU64(0);
        // A zero count, a zero string pointer or a zero a2 each jump straight to the epilogue,
        // with no list access and no call.
        if (!beq_0x0027F684)
        {
            // 0027F68C: beq         $s0, $zero, .L0027F78C
            bool beq_0x0027F68c = ctx->GetU64(16) == ctx->GetU64(0);
            if (!beq_0x0027F68c)
            {
                // 0027F694: beq         $s1, $zero, .L0027F78C
                bool beq_0x0027f694 = ctx->GetU64(17) == ctx->GetU64(0);
                // 0027F698: addu        $t0, $zero, $zero
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // The buffer starts as an empty string. A non-positive count, or a string with
                // fewer than one 0x3A byte, leaves it empty.
                if (!beq_0x0027f694)
                {
                    // 0027F69C: sb          $zero, 0x00($sp)
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0u, (byte)(ctx->GetU32(0)));
                    // 0027F6A0: blez        $a3, .L0027F6D8
                    bool blez_0x0027F6a0 = ctx->GetS64(7) <= 0L;
                    // 0027F6A4: addu        $a2, $zero, $zero
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // blez is a signed test, so a negative count skips the scan just like zero.
                    if (!blez_0x0027F6a0)
                    {
                        // 0027F6A8: daddiu      $t2, $zero, 0x3a
                        ctx->SetS32(10, 58);
                        // 0027F6B0: daddiu      $t1, $zero, 0x01
                        ctx->SetS32(9, 1);
                        // 0027F6B4: daddu       $a0, $sp, $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // 0027F6B8: addu        $v1, $s0, $a2
                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(6));
                        // t0 counts the 0x3A bytes seen so far. Bytes are copied only while
                        // exactly one has been seen, and the 0x3A bytes themselves are never
                        // copied. For input x 0x3A y z 0x3A w, the buffer ends holding y z. Each
                        // copy writes a zero after the byte, so the buffer stays terminated at
                        // every step.
                        do
                        {
                            // 0027F6BC: lb          $v0, 0x0000($v1)
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0u));
                            // 0027F6C4: bne         $v0, $t2, .L0027F6E0
                            bool bne_0x0027F6c0 = !(ctx->GetU64(2) == ctx->GetU64(10));
                            // 0027F6C8: lbu         $a1, 0x0000($v1)
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0u));
                            // lb sign-extends the byte for the compare with 0x3A. lbu reads the
                            // same byte zero-extended for the store.
                            if (!bne_0x0027F6c0)
                            {
                                // 0027F6D4: addiu       $t0, $t0, 0x01
                                ctx->SetS32(8, ctx->GetS32(8) + 1);
                            }
                            else if (ctx->GetU64(8) == ctx->GetU64(9))
                            {
                                // 0027F6D8: sb          $a1, 0x0000($a0)
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)(ctx->GetU32(5)));
                                // 0027F6DC: addiu       $a0, $a0, 0x01
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                // 0027F6F0: sb          $zero, 0x0000($a0)
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)(ctx->GetU32(0)));
                            }
                            // 0027F6F4: addiu       $a2, $a2, 0x01
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            // 0027F6F8: slt         $v0, $a2, $a3
                            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(7) ? 1 : 0));
                            // 0027F6FC: addu        $v1, $s0, $a2
                            ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(6));
                        }
                        while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    }
                    // 0027F70C: lw          $s1, 0x24($s3)
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36u)));
                    // 0027F710: lw          $s0, 0x00($s1)
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)));
                    // 0027F714: beq         $s0, $zero, .L0027F754
                    bool beq_0x0027F714 = ctx->GetU64(16) == ctx->GetU64(0);
                    // 0027F718: daddu       $s2, $sp, $zero
                    ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
                    // The header at +0x24 holds the first node at +0 and the last at +4. Each node
                    // has a backward link at +0, a forward link at +4, a key at +8 and a value at
                    // +12. An empty list leaves a1 = 0.
                    if (!beq_0x0027F714)
                    {
                        // 0027F71C: lw          $a0, 0x08($s0)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        while (true)
                        {
                            // 0027F724: jal         sub_0047C808
                            ctx->SetU64(31, 2619136ul);
                            // 0027F740: daddu       $a1, $s2, $zero
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            // This compares the node's key at +8 with the buffer. A zero result
                            // ends the search on this node; a nonzero one moves on along the +4
                            // link.
                            sub_0047C808(ctx, ram);
                            bool bne_0x0027F72c = ctx->GetU64(2) == ctx->GetU64(0);
                            if (!bne_0x0027F72c)
                            {
                                // 0027F728: lw          $s0, 0x04($s0)
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                                // 0027F730: bne         $s0, $zero, .L0027F724
                                if (ctx->GetU64(16) == ctx->GetU64(0))
                                {
                                    // addu        $a1, $zero, $zero
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    // Reaching the end of the list without a zero result leaves a1
                                    // = 0, so no call follows.
                                    break;
                                }
                                // lw          $a0, 0x08($s0)
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                                continue;
                            }
                            // 0027F74C: lw          $v0, 0x00($s1)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)));
                            // 0027F750: beq         $s0, $v0, .L0027F7BC
                            if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                            {
                                // 0027F760: lw          $v0, 0x04($s1)
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                                // 0027F768: bne         $s0, $v0, .L0027F774
                                if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                                {
                                    // lw          $v1, 0x04($s0)
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                                    // lw          $v0, 0x00($s0)
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
                                    // sw          $v0, 0x00($v1)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, (ctx->GetU32(2)));
                                }
                                else
                                {
                                    // 0027F76C: lw          $v0, 0x00($s0)
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
                                    // 0027F770: sw          $v0, 0x04($s1)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (ctx->GetU32(2)));
                                }
                                // lw          $v1, 0x00($s0)
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
                                // lw          $v0, 0x04($s0)
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                                // sw          $v0, 0x04($v1)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, (ctx->GetU32(2)));
                                // sw          $zero, 0x00($s0)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, (ctx->GetU32(0)));
                                // lw          $v0, 0x00($s1)
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)));
                                // sw          $v0, 0x04($s0)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (ctx->GetU32(2)));
                                // lw          $v1, 0x00($s1)
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)));
                                // sw          $s0, 0x00($v1)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, (ctx->GetU32(16)));
                                // sw          $s0, 0x00($s1)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, (ctx->GetU32(16)));
                            }
                            // lw          $a1, 0x0c($s0)
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                            // At this point the matched node is first in the list. If it was not
                            // first, it was unlinked and reinserted at the front. If it was last,
                            // the header's +4 moved to its backward link. Its value at +12 is now
                            // in a1.
                            break;
                        }
                    }
                    else
                    {
                        // 0027F7B4: addu        $a1, $zero, $zero
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // 0027F7BC: beq         $a1, $zero, .L0027F7D8
                    bool beq_0x0027F7bc = ctx->GetU64(5) == ctx->GetU64(0);
                    // 0027F7C0: lq          $s0, 0xc0($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                    // A zero value, including the no-match case, skips the call. Otherwise
                    // sub_002737C8 gets the list header in a0 and the value in a1. s0 is restored
                    // here in the delay slot and again at the exit, with the same value both
                    // times.
                    if (!beq_0x0027F7bc)
                    {
                        // 0027F7C4: jal         sub_002737C8
                        ctx->SetU64(31, 2619260ul);
                        // 0027F7D0: lw          $a0, 0x24($s3)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36u)));
                        sub_002737C8(ctx, ram);
                    }
                }
            }
        }
        // 0027F7D8: lq          $s0, 0xc0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        // 0027F790: lq          $s1, 0xb0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        // 0027F794: lq          $s2, 0xa0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        // 0027F798: lq          $s3, 0x90($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        // 0027F79C: ld          $ra, 0x80($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u)));
        // 0027F7A0: addiu       $sp, $sp, 0xd0
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // All saved registers and ra are restored and the 0xD0 frame released before control goes
        // back through the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    /// <summary>
    /// Auto-generated from MIPS code.
    /// VRAM: 0027F798 - 0027F820
    /// </summary>
    public static unsafe void sub_0027F798(CpuContext* ctx, byte* ram)
    {
        // 2619288 is 0x0027F798. s0 keeps a1 for the comparison below. The only argument to
        // sub_00344028 is a0 = 32, and its result, kept in s1, is the buffer this routine returns.
        if (RuntimeDispatcher.CheckEntry(2619288U, ctx, ram)) return;
        // 0027F798: addiu       $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        // 0027F7A4: ori         $a0, $zero, 0x0020
        ctx->SetS32(4, (0 + 32));
        // 0027F7AC: sq          $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, (ctx->GetVec(16)));
        // 0027F7B0: addu        $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 0027F7B4: sq          $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, (ctx->GetVec(17)));
        // 0027F7B8: sd          $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, (ctx->GetU64(31)));
        // 0027F7BC: jal         sub_00344028
        ctx->SetU64(31, 2619316ul);
        sub_00344028(ctx, ram);
        // 0027F7C8: addu        $s1, $v0, $zero
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // 0027F7CC: lui         $a0, 0x004c
        ctx->SetS32(4, (int)(4980736u));
        // 0027F7D8: sb          $zero, 0x0000($s1)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0u, (byte)(0));
        // 0027F7E0: addiu       $a0, $a0, 0x8f0
        ctx->SetS32(4, ctx->GetS32(4) + 2288);
        // 0027F7E4: jal         sub_0047C808
        ctx->SetU64(31, 2619340ul);
        // 0027F7E8: addu        $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // The buffer was already set to an empty string before this call. The first argument is
        // 0x004C0000 + 0x8F0 = 0x004C08F0. The buffer is filled only when the result is zero;
        // otherwise it stays empty.
        sub_0047C808(ctx, ram);
        // 0027F7EC: bne         $v0, $zero, .L0027F83C
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // 0027F7F0: jal         sub_00344010
            ctx->SetU64(31, 2619356ul);
            // The result of this call chooses which of two addresses becomes a1 for sub_0047C954.
            sub_00344010(ctx, ram);
            // 0027F804: bne         $v0, $zero, .L0027F818
            bool bne_0x0027F7f4 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0027F810: lui         $v0, 0x004c
            ctx->SetS32(2, (int)(4980736u));
            // A nonzero result gives 0x004C0000 + 0x868 = 0x004C0868, and zero gives 0x004C0000 +
            // 0x8C8 = 0x004C08C8.
            if (!bne_0x0027F7f4)
            {
                // 0027F81C: addiu       $a1, $v0, 0x868
                ctx->SetS32(5, ctx->GetS32(2) + 2152);
            }
            else
            {
                // 0027F814: lui         $v0, 0x004c
                ctx->SetS32(2, (int)(4980736u));
                // addiu       $a1, $v0, 0x8c8
                ctx->SetS32(5, ctx->GetS32(2) + 2248);
            }
            // 0027F820: jal         sub_0047C954
            ctx->SetU64(31, 2619388ul);
            // 0027F830: addu        $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // a0 = the buffer is set in the delay slot, before the call begins.
            sub_0047C954(ctx, ram);
        }
        // 0027F83C: jal         sub_0047CA6C
        ctx->SetU64(31, 2619396ul);
        // 0027F840: addu        $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // This call runs on the buffer on every path. Its result is dropped, because v0 is
        // replaced with the buffer address right after.
        sub_0047CA6C(ctx, ram);
        // 0027F844: addu        $v0, $s1, $zero
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // 0027F854: lq          $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0027F858: lq          $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0027F85C: ld          $ra, 0x00($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u)));
        // 0027F860: addiu       $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // v0 holds the buffer from sub_00344028 as the return value, and s0, s1 and ra are
        // restored.
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    /// <summary>
    /// Auto-generated from MIPS code.
    /// VRAM: 0027F820 - 0027F8B0
    /// </summary>
    public static unsafe void sub_0027F820(CpuContext* ctx, byte* ram)
    {
        // 2619424 is 0x0027F820. The body matches sub_0027F490: the record in a0 has an adjustment
        // halfword at +0, an index halfword at +2, a field at +4 and a base word at +8.
        if (RuntimeDispatcher.CheckEntry(2619424U, ctx, ram)) return;
        // 0027F820: addiu       $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        // 0027F824: addu        $a2, $a0, $zero
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 0027F82C: sd          $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, (ctx->GetU64(31)));
        // 0027F830: lh          $a3, 2($a2)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        // 0027F834: bltz        $a3, .L0027F84C
        bool blo_0x0027F830 = ctx->GetS64(7) < 0L;
        // 0027F838: lw          $t0, 8($a2)
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
        // For a non-negative index, the 8-byte entry at table + index*8 - 8 is read, so index 3
        // reads table+16 through table+23. The ldl/ldr pair allows that entry to be unaligned. The
        // entry's second word, at sp+4, becomes the call target.
        if (!blo_0x0027F830)
        {
            // 0027F83C: lh          $v0, 4($a2)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // 0027F840: sll         $v1, $a3, 3
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            // 0027F848: addu        $v0, $t0, $v0
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            // 0027F84C: lw          $a0, 0($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
            // 0027F854: addu        $v1, $v1, $a0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // 0027F858: ldl         $v0, -1($v1)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 0xFFFFFFFFu));
            // 0027F85C: ldr         $v0, -8($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + 0xFFFFFFF8u));
            // 0027F860: sdl         $v0, 7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7u));
            // 0027F864: sdr         $v0, 0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 0u));
            // 0027F868: lw          $v1, 4($sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        }
        else
        {
        // 0027F870: lw          $v1, 4($a2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
        }
        // 0027F874: bltz        $a3, .L0027F88C
        bool blo_0x0027F870 = ctx->GetS64(7) < 0L;
        // 0027F87C: lh          $a0, 0($a2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        // For a table entry, the adjustment adds the entry's halfword at sp+0 to the record's
        // halfword at +0. A negative index uses the +0 halfword alone.
        if (!blo_0x0027F870)
        {
            // 0027F880: lh          $v0, 0($sp)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            // 0027F884: addu        $v0, $v0, $a0
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // 0027F888: move        $v0, $a0
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // 0027F88C: move        $t9, $v1
        uint r_t90_1 = ctx->GetU32(3);
        // 0027F880: jalr        $t9
        ctx->SetU64(31, 2619528ul);
        // 0027F884: addu        $a0, $t0, $v0
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        // The ra value 2619528 is 0x0027F888, the jalr plus 8. a0 = base + adjustment is set in
        // the delay slot before the dispatch.
        RuntimeDispatcher.CallIndirect(r_t90_1, ctx, ram);
        // ld          $ra, 0x10($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)));
        // addiu       $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // ra is reloaded because the indirect call overwrote it, and the 0x20 frame is released
        // before returning through the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

}
