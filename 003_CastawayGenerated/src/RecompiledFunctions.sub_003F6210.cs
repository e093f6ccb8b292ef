/*
 * Converts a four-float box at the third argument, plus two floats returned by indirect calls on
 * the object in the first argument, into eight floats at the second argument: half-extents,
 * centers, 1.0 and 0. Guest register 29 is the stack pointer and 31 the return address. Registers
 * 16 to 18 hold the three arguments, and float 20 carries the first call's result past the second
 * call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003F6210(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this entry address, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x003F6210u, ctx, ram))
            return;

        // An 80-byte frame holds 128-bit saves at +48, +32 and +16, the return address at +0 and
        // float 20 at +64, and the same offsets are read back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Adding register 0, which reads as zero, just copies the argument into a saved register
        // so it survives both calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));

        // A sign-extended 16-bit value at +320 in the table is added to the object pointer to form
        // the callee's first argument, and the word at +324 is the target.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 320u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 324u)));
        uint callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x003F6248u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
        // The first result moves out of float 0 before the second call overwrites it.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 328u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 332u)));
        uint callTarget2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x003F6260u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);

        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // These bit patterns are the IEEE 754 values 0.5 and 1.0.
        ctx->SetS32(1, unchecked((int)0x3F000000u));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->SetS32(1, unchecked((int)0x3F800000u));
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->F[4] = Ps2Float.Neg(ctx->F[3]);
        // Float 0 becomes second + (first - second) * 0.5, the midpoint, so with results 1 and 0
        // both offsets 8 and 24 get 0.5.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);

        // With the box 0,0,640,448 this stores 320 at 0 and -224 at 4, and later 320 at 16 and 224
        // at 20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(4));
        // Float 1 was reused for 0.5, so the box corners are reread to turn half-extents into
        // centers.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(20));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetFpuBits(3));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // Control goes back through the reloaded return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
