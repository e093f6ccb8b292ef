/*
 * Two routines each take a pointer in register 4, call sub_0035D7F0 and then sub_0035D600 with the
 * same float argument in f12, and use the two results to rotate pairs of floats at that pointer in
 * place. With the first result as s and the second as c, each pair (x, y) becomes (x*c + y*s, y*c
 * - x*s). sub_003DBB38 rotates four pairs whose members lie 8 bytes apart, and sub_003DBC28
 * rotates three pairs whose members lie 16 bytes apart. Both use a 48-byte stack frame for saved
 * registers and leave the pointer in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Rotates the pairs at byte offsets 0/8, 16/24, 32/40 and 48/56 from the pointer; the floats
    /// at offsets 4, 12, 20 and so on are neither read nor written.
    /// </summary>
    public static unsafe void sub_003DBB38(CpuContext* ctx, byte* ram)
    {
        // 4045624 is 0x3DBB38, this routine's own address; when the dispatcher's check returns
        // true the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(4045624u, ctx, ram)) return;
        // Frame layout: register 31 at offset 0, the 128-bit register 16 at 16, f20 at 32 and f21
        // at 40; each slot is reloaded before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // Register 16 takes the pointer so it is still available after both calls; register 2 is
        // set from it again before returning.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 4045656 is 0x3DBB58, the address just after this call site, placed in register 31 for
        // the call.
        ctx->SetU64(31, 4045656u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(21));
        sub_0035D7F0(ctx, ram);
        // The first call's result moves to f21 because the second call also returns in f0; f12 is
        // then reloaded from the copy in f20 so both calls get the same argument.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4045668u);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D600(ctx, ram);
        // f1 holds -s, so each y' term is formed by multiplying x by f1 and adding rather than by
        // subtracting.
        ctx->F[1] = Ps2Float.Neg(ctx->F[21]);
        // f16 is reused to load the x of each pair in turn (offsets 0, 16, 32, 48), so every
        // multiply that reads it must come before the next load.
        ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->F[10] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        ctx->F[11] = Ps2Float.Mul(ctx->F[16], ctx->F[1]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->F[13] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
        ctx->F[14] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[9] = Ps2Float.Mul(ctx->F[16], ctx->F[1]);
        // Restoring register 31 and f20 here is harmless because the remaining arithmetic reads
        // neither.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->F[7] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->F[15] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        ctx->F[12] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[8] = Ps2Float.Mul(ctx->F[16], ctx->F[1]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
        ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[21]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[21]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[21]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[21]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[16], ctx->F[1]);
        // f21 is restored only after its last use as s; moving this earlier would make the
        // products above use the caller's value instead of s.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
        // Example with c = 0 and s = 1: a pair holding 2 at offset 0 and 3 at offset 8 becomes 3
        // and -2.
        ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[2]);
        ctx->F[11] = Ps2Float.Add(ctx->F[11], ctx->F[13]);
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[3]);
        ctx->F[9] = Ps2Float.Add(ctx->F[9], ctx->F[14]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(10));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(11));
        ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(7));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(9));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[15]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetFpuBits(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetFpuBits(1));
        // Register 16 is restored while register 2 keeps the pointer as the return value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Hands the return address reloaded from the frame into register 31 to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same frame, calls and formula as sub_003DBB38, but x lies at offsets 0, 4 and 8 with y 16
    /// bytes further on at 16, 20 and 24; offsets 12 and 28 are untouched.
    /// </summary>
    public static unsafe void sub_003DBC28(CpuContext* ctx, byte* ram)
    {
        // 4045864 is 0x3DBC28, this routine's own address.
        if (RuntimeDispatcher.CheckEntry(4045864u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4045896u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(21));
        sub_0035D7F0(ctx, ram);
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4045908u);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D600(ctx, ram);
        ctx->F[1] = Ps2Float.Neg(ctx->F[21]);
        // f12 is free after the calls and is reused to load the x of each pair (offsets 0, 4, 8);
        // each multiply that reads it must precede the next reload.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->F[10] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[11] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[21], ctx->F[3]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[21], ctx->F[2]);
        // f21 is overwritten with s times the y at offset 20 as scratch, which works only because
        // every other product with s is already formed above.
        ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[9]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[21]);
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[2]);
        // Restored only after the add that consumes the scratch value in f21.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[10]);
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[8]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(4));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(6));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[11]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(1));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
