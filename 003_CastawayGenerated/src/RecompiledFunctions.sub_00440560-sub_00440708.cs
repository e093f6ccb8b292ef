/*
 * Two routines work on guest memory through the shared CpuContext register file and the ram
 * buffer. Each begins with a RuntimeDispatcher.CheckEntry test that can end it at once, and each
 * ends by passing the return address in register 31 to RuntimeDispatcher.OnReturn. sub_00440560
 * derives two scaled floats from float registers 12 and 13 and a pair of words at a fixed address,
 * and stores them in the object whose pointer arrives in register 4. When register 5 is nonzero it
 * also walks a linked list hanging off that object and records one chosen entry. sub_00440708
 * rewrites a four-float box at register 4 as one symmetric about zero, then subtracts weighted
 * offsets from four floats of a second block at register 5. Arguments come in and results go out
 * only through registers and memory, so callers must set registers 4, 5, 29 and float registers 12
 * and 13 beforehand.
 */
namespace Castaway.Generated
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::Castaway.Core;
    using global::Castaway.Generated;
    
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Uses a 128-byte stack frame addressed through register 29 and calls sub_0035D6E8 during
        /// the list search.
        /// </summary>
        public static void sub_00440560(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped entirely and no frame is built.
            if (RuntimeDispatcher.CheckEntry((uint)(0x00440560UL), (ctx), ram)) return;
            (ctx)->SetS32(29, (ctx)->GetS32(29) + -128);
            (ctx)->SetS32(2, 5963776);
            // Registers 16–19 (128 bits each), 31 and float registers 20–25 are stored in this
            // frame and reloaded from the same slots before return, because the body overwrites
            // them.
            Ps2Memory.Write128(ctx, ram, (uint)((ctx)->GetU32(29) + 16), (ctx)->GetVec(19));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 120), (ctx)->GetFpuBits(25));
            (ctx)->SetU64(19, (ctx)->GetU64(4) + (ctx)->GetU64(0));
            // Register 19 now holds the object pointer from register 4, and every object field
            // below is addressed through it.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 112), (ctx)->GetFpuBits(24));
            (ctx)->SetFpuBits(25, (ctx)->GetFpuBits(13));
            (ctx)->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 4294935280U)));
            // The read just above adds 4294935280U to 5963776, which wraps in 32-bit arithmetic to
            // 5963776 - 32016. The next step moves register 2 to that same address, so the later
            // read at +4 takes the following word.
            Ps2Memory.Write128(ctx, ram, (uint)((ctx)->GetU32(29) + 64), (ctx)->GetVec(16));
            (ctx)->SetS32(2, (ctx)->GetS32(2) + -32016);
            Ps2Memory.Write128(ctx, ram, (uint)((ctx)->GetU32(29) + 48), (ctx)->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx)->GetU32(29) + 32), (ctx)->GetVec(18));
            // Register 31 must be saved because the loop sets it before each call to sub_0035D6E8.
            Ps2Memory.Write64(ctx, ram, (uint)((ctx)->GetU32(29)), (ctx)->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 104), (ctx)->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 96), (ctx)->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 88), (ctx)->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 80), (ctx)->GetFpuBits(20));
            (ctx)->SetFpuBits(2, (ctx)->GetU32(0));
            (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 4)));
            (ctx)->Cop1Condition = Ps2Float.CompareEq((ctx)->F[1], (ctx)->F[2]);
            { bool __savedCond11 = (ctx)->Cop1Condition;
            (ctx)->F[24] = Ps2Float.Mul((ctx)->F[12], (ctx)->F[0]);
            // The condition was copied before f24 = f12 * f0, so that product is computed on both
            // paths. f25 is scaled by f0 / f1 only when the first word, f1, is nonzero. Example:
            // f12 = 3, f13 = 5 and words 2 and 4 give f24 = 12 and f25 = 5 * 4 / 2 = 10; with f1 =
            // 0, f25 stays 5.
            if ((!__savedCond11)) {
                (ctx)->F[0] = Ps2Float.Div((ctx)->F[0], (ctx)->F[1]);
                (ctx)->F[25] = Ps2Float.Mul((ctx)->F[25], (ctx)->F[0]);
            }
            // Comparisons against register 0 test for zero. f22 is set to 0.0 here and holds the
            // best difference found so far; when register 5 is zero, the search is skipped and
            // only the two floats are stored.
            bool __r5IsZero = (ctx)->GetU64(5) == (ctx)->GetU64(0);
            (ctx)->SetFpuBits(22, (ctx)->GetFpuBits(2));
            if ((!__r5IsZero)) {
                (ctx)->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(19) + 24)));
                // Register 17 is the current node, read from offset 24 of the object. Register 18,
                // the chosen entry, starts at zero, so an empty list stores 0.
                bool __r17IsZero = (ctx)->GetU64(17) == (ctx)->GetU64(0);
                (ctx)->SetU64(18, (ctx)->GetU64(0) + (ctx)->GetU64(0));
                // Each node holds its entry pointer at offset 0 and the next node at offset 8. The
                // entry's integer at offset 4, converted to float, minus f24 gives the difference
                // f21.
                if ((!__r17IsZero)) {
                    (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(17))));
                    (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 4)));
                    (ctx)->F[0] = Ps2Float.CvtSW((int)(ctx)->GetFpuBits(0));
                    (ctx)->F[21] = Ps2Float.Sub((ctx)->F[0], (ctx)->F[24]);
                    (ctx)->Cop1Condition = Ps2Float.CompareEq((ctx)->F[21], (ctx)->F[22]);
                    // A difference of exactly zero on the first node picks that entry at once, and
                    // no other node is examined.
                    if (((ctx)->Cop1Condition))
                    {
                        (ctx)->SetU64(18, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                    }
                    else
                    {
                        // The best entry is kept in register 18 and its difference in f22. The
                        // walk stops at the end of the list or as soon as a later node's
                        // difference is exactly zero.
                        do
                        {
                            // With no candidate yet (register 18 zero), the current entry is
                            // accepted unconditionally.
                            bool accept = true;
                            if (!(((ctx)->GetU64(18) == (ctx)->GetU64(0))))
                            {
                                (ctx)->SetFpuBits(23, (ctx)->GetU32(0));
                                (ctx)->Cop1Condition = Ps2Float.CompareLt((ctx)->F[21], (ctx)->F[23]);
                                // A negative difference replaces the best only if the best is
                                // smaller still: best -3 and current -1 is accepted, while best 2
                                // and current -1 is not.
                                if (((ctx)->Cop1Condition))
                                {
                                    (ctx)->Cop1Condition = Ps2Float.CompareLt((ctx)->F[22], (ctx)->F[21]);
                                }
                                else
                                {
                                    (ctx)->SetU64(31, (ulong)(0x00440684UL));
                                    (ctx)->SetFpuBits(12, (ctx)->GetFpuBits(21));
                                    // For a difference of zero or more, sub_0035D6E8 is called on
                                    // f21 and then on f22, with the argument in f12 and the result
                                    // read from f0. The first result is copied to f20 so the
                                    // second call's f0 does not replace it.
                                    sub_0035D6E8(ctx, ram);
                                    (ctx)->SetFpuBits(20, (ctx)->GetFpuBits(0));
                                    (ctx)->SetU64(31, (ulong)(0x0044068CUL));
                                    (ctx)->SetFpuBits(12, (ctx)->GetFpuBits(22));
                                    sub_0035D6E8(ctx, ram);
                                    (ctx)->Cop1Condition = Ps2Float.CompareLt((ctx)->F[20], (ctx)->F[0]);
                                    // If the first result is below the second, the entry is
                                    // accepted. Otherwise a negative best can still be replaced
                                    // when the entry's value divided by f24 is at most the float
                                    // whose bit pattern is 1073741824.
                                    if ((!((ctx)->Cop1Condition)))
                                    {
                                        (ctx)->Cop1Condition = Ps2Float.CompareLt((ctx)->F[22], (ctx)->F[23]);
                                        // The value is re-read from offset 4 because f0 now holds
                                        // the result of sub_0035D6E8.
                                        if (((ctx)->Cop1Condition))
                                        {
                                            (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 4)));
                                            (ctx)->F[0] = Ps2Float.CvtSW((int)(ctx)->GetFpuBits(0));
                                            (ctx)->SetS32(1, 1073741824);
                                            (ctx)->SetFpuBits(1, (ctx)->GetU32(1));
                                            (ctx)->F[0] = Ps2Float.Div((ctx)->F[0], (ctx)->F[24]);
                                            (ctx)->Cop1Condition = Ps2Float.CompareLe((ctx)->F[0], (ctx)->F[1]);
                                        }
                                    }
                                }
                                // Whichever comparison ran last gives the verdict, so every branch
                                // above leaves its answer in Cop1Condition.
                                accept = (ctx)->Cop1Condition;
                            }
                            // Accepting records f21 as the best difference and the entry in
                            // register 18.
                            if (accept)
                            {
                                (ctx)->SetFpuBits(22, (ctx)->GetFpuBits(21));
                                (ctx)->SetU64(18, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                            }
                            (ctx)->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(17) + 8)));
                            // A null next pointer ends the walk with register 17 zero, which keeps
                            // the best candidate rather than the last entry read.
                            if (((ctx)->GetU64(17) == (ctx)->GetU64(0)))
                            {
                                break;
                            }
                            (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(17))));
                            (ctx)->SetFpuBits(1, (ctx)->GetU32(0));
                            (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 4)));
                            (ctx)->F[0] = Ps2Float.CvtSW((int)(ctx)->GetFpuBits(0));
                            (ctx)->F[21] = Ps2Float.Sub((ctx)->F[0], (ctx)->F[24]);
                            (ctx)->Cop1Condition = Ps2Float.CompareEq((ctx)->F[21], (ctx)->F[1]);
                            (ctx)->SetU64(16, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                        } while (!((ctx)->Cop1Condition));
                        // Register 17 is nonzero only when the loop ended on an exact match; that
                        // node's entry, still in register 2, then overrides the best candidate.
                        if (!((ctx)->GetU64(17) == (ctx)->GetU64(0)))
                        {
                            (ctx)->SetU64(18, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                        }
                    }
                }
                // Offset 84 receives the chosen entry pointer, or 0 for an empty list, but only
                // when register 5 was nonzero.
                Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(19) + 84), (ctx)->GetU32(18));
            }
            }
            // Both scaled floats are stored on every path: f25 at offset 80, and f24 at offset 76
            // below.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(19) + 80), (ctx)->GetFpuBits(25));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(19) + 76), (ctx)->GetFpuBits(24));
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx)->GetU32(29) + 64)));
            (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx)->GetU32(29) + 48)));
            (ctx)->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx)->GetU32(29) + 32)));
            (ctx)->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx)->GetU32(29) + 16)));
            (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx)->GetU32(29))));
            (ctx)->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(29) + 120)));
            (ctx)->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(29) + 112)));
            (ctx)->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(29) + 104)));
            (ctx)->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(29) + 96)));
            (ctx)->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(29) + 88)));
            (ctx)->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(29) + 80)));
            (ctx)->SetS32(29, (ctx)->GetS32(29) + 128);
            // The saved registers have been reloaded and the frame released, so control returns
            // through register 31 with results only in memory.
            RuntimeDispatcher.OnReturn((ctx), (uint)((ctx)->GetU32(31)));
        }

        /// <summary>
        /// With k the float whose bit pattern is 1056964608, h0 = (a8 - a0) * k and h1 = (a12 - a4)
        /// * k, and the box at offsets 0–12 becomes -h0, -h1, h0, h1. Then, with d0 = h0 - old a8
        /// and d1 = h1 - old a12, each float of the block at 48..60 loses d0 times the matching
        /// float at 0..12 plus d1 times the one at 16..28.
        /// </summary>
        public static void sub_00440708(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the routine leaves both memory blocks untouched.
            if (RuntimeDispatcher.CheckEntry((uint)(0x00440708UL), (ctx), ram)) return;
            (ctx)->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(4) + 8)));
            (ctx)->SetS32(29, (ctx)->GetS32(29) + -48);
            (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(4) + 12)));
            (ctx)->SetS32(2, (ctx)->GetS32(5) + 48);
            (ctx)->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(4) + 4)));
            (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(4))));
            (ctx)->F[1] = Ps2Float.Sub((ctx)->F[5], (ctx)->F[1]);
            (ctx)->SetS32(1, 1056964608);
            (ctx)->SetFpuBits(3, (ctx)->GetU32(1));
            (ctx)->F[0] = Ps2Float.Sub((ctx)->F[4], (ctx)->F[0]);
            (ctx)->F[1] = Ps2Float.Mul((ctx)->F[1], (ctx)->F[3]);
            (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[3]);
            (ctx)->F[3] = Ps2Float.Neg((ctx)->F[1]);
            // The old values at offsets 8 and 12 were loaded into f4 and f5 before these stores,
            // and d0 and d1 subtract those old values, so the loads must stay ahead of the writes.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(4) + 12), (ctx)->GetFpuBits(1));
            (ctx)->F[2] = Ps2Float.Neg((ctx)->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(4) + 8), (ctx)->GetFpuBits(0));
            (ctx)->F[0] = Ps2Float.Sub((ctx)->F[0], (ctx)->F[4]);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(4) + 4), (ctx)->GetFpuBits(3));
            (ctx)->F[1] = Ps2Float.Sub((ctx)->F[1], (ctx)->F[5]);
            // Example: a box 2, 4, 10, 8 gives h0 = 8k and h1 = 4k. It becomes -8k, -4k, 8k, 4k,
            // with d0 = 8k - 10 and d1 = 4k - 8.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(4)), (ctx)->GetFpuBits(2));
            (ctx)->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(5) + 16)));
            (ctx)->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(5))));
            (ctx)->F[6] = Ps2Float.Mul((ctx)->F[1], (ctx)->F[6]);
            (ctx)->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(5) + 4)));
            (ctx)->F[2] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[2]);
            (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(5) + 8)));
            (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(5) + 48)));
            (ctx)->F[4] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[4]);
            (ctx)->F[3] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[3]);
            (ctx)->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(5) + 20)));
            (ctx)->F[11] = Ps2Float.Add((ctx)->F[2], (ctx)->F[6]);
            (ctx)->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(5) + 24)));
            (ctx)->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(5) + 12)));
            (ctx)->F[8] = Ps2Float.Mul((ctx)->F[1], (ctx)->F[8]);
            (ctx)->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(5) + 28)));
            (ctx)->F[7] = Ps2Float.Mul((ctx)->F[1], (ctx)->F[7]);
            (ctx)->F[5] = Ps2Float.Sub((ctx)->F[5], (ctx)->F[11]);
            // Products are also written to the 48-byte frame: sp+16 to sp+44 receive the eight
            // single products, and sp+0 to sp+12 the four sums. The block update itself uses the
            // register copies.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 20), (ctx)->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 24), (ctx)->GetFpuBits(3));
            (ctx)->F[4] = Ps2Float.Add((ctx)->F[4], (ctx)->F[8]);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 16), (ctx)->GetFpuBits(2));
            (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[9]);
            // Offset 48 was read into f5 before this store, so it receives its old value minus (d0
            // * b0 + d1 * b16).
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(5) + 48), (ctx)->GetFpuBits(5));
            (ctx)->F[1] = Ps2Float.Mul((ctx)->F[1], (ctx)->F[10]);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 32), (ctx)->GetFpuBits(6));
            (ctx)->F[3] = Ps2Float.Add((ctx)->F[3], (ctx)->F[7]);
            (ctx)->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 4)));
            (ctx)->F[6] = Ps2Float.Add((ctx)->F[0], (ctx)->F[1]);
            (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 8)));
            (ctx)->F[2] = Ps2Float.Sub((ctx)->F[2], (ctx)->F[4]);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 28), (ctx)->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 36), (ctx)->GetFpuBits(8));
            (ctx)->F[5] = Ps2Float.Sub((ctx)->F[5], (ctx)->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 40), (ctx)->GetFpuBits(7));
            // Register 2 points at offset 48 of the block. Offset 52 becomes its old value minus
            // (d0 * b4 + d1 * b20), and offset 56 below minus (d0 * b8 + d1 * b24).
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(2) + 4), (ctx)->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 44), (ctx)->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29)), (ctx)->GetFpuBits(11));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 4), (ctx)->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 8), (ctx)->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(29) + 12), (ctx)->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(2) + 8), (ctx)->GetFpuBits(5));
            (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 12)));
            (ctx)->F[0] = Ps2Float.Sub((ctx)->F[0], (ctx)->F[6]);
            // Offset 60 is read and written last, losing d0 * b12 + d1 * b28.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx)->GetU32(2) + 12), (ctx)->GetFpuBits(0));
            (ctx)->SetS32(29, (ctx)->GetS32(29) + 48);
            // The frame is released and control returns through register 31; the results live only
            // in the two memory blocks.
            RuntimeDispatcher.OnReturn((ctx), (uint)((ctx)->GetU32(31)));
        }
    }
}
