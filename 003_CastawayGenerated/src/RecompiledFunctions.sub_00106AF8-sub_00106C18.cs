/*
 * Two routines run per-object logic on an object whose address arrives in register 4 and stays in
 * register 16 for the whole body. sub_00106AF8 builds a fraction from four table-dispatched calls
 * and a float field. It passes that fraction, or its complement, to sub_0011E678 when the word at
 * offset 436 is 0 or 1, and then, again only for 436 values below 2, calls sub_00106C18 on the
 * same object. sub_00106C18 measures integer Euclidean distances from a two-float point to entries
 * of an array of 8-byte pairs indexed by the word at 160, compares them with results of further
 * table calls, and may rewrite word 436 together with bits of word 1708. Both follow the MIPS
 * convention the register numbers imply: 29 is the stack pointer, 31 the return address, 4 and 5
 * arguments, 2 the result, F0 a float result and F12 a float argument, with R16, F20 and F21 saved
 * in a 48-byte frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled PS2 functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        // sub_00106AF8 @ 0x00106AF8
        public static unsafe void sub_00106AF8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body, frame setup included, is skipped.
            if (RuntimeDispatcher.CheckEntry(0x00106AF8, ctx, ram)) return;

            // Opens a 48-byte frame holding ra at sp+0, all 128 bits of R16 at sp+16, F20 at sp+32
            // and F21 at sp+40; the epilogue reads these same slots, so the offsets must stay in
            // step.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Adding register 0, which is always zero, makes this a move; R16 keeps the object
            // pointer across every call because register 4 is reused for call arguments.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
            // A zero word at offset 1720 skips all the measurement work and goes straight to the
            // state test on the word at 436.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u));
            }
            else
            {
                // Otherwise the word at 1720 is used as an address, and only bit 1 (value 2) of
                // the word 56 bytes past it decides whether the four calls run.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                ctx->SetU64(2, ctx->GetU64(2) & 2ul);
                bool condZ1 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 = 1 is the second argument of the first call through table slot
                // 432/436; only that slot's calls get a fresh register 5 (1 here, 0 before the
                // third call).
                ctx->SetS32(5, 1);
                if (!condZ1)
                {
                    // Every dispatched call follows one pattern: the object's first word points to
                    // a table, the signed 16-bit value at table+N is added to the object pointer
                    // to form the register 4 argument, and the word at table+N+4 is the target;
                    // the float result returns in F0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436u));
                    uint dispatchTarget0 = ctx->GetU32(3);
                    // Register 31 gets the address just past the call, as the call convention
                    // expects.
                    ctx->SetU64(31, 0x106B40ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(dispatchTarget0, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    // F0 from slot 432/436 with argument 1 is parked in F21, which this routine
                    // saves and restores, so it survives the next call.
                    ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 424u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 428u));
                    uint dispatchTarget1 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x106B58ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(dispatchTarget1, ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    // F21 becomes the product of the slot 432/436 and slot 424/428 results for
                    // argument 1; F20 below repeats this for argument 0.
                    ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
                    // Register 5 = 0 (the sum of two zero registers) is the argument for the
                    // second slot 432/436 call.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 432u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 436u));
                    uint dispatchTarget2 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x106B74ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(dispatchTarget2, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 424u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 428u));
                    uint dispatchTarget3 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x106B8Cul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(dispatchTarget3, ctx, ram);
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448u));
                    // F0 = (float at 448 − F20) / (F21 − F20), the position of the 448 value
                    // between the two products; F21 = 10, F20 = 2 and value 6 give (6−2)/(10−2) =
                    // 0.5.
                    ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[20]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[21]);
                    // Word 436, read above, selects how the fraction is used: 0 passes it
                    // unchanged, 1 passes its complement, and any other value calls nothing.
                    bool condZ2 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!condZ2)
                    {
                        bool condZ3 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (condZ3)
                        {
                            // 1065353216 is the IEEE-754 bit pattern of 1.0f, so F12 = 1 −
                            // fraction: a fraction of 0.2 is passed as 0.8.
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetU64(31, 0x106BE4ul);
                            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
                            sub_0011E678(ctx, ram);
                        }
                    }
                    else
                    {
                        // F12 carries the float argument and register 4 the object pointer for
                        // sub_0011E678.
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 0x106BCCul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0011E678(ctx, ram);
                    }
                }
                // Word 436 is read again because sub_0011E678 may have changed it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u));
            }
            // Unsigned less-than-2 test: sub_00106C18 runs only while word 436 is 0 or 1, so a
            // value such as 2 or 0xFFFFFFFF skips it.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2u ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Both arms restore R16 from sp+16; the other arm does so only after the call,
                // which still needs the object in R16.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            else
            {
                ctx->SetU64(31, 0x106BFCul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00106C18(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            // Register 31 is reloaded because the calls above overwrote it; the frame is then
            // released and OnReturn receives that address.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
        }

        // sub_00106C18 @ 0x00106C18
        public static unsafe void sub_00106C18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00106C18, ctx, ram)) return;

            // The frame has the same 48-byte layout as sub_00106AF8; the stores come in a
            // different order, but the slots match the epilogue.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(21));
            // Word 152 points to a pair whose first word is the base of an array of 8-byte entries
            // (two signed 32-bit words each), and word 160 indexes that array; the floats at 168
            // and 172 form a point.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
            ctx->SetS32(2, ctx->GetS32(8) + -1);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
            // Both point floats are converted to integers with CvtWS, so the differences and
            // squares below use integer arithmetic.
            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(6, (int)ctx->GetFpuBits(2));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            ctx->SetS32(8, (int)ctx->GetU32(8) << 3);
            // Entry addresses are base + index×8: with base 0x2000 and index 3, entry idx−1 is at
            // 0x2010 and entry idx at 0x2018.
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(4, (int)ctx->GetFpuBits(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(5));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
            ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
            { long m_10106C8 = (long)ctx->GetS32(5) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)m_10106C8; ctx->HI = (ulong)(int)(m_10106C8 >> 32); };
            ctx->SetS32(5, (int)(int)ctx->LO);
            { long m_10106D0 = (long)ctx->GetS32(3) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)m_10106D0; ctx->HI = (ulong)(int)(m_10106D0 >> 32); };
            ctx->SetS32(3, (int)(int)ctx->LO);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0u));
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(9));
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
            ctx->SetFpuBits(0, ctx->GetU32(5));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(20, ctx->GetU32(3));
            ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
            // F20 is the Euclidean distance from the point to entry idx−1; point (3,4) and entry
            // (0,0) give sqrt(9+16) = 5.
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            ctx->F[20] = Ps2Float.Sqrt(ctx->F[20]);
            { long m_10106F0 = (long)ctx->GetS32(6) * (long)ctx->GetS32(6); ctx->LO = (ulong)(int)m_10106F0; ctx->HI = (ulong)(int)(m_10106F0 >> 32); };
            ctx->SetS32(6, (int)(int)ctx->LO);
            { long m_10106F8 = (long)ctx->GetS32(4) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)m_10106F8; ctx->HI = (ulong)(int)(m_10106F8 >> 32); };
            ctx->SetS32(4, (int)(int)ctx->LO);
            ctx->SetFpuBits(1, ctx->GetU32(6));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, ctx->GetU32(4));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            // F21 is the distance from the point to entry idx, computed the same way.
            ctx->F[21] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->F[21] = Ps2Float.Sqrt(ctx->F[21]);
            // Slot 456/460 is dispatched the same way as the calls in sub_00106AF8; nothing
            // further happens unless its F0 result is below F20.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460u));
            uint dispatchTarget4 = ctx->GetU32(3);
            ctx->SetU64(31, 0x106CFCul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(dispatchTarget4, ctx, ram);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            else
            {
                // The result of slot 464/468 replaces F20, so every later comparison uses it
                // instead of the idx−1 distance.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 464u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 468u));
                uint dispatchTarget5 = ctx->GetU32(3);
                ctx->SetU64(31, 0x106D20ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(dispatchTarget5, ctx, ram);
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                // The state block below runs only when that result is smaller than the distance to
                // entry idx (F21).
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
                bool condZ4 = !ctx->Cop1Condition;
                // Register 5 = 65536 is an argument to sub_003F2340, which also gets register 4 =
                // word 148 + 924 and F12 built from the halves 953221120 and 46871.
                ctx->SetS32(5, 65536);
                if (!condZ4)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                    ctx->SetS32(1, (int)((953221120u)));
                    ctx->SetU64(1, ctx->GetU64(1) | 46871ul);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetU64(31, 0x106D4Cul);
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    sub_003F2340(ctx, ram);
                    // sub_00215868 gets register 4 = word 144 + 132 and register 5 = 17; the
                    // signed 16-bit value at the address it returns in register 2 becomes the
                    // candidate state.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    ctx->SetS32(5, 17);
                    ctx->SetU64(31, 0x106D5Cul);
                    ctx->SetS32(4, ctx->GetS32(4) + 132);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u));
                    // If the candidate already equals word 436, nothing is written.
                    bool condZ5 = ctx->GetU64(2) == ctx->GetU64(5);
                    ctx->SetS32(4, (int)((1073741824u)));
                    if (!condZ5)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                        // The value -65536 sign-extends, and OR-ing in 65533 gives 0xFFFFFFFD; the
                        // AND clears bit 1 of word 1708 and the OR sets bit 30 (1073741824), so
                        // 0x00000007 becomes 0x40000005.
                        ctx->SetS32(3, (int)((-65536)));
                        ctx->SetU64(3, ctx->GetU64(3) | 65533ul);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436u, ctx->GetU32(5));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                    }
                }
                // The entry count is the second word of the pair at 152 minus the base, shifted
                // right by 3; 64 bytes give 8 entries and a limit of 6.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) >> 3);
                ctx->SetS32(3, ctx->GetS32(3) + -2);
                // The signed test idx < count − 2 holds only when entry idx+1, read further down,
                // lies inside the array; only then is sub_00123400 called, with register 4 = word
                // 1724 and register 5 = idx − 1.
                ctx->SetU64(3, (ulong)(ctx->GetS64(5) < ctx->GetS64(3) ? 1 : 0));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1724u));
                    ctx->SetU64(31, 0x106DC0ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    sub_00123400(ctx, ram);
                    // Register 8 is a flag: the call result with bit 0 flipped, or 1 when idx is
                    // too near the end; a zero flag asks for the extra distance test below.
                    ctx->SetU64(8, ctx->GetU64(2) ^ 1ul);
                }
                else
                {
                    ctx->SetS32(8, 1);
                }
                if (ctx->GetU64(8) == ctx->GetU64(0))
                {
                    // Measures the distance from entry idx to entry idx+1, with the same integer
                    // squaring and square root as above.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
                    ctx->SetS32(4, ctx->GetS32(2) + 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(6));
                    { long m_1068A1C = (long)ctx->GetS32(5) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)m_1068A1C; ctx->HI = (ulong)(int)(m_1068A1C >> 32); };
                    ctx->SetS32(5, (int)(int)ctx->LO);
                    ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(7));
                    { long m_1068A38 = (long)ctx->GetS32(4) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)m_1068A38; ctx->HI = (ulong)(int)(m_1068A38 >> 32); };
                    ctx->SetS32(4, (int)(int)ctx->LO);
                    ctx->SetFpuBits(1, ctx->GetU32(5));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, ctx->GetU32(4));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                    // The flag is set when that entry-to-entry distance is below F20.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    if (ctx->Cop1Condition) ctx->SetS32(8, 1);
                }
                // A zero flag ends the routine without changing any state.
                if (ctx->GetU64(8) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                }
                else
                {
                    // The state is reset only when F21, the distance from the point to entry idx,
                    // is below F20.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                    }
                    else
                    {
                        // A nonzero word 436 is cleared to zero with the same bit changes to word
                        // 1708 as above; a zero word leaves both untouched.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u));
                        bool condZ6 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)((1073741824u)));
                        if (!condZ6)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                            ctx->SetS32(3, (int)((-65536)));
                            ctx->SetU64(3, ctx->GetU64(3) | 65533ul);
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436u, ctx->GetU32(0));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                        }
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                    }
                }
            }
            // The epilogue mirrors sub_00106AF8: ra, F21 and F20 come back from their slots before
            // the 48 bytes are released.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
        }

    }
}
