using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PlayStation 2 functions.
/// Auto-generated from ELF binary - DO NOT EDIT.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x002E2BA8
    /// </summary>
    public static unsafe void sub_002E2BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2BA8, ctx, ram)) return;  // Entry block
        ctx->SetS32(2, 0x00000001);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2BB0
    /// </summary>
    public static unsafe void sub_002E2BB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2BB0, ctx, ram)) return;  // Block 0x002E2BB0
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)156));  // lw $v0, 0x9C($a0)
        bool notNegative = ctx->GetS64(2) >= 0;  // bgez $v0, 0x2E2BE0
        ctx->SetS64(2, (long)ctx->GetS32(2) < (long)0x00000003 ? 1L : 0L);  // slti $v0, $v0, 0x3
        if (!notNegative)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $v0, $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2BD0
    /// </summary>
    public static unsafe void sub_002E2BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2BD0, ctx, ram)) return;  // Block 0x002E2BD0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2C00
    /// </summary>
    public static unsafe void sub_002E2C00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2C00, ctx, ram)) return;  // Block 0x002E2C00
        ctx->SetS32(29, ctx->GetS32(29) + (int)-0x00000030);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(16));  // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(17));  // sq $s1, 0x10($sp)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // move $s0, $a1
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));  // sd $ra, 0x0($sp)
        bool resultsDiffer = false;
        if (ctx->GetU64(4) != ctx->GetU64(16))  // bne $a0, $s0
        {
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // lw $a1, 0x0($a0)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)4));  // lw $v1, 0x4($a1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)32));  // lh $a0, 0x20($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)36));  // lw $v0, 0x24($v1)
            ctx->SetS32(4, (int)ctx->GetS32(5) + (int)ctx->GetS32(4));  // addu $a0, $a1, $a0
            ctx->SetU64(31, (ulong)(uint)0x002E2C30);
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // jalr $v0
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $a1, 0x0($s0)
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // move $s1, $v0
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)4));  // lw $v1, 0x4($a1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)32));  // lh $a0, 0x20($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)36));  // lw $v0, 0x24($v1)
            ctx->SetS32(4, (int)ctx->GetS32(5) + (int)ctx->GetS32(4));  // addu $a0, $a1, $a0
            ctx->SetU64(31, (ulong)(uint)0x002E2C4C);
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // jalr $v0
            ctx->SetU64(4, (ulong)((long)ctx->GetS64(17) < (long)ctx->GetS64(2) ? 1 : 0));  // slt $a0, $s1, $v0
            resultsDiffer = ctx->GetU64(17) != ctx->GetU64(2);  // bne $s1, $v0
        }
        if (resultsDiffer)
        {
            ctx->SetS32(3, 0x00000001);
            ctx->SetS32(2, unchecked((int)0xFFFFFFFF));
            if (ctx->GetU64(4) == 0)  // beqz $a0
            {
                ctx->SetU64(2, ctx->GetU64(3));  // move $v0, $v1
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $v0, $zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));  // lq $s0, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));  // lq $s1, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));  // ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)0x00000030);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2C80
    /// </summary>
    public static unsafe void sub_002E2C80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2C80, ctx, ram)) return;  // Block 0x002E2C80
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));  // lh $v1, 0x0($a1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)52));  // lw $v0, 0x34($a2)
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // move $a0, $zero
        if (ctx->GetU64(2) != ctx->GetU64(3))  // beq $v0, $v1, 0x2E2CA0
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)2));  // lh $v0, 0x2($a1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)28));  // lw $v1, 0x1C($a2)
            ctx->SetU64(2, (ulong)((long)ctx->GetS64(2) < (long)ctx->GetS64(3) ? 1 : 0));  // slt $v0, $v0, $v1
            ctx->SetU64(4, ctx->GetU64(2) ^ (ulong)(uint)1);  // xori $a0, $v0, 0x1
        }
        // Block 0x002E2CA0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // move $v0, $a0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2CA8
    /// </summary>
    public static unsafe void sub_002E2CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2CA8, ctx, ram)) return;  // Block 0x002E2CA8
        ctx->SetS32(29, ctx->GetS32(29) + (int)0x00000040);
        sub_002E2CB0(ctx, ram);
    }

    /// <summary>
    /// 0x002E2CB0
    /// </summary>
    public static unsafe void sub_002E2CB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2CB0, ctx, ram)) return;  // Block 0x002E2CB0
        ctx->SetS32(29, ctx->GetS32(29) + (int)-0x00000020);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // move $a2, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));  // sd $ra, 0x10($sp)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)2));  // lh $a3, 0x2($a2)
        bool hasIndex = ctx->GetS64(7) >= 0;  // bgez $a3
        ctx->SetS32(8, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)8));  // lw $t0, 0x8($a2)
        if (hasIndex)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)4));  // lh $v0, 0x4($a2)
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);  // sll $v1, $a3, 3
            ctx->SetS32(2, (int)ctx->GetS32(8) + (int)ctx->GetS32(2));  // addu $v0, $t0, $v0
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $a0, 0x0($v0)
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(4));  // addu $v1, $v1, $a0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967295);  // ldl $v0, 0xFFFFFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967288);  // ldr $v0, 0xFFFFFFF8($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);  // sdl $v0, 0x7($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)0);  // sdr $v0, 0x0($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));  // lw $v1, 0x4($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));  // lw $v1, 0x4($a2)
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));  // lh $a0, 0x0($a2)
        if (ctx->GetS64(7) >= 0)  // bgez $a3
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));  // lh $v0, 0x0($sp)
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(4));  // addu $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // move $v0, $a0
        }
        ctx->SetU64(31, (ulong)(uint)0x002E2D18);
        ctx->SetS32(4, (int)ctx->GetS32(8) + (int)ctx->GetS32(2));  // addu $a0, $t0, $v0
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);  // jalr $v1
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));  // ld $ra, 0x10($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)0x00000020);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2D28
    /// </summary>
    public static unsafe void sub_002E2D28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2D28, ctx, ram)) return;  // Block 0x002E2D28
        ctx->SetS32(29, ctx->GetS32(29) + (int)-0x00000020);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));  // move $a3, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));  // sd $ra, 0x10($sp)
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (uint)2));  // lh $t0, 0x2($a3)
        bool hasIndex = ctx->GetS64(8) >= 0;  // bgez $t0
        ctx->SetS32(9, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)8));  // lw $t1, 0x8($a3)
        if (hasIndex)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + (uint)4));  // lh $v0, 0x4($a3)
            ctx->SetS32(3, (int)ctx->GetU32(8) << 3);  // sll $v1, $t0, 3
            ctx->SetS32(2, (int)ctx->GetS32(9) + (int)ctx->GetS32(2));  // addu $v0, $t1, $v0
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $a0, 0x0($v0)
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(4));  // addu $v1, $v1, $a0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967295);  // ldl $v0, 0xFFFFFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967288);  // ldr $v0, 0xFFFFFFF8($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);  // sdl $v0, 0x7($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)0);  // sdr $v0, 0x0($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));  // lw $v1, 0x4($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)4));  // lw $v1, 0x4($a3)
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));  // lh $a0, 0x0($a3)
        if (ctx->GetS64(8) >= 0)  // bgez $t0
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));  // lh $v0, 0x0($sp)
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(4));  // addu $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // move $v0, $a0
        }
        ctx->SetU64(31, (ulong)(uint)0x002E2D90);
        ctx->SetS32(4, (int)ctx->GetS32(9) + (int)ctx->GetS32(2));  // addu $a0, $t1, $v0
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);  // jalr $v1
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));  // ld $ra, 0x10($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)0x00000020);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2DA0
    /// </summary>
    public static unsafe void sub_002E2DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2DA0, ctx, ram)) return;  // Block 0x002E2DA0
        ctx->SetS32(29, ctx->GetS32(29) + (int)-0x00000020);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // move $a2, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));  // sd $ra, 0x10($sp)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)2));  // lh $a3, 0x2($a2)
        bool hasIndex = ctx->GetS64(7) >= 0;  // bgez $a3
        ctx->SetS32(8, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)8));  // lw $t0, 0x8($a2)
        if (hasIndex)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)4));  // lh $v0, 0x4($a2)
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);  // sll $v1, $a3, 3
            ctx->SetS32(2, (int)ctx->GetS32(8) + (int)ctx->GetS32(2));  // addu $v0, $t0, $v0
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $a0, 0x0($v0)
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(4));  // addu $v1, $v1, $a0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967295);  // ldl $v0, 0xFFFFFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967288);  // ldr $v0, 0xFFFFFFF8($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);  // sdl $v0, 0x7($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)0);  // sdr $v0, 0x0($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));  // lw $v1, 0x4($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));  // lw $v1, 0x4($a2)
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));  // lh $a0, 0x0($a2)
        if (ctx->GetS64(7) >= 0)  // bgez $a3
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));  // lh $v0, 0x0($sp)
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(4));  // addu $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // move $v0, $a0
        }
        ctx->SetU64(31, (ulong)(uint)0x002E2E08);
        ctx->SetS32(4, (int)ctx->GetS32(8) + (int)ctx->GetS32(2));  // addu $a0, $t0, $v0
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);  // jalr $v1
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));  // ld $ra, 0x10($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)0x00000020);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2E18
    /// </summary>
    public static unsafe void sub_002E2E18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2E18, ctx, ram)) return;  // Block 0x002E2E18
        ctx->SetS32(29, ctx->GetS32(29) + (int)-0x00000020);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));  // move $a1, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));  // sd $ra, 0x10($sp)
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)2));  // lh $a2, 0x2($a1)
        bool hasIndex = ctx->GetS64(6) >= 0;  // bgez $a2
        ctx->SetS32(7, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)8));  // lw $a3, 0x8($a1)
        if (hasIndex)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)4));  // lh $v0, 0x4($a1)
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);  // sll $v1, $a2, 3
            ctx->SetS32(2, (int)ctx->GetS32(7) + (int)ctx->GetS32(2));  // addu $v0, $a3, $v0
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $a0, 0x0($v0)
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(4));  // addu $v1, $v1, $a0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967295);  // ldl $v0, 0xFFFFFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967288);  // ldr $v0, 0xFFFFFFF8($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);  // sdl $v0, 0x7($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)0);  // sdr $v0, 0x0($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));  // lw $v1, 0x4($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)4));  // lw $v1, 0x4($a1)
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));  // lh $a0, 0x0($a1)
        if (ctx->GetS64(6) >= 0)  // bgez $a2
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));  // lh $v0, 0x0($sp)
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(4));  // addu $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // move $v0, $a0
        }
        ctx->SetU64(31, (ulong)(uint)0x002E2E80);
        ctx->SetS32(4, (int)ctx->GetS32(7) + (int)ctx->GetS32(2));  // addu $a0, $a3, $v0
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);  // jalr $v1
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));  // ld $ra, 0x10($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)0x00000020);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2E90
    /// </summary>
    public static unsafe void sub_002E2E90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2E90, ctx, ram)) return;  // Block 0x002E2E90
        ctx->SetS32(29, ctx->GetS32(29) + (int)-0x00000020);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // move $a2, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));  // sd $ra, 0x10($sp)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)2));  // lh $a3, 0x2($a2)
        bool hasIndex = ctx->GetS64(7) >= 0;  // bgez $a3
        ctx->SetS32(8, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)8));  // lw $t0, 0x8($a2)
        if (hasIndex)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (uint)4));  // lh $v0, 0x4($a2)
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);  // sll $v1, $a3, 3
            ctx->SetS32(2, (int)ctx->GetS32(8) + (int)ctx->GetS32(2));  // addu $v0, $t0, $v0
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $a0, 0x0($v0)
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(4));  // addu $v1, $v1, $a0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967295);  // ldl $v0, 0xFFFFFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + (uint)4294967288);  // ldr $v0, 0xFFFFFFF8($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);  // sdl $v0, 0x7($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)0);  // sdr $v0, 0x0($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));  // lw $v1, 0x4($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));  // lw $v1, 0x4($a2)
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));  // lh $a0, 0x0($a2)
        if (ctx->GetS64(7) >= 0)  // bgez $a3
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));  // lh $v0, 0x0($sp)
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(4));  // addu $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // move $v0, $a0
        }
        ctx->SetU64(31, (ulong)(uint)0x002E2EF8);
        ctx->SetS32(4, (int)ctx->GetS32(8) + (int)ctx->GetS32(2));  // addu $a0, $t0, $v0
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);  // jalr $v1
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));  // ld $ra, 0x10($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)0x00000020);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2F08
    /// </summary>
    public static unsafe void sub_002E2F08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2F08, ctx, ram)) return;  // Block 0x002E2F08
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2F10
    /// </summary>
    public static unsafe void sub_002E2F10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2F10, ctx, ram)) return;  // Block 0x002E2F10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2F18
    /// </summary>
    public static unsafe void sub_002E2F18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2F18, ctx, ram)) return;  // Block 0x002E2F18
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)356));  // lw $a1, 0x164($a0)
        ctx->SetS32(2, (int)ctx->GetS32(4) + (int)356);  // addiu $v0, $a0, 0x164
        bool tableMissing = ctx->GetU64(5) == ctx->GetU64(0);  // beqz $a1
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)324));  // lw $v1, 0x144($a0)
        if (tableMissing)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $v0, $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));  // lw $v0, 0x4($v0)
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));  // sltu $v0, $v1, $v0
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);  // beqz $v0
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);  // sll $v0, $v1, 2
        if (!outOfRange)
        {
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(5));  // addu $v0, $v0, $a1
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $v0, 0x0($v0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $v0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2F58
    /// </summary>
    public static unsafe void sub_002E2F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2F58, ctx, ram)) return;  // Block 0x002E2F58
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $v0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2F60
    /// </summary>
    public static unsafe void sub_002E2F60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2F60, ctx, ram)) return;  // Block 0x002E2F60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002E2F68
    /// </summary>
    public static unsafe void sub_002E2F68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2F68, ctx, ram)) return;  // Block 0x002E2F68
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(0), ctx->GetU32(4));  // sw $a0, 0x0($zero)
        sub_002E2F70(ctx, ram);
    }
}
