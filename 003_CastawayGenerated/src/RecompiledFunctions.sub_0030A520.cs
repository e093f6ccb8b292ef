/*
 * Builds a point from two 3-float positions and places a result in the caller's vector. The
 * positions sit at offsets 172 and 184 of the block whose address is the first word of argument
 * 4's structure. Their XY difference gives a perpendicular vector. That vector and two scaled
 * floats from argument 6 go to sub_003C7C98 and sub_003DBCF0, which share the 64-byte block at the
 * frame base that sub_003DB680 is first given. The negated difference is pushed through that block
 * as a point. Its length-rescaled form, times the float at argument 6 offset 12, is added to
 * argument 6's first three floats. Depending on a float comparison, the point goes through
 * sub_00345978 or straight into argument 5's vector; sub_0030B328 runs when the result register is
 * zero, and sub_0030AF80 always runs before registers are restored.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments follow the MIPS convention held in ctx. Register 4 addresses a structure whose
    /// first word is a further pointer, register 5 addresses three floats that may be overwritten,
    /// and register 6 addresses floats at offsets 0 to 20 that this body only reads. They are
    /// copied into 18, 19 and 17 because the calls below reuse registers 4 to 7, and the original
    /// 16 to 19, f20 to f22 and 31 are saved in the frame.
    /// </summary>
    public static unsafe void sub_0030A520(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped entirely: no frame is pushed and
        // no register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x0030a520u, ctx, ram)) return;
        // 0x0030a520
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        // 0x0030a524
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        // 0x0030a52c
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        // 0x0030a534
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0030a538
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        // 0x0030a53c
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0030a540
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetFpuBits(22));
        // 0x0030a544
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0030a548
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetFpuBits(21));
        // 0x0030a54c
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x0030a550
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        // 0x0030a554
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
        // 0x0030a558
        ctx->SetU64(31, 3188056ul);
        // 0x0030a55c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(20));
        // 0x0030a560
        sub_003DB680(ctx, ram);
        // 0x0030a564
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // 0x0030a568
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        // 0x0030a56c
        ctx->SetS32(3, ctx->GetS32(2) + 184);
        // 0x0030a570
        ctx->SetS32(4, ctx->GetS32(2) + 172);
        // 0x0030a574
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // 0x0030a578
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // 0x0030a57c
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 184u));
        // 0x0030a580
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        // 0x0030a584
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172u));
        // 0x0030a588
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // 0x0030a58c
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        // 0x0030a590
        ctx->F[4] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        // 0x0030a594
        ctx->F[5] = Ps2Float.Neg(ctx->F[2]);
        // 0x0030a598
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
        // 0x0030a59c
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        // 0x0030a5a0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
        // 0x0030a5a4
        ctx->F[3] = Ps2Float.Neg(ctx->F[4]);
        // 0x0030a5a8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
        // 0x0030a5ac
        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // 0x0030a5b0
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        // 0x0030a5b4
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // 0x0030a5b8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0));
        // 0x0030a5bc
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(3));
        // 0x0030a5c0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(5));
        // 0x0030a5c4
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // 0x0030a5c8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(5));
        // 0x0030a5cc
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
        // 0x0030a5d0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(0));
        // 0x0030a5d4
        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
        // 0x0030a5d8
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[21]);
        // 0x0030a5dc
        var bc0 = ctx->Cop1Condition;
        // This reload happens on both paths. With a zero length, f0 keeps the unscaled first
        // component, which is negated dy and then zero as well, since dx and dy must both be zero
        // for the root to be zero.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        // f21 holds the bits of the zero word stored at sp+88, so this branch runs only when dx
        // squared plus dy squared is nonzero. The division below is never reached with a zero
        // divisor.
        if (!bc0)
        {
            // 0x0030a600
            ctx->SetS32(1, 1065353216);
            // The constant reaches the FPU through integer register 1 as raw bits, not as a
            // converted integer.
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // The third component is rewritten with f21, the same zero word it already held,
            // before the scaled X and Y are stored.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
            // The constant's float is divided by the length, and both nonzero components are
            // multiplied by that factor. For dx = 3 and dy = 4 the vector (-4, 3, 0) has length 5,
            // so each component is multiplied by the constant over 5.
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            // f4 still holds dx and f5 holds negated dy from before the branch, so the stored pair
            // keeps the perpendicular direction (-dy, dx).
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // The second component must be stored before f0 is reloaded below, because the later
            // copy to sp+96 reads the vector back from memory.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
            // The first component goes to sp+112, and the join point reloads it into f0 so both
            // paths leave the same register state.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
            // 0x0030a640
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        }
        // 0x0030a650
        ctx->SetS32(16, ctx->GetS32(29) + 112);
        // 0x0030a654
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        // 0x0030a658
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0030a65c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
        // 0x0030a660
        ctx->SetS32(5, ctx->GetS32(29) + 96);
        // 0x0030a664
        ctx->SetS32(1, 1015939072);
        // 0x0030a668
        ctx->SetU64(1, ctx->GetU64(1) | 64054ul);
        // 0x0030a66c
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // 0x0030a670
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // 0x0030a674
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
        // 0x0030a678
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
        // 0x0030a67c
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // 0x0030a680
        ctx->SetU64(31, 3188296ul);
        // The third component completes the copy at sp+96. The call then gets register 4 as the
        // frame base, register 5 as that copy, and f12 as the float at argument 6 offset 20 times
        // f20, whose bits come from the two constants OR-ed together.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
        // 0x0030a684
        sub_003C7C98(ctx, ram);
        // 0x0030a68c
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        // 0x0030a690
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0030a694
        ctx->SetU64(31, 3188312ul);
        // 0x0030a698
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
        // 0x0030a69c
        sub_003DBCF0(ctx, ram);
        // 0x0030a6a0
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        // 0x0030a6a4
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        // 0x0030a6a8
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // 0x0030a6ac
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
        // 0x0030a6b0
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // 0x0030a6b4
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // 0x0030a6b8
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // 0x0030a6bc
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0030a6c0
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        // 0x0030a6c4
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        // 0x0030a6c8
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        // 0x0030a6cc
        ctx->F[8] = Ps2Float.Mul(ctx->F[5], ctx->F[8]);
        // 0x0030a6d0
        ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
        // 0x0030a6d4
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        // 0x0030a6d8
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
        // 0x0030a6dc
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x0030a6e0
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        // 0x0030a6e4
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        // 0x0030a6e8
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        // 0x0030a6ec
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
        // 0x0030a6f0
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        // 0x0030a6f4
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x0030a6f8
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        // 0x0030a6fc
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        // 0x0030a700
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        // 0x0030a704
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
        // 0x0030a708
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        // 0x0030a70c
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        // 0x0030a710
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // 0x0030a714
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        // 0x0030a718
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        // 0x0030a71c
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        // 0x0030a720
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        // 0x0030a72c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
        // 0x0030a730
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(0));
        // 0x0030a734
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
        // 0x0030a738
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
        // The unaligned left/right doubleword pair takes bytes sp+112 to sp+119 into register 2.
        // Together with the word at sp+120, it copies the three transformed floats over the vector
        // at sp+80.
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
        // 0x0030a73c
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        // 0x0030a748
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
        // The same 8 bytes are stored at sp+80 to sp+87, and the word that follows completes the
        // 12-byte copy. The next reads therefore see the transformed point rather than (-dx, -dy,
        // 0).
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
        // 0x0030a74c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(3));
        // 0x0030a750
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        // 0x0030a754
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
        // 0x0030a75c
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // 0x0030a760
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        // 0x0030a764
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // 0x0030a768
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(4));
        // 0x0030a76c
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        // 0x0030a770
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(5));
        // 0x0030a774
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(3));
        // 0x0030a778
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 0x0030a77c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(4));
        // 0x0030a780
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(5));
        // 0x0030a784
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(3));
        // 0x0030a788
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // 0x0030a78c
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // This is again a comparison with the zero word in f21, this time on the 3D length of the
        // transformed point. On the equal path the unscaled copy at sp+128 to sp+136 stays as
        // stored.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
        // 0x0030a794
        if (ctx->Cop1Condition)
        {
            // 0x0030a7b4
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        }
        else
        {
            // 0x0030a7a0
            ctx->SetS32(1, 1065353216);
            // 0x0030a7a4
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // f3, f4 and f5 still hold the point's Z, X and Y, so each is multiplied by the
            // constant over the length computed just above.
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // Z is scaled first into f1, which is then stored at sp+136. f1 is reused for the
            // float at argument 6 offset 12 only after this store.
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // These stores replace the unscaled copy at sp+128 to sp+136, which both branches
            // later read as the direction.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(2));
            // Y is stored last because f0 was both the scale factor and the destination of the
            // final multiply.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
            // 0x0030a7e4
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        }
        // 0x0030a7f0
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        // 0x0030a7f8
        ctx->SetS32(3, 1);
        // 0x0030a7fc
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
        // 0x0030a800
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
        // 0x0030a804
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        // 0x0030a810
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        // 0x0030a814
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        // 0x0030a818
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        // 0x0030a81c
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // 0x0030a820
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // 0x0030a824
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        // 0x0030a828
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        // 0x0030a82c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(3));
        // 0x0030a830
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        // 0x0030a834
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(4));
        // 0x0030a838
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(2));
        // 0x0030a83c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(0));
        // 0x0030a840
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(1));
        // 0x0030a844
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(5));
        // 0x0030a848
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // 0x0030a84c
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 151u);
        // The point at sp+144 to sp+152 (argument 6's first three floats plus the scaled
        // direction) is copied, through register 6 and register 7, to sp+112, which register 16
        // addresses.
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 144u);
        // 0x0030a850
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
        // 0x0030a858
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119u);
        // After this copy, register 16 points at the candidate point that both following branches
        // use.
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112u);
        // 0x0030a85c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(7));
        // 0x0030a860
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440u));
        // 0x0030a864
        var bc1 = ctx->GetU64(2) == ctx->GetU64(3);
        // 0x0030a868
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The word at offset 440 of the structure that register 4 now points to is compared with
        // 1. On equality the float at offset 48 is chosen, otherwise the one at offset 32.
        // Register 5 was cleared just above, so it reads zero unless the call below replaces it.
        if (!bc1)
        {
            // 0x0030a874
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        }
        else
        {
            // 0x0030a878
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
        }
        // 0x0030a87c
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1832u));
        // 0x0030a880
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        // 0x0030a884
        var bc2 = !ctx->Cop1Condition;
        // 0x0030a890
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // This path runs when the chosen float is less than or equal to the float at offset 1832
        // of argument 4. sub_00345978 gets argument 4, the point at sp+112, argument 6 and 1, and
        // its register 2 result becomes register 5 for the zero test below.
        if (!bc2)
        {
            // 0x0030a894
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x0030a898
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x0030a89c
            ctx->SetU64(31, 3188772ul);
            // 0x0030a8a0
            ctx->SetS32(7, 1);
            // 0x0030a8a8
            sub_00345978(ctx, ram);
            // 0x0030a8b0
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            // 0x0030a8c0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 119u);
            // Otherwise the candidate point is copied directly into the three floats at argument
            // 5, and register 5 keeps the zero set earlier.
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 112u);
            // 0x0030a8c4
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            // 0x0030a8cc
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 7u);
            // The unaligned doubleword store writes X and Y to argument 5, and the word at offset
            // 8 then receives Z.
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(19));
            // 0x0030a8d0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(4));
        }
        // 0x0030a8c8
        var bc3 = !(ctx->GetU64(5) == ctx->GetU64(0));
        // 0x0030a8d4
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // This block runs whenever register 5 is zero: always after the direct copy, and after
        // sub_00345978 only if that call returned zero. Its f12 is f22, the float read from
        // argument 5 offset 8 at entry, before either path could overwrite it. Afterwards the word
        // at sp+120 replaces argument 5's third float.
        if (!bc3)
        {
            // 0x0030a8d8
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x0030a8dc
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            // 0x0030a8e0
            ctx->SetU64(31, 3188828ul);
            // 0x0030a8e4
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x0030a8ec
            sub_0030B328(ctx, ram);
            // 0x0030a8f0
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            // 0x0030a8f4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(0));
            // 0x0030a8fc
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        // 0x0030a900
        ctx->SetU64(31, 3188848ul);
        // 0x0030a904
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 0x0030a908
        sub_0030AF80(ctx, ram);
        // 0x0030a90c
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        // 0x0030a910
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        // 0x0030a914
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        // 0x0030a918
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        // 0x0030a91c
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        // 0x0030a920
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u));
        // 0x0030a924
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
        // 0x0030a928
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        // 0x0030a92c
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        // 0x0030a930
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // OnReturn receives register 31 as reloaded from the frame. Every saved vector, FPU and
        // stack register has been restored first, so the caller sees its original values.
        return;
    }
}
