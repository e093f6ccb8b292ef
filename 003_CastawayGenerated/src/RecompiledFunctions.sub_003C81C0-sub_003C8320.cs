/*
 * Two routines run MIPS-style code over a CPU context and a flat RAM buffer. Register 29 is the
 * stack pointer and 31 the return address, registers 4–6 and F[12] carry arguments, and register 2
 * carries the value handed back. sub_003C81C0 takes the three-float vectors at registers 5 and 6,
 * passes their dot product to sub_0035D8E0, builds their normalized cross product on the stack,
 * and hands both to sub_003C7C98 with the block at register 4. sub_003C8320 passes both input
 * blocks through sub_003CAFC0 and combines the results through sub_003CB4E0 and sub_003DD280. It
 * then writes into the block at register 4 a position blended between the float triples at offset
 * 48 of the two inputs. Each routine saves registers 16–18, 31 and F[20] in its frame on entry and
 * restores them before returning.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x003C81C0
    public static unsafe void sub_003C81C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the body is skipped and no frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x003C81C0u, ctx, ram)) return;
        // This reserves a 96-byte frame: the axis vector at offsets 0–8, the return address at 16,
        // registers 18, 17 and 16 at 32, 48 and 64, and F[20] at 80.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 48), ctx->GetVec(17));
        // Adding register 0, which reads as zero, is a plain copy. Registers 16, 17 and 18 keep
        // the second, third and first arguments across the calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 80), ctx->GetFpuBits(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 16), ctx->GetU64(31));
        // F[20] keeps the float argument because F[12] is reused for the next call's argument.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 0)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 4)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 4)));
        // With a at register 16 and b at register 17, these lines form the dot product a.x*b.x +
        // a.y*b.y + a.z*b.z from offsets 0, 4 and 8, ending in F[12] as the argument for
        // sub_0035D8E0.
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 8)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 8)));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // Before each call, register 31 is set to the address following that call, the same kind
        // of value these routines hand to OnReturn at their end.
        ctx->SetU64(31, 0x003C8218UL);
        ctx->F[12] = Ps2Float.Add(ctx->F[2], ctx->F[12]);
        sub_0035D8E0(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 0)));
        // The value left in F[0] after sub_0035D8E0 is parked in F[8], because F[0] is reused
        // below.
        ctx->SetFpuBits(8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 4)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 8)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 8)));
        // These lines form the cross product a×b: x = a.y*b.z − a.z*b.y in F[2], y = a.z*b.x −
        // a.x*b.z in F[6], and z = a.x*b.y − a.y*b.x in F[3]. For a=(1,0,0) and b=(0,1,0) this
        // gives (0,0,1).
        ctx->F[7] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 0)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 4)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
        ctx->F[6] = Ps2Float.Sub(ctx->F[1], ctx->F[6]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[7]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
        // The raw cross product goes to frame offsets 0, 4 and 8, and both branches below
        // overwrite all three.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 4), ctx->GetFpuBits(6));
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 8), ctx->GetFpuBits(3));
        // F[1] ends as sqrt(x² + y² + z²), the length of the cross product.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // Moving register 0's bits puts 0.0f in F[4] for the zero test.
        ctx->SetFpuBits(4, ctx->GetU32(0));
        // A length of exactly zero, as with a=(1,0,0) and b=(2,0,0), takes the fallback. Any
        // nonzero length, however small, goes to the division.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[4]);
        if (ctx->Cop1Condition)
        {
            // 1065353216 is the IEEE-754 bit pattern of 1.0f, so the fallback axis is (0, 1, 0).
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 8), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetFpuBits(4));
        }
        else
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // F[0] becomes 1.0/length, and each component is scaled by it to give a unit axis. A
            // cross product of (0,0,2) becomes (0,0,1).
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
        }
        // The float argument for sub_003C7C98 is the saved argument multiplied by the value kept
        // in F[8].
        ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[8]);
        // sub_003C7C98 receives the original first argument and a pointer to the frame's axis, so
        // the axis must already be stored.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003C82ECUL);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003C7C98(ctx, ram);
        // Register 2 returns the original first argument.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // The saved registers come back from the frame before the 96 bytes are released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 80)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x003C8320
    public static unsafe void sub_003C8320(CpuContext* ctx, byte* ram)
    {
        // As above, a true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x003C8320u, ctx, ram)) return;
        // This builds a 240-byte frame: call results at 0 and 16, copied triples at 32 and 48, and
        // work areas from 64 to 156. The return address sits at 160, registers 18, 17 and 16 at
        // 176, 192 and 208, and F[20] at 224.
        ctx->SetS32(29, (ctx->GetS32(29) + -240));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 208), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 176), ctx->GetVec(18));
        // Register 16 keeps the second argument, register 18 the first (the destination block),
        // and register 17 the third.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 192), ctx->GetVec(17));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 224), ctx->GetFpuBits(20));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 160), ctx->GetU64(31));
        // F[20] holds the float argument, which serves later as the blend factor. It is copied
        // back into F[12] ahead of sub_003CB4E0.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetU64(31, 0x003C8350UL);
        // sub_003CAFC0 runs first with frame offset 0 and the second argument, then with offset 16
        // and the third argument.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003CAFC0(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(29) + 16));
        ctx->SetU64(31, 0x003C835CUL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003CAFC0(ctx, ram);
        // Each load-left/load-right pair reads eight bytes without needing eight-byte alignment,
        // and a word load adds offset 56. This copies the second argument's triple at offset 48 to
        // frame offset 32, and the third argument's triple to frame offset 48.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)ctx->GetU32(16) + 55));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)ctx->GetU32(16) + 48));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 56)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)ctx->GetU32(29) + 39));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)ctx->GetU32(29) + 32));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 40), ctx->GetU32(3));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ((uint)ctx->GetU32(17) + 55));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ((uint)ctx->GetU32(17) + 48));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 56)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ((uint)ctx->GetU32(29) + 55));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ((uint)ctx->GetU32(29) + 48));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 56), ctx->GetU32(2));
        // sub_003CB4E0 receives frame offsets 64, 0 and 96 in registers 4, 5 and 6.
        ctx->SetS32(6, (ctx->GetS32(29) + 96));
        ctx->SetS32(4, (ctx->GetS32(29) + 64));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The four words at frame offset 16 are copied to both offset 96 and offset 80 before that
        // call.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 20)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 24)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 28)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 96), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 100), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 104), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 108), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 80), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 84), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 88), ctx->GetFpuBits(2));
        ctx->SetU64(31, 0x003C83D0UL);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 92), ctx->GetFpuBits(3));
        sub_003CB4E0(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(29) + 64));
        ctx->SetU64(31, 0x003C83DCUL);
        // sub_003DD280 then takes the block at offset 64 together with the first argument.
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DD280(ctx, ram);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 32)));
        // Register 2 returns the first argument.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 36)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 48)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 52)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 40)));
        // With A at frame offset 32, B at 48 and t the float argument, these lines compute A + (B
        // − A)·t. For A=(0,0,0), B=(10,20,30) and t=0.25 the result is (2.5, 5, 7.5). t is not
        // clamped, so values outside 0..1 extrapolate.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 56)));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 208)));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 144), ctx->GetFpuBits(0));
        ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 148), ctx->GetFpuBits(1));
        ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 192)));
        ctx->F[20] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 152), ctx->GetFpuBits(2));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 128), ctx->GetFpuBits(6));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 132), ctx->GetFpuBits(7));
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 136), ctx->GetFpuBits(20));
        // The blended triple lands at frame offset 112.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 112), ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 116), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 120), ctx->GetFpuBits(4));
        // Offsets 112–120 are copied to offset 80, replacing the first three words placed there
        // before sub_003CB4E0.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((uint)ctx->GetU32(29) + 119));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((uint)ctx->GetU32(29) + 112));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 120)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((uint)ctx->GetU32(29) + 87));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((uint)ctx->GetU32(29) + 80));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 88), ctx->GetU32(7));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 160)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 80)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 84)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 88)));
        // The blended position is written to offsets 48, 52 and 56 of the first argument's block
        // after sub_003DD280 ran, so it replaces whatever that call left there.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(18) + 48), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(18) + 52), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(18) + 56), ctx->GetFpuBits(2));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 176)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 224)));
        // With the saved registers already restored, the 240-byte frame is released and control
        // leaves through OnReturn.
        ctx->SetS32(29, (ctx->GetS32(29) + 240));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
