/*
 * Three routines run against an emulated register file (ctx) and flat RAM. Each one first asks
 * RuntimeDispatcher.CheckEntry whether to run, then builds a stack frame by lowering register 29
 * and saving the callee-saved registers it uses. It finishes by handing register 31 to
 * RuntimeDispatcher.OnReturn. Before every call, register 31 is loaded with an address inside the
 * calling routine. sub_0046D968 and sub_0046DA28 both use the word at offset 388 of a record to
 * choose a callee: sub_0046D288 when it equals 3, and sub_0046D548 otherwise. sub_0046DAB8 writes
 * values to fixed addresses, polls words until their top bit clears, and waits on a counter in its
 * own frame between paired calls that take 3 as their first argument.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Processes the record reached through the first argument and returns 1 in register 2 when
        /// it did the work, or 0 when either gate field was zero.
        /// </summary>
        public static unsafe void sub_0046D968(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives this routine's own address, 0x46D968. A true result ends the
            // routine at once, with no frame built and no register changed here.
            if (RuntimeDispatcher.CheckEntry(4643176u, ctx, ram)) return;

            // Reserves 48 bytes and saves s1 at sp+16, ra at sp+32 and s0 at sp+0. All three are
            // read back on every exit before the frame is released.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29) + 16), (ulong)(ctx->GetU64(17)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29) + 32), (ulong)(ctx->GetU64(31)));
            // s1 keeps the first argument. s0 becomes the pointer stored at offset 64 of that
            // argument, and every later field read goes through s0.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29)), (ulong)(ctx->GetU64(16)));
            unchecked { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(17) + 64))); }
            unchecked { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 4))); }
            bool stateIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            // a0 doubles as the return value, which is copied to register 2 at the end. Zeroing it
            // here makes both early exits return 0: the one taken when the word at s0+4 is zero,
            // and the one taken when the word at s0+8 is zero.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));

            if (!stateIsZero)
            {
                unchecked { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 8))); }
                bool flagIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                // ra is reloaded on this path already. The deeper path reloads it again after its
                // call, because each call overwrites register 31.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 32)));

                if (!flagIsZero)
                {
                    // A nonzero word at s0+304 sends control to sub_00471020 instead of the mode
                    // dispatch. a2 is loaded from s0+296 before the branch, so both sides see that
                    // count.
                    unchecked { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 304))); }
                    bool pendingIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                    unchecked { ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 296))); }

                    if (!pendingIsZero)
                    {
                        // a1 is built in two steps as 5308416 minus 30088, and a0 is s0.
                        unchecked { ctx->SetS32(5, 5308416); }
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 4643252);
                        unchecked { ctx->SetS32(5, ctx->GetS32(5) + -30088); }
                        sub_00471020(ctx, ram);
                    }
                    else
                    {
                        // With n taken from s0+296, mode 3 calls sub_0046D288 with (s0, word at
                        // +460, n-1, n-1); for example, n=10 gives a2=a3=9. Any other mode calls
                        // sub_0046D548 with (s0, word at +476, word at +492, n-1).
                        unchecked { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 388))); }
                        unchecked { ctx->SetS32(2, 3); }
                        bool modeIsThree = ctx->GetU64(3) == ctx->GetU64(2);
                        unchecked { ctx->SetS32(7, ctx->GetS32(6) + -1); }

                        if (modeIsThree)
                        {
                            unchecked { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 460))); }
                            unchecked { ctx->SetS32(6, ctx->GetS32(6) + -1); }
                            ctx->SetU64(31, 4643292);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0046D288(ctx, ram);
                        }
                        else
                        {
                            unchecked { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 476))); }
                            unchecked { ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 492))); }
                            ctx->SetU64(31, 4643316);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0046D548(ctx, ram);
                        }
                    }

                    // Runs after whichever of the three calls was made. It clears the words at
                    // s0+304 and s0+4 and stores (word at +296 minus word at +192) into s1+8, so
                    // 100 and 40 give 60. It sets a0 to 1 as the result. These fields are reread
                    // after the call, so any values the callee left there are used.
                    unchecked { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 296))); }
                    unchecked { ctx->SetS32(4, 1); }
                    unchecked { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 192))); }
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(16) + 304), (uint)(ctx->GetU32(0)));
                    unchecked { ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3)); }
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(17) + 8), (uint)(ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(16) + 4), (uint)(ctx->GetU32(0)));

                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 32)));
                }
            }
            else
            {
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 32)));
            }

            // The result is copied from a0: 0 on the early paths, 1 after the work path.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 16)));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29))));
            // The frame is released only after the saved registers are read back out of it.
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Calls a range routine for the record in a0, using its second argument n, unless the
        /// third argument is zero. Afterwards, if the state word at offset 264 holds 1, it is
        /// advanced to 2.
        /// </summary>
        public static unsafe void sub_0046DA28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4643368u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // a3 keeps n, because a1 is overwritten with a record field before either call.
            ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29)), (ulong)(ctx->GetU64(16)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU64(29) + 16), (ulong)(ctx->GetU64(31)));
            bool countIsZero = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

            if (!countIsZero)
            {
                unchecked { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 388))); }
                unchecked { ctx->SetS32(3, 3); }
                bool modeIsThree = ctx->GetU64(2) == ctx->GetU64(3);
                // v1 still holds 3 from the mode test, so the inner comparisons check whether the
                // word at s0+352 equals 3.
                unchecked { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 352))); }

                if (modeIsThree)
                {
                    // For mode 3, a1 comes from +456 when the word at +352 is not 3, and from +468
                    // when it is. Then a2=n-1 and a3 keeps n; n=8 gives a2=7, a3=8.
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        unchecked { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 456))); }
                    }
                    else
                    {
                        unchecked { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 468))); }
                    }
                    unchecked { ctx->SetS32(6, ctx->GetS32(7) + -1); }
                    ctx->SetU64(31, 4643432);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0046D288(ctx, ram);
                }
                else
                {
                    // For the other modes, a1 and a2 come from the pair at +472/+488, or from
                    // +484/+500 when the word at +352 is 3. a3 becomes n-1.
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        unchecked { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 472))); }
                        unchecked { ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 488))); }
                    }
                    else
                    {
                        unchecked { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 484))); }
                        unchecked { ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 500))); }
                    }
                    unchecked { ctx->SetS32(7, ctx->GetS32(7) + -1); }
                    ctx->SetU64(31, 4643476);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0046D548(ctx, ram);
                }
            }

            // Runs whether or not a call was made. Only the exact value 1 is changed, to 2; any
            // other value is left as it is.
            unchecked { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 264))); }
            unchecked { ctx->SetS32(2, 1); }
            bool stateIsOne = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 16)));
            if (stateIsOne)
            {
                unchecked { ctx->SetS32(2, 2); }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(16) + 264), (uint)(ctx->GetU32(2)));
            }
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Uses a 128-byte frame and saves s0, s1, s2 and ra at offsets 64, 80, 96 and 112. It
        /// fills a five-word block at sp+32, then alternates fixed-address writes with calls,
        /// waiting twice on a status word and once on a counter inside that block.
        /// </summary>
        public static unsafe void sub_0046DAB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4643512u, ctx, ram)) return;

            // 1023 is the divisor for the signed division of a2 that follows. Its quotient in LO
            // is later read into t0, plus 1. For example, a2=2048 gives 2, and 3 is stored at
            // sp+48.
            unchecked { ctx->SetS32(7, 1023); };

            // [d3:003] addiu sp, sp, $FF80
            ctx->SetS32(29, ctx->GetS32(29) + -128);

            {int __n=(int)ctx->GetS32(6),__d=(int)ctx->GetS32(7);if(__d==0){ctx->LO=(ulong)(__n<0?1L:-1L);ctx->HI=(ulong)__n;}else if(__n==int.MinValue&&__d==-1){ctx->LO=0xFFFFFFFF80000000UL;ctx->HI=0;}else{ctx->LO=(ulong)(__n/__d);ctx->HI=(ulong)(__n%__d);}}

            // s0 is saved before it is overwritten with the second argument.
            unchecked { Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU64(29) + ctx->GetU64(0)) + 64), (ulong)(ctx->GetU64(16))); };

            // [d3:006] lui v0, $000F
            unchecked { ctx->SetS32(2, 983040); };

            // [d3:007] daddu s0, a1, zero
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));

            // [d3:008] ori v0, v0, $FC00
            unchecked { ctx->SetU64(2, ctx->GetU64(2) | 64512); };

            // [d3:009] lui v1, $0FFF
            unchecked { ctx->SetS32(3, 268369920); };

            unchecked { Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU64(29) + ctx->GetU64(0)) + 80), (ulong)(ctx->GetU64(17))); };

            // [d3:011] ori v1, v1, $FFFF
            unchecked { ctx->SetU64(3, ctx->GetU64(3) | 65535); };

            unchecked { Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU64(29) + ctx->GetU64(0)) + 112), (ulong)(ctx->GetU64(31))); };

            // v0 becomes a1 plus 0xFFC00, and is then masked with 0x0FFFFFFF before being stored
            // at sp+44. For example, a1=0x100000 gives 0x1FFC00.
            unchecked { ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2)); };

            unchecked { Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU64(29) + ctx->GetU64(0)) + 96), (ulong)(ctx->GetU64(18))); };

            // [d3:015] and v0, v0, v1
            unchecked { ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3)); };

            if (ctx->GetU64(7) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);

            unchecked { ctx->SetS32(3, 268435456); };

            // [d3:018] sw a2, $0028(sp)
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(29) + ctx->GetU64(0)) + 40), (uint)(ctx->GetU32(6))); };

            // s1 keeps the first argument; its word at +2152 is read later for sub_0046CC78.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

            // [d3:020] sw v0, $002C(sp)
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(29) + ctx->GetU64(0)) + 44), (uint)(ctx->GetU32(2))); };

            // [d3:021] addiu a3, sp, $0020
            unchecked { ctx->SetS32(7, ctx->GetS32(29) + 32); };

            // [d3:022] sw zero, $0024(sp)
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(29) + ctx->GetU64(0)) + 36), (uint)(0)); };

            // [d3:023] ori v1, v1, $2010
            unchecked { ctx->SetU64(3, ctx->GetU64(3) | 8208); };

            // [d3:024] sw zero, $0020(sp)
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(29) + ctx->GetU64(0)) + 32), (uint)(0)); };

            // [d3:025] mflo t0
            ctx->SetU64(8, ctx->LO);

            // [d3:026] addiu t0, t0, $0001
            unchecked { ctx->SetS32(8, ctx->GetS32(8) + 1); };

            // [d3:027] sw t0, $0030(sp)
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(29) + ctx->GetU64(0)) + 48), (uint)(ctx->GetU32(8))); };

            // By this point the block holds zero at sp+32 and sp+36, a2 at sp+40, the masked value
            // at sp+44 and quotient+1 at sp+48, and a3 points at sp+32. The loop rereads the word
            // at 0x10000000|0x2010 until its sign-extended value is non-negative, with no limit on
            // the number of tries.
            do
            {
                unchecked { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + ctx->GetU64(0)))); };
            }
            while (((long)ctx->GetS64(2)) < 0L);

            // sub_00482280 receives a0=3, a1=4653056-7856, a2=0 and a3=sp+32. Its result is kept
            // in s2 and passed back as a1 to sub_00482290 at the end.
            unchecked { ctx->SetS32(5, 4653056); };

            // [d3:033] addiu a0, zero, $0003
            unchecked { ctx->SetS32(4, 3); };

            unchecked { ctx->SetS32(5, ctx->GetS32(5) + -7856); };

            // [d3:035] jal $00482280
            ctx->SetU64(31, 4643672);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00482280(ctx, ram);

            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // Stores 8 at 0x10000000|0xE010, then calls sub_00483010 with a0=3.
            unchecked { ctx->SetS32(3, 8); }
            unchecked { ctx->SetS32(2, 268435456); }
            unchecked { ctx->SetS32(4, 3); }
            unchecked { ctx->SetU64(2, ctx->GetU64(2) | 57360); }
            ctx->SetU64(31, 4643700);
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(2)), (uint)(ctx->GetU32(3))); }
            sub_00483010(ctx, ram);

            ctx->SetU64(31, 4643708);
            // Register 2 is not touched by the stores that follow, so the zero test after them
            // checks the result of this call.
            sub_004894F0(ctx, ram);

            // Three stores in a fixed order: a1&0x0FFFFFFF goes to 0x10000000|0xB010, 0xFFC0 to
            // 0x10000000|0xB020, and 256 to 0x10000000|0xB000.
            unchecked { ctx->SetS32(3, 268369920); }
            unchecked { ctx->SetS32(4, 268435456); }
            unchecked { ctx->SetU64(3, ctx->GetU64(3) | 65535); }
            unchecked { ctx->SetU64(4, ctx->GetU64(4) | 45072); }
            ctx->SetU64(3, ctx->GetU64(16) & ctx->GetU64(3));
            unchecked { ctx->SetS32(5, 268435456); }
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4)), (uint)(ctx->GetU32(3))); }
            unchecked { ctx->SetU64(5, ctx->GetU64(5) | 45088); }
            unchecked { ctx->SetU64(3, ctx->GetU64(0) | 65472); }
            unchecked { ctx->SetS32(4, 268435456); }
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(5)), (uint)(ctx->GetU32(3))); }
            unchecked { ctx->SetU64(4, ctx->GetU64(4) | 45056); }
            unchecked { ctx->SetS32(3, 256); }
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(4)), (uint)(ctx->GetU32(3))); }

            bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            unchecked { ctx->SetS32(2, 268435456); }
            // A nonzero result runs sub_00489540. v0 is rebuilt afterwards because the call may
            // change it.
            if (!resultIsZero)
            {
                ctx->SetU64(31, 4643780);
                sub_00489540(ctx, ram);
                unchecked { ctx->SetS32(2, 268435456); }
            }

            // Writes 0x700003FF to 0x10000000|0x2000.
            unchecked { ctx->SetS32(3, 1879048192); }
            unchecked { ctx->SetU64(2, ctx->GetU64(2) | 8192); }
            unchecked { ctx->SetU64(3, ctx->GetU64(3) | 1023); }
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(2)), (uint)(ctx->GetU32(3))); }

            // sub_0046CC78 gets a0 from s1+2152 and a1=sp, with 4 stored at sp+0 first.
            unchecked { ctx->SetS32(6, 4); }
            unchecked { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(17) + 2152))); }
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4643820);
            unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU64(29)), (uint)(ctx->GetU32(6))); }
            sub_0046CC78(ctx, ram);

            // a0 takes the word at sp+36 as it is before the wait, and v1 takes the target
            // quotient+1. The loop rereads the counter at sp+32, the block whose address went to
            // sub_00482280, until it is no longer signed-less than v1. With a2=2048, that means
            // waiting for a value of 3 or more.
            unchecked { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 36))); }
            unchecked { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 48))); }
            do
            {
                unchecked { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(29) + 32))); }
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
            }
            while (!(ctx->GetU64(2) == ctx->GetU64(0)));

            // A nonzero word from sp+36 runs sub_00471020 with (s1, 5308416-30056).
            bool errorIsZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!errorIsZero)
            {
                unchecked { ctx->SetS32(5, 5308416); }
                ctx->SetU64(31, 4643880);
                unchecked { ctx->SetS32(5, ctx->GetS32(5) + -30056); }
                sub_00471020(ctx, ram);
            }

            // Repeats the earlier wait on the same status word.
            unchecked { ctx->SetS32(3, 268435456); }
            unchecked { ctx->SetU64(3, ctx->GetU64(3) | 8208); }
            do
            {
                unchecked { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3)))); }
            }
            while (ctx->GetS64(2) < 0L);

            // Calls sub_00482FA8(3), then sub_00482290(3, s2), pairing with the earlier
            // sub_00482280 call.
            ctx->SetU64(31, 4643924);
            unchecked { ctx->SetS32(4, 3); }
            sub_00482FA8(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 4643936);
            unchecked { ctx->SetS32(4, 3); }
            sub_00482290(ctx, ram);

            // Restores ra, s2, s1 and s0 from their slots before releasing the 128 bytes.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 112)));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 96)));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 80)));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU64(29) + 64)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
    }
}
