/*
 * Updates the record whose address arrives in register 4 (the target) from the record in register
 * 5 (the source), using the float argument in register 12 as a scale. It ORs the source's word at
 * offset 60 into the target's, then calls sub_003DD458 with a stack buffer. The four floats read
 * back from that buffer multiply the target's four floats at offset 0 as a Hamilton quaternion
 * product, which replaces them. Next, the target's three floats at offset 16 gain the scaled
 * source floats at offset 16. Last, the target's three floats at offset 28 move toward their
 * element-wise product with the source's by the same scale.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the emulated registers in ctx and guest memory in ram. Results land in target
    /// memory, not in a return value, and control leaves through OnReturn.
    /// </summary>
    public static unsafe void sub_003F0148(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry((uint)4129096u, ctx, ram))
        {
            return;
        }
        // Opens a 144-byte frame. Registers 16 and 17 are saved as 128-bit values at sp+112 and
        // sp+96, register 31 at sp+80 and float 20 at sp+128. Each is reloaded from the same slot
        // before sp is raised again.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        // Registers 16 and 17 keep the target and source addresses for the rest of the function,
        // because 4 and 5 are reused as the call argument and as scratch.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetFpuBits(20));
        // The frame base is the argument to sub_003DD458; the floats at sp+0..12 are read back
        // after the call.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The scale is copied into float 20 so it is still at hand after the call.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // The source's word at offset 60 is ORed into the target's before the call; for example,
        // 0x1 and 0x4 leave 0x5 at target+60.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 60u)));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        // Register 31 holds the return address for the call to sub_003DD458.
        ctx->SetU64(31, 4129152L);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 60u), ctx->GetU32(2));
        sub_003DD458(ctx, ram);
        // Operand q = (x,y,z,w) is loaded from sp+0, +4, +8, +12 into floats 11, 12, 8, 10.
        // Operand p comes from target+0..12 into floats 0, 2, 5, 9.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
        // Registers 4, 3, 2 and 5 are set to source+16, target+16, target+28 and source+28 for the
        // later vector steps.
        ctx->SetS32(4, ctx->GetS32(17) + 16);
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(3, ctx->GetS32(16) + 16);
        ctx->F[4] = Neg(ctx->F[12])
        ;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->F[3] = Neg(ctx->F[11])
        ;
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12u)));
        ctx->SetS32(2, ctx->GetS32(16) + 28);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
        // The interleaved terms sum to q×p with q on the left: x'=w·px+x·pw+y·pz−z·py,
        // y'=w·py+y·pw+z·px−x·pz, z'=w·pz+z·pw+x·py−y·px, w'=w·pw−x·px−y·py−z·pz. The results end
        // in floats 1, 0, 4, 3. For example, q=(0,0,0,1) leaves p unchanged.
        ctx->F[13] = Mul(ctx->F[12], ctx->F[2])
        ;
        ctx->F[6] = Mul(ctx->F[10], ctx->F[2])
        ;
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
        ctx->F[7] = Mul(ctx->F[8], ctx->F[2])
        ;
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
        ctx->F[1] = Mul(ctx->F[10], ctx->F[0])
        ;
        ctx->SetS32(5, ctx->GetS32(17) + 28);
        ctx->F[3] = Mul(ctx->F[3], ctx->F[0])
        ;
        ctx->F[4] = Mul(ctx->F[4], ctx->F[0])
        ;
        ctx->F[2] = Mul(ctx->F[11], ctx->F[2])
        ;
        ctx->F[0] = Mul(ctx->F[8], ctx->F[0])
        ;
        ctx->F[1] = Sub(ctx->F[1], ctx->F[7])
        ;
        ctx->F[4] = Add(ctx->F[4], ctx->F[2])
        ;
        ctx->F[0] = Add(ctx->F[0], ctx->F[6])
        ;
        ctx->F[7] = Mul(ctx->F[8], ctx->F[5])
        ;
        ctx->F[2] = Mul(ctx->F[12], ctx->F[5])
        ;
        ctx->F[6] = Mul(ctx->F[11], ctx->F[5])
        ;
        ctx->F[5] = Mul(ctx->F[10], ctx->F[5])
        ;
        ctx->F[3] = Sub(ctx->F[3], ctx->F[13])
        ;
        ctx->F[1] = Add(ctx->F[1], ctx->F[2])
        ;
        ctx->F[0] = Sub(ctx->F[0], ctx->F[6])
        ;
        ctx->F[4] = Add(ctx->F[4], ctx->F[5])
        ;
        ctx->F[3] = Sub(ctx->F[3], ctx->F[7])
        ;
        ctx->F[10] = Mul(ctx->F[10], ctx->F[9])
        ;
        ctx->F[11] = Mul(ctx->F[11], ctx->F[9])
        ;
        ctx->F[12] = Mul(ctx->F[12], ctx->F[9])
        ;
        ctx->F[8] = Mul(ctx->F[8], ctx->F[9])
        ;
        ctx->F[1] = Add(ctx->F[1], ctx->F[11])
        ;
        ctx->F[0] = Add(ctx->F[0], ctx->F[12])
        ;
        ctx->F[4] = Add(ctx->F[4], ctx->F[8])
        ;
        ctx->F[3] = Add(ctx->F[3], ctx->F[10])
        ;
        // The product is staged at sp+16..28 and then copied into target+0..15 as two 8-byte
        // halves. The copy uses left/right load and store pairs, so the addresses need not be
        // 8-byte aligned.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28u), ctx->GetFpuBits(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 31u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 15u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 8u));
        // Each component of target+16..24 gains scale × the matching source component. With scale
        // 0.5, source (2,4,6) and target (1,1,1), the result is (2,3,4). The scaled values go to
        // sp+16..24, over the staged product that was already copied.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
        ctx->F[0] = Mul(ctx->F[20], ctx->F[0])
        ;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
        ctx->F[2] = Mul(ctx->F[20], ctx->F[2])
        ;
        ctx->F[3] = Mul(ctx->F[20], ctx->F[3])
        ;
        ctx->F[1] = Add(ctx->F[1], ctx->F[0])
        ;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
        ctx->F[0] = Add(ctx->F[0], ctx->F[3])
        ;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4u), ctx->GetFpuBits(0));
        // The scaled third component is read back from the stack, because float 2 now holds the
        // target's value.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24u)));
        ctx->F[2] = Add(ctx->F[2], ctx->F[1])
        ;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8u), ctx->GetFpuBits(2));
        // For the floats at offset 28, each target value t with source value s becomes t +
        // scale·(t·s − t). Scale 0 keeps t and scale 1 gives t·s. With t=2, s=3 and scale 0.5, the
        // result is 2 + 0.5·(6−2) = 4.
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28u)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
        ctx->F[0] = Mul(ctx->F[6], ctx->F[0])
        ;
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
        ctx->F[2] = Mul(ctx->F[2], ctx->F[3])
        ;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
        ctx->F[1] = Mul(ctx->F[1], ctx->F[4])
        ;
        // Register 17 and, below, register 31 are restored here because neither is used again
        // before the return.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->F[0] = Sub(ctx->F[0], ctx->F[6])
        ;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetFpuBits(1));
        ctx->F[5] = Mul(ctx->F[0], ctx->F[20])
        ;
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
        ctx->F[2] = Sub(ctx->F[2], ctx->F[3])
        ;
        // The differences and their scaled forms are also stored at sp+48..72, but only the sums
        // at sp+32..40 are copied into the target.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
        ctx->F[1] = Sub(ctx->F[1], ctx->F[4])
        ;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetFpuBits(5));
        ctx->F[6] = Add(ctx->F[6], ctx->F[5])
        ;
        ctx->F[3] = Mul(ctx->F[2], ctx->F[20])
        ;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), ctx->GetFpuBits(2));
        // Float 20 is overwritten here after its last use as the scale, so its saved value must be
        // reloaded from sp+128 below.
        ctx->F[20] = Mul(ctx->F[1], ctx->F[20])
        ;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52u), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56u), ctx->GetFpuBits(20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
        ctx->F[0] = Add(ctx->F[0], ctx->F[20])
        ;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetFpuBits(6));
        ctx->F[1] = Add(ctx->F[1], ctx->F[3])
        ;
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetFpuBits(1));
        // The three results go back to target+28..36: the first two as one unaligned doubleword
        // and the third as a word.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 39u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 32u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 35u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 28u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36u), ctx->GetU32(3));
        // Register 16 is restored last because it addresses the target until the final store. The
        // frame is then released and control returns to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
