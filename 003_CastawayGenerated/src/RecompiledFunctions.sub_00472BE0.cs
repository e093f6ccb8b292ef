using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // @00472BE0
    public static void sub_00472BE0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this address, nothing below runs: no frame is pushed and no
        // register changes.
        if (RuntimeDispatcher.CheckEntry(0x00472BE0u, ctx, ram)) return;

        // addiu $sp, $sp, -0xb0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        // addiu $v0, $0, 0x1
        ctx->SetS32(2, (int)1);

        // @00472BE4: sd $s8, 0x90($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144u), (ulong)ctx->GetU64(30));
        // @00472BE8: sd $s7, 0x80($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 128u), (ulong)ctx->GetU64(23));
        // @00472BEC: sd $s6, 0x70($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 112u), (ulong)ctx->GetU64(22));
        // @00472BF0: or $s7, $a2, $0
        ctx->SetU64(23, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        // @00472BF4: sd $s5, 0x60($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96u), (ulong)ctx->GetU64(21));
        // @00472BF8: sd $s4, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80u), (ulong)ctx->GetU64(20));
        // @00472BFC: or $s5, $t3, $0
        ctx->SetU64(21, (ulong)(ctx->GetU64(11) + ctx->GetU64(0)));
        // @00472C00: sd $s3, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64u), (ulong)ctx->GetU64(19));
        // @00472C04: or $s4, $a1, $0
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // @00472C08: sd $s2, 0x30($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48u), (ulong)ctx->GetU64(18));
        // @00472C0C: sd $s0, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (ulong)ctx->GetU64(16));
        // @00472C10: or $s2, $a0, $0
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // @00472C14: sd $ra, 0xa0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 160u), (ulong)ctx->GetU64(31));
        // @00472C18: or $s0, $t0, $0
        ctx->SetU64(16, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
        // @00472C1C: sd $s1, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), (ulong)ctx->GetU64(17));
        // @00472C20: sw $a3, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)ctx->GetU32(7));

        // @00472C24: lw $s6, 0xb0($sp)
        ctx->SetS32(22, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 176u))));
        // @00472C28: lw $s3, 0xb8($sp)
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 184u))));
        // @00472C2C: bne $t1, $v0, $00472c8c
        bool b = !(ctx->GetU64(9) == ctx->GetU64(2));
        // @00472C30: lw $s8, 0xc0($sp)
        ctx->SetS32(30, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 192u))));
        // Taken only when $t1 equals 1 ($v0 was set to 1 at entry for this compare). $s6, $s3 and
        // $s8 hold the three words the caller left at its own sp+0, +8 and +0x10, which sit at
        // 0xb0/0xb8/0xc0 above the 176-byte frame. Both paths pass them on as $t0/$t1/$t2.
        if (!b)
        {
            // @00472C34: bne $t2, $0, ...
            // @00472C3C: bne $s3, $0, ...
            if (ctx->GetU64(10) == ctx->GetU64(0) && ctx->GetU64(19) == ctx->GetU64(0))
            {
                // @00472C44: jal 0x00473738
                ctx->SetU64(31, (ulong)(4664400u));
                // @00472C48: addiu $a1, $0, 0x1
                ctx->SetS32(5, (int)1);
                // The argument $a1 = 1 sat in the branch delay slot, so it is set before the call.
                // $ra points past the delay slot. The call runs only when both the incoming $t2
                // and the second stack word are zero. Its result fills word slots $t0 and $t0+2 of
                // the table at incoming $a3.
                sub_00473738(ctx, ram);
                // @00472C4C: lw $a0, 0x0($sp)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                // @00472C50: sll $v1, $s0, 2
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(16)) << 2));
                // @00472C54: addu $v1, $v1, $a0
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                // sw $v0, 0x8($v1)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8u), (uint)ctx->GetU32(2));
                // sw $v0, 0x0($v1)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)ctx->GetU32(2));
            }

            // sll $s0, $s0, 3
            ctx->SetS32(16, (int)((uint)(ctx->GetU32(16)) << 3));
            // or $a0, $s2, $0
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            // addu $s0, $s4, $s0
            ctx->SetS32(16, (int)(ctx->GetS32(20) + ctx->GetS32(16)));
            // or $a2, $s7, $0
            ctx->SetU64(6, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
            // or $a3, $s5, $0
            ctx->SetU64(7, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            // or $t0, $s6, $0
            ctx->SetU64(8, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
            // or $t1, $s3, $0
            ctx->SetU64(9, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            // or $t2, $s8, $0
            ctx->SetU64(10, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
            // or $a1, $s0, $0
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // jal 0x004727b8
            ctx->SetU64(31, (ulong)(4664636u));
            // or $t3, $0, $0
            ctx->SetU64(11, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // $s0 is callee-saved, so after the call it still points at 8-byte record $t0 of the
            // array at incoming $a1. The two words of that record are then copied two records on.
            // Example: $a1 base 0x1000, $t0 = 3 gives $s0 = 0x1018, copied to 0x1028/0x102C.
            sub_004727B8(ctx, ram);
            // lw $v0, 0x0($s0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            // lw $v1, 0x4($s0)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u))));
            // sw $v0, 0x10($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), (uint)ctx->GetU32(2));
            // sw $v1, 0x14($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20u), (uint)ctx->GetU32(3));
            // ld $ra, 0xa0($sp)
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 160u))));
            // ld $s8, 0x90($sp)
            ctx->SetU64(30, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 144u))));
            // ld $s7, 0x80($sp)
            ctx->SetU64(23, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 128u))));
            // ld $s6, 0x70($sp)
            ctx->SetU64(22, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 112u))));
            // ld $s5, 0x60($sp)
            ctx->SetU64(21, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96u))));
            // ld $s4, 0x50($sp)
            ctx->SetU64(20, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80u))));
            // ld $s3, 0x40($sp)
            ctx->SetU64(19, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64u))));
            // ld $s2, 0x30($sp)
            ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48u))));
            // ld $s1, 0x20($sp)
            ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u))));
            // ld $s0, 0x10($sp)
            ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
            // addiu $sp, $sp, 0xb0
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
            // $ra was reloaded from the frame just above, so the dispatcher gets the caller's
            // return address, not the 0x00472C50/0x00472C3C values set before the inner calls.
            // Keep the reload before this call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // @00472C64: or $a0, $s2, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        // @00472C68: jal 0x00473738
        ctx->SetU64(31, (ulong)(4664436u));
        // @00472C6C: addiu $a1, $0, 0x1
        ctx->SetS32(5, (int)1);
        // Path for $t1 != 1: sub_00473738 is called twice, once before and once after
        // sub_004727B8. The first $v0 must survive untouched until it is stored at 0x00472C8C.
        sub_00473738(ctx, ram);
        // @00472C70: sll $s1, $s0, 3
        ctx->SetS32(17, (int)((uint)(ctx->GetU32(16)) << 3));
        // @00472C74: lw $v1, 0x0($sp)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        // @00472C78: sll $s0, $s0, 2
        ctx->SetS32(16, (int)((uint)(ctx->GetU32(16)) << 2));
        // @00472C7C: addu $a1, $s4, $s1
        ctx->SetS32(5, (int)(ctx->GetS32(20) + ctx->GetS32(17)));
        // @00472C80: or $a0, $s2, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        // @00472C84: addu $s0, $s0, $v1
        ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
        // @00472C88: or $a2, $s7, $0
        ctx->SetU64(6, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
        // @00472C8C: sw $v0, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)ctx->GetU32(2));
        // @00472C90: or $a3, $s5, $0
        ctx->SetU64(7, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
        // @00472C94: or $t0, $s6, $0
        ctx->SetU64(8, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
        // @00472C98: or $t1, $s3, $0
        ctx->SetU64(9, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        // @00472C9C: or $t2, $s8, $0
        ctx->SetU64(10, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
        // jal 0x004727b8
        ctx->SetU64(31, (ulong)(4664492u));
        // or $t3, $0, $0
        ctx->SetU64(11, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Incoming $a3 was spilled to 0($sp) at entry because $a3 is reused here for the incoming
        // $t3. The table base is therefore read back from the stack, not from the register. The
        // first result was stored to slot $t0 before this call, while $v0 still held it.
        sub_004727B8(ctx, ram);
        // @00472CA4: or $a0, $s2, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        // @00472CA8: jal 0x00473738
        ctx->SetU64(31, (ulong)(4664504u));
        // @00472CAC: addiu $a1, $0, 0x1
        ctx->SetS32(5, (int)1);
        // Second result of sub_00473738 goes to word slot $t0+2 of the table whose address was
        // spilled from $a3. Example: table at 0x2000, $t0 = 3 puts the first result at 0x200C and
        // this one at 0x2014. The tail call then works on record $t0+2 ($s1 + 16).
        sub_00473738(ctx, ram);
        // @00472CB0: addiu $s1, $s1, 0x10
        ctx->SetS32(17, (int)(ctx->GetS32(17) + 16));
        // @00472CB4: sw $v0, 0x8($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU32(2));
        // @00472CB8: addu $a1, $s4, $s1
        ctx->SetS32(5, (int)(ctx->GetS32(20) + ctx->GetS32(17)));
        // @00472CBC: or $a0, $s2, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        // @00472CC0: or $a2, $s7, $0
        ctx->SetU64(6, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
        // @00472CC4: or $a3, $s5, $0
        ctx->SetU64(7, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
        // @00472CC8: or $t0, $s6, $0
        ctx->SetU64(8, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
        // @00472CCC: or $t1, $s3, $0
        ctx->SetU64(9, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        // @00472CD0: or $t2, $s8, $0
        ctx->SetU64(10, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
        // @00472CD4: ld $ra, 0xa0($sp)
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 160u))));
        // @00472CD8: ld $s8, 0x90($sp)
        ctx->SetU64(30, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 144u))));
        // @00472CDC: or $t3, $0, $0
        ctx->SetU64(11, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // @00472CE0: ld $s7, 0x80($sp)
        ctx->SetU64(23, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 128u))));
        // @00472CE4: ld $s6, 0x70($sp)
        ctx->SetU64(22, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 112u))));
        // @00472CE8: ld $s5, 0x60($sp)
        ctx->SetU64(21, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96u))));
        // @00472CEC: ld $s4, 0x50($sp)
        ctx->SetU64(20, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80u))));
        // @00472CF0: ld $s3, 0x40($sp)
        ctx->SetU64(19, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64u))));
        // @00472CF4: ld $s2, 0x30($sp)
        ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48u))));
        // @00472CF8: ld $s1, 0x20($sp)
        ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u))));
        // @00472CFC: ld $s0, 0x10($sp)
        ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
        // @00472D00: addiu $sp, $sp, 0xb0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        // @00472D04: j 0x004727b8

        sub_004727B8(ctx, ram);
        // This jump is a tail call. The frame is already released and $ra, $s0–$s8 hold the
        // caller's values again, so sub_004727B8 runs as if this routine's caller had called it.
        // For that reason this path issues no OnReturn of its own, unlike the $t1 == 1 path.
        return;
    }
}
