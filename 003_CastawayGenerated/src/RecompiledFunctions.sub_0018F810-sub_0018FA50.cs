/*
 * Works on a structure whose address arrives in register 4 and shares its fields across three
 * routines. When the word at 624 is nonzero and the word at 628 is zero, sub_0018F930 fills
 * offsets 560-604 with fixed values and passes three of them to sub_004128A0 with three fixed
 * addresses. It then clears 624 and sets 628 to 1. sub_0018F810 reads 596, 600 and 604 back,
 * passes each to sub_0040D9C0 with the same three addresses, keeps a sub_0018CB00 result at 620
 * and clears 628; it returns 1 in register 2 when done or already done, else 0. sub_0018FA50
 * repeats that sequence for one array entry chosen by an index in register 5, and every routine
 * uses register 29 as its stack pointer and register 0 as zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns 1 when the word at 620 is already nonzero or every step succeeds. Returns 0 when
        /// 624 is nonzero, when 596, 600 or 604 is zero, or when a call yields zero. For example,
        /// 624 = 0 and 620 = 5 gives 1 without any call.
        /// </summary>
        public static void sub_0018F810(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the method leaves before touching the stack, so no
            // frame is pushed and nothing is restored.
            if (RuntimeDispatcher.CheckEntry(1636368u, ctx, ram)) return;
            // Opens a 64-byte frame; the four slots written next are read back at L0 before the
            // frame is popped.
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
            // Register 16 holds the structure address for the whole method, since registers 2 and
            // 4 are overwritten around every call.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 624u)));
            // The test is taken before register 2 is zeroed, so a nonzero word at 624 exits with
            // 0.
            bool var_R2_U64_NE_R0_U64_2 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!var_R2_U64_NE_R0_U64_2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 620u)));
                bool var_R2_U64_NE_R0_U64_3 = (ctx->GetU64(2) != ctx->GetU64(0));
                // Preset to 1 so a nonzero word at 620 exits reporting success without redoing the
                // work.
                ctx->SetS32(2, 1);
                if (!var_R2_U64_NE_R0_U64_3)
                {
                    // All three fields are loaded up front: register 5 is already the argument for
                    // the first sub_0040D9C0 call, and registers 17 and 18 survive the calls to
                    // feed the next two.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 596u)));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 604u)));
                    bool var_R5_U64_EQ_R0_U64 = (ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 600u)));
                    if (!var_R5_U64_EQ_R0_U64)
                    {
                        bool var_R18_U64_EQ_R0_U64 = (ctx->GetU64(18) == ctx->GetU64(0));
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        // Each early exit leaves register 2 at 0, set just before the branch.
                        if (var_R18_U64_EQ_R0_U64) { goto L0; }
                        bool var_R17_U64_EQ_R0_U64 = (ctx->GetU64(17) == ctx->GetU64(0));
                        ctx->SetS32(4, 5767168);
                        if (var_R17_U64_EQ_R0_U64) { goto L0; }
                        // Register 31 receives the resume address the callee hands to
                        // RuntimeDispatcher.OnReturn, as this method does at its own exit.
                        ctx->SetU64(31, 1636456ul);
                        ctx->SetS32(4, (ctx->GetS32(4) + 32008));
                        sub_0040D9C0(ctx, ram);
                        bool var_R2_U64_EQ_R0_U64_2 = (ctx->GetU64(2) == ctx->GetU64(0));
                        // The result is stored even when it is zero, so a failed attempt leaves 0
                        // at 552 and the method returns 0.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 552u), ctx->GetU32(2));
                        if (!var_R2_U64_EQ_R0_U64_2)
                        {
                            ctx->SetS32(4, 5832704);
                            // The second call pairs the value from 600 with another fixed address
                            // and stores its result at 548.
                            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1636480ul);
                            ctx->SetS32(4, (ctx->GetS32(4) + -16576));
                            sub_0040D9C0(ctx, ram);
                            bool var_R2_U64_EQ_R0_U64_3 = (ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 548u), ctx->GetU32(2));
                            if (!var_R2_U64_EQ_R0_U64_3)
                            {
                                ctx->SetS32(4, 5767168);
                                // The third call uses the value from 604; its result lands at 556.
                                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetU64(31, 1636504ul);
                                ctx->SetS32(4, (ctx->GetS32(4) + 21856));
                                sub_0040D9C0(ctx, ram);
                                bool var_R2_U64_EQ_R0_U64_4 = (ctx->GetU64(2) == ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 556u), ctx->GetU32(2));
                                if (!var_R2_U64_EQ_R0_U64_4)
                                {
                                    ctx->SetS32(17, 4784128);
                                    // This global word is filled on demand: when it reads zero,
                                    // sub_003C03B0 is called with argument 1, and its result is
                                    // stored there and reloaded into register 4.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8524u)));
                                    bool var_R2_U64_NE_R0_U64_4 = (ctx->GetU64(2) != ctx->GetU64(0));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8524u)));
                                    if (!var_R2_U64_NE_R0_U64_4)
                                    {
                                        ctx->SetU64(31, 1636536ul);
                                        ctx->SetS32(4, 1);
                                        sub_003C03B0(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8524u), ctx->GetU32(2));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8524u)));
                                    }
                                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 1636556ul);
                                    // sub_0018CB00 gets the global value in register 4, zero in
                                    // register 5 and the address of the 36-byte block at 560 that
                                    // sub_0018F930 fills in register 6.
                                    ctx->SetS32(6, (ctx->GetS32(16) + 560));
                                    sub_0018CB00(ctx, ram);
                                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    // The result is kept at 620 before it is tested. A zero result
                                    // returns 0, and a nonzero one makes later calls return 1 at
                                    // the 620 check.
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 620u), ctx->GetU32(4));
                                    bool var_R4_U64_EQ_R0_U64 = (ctx->GetU64(4) == ctx->GetU64(0));
                                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    if (var_R4_U64_EQ_R0_U64) { goto L0; }
                                    ctx->SetS32(2, 4849664);
                                    // Follows an address held in global memory and reads the word
                                    // at offset 32 of what it points to. Zero exits with 0;
                                    // otherwise that word is copied to offset 928 of the
                                    // sub_0018CB00 result.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1800u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 32u)));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        goto L0;
                                    }
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 928u), ctx->GetU32(2));
                                    ctx->SetU64(31, 1636604ul);
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_001984A0(ctx, ram);
                                    // Between the two calls on the structure, the word at 628 is
                                    // cleared, undoing the 1 that sub_0018F930 leaves there.
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 628u), ctx->GetU32(0));
                                    ctx->SetU64(31, 1636616ul);
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_001984D8(ctx, ram);
                                    // The flag is constant, so this path always jumps to L0 with
                                    // register 2 set to 1.
                                    int tmp0 = 1;
                                    ctx->SetS32(2, 1);
                                    if (tmp0 != 0) { goto L0; }
                                }
                            }
                        }
                    }
                    // Reached when 596 is zero or any of the three sub_0040D9C0 results is zero;
                    // both cases report 0.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            // Common exit: restores registers 16-18 and 31 from the frame, pops 64 bytes and
            // resumes through RuntimeDispatcher.OnReturn.
            L0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Acts only when the word at 624 is nonzero and the word at 628 is zero. It then seeds
        /// 560-604, passes three values through sub_004128A0, clears 624 and sets 628 to 1;
        /// otherwise the structure is left untouched.
        /// </summary>
        public static void sub_0018F930(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1636656u, ctx, ram)) return;
            // Frame bytes 0-11 serve as scratch for building three words, so register 31 is kept
            // at 16, register 17 at 32 and register 16 at 48.
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
            // Register 17 keeps the structure address, and register 4 stays unchanged until
            // sub_00198400, which therefore receives the same address.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 624u)));
            bool var_R2_U64_EQ_R0_U64 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 has not changed yet, so this reload leaves it as on entry. It must come
            // before the branch because the skip path never restores it again.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            if (!var_R2_U64_EQ_R0_U64)
            {
                // A nonzero word at 628 exits through L0 with that word in register 2. Register 17
                // is restored first, since L0 reloads only register 31.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 628u)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
                    goto L0;
                }
                // Register 16 is built from an upper half plus a low 16-bit OR. The same pair is
                // rebuilt in register 5, so 596, 600 and the first sub_004128A0 argument all hold
                // one value.
                ctx->SetS32(16, (-846069760));
                ctx->SetU64(31, 1636712ul);
                ctx->SetU64(16, (ctx->GetU64(16) | 43790ul));
                sub_00198400(ctx, ram);
                // The bit pattern in register 1 moves into floating-point register 0 and is
                // written to all three scratch words, so the first copy places three equal words
                // at 584, 588 and 592.
                ctx->SetS32(1, (int)1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, (-834994176));
                ctx->SetU64(2, (ctx->GetU64(2) | 4343ul));
                ctx->SetS32(4, 5767168);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetFpuBits(0));
                ctx->SetS32(5, (-846069760));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetFpuBits(0));
                ctx->SetS32(4, (ctx->GetS32(4) + 32008));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
                ctx->SetU64(5, (ctx->GetU64(5) | 43790ul));
                // The left/right load pair gathers frame bytes 0-7 into register 3 regardless of
                // alignment, and the store pair writes them to 584-591. The third word travels
                // separately through register 6 to 592.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(17) + 591u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(17) + 584u));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 592u), ctx->GetU32(6));
                // Zeroing the scratch words with register 0 makes the next two copies write zeros
                // to 572-583 and to 560-571.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(17) + 579u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(17) + 572u));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 580u), ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(17) + 567u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(17) + 560u));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 568u), ctx->GetU32(6));
                // These are the three words sub_0018F810 later reads back and tests for zero
                // before calling sub_0040D9C0.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 600u), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 604u), ctx->GetU32(2));
                ctx->SetU64(31, 1636868ul);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 596u), ctx->GetU32(16));
                // First call: register 4 is the fixed address set earlier and register 5 the value
                // just stored at 596.
                sub_004128A0(ctx, ram);
                // The second call passes the stored word at 600 with another fixed address.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 600u)));
                ctx->SetS32(4, 5832704);
                ctx->SetU64(31, 1636884ul);
                ctx->SetS32(4, (ctx->GetS32(4) + -16576));
                sub_004128A0(ctx, ram);
                // The third call is skipped when the word at 604 is zero; register 2 ends as 1
                // either way.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 604u)));
                bool var_R5_U64_EQ_R0_U64 = (ctx->GetU64(5) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!var_R5_U64_EQ_R0_U64)
                {
                    ctx->SetS32(4, 5767168);
                    ctx->SetU64(31, 1636908ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 21856));
                    sub_004128A0(ctx, ram);
                    ctx->SetS32(2, 1);
                }
                // Clearing 624 lets sub_0018F810 pass its first check. It also makes a second call
                // here take the skip path at the 624 test.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 624u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 628u), ctx->GetU32(2));
                // Register 16 is restored only on this path; register 17 is restored just below
                // for both this path and the skip path.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            // The early 628 exit and the normal path meet here, with only register 31 left to
            // reload before the 64-byte frame is popped.
            L0:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Index form of sub_0018F810: register 4 is the structure and register 5 an index i.
        /// Returns 1 when the slot at 1136 + 4*i is already nonzero or every step succeeds, else 0.
        /// </summary>
        public static void sub_0018FA50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1636944u, ctx, ram)) return;
            // Opens a 128-byte frame holding registers 16-22 and 31, all read back at L0.
            ctx->SetS32(29, (ctx->GetS32(29) + -128));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(20));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(19));
            ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(22));
            // Register 19 = 4*i and register 22 = structure + 1136 + 4*i; i = 2 gives offset 8 and
            // a slot at structure + 1144. Register 22 survives the calls and later receives the
            // sub_0018CB00 result.
            ctx->SetS32(19, (int)(ctx->GetU32(20) << 2));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(17));
            ctx->SetS32(2, (ctx->GetS32(16) + 1136));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(18));
            ctx->SetS32(22, (ctx->GetS32(2) + ctx->GetS32(19)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22))));
            bool var_R3_U64_NE_R0_U64 = (ctx->GetU64(3) != ctx->GetU64(0));
            // Preset to 1 so a nonzero slot returns success at once.
            ctx->SetS32(2, 1);
            if (!var_R3_U64_NE_R0_U64)
            {
                ctx->SetS32(2, 60);
                // The index times 60 is formed as a signed 64-bit product, with LO and HI taking
                // the halves. Register 18 keeps the low 32 bits as the record offset: i = 2 gives
                // 120, so fields 872, 876 and 880 are read.
                long tmp0 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)tmp0;
                ctx->HI = (ulong)(int)(tmp0 >> 32);
                ctx->SetS32(18, (int)tmp0);
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(18)));
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                // Fields 752, 756 and 760 take the roles of 596, 600 and 604 in sub_0018F810,
                // paired with the same three addresses; a zero in any of them returns 0.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 752u)));
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 760u)));
                bool var_R5_U64_EQ_R0_U64 = (ctx->GetU64(5) == ctx->GetU64(0));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 756u)));
                if (!var_R5_U64_EQ_R0_U64)
                {
                    bool var_R21_U64_EQ_R0_U64 = (ctx->GetU64(21) == ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (var_R21_U64_EQ_R0_U64) { goto L0; }
                    bool var_R17_U64_EQ_R0_U64 = (ctx->GetU64(17) == ctx->GetU64(0));
                    ctx->SetS32(4, 5767168);
                    if (var_R17_U64_EQ_R0_U64) { goto L0; }
                    ctx->SetU64(31, 1637072ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 32008));
                    sub_0040D9C0(ctx, ram);
                    // Register 3 is rebuilt as structure + 4*i after each call, since the call may
                    // overwrite it. The three results land at 660, 632 and 688 plus 4*i.
                    ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(19)));
                    bool var_R2_U64_EQ_R0_U64_2 = (ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 660u), ctx->GetU32(2));
                    if (!var_R2_U64_EQ_R0_U64_2)
                    {
                        ctx->SetS32(4, 5832704);
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1637100ul);
                        ctx->SetS32(4, (ctx->GetS32(4) + -16576));
                        sub_0040D9C0(ctx, ram);
                        ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(19)));
                        bool var_R2_U64_EQ_R0_U64_3 = (ctx->GetU64(2) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 632u), ctx->GetU32(2));
                        if (!var_R2_U64_EQ_R0_U64_3)
                        {
                            ctx->SetS32(4, 5767168);
                            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1637128ul);
                            ctx->SetS32(4, (ctx->GetS32(4) + 21856));
                            sub_0040D9C0(ctx, ram);
                            ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(19)));
                            bool var_R2_U64_EQ_R0_U64_4 = (ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 688u), ctx->GetU32(2));
                            if (!var_R2_U64_EQ_R0_U64_4)
                            {
                                ctx->SetS32(17, 4784128);
                                // This is the same on-demand global word as in sub_0018F810.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8524u)));
                                bool var_R2_U64_NE_R0_U64_4 = (ctx->GetU64(2) != ctx->GetU64(0));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8524u)));
                                if (!var_R2_U64_NE_R0_U64_4)
                                {
                                    ctx->SetU64(31, 1637164ul);
                                    ctx->SetS32(4, 1);
                                    sub_003C03B0(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8524u), ctx->GetU32(2));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8524u)));
                                }
                                // Register 6 points to the record's block at 716 + 60*i; for i = 2
                                // that is offset 836.
                                ctx->SetS32(6, (ctx->GetS32(18) + 716));
                                ctx->SetS32(6, (ctx->GetS32(16) + ctx->GetS32(6)));
                                ctx->SetU64(31, 1637188ul);
                                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                                sub_0018CB00(ctx, ram);
                                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                // The sub_0018CB00 result goes into the index slot before the zero
                                // test. A zero result returns 0 and leaves the slot zero, so the
                                // next call repeats the work.
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22)), ctx->GetU32(4));
                                bool var_R4_U64_EQ_R0_U64 = (ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                if (var_R4_U64_EQ_R0_U64) { goto L0; }
                                ctx->SetS32(2, 4849664);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1800u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 32u)));
                                bool var_R2_U64_EQ_R0_U64_5 = (ctx->GetU64(2) == ctx->GetU64(0));
                                // Register 5 is loaded with i before the branch, so it is already
                                // the second argument of sub_00198698.
                                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                                if (!var_R2_U64_EQ_R0_U64_5)
                                {
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 928u), ctx->GetU32(2));
                                    ctx->SetU64(31, 1637236ul);
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_00198698(ctx, ram);
                                    ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(19)));
                                    ctx->SetS32(2, 1);
                                    int tmp1 = 1;
                                    // Clears the word at 1168 + 4*i and returns 1; the constant
                                    // flag makes this jump unconditional.
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 1168u), ctx->GetU32(0));
                                    if (tmp1 != 0) { goto L0; }
                                }
                            }
                        }
                    }
                }
                // Reached when field 752 is zero, any sub_0040D9C0 result is zero, or the global
                // word at offset 32 is zero; each case reports 0.
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Restores registers 16-22 and 31 from their frame slots, then pops 128 bytes before
            // resuming.
            L0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, (ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
