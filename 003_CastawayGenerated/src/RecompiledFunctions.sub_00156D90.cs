/*
 * Runs one routine against an emulated CPU context and RAM: it takes two objects in registers 4
 * and 5, asks a helper for a record tied to the second, and, when one exists, drives a chain of
 * calls chosen by flag bits in a word at offset 496 of the second object. It computes the
 * difference between a three-float vector at offsets 32 to 40 of that object and a vector returned
 * by a helper, and passes a scalar derived from it onward. Finally it compares the two vectors
 * again to decide whether to call one of two follow-up routines. Registers 16 to 21, register 31
 * and float register 20 are saved in a 224-byte stack frame on entry and restored before
 * returning, so callers see them unchanged.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00156D90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the body is skipped
        // entirely, including the frame setup, so nothing is pushed or popped.
        if (RuntimeDispatcher.CheckEntry(0x00156D90u, ctx, ram)) return;
        // Register 29 serves as the stack pointer; moving it down by 224 reserves the frame, whose
        // slots from 64 hold scratch vectors and from 96 upward hold the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        // Adding register 0, which reads as zero, makes these plain copies: register 17 keeps the
        // second argument and register 18 the first for the whole routine, since the argument
        // registers are overwritten by every call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // Register 31 is set before each call, and the value saved at offset 96 is reloaded at the
        // end, so the value handed to OnReturn is the one present on entry.
        ctx->SetU64(31, 1404356UL);
        // Float register 20 is saved because it is reused below to hold the result of sub_0035DAE0
        // across several calls.
        Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(20));
        sub_0017B3F0(ctx, ram);
        // A zero result in register 2 ends the routine: everything up to the register restore is
        // skipped and no further call is made.
        bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);
        if (!noObject)
        {
            // The word at 8332 past this base is only tested for zero; when it is nonzero,
            // sub_00178828 is called with the first argument, the word at 8168 past the same base,
            // and the second argument.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 8332u));
            bool noHandler = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4784128);
            if (!noHandler)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2) + 8168u));
                ctx->SetU64(31, 1404392UL);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00178828(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1404404UL);
            // This base is copied into register 21, which this routine does not change afterward,
            // so the fallback path can rebuild base plus 19376 plus 200; register 16 itself is
            // advanced by 19376 before the first sub_0034E178 call.
            ctx->SetS32(16, 5308416);
            sub_0017B400(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1404420UL);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // Called with the frame bottom in register 4 and the result of sub_0017B400 in
            // register 5; the same stack area is passed again to sub_003DBC28 and sub_00159928
            // below.
            sub_003DB6D0(ctx, ram);
            // Float register 20 is cleared from the zero register; it is overwritten only on the
            // path that calls sub_0035DAE0.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetS32(16, ctx->GetS32(16) + 19376);
            ctx->SetU64(31, 1404436UL);
            ctx->SetS32(4, ctx->GetS32(16) + 200);
            sub_0034E178(ctx, ram);
            // The flags word at offset 496 of the second object is read again at each later test,
            // so changes made by the calls in between are seen.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
            // Register 20 keeps the result of sub_0034E178; it becomes the fourth argument of the
            // first sub_00159928 call.
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) & 1UL);
            bool bit0Set = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // bit4Clear ends up true only when both bit 0 and bit 4 are clear; with bit 0 set the
            // bit-4 test is skipped and it stays false. For example a flags word of 16 gives
            // false, and a word of 0 gives true.
            bool bit4Clear = false;
            if (!bit0Set)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bit4Clear = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 19 is set to the address of the vector at offset 32 here, and the other
                // branch sets it to the same address, so later reads through register 19 see that
                // vector on either path.
                ctx->SetS32(19, ctx->GetS32(17) + 32);
                if (!bit4Clear)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            // When bit 0 and bit 4 are both clear, no vector difference is computed and float
            // register 20 stays 0.0; only the base for the third argument of sub_00159928 is
            // loaded.
            if (bit4Clear)
            {
                ctx->SetS32(6, 84344832);
            }
            else
            {
                ctx->SetU64(31, 1404484UL);
                ctx->SetS32(16, ctx->GetS32(17) + 32);
                sub_0017B400(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                // Each component of the object's vector at offsets 32, 36 and 40 has the matching
                // component of the vector returned by sub_0017B400 subtracted; for example object
                // values (5, 2, 9) and returned values (1, 2, 3) give (4, 0, 6).
                ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(17) + 32u));
                ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->F[2] = Sub(ctx->F[2], ctx->F[3]);
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->F[0] = Sub(ctx->F[0], ctx->F[4]);
                ctx->F[1] = Sub(ctx->F[1], ctx->F[5]);
                // The difference is stored in the frame at offsets 64 to 72, and its first two
                // components are also copied into float registers 13 and 12 as arguments for
                // sub_0035DAE0.
                ctx->SetFpuBits(13, ctx->GetFpuBits(2));
                Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(2));
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
                ctx->SetU64(31, 1404548UL);
                Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
                sub_0035DAE0(ctx, ram);
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                // The float returned by sub_0035DAE0 is kept in float register 20; sub_003DBC28 is
                // called with it in float register 12 only when it differs from 0.0.
                ctx->Cop1Condition = CompareEq(ctx->F[20], ctx->F[1]);
                bool isZero = ctx->Cop1Condition;
                ctx->SetS32(6, 84344832);
                if (!isZero)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 1404584UL);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    sub_003DBC28(ctx, ram);
                    ctx->SetS32(6, 84344832);
                }
            }
            // sub_00159928 receives the first argument, the second argument, a constant, the
            // result kept in register 20, and the frame bottom in register 8.
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 9753UL);
            ctx->SetU64(31, 1404612UL);
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00159928(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1404624UL);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // sub_003DB6D0 is called again, now with the address of the object's vector at offset
            // 32 instead of the sub_0017B400 result.
            sub_003DB6D0(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
            ctx->SetU64(2, ctx->GetU64(3) & 1UL);
            bool bit0SetAgain = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            // As before, useFallback is true only when bit 0 and bit 4 are both clear; register 4
            // is prepared with base plus 19376 for that case.
            bool useFallback = false;
            if (!bit0SetAgain)
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                useFallback = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(21) + 19376);
            }
            // On this path float register 20 holds the sub_0035DAE0 result, because the earlier
            // branch that computed it runs under the same flag condition unless the flags word
            // changed in between.
            if (!useFallback)
            {
                ctx->SetFpuBits(0, ctx->GetU32(0));
                // Both branches end with register 2 holding the flags word; the nonzero case first
                // repeats the sub_003DBC28 call with the same scalar.
                ctx->Cop1Condition = CompareEq(ctx->F[20], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
                }
                else
                {
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 1404688UL);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DBC28(ctx, ram);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
                }
                // Bit 7 chooses between two sub_00159928 calls that differ only in the fourth
                // argument, base minus 21536 versus base minus 21520; only the bit-7 path goes on
                // to test bits 3 and 4.
                ctx->SetS32(2, ctx->GetS32(2) >> 7);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bool bit7Clear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(7, 5308416);
                if (!bit7Clear)
                {
                    ctx->SetS32(6, 356319232);
                    ctx->SetS32(7, ctx->GetS32(7) + -21536);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(6) | 19514UL);
                    ctx->SetU64(31, 1404736UL);
                    ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00159928(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
                    // Register 2 gets the flags shifted by 4 before the bit-3 branch so the nested
                    // test can check bit 4 without rereading; sub_00157960 runs only when bit 3 is
                    // set and bit 4 is clear, for example flags 0x88.
                    ctx->SetS32(2, ctx->GetS32(3) >> 3);
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    bool bit3Clear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    if (!bit3Clear)
                    {
                        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 1404776UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0017B3F8(ctx, ram);
                            // Two vectors are laid out in the frame for sub_00157960: the vector
                            // returned by sub_0017B3F8 at offsets 64 to 72, passed by address in
                            // register 6, and the object's vector at offset 32 copied to offsets
                            // 80 to 88, passed in register 7.
                            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(17) + 32u));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                            ctx->SetS32(6, ctx->GetS32(29) + 64);
                            ctx->SetS32(7, ctx->GetS32(29) + 80);
                            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 4u));
                            Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 8u));
                            Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(19) + 4u));
                            Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(19) + 8u));
                            ctx->SetU64(31, 1404844UL);
                            Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(1));
                            sub_00157960(ctx, ram);
                        }
                    }
                }
                else
                {
                    ctx->SetS32(7, 5308416);
                    ctx->SetS32(6, 356319232);
                    ctx->SetS32(7, ctx->GetS32(7) + -21520);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(6) | 19514UL);
                    ctx->SetU64(31, 1404884UL);
                    ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00159928(ctx, ram);
                }
                // sub_0017B3F8 is called again so its returned vector can be compared component by
                // component with the object's vector at offset 32.
                ctx->SetU64(31, 1404892UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0017B3F8(ctx, ram);
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 32u));
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2)));
                ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[0]);
                bool mismatch = !ctx->Cop1Condition;
                // Register 3 starts at zero and is set to 1 when a component differs; once one
                // differs, the remaining components are not compared.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!mismatch)
                {
                    ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[0]);
                    mismatch = !ctx->Cop1Condition;
                    if (!mismatch)
                    {
                        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(19) + 8u));
                        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[0]);
                        mismatch = !ctx->Cop1Condition;
                    }
                }
                if (mismatch)
                {
                    ctx->SetS32(3, 1);
                }
                // With all three components equal nothing more is called; otherwise bit 4 of the
                // freshly read flags selects sub_001576F8 when set and sub_001570B0 when clear,
                // both given the first and second arguments.
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    bool bit4ClearFinal = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!bit4ClearFinal)
                    {
                        ctx->SetU64(31, 1405004UL);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001576F8(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(31, 1405020UL);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001570B0(ctx, ram);
                    }
                }
            }
            else
            {
                // Register 4 already holds base plus 19376 from the flag test above, so adding 200
                // repeats the earlier sub_0034E178 argument; its result becomes the fourth
                // argument of sub_00159928.
                ctx->SetU64(31, 1405036UL);
                ctx->SetS32(4, ctx->GetS32(4) + 200);
                sub_0034E178(ctx, ram);
                ctx->SetS32(6, -1030684672);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(6) | 35298UL);
                ctx->SetU64(31, 1405064UL);
                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00159928(ctx, ram);
            }
        }
        // Reached on every path, including when sub_0017B3F0 returned zero, restoring the saved
        // registers from the same offsets they were written to.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 208u));
        // Releasing the 224 bytes returns register 29 to its value on entry before OnReturn is
        // given the restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
