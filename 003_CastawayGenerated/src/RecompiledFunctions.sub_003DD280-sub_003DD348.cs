/*
 * Two leaf routines turn four floats read at the address in register 4 into sixteen floats written
 * at the address in register 5, and into four floats from three scaled inputs, using `CpuContext`
 * registers and `Ps2Memory` for all state. `sub_003DD280` reads the input, builds the products and
 * writes the output in one pass. `sub_003DD340` stores one float and then runs `sub_003DD348`.
 * `sub_003DD348` saves callee registers in an 80-byte stack frame, calls `sub_0035D7F0` and
 * `sub_0035D600` on each input and combines the six results. Each entry first asks
 * `RuntimeDispatcher.CheckEntry` whether to skip the body, and ends through `OnReturn` with the
 * address in register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003DD280(CpuContext* ctx, byte* ram)
    {
        // Recompiled entry: 003DD280
        if (RuntimeDispatcher.CheckEntry(0x003DD280u, ctx, ram)) return;
        // Input floats are read at offsets 0, 4, 8 and 12 of register 4 into F5, F4, F2 and F7;
        // call them x, y, z and w.
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // F10, F1 and F0 become 2x, 2y and 2z, so each output product below is already doubled.
        ctx->F[10] = Ps2Float.Add(ctx->F[5], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[4], ctx->F[4]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
        // The bit pattern goes through GPR 1 into F9 unchanged; F9 is written at offsets 60 and 40
        // and is the minuend of the three diagonal entries.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(9, ctx->GetU32(1));
        ctx->F[6] = Ps2Float.Mul(ctx->F[10], ctx->F[5]);
        // Register 0's value is copied to offsets 12, 28, 44, 48, 52 and 56, filling every slot
        // that gets no computed float.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
        ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 60u, ctx->GetFpuBits(9));
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 28u, ctx->GetU32(0));
        ctx->F[11] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44u, ctx->GetU32(0));
        ctx->F[10] = Ps2Float.Mul(ctx->F[10], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetU32(0));
        ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 52u, ctx->GetU32(0));
        ctx->F[12] = Ps2Float.Add(ctx->F[6], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56u, ctx->GetU32(0));
        ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[2]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
        ctx->F[4] = Ps2Float.Add(ctx->F[8], ctx->F[7]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[1], ctx->F[11]);
        ctx->F[5] = Ps2Float.Sub(ctx->F[0], ctx->F[10]);
        // Offset 0 gets F9 minus (2yy + 2zz); for y = z = 0.5 that sum is 0.5, so the entry is F9
        // minus 0.5.
        ctx->F[3] = Ps2Float.Sub(ctx->F[9], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetFpuBits(4));
        ctx->F[6] = Ps2Float.Sub(ctx->F[9], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetFpuBits(2));
        ctx->F[9] = Ps2Float.Sub(ctx->F[9], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36u, ctx->GetFpuBits(5));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[11]);
        // The nine computed entries land at offsets 0, 4, 8, 16, 20, 24, 32, 36 and 40: row i of
        // the 4x4 layout holds pair sums and differences such as 2xy + 2zw at 4 and 2xy − 2zw at
        // 16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(3));
        ctx->F[8] = Ps2Float.Sub(ctx->F[8], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20u, ctx->GetFpuBits(6));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[10]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 40u, ctx->GetFpuBits(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24u, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_003DD340(CpuContext* ctx, byte* ram)
    {
        // Recompiled block 003DD340
        if (RuntimeDispatcher.CheckEntry(0x003DD340u, ctx, ram)) return;
        // This entry writes F1 to offset 8 of register 5 before continuing directly into
        // `sub_003DD348`.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(1));
        sub_003DD348(ctx, ram); return;
    }
    public static void sub_003DD348(CpuContext* ctx, byte* ram)
    {
        // Recompiled entry: 003DD348
        if (RuntimeDispatcher.CheckEntry(0x003DD348u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // F0 gets this bit pattern via GPR 1 and scales F12, F13 and F14 into F20, F22 and F23.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        ctx->F[20] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(22));
        ctx->SetFpuBits(23, ctx->GetFpuBits(14));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetFpuBits(22, ctx->GetFpuBits(13));
        // Register 16 keeps the output address from register 4 because the calls below may
        // overwrite register 4.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(25));
        ctx->F[22] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(24));
        ctx->F[23] = Ps2Float.Mul(ctx->F[23], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(21));
        // Register 31 is set to the address after each call so the callee returns into this
        // sequence.
        ctx->SetU64(31, 4051860ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // `sub_0035D7F0` and `sub_0035D600` each take F12 and return in F0; results per input are
        // parked in F21/F20, F25/F24 and F22/F0.
        sub_0035D7F0(ctx, ram);
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4051872ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D600(ctx, ram);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4051884ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
        sub_0035D7F0(ctx, ram);
        ctx->SetFpuBits(25, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4051896ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
        sub_0035D600(ctx, ram);
        ctx->SetFpuBits(24, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4051908ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        sub_0035D7F0(ctx, ram);
        ctx->SetFpuBits(22, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4051920ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        sub_0035D600(ctx, ram);
        ctx->F[3] = Ps2Float.Mul(ctx->F[20], ctx->F[24]);
        // Register 2 returns the output address.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[21], ctx->F[25]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[24]);
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[25]);
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[22]);
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->F[5] = Ps2Float.Mul(ctx->F[21], ctx->F[22]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[22]);
        ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[22]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        // Output at register 16: offset 0 = F21·F24·F0 − F20·F25·F22, 4 = F20·F25·F0 +
        // F21·F24·F22, 8 = F20·F24·F22 − F21·F25·F0, 12 = F20·F24·F0 + F21·F25·F22.
        ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[20]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
