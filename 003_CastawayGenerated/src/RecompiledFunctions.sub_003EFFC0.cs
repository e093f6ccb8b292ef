using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each method mirrors one routine: registers live in ctx, memory in ram, and $29 is the stack
/// pointer.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>Function 003EFFC0</summary>
    public static unsafe void sub_003EFFC0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the body is skipped and no stack
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x003EFFC0u, ctx, ram)) return;
        // Frame layout: 0-15 is the buffer passed to the helper, later reused for the second
        // result; 16-27 holds the first result; 32-56 holds intermediates; 64, 80, 96 and 112 hold
        // the saved $31, $17, $16 and $f20.
        ctx->SetS32(29, ctx->GetS32(29) + -128); // addiu $29, $29, -128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)96), ctx->GetVec(16)); // sq $16, 96($29)
        // The third argument points at the 16-byte buffer at the bottom of the frame.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // daddu $6, $29, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)80), ctx->GetVec(17)); // sq $17, 80($29)
        // Both object pointers are kept in $16 (source, from $5) and $17 (destination, from $4) so
        // they survive the helper call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $16, $5, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)64), ctx->GetU64(31)); // sd $31, 64($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)112), ctx->GetFpuBits(20)); // swc1 $f20, 112($29)
        // The interpolation factor moves to $f20 because $f12 is an argument register the call may
        // overwrite.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12)); // mov.s $f20, $f12
        // $4 still holds the destination, so the helper receives the destination pointer twice
        // plus the buffer.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)60))); // lw $3, 60($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)60))); // lw $2, 60($17)
        // OR only sets bits. Flags already on the destination are never cleared, and a repeated
        // merge changes nothing.
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3))); // or $2, $2, $3
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)60), ctx->GetU32(2)); // sw $2, 60($17)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lwc1 $f0, 0($16)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)4))); // lwc1 $f1, 4($16)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)8))); // lwc1 $f2, 8($16)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)12))); // lwc1 $f3, 12($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0)); // swc1 $f0, 0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)4), ctx->GetFpuBits(1)); // swc1 $f1, 4($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)8), ctx->GetFpuBits(2)); // swc1 $f2, 8($29)
        ctx->SetU64(31, (uint)0x003F001Cu); // jal 0x003CB4E0
        // This is the delay slot of the jal, so the fourth word must reach the buffer before the
        // helper runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)12), ctx->GetFpuBits(3)); // swc1 $f3, 12($29) /* delay slot */
        sub_003CB4E0(ctx, ram);
        // Two 3-float vectors follow: one at +16 and one at +28. Each component becomes dest +
        // (src - dest) * factor.
        ctx->SetS32(3, ctx->GetS32(17) + 16); // addiu $3, $17, 16
        ctx->SetS32(2, ctx->GetS32(16) + 16); // addiu $2, $16, 16
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)4))); // lwc1 $f1, 4($3)
        ctx->SetS32(4, ctx->GetS32(17) + 28); // addiu $4, $17, 28
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)8))); // lwc1 $f5, 8($3)
        ctx->SetS32(5, ctx->GetS32(16) + 28); // addiu $5, $16, 28
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)8))); // lwc1 $f2, 8($2)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)4))); // lwc1 $f3, 4($2)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)16))); // lwc1 $f4, 16($17)
        // Example: dest.x = 2, src.x = 10 and factor 0.25 give a difference of 8, a scaled step of
        // 2, and a new x of 4. A factor of 0 keeps dest, and 1 copies src.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]); // sub.s $f2, $f2, $f5
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)16))); // lwc1 $f0, 16($16)
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]); // sub.s $f3, $f3, $f1
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]); // sub.s $f0, $f0, $f4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)56), ctx->GetFpuBits(2)); // swc1 $f2, 56($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)52), ctx->GetFpuBits(3)); // swc1 $f3, 52($29)
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]); // mul.s $f2, $f2, $f20
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]); // mul.s $f3, $f3, $f20
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[20]); // mul.s $f1, $f0, $f20
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)48), ctx->GetFpuBits(0)); // swc1 $f0, 48($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)40), ctx->GetFpuBits(2)); // swc1 $f2, 40($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)36), ctx->GetFpuBits(3)); // swc1 $f3, 36($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)32), ctx->GetFpuBits(1)); // swc1 $f1, 32($29)
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]); // add.s $f4, $f4, $f1
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)8))); // lwc1 $f0, 8($3)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)4))); // lwc1 $f1, 4($3)
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s $f0, $f0, $f2
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]); // add.s $f1, $f1, $f3
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetFpuBits(4)); // swc1 $f4, 16($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)24), ctx->GetFpuBits(0)); // swc1 $f0, 24($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)20), ctx->GetFpuBits(1)); // swc1 $f1, 20($29)
        // The ldl/ldr and sdl/sdr pairs move the first 8 bytes without requiring 8-byte alignment.
        // The third float goes as a plain word.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + unchecked((uint)23)); // ldl $2, 23($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + unchecked((uint)16)); // ldr $2, 16($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)24))); // lw $3, 24($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + unchecked((uint)23)); // sdl $2, 23($17)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + unchecked((uint)16)); // sdr $2, 16($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)24), ctx->GetU32(3)); // sw $3, 24($17)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)4))); // lwc1 $f3, 4($4)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)8))); // lwc1 $f4, 8($4)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + unchecked((uint)8))); // lwc1 $f1, 8($5)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + unchecked((uint)4))); // lwc1 $f0, 4($5)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)28))); // lwc1 $f5, 28($17)
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]); // sub.s $f1, $f1, $f4
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)28))); // lwc1 $f2, 28($16)
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]); // sub.s $f0, $f0, $f3
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]); // sub.s $f2, $f2, $f5
        // The second vector's intermediates overwrite the first vector's at 32-40 and 16-24.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)40), ctx->GetFpuBits(1)); // swc1 $f1, 40($29)
        ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[20]); // mul.s $f4, $f0, $f20
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)36), ctx->GetFpuBits(0)); // swc1 $f0, 36($29)
        ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[20]); // mul.s $f3, $f1, $f20
        // $f20 is overwritten here, which is its last use as the factor. It still holds scaled x
        // until the add below, so its restore must stay after that add.
        ctx->F[20] = Ps2Float.Mul(ctx->F[2], ctx->F[20]); // mul.s $f20, $f2, $f20
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)32), ctx->GetFpuBits(2)); // swc1 $f2, 32($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)20), ctx->GetFpuBits(4)); // swc1 $f4, 20($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)24), ctx->GetFpuBits(3)); // swc1 $f3, 24($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetFpuBits(20)); // swc1 $f20, 16($29)
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[20]); // add.s $f5, $f5, $f20
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)8))); // lwc1 $f0, 8($4)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)4))); // lwc1 $f1, 4($4)
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]); // add.s $f0, $f0, $f3
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5)); // swc1 $f5, 0($29)
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]); // add.s $f1, $f1, $f4
        // $16 is no longer read after the source x at +28 was loaded, so it can be restored early.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)96))); // lq $16, 96($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)64))); // ld $31, 64($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)8), ctx->GetFpuBits(0)); // swc1 $f0, 8($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)4), ctx->GetFpuBits(1)); // swc1 $f1, 4($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)112))); // lwc1 $f20, 112($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + unchecked((uint)7)); // ldl $2, 7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // ldr $2, 0($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)8))); // lw $3, 8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + unchecked((uint)35)); // sdl $2, 35($17)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + unchecked((uint)28)); // sdr $2, 28($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)36), ctx->GetU32(3)); // sw $3, 36($17)
        // $17 is restored only after the last store through it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)80))); // lq $17, 80($29)
        ctx->SetS32(29, ctx->GetS32(29) + 128); // addiu $29, $29, 128
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }

}
