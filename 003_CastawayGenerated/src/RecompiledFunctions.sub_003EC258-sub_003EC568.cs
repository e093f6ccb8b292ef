/*
 * Four routines that work on a structure whose address arrives in a0 and is kept in s0. Each one
 * builds a guest stack frame in ram through sp and ends by passing ra to
 * RuntimeDispatcher.OnReturn. sub_003EC258 calls sub_00402F58, then copies 12 bytes from offset
 * 272 to 640. It also stores at 656 the vector (0, 0, -1) multiplied by the 3x3 block of the
 * 16-byte-stride float rows at offset 224. sub_003EC348 and sub_003EC440 extend a point read from
 * a1 with w = 1 and hand it, with offset 288, to sub_003DB168; when the resulting w is above zero
 * they divide by w, apply a per-axis scale (offset 576) and offset (offset 592), write two floats
 * to a2 and return 1 in v0, otherwise 0. sub_003EC440 also writes a third float built from the
 * third component, an extra argument in f12 and 1/w, and sub_003EC568 frees 112 stack bytes and
 * continues in sub_003EC570.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS→C# recompiled functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the structure at a0 only after sub_003EC258's call to sub_00402F58 returns, so it sees
    /// whatever that call leaves there, then fills two 12-byte fields: offset 640 gets a byte copy
    /// of offset 272, and offset 656 gets a transformed vector.
    /// </summary>
    public static void sub_003EC258(CpuContext* ctx, byte* ram)
    {
        // The constant is the method name's address 0x3EC258 in decimal; when CheckEntry returns
        // true the body is skipped and the guest stack is not touched.
        if (RuntimeDispatcher.CheckEntry((uint)4112984, ctx, ram))
        {
            return;
        }

        // Allocates the 80-byte guest frame: s0 at sp+64, ra at sp+48, the input vector at
        // sp+16..24, the result at sp+0..8.
        ctx->SetS32(DecompiledCoreOps.R_sp, ctx->GetS32(DecompiledCoreOps.R_sp) + (-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 64, ctx->GetVec(DecompiledCoreOps.R_s0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 48, ctx->GetU64(DecompiledCoreOps.R_ra));
        // ra is set to 0x3EC26C, the entry plus 20, ahead of the direct call; the caller's ra
        // saved at sp+48 is reloaded afterwards.
        ctx->SetU64(31, 4113004);
        // s0 = a0 + zero, a register move; s0 keeps the structure pointer for the rest of the
        // method because a0 is reused below as a scratch word.
        ctx->SetU64(DecompiledCoreOps.R_s0, ctx->GetU64(DecompiledCoreOps.R_a0) + ctx->GetU64(0));
        sub_00402F58(ctx, ram);
        // The bit pattern 0xBF800000 is -1.0f; it becomes the z component of the vector (0, 0, -1)
        // written at sp+16, sp+20, sp+24.
        ctx->SetS32(DecompiledCoreOps.R_at, -1082130432);
        ctx->SetFpuBits(0, ctx->GetU32(DecompiledCoreOps.R_at));
        ctx->SetS32(DecompiledCoreOps.R_v0, ctx->GetS32(DecompiledCoreOps.R_s0) + 224);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 16, ctx->GetU32(DecompiledCoreOps.R_zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 24, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 20, ctx->GetU32(DecompiledCoreOps.R_zero));
        // The LoadDoubleLeft/Right pair at 279 and 272 assembles the possibly unaligned 8 bytes
        // 272..279 into r3, and a 32-bit read takes 280..283; the matching StoreDoubleLeft/Right
        // and Write32 put those 12 bytes at 640..651. Each half of a pair fills only the bytes on
        // its side of an aligned boundary, so both are needed.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(DecompiledCoreOps.R_s0) + 279);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(DecompiledCoreOps.R_s0) + 272);
        ctx->SetS32(DecompiledCoreOps.R_a0, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_s0) + 280)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(DecompiledCoreOps.R_s0) + 647);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(DecompiledCoreOps.R_s0) + 640);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_s0) + 648, ctx->GetU32(DecompiledCoreOps.R_a0));
        // ra is restored early because nothing below makes a call.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 48));
        // The interleaved loads and products compute, with m[i] the float at s0+224+4*i and (x, y,
        // z) the vector at sp+16: f1 = x*m0+y*m4+z*m8, f3 = x*m1+y*m5+z*m9, f2 = x*m2+y*m6+z*m10.
        // f0 and f4 are each reused for two values, so the order of reads and products must stay
        // as it is.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 8));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 16));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_s0) + 224));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 16));
        ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 24));
        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 20));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 20));
        ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 40));
        ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 32));
        // f0 changes here from m0 to z; its last use as m0 was the product just above.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 24));
        // f4 changes from y to y*m5; its uses as y come before this line.
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[10]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 36));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        // With x = y = 0 and z = -1 the sums reduce to (-m8, -m9, -m10); for example m8..m10 = (2,
        // 0.5, 1) gives (-2, -0.5, -1), stored as f1, f3, f2 at sp+0, sp+4, sp+8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 8, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 4, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 32, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 36, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 40, ctx->GetFpuBits(2));
        // The same unaligned 8-byte-plus-word pattern moves the 12-byte result from sp+0 to
        // s0+656..667.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(DecompiledCoreOps.R_sp) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(DecompiledCoreOps.R_sp));
        ctx->SetS32(DecompiledCoreOps.R_v1, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 8)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(DecompiledCoreOps.R_s0) + 663);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(DecompiledCoreOps.R_s0) + 656);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_s0) + 664, ctx->GetU32(DecompiledCoreOps.R_v1));
        // Restores all 128 bits of s0 from sp+64, then pops the 80-byte frame before OnReturn
        // receives ra.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 64));
        ctx->SetS32(DecompiledCoreOps.R_sp, ctx->GetS32(DecompiledCoreOps.R_sp) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(DecompiledCoreOps.R_ra));
    }
    /// <summary>
    /// Reads three floats at a1, appends w = 1, and calls sub_003DB168 with a0 = sp+32, a1 =
    /// s0+288, a2 = sp+16, then uses the four floats found at sp+32..44. Returns 1 in v0 after
    /// writing two floats to the buffer at the incoming a2, or 0 without writing when w is not
    /// greater than zero.
    /// </summary>
    public static void sub_003EC348(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)4113224, ctx, ram))
        {
            return;
        }

        // 112-byte frame: s0 at sp+80, s1 at sp+64, ra at sp+48, f20 at sp+96, input at sp+16..28,
        // call result at sp+32..44, and a copy of that result at sp+0..12 that the loop reads.
        ctx->SetS32(DecompiledCoreOps.R_sp, ctx->GetS32(DecompiledCoreOps.R_sp) + (-112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 80, ctx->GetVec(DecompiledCoreOps.R_s0));
        ctx->SetS32(DecompiledCoreOps.R_v0, ctx->GetS32(DecompiledCoreOps.R_sp) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 64, ctx->GetVec(DecompiledCoreOps.R_s1));
        ctx->SetU64(DecompiledCoreOps.R_s0, ctx->GetU64(DecompiledCoreOps.R_a0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 96, ctx->GetFpuBits(20));
        // s1 keeps the output pointer from a2, because a2 is rewritten just below to point at the
        // input vector.
        ctx->SetU64(DecompiledCoreOps.R_s1, ctx->GetU64(DecompiledCoreOps.R_a2) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 48, ctx->GetU64(DecompiledCoreOps.R_ra));
        ctx->SetU64(DecompiledCoreOps.R_a2, ctx->GetU64(DecompiledCoreOps.R_v0) + ctx->GetU64(0));
        // 0x3F800000 is 1.0f; f20 serves as the w component of the input and later as the dividend
        // for 1/w, its caller value being saved at sp+96 first.
        ctx->SetS32(DecompiledCoreOps.R_at, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(DecompiledCoreOps.R_at));
        ctx->SetS32(DecompiledCoreOps.R_a0, ctx->GetS32(DecompiledCoreOps.R_sp) + 32);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a1) + 8));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a1)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a1) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 16, ctx->GetFpuBits(0));
        ctx->SetS32(DecompiledCoreOps.R_a1, ctx->GetS32(DecompiledCoreOps.R_s0) + 288);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 20, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 24, ctx->GetFpuBits(2));
        // ra = 0x3EC39C, the address that follows the call.
        ctx->SetU64(31, 4113308);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 12, ctx->GetFpuBits(20));
        sub_003DB168(ctx, ram);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 44));
        ctx->SetFpuBits(0, ctx->GetU32(DecompiledCoreOps.R_zero));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 32));
        // Cop1Condition holds only when 0 < w, with w the fourth float at sp+44; branchTaken244 is
        // its negation and selects the v0 = 0 path.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 36));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 40));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 4, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 8, ctx->GetFpuBits(0));
        bool branchTaken244 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 12, ctx->GetFpuBits(3));
        if (!branchTaken244)
        {
            // f3 = 1/w; for example w = 2 gives 0.5.
            ctx->F[3] = Ps2Float.Div(ctx->F[20], ctx->F[3]);
            ctx->SetU64(DecompiledCoreOps.R_a2, ctx->GetU64(DecompiledCoreOps.R_s1) + ctx->GetU64(0));
            ctx->SetS32(DecompiledCoreOps.R_v1, ctx->GetS32(DecompiledCoreOps.R_s0) + 576);
            ctx->SetS32(DecompiledCoreOps.R_a0, ctx->GetS32(DecompiledCoreOps.R_s0) + 592);
            ctx->SetU64(DecompiledCoreOps.R_v0, ctx->GetU64(DecompiledCoreOps.R_sp) + ctx->GetU64(0));
            ctx->SetS32(DecompiledCoreOps.R_a1, 1);
            // a1 starts at 1 and is decremented before the test, so the loop runs exactly twice (0
            // continues, -1 stops), writing out[i] = v[i] * (1/w) * scale[i] + offset[i] for i =
            // 0, 1 with v at sp+0, scale at s0+576 and offset at s0+592. Example: v0 = 4, w = 2,
            // scale 100, offset 10 gives 4*0.5*100+10 = 210.
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0)));
                ctx->SetS32(DecompiledCoreOps.R_a1, ctx->GetS32(DecompiledCoreOps.R_a1) + (-1));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v1)));
                ctx->SetS32(DecompiledCoreOps.R_v0, ctx->GetS32(DecompiledCoreOps.R_v0) + 4);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a0)));
                ctx->SetS32(DecompiledCoreOps.R_a0, ctx->GetS32(DecompiledCoreOps.R_a0) + 4);
                ctx->SetS32(DecompiledCoreOps.R_v1, ctx->GetS32(DecompiledCoreOps.R_v1) + 4);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a2), ctx->GetFpuBits(0));
                ctx->SetS32(DecompiledCoreOps.R_a2, ctx->GetS32(DecompiledCoreOps.R_a2) + 4);
            } while (ctx->GetS64(DecompiledCoreOps.R_a1) >= 0);
            // v0 = 1 reports that the buffer at s1 was written.
            ctx->SetS32(DecompiledCoreOps.R_v0, 1);
        }
        else
        {
            // v0 = zero + zero = 0; the output buffer is left unchanged.
            ctx->SetU64(DecompiledCoreOps.R_v0, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores s0, s1, ra and f20 from the frame, then pops 112 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 48));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 96));
        ctx->SetS32(DecompiledCoreOps.R_sp, ctx->GetS32(DecompiledCoreOps.R_sp) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(DecompiledCoreOps.R_ra));
    }
    /// <summary>
    /// Same flow as sub_003EC348 with one extra float argument taken from f12; on success it also
    /// writes a third float at output+8.
    /// </summary>
    public static void sub_003EC440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)4113472, ctx, ram))
        {
            return;
        }

        ctx->SetS32(DecompiledCoreOps.R_sp, ctx->GetS32(DecompiledCoreOps.R_sp) + (-112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 80, ctx->GetVec(DecompiledCoreOps.R_s0));
        ctx->SetS32(DecompiledCoreOps.R_v0, ctx->GetS32(DecompiledCoreOps.R_sp) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 64, ctx->GetVec(DecompiledCoreOps.R_s1));
        ctx->SetU64(DecompiledCoreOps.R_s0, ctx->GetU64(DecompiledCoreOps.R_a0) + ctx->GetU64(0));
        // f21 and f20 are saved at sp+104 and sp+96 and restored at the end, because this method
        // overwrites both.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 104, ctx->GetFpuBits(21));
        ctx->SetU64(DecompiledCoreOps.R_s1, ctx->GetU64(DecompiledCoreOps.R_a2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 96, ctx->GetFpuBits(20));
        // The incoming f12 is copied to f21 and carried in f21 from here on, because f12 itself is
        // overwritten with 1/w later.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 48, ctx->GetU64(DecompiledCoreOps.R_ra));
        ctx->SetU64(DecompiledCoreOps.R_a2, ctx->GetU64(DecompiledCoreOps.R_v0) + ctx->GetU64(0));
        ctx->SetS32(DecompiledCoreOps.R_at, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(DecompiledCoreOps.R_at));
        ctx->SetS32(DecompiledCoreOps.R_a0, ctx->GetS32(DecompiledCoreOps.R_sp) + 32);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a1) + 8));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a1)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a1) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 16, ctx->GetFpuBits(0));
        ctx->SetS32(DecompiledCoreOps.R_a1, ctx->GetS32(DecompiledCoreOps.R_s0) + 288);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 20, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 24, ctx->GetFpuBits(2));
        // ra = 0x3EC49C, the address that follows the call.
        ctx->SetU64(31, 4113564);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0) + 12, ctx->GetFpuBits(20));
        sub_003DB168(ctx, ram);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 44));
        ctx->SetFpuBits(0, ctx->GetU32(DecompiledCoreOps.R_zero));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 32));
        // Same test as in sub_003EC348: only w > 0 leads to any writes to the output.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 36));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 40));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 4, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 8, ctx->GetFpuBits(0));
        bool branchTaken493 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 12, ctx->GetFpuBits(3));
        if (!branchTaken493)
        {
            // 1/w goes to f12 rather than f3 here, since it is used both in the loop and for the
            // third output.
            ctx->F[12] = Ps2Float.Div(ctx->F[20], ctx->F[3]);
            ctx->SetS32(DecompiledCoreOps.R_a1, ctx->GetS32(DecompiledCoreOps.R_s0) + 576);
            ctx->SetU64(DecompiledCoreOps.R_v1, ctx->GetU64(DecompiledCoreOps.R_s1) + ctx->GetU64(0));
            ctx->SetS32(DecompiledCoreOps.R_a0, ctx->GetS32(DecompiledCoreOps.R_s0) + 592);
            ctx->SetU64(DecompiledCoreOps.R_v0, ctx->GetU64(DecompiledCoreOps.R_sp) + ctx->GetU64(0));
            // Register roles differ from sub_003EC348 (a1 is the scale pointer, v1 the output, a2
            // the counter), but the loop is the same two-pass out[i] = v[i] * (1/w) * scale[i] +
            // offset[i].
            ctx->SetS32(DecompiledCoreOps.R_a2, 1);
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v0)));
                ctx->SetS32(DecompiledCoreOps.R_a2, ctx->GetS32(DecompiledCoreOps.R_a2) + (-1));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a1)));
                ctx->SetS32(DecompiledCoreOps.R_v0, ctx->GetS32(DecompiledCoreOps.R_v0) + 4);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_a0)));
                ctx->SetS32(DecompiledCoreOps.R_a0, ctx->GetS32(DecompiledCoreOps.R_a0) + 4);
                ctx->SetS32(DecompiledCoreOps.R_a1, ctx->GetS32(DecompiledCoreOps.R_a1) + 4);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_v1), ctx->GetFpuBits(0));
                ctx->SetS32(DecompiledCoreOps.R_v1, ctx->GetS32(DecompiledCoreOps.R_v1) + 4);
            } while (ctx->GetS64(DecompiledCoreOps.R_a2) >= 0);
            // Third output = ((z + f21) * (1/w)) * 0.5 + 0.5 with z from sp+8; 0x3F000000 is 0.5f.
            // Example: z = 1, f21 = 1, w = 4 gives 2*0.25*0.5+0.5 = 0.75.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 8));
            ctx->SetS32(DecompiledCoreOps.R_v0, 1);
            ctx->SetS32(DecompiledCoreOps.R_at, 1056964608);
            ctx->SetFpuBits(1, ctx->GetU32(DecompiledCoreOps.R_at));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_s1) + 8, ctx->GetFpuBits(0));
        }
        else
        {
            // v0 = 0 and nothing is written to the output.
            ctx->SetU64(DecompiledCoreOps.R_v0, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restore and pop as in sub_003EC348, plus f21 from sp+104.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 48));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 104));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(DecompiledCoreOps.R_sp) + 96));
        ctx->SetS32(DecompiledCoreOps.R_sp, ctx->GetS32(DecompiledCoreOps.R_sp) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(DecompiledCoreOps.R_ra));
    }
    /// <summary>
    /// Frees 112 bytes of guest stack, then continues directly in sub_003EC570, eight bytes further
    /// on; it makes no OnReturn call of its own.
    /// </summary>
    public static void sub_003EC568(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)4113768, ctx, ram))
        {
            return;
        }

        ctx->SetS32(DecompiledCoreOps.R_sp, ctx->GetS32(DecompiledCoreOps.R_sp) + 112);
        // ra is not set before this call, unlike the direct calls in the other methods, so the ra
        // this method was entered with is still in place when sub_003EC570 runs.
        sub_003EC570(ctx, ram);
    }
}
