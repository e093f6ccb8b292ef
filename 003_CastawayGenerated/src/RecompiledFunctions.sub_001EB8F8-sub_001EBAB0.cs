using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_001EB8F8 @ 0x001EB8F8..0x001EBA7C
    public static void sub_001EB8F8(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has already run this routine, so return before the
        // stack pointer is touched.
        if (RuntimeDispatcher.CheckEntry(0x001EB8F8, ctx, ram)) return;
        // 001eb8f8: alu   daddu $29, $29, -48
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-48));
        // 001eb8fc: -- delay slot --
        // 001eb8fc: branch beq $4, $0, $001eba40
        bool bcond0 = (ctx->GetU64(4) == ctx->GetU64(0));
        // The branch is taken when $4 is zero. That path writes a zero vector to *$5 and the
        // vector (0, 1, 0) to *$6, and skips all the reads from the object.
        if (!bcond0)
        {
        // 001eb900: alu   daddu $2, $4, 1788
        ctx->SetS32(2, (int)(ctx->GetS32(4) + (int)1788));
        // 001eb904: alu   daddu $7, $4, 1632
        ctx->SetS32(7, (int)(ctx->GetS32(4) + (int)1632));
        // 001eb908: mem   lwc1 $f2, 1788($4)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)1788));
        // 001eb90c: mem   lwc1 $f0, 1632($4)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)1632));
        // 001eb910: mem   lwc1 $f3, 4($2)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)4));
        // 001eb914: mem   lwc1 $f1, 4($7)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)(int)4));
        // 001eb918: fpu   subs/06 $f6, $f2, $f0
        ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        // 001eb91c: mem   lwc1 $f4, 8($2)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)8));
        // 001eb920: fpu   subs/05 $f5, $f3, $f1
        ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
        // 001eb924: mem   lwc1 $f2, 8($7)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)(int)8));
        // 001eb928: fpu   muls/00 $f0, $f6, $f6
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
        // 001eb92c: mem   swc1 $f6, 0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(6));
        // 001eb930: fpu   subs/04 $f4, $f4, $f2
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
        // 001eb934: fpu   muls/03 $f3, $f5, $f5
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // 001eb938: mem   swc1 $f5, 4($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(5));
        // 001eb93c: fpu   muls/01 $f1, $f4, $f4
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // 001eb940: mem   swc1 $f4, 8($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(4));
        // 001eb944: fpu   adds/00 $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // 001eb948: fpu   adds/01 $f1, $f0, $f1
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 001eb94c: fpu   sqrts/01 $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // 001eb950: fpu   mtc1 $0, $f7
        ctx->SetFpuBits(7, ctx->GetU32(0));
        // 001eb954: fpu   c.eq/01 $f1, $f7
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[7]);
        // 001eb958: -- delay slot --
        // 001eb958: branch bc1fl
        if (!ctx->Cop1Condition)
        {
        // 001eb95c: -- delay slot --
        // 001eb95c: lui   $1, 0x3f80
        ctx->SetS32(1, (int)(1065353216));
        // 001eb960: fpu   mtc1 $1, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 001eb964: fpu   divs/00 $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
        // 001eb968: fpu   muls/01 $f1, $f4, $f0
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        // 001eb96c: fpu   muls/02 $f2, $f6, $f0
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        // 001eb970: fpu   muls/00 $f0, $f5, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        // 001eb974: mem   swc1 $f1, 8($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
        // 001eb978: mem   swc1 $f2, 0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        // 001eb97c: mem   swc1 $f0, 4($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        }
        // 001eb980: mem   ldl $2, 1639($4)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + (uint)(int)1639);
        // 001eb984: mem   ldr $2, 1632($4)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + (uint)(int)1632);
        // 001eb988: mem   lw $3, 1640($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)1640));
        // 001eb98c: mem   sdl $2, 7($5)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + (uint)(int)7);
        // 001eb990: mem   sdr $2, 0($5)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        // 001eb994: mem   sw $3, 8($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)8, ctx->GetU32(3));
        // 001eb998: mem   ldl $10, 7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + (uint)(int)7);
        // 001eb99c: mem   ldr $10, 0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
        // 001eb9a0: mem   lw $3, 8($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)8));
        // 001eb9a4: lui   $2, 0x48c0
        ctx->SetS32(2, (int)(4784128));
        // 001eb9a8: mem   sdl $10, 7($6)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(6) + (uint)(int)7);
        // 001eb9ac: mem   sdr $10, 0($6)
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(6));
        // 001eb9b0: mem   sw $3, 8($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)(int)8, ctx->GetU32(3));
        // 001eb9b4: lui   $3, 0x48c0
        ctx->SetS32(3, (int)(4784128));
        // 001eb9b8: mem   lwc1 $f0, 9320($2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)9320));
        // 001eb9bc: mem   lwc1 $f1, 0($29)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // 001eb9c0: mem   lwc1 $f2, 4($29)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)4));
        // 001eb9c4: mem   lwc1 $f5, 8($29)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)8));
        // 001eb9c8: fpu   muls/01 $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // 001eb9cc: fpu   muls/02 $f2, $f2, $f0
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        // 001eb9d0: mem   lwc1 $f3, 1632($4)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)1632));
        // 001eb9d4: fpu   muls/05 $f5, $f5, $f0
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        // 001eb9d8: mem   lwc1 $f4, 8($7)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)(int)8));
        // 001eb9dc: mem   lwc1 $f0, 4($7)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)(int)4));
        // 001eb9e0: fpu   adds/03 $f3, $f3, $f1
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
        // 001eb9e4: mem   swc1 $f1, 32($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)32, ctx->GetFpuBits(1));
        // 001eb9e8: fpu   adds/00 $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // 001eb9ec: mem   swc1 $f2, 36($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)36, ctx->GetFpuBits(2));
        // 001eb9f0: fpu   adds/04 $f4, $f4, $f5
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
        // 001eb9f4: mem   swc1 $f3, 16($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)16, ctx->GetFpuBits(3));
        // 001eb9f8: mem   swc1 $f5, 40($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)40, ctx->GetFpuBits(5));
        // 001eb9fc: mem   swc1 $f0, 20($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)20, ctx->GetFpuBits(0));
        // 001eba00: mem   swc1 $f4, 24($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)24, ctx->GetFpuBits(4));
        // 001eba04: mem   ldl $10, 23($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + (uint)(int)23);
        // 001eba08: mem   ldr $10, 16($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + (uint)(int)16);
        // 001eba0c: mem   lw $2, 24($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)24));
        // 001eba10: mem   sdl $10, 7($5)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(5) + (uint)(int)7);
        // 001eba14: mem   sdr $10, 0($5)
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(5));
        // 001eba20: mem   sw $2, 8($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)8, ctx->GetU32(2));
        // 001eba1c: mem   lwc1 $f1, 9316($3)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)9316));
        // 001eba24: mem   lwc1 $f0, 8($5)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(int)8));
        // 001eba28: fpu   subs/00 $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // 001eba2c: fpu   c.lt/00 $f0, $f7
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[7]);
        // The subtracted value is stored to 8($5) before the branch, so it is always written. It
        // is replaced with zero (from $f7) only when it is below zero, which clamps that component
        // at 0.
        bool bcond1 = !ctx->Cop1Condition;
        // 001eba30: mem   swc1 $f0, 8($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)8, ctx->GetFpuBits(0));
        // 001eba34: branch bc1f
        if (bcond1) goto L0x001eba90;
        // 001eba38: mem   swc1 $f7, 8($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)8, ctx->GetFpuBits(7));
        // 001eba3c: branch b
        goto L0x001eba90;
        }
        // 001eba40: mem   sw $0, 0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // 001eba44: mem   sw $0, 4($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)4, ctx->GetU32(0));
        // 001eba48: mem   sw $0, 8($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)8, ctx->GetU32(0));
        // 001eba4c: mem   ldl $7, 7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + (uint)(int)7);
        // 001eba50: mem   ldr $7, 0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        // 001eba54: mem   lw $8, 8($29)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)8));
        // 001eba58: mem   sdl $7, 7($5)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + (uint)(int)7);
        // 001eba5c: mem   sdr $7, 0($5)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5));
        // 001eba60: lui   $1, 0x3f80
        ctx->SetS32(1, (int)(1065353216));
        // 001eba64: fpu   mtc1 $1, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 001eba68: mem   sw $8, 8($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)8, ctx->GetU32(8));
        // 001eba6c: mem   swc1 $f0, 4($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)4, ctx->GetFpuBits(0));
        // 001eba70: mem   sw $0, 0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // 001eba74: mem   sw $0, 8($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)8, ctx->GetU32(0));
        // 001eba78: mem   ldl $2, 7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(int)7);
        // 001eba7c: mem   ldr $2, 0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // 001eba80: mem   lw $3, 8($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)8));
        // 001eba84: mem   sdl $2, 7($6)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + (uint)(int)7);
        // 001eba88: mem   sdr $2, 0($6)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        // 001eba8c: mem   sw $3, 8($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)(int)8, ctx->GetU32(3));
        // Both paths join here, and the 48-byte frame is released only after this point. Every
        // path must reach this label, or $29 stays 48 lower than on entry.
        L0x001eba90: ;
        // 001eba90: alu   daddu $29, $29, 48
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)48));
        // 001eba94: branch jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001EBAB0 @ 0x001EBAB0..0x001ECE4C
    public static void sub_001EBAB0(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher handled the call, so return before the 64-byte frame
        // is pushed.
        if (RuntimeDispatcher.CheckEntry(0x001EBAB0, ctx, ram)) return;
        // alu   daddu $29, $29, -64
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-64));
        // mem   sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)32, ctx->GetVec(17));
        // mem   sq $18, 16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)16, ctx->GetVec(18));
        // alu   daddu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // mem   sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)48, ctx->GetVec(16));
        // alu   daddu $18, $5, $0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // mem   sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // mem   lw $2, 0($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // branch beq $18, $2
        bool bcond0 = (ctx->GetU64(18) == ctx->GetU64(2));
        // alu   addiu $3, $0, 3
        ctx->SetS32(3, (int)(0 + (int)3));
        // If the new state in $18 equals the stored state, nothing runs and no field changes. The
        // routine goes straight to the register restores. $3 = 3 is set either way because it sat
        // in the branch delay slot.
        if (!bcond0)
        {
        // branch bne $18, $3
        bool bcond1 = (ctx->GetU64(18) != ctx->GetU64(3));
        // lui   $16, 0x5080
        ctx->SetS32(16, (int)(5308416));
        // This block runs only when the new state is 3.
        if (!bcond1)
        {
        // $31 is set to the address the original call returned to. These routines end by handing
        // $31 to OnReturn, so it must be correct before each call.
        ctx->SetU64(31, 0x001ebae8u);
        // mem   lw $4, -22892($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)-22892)));
        // $4 is the word at -22892 from $16, reloaded before each call because the callee may
        // overwrite $4. The result comes back in $2.
        sub_0024A5C8(ctx, ram);
        // mem   lw $4, -22892($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)-22892)));
        // lui   $3, 0x48c0
        ctx->SetS32(3, (int)(4784128));
        // The store of $2 to 9332($3) happened in the call's delay slot. It therefore saves the
        // result of sub_0024A5C8 before sub_0024A5D8 runs.
        ctx->SetU64(31, 0x001ebaf8u);
        // mem   sw $2, 9332($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)(int)9332, ctx->GetU32(2));
        sub_0024A5D8(ctx, ram);
        // mem   lw $4, -22892($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)-22892)));
        // $5 is copied from $2 after the call, so it carries the result of sub_0024A5D8 into
        // sub_0024A6D8.
        ctx->SetU64(31, 0x001ebb04u);
        // alu   daddu $5, $2, $0
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0024A6D8(ctx, ram);
        // branch b
        int ujmp0 = 1;
        // mem   lw $4, 0($17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The jump is unconditional. The delay-slot load runs first, so $4 holds the old state on
        // arrival at L_stateStore.
        if (ujmp0 != 0) goto L_stateStore;
        }
        // $2 still holds the old state loaded at entry. When the old state is 3, the value saved
        // at 9332 on entering state 3 is passed back to sub_0024A6D8.
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
        // mem   lw $4, 0($17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
        // lui   $2, 0x5080
        ctx->SetS32(2, (int)(5308416));
        // lui   $3, 0x48c0
        ctx->SetS32(3, (int)(4784128));
        // mem   lw $4, -22892($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-22892)));
        ctx->SetU64(31, 0x001ebb28u);
        // mem   lw $5, 9332($3)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)9332));
        sub_0024A6D8(ctx, ram);
        // mem   lw $4, 0($17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        // From here on, $4 is the old state and $18 is the new state. Both are read again further
        // down.
        L_stateStore: ;
        // alu   addiu $2, $0, 3
        ctx->SetS32(2, (int)(0 + (int)3));
        // The comparison uses $18, so writing the new state to 0($17) on the next line does not
        // change the result.
        bool bcond2 = (ctx->GetU64(18) == ctx->GetU64(2));
        // mem   sw $18, 0($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));
        // New states 3, 1 and 5 fall through to the check of the word at 4($17). Any other state
        // goes to L_fieldStore.
        if (!bcond2)
        {
        // alu   addiu $3, $0, 1
        ctx->SetS32(3, (int)(0 + (int)1));
        bool bcond3 = (ctx->GetU64(18) == ctx->GetU64(3));
        // alu   addiu $2, $0, 5
        ctx->SetS32(2, (int)(0 + (int)5));
        if (!bcond3)
        {
        bool bcond4 = (ctx->GetU64(18) != ctx->GetU64(2));
        // alu   addiu $2, $0, 60
        ctx->SetS32(2, (int)(0 + (int)60));
        // Every state other than 3, 1 and 5 reaches L_fieldStore with $3 = 1 and $2 = 60. That
        // stores 1 at +4 and 60 at +12.
        if (bcond4) goto L_fieldStore;
        }
        }
        // mem   lw $2, 4($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)4));
        // A nonzero word at 4($17) triggers the two handler calls below, and the word is cleared
        // afterwards.
        bool bcond5 = (ctx->GetU64(2) == ctx->GetU64(0));
        // lui   $16, 0x4a00
        ctx->SetS32(16, (int)(4849664));
        if (!bcond5)
        {
        // mem   lw $5, 1648($16)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)1648));
        // mem   lw $2, 0($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // mem   lh $4, 72($2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)(int)72));
        // mem   lw $3, 76($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)76));
        // The target is read from the table entry before $4 is adjusted. The signed 16-bit value
        // at +72 is added to the pointer loaded from 1648($16) to form the $4 argument.
        uint jt0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001ebb70u);
        // alu   addu $4, $5, $4
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jt0, ctx, ram);
        // mem   lw $6, 1648($16)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)1648));
        // alu   addiu $5, $0, 1
        ctx->SetS32(5, (int)(0 + (int)1));
        // mem   lw $2, 0($6)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // mem   lh $4, 40($2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)(int)40));
        // mem   lw $3, 44($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)44));
        // This call uses the second table entry: the offset at +40 and the target at +44, with $5
        // = 1 passed as the argument.
        uint jt1 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001ebb8cu);
        // alu   addu $4, $6, $4
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jt1, ctx, ram);
        // branch b
        int ujmp1 = 1;
        // mem   sw $0, 4($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(int)4, ctx->GetU32(0));
        // The store of zero to 4($17) was in the delay slot, so the flag is cleared only after
        // both handlers have returned.
        if (ujmp1 != 0) goto L_restore16;
        }
        // alu   addiu $2, $0, 6
        ctx->SetS32(2, (int)(0 + (int)6));
        // $4 still holds the old state here. Only the change from state 6 to state 1 goes on to
        // set the fields.
        bool bcond6 = (ctx->GetU64(4) != ctx->GetU64(2));
        // mem   lq $16, 48($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)48));
        // $16 was already restored in the delay slot, so this jump skips to L_restore17.
        if (bcond6) goto L_restore17;
        // mem   lw $3, 0($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // alu   addiu $2, $0, 1
        ctx->SetS32(2, (int)(0 + (int)1));
        // $3 reads the state just written, so this tests the new state.
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
        // mem   lq $17, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)32));
        // $17 is restored just above, so this jump continues at L_restore18.
        goto L_restore18;
        }
        // alu   addiu $2, $0, 60
        ctx->SetS32(2, (int)(0 + (int)60));
        // Both paths arrive with $3 = 1 and $2 = 60, so +4 becomes 1 and +12 becomes 60.
        L_fieldStore: ;
        // mem   sw $3, 4($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(int)4, ctx->GetU32(3));
        // mem   sw $2, 12($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(int)12, ctx->GetU32(2));
        }
        // The later labels let a path skip registers that were already reloaded in a delay slot.
        // Restoring a register twice is harmless because both reads come from the same stack slot.
        L_restore16: ;
        // mem   lq $16, 48($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)48));
        L_restore17: ;
        // mem   lq $17, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)32));
        L_restore18: ;
        // mem   lq $18, 16($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)16));
        // mem   ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // alu   daddu $29, $29, 64
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)64));
        // branch jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
