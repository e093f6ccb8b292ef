/*
 * Two routines run guest code as C# over a shared CpuContext and RAM buffer, with register 29 as
 * the stack pointer and 31 as the return address, and each skips its body when
 * RuntimeDispatcher.CheckEntry returns true. sub_003EC570 maps the two floats at the address in
 * register 5 into a range of -1 to 1, using offsets and divisors held in the object at register 4,
 * and returns 0 in register 2 for a point outside that range. For a point inside, it asks
 * sub_004030A0 for two factors and builds a vector from three 16-byte rows of the object. It
 * writes three components of that vector to the address in register 6, scales them to unit length
 * and returns 1. sub_003EC798 sets register 2 and loads two floats from the block at register 6,
 * then jumps on to sub_003EC7A4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_003EC570</summary>
    public static unsafe void sub_003EC570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003EC570u, ctx, ram)) return;
        // Reserves a 160-byte frame: registers 16 and 17 go at +128 and +112 as full 128-bit
        // values, the return address at +96 and float register 20 at +144, and the exit path reads
        // them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        // Register 16 keeps the object pointer from register 4 and register 17 the output pointer
        // from register 6 across the call to sub_004030A0; adding register 0, which reads as zero,
        // is a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 592));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596));
        // The normalized coordinates are (in[0] - obj[592]) / obj[576] and (in[1] - obj[596]) /
        // obj[580]; e.g. in[0]=30, obj[592]=10 and obj[576]=20 give 1.0. Both are kept at sp+0 and
        // sp+4 for later use.
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 576));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 580));
        ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[0]);
        ctx->SetS32(1, -1082130432); // 0xBF800000 (-1.0f)
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[4]);
        // Each bound test is a strict less-than against -1.0 or 1.0, so a coordinate equal to
        // either limit counts as inside; register 2 is zeroed before each early exit so an
        // out-of-range point returns 0.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        var cop1cond1 = ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
        if (!cop1cond1)
        {
            ctx->SetS32(1, 1065353216); // 0x3F800000 (1.0f)
            // Float register 20 is set to 1.0 here and later supplies the numerator of the
            // 1/length factor, which is why the prologue saved it.
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[3]);
            var cop1cond2 = ctx->Cop1Condition;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (cop1cond2) goto L_123028;
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                // This exit restores register 16 itself and jumps past L_123028, so that restore
                // is not repeated; register 2 was already zeroed above.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                goto L_122FF0;
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
            var cop1cond3 = !ctx->Cop1Condition;
            // Register 4 is reloaded with the object pointer before the branch so sub_004030A0
            // receives it as its first argument.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (cop1cond3) goto L_122FAC;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto L_123028;
L_122FAC:
        ctx->SetS32(5, ctx->GetS32(29) + 80);
        // Registers 5 and 6 point at stack slots +80 and +84, and after the call those slots are
        // read as the two factors that scale the normalized x and y; register 31 holds the guest
        // return address that follows the call.
        ctx->SetU64(31, 4113964ul);
        ctx->SetS32(6, ctx->GetS32(29) + 84);
        sub_004030A0(ctx, ram); // jal 0x4030a0
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(2, ctx->GetS32(16) + 224);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->SetS32(3, ctx->GetS32(16) + 240);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(4, ctx->GetS32(16) + 256);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // With sx = x·factor1 and sy = y·factor2, each component i is row224[i]·sx + row240[i]·sy
        // - row256[i] for i from 0 to 3; e.g. row224[0]=2, row240[0]=0, row256[0]=1 and sx=0.5
        // give 0.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        ctx->F[11] = Ps2Float.Mul(ctx->F[11], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256));
        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        ctx->F[10] = Ps2Float.Mul(ctx->F[10], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->F[14] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        // Products and sums are also spilled to slots +32 through +76; only the differences at
        // +16, +20 and +24 are read back below, and component 3 at +28 is not.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(1));
        ctx->F[13] = Ps2Float.Add(ctx->F[4], ctx->F[7]);
        ctx->F[2] = Ps2Float.Add(ctx->F[5], ctx->F[10]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(4));
        ctx->F[1] = Ps2Float.Add(ctx->F[11], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(5));
        ctx->F[3] = Ps2Float.Sub(ctx->F[13], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(11));
        ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(2));
        ctx->F[9] = Ps2Float.Sub(ctx->F[1], ctx->F[9]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(1));
        ctx->F[8] = Ps2Float.Sub(ctx->F[14], ctx->F[8]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(13));
        // The left/right doubleword pair loads the 8 bytes at sp+16 (components 0 and 1) into
        // register 2 even if unaligned, and the matching store pair at register 17 plus the word
        // at +8 copy the first three components to the output.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(3));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        // The length is the square root of the sum of squares of the three stored components; e.g.
        // (3, 0, 4) gives 5.
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // Float register 0 takes the bits of register 0, i.e. 0.0; a zero length skips the scaling
        // so no division by zero happens, and the result is 1 either way.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        var cop1cond4 = ctx->Cop1Condition;
        ctx->SetS32(2, 1);
        if (!cop1cond4)
        {
            // Each component is multiplied by 1.0 / length and written back in place; (3, 0, 4)
            // becomes (0.6, 0, 0.8).
            ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(0));
        }
// Shared exit: restores registers 16 and 17, the return address and float register 20 from the
// frame, pops 160 bytes and hands the return address to RuntimeDispatcher.OnReturn.
L_123028:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
L_122FF0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>sub_003EC798</summary>
    public static unsafe void sub_003EC798(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003EC798u, ctx, ram)) return;
        // Register 2 becomes the address 640 bytes into the block at register 4, and float
        // registers 4 and 5 take the words at offsets 0 and 8 of the block at register 6.
        ctx->SetS32(2, ctx->GetS32(4) + 640);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // A j rather than a jal leaves register 31 unchanged, so sub_003EC7A4 returns straight to
        // this routine's caller.
        sub_003EC7A4(ctx, ram); // j 0x3ec7a4
        return;
    }
}
