/*
 * Recompiled routine for emulated address 0x00310FE8 that takes an object pointer in a0, keeps it
 * in s5, and branches on whether the word at s5+596 is zero. When it is zero, it calls
 * sub_003ED7E8 on the block at s5+384 and, if that returns nonzero, calls sub_004037B0 on the same
 * block. Otherwise it builds three three-word vectors in its frame at sp+64, sp+80 and sp+96
 * through sub_003EDC78, sub_003EED48 and sub_003C7E70. It may rework those vectors with six
 * sub_00342F68 calls against the blocks at s5+256 and s5+320, then hands them to sub_0030CD68. It
 * may finish by calling sub_00310820 with a range-checked float, and all data moves through the
 * CpuContext registers and emulated RAM inside a 368-byte stack frame.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
	 /// <summary>
	 /// The caller's a0 is the object pointer used for the whole routine, and ra on entry is the
	 /// address handed to OnReturn at the end.
	 /// </summary>
	 public static unsafe void sub_00310FE8(Castaway.Core.CpuContext* ctx, byte* ram)
	 {
        // 3215336 is 0x00310FE8, the address in the method name. If CheckEntry returns true, the
        // routine leaves before sp or any saved register is touched, so no epilogue is needed on
        // that path.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3215336u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -368);	// sp -= 368
        // Frame layout: s0–s7 and fp are saved as full 128-bit values at sp+208..351, ra as 64
        // bits at sp+192, and the f20 bits at sp+352. The epilogue reads back exactly these
        // offsets, so any change here must be mirrored there. s5 is spilled before the step below
        // that overwrites it.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 256u, (*ctx).GetVec(21));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 336u, (*ctx).GetVec(16));
        (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));	// s5 = a0
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 320u, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 304u, (*ctx).GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 288u, (*ctx).GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 272u, (*ctx).GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 240u, (*ctx).GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 224u, (*ctx).GetVec(23));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208u, (*ctx).GetVec(30));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetU64(31));
        // f20 is preserved because the owner path loads it with a constant bit pattern and keeps
        // it live across several calls.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 352u, (*ctx).GetFpuBits(20));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 596u));	// v0 = [s5 + 596]
        // The zero test is captured before v0 is reused for the 0x00510000 base, matching a branch
        // delay slot. Moving the comparison below the next line would test the base address
        // instead of the word at s5+596.
        var noOwner = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5308416);	// v0 = 0x00510000
        if (!noOwner)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 19504u));	// v1 = [v0 + 19504]
            // v1 is the word at 0x00510000+19504 = 0x00514C30, and the test is again taken before
            // v0 is rewritten. Both arms set s7 = s5+384 and store one word at s7+92. That word is
            // either the float at offset 152 of the structure whose address sits at
            // 0x00510000-22912 = 0x0050A680, or the bit pattern 0x3F800000.
            var noSetting = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5308416);	// v0 = 0x00510000
            if (!noSetting)
            {
                (*ctx).SetS32(4, (*ctx).GetS32(21) + 384);
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) - 22912u));	// v1 = [v0 - 22912]
                (*ctx).SetU64(23, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 152u));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 92u, (*ctx).GetFpuBits(0));
            }
            else
            {
                (*ctx).SetS32(1, 1065353216);	// at = 0x3F800000
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));	// $f0 = { at.f32, 0, 0, 0 }
                (*ctx).SetS32(2, (*ctx).GetS32(21) + 384);
                (*ctx).SetU64(23, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 92u, (*ctx).GetFpuBits(0));
            }
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3215468ul);
            (*ctx).SetS32(5, (*ctx).GetS32(21) + 128);
            // a0 is the frame base sp and a1 is s5+128. The same sp is passed again as a1 to
            // sub_003EED48 below. ra = 3215468 is 0x00310FE8+132, an address inside this routine.
            global::Castaway.Generated.RecompiledFunctions.sub_0011D0B8(ctx, ram);
            (*ctx).SetS32(1, 1065353216);	// at = 0x3F800000
            (*ctx).SetFpuBits(20, (*ctx).GetU32(1));	// $f20 = { at.f32, 0, 0, 0 }
            (*ctx).SetS32(22, (*ctx).GetS32(29) + 64);
            (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            // From here on f20 holds the bit pattern 0x3F800000 and is not reloaded. It fills the
            // three words at s6 = sp+64 (offsets 8, 4 and 0). sub_003EDC78 is then called with a0
            // = s7, a1 = a2 = 0 and a3 = s6.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22) + 8u, (*ctx).GetFpuBits(20));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22) + 4u, (*ctx).GetFpuBits(20));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetFpuBits(20));
            (*ctx).SetU64(31, 3215512ul);
            (*ctx).SetU64(7, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            global::Castaway.Generated.RecompiledFunctions.sub_003EDC78(ctx, ram);
            (*ctx).SetS32(2, 4849664);	// v0 = 0x004A0000
            (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) - 584u));	// a2 = [v0 - 584]
            (*ctx).SetU64(31, 3215532ul);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // a2 is the word at 0x004A0000-584 = 0x0049FDB8. a0 is s7 again and a1 is the frame
            // base sp.
            global::Castaway.Generated.RecompiledFunctions.sub_003EED48(ctx, ram);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 24u));	// a0 = [s7 + 24]
            // The word at s7+24 serves both as the zero test and, when nonzero, as the a0 for
            // sub_003C7E70. v0 = sp+96 is set after the test, so it does not affect the outcome.
            var noHandle = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(29) + 96);
            if (!noHandle)
            {
                (*ctx).SetS32(30, (*ctx).GetS32(29) + 80);
                // sp+96 is stored at sp+176 because a3 may be clobbered by the calls that follow,
                // and sub_0030CD68 later takes its a3 from this slot. sub_003C7E70 receives the
                // three frame vectors as a1 = s6 = sp+64, a2 = fp = sp+80 and a3 = sp+96.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetU32(2));
                (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3215568ul);
                (*ctx).SetU64(6, (*ctx).GetU64(30) + (*ctx).GetU64(0));
                global::Castaway.Generated.RecompiledFunctions.sub_003C7E70(ctx, ram);
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 696u));	// v0 = [s5 + 696]
                var noBasis = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                // The basis step runs only when the word at s5+696 is nonzero. It widens the
                // vectors at sp+64, sp+80 and sp+96 into 16-byte rows at sp+112, sp+128 and sp+144
                // (held in s0, s1 and s4), each with a fourth word added. It transforms the rows
                // in place, then copies their first three words back over the original vectors. s2
                // = s5+256 and s3 = s5+320 are the two blocks used by the transforms.
                if (!noBasis)
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(29) + 112);
                    (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68u));
                    (*ctx).SetS32(17, (*ctx).GetS32(29) + 128);
                    (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 72u));
                    (*ctx).SetS32(20, (*ctx).GetS32(29) + 144);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetFpuBits(0));
                    (*ctx).SetS32(18, (*ctx).GetS32(21) + 256);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116u, (*ctx).GetFpuBits(1));
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 160);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120u, (*ctx).GetFpuBits(2));
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetFpuBits(20));
                    (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetS32(19, (*ctx).GetS32(21) + 320);
                    (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80u));
                    (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 84u));
                    (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 88u));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetFpuBits(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132u, (*ctx).GetFpuBits(1));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136u, (*ctx).GetFpuBits(2));
                    // Row 1 gets the f20 bit pattern as its fourth word, just as row 0 did through
                    // s0+12.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetFpuBits(20));
                    (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 96u));
                    (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 100u));
                    (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 104u));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetFpuBits(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 148u, (*ctx).GetFpuBits(1));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 152u, (*ctx).GetFpuBits(2));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 12u, (*ctx).GetFpuBits(20));
                    (*ctx).SetU64(31, 3215700ul);
                    // The zero register is stored after the f20 store to the same address sp+156,
                    // and the later store wins. Row 2 therefore enters the transforms with 0 as
                    // its fourth word, unlike rows 0 and 1.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 156u, (*ctx).GetU32(0));
                    // Each row gets two sub_00342F68 calls, with a0 = sp+160 as a 16-byte result
                    // area and a1 = the row. The first call uses a2 = s5+256, and its result is
                    // copied back into the row with the first word negated by Ps2Float.Neg. The
                    // second call uses a2 = s5+320, and its result is copied back unchanged. Row 0
                    // is finished before row 1, and row 1 before row 2.
                    global::Castaway.Generated.RecompiledFunctions.sub_00342F68(ctx, ram);
                    (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 160u));
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 160);
                    (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 164u));
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).F[0] = Castaway.Core.Ps2Float.Neg((*ctx).F[0]);
                    (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 168u));
                    (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 172u));
                    (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    // The four result words are loaded into f0, f3, f1 and f2 in an order
                    // interleaved with argument setup. The stores put them back as words 0..3 of
                    // row 0, so only the first component changes sign.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116u, (*ctx).GetFpuBits(3));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120u, (*ctx).GetFpuBits(1));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 124u, (*ctx).GetFpuBits(2));
                    (*ctx).SetU64(31, 3215752ul);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetFpuBits(0));
                    // Second pass over row 0, against s3 = s5+320. The stores that follow copy
                    // sp+160..172 into row 0 with no negation.
                    global::Castaway.Generated.RecompiledFunctions.sub_00342F68(ctx, ram);
                    (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 160u));
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 160);
                    (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 164u));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 168u));
                    (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 172u));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetFpuBits(3));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116u, (*ctx).GetFpuBits(2));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120u, (*ctx).GetFpuBits(1));
                    (*ctx).SetU64(31, 3215800ul);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 124u, (*ctx).GetFpuBits(0));
                    // Row 1, first pass: a1 was switched to s1 = sp+128 and a2 to s2 = s5+256. The
                    // first result word is negated on the way back.
                    global::Castaway.Generated.RecompiledFunctions.sub_00342F68(ctx, ram);
                    (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 160u));
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 160);
                    (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 164u));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).F[0] = Castaway.Core.Ps2Float.Neg((*ctx).F[0]);
                    (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 168u));
                    (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 172u));
                    (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132u, (*ctx).GetFpuBits(3));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136u, (*ctx).GetFpuBits(1));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 140u, (*ctx).GetFpuBits(2));
                    (*ctx).SetU64(31, 3215852ul);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetFpuBits(0));
                    // Row 1, second pass, against s3 = s5+320. The result is copied back into
                    // sp+128..140 unchanged.
                    global::Castaway.Generated.RecompiledFunctions.sub_00342F68(ctx, ram);
                    (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 160u));
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 160);
                    (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 164u));
                    (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 168u));
                    (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 172u));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetFpuBits(3));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132u, (*ctx).GetFpuBits(2));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136u, (*ctx).GetFpuBits(1));
                    (*ctx).SetU64(31, 3215900ul);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 140u, (*ctx).GetFpuBits(0));
                    // Row 2, first pass: a1 = s4 = sp+144 and a2 = s2 = s5+256. The first result
                    // word is negated, as for the other rows.
                    global::Castaway.Generated.RecompiledFunctions.sub_00342F68(ctx, ram);
                    (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 160u));
                    (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 164u));
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 160);
                    (*ctx).F[0] = Castaway.Core.Ps2Float.Neg((*ctx).F[0]);
                    (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 168u));
                    (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 172u));
                    (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 148u, (*ctx).GetFpuBits(3));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 152u, (*ctx).GetFpuBits(1));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 156u, (*ctx).GetFpuBits(2));
                    (*ctx).SetU64(31, 3215952ul);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetFpuBits(0));
                    // Row 2, second pass, against s3 = s5+320. The result replaces sp+144..156
                    // unchanged.
                    global::Castaway.Generated.RecompiledFunctions.sub_00342F68(ctx, ram);
                    (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 160u));
                    (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 164u));
                    (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 168u));
                    (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 172u));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetFpuBits(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 148u, (*ctx).GetFpuBits(1));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 152u, (*ctx).GetFpuBits(2));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 156u, (*ctx).GetFpuBits(3));
                    // LoadDoubleLeft at sp+119 and LoadDoubleRight at sp+112 form the MIPS
                    // unaligned doubleword pair that reads bytes sp+112..119 into gpr3. The
                    // StoreDouble pair writes them to sp+64..71, and the word at sp+120 goes to
                    // sp+72. The first three words of row 0 thus replace the vector at sp+64, and
                    // the fourth word is dropped.
                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 119u);	// gpr[3] L= [sp+0x0077]
                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 112u);	// gpr[3] R= [sp+0x0070]
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 120u));	// a0 = [sp + 120]
                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 71u);	// [sp+0x0047] L= gpr[3]
                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 64u);	// [sp+0x0040] R= gpr[3]
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 72u, (*ctx).GetU32(4));
                    // The same copy moves row 1 (sp+128..136) over the vector at sp+80.
                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 135u);	// gpr[3] L= [sp+0x0087]
                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 128u);	// gpr[3] R= [sp+0x0080]
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 136u));	// a0 = [sp + 136]
                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 87u);	// [sp+0x0057] L= gpr[3]
                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 80u);	// [sp+0x0050] R= gpr[3]
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 88u, (*ctx).GetU32(4));
                    // The same copy moves row 2 (sp+144..152) over the vector at sp+96.
                    Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 151u);	// gpr[3] L= [sp+0x0097]
                    Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 144u);	// gpr[3] R= [sp+0x0090]
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 152u));	// a0 = [sp + 152]
                    Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 103u);	// [sp+0x0067] L= gpr[3]
                    Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 96u);	// [sp+0x0060] R= gpr[3]
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 104u, (*ctx).GetU32(4));
                }
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 596u));	// a0 = [s5 + 596]
                (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 176u));	// a3 = [sp + 176]
                (*ctx).SetU64(31, 3216076ul);
                (*ctx).SetU64(6, (*ctx).GetU64(30) + (*ctx).GetU64(0));
                // a0 is reread from s5+596, a1 = s6 = sp+64, a2 = fp = sp+80, and a3 = sp+96 is
                // reloaded from sp+176. sub_0030CD68 therefore sees the vectors either as
                // sub_003C7E70 left them or as rewritten by the basis step.
                global::Castaway.Generated.RecompiledFunctions.sub_0030CD68(ctx, ram);
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 12u));	// v0 = [s7 + 12]
            // The word at s7+12 is tested before s0 is reloaded. The shared epilogue restores
            // s1–s7, fp, ra and f20 but not s0, so every exit path reloads s0 from sp+336 itself,
            // in some cases twice.
            var noTarget = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336u));	// $s0 = [sp+0x150]
            // f12 is read from offset 56 of the structure at [s7+12]. The lui/ori pairs build bit
            // patterns: 0x3E900000 | 2707 = 0x3E900A93 and 0x3FB00000 | 47300 = 0x3FB0B8C4. If f12
            // is below the first pattern, or the second is below f12, f12 is replaced by
            // 0x3F3E0000 | 4060 = 0x3F3E0FDC. A value between the two, or equal to either, passes
            // through unchanged.
            if (!noTarget)
            {
                (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 56u));
                (*ctx).SetS32(1, 1048969216);	// at = 0x3E900000
                (*ctx).SetU64(1, (*ctx).GetU64(1) | 2707ul);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));	// $f0 = { at.f32, 0, 0, 0 }
                (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[12], (*ctx).F[0]);
                // The upper-bound compare runs only when the lower-bound compare was false, so
                // Cop1Condition ends true if either test matched.
                if (!(*ctx).Cop1Condition)
                {
                    (*ctx).SetS32(1, 1068630016);	// at = 0x3FB00000
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | 47300ul);
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(1));	// $f0 = { at.f32, 0, 0, 0 }
                    (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[12]);
                }
                if ((*ctx).Cop1Condition)
                {
                    (*ctx).SetS32(1, 1061748736);	// at = 0x3F3E0000
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | 4060ul);
                    (*ctx).SetFpuBits(12, (*ctx).GetU32(1));	// $f12 = { at.f32, 0, 0, 0 }
                }
                (*ctx).SetU64(31, 3216176ul);
                (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                // f12 is left in the register the MIPS calling convention uses for the first float
                // argument. a0 is the object held in s5.
                global::Castaway.Generated.RecompiledFunctions.sub_00310820(ctx, ram);
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336u));	// $s0 = [sp+0x150]
            }
        }
        else
        {
            (*ctx).SetS32(18, (*ctx).GetS32(21) + 384);
            (*ctx).SetS32(5, 131072);	// a1 = 0x00020000
            (*ctx).SetU64(31, 3216200ul);
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // No-owner path: a0 = s2 = s5+384 and a1 = 0x00020000. s2 keeps the block address
            // across the call so that sub_004037B0 can receive it too.
            global::Castaway.Generated.RecompiledFunctions.sub_003ED7E8(ctx, ram);
            // v0 holds the value returned by sub_003ED7E8, and it must be tested before anything
            // else writes v0.
            var noResult = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336u));	// $s0 = [sp+0x150]
            if (!noResult)
            {
                (*ctx).SetU64(31, 3216216ul);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                global::Castaway.Generated.RecompiledFunctions.sub_004037B0(ctx, ram);
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336u));	// $s0 = [sp+0x150]
            }
        }
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 320u));	// $s1 = [sp+0x140]
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 304u));	// $s2 = [sp+0x130]
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 288u));	// $s3 = [sp+0x120]
        (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 272u));	// $s4 = [sp+0x110]
        (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256u));	// $s5 = [sp+0x100]
        (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 240u));	// $s6 = [sp+0xF0]
        (*ctx).SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 224u));	// $s7 = [sp+0xE0]
        (*ctx).SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208u));	// $fp = [sp+0xD0]
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 192u));// $ra = [sp+0xC0]
        (*ctx).SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 352u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 368);	// sp += 368
        // sp is back at its entry value, and ra holds the return address saved at sp+192. OnReturn
        // receives that restored ra.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
	 }
}
