/*
 * Advances or resynchronises a scalar position held as a float at offset 80 of the object passed
 * in r5, keeps it within 0.0 to an upper bound taken from the record at offset 140, and moves the
 * three floats passed in r6 by the result. The new position either comes from a fixed step when
 * the index at offset 132 is -1 or from sub_00403520 otherwise. When the low three flag bits at
 * offset 8 are set, sub_003F4350 is sampled before, during and after the move, so displacement is
 * summed into a stack accumulator, including the pieces on either side of a wrap. When r18 is set,
 * each segment travelled is posted as a 12-byte record (object, from, to) through sub_003DCF30,
 * alongside a stack block later handed to sub_003DCF98 and sub_003DD0C0. A zero flag at offset 196
 * or a zero pointer at offset 140 diverts to an indirect call through offset 40 instead.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments follow the MIPS register convention the body uses. r4 is kept in r17 and is the
    /// first argument of most calls. r5 is the object, kept in r16. r6 points to three floats and
    /// is kept in r20. r7 is parked in r9, and r8 is kept in r21 for sub_003DCF98. r29 is the stack
    /// pointer, r31 the return address, and r16–r22 plus f20–f24 are saved and restored.
    /// </summary>
    public static void sub_003EE2E0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped before any frame is
        // built, so this early return has nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x003EE2E0, ctx, ram)) return;
        // Opens a 320-byte frame. sp+0..8 is a block passed to the record and finish calls, and
        // sp+16..24 is the displacement accumulator. sp+32..88 hold samples and baselines, and
        // sp+96..136 are scratch for the non-sampling blend. sp+144..304 keep the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        // r7 is copied to r9 because r7 is reused before the indirect call on the off path, which
        // passes this value on in r8.
        ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
        // Callee-saved registers are stored as full 128-bit values so their upper halves survive.
        // The reloads at the end read back the same offsets, so the two lists must change
        // together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(17));
        // Each argument is moved into a saved register only after that register's old value has
        // been stored, here r16 after its save above; the same ordering holds for r17, r20 and
        // r21.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(22));
        // f20–f24 carry the working values below: f24 is the weight, f23 the lower bound 0.0, f22
        // the upper bound, f21 the old position and f20 the new one.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetFpuBits(20));
        // A zero word at offset 196 skips the whole update and goes straight to the indirect-call
        // path near the end.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
        bool _condition = ctx->GetU64(2) == ctx->GetU64(0);
        // The test above is taken before this move, so r8 lands in r21 on both paths.
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        if (!_condition)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
            // 0xFFFB0000 is sign-extended and ORed with 0xFFFF, giving the mask ...FFFBFFFF, so
            // the store below clears only bit 18 (0x00040000) of the word at offset 56.
            ctx->SetS32(3, unchecked((int)0xFFFB0000));
            ctx->SetU64(3, ctx->GetU64(3) | (0xFFFFU));
            // The record pointed to by offset 140 supplies the upper bound (its word at +24) and
            // the event gate (its word at +168). A null pointer sends control to the indirect-call
            // path after bit 18 has been cleared.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            bool _condition_210 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
            if (!_condition_210)
            {
                // The byte at offset 188 decides whether sub_003F2A00 runs first. The stack words
                // written next run on both branches.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 188));
                ctx->SetS32(2, (int)(1));
                // sp+0, sp+4 and sp+8 become 0, 0 and 1. The address sp is the first argument of
                // every sub_003DCF30 call and of sub_003DD0C0, and the second argument of
                // sub_003DCF98.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                bool _condition_216 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
                if (!_condition_216)
                {
                    // Before each call r31 is loaded with the guest address following the call
                    // site, as a jump-and-link would. Here the only argument is r4 = r17.
                    ctx->SetU64(31, 0x003EE370);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003F2A00(ctx, ram);
                    // Offset 196 is read again rather than reusing the earlier value. If it is now
                    // zero, everything up to L13 is skipped and only sub_003DD0C0 runs before
                    // returning.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) goto L13;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
                // Bit 0x00020000 of offset 56 overrides the weight. The float at offset 96 is
                // loaded first, and the branch only replaces it.
                ctx->SetS32(3, (int)(0x00020000));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                bool _condition_238 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                if (!_condition_238)
                {
                    // 0x3F800000 is the IEEE single-precision pattern for 1.0, so with the
                    // override the full step is applied in the blends below.
                    ctx->SetS32(1, (int)((ulong)0x3F800000));
                    ctx->SetFpuBits(24, ctx->GetU32(1));
                }
                ctx->SetFpuBits(2, ctx->GetU32(0));
                // r18 is cleared on both paths, and only a weight strictly greater than 0.0 can
                // set it. A zero, negative or NaN weight leaves r18 at 0.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[24]);
                bool _condition_246 = !ctx->Cop1Condition;
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_condition_246)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 168));
                    // r18 becomes 1 when the word at +168 of the offset-140 record is nonzero. r18
                    // gates every sub_003C03B0/sub_003DCF30 record below and the sub_003DCF98
                    // call.
                    ctx->SetU64(18, ctx->GetU64(0) < ctx->GetU64(3) ? 1ul : 0ul);
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                ctx->SetFpuBits(20, ctx->GetFpuBits(2));
                // 0xBF800000 is -1.0 in IEEE single precision. An offset-84 value exactly equal to
                // it is replaced with the position at offset 80 just below.
                ctx->SetS32(1, unchecked((int)0xBF800000));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(2));
                // r19 keeps the low three bits of the flag word at offset 8. Nonzero turns on
                // displacement sampling through sub_003F4350, and the same bits later pick which
                // target components are blended.
                ctx->SetU64(19, ctx->GetU64(2) & (0x0000000000000007UL));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(2));
                bool _condition_294 = !ctx->Cop1Condition;
                // The accumulator sp+16..24 starts at 0.0. These three stores use the 0.0 bit
                // pattern placed in f2 above.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
                if (!_condition_294)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetFpuBits(0));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132));
                ctx->SetS32(2, unchecked((int)0xFFFFFFFF));
                // The comparison with -1 is taken before r2 is reloaded with the 0x004A0000 base,
                // so the reload does not affect it.
                bool _condition_312 = (ctx->GetU64(3) != ctx->GetU64(2));
                ctx->SetS32(2, (int)(0x004A0000));
                if (!_condition_312)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                    // Adding 4294966712 to a 32-bit address wraps to 584 bytes below it, so this
                    // reads the word at 0x0049FDB8.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712));
                    if (ctx->GetU64(4) == ctx->GetU64(3))
                    {
                        // On a match with that global, f20 takes the old offset-80 value and
                        // offset 80 receives the offset-84 value. f21, read later from offset 80,
                        // is then the offset-84 value, so the move runs from the offset-84 value
                        // to the former position.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(0));
                    }
                }
                bool _condition_333 = ctx->GetU64(19) == ctx->GetU64(0);
                // r4 = sp+48 is set before the branch, so the sampling call receives it as its
                // first argument.
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                if (!_condition_333)
                {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003EE430);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // The starting sample is taken with sub_003F4350(sp+48, r17, r16). Its three
                    // words at sp+48..56 are read back below.
                    sub_003F4350(ctx, ram);
                }
                else
                {
                    // Without sampling, sp+48..56 are zeroed so the baseline copy below holds 0.0
                    // values.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                }
                // Each unaligned left/right double load and store pair, plus one word move, copies
                // 12 bytes (three floats) from sp+48 to sp+32. sp+32 is the baseline that later
                // samples are subtracted from, and the same pattern recurs after every sampled
                // bound.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
                // r22 starts at 0. Only mode 2 at the upper bound sets it, which swaps the blend
                // for sub_003F0B48 at L10.
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132));
                ctx->SetS32(4, unchecked((int)0xFFFFFFFF));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                // The upper bound is the word at +24 of the offset-140 record minus one, converted
                // from a signed integer. For example, a stored 10 gives f22 = 9.0, so positions
                // range over 0.0..9.0.
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetFpuBits(22, ctx->GetU32(3));
                ctx->F[22] = Ps2Float.CvtSW((int)ctx->GetFpuBits(22));
                // An index other than -1 at offset 132 skips this block and uses sub_00403520 at
                // the end of it. The -1 case steps the position here.
                bool _condition_375 = ctx->GetU64(5) != ctx->GetU64(4);
                // f21 holds the position before the move for every branch that follows.
                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                if (!_condition_375)
                {
                    ctx->SetS32(2, (int)(0x004A0000));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712));
                    // On the same global match as above, f20 already holds the former position, so
                    // stepping is skipped and L5 treats f20 as the new position.
                    bool _condition_387 = ctx->GetU64(4) == ctx->GetU64(3);
                    ctx->SetS32(2, (int)(0x004A0000));
                    if (_condition_387) goto L5;
                    // The step is the product of the float at +92 of r17, the global float 572
                    // bytes below 0x004A0000, and the object's floats at offsets 92 and 0.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    // For example, a step of 0.5 × 2 × 1 × 1.5 = 1.5 from f21 = 8.0 gives f20 =
                    // 9.5. That value is stored at offset 80 before any range check.
                    ctx->F[20] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
                    // Only a value strictly above f22 counts as overshoot, so landing exactly on
                    // f22 stays in range.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[20]);
                    bool _condition_714 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(20));
                    if (!_condition_714)
                    {
                        // Crossing either bound writes 1 to offset 192. The byte at offset 17 then
                        // picks the policy: 1 clamps, 0 wraps, and 2 clamps and sets r22. Any
                        // other value leaves the overshooting value at offset 80.
                        ctx->SetS32(2, (int)((ulong)0x00000001));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 17));
                        bool _condition_724 = ctx->GetU64(3) == ctx->GetU64(2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(2));
                        if (!_condition_724)
                        {
                            // The byte is zero-extended, so this signed test separates 0 and 1
                            // from 2 and above. The value 1 has already gone to the clamp code
                            // after this block.
                            ctx->SetU64(2, (long)ctx->GetS64(3) < (long)(0x0000000000000002L) ? 1ul : 0ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(2));
                            }
                            else
                            {
                                if (ctx->GetU64(3) == ctx->GetU64(0)) goto L0;
                                goto L10;
                            }
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                // Mode 2 clamps to f22 and then goes to L1, which sets r22.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(22));
                                goto L1;
                            }
                            goto L10;
                        L0: ;
                            // Wrap mode, step 1: a record (object, f21, f22) is posted for the
                            // part of the move up to the bound. It is posted only when r18 is set.
                            if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 0x003EE518);
                                ctx->SetS32(4, (int)(12));
                                // sub_003C03B0 is called with 12 in r4. A zero return skips this
                                // record. Otherwise its words +0, +4 and +8 receive the object,
                                // the start and the end.
                                sub_003C03B0(ctx, ram);
                                bool _condition_757 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                if (!_condition_757)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x003EE534);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(22));
                                    // The record goes to sub_003DCF30 with r4 = the stack block sp
                                    // and r5 = the record.
                                    sub_003DCF30(ctx, ram);
                                }
                            }
                            bool _condition_762 = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                            if (!_condition_762)
                            {
                                // With sampling on, the displacement is split at the bound. f20
                                // keeps the real offset-80 value while offset 80 is set to f22 for
                                // the first sample, and is put back after the second.
                                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(22));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x003EE550);
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003F4350(ctx, ram);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                // Each component's delta is the sample minus the baseline, for
                                // example 5.0 − 3.5 = 1.5, and is added to the matching
                                // accumulator slot at sp+16..24.
                                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                                // Offset 80 becomes 0.0 so the second sample is taken at the lower
                                // end of the range.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                                // The deltas go to sp+64..72 before the second call. Its output
                                // then lands at the same addresses and is copied to the baseline
                                // sp+32.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(5));
                                ctx->SetU64(31, 0x003EE5B8);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(3));
                                sub_003F4350(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(20));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
                            }
                            // The wrap subtracts f22 once per pass until the value is no longer
                            // above f22. For example, f22 = 9.0 turns 19.5 into 10.5 and then 1.5.
                            // The loop handles steps longer than the whole range.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[1]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                            }
                            else
                            {
                                do
                                {
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[22]);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
                                    ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                                } while (ctx->Cop1Condition);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(0));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                            }
                            // A result below 0.0 is raised to 0.0. f20 is reset to 0.0 for that
                            // test and then serves as the start of the next record.
                            ctx->SetFpuBits(20, ctx->GetU32(0));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                            if (ctx->Cop1Condition)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(20));
                            }
                            if (ctx->GetU64(18) == ctx->GetU64(0)) goto L10;
                            // Wrap step 2: a record (object, 0.0, wrapped position) covers the
                            // part after the wrap. The jump to L4, which fills word +0 and posts
                            // it, is unconditional.
                            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                            ctx->SetU64(31, 0x003EE634);
                            ctx->SetS32(4, (int)(12));
                            sub_003C03B0(ctx, ram);
                            bool _condition_977 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            if (_condition_977) goto L10;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(20));
                            bool _condition_982 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(21));
                            if (_condition_982) goto L4;
                        }
                        bool _condition_989 = ctx->GetU64(18) == ctx->GetU64(0);
                        // Mode 1 clamps to f22. Offset 80 is written before the r18 test, so the
                        // clamp happens even when no record is posted.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(22));
                        if (_condition_989) goto L10;
                        ctx->SetU64(31, 0x003EE658);
                        ctx->SetS32(4, (int)(12));
                        sub_003C03B0(ctx, ram);
                        bool _condition_1004 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        if (_condition_1004) goto L10;
                        // The clamp record runs from the old position f21 to the bound f22.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
                        bool _condition_1009 = true;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(22));
                        if (_condition_1009) goto L4;
                    L1: ;
                        bool _condition_1013 = true;
                        // Mode 2 at the top: r22 = 1 makes L10 call sub_003F0B48(r17, r16) in
                        // place of the weight, blend and sub_003DCF98 steps.
                        ctx->SetS32(22, (int)(1));
                        if (_condition_1013) goto L10;
                    }
                    ctx->SetFpuBits(23, ctx->GetU32(0));
                    // Lower bound check against 0.0 (f23). A position exactly at 0.0 is in range,
                    // and r2 = 1 is prepared for the offset-192 flag.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[23]);
                    bool _condition_1023 = !ctx->Cop1Condition;
                    ctx->SetS32(2, (int)((ulong)0x00000001));
                    if (!_condition_1023)
                    {
                        // The same policy byte as the upper bound. Mode 2 here only clamps to 0.0
                        // and does not set r22.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 17));
                        bool _condition_1033 = ctx->GetU64(3) == ctx->GetU64(2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(2));
                        if (!_condition_1033)
                        {
                            ctx->SetU64(2, (long)ctx->GetS64(3) < (long)(0x0000000000000002L) ? 1ul : 0ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(2));
                            }
                            else
                            {
                                if (ctx->GetU64(3) == ctx->GetU64(0)) goto L2;
                                goto L10;
                            }
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(23));
                                goto L10;
                            }
                            goto L10;
                        L2: ;
                            // Backward wrap, step 1: a record (object, f21, 0.0) covers the move
                            // down to the lower bound.
                            if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 0x003EE6D4);
                                ctx->SetS32(4, (int)(12));
                                sub_003C03B0(ctx, ram);
                                bool _condition_1067 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                if (!_condition_1067)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(23));
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x003EE6F0);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                                    sub_003DCF30(ctx, ram);
                                }
                            }
                            bool _condition_1072 = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                            if (!_condition_1072)
                            {
                                // The samples are taken in the reverse order of the upward wrap:
                                // at 0.0 first, then at f22 (set just below), with the real
                                // position held in f20.
                                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x003EE70C);
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003F4350(ctx, ram);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                                // Offset 80 becomes f22 so the second sample, into sp+80, is taken
                                // at the upper end.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(22));
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(5));
                                ctx->SetU64(31, 0x003EE774);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(3));
                                sub_003F4350(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(20));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
                            }
                            // The backward wrap adds f22 once per pass until the value is no
                            // longer below 0.0. For example, f22 = 9.0 turns -2.5 into 6.5.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                            ctx->SetFpuBits(2, ctx->GetU32(0));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                            }
                            else
                            {
                                do
                                {
                                    ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[22]);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                                    ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                                } while (ctx->Cop1Condition);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(0));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                            }
                            // The test is inclusive, so a wrapped result equal to f22 or above is
                            // rewritten with f22.
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[22], ctx->F[0]);
                            if (ctx->Cop1Condition)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(22));
                            }
                            if (ctx->GetU64(18) == ctx->GetU64(0)) goto L10;
                            // Backward wrap, step 2: a record (object, f22, wrapped position). The
                            // start is filled here, and the end and object are filled at L3/L4.
                            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                            ctx->SetU64(31, 0x003EE7F4);
                            ctx->SetS32(4, (int)(12));
                            sub_003C03B0(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L10;
                            bool _condition_1434 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(22));
                            if (_condition_1434) goto L3;
                        }
                        bool _condition_1441 = ctx->GetU64(18) == ctx->GetU64(0);
                        // Mode 1 clamps to 0.0 before the r18 test. The record then runs from f21
                        // to 0.0.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(23));
                        if (_condition_1441) goto L10;
                        ctx->SetU64(31, 0x003EE814);
                        ctx->SetS32(4, (int)(12));
                        sub_003C03B0(ctx, ram);
                        bool _condition_1456 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        if (_condition_1456) goto L10;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
                        bool _condition_1461 = true;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(23));
                        if (_condition_1461) goto L4;
                    }
                    // An in-range step posts one record (object, f21, f20), sharing the tail at
                    // L3/L4 with the wrap cases.
                    if (ctx->GetU64(18) == ctx->GetU64(0)) goto L10;
                    ctx->SetU64(31, 0x003EE838);
                    ctx->SetS32(4, (int)(12));
                    sub_003C03B0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) goto L10;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
                L3: ;
                    // L3 sets r5 to the record for sub_003DCF30 and stores the end position from
                    // f20.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(20));
                L4: ;
                    // L4 fills word +0 with the object and posts the record with the stack block
                    // as r4. Every branch that reaches it jumps to L10 afterwards.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003EE858);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    sub_003DCF30(ctx, ram);
                    goto L10;
                }
                // With a real index, sub_00403520 is called with r4 = r17, r5 = the object and r6
                // = base + index × 208. The base is the word at +76 of r17, so index 3 gives base
                // + 624.
                ctx->SetS32(6, (int)(208));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                long _product = (long)ctx->GetS32(5) * (long)ctx->GetS32(6);
                // The product's halves are also placed in LO and HI, as the multiply sets them.
                // Only the low 32 bits are used as the offset.
                ctx->LO = (ulong)(int)_product;
                ctx->HI = (ulong)(int)(_product >> 32);
                ctx->SetS32(6, (int)_product);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003EE87C);
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(6));
                sub_00403520(ctx, ram);
                // The new position is taken from f0 after the call.
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            L5: ;
                // From L5 on, f21 is the old position and f20 the new one. Equal values skip to
                // L10 with no records and no mid-move samples.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[21]);
                if (!ctx->Cop1Condition)
                {
                    // Computes both ways round a cycle of length f22. f1 is the upward distance
                    // and f2 the downward distance, each counting a pass through the wrap.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
                    if (!ctx->Cop1Condition)
                    {
                        // Downward move (f20 < f21): the upward way wraps. With f22 = 9, f21 = 8
                        // and f20 = 1, the upward distance is (9 − 8) + 1 = 2 and the downward
                        // distance is 8 − 1 = 7.
                        ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[21]);
                    }
                    else
                    {
                        // Upward move (f21 < f20): f1 is f20 − f21, and the downward way wraps: f2
                        // = (f22 − f20) + f21.
                        ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[20]);
                        ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[21]);
                        bool _condition_1490 = true;
                        ctx->F[2] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                        if (_condition_1490) goto L6;
                    }
                    ctx->F[2] = Ps2Float.Sub(ctx->F[21], ctx->F[20]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
                L6: ;
                    // The upward case runs only when it is strictly shorter, so ties go downward.
                    // f0 reloads offset 80 on both paths for the wrap tests below.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                    bool _condition_1500 = !ctx->Cop1Condition;
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                    if (!_condition_1500)
                    {
                        // Upward with the new value below the current one means the move passed
                        // f22 and restarted at 0.0. It is split into f21→f22 and 0.0→f20. In the
                        // example above, the records are 8→9 and 0→1.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            bool _condition_1505 = ctx->GetU64(18) == ctx->GetU64(0);
                            // Offset 80 holds f22 here so that the first sample below is taken at
                            // the upper bound.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(22));
                            if (!_condition_1505)
                            {
                                ctx->SetU64(31, 0x003EE8E8);
                                ctx->SetS32(4, (int)(12));
                                // The two records are posted in order, f21→f22 and then 0.0→f20.
                                // Each is skipped on its own when its sub_003C03B0 call returns
                                // zero.
                                sub_003C03B0(ctx, ram);
                                bool _condition_1507 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                if (!_condition_1507)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(22));
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x003EE904);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                                    sub_003DCF30(ctx, ram);
                                }
                                ctx->SetU64(31, 0x003EE90C);
                                ctx->SetS32(4, (int)(12));
                                sub_003C03B0(ctx, ram);
                                bool _condition_1509 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                if (!_condition_1509)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x003EE928);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(20));
                                    sub_003DCF30(ctx, ram);
                                }
                            }
                            bool _condition_1510 = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                            // Without sampling, L9 just stores the new position.
                            if (_condition_1510) goto L9;
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x003EE93C);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            // First sample at f22. The summed displacement becomes (s(f22) −
                            // s(start)) + (s(f20) − s(0)) once the final sample at L10 is added.
                            sub_003F4350(ctx, ram);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                            bool _condition_1511 = true;
                            // Offset 80 becomes 0.0 for the second sample, and control joins the
                            // shared tail at L7, which finishes the third component.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
                            if (_condition_1511) goto L7;
                        }
                        // Upward without wrap: one record f21→f20 when r18 is set. Otherwise only
                        // the position is stored.
                        if (ctx->GetU64(18) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(20));
                            goto L10;
                        }
                        ctx->SetU64(31, 0x003EE998);
                        ctx->SetS32(4, (int)(12));
                        sub_003C03B0(ctx, ram);
                        bool _condition_1513 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        // A zero return from sub_003C03B0 still stores the new position, at L9.
                        if (_condition_1513) goto L9;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003EE9B4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(20));
                        sub_003DCF30(ctx, ram);
                        bool _condition_1515 = true;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(20));
                        if (_condition_1515) goto L10;
                    }
                    // Downward with the current value below the new one means the move passed 0.0
                    // and continued from f22. It is split into f21→0.0 and f22→f20.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    if (!ctx->Cop1Condition) goto L8;
                    bool _condition_1512 = ctx->GetU64(18) == ctx->GetU64(0);
                    // Offset 80 = 0.0 both for the first sample and as the stored value while the
                    // records are posted.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
                    if (!_condition_1512)
                    {
                        ctx->SetU64(31, 0x003EE9DC);
                        ctx->SetS32(4, (int)(12));
                        sub_003C03B0(ctx, ram);
                        bool _condition_1529 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!_condition_1529)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x003EE9F8);
                            // The end field of the first downward record is 0.0, taken from r0.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                            sub_003DCF30(ctx, ram);
                        }
                        ctx->SetU64(31, 0x003EEA00);
                        ctx->SetS32(4, (int)(12));
                        sub_003C03B0(ctx, ram);
                        bool _condition_1557 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!_condition_1557)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(22));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x003EEA1C);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(20));
                            sub_003DCF30(ctx, ram);
                        }
                    }
                    bool _condition_1562 = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                    if (_condition_1562) goto L9;
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003EEA30);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // First sample at 0.0. The second sample, at L7, is taken with offset 80 set
                    // to f22 just below.
                    sub_003F4350(ctx, ram);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                    ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(22));
                // Shared tail of both wrap splits. It adds the last component, stores the deltas
                // and the accumulator, and samples the far bound into sp+64. That sample becomes
                // the baseline, and the new position f20 is then stored over the bound value used
                // for sampling.
                L7: ;
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(5));
                    ctx->SetU64(31, 0x003EEA98);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(3));
                    sub_003F4350(ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
                    bool _condition_1651 = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(20));
                    if (_condition_1651) goto L10;
                L8: ;
                    // Downward without wrap: one record f21→f20 when r18 is set, then the position
                    // is stored.
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(20));
                        goto L10;
                    }
                    ctx->SetU64(31, 0x003EEAC8);
                    ctx->SetS32(4, (int)(12));
                    sub_003C03B0(ctx, ram);
                    bool _condition_1670 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!_condition_1670)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(21));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(16));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003EEAE4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(20));
                        sub_003DCF30(ctx, ram);
                    }
                L9: ;
                    // Every route that reaches L9 stores the new position at offset 80.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(20));
                }
            L10: ;
                bool _condition_1688 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // With r22 set (mode 2 at the upper bound), sub_003F0B48(r17, r16) replaces the
                // rest of the update, including the sub_003DCF98 call.
                if (!_condition_1688)
                {
                    ctx->SetU64(31, 0x003EEAF8);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003F0B48(ctx, ram);
                }
                else
                {
                    // Offset 84 receives a copy of the settled position from offset 80.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
                    bool _condition_1705 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetFpuBits(0));
                    if (!_condition_1705)
                    {
                        // A nonzero pointer at offset 184 scales the weight by the float it points
                        // to, for example 0.5 × 0.4 = 0.2.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                        ctx->F[24] = Ps2Float.Mul(ctx->F[24], ctx->F[0]);
                    }
                    bool _condition_1715 = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
                    if (!_condition_1715)
                    {
                        // With sampling on, a final sample into sp+48 is taken against the
                        // baseline sp+32. The three deltas are added to the accumulator at
                        // sp+16..24 and also written to sp+64..72.
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003EEB2C);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003F4350(ctx, ram);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        // Loop set-up: r7 = 1 for the mask shift, r5 counts components from 0, r6
                        // walks the target floats at r20 and r4 walks the accumulator at sp+16.
                        ctx->SetS32(7, (int)((ulong)0x00000001));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(5));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(4));
                        bool _do_continue;
                        do
                        {
                            // For component i, flag bit (1 << i) and bit 0x100 of offset 8 choose
                            // the update. Both set: target += w × acc. Bit i only: target += w ×
                            // (acc − target). 0x100 only: unchanged. Neither: target −= w ×
                            // target. For example, w = 0.25, target 4.0 and acc 8.0 without 0x100
                            // give 5.0.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            // With r7 = 1, the shift produces the masks 1, 2 and 4 as r5 runs 0, 1
                            // and 2.
                            ctx->SetS32(2, (int)(int)(ctx->GetU32(7) << (int)(ctx->GetU32(5) & 31)));
                            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                            bool _condition_1781 = ctx->GetU64(2) == ctx->GetU64(0);
                            // The 0x100 test is prepared before the branch so both arms can read
                            // it from r2.
                            ctx->SetU64(2, ctx->GetU64(3) & (0x0000000000000100UL));
                            if (!_condition_1781)
                            {
                                bool _condition_1785 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                if (!_condition_1785)
                                {
                                    bool _condition_1789 = true;
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                    if (_condition_1789) goto L11;
                                }
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                bool _condition_1795 = true;
                                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                                if (_condition_1795) goto L11;
                            }
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                                goto L12;
                            }
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            // Negating the target makes L11 compute target + w × (−target), which
                            // scales the component by (1 − w).
                            ctx->F[0] = Ps2Float.Neg(ctx->F[1]);
                        L11: ;
                            ctx->F[0] = Ps2Float.Mul(ctx->F[24], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(1));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                        L12: ;
                            // Both pointers advance one float per pass, and the loop stops after
                            // r5 reaches 3.
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                            ctx->SetU64(2, (long)ctx->GetS64(5) < (long)(0x0000000000000003L) ? 1ul : 0ul);
                            _do_continue = (ctx->GetU64(2) != ctx->GetU64(0));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
                        } while (_do_continue);
                    }
                    else
                    {
                        // Without sampling and with bit 0x100 clear, the target is moved toward
                        // the global three-float vector at 0x0057B120 (20192 below 0x00580000) by
                        // the fraction f24. With 0x100 set, the target is left as is.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        ctx->SetU64(2, ctx->GetU64(2) & (0x0000000000000100UL));
                        bool _condition_1847 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)(0x00580000));
                        if (!_condition_1847)
                        {
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(3, (int)(ctx->GetS32(2) + -20192));
                            // r2 + 4294947104 wraps to r2 − 20192, the same address as r3, so f0
                            // is the vector's first component.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294947104));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                            // sp+128..136 hold the raw differences, sp+112..120 the weighted ones
                            // and sp+96..104 the new target. The new target is then copied to r20
                            // as 12 bytes.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(0));
                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[24]);
                            ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[24]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(2));
                            ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[24]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(1));
                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(0));
                            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(6));
                            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[7]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(7));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(4));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(20) + 0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(3));
                        }
                    }
                    // When r18 is set, sub_003DCF98 runs with r4 = r21 and r5 = the stack block.
                    if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        ctx->SetU64(2, ctx->GetU64(2) & (0x0000000000000100UL));
                        bool _condition_2340 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        if (!_condition_2340)
                        {
                            ctx->SetS32(1, (int)((ulong)0x3F800000));
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            // Only when bit 0x100 is clear and the weight is exactly 1.0 does
                            // sub_003EE158(r17, r21, 0) run first.
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[24], ctx->F[0]);
                            bool _condition_2352 = !ctx->Cop1Condition;
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!_condition_2352)
                            {
                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x003EECC4);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_003EE158(ctx, ram);
                            }
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        }
                        ctx->SetU64(31, 0x003EECD0);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003DCF98(ctx, ram);
                    }
                }
            L13: ;
                // Every route through the update ends here: sub_003DD0C0 receives the stack block
                // at sp.
                ctx->SetU64(31, 0x003EECD8);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DD0C0(ctx, ram);
                bool _condition_2470 = true;
                // r16 is reloaded here because the shared restore at L14 starts with r17, and the
                // fall-through path reloads r16 on its own line.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
                if (_condition_2470) goto L14;
            }
            // Off path: a nonzero function pointer at offset 40 is called indirectly. A zero
            // pointer skips the call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            bool _condition_2488 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (!_condition_2488)
            {
                // The arguments are r4 = word at offset 52, r5 = the object, r6 = word at +44 of
                // r17, r7 = the original r6 argument and r8 = the original r7 argument kept in r9.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
                ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                uint _vcall_target = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 0x003EED00);
                ctx->SetU64(8, ctx->GetU64(9) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(_vcall_target, ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
    L14: ;
        // These reloads restore the prologue's saves from the same offsets. The frame is released
        // only after them because every reload addresses through sp.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 320));
        // Returns through the dispatcher to the restored r31 address.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
