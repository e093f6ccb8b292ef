/*
 * Three routines that run on an emulated PS2 CPU state: registers live in ctx, guest memory in
 * ram, and the first argument (register 4) is an object whose 32-bit fields at fixed offsets are
 * read and set. Each one builds a 64-byte stack frame that saves registers 16 to 18 and the return
 * address, does its work, then restores them and passes register 31 to RuntimeDispatcher.OnReturn.
 * sub_002C28A0 calls a set of helpers and then resets word fields of the object, using a lookup
 * through its word array at 0xf0, indexed by the word at 0x150. sub_002C29C8 and sub_002C2B00 each
 * pass their second argument, together with a series of constant addresses, to sub_0047C808 and
 * act on the first call that returns zero. The former fills a 32-byte buffer from sub_00344028 and
 * returns it; the latter sets or clears word fields of the object.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
            // sub_002C28A0 | 0x2c28a0
        public static void sub_002C28A0(CpuContext* ctx, byte* ram)
        {
            // The function's own address goes to RuntimeDispatcher.CheckEntry first; when that
            // returns true, the whole body, including the frame setup, is skipped.
            if (RuntimeDispatcher.CheckEntry(0x2c28a0, ctx, ram)) return;
            // Adding 0xffffffc0 and truncating to int lowers the stack pointer (register 29) by
            // 64, so 0x7FFF0 becomes 0x7FFB0; the slots at +0x30, +0x20, +0x10 and +0 hold
            // registers 16, 17, 18 and 31 until the epilogue reads them back.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xffffffc0u));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20u), ctx->GetVec(17));
            // Adding register 0, the MIPS zero register, is a plain copy: register 16 keeps the
            // object pointer and, a few lines down, register 18 keeps the second argument for use
            // after the calls.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10u), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0u), ctx->GetU64(31));
            ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            // The word at +0x150 is an index into the word array at +0xf0: it is shifted left by 2
            // and added to the object address, so index 3 on an object at 0x1000 reads the word at
            // 0x1000 + 0xC + 0xf0 = 0x10FC, which becomes sub_002E0350's argument.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x150u))));
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            // Before each call, register 31 is set to the address after the call site, so the
            // callee's own epilogue hands that value to RuntimeDispatcher.OnReturn.
            ctx->SetU64(31, 0x2c28d0);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xf0u))));
            sub_002E0350(ctx, ram);
            // sub_002E0350's result is kept in register 17; a zero result skips the whole block
            // and goes to the sub_002E0280 call.
            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if ((ctx->GetU64(17) != (ulong)(ctx->GetU64(0))))
            {
                // The word at +0x58 of that result decides the next step. Only when it is zero are
                // sub_00177FC8 and then sub_00177F18 called, the latter with the former's result,
                // 0 and 3 as arguments.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x58u))));
                if ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))))
                {
                    ctx->SetU64(31, 0x2c28f0);
                    sub_00177FC8(ctx, ram);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x2c2900);
                    ctx->SetS32(6, 3);
                    sub_00177F18(ctx, ram);
                    // The test on sub_00177F18's result is taken before register 2 is overwritten
                    // with 0x510000. That value is the high half of the global word read next, at
                    // 0x510000 + 0x4c7c = 0x514C7C; a nonzero result ends the block.
                    bool bc1fl_continue = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
                    ctx->SetS32(2, 5308416);
                    if (!(bc1fl_continue))
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4c7cu))));
                        bool beq = ((ctx->GetU64(4) == (ulong)(ctx->GetU64(0))));
                        // Register 6 gets the lookup result plus 4 whether or not the call
                        // happens. sub_00325F18 runs only when the global word is nonzero, with
                        // that word, 0, register 6 and 1 as arguments.
                        ctx->SetS32(6, (int)(ctx->GetS32(17) + 0x4));
                        if (!(beq))
                        {
                            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x2c2920);
                            ctx->SetS32(7, 1);
                            sub_00325F18(ctx, ram);
                        }
                    }
                }
            }
            // Both calls run on every path that passes the entry check: sub_002E0280 on the field
            // block at object+0x90, then sub_002DFD30 on the object itself.
            ctx->SetU64(31, 0x2c2928);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x90));
            sub_002E0280(ctx, ram);
            ctx->SetU64(31, 0x2c2930);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002DFD30(ctx, ram);
            // Whether the second argument is nonzero is tested before +0x16c is cleared. A nonzero
            // argument then sets +0x16c to 1, clears +0x1a8, +0x1a4 and +0x160, and goes straight
            // to the epilogue without calling sub_002C3090.
            bool bnel = ((ctx->GetU64(18) == (ulong)(ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x16cu), (uint)(ctx->GetU64(0)));
            if (!(bnel))
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x1a8u), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x16cu), (uint)(ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x1a4u), (uint)(ctx->GetU64(0)));
                bool j_target = true;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x160u), (uint)(ctx->GetU64(0)));
                if (j_target) goto label_2c2b18;
            }
            // With a zero second argument, the word at +0x1ac chooses between two paths. Register
            // 2 is reloaded with 0x520000 after the test so it can act as the high half of the
            // global at 0x520000 + 0x570c = 0x52570C.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x1acu))));
            bool bc1fl = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
            ctx->SetS32(2, 5373952);
            if (bc1fl)
            {
                // Register 5 is built as 0x4D0000 plus the sign-extended 0xfffffca8, that is
                // 0x4D0000 − 0x358 = 0x4CFCA8. sub_00306610 receives the global word, that
                // address, and zeros in registers 6 to 8.
                ctx->SetS32(5, 5046272);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x570cu))));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 0xfffffca8));
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x2c2978);
                ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00306610(ctx, ram);
                // After sub_00306610, fields +0x1a8, +0x1a4, +0x1bc, +0x1b8 and +0x160 are
                // cleared, +0x164 and +0x1c4 are set to 1, and sub_002E0478 is called on the
                // object. Register 4 is loaded before the stores, which leave it unchanged.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x1a8u), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x1a4u), (uint)(ctx->GetU64(0)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x1bcu), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x1b8u), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x160u), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x164u), (uint)(ctx->GetU64(2)));
                ctx->SetU64(31, 0x2c29a0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x1c4u), (uint)(ctx->GetU64(2)));
                sub_002E0478(ctx, ram);
                bool j_target_tail = true;
                // Register 16 is restored here, and the jump lands past the second restore of it
                // at label_2c2b18, so each path reads that slot once.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
                if (j_target_tail) goto label_epilogue_2c2b00;
            }
            // When +0x1ac is zero, sub_002C3090 is called on the object instead of running the
            // reset block.
            ctx->SetU64(31, 0x2c29b0);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002C3090(ctx, ram);
            // Both this path and the nonzero-second-argument path restore register 16 here and
            // then fall into the shared restore.
            label_2c2b18:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
            label_epilogue_2c2b00:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10u)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0u))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x40));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

            // sub_002C29C8 | 0x2c29c8
        public static void sub_002C29C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2c29c8, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xffffffc0u));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u), ctx->GetVec(16));
            // Same entry check and 64-byte frame as sub_002C28A0, but here register 17 holds the
            // object and register 16 holds the second argument.
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            // sub_00344028 is called with 32. Its result, kept in register 18, is the buffer this
            // function fills and finally returns, and its first byte is zeroed before any test
            // runs.
            ctx->SetS32(4, 32);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10u), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0u), ctx->GetU64(31));
            ctx->SetU64(31, 0x2c29ec);
            ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            sub_00344028(ctx, ram);
            ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // Register 4 starts at 0x4D0000 and each test adds a negative offset to it: 0xfffffaa0
            // gives 0x4D0000 − 0x560 = 0x4CFAA0, which sub_0047C808 receives along with the second
            // argument in register 5.
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(18)), (byte)(ctx->GetU32(0)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffaa0));
            ctx->SetU64(31, 0x2c2a04);
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0047C808(ctx, ram);
            // Register 4 is reset to 0x4D0000 after every nonzero result, because the next test
            // adds its own offset to that base. The addresses tried are 0x4CFAA0, then 0x4CFAB8,
            // 0x4CFAE0, 0x4CFAC8 and 0x4CFA90.
            bool bnel = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
            ctx->SetS32(4, 5046272);
            if (bnel)
            {
                goto label_2c2a74;
            }
            // On a zero from the first test, flag +0x1ac picks the address given to sub_0047C954.
            // Nonzero leads to label_2c2add, which uses 0x4D0000 − 0x3C8 = 0x4CFC38; zero leads to
            // label_2c2adc, which uses 0x4D0000 − 0x3D8 = 0x4CFC28.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1acu))));
            label_2c2a6c: ;
            bool bnel_1 = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
            // Register 2 must hold 0x4D0000 on both exits, because both labels form register 5 by
            // adding an offset to register 2.
            ctx->SetS32(2, 5046272);
            if (bnel_1)
            {
                goto label_2c2add;
            }
            bool j_target_tail = true;
            ctx->SetS32(2, 5046272);
            if (j_target_tail) goto label_2c2adc;
            label_2c2a74:
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2a2c);
            // The second test uses 0x4D0000 − 0x548 = 0x4CFAB8.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffab8));
            sub_0047C808(ctx, ram);
            bool bnel_2 = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
            ctx->SetS32(4, 5046272);
            if (!(bnel_2))
            {
                // On a zero here, flag +0x1a8 makes the choice instead: nonzero gives 0x4CFC38 and
                // zero gives 0x4CFC28.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1a8u))));
                bnel_2 = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
                ctx->SetS32(2, 5046272);
                if (bnel_2)
                {
                    goto label_2c2add;
                }
                bool j_target = true;
                ctx->SetS32(2, 5046272);
                if (j_target) goto label_2c2adc;
            }
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2a54);
            // The third test uses 0x4D0000 − 0x520 = 0x4CFAE0.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffae0));
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                // On a zero, a zero +0x1bc gives 0x4CFC28 at once. Otherwise +0x1ac is read and
                // control rejoins label_2c2a6c, so the choice then follows +0x1ac as in the first
                // test.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1bcu))));
                bool beq = ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))));
                ctx->SetS32(2, 5046272);
                if (beq)
                {
                    goto label_2c2adc;
                }
                bool j_target_1 = true;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1acu))));
                if (j_target_1) goto label_2c2a6c;
            }
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2a7c);
            // The fourth test uses 0x4D0000 − 0x538 = 0x4CFAC8; a nonzero result goes on to the
            // last test at label_2c2b00.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffac8));
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))))
            {
                ctx->SetS32(4, 5046272);
                goto label_2c2b00;
            }
            // On a zero, a zero +0x1b8 gives 0x4CFC28. Otherwise a zero +0x1ac also reaches
            // 0x4CFC28, via label_2c2ad8, which reloads register 2; a nonzero +0x1ac falls into
            // label_2c2add for 0x4CFC38.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1b8u))));
            bool beq_1 = ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))));
            ctx->SetS32(2, 5046272);
            if (beq_1)
            {
                goto label_2c2adc;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1acu))));
            bool beq_2 = ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))));
            ctx->SetS32(2, 5046272);
            if (beq_2)
            {
                goto label_2c2ad8;
            }
            label_2c2add: ;
            bool j_target_2 = true;
            // Register 5 is set before the jump so it reaches the sub_0047C954 call intact.
            ctx->SetS32(5, (int)(ctx->GetS32(2) + 0xfffffc38));
            if (j_target_2) goto label_2c2aec;
            label_2c2ad8:
            ctx->SetS32(2, 5046272);
            label_2c2adc:
            ctx->SetS32(5, (int)(ctx->GetS32(2) + 0xfffffc28));
            label_2c2aec:
            ctx->SetU64(31, 0x2c2ab4);
            // sub_0047C954 gets the buffer in register 4 and the chosen address in register 5;
            // afterwards control skips the last test and goes to sub_0047CA6C.
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_0047C954(ctx, ram);
            goto label_2c2ae4;
            label_2c2b00:
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2ac8);
            // The last test uses 0x4D0000 − 0x570 = 0x4CFA90. On a zero result, sub_0047C954 is
            // called with the buffer and 0x4D0000 − 0x348 = 0x4CFCB8; on a nonzero result the
            // buffer only goes to sub_0047CA6C.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffa90));
            sub_0047C808(ctx, ram);
            bool bnel_3 = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
            ctx->SetS32(5, 5046272);
            if (!(bnel_3))
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x2c2adc);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 0xfffffcb8));
                sub_0047C954(ctx, ram);
            }
            label_2c2ae4:
            ctx->SetU64(31, 0x2c2ae4);
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10u)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0u))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x40));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

            // sub_002C2B00 | 0x2c2b00
        public static void sub_002C2B00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2c2b00, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xffffffc0u));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20u), ctx->GetVec(17));
            // Register 17 holds the object, register 16 the second argument (compared below), and
            // register 18 the third argument (passed to sub_003E0188).
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10u), ctx->GetVec(18));
            ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0u), ctx->GetU64(31));
            ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2b2c);
            // The first test gives sub_0047C808 the second argument and 0x4D0000 − 0x508 =
            // 0x4CFAF8. Later tests use 0x4CFB08, 0x4CFB18, 0x4CFB48, 0x4CFB30 and 0x4CFCC0, with
            // register 4 reset to 0x4D0000 after each nonzero result so the next offset is added
            // to the same base.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffaf8));
            sub_0047C808(ctx, ram);
            bool bnel = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
            ctx->SetS32(4, 5046272);
            if (!(bnel))
            {
                // On a zero, the global word at 0x510000 + 0x4f1c = 0x514F1C goes to sub_002BB290;
                // a nonzero result, or a zero flag at +0x164, returns at once.
                ctx->SetS32(2, 5308416);
                ctx->SetU64(31, 0x2c2b40);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4f1cu))));
                sub_002BB290(ctx, ram);
                if ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
                    goto label_2c2c50;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x164u))));
                if ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
                    goto label_2c2c50;
                }
                ctx->SetU64(31, 0x2c2b5c);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003E0188(ctx, ram);
                // sub_003E0188's result, read as a signed 64-bit value, must be non-negative. A
                // negative result instead hands the object to sub_002C1FE8 and returns.
                if (((long)(ctx->GetU64(2)) >= 0L))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x88u))));
                }
                else
                {
                    ctx->SetU64(31, 0x2c2b6c);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_002C1FE8(ctx, ram);
                    bool j_target = true;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
                    if (j_target) goto label_2c2c50;
                }
                // The result is stored at +0x158 in both cases. When the word at +0x88 is zero
                // nothing else happens; otherwise a result not below it (compared unsigned) is
                // replaced by 0. With +0x88 = 4, a result of 4 stores 0 and a result of 2 keeps 2.
                bool beql = ((ctx->GetU64(3) == (ulong)(ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x158u), (uint)(ctx->GetU64(2)));
                if (beql)
                {
                    goto label_2c2c04;
                }
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3))?1:0));
                if ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x158u), (uint)(ctx->GetU64(0)));
                }
                // This is the same indexed lookup as in sub_002C28A0: the word at +0x150 times 4
                // selects a word at +0xf0 plus that offset, which is passed to sub_002E0350.
                // Register 16 now takes the result, since the second argument is not needed again
                // on this path.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x150u))));
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                ctx->SetU64(31, 0x2c2b9c);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xf0u))));
                sub_002E0350(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                if ((ctx->GetU64(16) != (ulong)(ctx->GetU64(0))))
                {
                    ctx->SetU64(31, 0x2c2bb0);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    // With a nonzero lookup result, sub_0025EB10 runs only when the word at +0x8c
                    // is below sub_002E0358's result (unsigned). It receives object+0x1c8 and
                    // sub_002E01E0's result plus 0x44.
                    sub_002E0358(ctx, ram);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8cu))));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2))?1:0));
                    if ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))))
                    {
                        ctx->SetU64(31, 0x2c2bc8);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_002E01E0(ctx, ram);
                        ctx->SetS32(5, (int)(ctx->GetS32(2) + 0x44));
                        ctx->SetU64(31, 0x2c2bd4);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + 0x1c8));
                        sub_0025EB10(ctx, ram);
                    }
                }
                // This path always ends with sub_002C2158 on the object, whether or not the lookup
                // found anything.
                ctx->SetU64(31, 0x2c2bdc);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002C2158(ctx, ram);
                bool j_target_tail = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
                if (j_target_tail) goto label_2c2c50;
            }
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2bf0);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffb08));
            sub_0047C808(ctx, ram);
            bool bnel_2 = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
            ctx->SetS32(4, 5046272);
            if (!(bnel_2))
            {
                // On a zero from the second test, the same sub_002BB290 and +0x164 checks apply.
                // Register 16 is restored before them, so the early exits enter the epilogue past
                // that restore, and the +0x164 exit also skips the register 17 restore.
                ctx->SetS32(2, 5308416);
                ctx->SetU64(31, 0x2c2c04);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4f1cu))));
                sub_002BB290(ctx, ram);
                bool bnel_5 = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
                if (bnel_5)
                {
                    goto label_2c2c50;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x164u))));
                if ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))))
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20u)));
                    goto label_2c2c44;
                }
                ctx->SetU64(31, 0x2c2c20);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                // Here sub_003E0188's result is kept in register 3 and accepted only when it is
                // below the word at +0x88 (unsigned). With +0x88 = 5, a result of 5 or more
                // returns with no change, while a result of 2 is written to +0x8c.
                sub_003E0188(ctx, ram);
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x88u))));
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(2))?1:0));
                bool bnel_3 = ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
                if (bnel_3)
                {
                    goto label_2c2c50;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x150u))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8cu), (uint)(ctx->GetU64(3)));
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                ctx->SetU64(31, 0x2c2c4c);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xf0u))));
                sub_002E0350(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // Register 5 ends up holding the +0x8c word on every branch, reread after
                // sub_0025EB10 when that runs, so it is in register 5 when sub_002DFE40 is called
                // with the object; sub_002C1D10 on the object follows.
                if ((ctx->GetU64(16) == (ulong)(ctx->GetU64(0))))
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8cu))));
                }
                else
                {
                    ctx->SetU64(31, 0x2c2c60);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_002E0358(ctx, ram);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8cu))));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2))?1:0));
                    if ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))))
                    {
                        ctx->SetU64(31, 0x2c2c78);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_002E01E0(ctx, ram);
                        ctx->SetS32(5, (int)(ctx->GetS32(2) + 0x44));
                        ctx->SetU64(31, 0x2c2c84);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + 0x1c8));
                        sub_0025EB10(ctx, ram);
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8cu))));
                    }
                }
                ctx->SetU64(31, 0x2c2c90);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002DFE40(ctx, ram);
                ctx->SetU64(31, 0x2c2c98);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002C1D10(ctx, ram);
                bool j_target_tail_1 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
                if (j_target_tail_1) goto label_2c2c50;
            }
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2cac);
            // Third test, 0x4CFB18: a zero result sets +0x1b0 and +0x164 to 1 and returns.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffb18));
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1b0u), (uint)(ctx->GetU64(2)));
                bool j_target = true;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x164u), (uint)(ctx->GetU64(2)));
                if (j_target) goto label_2c2c04;
            }
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2cd0);
            // Fourth test, 0x4CFB48: a zero result clears +0x1a4, +0x160 and +0x1b0 and returns.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffb48));
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1a4u), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x160u), (uint)(ctx->GetU64(0)));
                bool j_target = true;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1b0u), (uint)(ctx->GetU64(0)));
                if (j_target) goto label_2c2c04;
            }
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2cf4);
            // Fifth test, 0x4CFB30: a zero result sets only +0x164 to 1.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffb30));
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                ctx->SetS32(2, 1);
                bool j_target = true;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x164u), (uint)(ctx->GetU64(2)));
                if (j_target) goto label_2c2c04;
            }
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x2c2d14);
            // Last test, 0x4CFCC0: a zero result sets +0x1b4 to 1. When no test returns zero, the
            // function returns having changed no field.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xfffffcc0));
            sub_0047C808(ctx, ram);
            bool bnel_4 = ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
            if (bnel_4)
            {
                goto label_2c2c50;
            }
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x1b4u), (uint)(ctx->GetU64(2)));
            // The three labels restore registers 16, 17 and 18 in that order, so each jump enters
            // after the registers its path has already reloaded; the return address and stack
            // pointer are restored last on every path.
            label_2c2c04:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30u)));
            label_2c2c50:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20u)));
            label_2c2c44:
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10u)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0u))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x40));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
