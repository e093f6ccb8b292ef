using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the resource at 0x52C4E0 once, guarded by the flag word at 0x52CA58, and chains to
    /// sub_003BD610 during that setup. On every run that gets past CheckEntry, it stores 0x52C4E0
    /// into the word at 0x52E96C. The frame is 0x70 bytes. It saves $s0-$s5 as full 128-bit values
    /// and $ra as 64 bits, and restores all of them, so callers see them unchanged. On return $v0 =
    /// 0x52C4E0 and $v1 = 0x530000. The $sp restore is emitted before OnReturn because it sits in
    /// the jr delay slot.
    /// </summary>
    public static unsafe void sub_003BD520(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing below runs: no frame, no register saves, no flag
        // or address stores.
        if (RuntimeDispatcher.CheckEntry(0x003BD520u, ctx, ram)) return;

        // 003BD520 $sp = $sp - 0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 003BD524 qword ptr [$sp + 0x10] = $s5
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21));
        // 003BD528 $s5 = 0x530000
        ctx->SetS32(21, 5439488);
        // 003BD52C qword ptr [$sp + 0x40] = $s2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));
        // 003BD530 $v0 = dword ptr [$s5 - 0x35a8]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(21) + -13736)));
        // 003BD534 $s2 = 0x530000
        ctx->SetS32(18, 5439488);
        // 003BD538 qword ptr [$sp + 0x60] = $s0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
        // 003BD53C qword ptr [$sp + 0x50] = $s1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));
        // 003BD540 qword ptr [$sp + 0x30] = $s3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));
        // 003BD544 qword ptr [$sp + 0x20] = $s4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));
        // 003BD548 bne $v0, $zero, 0x003bd5e0
        var outerTaken = ctx->GetU64(2) != 0UL;
        // 003BD54C sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Outer guard. The word at 0x530000 - 0x35A8 = 0x52CA58 is this routine's done flag, and
        // any nonzero value skips all setup. That address is 0x578 bytes past the resource at
        // 0x52C4E0; every routine here keeps the same spacing.
        if (!outerTaken)
        {
            // 003BD550 $s1 = 0x530000
            ctx->SetS32(17, 5439488);
            // 003BD554 $v0 = 0x500000
            ctx->SetS32(2, 5242880);
            // 003BD558 $v1 = dword ptr [$s1 - 0x4ba8]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + -19368)));
            // 003BD55C $s4 = $s2 - 0x3b20
            ctx->SetS32(20, ctx->GetS32(18) + -15136);
            // 003BD560 $s3 = $v0 - 0x2528
            ctx->SetS32(19, ctx->GetS32(2) + -9512);
            // 003BD564 bne $v1, $zero, 0x003bd5a0
            var innerTaken = ctx->GetU64(3) != 0UL;
            // 003BD568 $s0 = 0x530000
            ctx->SetS32(16, 5439488);
            // Inner guard on the shared flag at 0x530000 - 0x4BA8 = 0x52B458. Every routine in
            // this file tests and sets this same word, so the common setup below runs once,
            // whichever routine reaches it first.
            if (!innerTaken)
            {
                // 003BD56C $a1 = 0x500000
                ctx->SetS32(5, 5242880);
                // 003BD570 $a0 = $s0 - 0x5120
                ctx->SetS32(4, ctx->GetS32(16) + -20768);
                // 003BD574 $a1 = $a1 - 0x2568
                ctx->SetS32(5, ctx->GetS32(5) + -9576);
                // 003BD578 $a2 = 0
                ctx->SetU64(6, 0UL + 0UL);
                // 003BD57C $a3 = 0
                ctx->SetU64(7, 0UL + 0UL);
                // 003BD580 move $t0, $zero
                ctx->SetU64(8, 0UL + 0UL);
                // 003BD584 jal 0x003bfa58
                ctx->SetU64(31, 0x003BD58Cu);
                // 003BD588 move $t1, $zero
                ctx->SetU64(9, 0UL + 0UL);
                // Common setup: $a0 = 0x52AEE0, $a1 = 0x4FDA98, $a2 through $t1 zero. $t1 is
                // cleared in the delay slot, which is why its write follows the return address.
                sub_003BFA58(ctx, ram);
                // 003BD58C $v0 = 1
                ctx->SetS32(2, 1);
                // 003BD590 $a0 = 0x3c0000
                ctx->SetS32(4, 3932160);
                // 003BD594 dword ptr [$s1 - 0x4ba8] = $v0
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17) + -19368), ctx->GetU32(2));
                // 003BD598 jal 0x0047d090
                ctx->SetU64(31, 0x003BD5A0u);
                // 003BD59C $a0 = $a0 - 0x8a8
                ctx->SetS32(4, ctx->GetS32(4) + -2216);
                // The shared flag becomes 1 only after the call above returns. $a0 = 0x3C0000 -
                // 0x8A8 = 0x3BF758, identical in all five routines.
                sub_0047D090(ctx, ram);
            }
            // 003BD5A0 $s0 = $s0 - 0x5120
            ctx->SetS32(16, ctx->GetS32(16) + -20768);
            // 003BD5A4 $v0 = 0x530000
            ctx->SetS32(2, 5439488);
            // 003BD5A8 jal 0x003bd610
            ctx->SetU64(31, 0x003BD5B0u);
            // 003BD5AC dword ptr [$v0 - 0x16a4] = $s0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + -5796), ctx->GetU32(16));
            // The 0x52E95C store above sits in this jal's delay slot, so it is emitted before the
            // call. When sub_003BD610's body runs, it always ends with $v0 = its own resource
            // address (0x52CA60), whether or not its setup ran. The next lines pass that value on
            // in $t1.
            sub_003BD610(ctx, ram);
            // 003BD5B0 $a0 = $s4
            ctx->SetU64(4, ctx->GetU64(20) + 0UL);
            // 003BD5B4 $a1 = $s3
            ctx->SetU64(5, ctx->GetU64(19) + 0UL);
            // 003BD5B8 $t0 = $s0
            ctx->SetU64(8, ctx->GetU64(16) + 0UL);
            // 003BD5BC $t1 = $v0
            ctx->SetU64(9, ctx->GetU64(2) + 0UL);
            // 003BD5C0 $a2 = 0
            ctx->SetU64(6, 0UL + 0UL);
            // 003BD5C4 jal 0x003bfa58
            ctx->SetU64(31, 0x003BD5CCu);
            // 003BD5C8 $a3 = 0
            ctx->SetU64(7, 0UL + 0UL);
            // Second setup call, for this routine's own resource: $a0 = 0x52C4E0, $a1 = 0x4FDAD8,
            // $a2 and $a3 = 0, $t0 = 0x52AEE0, and $t1 = the chained routine's resource address.
            // The chained routine must therefore run first, or $t1 would not hold that address.
            sub_003BFA58(ctx, ram);
            // 003BD5CC $v1 = 1
            ctx->SetS32(3, 1);
            // 003BD5D0 $a0 = 0x3c0000
            ctx->SetS32(4, 3932160);
            // 003BD5D4 dword ptr [$s5 - 0x35a8] = $v1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(21) + -13736), ctx->GetU32(3));
            // 003BD5D8 jal 0x0047d090
            ctx->SetU64(31, 0x003BD5E0u);
            // 003BD5DC $a0 = $a0 - 0x790
            ctx->SetS32(4, ctx->GetS32(4) + -1936);
            // The done flag at 0x52CA58 is written only after the setup call has returned, so an
            // entry into this routine during setup would still read zero. $a0 here is 0x3C0000 -
            // 0x790 = 0x3BF870.
            sub_0047D090(ctx, ram);
        }
        // 003BD5E0 $v0 = $s2 - 0x3b20
        ctx->SetS32(2, ctx->GetS32(18) + -15136);
        // 003BD5E4 $v1 = 0x530000
        ctx->SetS32(3, 5439488);
        // 003BD5E8 $s0 = qword ptr [$sp + 0x60]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        // 003BD5EC $s1 = qword ptr [$sp + 0x50]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        // 003BD5F0 $s2 = qword ptr [$sp + 0x40]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // 003BD5F4 $s3 = qword ptr [$sp + 0x30]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // 003BD5F8 $s4 = qword ptr [$sp + 0x20]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 003BD5FC $s5 = qword ptr [$sp + 0x10]
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 003BD600 ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 003BD604 dword ptr [$v1 - 0x1694] = $v0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(3) + -5780), ctx->GetU32(2));
        // 003BD60C $sp = $sp + 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // 003BD608 jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern for the resource at 0x52CA60, with its flag at 0x52CFD8 and the final store to
    /// 0x52E970. It chains to sub_003BD700. Each resource starts 8 bytes after the previous
    /// routine's flag: 0x52CA58 + 8 = 0x52CA60.
    /// </summary>
    public static unsafe void sub_003BD610(CpuContext* ctx, byte* ram)
    {
        // A true result skips the whole routine, including the final store.
        if (RuntimeDispatcher.CheckEntry(0x003BD610u, ctx, ram)) return;

        // 003BD610 $sp = $sp - 0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 003BD614 qword ptr [$sp + 0x10] = $s5
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21));
        // 003BD618 $s5 = 0x530000
        ctx->SetS32(21, 5439488);
        // 003BD61C qword ptr [$sp + 0x40] = $s2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));
        // 003BD620 $v0 = dword ptr [$s5 - 0x3028]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(21) + -12328)));
        // 003BD624 $s2 = 0x530000
        ctx->SetS32(18, 5439488);
        // 003BD628 qword ptr [$sp + 0x60] = $s0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
        // 003BD62C qword ptr [$sp + 0x50] = $s1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));
        // 003BD630 qword ptr [$sp + 0x30] = $s3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));
        // 003BD634 qword ptr [$sp + 0x20] = $s4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));
        // 003BD638 bne $v0, $zero, 0x003bd6d0
        var outerTaken = ctx->GetU64(2) != 0UL;
        // 003BD63C sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Done flag at 0x530000 - 0x3028 = 0x52CFD8, which is 0x52CA60 + 0x578.
        if (!outerTaken)
        {
            // 003BD640 $s1 = 0x530000
            ctx->SetS32(17, 5439488);
            // 003BD644 $v0 = 0x500000
            ctx->SetS32(2, 5242880);
            // 003BD648 $v1 = dword ptr [$s1 - 0x4ba8]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + -19368)));
            // 003BD64C $s4 = $s2 - 0x35a0
            ctx->SetS32(20, ctx->GetS32(18) + -13728);
            // 003BD650 $s3 = $v0 - 0x2518
            ctx->SetS32(19, ctx->GetS32(2) + -9496);
            // 003BD654 bne $v1, $zero, 0x003bd690
            var innerTaken = ctx->GetU64(3) != 0UL;
            // 003BD658 $s0 = 0x530000
            ctx->SetS32(16, 5439488);
            // Same shared flag at 0x52B458 as every other routine.
            if (!innerTaken)
            {
                // 003BD65C $a1 = 0x500000
                ctx->SetS32(5, 5242880);
                // 003BD660 $a0 = $s0 - 0x5120
                ctx->SetS32(4, ctx->GetS32(16) + -20768);
                // 003BD664 $a1 = $a1 - 0x2568
                ctx->SetS32(5, ctx->GetS32(5) + -9576);
                // 003BD668 $a2 = 0
                ctx->SetU64(6, 0UL + 0UL);
                // 003BD66C $a3 = 0
                ctx->SetU64(7, 0UL + 0UL);
                // 003BD670 move $t0, $zero
                ctx->SetU64(8, 0UL + 0UL);
                // 003BD674 jal 0x003bfa58
                ctx->SetU64(31, 0x003BD67Cu);
                // 003BD678 move $t1, $zero
                ctx->SetU64(9, 0UL + 0UL);
                // Same common setup arguments as in sub_003BD520.
                sub_003BFA58(ctx, ram);
                // 003BD67C $v0 = 1
                ctx->SetS32(2, 1);
                // 003BD680 $a0 = 0x3c0000
                ctx->SetS32(4, 3932160);
                // 003BD684 dword ptr [$s1 - 0x4ba8] = $v0
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17) + -19368), ctx->GetU32(2));
                // 003BD688 jal 0x0047d090
                ctx->SetU64(31, 0x003BD690u);
                // 003BD68C $a0 = $a0 - 0x8a8
                ctx->SetS32(4, ctx->GetS32(4) + -2216);
                // $a0 = 0x3BF758, as in every routine.
                sub_0047D090(ctx, ram);
            }
            // 003BD690 $s0 = $s0 - 0x5120
            ctx->SetS32(16, ctx->GetS32(16) + -20768);
            // 003BD694 $v0 = 0x530000
            ctx->SetS32(2, 5439488);
            // 003BD698 jal 0x003bd700
            ctx->SetU64(31, 0x003BD6A0u);
            // 003BD69C dword ptr [$v0 - 0x16a4] = $s0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + -5796), ctx->GetU32(16));
            // The 0x52E95C store precedes this call. Afterwards $v0 = 0x52CFE0, sub_003BD700's
            // resource, which is passed in $t1.
            sub_003BD700(ctx, ram);
            // 003BD6A0 $a0 = $s4
            ctx->SetU64(4, ctx->GetU64(20) + 0UL);
            // 003BD6A4 $a1 = $s3
            ctx->SetU64(5, ctx->GetU64(19) + 0UL);
            // 003BD6A8 $t0 = $s0
            ctx->SetU64(8, ctx->GetU64(16) + 0UL);
            // 003BD6AC $t1 = $v0
            ctx->SetU64(9, ctx->GetU64(2) + 0UL);
            // 003BD6B0 $a2 = 0
            ctx->SetU64(6, 0UL + 0UL);
            // 003BD6B4 jal 0x003bfa58
            ctx->SetU64(31, 0x003BD6BCu);
            // 003BD6B8 $a3 = 0
            ctx->SetU64(7, 0UL + 0UL);
            // $a0 = 0x52CA60 and $a1 = 0x4FDAE8. The $a1 values step by 0x10 along the chain:
            // 0x4FDAD8, 0x4FDAE8, 0x4FDAF8, 0x4FDB08, 0x4FDB18.
            sub_003BFA58(ctx, ram);
            // 003BD6BC $v1 = 1
            ctx->SetS32(3, 1);
            // 003BD6C0 $a0 = 0x3c0000
            ctx->SetS32(4, 3932160);
            // 003BD6C4 dword ptr [$s5 - 0x3028] = $v1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(21) + -12328), ctx->GetU32(3));
            // 003BD6C8 jal 0x0047d090
            ctx->SetU64(31, 0x003BD6D0u);
            // 003BD6CC $a0 = $a0 - 0x768
            ctx->SetS32(4, ctx->GetS32(4) + -1896);
            // $a0 = 0x3C0000 - 0x768 = 0x3BF898. These values step by 0x28 per routine, from
            // 0x3BF870 to 0x3BF910.
            sub_0047D090(ctx, ram);
        }
        // 003BD6D0 $v0 = $s2 - 0x35a0
        ctx->SetS32(2, ctx->GetS32(18) + -13728);
        // 003BD6D4 $v1 = 0x530000
        ctx->SetS32(3, 5439488);
        // 003BD6D8 $s0 = qword ptr [$sp + 0x60]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        // 003BD6DC $s1 = qword ptr [$sp + 0x50]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        // 003BD6E0 $s2 = qword ptr [$sp + 0x40]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // 003BD6E4 $s3 = qword ptr [$sp + 0x30]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // 003BD6E8 $s4 = qword ptr [$sp + 0x20]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 003BD6EC $s5 = qword ptr [$sp + 0x10]
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 003BD6F0 ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 003BD6F4 dword ptr [$v1 - 0x1690] = $v0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(3) + -5776), ctx->GetU32(2));
        // 003BD6FC $sp = $sp + 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // 003BD6F8 jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern for the resource at 0x52CFE0, with its flag at 0x52D558 and the final store to
    /// 0x52E974. It chains to sub_003BD7F0.
    /// </summary>
    public static unsafe void sub_003BD700(CpuContext* ctx, byte* ram)
    {
        // A true result skips the whole routine, including the final store.
        if (RuntimeDispatcher.CheckEntry(0x003BD700u, ctx, ram)) return;

        // 003BD700 $sp = $sp - 0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 003BD704 qword ptr [$sp + 0x10] = $s5
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21));
        // 003BD708 $s5 = 0x530000
        ctx->SetS32(21, 5439488);
        // 003BD70C qword ptr [$sp + 0x40] = $s2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));
        // 003BD710 $v0 = dword ptr [$s5 - 0x2aa8]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(21) + -10920)));
        // 003BD714 $s2 = 0x530000
        ctx->SetS32(18, 5439488);
        // 003BD718 qword ptr [$sp + 0x60] = $s0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
        // 003BD71C qword ptr [$sp + 0x50] = $s1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));
        // 003BD720 qword ptr [$sp + 0x30] = $s3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));
        // 003BD724 qword ptr [$sp + 0x20] = $s4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));
        // 003BD728 bne $v0, $zero, 0x003bd7c0
        var outerTaken = ctx->GetU64(2) != 0UL;
        // 003BD72C sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Done flag at 0x530000 - 0x2AA8 = 0x52D558, which is 0x52CFE0 + 0x578.
        if (!outerTaken)
        {
            // 003BD730 $s1 = 0x530000
            ctx->SetS32(17, 5439488);
            // 003BD734 $v0 = 0x500000
            ctx->SetS32(2, 5242880);
            // 003BD738 $v1 = dword ptr [$s1 - 0x4ba8]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + -19368)));
            // 003BD73C $s4 = $s2 - 0x3020
            ctx->SetS32(20, ctx->GetS32(18) + -12320);
            // 003BD740 $s3 = $v0 - 0x2508
            ctx->SetS32(19, ctx->GetS32(2) + -9480);
            // 003BD744 bne $v1, $zero, 0x003bd780
            var innerTaken = ctx->GetU64(3) != 0UL;
            // 003BD748 $s0 = 0x530000
            ctx->SetS32(16, 5439488);
            // Same shared flag at 0x52B458.
            if (!innerTaken)
            {
                // 003BD74C $a1 = 0x500000
                ctx->SetS32(5, 5242880);
                // 003BD750 $a0 = $s0 - 0x5120
                ctx->SetS32(4, ctx->GetS32(16) + -20768);
                // 003BD754 $a1 = $a1 - 0x2568
                ctx->SetS32(5, ctx->GetS32(5) + -9576);
                // 003BD758 $a2 = 0
                ctx->SetU64(6, 0UL + 0UL);
                // 003BD75C $a3 = 0
                ctx->SetU64(7, 0UL + 0UL);
                // 003BD760 move $t0, $zero
                ctx->SetU64(8, 0UL + 0UL);
                // 003BD764 jal 0x003bfa58
                ctx->SetU64(31, 0x003BD76Cu);
                // 003BD768 move $t1, $zero
                ctx->SetU64(9, 0UL + 0UL);
                // Same common setup arguments as in the other routines.
                sub_003BFA58(ctx, ram);
                // 003BD76C $v0 = 1
                ctx->SetS32(2, 1);
                // 003BD770 $a0 = 0x3c0000
                ctx->SetS32(4, 3932160);
                // 003BD774 dword ptr [$s1 - 0x4ba8] = $v0
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17) + -19368), ctx->GetU32(2));
                // 003BD778 jal 0x0047d090
                ctx->SetU64(31, 0x003BD780u);
                // 003BD77C $a0 = $a0 - 0x8a8
                ctx->SetS32(4, ctx->GetS32(4) + -2216);
                // $a0 = 0x3BF758 again.
                sub_0047D090(ctx, ram);
            }
            // 003BD780 $s0 = $s0 - 0x5120
            ctx->SetS32(16, ctx->GetS32(16) + -20768);
            // 003BD784 $v0 = 0x530000
            ctx->SetS32(2, 5439488);
            // 003BD788 jal 0x003bd7f0
            ctx->SetU64(31, 0x003BD790u);
            // 003BD78C dword ptr [$v0 - 0x16a4] = $s0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + -5796), ctx->GetU32(16));
            // Afterwards $v0 = 0x52D560, the resource of sub_003BD7F0.
            sub_003BD7F0(ctx, ram);
            // 003BD790 $a0 = $s4
            ctx->SetU64(4, ctx->GetU64(20) + 0UL);
            // 003BD794 $a1 = $s3
            ctx->SetU64(5, ctx->GetU64(19) + 0UL);
            // 003BD798 $t0 = $s0
            ctx->SetU64(8, ctx->GetU64(16) + 0UL);
            // 003BD79C $t1 = $v0
            ctx->SetU64(9, ctx->GetU64(2) + 0UL);
            // 003BD7A0 $a2 = 0
            ctx->SetU64(6, 0UL + 0UL);
            // 003BD7A4 jal 0x003bfa58
            ctx->SetU64(31, 0x003BD7ACu);
            // 003BD7A8 $a3 = 0
            ctx->SetU64(7, 0UL + 0UL);
            // $a0 = 0x52CFE0, $a1 = 0x4FDAF8, $t1 = 0x52D560.
            sub_003BFA58(ctx, ram);
            // 003BD7AC $v1 = 1
            ctx->SetS32(3, 1);
            // 003BD7B0 $a0 = 0x3c0000
            ctx->SetS32(4, 3932160);
            // 003BD7B4 dword ptr [$s5 - 0x2aa8] = $v1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(21) + -10920), ctx->GetU32(3));
            // 003BD7B8 jal 0x0047d090
            ctx->SetU64(31, 0x003BD7C0u);
            // 003BD7BC $a0 = $a0 - 0x740
            ctx->SetS32(4, ctx->GetS32(4) + -1856);
            // $a0 = 0x3C0000 - 0x740 = 0x3BF8C0.
            sub_0047D090(ctx, ram);
        }
        // 003BD7C0 $v0 = $s2 - 0x3020
        ctx->SetS32(2, ctx->GetS32(18) + -12320);
        // 003BD7C4 $v1 = 0x530000
        ctx->SetS32(3, 5439488);
        // 003BD7C8 $s0 = qword ptr [$sp + 0x60]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        // 003BD7CC $s1 = qword ptr [$sp + 0x50]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        // 003BD7D0 $s2 = qword ptr [$sp + 0x40]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // 003BD7D4 $s3 = qword ptr [$sp + 0x30]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // 003BD7D8 $s4 = qword ptr [$sp + 0x20]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 003BD7DC $s5 = qword ptr [$sp + 0x10]
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 003BD7E0 ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 003BD7E4 dword ptr [$v1 - 0x168c] = $v0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(3) + -5772), ctx->GetU32(2));
        // 003BD7EC $sp = $sp + 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // 003BD7E8 jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern for the resource at 0x52D560, with its flag at 0x52DAD8 and the final store to
    /// 0x52E978. It chains to sub_003BD8E0.
    /// </summary>
    public static unsafe void sub_003BD7F0(CpuContext* ctx, byte* ram)
    {
        // A true result skips the whole routine, including the final store.
        if (RuntimeDispatcher.CheckEntry(0x003BD7F0u, ctx, ram)) return;

        // 003BD7F0 $sp = $sp - 0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 003BD7F4 qword ptr [$sp + 0x10] = $s5
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21));
        // 003BD7F8 $s5 = 0x530000
        ctx->SetS32(21, 5439488);
        // 003BD7FC qword ptr [$sp + 0x40] = $s2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));
        // 003BD800 $v0 = dword ptr [$s5 - 0x2528]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(21) + -9512)));
        // 003BD804 $s2 = 0x530000
        ctx->SetS32(18, 5439488);
        // 003BD808 qword ptr [$sp + 0x60] = $s0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
        // 003BD80C qword ptr [$sp + 0x50] = $s1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));
        // 003BD810 qword ptr [$sp + 0x30] = $s3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));
        // 003BD814 qword ptr [$sp + 0x20] = $s4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));
        // 003BD818 bne $v0, $zero, 0x003bd8b0
        var outerTaken = ctx->GetU64(2) != 0UL;
        // 003BD81C sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Done flag at 0x530000 - 0x2528 = 0x52DAD8, which is 0x52D560 + 0x578.
        if (!outerTaken)
        {
            // 003BD820 $s1 = 0x530000
            ctx->SetS32(17, 5439488);
            // 003BD824 $v0 = 0x500000
            ctx->SetS32(2, 5242880);
            // 003BD828 $v1 = dword ptr [$s1 - 0x4ba8]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + -19368)));
            // 003BD82C $s4 = $s2 - 0x2aa0
            ctx->SetS32(20, ctx->GetS32(18) + -10912);
            // 003BD830 $s3 = $v0 - 0x24f8
            ctx->SetS32(19, ctx->GetS32(2) + -9464);
            // 003BD834 bne $v1, $zero, 0x003bd870
            var innerTaken = ctx->GetU64(3) != 0UL;
            // 003BD838 $s0 = 0x530000
            ctx->SetS32(16, 5439488);
            // Same shared flag at 0x52B458.
            if (!innerTaken)
            {
                // 003BD83C $a1 = 0x500000
                ctx->SetS32(5, 5242880);
                // 003BD840 $a0 = $s0 - 0x5120
                ctx->SetS32(4, ctx->GetS32(16) + -20768);
                // 003BD844 $a1 = $a1 - 0x2568
                ctx->SetS32(5, ctx->GetS32(5) + -9576);
                // 003BD848 $a2 = 0
                ctx->SetU64(6, 0UL + 0UL);
                // 003BD84C $a3 = 0
                ctx->SetU64(7, 0UL + 0UL);
                // 003BD850 move $t0, $zero
                ctx->SetU64(8, 0UL + 0UL);
                // 003BD854 jal 0x003bfa58
                ctx->SetU64(31, 0x003BD85Cu);
                // 003BD858 move $t1, $zero
                ctx->SetU64(9, 0UL + 0UL);
                // Same common setup arguments as in the other routines.
                sub_003BFA58(ctx, ram);
                // 003BD85C $v0 = 1
                ctx->SetS32(2, 1);
                // 003BD860 $a0 = 0x3c0000
                ctx->SetS32(4, 3932160);
                // 003BD864 dword ptr [$s1 - 0x4ba8] = $v0
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17) + -19368), ctx->GetU32(2));
                // 003BD868 jal 0x0047d090
                ctx->SetU64(31, 0x003BD870u);
                // 003BD86C $a0 = $a0 - 0x8a8
                ctx->SetS32(4, ctx->GetS32(4) + -2216);
                // $a0 = 0x3BF758 again.
                sub_0047D090(ctx, ram);
            }
            // 003BD870 $s0 = $s0 - 0x5120
            ctx->SetS32(16, ctx->GetS32(16) + -20768);
            // 003BD874 $v0 = 0x530000
            ctx->SetS32(2, 5439488);
            // 003BD878 jal 0x003bd8e0
            ctx->SetU64(31, 0x003BD880u);
            // 003BD87C dword ptr [$v0 - 0x16a4] = $s0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + -5796), ctx->GetU32(16));
            // Afterwards $v0 = 0x52DAE0, the resource of sub_003BD8E0.
            sub_003BD8E0(ctx, ram);
            // 003BD880 $a0 = $s4
            ctx->SetU64(4, ctx->GetU64(20) + 0UL);
            // 003BD884 $a1 = $s3
            ctx->SetU64(5, ctx->GetU64(19) + 0UL);
            // 003BD888 $t0 = $s0
            ctx->SetU64(8, ctx->GetU64(16) + 0UL);
            // 003BD88C $t1 = $v0
            ctx->SetU64(9, ctx->GetU64(2) + 0UL);
            // 003BD890 $a2 = 0
            ctx->SetU64(6, 0UL + 0UL);
            // 003BD894 jal 0x003bfa58
            ctx->SetU64(31, 0x003BD89Cu);
            // 003BD898 $a3 = 0
            ctx->SetU64(7, 0UL + 0UL);
            // $a0 = 0x52D560, $a1 = 0x4FDB08, $t1 = 0x52DAE0.
            sub_003BFA58(ctx, ram);
            // 003BD89C $v1 = 1
            ctx->SetS32(3, 1);
            // 003BD8A0 $a0 = 0x3c0000
            ctx->SetS32(4, 3932160);
            // 003BD8A4 dword ptr [$s5 - 0x2528] = $v1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(21) + -9512), ctx->GetU32(3));
            // 003BD8A8 jal 0x0047d090
            ctx->SetU64(31, 0x003BD8B0u);
            // 003BD8AC $a0 = $a0 - 0x718
            ctx->SetS32(4, ctx->GetS32(4) + -1816);
            // $a0 = 0x3C0000 - 0x718 = 0x3BF8E8.
            sub_0047D090(ctx, ram);
        }
        // 003BD8B0 $v0 = $s2 - 0x2aa0
        ctx->SetS32(2, ctx->GetS32(18) + -10912);
        // 003BD8B4 $v1 = 0x530000
        ctx->SetS32(3, 5439488);
        // 003BD8B8 $s0 = qword ptr [$sp + 0x60]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        // 003BD8BC $s1 = qword ptr [$sp + 0x50]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        // 003BD8C0 $s2 = qword ptr [$sp + 0x40]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // 003BD8C4 $s3 = qword ptr [$sp + 0x30]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // 003BD8C8 $s4 = qword ptr [$sp + 0x20]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 003BD8CC $s5 = qword ptr [$sp + 0x10]
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 003BD8D0 ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 003BD8D4 dword ptr [$v1 - 0x1688] = $v0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(3) + -5768), ctx->GetU32(2));
        // 003BD8DC $sp = $sp + 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // 003BD8D8 jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// End of the chain: the resource at 0x52DAE0, with its flag at 0x52E058 and the final store to
    /// 0x52E97C. It calls no further routine. The five final stores fill consecutive words 0x52E96C
    /// through 0x52E97C, one per routine.
    /// </summary>
    public static unsafe void sub_003BD8E0(CpuContext* ctx, byte* ram)
    {
        // A true result skips the whole routine, including the final store.
        if (RuntimeDispatcher.CheckEntry(0x003BD8E0u, ctx, ram)) return;

        // 003BD8E0 $sp = $sp - 0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 003BD8E4 qword ptr [$sp + 0x10] = $s5
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21));
        // 003BD8E8 $s5 = 0x530000
        ctx->SetS32(21, 5439488);
        // 003BD8EC qword ptr [$sp + 0x40] = $s2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));
        // 003BD8F0 $v0 = dword ptr [$s5 - 0x1fa8]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(21) + -8104)));
        // 003BD8F4 $s2 = 0x530000
        ctx->SetS32(18, 5439488);
        // 003BD8F8 qword ptr [$sp + 0x60] = $s0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
        // 003BD8FC qword ptr [$sp + 0x50] = $s1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));
        // 003BD900 qword ptr [$sp + 0x30] = $s3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));
        // 003BD904 qword ptr [$sp + 0x20] = $s4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));
        // 003BD908 bne $v0, $zero, 0x003bd998
        var outerTaken = ctx->GetU64(2) != 0UL;
        // 003BD90C sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Done flag at 0x530000 - 0x1FA8 = 0x52E058, which is 0x52DAE0 + 0x578.
        if (!outerTaken)
        {
            // 003BD910 $s1 = 0x530000
            ctx->SetS32(17, 5439488);
            // 003BD914 $v0 = 0x500000
            ctx->SetS32(2, 5242880);
            // 003BD918 $v1 = dword ptr [$s1 - 0x4ba8]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + -19368)));
            // 003BD91C $s4 = $s2 - 0x2520
            ctx->SetS32(20, ctx->GetS32(18) + -9504);
            // 003BD920 $s3 = $v0 - 0x24e8
            ctx->SetS32(19, ctx->GetS32(2) + -9448);
            // 003BD924 bne $v1, $zero, 0x003bd960
            var innerTaken = ctx->GetU64(3) != 0UL;
            // 003BD928 $s0 = 0x530000
            ctx->SetS32(16, 5439488);
            // Same shared flag at 0x52B458.
            if (!innerTaken)
            {
                // 003BD92C $a1 = 0x500000
                ctx->SetS32(5, 5242880);
                // 003BD930 $a0 = $s0 - 0x5120
                ctx->SetS32(4, ctx->GetS32(16) + -20768);
                // 003BD934 $a1 = $a1 - 0x2568
                ctx->SetS32(5, ctx->GetS32(5) + -9576);
                // 003BD938 $a2 = 0
                ctx->SetU64(6, 0UL + 0UL);
                // 003BD93C $a3 = 0
                ctx->SetU64(7, 0UL + 0UL);
                // 003BD940 move $t0, $zero
                ctx->SetU64(8, 0UL + 0UL);
                // 003BD944 jal 0x003bfa58
                ctx->SetU64(31, 0x003BD94Cu);
                // 003BD948 move $t1, $zero
                ctx->SetU64(9, 0UL + 0UL);
                // Same common setup arguments as in the other routines.
                sub_003BFA58(ctx, ram);
                // 003BD94C $v0 = 1
                ctx->SetS32(2, 1);
                // 003BD950 $a0 = 0x3c0000
                ctx->SetS32(4, 3932160);
                // 003BD954 dword ptr [$s1 - 0x4ba8] = $v0
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17) + -19368), ctx->GetU32(2));
                // 003BD958 jal 0x0047d090
                ctx->SetU64(31, 0x003BD960u);
                // 003BD95C $a0 = $a0 - 0x8a8
                ctx->SetS32(4, ctx->GetS32(4) + -2216);
                // $a0 = 0x3BF758 again.
                sub_0047D090(ctx, ram);
            }
            // 003BD960 $t0 = $s0 - 0x5120
            ctx->SetS32(8, ctx->GetS32(16) + -20768);
            // 003BD964 $v0 = 0x530000
            ctx->SetS32(2, 5439488);
            // 003BD968 $a0 = $s4
            ctx->SetU64(4, ctx->GetU64(20) + 0UL);
            // 003BD96C dword ptr [$v0 - 0x16a4] = $t0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + -5796), ctx->GetU32(8));
            // 003BD970 $a1 = $s3
            ctx->SetU64(5, ctx->GetU64(19) + 0UL);
            // 003BD974 $a2 = 0
            ctx->SetU64(6, 0UL + 0UL);
            // 003BD978 $a3 = 0
            ctx->SetU64(7, 0UL + 0UL);
            // 003BD97C jal 0x003bfa58
            ctx->SetU64(31, 0x003BD984u);
            // 003BD980 move $t1, $zero
            ctx->SetU64(9, 0UL + 0UL);
            // Because there is no chained routine, $t1 is zero rather than a next resource
            // address. $t0 = 0x52AEE0 is computed straight into $t0 instead of $s0, and the
            // 0x52E95C store still precedes the call.
            sub_003BFA58(ctx, ram);
            // 003BD984 $v1 = 1
            ctx->SetS32(3, 1);
            // 003BD988 $a0 = 0x3c0000
            ctx->SetS32(4, 3932160);
            // 003BD98C dword ptr [$s5 - 0x1fa8] = $v1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(21) + -8104), ctx->GetU32(3));
            // 003BD990 jal 0x0047d090
            ctx->SetU64(31, 0x003BD998u);
            // 003BD994 $a0 = $a0 - 0x6f0
            ctx->SetS32(4, ctx->GetS32(4) + -1776);
            // $a0 = 0x3C0000 - 0x6F0 = 0x3BF910, the last step of the 0x28 sequence.
            sub_0047D090(ctx, ram);
        }
        // 003BD998 $v0 = $s2 - 0x2520
        ctx->SetS32(2, ctx->GetS32(18) + -9504);
        // 003BD99C $v1 = 0x530000
        ctx->SetS32(3, 5439488);
        // 003BD9A0 $s0 = qword ptr [$sp + 0x60]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        // 003BD9A4 $s1 = qword ptr [$sp + 0x50]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        // 003BD9A8 $s2 = qword ptr [$sp + 0x40]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // 003BD9AC $s3 = qword ptr [$sp + 0x30]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // 003BD9B0 $s4 = qword ptr [$sp + 0x20]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 003BD9B4 $s5 = qword ptr [$sp + 0x10]
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 003BD9B8 ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 003BD9BC dword ptr [$v1 - 0x1684] = $v0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(3) + -5764), ctx->GetU32(2));
        // 003BD9C4 $sp = $sp + 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // 003BD9C0 jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
