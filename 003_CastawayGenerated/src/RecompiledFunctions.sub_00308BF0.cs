using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function at 0x308BF0
    public static unsafe void sub_00308BF0(CpuContext* ctx, byte* ram)
    {
        // Check if target is an override
        if (RuntimeDispatcher.CheckEntry(0x308BF0u, ctx, ram)) return;
        // The 80-byte frame holds $16 and $17 as full 128-bit values at 48 and 32, $31 at 16 and
        // $f20 at 64. The scratch vector sits at 0..8. The restores at the end must use the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -80);  // addiu $29, $29, -80
        ctx->SetS32(3, 4849664);  // lui $3, 74
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));  // sq $17, 32($29)
        // A non-zero word at this address sends execution to the else branch, which returns 0
        // without calling anything.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 22636u));  // lw $2, -22636($3)
        // The argument is copied into $17 so it survives the calls below. $17 is saved above so
        // the caller's value can be restored.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // daddu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));  // sq $16, 48($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));  // sd $31, 16($29)
        // The branch condition is captured before the delay-slot store. That store runs on both
        // paths, and the restore of $f20 on exit depends on it.
        bool taken = ctx->GetU64(2) != ctx->GetU64(0);  // bne $2, $0, $L14
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));  // swc1 $f20, 64($29)
        if (!taken)
        {
            ctx->SetU64(31, 3181596ul);  // jal 0x177FC8
            sub_00177FC8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $4, $2, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $5, $0, $0
            ctx->SetU64(31, 3181612ul);  // jal 0x177F18
            // Set after $31 but before the call, as the delay slot. The first lookup passes -1
            // here and the second passes 0.
            ctx->SetS32(6, -1);  // addiu $6, $0, -1
            sub_00177F18(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $16, $2, $0
            bool firstIsZero = ctx->GetU64(16) == ctx->GetU64(0);  // beq $16, $0, $L15
            // $2 is cleared in the delay slot. If the first lookup returned 0, the check below
            // sees 0 and the routine returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $2, $0, $0
            if (!firstIsZero)
            {
                ctx->SetU64(31, 3181632ul);  // jal 0x177FC8
                sub_00177FC8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $4, $2, $0
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $5, $0, $0
                ctx->SetU64(31, 3181648ul);  // jal 0x177F18
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $6, $0, $0
                sub_00177F18(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));  // xor $2, $16, $2
                // $2 becomes 1 only when both lookups return the same non-zero result. Any
                // mismatch returns 0.
                ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);  // sltiu $2, $2, 1
            }
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0, $L15
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $2, $0, $0
            if (!isZero)
            {
                // $f20 holds 0.0 from here on. It is the zero for every comparison and the stored
                // third vector component.
                ctx->SetFpuBits(20, ctx->GetU32(0));  // mtc1 $0, $f20
                ctx->SetU64(31, 3181676ul);  // jal 0x3461A0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // daddu $4, $17, $0
                sub_003461A0(ctx, ram);
                // A zero magnitude from this call ends the routine with 0.
                ctx->F[0] = Ps2Float.Abs(ctx->F[0]);  // abs.s $f0, $f0
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);  // c.eq.s $f0, $f20
                bool isEqual = ctx->Cop1Condition;  // bc1t $L15
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $2, $0, $0
                if (!isEqual)
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1632u));  // lwc1 $f2, 1632($17)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1788u));  // lwc1 $f0, 1788($17)
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1636u));  // lwc1 $f3, 1636($17)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1792u));  // lwc1 $f1, 1792($17)
                    // The vector is ([1632]-[1788], [1636]-[1792], 0), built on the stack at 0, 4
                    // and 8.
                    ctx->F[4] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);  // sub.s $f4, $f2, $f0
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(20));  // swc1 $f20, 8($29)
                    ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);  // sub.s $f1, $f3, $f1
                    ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);  // mul.s $f2, $f4, $f4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));  // swc1 $f4, 0($29)
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);  // mul.s $f0, $f1, $f1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));  // swc1 $f1, 4($29)
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);  // add.s $f2, $f2, $f0
                    // The length is sqrt(dx*dx + dy*dy). For example, (3, 4) gives 5.
                    ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);  // sqrt.s $f2, $f2
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[20]);  // c.eq.s $f2, $f20
                    // Loaded in the delay slot, so a zero length still passes the unscaled y.
                    // Normalization reloads it at the end.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));  // lwc1 $f12, 4($29)
                    if (!ctx->Cop1Condition)  // bc1t $L16
                    {
                        // The bits are 1.0f. Scaling by 1/length turns (3, 4) into (0.6, 0.8).
                        // This step is skipped when the length is 0, so it never divides by zero.
                        ctx->SetS32(1, 1065353216);  // lui $1, 16256
                        ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1 $1, $f0
                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);  // div.s $f0, $f0, $f2
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);  // mul.s $f1, $f1, $f0
                        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);  // mul.s $f0, $f4, $f0
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));  // swc1 $f1, 4($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));  // swc1 $f0, 0($29)
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));  // lwc1 $f12, 4($29)
                    }
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lwc1 $f13, 0($29)
                    // The call receives -y in $f12 and -x in $f13. The second negation runs in the
                    // delay slot, before the call.
                    ctx->F[12] = Ps2Float.Neg(ctx->F[12]);  // neg.s $f12, $f12
                    ctx->SetU64(31, 3181824ul);  // jal 0x35DAE0
                    ctx->F[13] = Ps2Float.Neg(ctx->F[13]);  // neg.s $f13, $f13
                    sub_0035DAE0(ctx, ram);
                    ctx->SetS32(1, 1113915392);  // lui $1, 16997
                    ctx->SetU64(1, ctx->GetU64(1) | 12000ul);  // ori $1, $1, 12000
                    ctx->SetFpuBits(1, ctx->GetU32(1));  // mtc1 $1, $f1
                    // The result is scaled by 57.29578, the float value of these bits.
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);  // mul.s $f1, $f0, $f1
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);  // c.lt.s $f1, $f20
                    ctx->SetFpuBits(0, ctx->GetFpuBits(20));  // mov.s $f0, $f20
                    // Only negative values are wrapped, by adding 360.0 until they reach 0 or
                    // more. For example, -90 becomes 270. Values at or above 360 pass through
                    // unchanged.
                    if (ctx->Cop1Condition)  // bc1f $L13
                    {
                        ctx->SetS32(1, 1135869952);  // lui $1, 17332
                        ctx->SetFpuBits(2, ctx->GetU32(1));  // mtc1 $1, $f2
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);  // add.s $f1, $f1, $f2
                        while (true)
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);  // c.lt.s $f1, $f0
                            if (!ctx->Cop1Condition) break;  // bc1f $L13
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);  // add.s $f1, $f1, $f2
                        }
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1804u));  // lwc1 $f0, 1804($17)
                    ctx->SetS32(1, 981663744);  // lui $1, 14979
                    ctx->SetU64(1, ctx->GetU64(1) | 4719ul);  // ori $1, $1, 4719
                    ctx->SetFpuBits(2, ctx->GetU32(1));  // mtc1 $1, $f2
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);  // sub.s $f0, $f1, $f0
                    ctx->F[1] = Ps2Float.Abs(ctx->F[0]);  // abs.s $f1, $f0
                    // The difference from [1804] is stored only when its magnitude exceeds about
                    // 0.001. For example, 270 against 269.9995 returns 0 and stores nothing.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);  // c.lt.s $f2, $f1
                    if (ctx->Cop1Condition)  // bc1t $L17
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1892u, ctx->GetFpuBits(0));  // swc1 $f0, 1892($17)
                        ctx->SetS32(2, 1);  // addiu $2, $0, 1
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $2, $0, $0
                    }
                }
            }
        }
        else
        {
            // delay slot
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $2, $0, $0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq $16, 48($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq $17, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));  // ld $31, 16($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));  // lwc1 $f20, 64($29)
        ctx->SetS32(29, ctx->GetS32(29) + 80);  // addiu $29, $29, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
        return;
    }
}
