/*
 * Three routines read and write fields of a structure whose address arrives in register 4, using
 * fixed byte offsets through Ps2Memory. sub_003EA648 maps the four words at 544–556 to 560–572 by
 * scaling with the words at 0 and 20 and adding the words at 48 and 52. sub_003EA6B8 maps 560–572
 * back to 544–556, and both then pass the same structure to sub_003EA738. sub_003EA4C0 has a
 * callee fill a 64-byte stack buffer, stores FPU arguments and a derived ratio into the structure,
 * calls sub_00402EE0, then copies and rescales that block. Each routine can be skipped by
 * RuntimeDispatcher.CheckEntry and returns through OnReturn with register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure in register 4 and six FPU arguments f12–f17, copies them into f20–f25,
    /// and keeps the structure in register 16 across both calls. The prior contents of f20–f25,
    /// vector registers 16 and 17, and register 31 are saved in a 160-byte frame and restored
    /// before returning.
    /// </summary>
    public static void sub_003EA4C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, so no frame is allocated and
        // nothing is written.
        if (RuntimeDispatcher.CheckEntry(0x003EA4C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(25));
        // Register 0 reads as zero, so this addition only copies the structure address into
        // register 16, which the later lines rely on after each call.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(24));
        ctx->SetFpuBits(25, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(23));
        ctx->SetFpuBits(24, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(22));
        ctx->SetFpuBits(23, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
        ctx->SetFpuBits(22, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, ctx->GetFpuBits(14));
        ctx->SetFpuBits(20, ctx->GetFpuBits(13));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetU64(31, 4105484);
        // The callee receives the frame base as its argument. The four quadwords it leaves at
        // frame offsets 0, 16, 32 and 48 are read back below, so the register saves start at
        // offset 64.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003DC0D8(ctx, ram);
        // Register 17 points at the 64-byte block at offset 352 inside the structure, which
        // receives the stack buffer.
        ctx->SetS32(17, ctx->GetS32(16) + 352);
        // Computes (f13 − f12) / (f14 − f15) into f20 for offset 668. For example, f12=1, f13=3,
        // f14=5 and f15=1 give 2 / 4 = 0.5.
        ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[23]);
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[24]);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // f16 is stored at both 752 and 756, f17 at 760, and offset 652 is cleared with the zero
        // register.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 756u, ctx->GetFpuBits(22));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 760u, ctx->GetFpuBits(25));
        ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[21]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 752u, ctx->GetFpuBits(22));
        // Copies the stack buffer into offsets 352–415: the first quadword is written directly and
        // the rest through register 17.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetVec(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 652u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 668u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, 4105568);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetVec(3));
        // The code after this call assumes registers 16 and 17 still hold the structure and its
        // offset-352 pointer.
        sub_00402EE0(ctx, ram);
        // Copies the 64 bytes at 352 into 480–543, so the scaling below changes only the copy.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 352u));
        ctx->SetS32(4, ctx->GetS32(16) + 480);
        // The two bit patterns loaded into f3 and f4 are the scale factors. They are set before
        // the saved registers come back, and because only f20–f25 are restored, f3 and f4 keep
        // their values.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(5, ctx->GetS32(16) + 496);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 480u, ctx->GetVec(2));
        ctx->SetS32(6, ctx->GetS32(16) + 528);
        ctx->SetS32(1, -1090519040);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 16u));
        // These restores are interleaved with the copy, and none of them touches registers 4–6 or
        // f0–f4, which the scaling uses.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetVec(2));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 32u));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetVec(3));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetVec(2));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        // Each of the four floats at 480–492 is multiplied by f3.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 480u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 480u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(2));
        // Each of the four floats at 496–508 is multiplied by f4.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 496u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetFpuBits(2));
        // Only two words of the last region change: 528 becomes w × f3 + f3, that is (w + 1) × f3,
        // and 532 becomes w × f4 + f3. Offsets 512–527 and 536–543 keep the copied values.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 528u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 528u, ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(1));
        // Releases the 160-byte frame and continues at the return address restored from offset 64.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 560 = [544] × [0] + [48], 564 = [548] × [20] + [52], 568 = [552] × [0] + [48] and 572
    /// = [556] × [20] + [52]. Only register 31 is saved, in a 16-byte frame, around the call.
    /// </summary>
    public static void sub_003EA648(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003EA648u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // f5 holds the word at offset 0 for both multiplications that need it, and is overwritten
        // with the word at 52 only after them, so reordering these lines would change the results.
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 544u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 548u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 552u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 556u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        // With [544]=3, [0]=2 and [48]=10, offset 560 becomes 3 × 2 + 10 = 16.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 560u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 568u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 572u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4105896);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 564u, ctx->GetFpuBits(3));
        // Register 4 is never changed, so sub_003EA738 receives the same structure after all four
        // outputs are written.
        sub_003EA738(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reverses sub_003EA648: 544 = ([560] − [48]) / [0], 548 = ([564] − [52]) / [20], 552 = ([568]
    /// − [48]) / [0] and 556 = ([572] − [52]) / [20]. It then makes the same call to sub_003EA738.
    /// </summary>
    public static void sub_003EA6B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003EA6B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 560u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 564u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 568u));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 572u));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
        // f5 holds the word at 48 for the two subtractions above and is reused for the word at 20
        // only after them.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        // Continuing the earlier example, (16 − 10) / 2 = 3 recovers the original value at 544.
        ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[4]);
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[5]);
        ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 544u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 552u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 556u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4106024);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 548u, ctx->GetFpuBits(3));
        sub_003EA738(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
