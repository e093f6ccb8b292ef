/*
 * Takes three points held in the structure whose address arrives in register 4, derives a unit
 * plane normal from them and builds a 64-byte block that it copies through a pointer stored at
 * offset 0x40 of that structure. The normal is dotted with a reference axis, (0,0,1) or, when a
 * helper's result exceeds a float constant, (0,1,0), and the normalized cross product of normal
 * and axis becomes a second axis. Stack buffers pass these vectors, the negated first point and a
 * sign vector to helper routines in a fixed order. Each helper call is preceded by loading
 * register 31 with a resume address. Saved registers sit at the top of a 0x1a0-byte frame and are
 * restored before control leaves through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003F6A58(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the method leaves before moving the stack pointer or saving
        // any register, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x003F6A58u, ctx, ram)) return;

        // Register 29 is the stack pointer. Offsets 0x00-0x10F hold local vectors and buffers,
        // 0x110-0x170 save register 31 and registers 16 to 21 as 128-bit values, and 0x180-0x190
        // save FPU registers 20 to 22. The same offsets are read back and 0x1a0 added at the end,
        // so both sides must change together.
        ctx->SetS32(29, ctx->GetS32(29)+-0x1a0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x140, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x130, ctx->GetVec(20));
        // Register 0 reads zero, so this copies the structure address into register 19, which this
        // method reads again after the helper calls. Registers 20, 2 and 3 then point at offsets
        // 4, 0x10 and 0x1C: points P0, P1 and P2 of three floats each.
        ctx->SetU64(19, ctx->GetU64(4)+ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x170, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(19)+0x10);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x160, ctx->GetVec(17));
        ctx->SetS32(20, ctx->GetS32(19)+0x4);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x150, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(19)+0x1c);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x120, ctx->GetVec(21));
        // Register 31 must be saved because every helper call below overwrites it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0x110, ctx->GetU64(31));

        // These FPU registers are saved because this method repurposes them: 20 holds a helper
        // result, 21 holds 0.0 and 22 holds 1.0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x190, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x188, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x180, ctx->GetFpuBits(20));
        // Edge e1 = P1 - P0 is formed component by component and parked at sp+0x10..0x18. Loads
        // interleave with subtractions, so each register must be consumed before it is reloaded.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4));

        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+0x10));
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+8));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+8));

        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x14, ctx->GetFpuBits(5));
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+0x1c));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x18, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x10, ctx->GetFpuBits(3));

        // Edge e2 = P2 - P1 goes to sp+0x20..0x28 while e1 x e2 accumulates: x = e1.y*e2.z -
        // e1.z*e2.y in F[5], y = e1.z*e2.x - e1.x*e2.z in F[8], z = e1.x*e2.y - e1.y*e2.x in F[3].
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+8));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+8));
        ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+4));
        ctx->F[9] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x20, ctx->GetFpuBits(0));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[6]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x28, ctx->GetFpuBits(1));

        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x24, ctx->GetFpuBits(2));
        ctx->F[8] = Ps2Float.Sub(ctx->F[8], ctx->F[0]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);

        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[4]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
        // The unnormalized normal is stored at sp+0..8 before its length is known, so it is what
        // remains if normalization is skipped.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x4, ctx->GetFpuBits(8));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[9]);

        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x0, ctx->GetFpuBits(5));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x8, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);

        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // For P0=(0,0,0), P1=(1,0,0) and P2=(1,1,0): e1=(1,0,0), e2=(0,1,0), the cross product is
        // (0,0,1) and its length is 1.
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);

        // Register 0's bits give F[21] = 0.0, used for the zero tests and as the 0.0 written into
        // vectors below.
        ctx->SetFpuBits(21, ctx->GetU32(0));

        // Collinear or repeated points give length 0. The division is then skipped and the normal
        // stays (0,0,0).
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
        if (!ctx->Cop1Condition)
        {

        // 0x3f800000 is the IEEE bit pattern of 1.0f. Scaling each component by 1/length gives the
        // unit normal N at sp+0..8.
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);

        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x8, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x0, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x4, ctx->GetFpuBits(0));

        }

        // F[22] keeps 1.0 for the rest of the method.
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(22, ctx->GetU32(1));

        // Reference axis R overwrites e1 at sp+0x10, first as (0,0,1). Integer register 21,
        // distinct from FPU register 21, records which component is 1 (2 here, 1 on the alternate
        // path). That index later selects the element flipped to -1.
        ctx->SetS32(16, ctx->GetS32(29)+0x10);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x10, ctx->GetFpuBits(21));
        ctx->SetS32(21, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x14, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+0x8, ctx->GetFpuBits(22));

        // F[12] = dot(N, R) is the argument to sub_0035D8E0. Its F[0] result is kept in F[20].
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x10));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x4));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x14));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);

        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x8));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x18));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);

        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);

        // Each call site loads register 31 with its own resume address, as a jump-and-link would.
        ctx->SetU64(31, 0x3f6bccu);
        ctx->F[12] = Ps2Float.Add(ctx->F[1], ctx->F[12]);
        sub_0035D8E0(ctx, ram);

        // The comparison constant is assembled as an upper 16-bit half ORed with a lower half,
        // then moved as bits into F[1].
        ctx->SetS32(1, 0x40430000);
        ctx->SetU64(1, ctx->GetU64(1) | 0x0000000000007a16u);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));

        // When the constant is less than F[20], R is rebuilt as (0,1,0) and the helper runs again.
        // F[5] is read from sp+0x14 on both paths because that branch rewrites sp+0x14.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
        bool notLess = !ctx->Cop1Condition;

        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x14));

        if (!notLess)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x10, ctx->GetFpuBits(21));
        ctx->SetS32(21, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+0x4, ctx->GetFpuBits(22));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x18, ctx->GetFpuBits(21));
        // This dot product omits the z term, which is 0 for R = (0,1,0).
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x10));

        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x14));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);

        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);

        ctx->SetU64(31, 0x3f6c1cu);
        ctx->F[12] = Ps2Float.Add(ctx->F[0], ctx->F[12]);

        sub_0035D8E0(ctx, ram);

        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x14));
        }

        // Axis A = N x R: x = N.y*R.z - N.z*R.y in F[7], y = N.z*R.x - N.x*R.z in F[5], z =
        // N.x*R.y - N.y*R.x in F[2]. It is stored at sp+0x30..0x38 before normalization, as N was.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x18));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x8));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x10));
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[3]);
        ctx->F[5] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x30, ctx->GetFpuBits(7));
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x34, ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x38, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);

        // If N is parallel to R, for example N=(0,0,1) with R=(0,0,1), A has length 0 and stays
        // (0,0,0).
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
        bool isZero = ctx->Cop1Condition;
        ctx->SetS32(17, ctx->GetS32(29)+0x40);

        if (!isZero)
        {
        ctx->F[0] = Ps2Float.Div(ctx->F[22], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x38, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x30, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x34, ctx->GetFpuBits(0));
        }

        // sub_003C7C98 receives the sp+0x40 buffer in register 4, axis A in register 5 and F[20]
        // in F[12].
        ctx->SetS32(18, ctx->GetS32(29)+0x30);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetU64(31, 0x3f6cd0u);
        ctx->SetU64(5, ctx->GetU64(18)+ctx->GetU64(0));
        sub_003C7C98(ctx, ram);

        // -P0 is written to sp+0x80 and passed, with the sp+0x40 buffer, to sub_003DB380.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4));
        ctx->SetS32(16, ctx->GetS32(29)+0x80);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+8));
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+4));
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0));
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x84, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x88, ctx->GetFpuBits(1));
        ctx->SetU64(31, 0x3f6d04u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x80, ctx->GetFpuBits(0));
        sub_003DB380(ctx, ram);

        // 0xbf800000 is -1.0f. sp+0x80 becomes (1,1,1), then the element indexed by register 21,
        // scaled by 4 bytes, becomes -1.0. That gives (1,1,-1) when R was (0,0,1) and (1,-1,1)
        // when R was (0,1,0). The -1.0 store must follow the 1.0 stores because it lands on one of
        // them.
        ctx->SetS32(1, unchecked((int)0xbf800000));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, ((int)ctx->GetU32(21))<<2);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+0x8, ctx->GetFpuBits(22));
        ctx->SetS32(3, ctx->GetS32(16)+ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+0x4, ctx->GetFpuBits(22));

        ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0x80, ctx->GetFpuBits(22));
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetU64(31, 0x3f6d30u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
        sub_003C7DA8(ctx, ram);

        // The same helper runs again with -F[20], writing into a second buffer at sp+0x90.
        ctx->F[12] = Ps2Float.Neg(ctx->F[20]);

        ctx->SetS32(16, ctx->GetS32(29)+0x90);
        ctx->SetU64(5, ctx->GetU64(18)+ctx->GetU64(0));
        ctx->SetU64(31, 0x3f6d44u);
        ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
        sub_003C7C98(ctx, ram);

        // sub_003DBDE0 receives sp+0x90 and P0's address. sub_003DB2C8 then receives an output
        // buffer at sp+0xd0 with sp+0x40 and sp+0x90 as inputs.
        ctx->SetU64(5, ctx->GetU64(20)+ctx->GetU64(0));
        ctx->SetU64(31, 0x3f6d50u);
        ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
        sub_003DBDE0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31, 0x3f6d60u);
        ctx->SetS32(4, ctx->GetS32(29)+0xd0);
        sub_003DB2C8(ctx, ram);

        // The destination is the pointer at offset 0x40 of the structure. The 64 bytes at
        // sp+0xd0..0x10F are copied there in four 128-bit stores, interleaved with register
        // restores that do not touch registers 2, 3, 4 or 29.
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+0x40)));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xd0));

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x170));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x160));

        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xe0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x150));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4)+0x10, ctx->GetVec(3));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x140));

        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xf0));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x130));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4)+0x20, ctx->GetVec(2));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x120));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x100));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0x110));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x190));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x188));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+0x180));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4)+0x30, ctx->GetVec(3));

        // Releases the frame. Register 31 now holds the caller's address reloaded from sp+0x110,
        // which OnReturn receives.
        ctx->SetS32(29, ctx->GetS32(29)+0x1a0);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
