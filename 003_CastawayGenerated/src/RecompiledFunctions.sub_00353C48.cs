/*
 * Runs one update step for the object whose address arrives in r4. The 32-bit value read through
 * the pointer in r5 becomes the new value of a running counter stored at object offset 80. A
 * 176-byte frame saves r16 to r23 and r31. Across every nested call, r20 holds the object, r21
 * holds object+80 and r23 holds object+76. The body runs only when sub_001249A0(object+76, 2)
 * returns zero. It then refreshes the counter, makes sure the entry at offset 108 exists, and
 * tests several threshold fields (168, 132, 268, 240, 1080) against the counter; each threshold
 * that is reached is recomputed through sub_001E3138 and a follow-up routine is called. Every
 * path, including the early exit, ends in one epilogue that restores the saved registers and
 * passes r31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// All arguments travel in ctx registers: r4 is the object base and r5 is the address of the
    /// new counter value. Results are written into guest memory through ram, which is passed
    /// unchanged to every callee.
    /// </summary>
    public static void sub_00353C48(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is consulted before anything is touched. When it returns true the method
        // returns at once, so no frame has been built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)(0x353C48u)), ctx, ram))
        {
            return;
        }
        // Reserves 176 bytes of stack. The 128-bit registers r16 to r23 go to offsets 48 to 160
        // and the return address to offset 32. The words at offsets 0 and 16 are scratch space
        // that the sub_001E3138 calls below read and write.
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (-(176)))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(160)))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(96)))), ctx->GetVec(20));
        // r16 and r20 take copies of the incoming r5 and r4; adding register 0 is a plain move.
        // The copies let the value pointer and the object survive the calls that follow. The
        // stores just above must come first, because they save the old contents of these registers
        // before they are overwritten.
        ctx->SetU64(16, unchecked(((ctx->GetU64(5)) + (ctx->GetU64(0)))));
        ctx->SetU64(20, unchecked(((ctx->GetU64(4)) + (ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(144)))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(128)))), ctx->GetVec(18));
        // The first argument of the gate call is object+76. r5 = 2 is loaded after r31, and
        // sub_001249A0 sees both values.
        ctx->SetS32(4, unchecked(((int)(ctx->GetS32(20))) + (76)));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(112)))), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(80)))), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(64)))), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(48)))), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(32)))), ctx->GetU64(31));
        // Before every call, r31 is loaded with the guest address that follows that call. This
        // gives the callee and RuntimeDispatcher.OnReturn the right continuation.
        ctx->SetU64(31, unchecked((ulong)((uint)(0x353C84u))));
        ctx->SetS32(5, unchecked((int)(2)));
        sub_001249A0(ctx, ram);
        // A nonzero result from the gate skips the whole body and goes straight to the epilogue.
        if (ctx->GetU64(2) == (ctx->GetU64(0)))
        {
            // r3 is the new counter value, read through the caller's pointer. r16 is the stored
            // counter at offset 80, and it replaces the pointer copy, which is not needed again.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
            // The signed compare checks whether the new value is smaller than the stored one. If
            // it is, the counter is treated as having restarted: with 900 stored and 200 new, the
            // drop of 700 is kept in r16.
            ctx->SetU64(2, unchecked((ulong)(((ctx->GetS64(3)) < (ctx->GetS64(16))) ? 1 : 0)));
            bool notBelow = ctx->GetU64(2) == (ctx->GetU64(0));
            // From here on, r21 holds object+80 and is the source argument of every sub_001E3138
            // call.
            ctx->SetS32(21, unchecked(((int)(ctx->GetS32(20))) + (80)));
            if (!notBelow)
            {
                ctx->SetS32(16, unchecked(((int)(ctx->GetS32(16))) - ((int)(ctx->GetS32(3)))));
                ctx->SetS32(4, unchecked(((int)(ctx->GetS32(29))) + (16)));
                // The new value overwrites the counter and the thresholds at 168 and 132, so those
                // two checks start over from the restarted counter.
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(168)))), ctx->GetU32(3));
                ctx->SetU64(5, unchecked(((ctx->GetU64(21)) + (ctx->GetU64(0)))));
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80)))), ctx->GetU32(3));
                ctx->SetU64(31, unchecked((ulong)((uint)(0x353CBCu))));
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(132)))), ctx->GetU32(3));
                // First use of a pattern that recurs below. sub_001E3138 is called with r4 = sp+16
                // and r5 = object+80. The word at sp+16 is then raised by a step and written back.
                // A second call with r4 = sp and r5 = sp+16 follows, and the word left at sp is
                // stored into a threshold field.
                sub_001E3138(ctx, ram);
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16))))))));
                ctx->SetU64(4, unchecked(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
                ctx->SetS32(5, unchecked(((int)(ctx->GetS32(29))) + (16)));
                // In this instance the step is 3600, and the word taken from sp lands at offset
                // 240.
                ctx->SetS32(3, unchecked(((int)(ctx->GetS32(3))) + (3600)));
                ctx->SetU64(31, unchecked((ulong)((uint)(0x353CD4u))));
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16)))), ctx->GetU32(3));
                sub_001E3138(ctx, ram);
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(120))))))));
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))))));
                // Offset 120 is reduced by the drop and clamped at zero. For example, 500 minus
                // 700 gives -200, and the signed test at 58 turns that into 0 through register 0.
                ctx->SetS32(3, unchecked(((int)(ctx->GetS32(3))) - ((int)(ctx->GetS32(16)))));
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                ctx->SetU64(2, unchecked((ulong)(((ctx->GetS64(3)) < 0L) ? 1 : 0)));
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(240)))), ctx->GetU32(5));
                if (ctx->GetU64(2) != (ctx->GetU64(0)))
                {
                    ctx->SetU64(3, unchecked((ctx->GetU64(0))));
                }
                // The restarted counter, reloaded from offset 80, is also copied into offsets
                // 1200, 268 and 1080.
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(1200)))), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(120)))), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(268)))), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(1080)))), ctx->GetU32(4));
            }
            else
            {
                // When the new value is not smaller than the stored counter, it is simply written
                // as the counter and no threshold is reset.
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80)))), ctx->GetU32(3));
            }
            // Offset 108 holds a pointer to an entry that the rest of the body reads. r4 = sp is
            // prepared here as the first argument of the sub_001E3138 call at 94.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(108))))))));
            bool hasEntry = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetU64(4, unchecked(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
            bool noEntry = false;
            if (!hasEntry)
            {
                // When there is no entry, sub_00352ED8 is called with the object in r4, an address
                // built from the two constants in r5, and zero in r6 and r7. If offset 108 is
                // still zero afterwards, the rest of the body is skipped.
                ctx->SetS32(5, unchecked((int)(5111808)));
                ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                ctx->SetS32(5, unchecked(((int)(ctx->GetS32(5))) + (-15376)));
                ctx->SetU64(6, unchecked(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                ctx->SetU64(31, unchecked((ulong)((uint)(0x353D2Cu))));
                ctx->SetU64(7, unchecked(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                sub_00352ED8(ctx, ram);
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(108))))))));
                noEntry = ctx->GetU64(2) == (ctx->GetU64(0));
                // r4 is set back to sp, because it was borrowed for the object argument of
                // sub_00352ED8.
                ctx->SetU64(4, unchecked(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
            }
            if (!noEntry)
            {
                ctx->SetU64(31, unchecked((ulong)((uint)(0x353D40u))));
                ctx->SetU64(5, unchecked(((ctx->GetU64(21)) + (ctx->GetU64(0)))));
                // This call gets r4 = sp and r5 = object+80. sub_00353B28(object, sp) then returns
                // a signed count, which is kept in r22.
                sub_001E3138(ctx, ram);
                ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                ctx->SetU64(31, unchecked((ulong)((uint)(0x353D4Cu))));
                ctx->SetU64(5, unchecked(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
                sub_00353B28(ctx, ram);
                // r22 drives two later branches. A count of zero or less skips the scaling step
                // here and also skips the offset-260 item check further on.
                ctx->SetU64(22, unchecked(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
                bool notPositive = ctx->GetS64(22) <= 0;
                // r2 = object+76 is the default for the unscaled path at 128; only the scaled path
                // replaces r2 before 128.
                ctx->SetS32(2, unchecked(((int)(ctx->GetS32(20))) + (76)));
                bool scaled = false;
                if (!notPositive)
                {
                    // The count is compared with the int at entry+4. Scaling applies only when the
                    // count is above zero and strictly below that value.
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(108))))))));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(4))))))));
                    ctx->SetU64(3, unchecked((ulong)(((ctx->GetS64(22)) < (ctx->GetS64(2))) ? 1 : 0)));
                    bool notBelowCount = ctx->GetU64(3) == (ctx->GetU64(0));
                    ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                    if (!notBelowCount)
                    {
                        // Both ints are converted to floats, and F12 = count / limit is passed to
                        // sub_003549D0 with r4 = object. For example, a count of 3 with a limit of
                        // 4 gives 0.75.
                        ctx->SetFpuBits(0, unchecked((ctx->GetU32(2))));
                        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)(ctx->GetFpuBits(0))));
                        ctx->SetFpuBits(12, unchecked((ctx->GetU32(22))));
                        ctx->F[12] = Ps2Float.CvtSW(unchecked((int)(ctx->GetFpuBits(12))));
                        ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[0]);
                        ctx->SetU64(31, unchecked((ulong)((uint)(0x353D90u))));
                        // r23 = object+76 is the same value the other path stores at 133. Later
                        // gate calls can rely on r23 whichever path ran.
                        ctx->SetS32(23, unchecked(((int)(ctx->GetS32(20))) + (76)));
                        sub_003549D0(ctx, ram);
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(108))))))));
                        scaled = true;
                    }
                    else
                    {
                        // A count at or above the limit is not scaled; the code falls through with
                        // r2 = object+76, just as for a non-positive count.
                        ctx->SetS32(2, unchecked(((int)(ctx->GetS32(20))) + (76)));
                    }
                }
                if (!scaled)
                {
                    // sub_001249A0(object+76, 0) is called. If it returns zero,
                    // sub_003549D0(object) runs with F12 loaded from the constant bit pattern, and
                    // bit 0 of the word at offset 76 is then set.
                    ctx->SetU64(5, unchecked(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                    ctx->SetU64(4, unchecked(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x353DACu))));
                    ctx->SetU64(23, unchecked(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
                    sub_001249A0(ctx, ram);
                    if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(108))))))));
                    }
                    else
                    {
                        ctx->SetS32(1, unchecked((int)(1065353216)));
                        ctx->SetFpuBits(12, unchecked((ctx->GetU32(1))));
                        ctx->SetU64(31, unchecked((ulong)((uint)(0x353DC4u))));
                        ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                        sub_003549D0(ctx, ram);
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(76))))))));
                        // Only bit 0 is turned on; the other bits of the word at offset 76 are
                        // kept as read.
                        ctx->SetU64(2, unchecked((ctx->GetU64(2)) | 1UL));
                        Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(76)))), ctx->GetU32(2));
                        // Each branch of this block ends with r2 holding the entry pointer from
                        // offset 108, which the read at 152 uses.
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(108))))))));
                    }
                }
                // The int at entry+16 is read. If it is zero or less, or if the float at entry+20
                // is not above zero, the code skips to loading r16 from offset 124.
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(16))))))));
                if (ctx->GetS64(5) <= 0)
                {
                    ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(124))))))));
                }
                else
                {
                    ctx->SetFpuBits(1, unchecked(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(20)))))));
                    // F0 receives register 0's bits, so the test is 0.0 < F1. A NaN at entry+20
                    // makes the test false.
                    ctx->SetFpuBits(0, unchecked((ctx->GetU32(0))));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(124))))))));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(168))))))));
                        // slt followed by xor 1 gives r2 = 1 when counter >= the threshold at 168.
                        // isBefore is true only while counter < threshold, and in that case
                        // nothing is done here.
                        ctx->SetU64(2, unchecked((ulong)(((ctx->GetS64(2)) < (ctx->GetS64(3))) ? 1 : 0)));
                        ctx->SetU64(2, unchecked((ctx->GetU64(2)) ^ (1UL)));
                        bool isBefore = ctx->GetU64(2) == (ctx->GetU64(0));
                        // These constants are bases for a word table, its size word and its draw
                        // counter. The large unsigned offsets wrap in 32-bit arithmetic, so they
                        // address memory below the bases.
                        ctx->SetS32(19, unchecked((int)(5242880)));
                        if (!isBefore)
                        {
                            ctx->SetS32(18, unchecked((int)(4849664)));
                            // Table draw: index = counter & (size - 1), where size is the word
                            // read through r19. The counter read through r18 is incremented and
                            // written back, and the word at the r17 base + index*4 is fetched. For
                            // example, size 8 and counter 13 give index 5 and leave the counter at
                            // 14. The AND keeps the index in range when size is a power of two.
                            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(19)) + unchecked((uint)(4294965636UL))))))));
                            ctx->SetS32(17, unchecked((int)(5767168)));
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(18)) + unchecked((uint)(4294966808UL))))))));
                            ctx->SetS32(17, unchecked(((int)(ctx->GetS32(17))) + (-19712)));
                            ctx->SetS32(4, unchecked(((int)(ctx->GetS32(4))) + (-1)));
                            ctx->SetU64(2, unchecked((ctx->GetU64(2)) & (ctx->GetU64(4))));
                            ctx->SetS32(3, unchecked((int)(unchecked((((uint)(ctx->GetU32(2))) << 2)))));
                            ctx->SetS32(2, unchecked(((int)(ctx->GetS32(2))) + (1)));
                            ctx->SetS32(3, unchecked(((int)(ctx->GetS32(3))) + ((int)(ctx->GetS32(17)))));
                            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(18)) + unchecked((uint)(4294966808UL)))), ctx->GetU32(2));
                            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)))))));
                            // Shifting left and then right by 9 keeps the low 23 bits, which form
                            // the single-precision mantissa field. ORing in the constant's bits
                            // and then subtracting the constant as a float turns those bits into a
                            // fraction.
                            ctx->SetS32(4, unchecked((int)(unchecked((((uint)(ctx->GetU32(4))) << 9)))));
                            ctx->SetS32(4, unchecked((int)(unchecked((((uint)(ctx->GetU32(4))) >> 9)))));
                            ctx->SetS32(8, unchecked((int)(1065353216)));
                            ctx->SetU64(4, unchecked((ctx->GetU64(4)) | (ctx->GetU64(8))));
                            ctx->SetFpuBits(1, unchecked((ctx->GetU32(4))));
                            ctx->SetFpuBits(4, unchecked((ctx->GetU32(8))));
                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                            // F1 = fraction / the float at offset 188, multiplied by the entry+16
                            // int held in F0, and then converted back to an int in r16. For
                            // example, a fraction of 0.5, a divisor of 2.0 and an int of 40 give
                            // 10.
                            ctx->SetFpuBits(2, unchecked(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(188)))))));
                            ctx->SetFpuBits(0, unchecked((ctx->GetU32(5))));
                            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)(ctx->GetFpuBits(0))));
                            ctx->SetS32(4, unchecked(((int)(ctx->GetS32(29))) + (16)));
                            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            ctx->SetFpuBits(1, unchecked((uint)(Ps2Float.CvtWS(ctx->F[0]))));
                            ctx->SetS32(16, unchecked((int)(ctx->GetFpuBits(1))));
                            ctx->SetU64(31, unchecked((ulong)((uint)(0x353E98u))));
                            ctx->SetU64(5, unchecked(((ctx->GetU64(21)) + (ctx->GetU64(0)))));
                            sub_001E3138(ctx, ram);
                            // Same pattern as at 46, with r16 as the step. The word left at sp
                            // becomes the new threshold at 168.
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16))))))));
                            ctx->SetU64(4, unchecked(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
                            ctx->SetS32(5, unchecked(((int)(ctx->GetS32(29))) + (16)));
                            ctx->SetS32(3, unchecked(((int)(ctx->GetS32(3))) + ((int)(ctx->GetS32(16)))));
                            ctx->SetU64(31, unchecked((ulong)((uint)(0x353EB0u))));
                            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16)))), ctx->GetU32(3));
                            sub_001E3138(ctx, ram);
                            // Second draw, using the same mask and counter words as the first,
                            // which yields another fraction in F2. The counter advances again, so
                            // two draws happen on each pass through this block.
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(19)) + unchecked((uint)(4294965636UL))))))));
                            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(18)) + unchecked((uint)(4294966808UL))))))));
                            ctx->SetS32(3, unchecked(((int)(ctx->GetS32(3))) + (-1)));
                            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))))));
                            ctx->SetU64(4, unchecked((ctx->GetU64(4)) & (ctx->GetU64(3))));
                            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(168)))), ctx->GetU32(5));
                            ctx->SetS32(2, unchecked((int)(unchecked((((uint)(ctx->GetU32(4))) << 2)))));
                            ctx->SetS32(2, unchecked(((int)(ctx->GetS32(2))) + ((int)(ctx->GetS32(17)))));
                            ctx->SetS32(4, unchecked(((int)(ctx->GetS32(4))) + (1)));
                            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(18)) + unchecked((uint)(4294966808UL)))), ctx->GetU32(4));
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)))))));
                            ctx->SetS32(3, unchecked((int)(unchecked((((uint)(ctx->GetU32(3))) << 9)))));
                            ctx->SetS32(3, unchecked((int)(unchecked((((uint)(ctx->GetU32(3))) >> 9)))));
                            ctx->SetS32(8, unchecked((int)(1065353216)));
                            ctx->SetU64(3, unchecked((ctx->GetU64(3)) | (ctx->GetU64(8))));
                            ctx->SetFpuBits(2, unchecked((ctx->GetU32(3))));
                            ctx->SetFpuBits(4, unchecked((ctx->GetU32(8))));
                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                            // Two gates must pass before sub_00354588(object) runs. First, the
                            // constant pattern in F0 must be below the float at offset 160.
                            // Second, the new fraction must be below the float at entry+20.
                            ctx->SetFpuBits(1, unchecked(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(160)))))));
                            ctx->SetS32(1, unchecked((int)(1061158912)));
                            ctx->SetFpuBits(0, unchecked((ctx->GetU32(1))));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(108))))))));
                                ctx->SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(20)))))));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetU64(31, unchecked((ulong)((uint)(0x353F3Cu))));
                                    ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                                    sub_00354588(ctx, ram);
                                }
                            }
                        }
                        // r16 is overwritten here with the word at offset 124, which the read
                        // below uses as an address. The value computed at 202 was only needed for
                        // the step at 209.
                        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(124))))))));
                    }
                }
                // The word at the offset-124 address is read. A positive value there enables the
                // test against offset 132; otherwise r2 falls straight to the flag at 1220.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
                if (ctx->GetS64(2) <= 0)
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(1220))))))));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(132))))))));
                    // The same >= test is made against offset 132. When the counter has reached
                    // it, the pattern at 46 adds the word read through r16, stores the result at
                    // 132, and then calls sub_00354C70(object).
                    ctx->SetU64(2, unchecked((ulong)(((ctx->GetS64(2)) < (ctx->GetS64(3))) ? 1 : 0)));
                    ctx->SetU64(2, unchecked((ctx->GetU64(2)) ^ (1UL)));
                    bool isBeforeMark = ctx->GetU64(2) == (ctx->GetU64(0));
                    ctx->SetS32(4, unchecked(((int)(ctx->GetS32(29))) + (16)));
                    if (!isBeforeMark)
                    {
                        ctx->SetU64(31, unchecked((ulong)((uint)(0x353F6Cu))));
                        ctx->SetU64(5, unchecked(((ctx->GetU64(21)) + (ctx->GetU64(0)))));
                        sub_001E3138(ctx, ram);
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
                        ctx->SetU64(4, unchecked(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16))))))));
                        ctx->SetS32(5, unchecked(((int)(ctx->GetS32(29))) + (16)));
                        ctx->SetS32(2, unchecked(((int)(ctx->GetS32(2))) + ((int)(ctx->GetS32(3)))));
                        ctx->SetU64(31, unchecked((ulong)((uint)(0x353F88u))));
                        Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16)))), ctx->GetU32(2));
                        sub_001E3138(ctx, ram);
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))))));
                        ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                        ctx->SetU64(31, unchecked((ulong)((uint)(0x353F98u))));
                        Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(132)))), ctx->GetU32(3));
                        sub_00354C70(ctx, ram);
                    }
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(1220))))))));
                }
                // A nonzero word at offset 1220 causes a call to sub_00354F00(object). r4 is reset
                // to r23 on both paths, ready for the gate call at 296.
                bool noHandler = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetU64(4, unchecked(((ctx->GetU64(23)) + (ctx->GetU64(0)))));
                if (!noHandler)
                {
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x353FACu))));
                    ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                    sub_00354F00(ctx, ram);
                    ctx->SetU64(4, unchecked(((ctx->GetU64(23)) + (ctx->GetU64(0)))));
                }
                ctx->SetU64(31, unchecked((ulong)((uint)(0x353FB8u))));
                // If sub_001249A0(object+76, 6) returns nonzero, sub_003550F0(object) is called.
                ctx->SetS32(5, unchecked((int)(6)));
                sub_001249A0(ctx, ram);
                if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x353FC8u))));
                    ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                    sub_003550F0(ctx, ram);
                }
                // The item check needs both a positive count in r22 and a nonzero pointer at
                // offset 260. Otherwise r4 simply receives the counter for the test at 380.
                if (ctx->GetS64(22) <= 0)
                {
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(260))))))));
                    if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(268))))))));
                        ctx->SetU64(2, unchecked((ulong)(((ctx->GetS64(2)) < (ctx->GetS64(3))) ? 1 : 0)));
                        ctx->SetU64(2, unchecked((ctx->GetU64(2)) ^ (1UL)));
                        bool isBeforeNext = ctx->GetU64(2) == (ctx->GetU64(0));
                        // When the counter has reached offset 268, sub_0034A748 is called with an
                        // address built from the constant plus 19760. Its result replaces the
                        // pointer at 260 even when zero, and a zero result sends later passes down
                        // the r4 = counter path at 312.
                        ctx->SetS32(4, unchecked((int)(5308416)));
                        if (!isBeforeNext)
                        {
                            ctx->SetU64(31, unchecked((ulong)((uint)(0x353FFCu))));
                            ctx->SetS32(4, unchecked(((int)(ctx->GetS32(4))) + (19760)));
                            sub_0034A748(ctx, ram);
                            ctx->SetU64(16, unchecked(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
                            bool noItem = ctx->GetU64(16) == (ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(260)))), ctx->GetU32(16));
                            if (!noItem)
                            {
                                ctx->SetS32(4, unchecked(((int)(ctx->GetS32(29))) + (16)));
                                ctx->SetU64(31, unchecked((ulong)((uint)(0x354014u))));
                                ctx->SetU64(5, unchecked(((ctx->GetU64(21)) + (ctx->GetU64(0)))));
                                sub_001E3138(ctx, ram);
                                // The step added to the threshold at 268 is the int at item+8; the
                                // new threshold is written before the draw that follows.
                                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16)) + unchecked((uint)(8))))))));
                                ctx->SetU64(4, unchecked(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
                                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16))))))));
                                ctx->SetS32(5, unchecked(((int)(ctx->GetS32(29))) + (16)));
                                ctx->SetS32(2, unchecked(((int)(ctx->GetS32(2))) + ((int)(ctx->GetS32(3)))));
                                ctx->SetU64(31, unchecked((ulong)((uint)(0x354030u))));
                                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16)))), ctx->GetU32(2));
                                sub_001E3138(ctx, ram);
                                // Third table draw, identical to the one at 177 but using r3, r6
                                // and r5 as bases. Its fraction is compared against the float at
                                // item+12, reached by reloading the pointer at 260.
                                ctx->SetS32(3, unchecked((int)(5242880)));
                                ctx->SetS32(6, unchecked((int)(4849664)));
                                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3)) + unchecked((uint)(4294965636UL))))))));
                                ctx->SetS32(5, unchecked((int)(5767168)));
                                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(6)) + unchecked((uint)(4294966808UL))))))));
                                ctx->SetS32(5, unchecked(((int)(ctx->GetS32(5))) + (-19712)));
                                ctx->SetS32(2, unchecked(((int)(ctx->GetS32(2))) + (-1)));
                                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))))));
                                ctx->SetU64(4, unchecked((ctx->GetU64(4)) & (ctx->GetU64(2))));
                                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(268)))), ctx->GetU32(3));
                                ctx->SetS32(2, unchecked((int)(unchecked((((uint)(ctx->GetU32(4))) << 2)))));
                                ctx->SetS32(2, unchecked(((int)(ctx->GetS32(2))) + ((int)(ctx->GetS32(5)))));
                                ctx->SetS32(4, unchecked(((int)(ctx->GetS32(4))) + (1)));
                                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(6)) + unchecked((uint)(4294966808UL)))), ctx->GetU32(4));
                                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)))))));
                                ctx->SetS32(3, unchecked((int)(unchecked((((uint)(ctx->GetU32(3))) << 9)))));
                                ctx->SetS32(3, unchecked((int)(unchecked((((uint)(ctx->GetU32(3))) >> 9)))));
                                ctx->SetS32(8, unchecked((int)(1065353216)));
                                ctx->SetU64(3, unchecked((ctx->GetU64(3)) | (ctx->GetU64(8))));
                                ctx->SetFpuBits(1, unchecked((ctx->GetU32(3))));
                                ctx->SetFpuBits(4, unchecked((ctx->GetU32(8))));
                                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(260))))))));
                                ctx->SetFpuBits(0, unchecked(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(12)))))));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetU64(31, unchecked((ulong)((uint)(0x3540ACu))));
                                    ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                                    sub_00354730(ctx, ram);
                                }
                            }
                        }
                        // Every path that reaches 380 leaves the counter in r4.
                        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                    }
                }
                // The threshold at offset 240 is due when counter >= it. In that case elapsed =
                // counter - threshold is divided by the word at the constant plus 26388.
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(240))))))));
                ctx->SetU64(2, unchecked((ulong)(((ctx->GetS64(4)) < (ctx->GetS64(3))) ? 1 : 0)));
                ctx->SetU64(2, unchecked((ctx->GetU64(2)) ^ (1UL)));
                bool isBeforeDue = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetS32(2, unchecked((int)(4915200)));
                if (!isBeforeDue)
                {
                    ctx->SetS32(3, unchecked(((int)(ctx->GetS32(4))) - ((int)(ctx->GetS32(3)))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(26388))))))));
                    int dividend = ctx->GetS32(3);
                    int divisor = ctx->GetS32(4);
                    // C# integer division throws on a zero divisor and on int.MinValue / -1, so
                    // both cases are handled explicitly. LO receives the quotient and HI the
                    // remainder.
                    if (divisor == 0)
                    {
                        ctx->LO = unchecked((ulong)(dividend < 0 ? 1L : -1L));
                        ctx->HI = unchecked((ulong)((long)dividend));
                    }
                    else if (dividend == int.MinValue && divisor == -1)
                    {
                        ctx->LO = unchecked((ulong)(long)int.MinValue);
                        ctx->HI = unchecked((ulong)(long)0);
                    }
                    else
                    {
                        ctx->LO = unchecked((ulong)((long)(dividend / divisor)));
                        ctx->HI = unchecked((ulong)((long)(dividend % divisor)));
                    }
                    // A zero divisor raises Break code 7 through the dispatcher, after LO and HI
                    // have already been set.
                    if (ctx->GetU64(4) == (ctx->GetU64(0)))
                    {
                        RuntimeDispatcher.Break(ctx, ram, unchecked((uint)(7u)));
                    }
                    // r16 becomes the quotient when it is positive and 1 otherwise. For example,
                    // an elapsed value of 250 with a divisor of 100 gives 2, while 50 gives 1.
                    ctx->SetU64(2, unchecked((ctx->LO)));
                    bool noQuotient = ctx->GetS64(2) <= 0;
                    ctx->SetS32(16, unchecked((int)(1)));
                    if (!noQuotient)
                    {
                        if (ctx->GetU64(4) == (ctx->GetU64(0)))
                        {
                            RuntimeDispatcher.Break(ctx, ram, unchecked((uint)(7u)));
                        }
                        ctx->SetU64(16, unchecked(((ctx->GetU64(2)) + (ctx->GetU64(0)))));
                    }
                    // The 3600-step pattern runs again and writes the new threshold to offset 240.
                    ctx->SetS32(4, unchecked(((int)(ctx->GetS32(29))) + (16)));
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x3540FCu))));
                    ctx->SetU64(5, unchecked(((ctx->GetU64(21)) + (ctx->GetU64(0)))));
                    sub_001E3138(ctx, ram);
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16))))))));
                    ctx->SetU64(4, unchecked(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
                    ctx->SetS32(5, unchecked(((int)(ctx->GetS32(29))) + (16)));
                    ctx->SetS32(3, unchecked(((int)(ctx->GetS32(3))) + (3600)));
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x354114u))));
                    Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16)))), ctx->GetU32(3));
                    sub_001E3138(ctx, ram);
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))))));
                    // sub_001249A0(object+264, 9) must return zero before the repeat loop can run.
                    ctx->SetS32(4, unchecked(((int)(ctx->GetS32(20))) + (264)));
                    ctx->SetS32(5, unchecked((int)(9)));
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x354128u))));
                    Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(240)))), ctx->GetU32(3));
                    sub_001249A0(ctx, ram);
                    if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    {
                        // Two flag words reached from the same constant must both be nonzero; the
                        // second is at the constant plus 20136.
                        ctx->SetS32(2, unchecked((int)(5308416)));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(4294944384UL))))))));
                        bool isDisabled = ctx->GetU64(3) == (ctx->GetU64(0));
                        ctx->SetS32(2, unchecked((int)(5308416)));
                        if (!isDisabled)
                        {
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(20136))))))));
                            if (ctx->GetU64(3) != (ctx->GetU64(0)))
                            {
                                // sub_00355208(object) is called r16 times. r16 is one of the
                                // registers this method saves in its prologue, and the loop
                                // expects it to come back unchanged from each call.
                                if (ctx->GetS64(16) > 0)
                                {
                                    ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                                    bool more;
                                    do
                                    {
                                        ctx->SetU64(31, unchecked((ulong)((uint)(0x354160u))));
                                        ctx->SetS32(16, unchecked(((int)(ctx->GetS32(16))) + (-1)));
                                        sub_00355208(ctx, ram);
                                        more = ctx->GetS64(16) > 0;
                                        ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                                    }
                                    while (more);
                                }
                            }
                        }
                    }
                }
                // Offset 164 holds a pointer p. When both p and the word at p+140 are nonzero, a
                // function pointer is called with an adjusted object address in r4.
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(164))))))));
                if (ctx->GetU64(4) == (ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                }
                else
                {
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4)) + unchecked((uint)(140))))))));
                    if (ctx->GetU64(5) == (ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, unchecked(((int)(ctx->GetS32(20))) + (264)));
                    }
                    else
                    {
                        // q is the word at p+140. The table whose address sits at q+20 supplies a
                        // sign-extended 16-bit adjustment at offset 88, which is added to q to
                        // form r4, and the call target at offset 92. The target is captured before
                        // r4 and r31 are overwritten.
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(5)) + unchecked((uint)(20))))))));
                        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(88))))))));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(92))))))));
                        var target = ((uint)(ctx->GetU32(3)));
                        ctx->SetU64(31, unchecked((ulong)((uint)(0x35419Cu))));
                        ctx->SetS32(4, unchecked(((int)(ctx->GetS32(5))) + ((int)(ctx->GetS32(4)))));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // Both paths leave r4 = object+264 for the call sub_001249A0(object+264,
                        // 4).
                        ctx->SetS32(4, unchecked(((int)(ctx->GetS32(20))) + (264)));
                    }
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x3541A8u))));
                    ctx->SetS32(5, unchecked((int)(4)));
                    sub_001249A0(ctx, ram);
                    if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                    }
                    else
                    {
                        // If that call returns zero, the same kind of indirect call is made
                        // through offsets 96 and 100 of the table. p and q are reloaded from
                        // memory rather than reused from the first call.
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(164))))))));
                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(140))))))));
                        if (ctx->GetU64(5) == (ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(5)) + unchecked((uint)(20))))))));
                            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(96))))))));
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2)) + unchecked((uint)(100))))))));
                            var handler = ((uint)(ctx->GetU32(3)));
                            ctx->SetU64(31, unchecked((ulong)((uint)(0x3541D4u))));
                            ctx->SetS32(4, unchecked(((int)(ctx->GetS32(5))) + ((int)(ctx->GetS32(4)))));
                            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                            // Every path here leaves the counter in r2 for the test against offset
                            // 1080.
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(80))))))));
                        }
                    }
                }
                // When counter >= the threshold at 1080, the pattern runs with a step of 15, the
                // new threshold is stored at 1080, and sub_003553A8(object) is called.
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(1080))))))));
                ctx->SetU64(2, unchecked((ulong)(((ctx->GetS64(2)) < (ctx->GetS64(3))) ? 1 : 0)));
                ctx->SetU64(2, unchecked((ctx->GetU64(2)) ^ (1UL)));
                bool isBeforeLimit = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetS32(4, unchecked(((int)(ctx->GetS32(29))) + (16)));
                if (!isBeforeLimit)
                {
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x3541F4u))));
                    ctx->SetU64(5, unchecked(((ctx->GetU64(21)) + (ctx->GetU64(0)))));
                    sub_001E3138(ctx, ram);
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16))))))));
                    ctx->SetU64(4, unchecked(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
                    ctx->SetS32(5, unchecked(((int)(ctx->GetS32(29))) + (16)));
                    ctx->SetS32(3, unchecked(((int)(ctx->GetS32(3))) + (15)));
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x35420Cu))));
                    Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(16)))), ctx->GetU32(3));
                    sub_001E3138(ctx, ram);
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))))));
                    ctx->SetU64(4, unchecked(((ctx->GetU64(20)) + (ctx->GetU64(0)))));
                    ctx->SetU64(31, unchecked((ulong)((uint)(0x35421Cu))));
                    Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(20)) + unchecked((uint)(1080)))), ctx->GetU32(3));
                    sub_003553A8(ctx, ram);
                }
            }
        }
        // The epilogue is shared by the early gate exit and every body path. It restores each
        // register from the offset it was saved to and then releases the 176 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(160))))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(144))))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(128))))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(112))))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(96))))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(80))))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(64))))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(48))))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29)) + unchecked((uint)(32))))));
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (176))));
        // OnReturn receives the restored r31, which is the caller's continuation address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
