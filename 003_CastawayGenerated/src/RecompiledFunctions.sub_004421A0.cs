/*
 * Scales a pair of floats at the address in register 5 by two integer sizes, at offsets 24 and 28
 * of a structure whose pointer is stored at 4849664 + 1832. It optionally snaps each scaled value
 * to a whole number, then divides it back by the same size. A nonzero register 6 enables snapping
 * of the first float and a nonzero register 7 enables it for the second; if both equal register 0,
 * nothing is written.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    public static unsafe void sub_004421A0(CpuContext* ctx, byte* ram)
{
    // 4465056 is 0x4421A0, this function's own address; when CheckEntry returns true the body is
    // skipped.
    if (CheckEntry(4465056, ctx, ram)) return; // 004421a0
    uint cond0;
    uint cond1;
    cond0 = (ctx->GetU64(6) != ctx->GetU64(0)) ? 1u : 0u; // 004421a8
    ctx->SetS32(2, 4849664);
    cond1 = (ctx->GetU64(7) != ctx->GetU64(0)) ? 1u : 0u;
    if (cond0 != 0 || cond1 != 0) { // 004421c4
        ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(5))); // 004421cc
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 1832u)); // 004421d0
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5) + 4u)); // 004421dc
        ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(3) + 28u)); // 004421e4
        ctx->F[3] = CvtSW((int)ctx->GetFpuBits(3)); // 004421e8
        ctx->SetS32(1, (int)0x3f800000u); // 004421f8
        // 0x3f800000 is 1.0 in IEEE 754 single precision, so F5 and F2 become the reciprocals of
        // the two sizes.
        ctx->SetFpuBits(2, ctx->GetU32(1)); // 004421fc
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(3) + 24u)); // 00442200
        ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1)); // 00442204
        // Example: with 640 at offset 24 and a first float of 0.25, F4 becomes 160.0, and the
        // later multiply by 1/640 returns 0.25 when no snapping applies.
        ctx->F[0] = Mul(ctx->F[0], ctx->F[3]); // 00442214
        ctx->F[4] = Mul(ctx->F[4], ctx->F[1]); // 00442218
        ctx->F[5] = Div(ctx->F[2], ctx->F[1]); // 0044221c
        ctx->F[2] = Div(ctx->F[2], ctx->F[3]); // 00442224
        Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(0)); // 0044222c
        uint cond1a = (ctx->GetU64(6) == ctx->GetU64(0)) ? 1u : 0u; // 00442230
        Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(4)); // 0044223c
        if (cond1a == 0) { // 00442240
            // 0x3f000000 is 0.5, added before the float-to-integer-to-float round trip that leaves
            // a whole-number value.
            ctx->SetS32(1, (int)0x3f000000u); // 00442248
            ctx->SetFpuBits(0, ctx->GetU32(1)); // 0044224c
            ctx->F[0] = Add(ctx->F[4], ctx->F[0]); // 00442250
            ctx->SetFpuBits(1, (uint)CvtWS(ctx->F[0])); // 0044225c
            ctx->SetS32(2, (int)ctx->GetFpuBits(1)); // 00442268
            ctx->SetFpuBits(1, ctx->GetU32(2)); // 0044226c
            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1)); // 00442270
            Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1)); // 00442278
        }
        if (cond1 == 0) { // 00442284
            // Both branches leave F0 holding the first float as now stored, snapped or not.
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5))); // 00442290
        }
        else {
            ctx->SetS32(1, (int)0x3f000000u); // 00442290
            ctx->SetFpuBits(1, ctx->GetU32(1)); // 00442294
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5) + 4u)); // 00442298
            ctx->F[0] = Add(ctx->F[0], ctx->F[1]); // 0044229c
            ctx->SetFpuBits(1, (uint)CvtWS(ctx->F[0])); // 004422a8
            ctx->SetS32(2, (int)ctx->GetFpuBits(1)); // 004422b4
            ctx->SetFpuBits(1, ctx->GetU32(2)); // 004422b8
            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1)); // 004422bc
            Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1)); // 004422c4
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5))); // 004422d0
        }
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(5) + 4u)); // 004422d4
        // F5 and F2 were computed before any write, so these multiplies undo the scaling with the
        // same sizes.
        ctx->F[0] = Mul(ctx->F[0], ctx->F[5]); // 004422dc
        ctx->F[1] = Mul(ctx->F[1], ctx->F[2]); // 004422e0
        Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0)); // 004422e4
        Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1)); // 004422ec
    } // 004422f8
    OnReturn(ctx, ctx->GetU32(31)); // 004422f8
}
}
