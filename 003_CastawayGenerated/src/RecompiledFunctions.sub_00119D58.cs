/*
 * Computes a three-float vector and writes it to the address passed in register 4. It calls
 * sub_00119C30 to fill a stack buffer, passes the first three floats of that buffer in FPU
 * registers 12 to 14 to sub_003DD348, then calls sub_003DD280 on the same sp+16 buffer. Finally it
 * adds the floats at sp+80..88 to those at sp+32..40 and copies the sums out. Registers 16, 17 and
 * 31 are kept in a 176-byte frame and restored before the return.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00119D58(CpuContext* ctx, byte* ram)
    {
        // A true result from the entry check ends the call before any register or memory is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x119D58, ctx, ram)) return;
        // Register 29 serves as the stack pointer; the frame holds saved 128-bit registers at
        // sp+144 and sp+160 and the return address at sp+128.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        // Adding register 0, which reads as zero, is a plain copy, so register 17 keeps the output
        // address while register 4 is reused for call arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
        // Each call is preceded by setting register 31 to the address that follows it, as a MIPS
        // jump-and-link would.
        ctx->SetU64(31, 0x119D74);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00119C30(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x119D8C);
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        sub_003DD348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x119D98);
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        sub_003DD280(ctx, ram);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        // The sums are taken per component: sp+32 plus sp+80, sp+36 plus sp+84 and sp+40 plus
        // sp+88, stored at sp+112, 116 and 120.
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(0));
        // The left/right pair moves bytes sp+112..119, the first two sums, as one 64-bit value
        // into sp+96..103, and the third sum then goes to sp+104.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 119);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 112);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
        // The staged vector is written through the output address held in register 17.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // Register 31 and the frame are restored before the dispatcher is given the return
        // address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
