/*
 * Emulates a guest routine on the CPU context. It adds two three-float vectors from the structure
 * that register 4 points to and stores the sum on a 64-byte stack frame. It then calls
 * sub_00118348 with the same pointer. Afterwards it reloads that stack vector and takes its cross
 * product with the vector at offset 0x30. It writes the cross product's z to 0x94, and its dot
 * product with the vector at 0x0C, scaled by the float at 0x48, to 0x90.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00118268(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x118268U, ctx, ram))
        {
            return;
        }

        // Register 29 is the stack pointer; adding 0xFFFFFFC0 (-64) opens a 64-byte frame, which
        // the +0x40 before returning releases.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0U));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030U, ctx->GetVec(16));
        // Register 0 reads as zero, so this copies the structure pointer from register 4 into
        // register 16, which keeps it across the call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(16) + 0x00000078);
        ctx->SetS32(3, ctx->GetS32(16) + 0x00000084);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008U));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008U));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004U));
        // Component-wise sum of the floats at 0x78+n and 0x84+n for n = 0, 4, 8; x goes to sp+0, y
        // to sp+4, z to sp+8.
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004U));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000084U));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000078U));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008U, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004U, ctx->GetFpuBits(1));
        // Register 31 is the return address for the call; its old value was saved at sp+0x20 so it
        // can be reloaded afterwards.
        ctx->SetU64(31, 0x001182B4U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        sub_00118348(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(16) + 0x00000030);
        // The stack vector is reloaded from memory rather than reused from float registers, which
        // are not relied on to survive the call.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004U));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008U));
        ctx->SetS32(3, ctx->GetS32(16) + 0x0000000C);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004U));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000030U));
        ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008U));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000U));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000048U));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        // These differences complete a × s, with a at 0x30 and s the stack vector: x = a.y*s.z −
        // a.z*s.y, y = a.z*s.x − a.x*s.z, z = a.x*s.y − a.y*s.x; a=(1,0,0), s=(0,1,0) gives
        // (0,0,1).
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000018U, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014U, ctx->GetFpuBits(2));
        // The dot product of the cross product with the floats at 0x0C, 0x10 and 0x14 is built up
        // from here.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004U));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008U));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        // Only the z component of the cross product is written into the structure.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000094U, ctx->GetFpuBits(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // The dot product is scaled by the float at 0x48 before it is stored at 0x90.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000090U, ctx->GetFpuBits(0));
        // Restores the saved register 16 and releases the frame, then passes the return address in
        // register 31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030U));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000040);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
