/*
 * Runs one routine against a CpuContext and byte RAM. It sets up a 144-byte stack frame and saves
 * the callee-saved registers. Only when sub_00268970 returns nonzero does it go on to a long fixed
 * chain of calls, whose arguments come from words at fixed addresses and from the structure passed
 * in register 4, which is kept in register 19. The state the steps share lives in emulated memory:
 * flags at offsets from 5328176, a pointer stored at 5285504, and a float at 4849092 that is fed
 * into float arguments. Branches decide which calls run and whether a float is replaced by zero.
 * The epilogue restores the registers, skipping reloads already done, and passes the return
 * address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_00268F80
    /// </summary>
    public static unsafe void sub_00268F80(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the method returns before the stack
        // pointer moves, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00268F80, ctx, ram)) return;
        // Register 29 acts as the stack pointer. The 144-byte frame holds seven 128-bit register
        // saves at offsets 16 through 112, register 31 at 0 and float register 20 at 128, and all
        // of them are reloaded from the same offsets at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(19));
        // Register 19's old value is stored just before this copy, so the order of these two
        // statements matters. Adding register 0, which reads as zero here, makes this a plain copy
        // of the incoming pointer; every later access at offsets 12, 28 and 32 from register 19
        // targets that structure.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Register 31 gets a fixed value before each call, as a jal would set it. The caller's
        // value saved at offset 0 is what the epilogue reloads and hands to OnReturn.
        ctx->SetU64(31, 2527152);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetFpuBits(20));
        sub_00268970(ctx, ram); // bal
        // restoredVectors counts how many of vector registers 16 and 17 a branch has already
        // reloaded from the frame: 1 means register 16, 2 means both, and the epilogue skips those
        // reloads.
        int restoredVectors = 0;
        ctx->SetS32(21, 5308416);
        // A zero in register 2 from sub_00268970 skips straight to the epilogue. Register 21 is
        // set first either way to 5308416, the base that most addresses below add offsets to.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // When the word at offset 32 of the incoming structure is zero, sub_0034A450 and
            // sub_0034A440 both get 5328176 (5308416 + 19760) in register 4. Their second
            // arguments are the word at 5328176 + 464 and the word at 5327792 + 208.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 32)));
            ctx->SetS32(18, 5308416);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(16, (ctx->GetS32(21) + 19760));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 464)));
                ctx->SetU64(31, 2527188);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0034A450(ctx, ram); // jal
                ctx->SetS32(2, (ctx->GetS32(18) + 19376));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2527204);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 208)));
                sub_0034A440(ctx, ram); // jal
            }
            ctx->SetS32(17, (ctx->GetS32(18) + 19376));
            ctx->SetS32(16, (ctx->GetS32(17) + 200));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)));
            // Register 17 is now 5327792 and register 16 is 5327992. The word at 5327992 + 8
            // decides whether sub_00346710 runs, and its result is then passed together with that
            // word to sub_00346750.
            bool noHandle = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!noHandle)
            {
                ctx->SetU64(31, 2527232);
                sub_00346710(ctx, ram); // jal
                // The second argument is read after sub_00346710 returns, from the same address
                // tested above.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)));
                ctx->SetU64(31, 2527244);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00346750(ctx, ram); // jal
                ctx->SetS32(2, 5308416);
            }
            ctx->SetS32(16, (ctx->GetS32(21) + 19760));
            // Adding the wrapped offset -22912 subtracts it, so with register 2 at 5308416 this
            // reads the word at 5285504. Register 20 keeps 5308416 so that later reads can reach
            // 5285504 again.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)-22912))));
            ctx->SetU64(31, 2527264);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001BF008(ctx, ram); // jal
            ctx->SetU64(31, 2527272);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 464)));
            sub_00310B38(ctx, ram); // jal
            // sub_00268B68 runs only when the word at offset 12 of the incoming structure is
            // nonzero, and it receives that structure itself.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 12)));
            bool noPending = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!noPending)
            {
                ctx->SetU64(31, 2527292);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00268B68(ctx, ram); // jal
                ctx->SetS32(2, 5308416);
            }
            ctx->SetU64(31, 2527304);
            // 5308416 - 22888 gives 5285528, and the word there is the argument to sub_001DFF28.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)-22888))));
            sub_001DFF28(ctx, ram); // jal
            ctx->SetU64(31, 2527312);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 448)));
            sub_003490E8(ctx, ram); // jal
            // A nonzero word at 5327792 + 140 ends the work here: vector register 16 is reloaded
            // early and the epilogue restores the rest.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112))));
                restoredVectors = 1;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 32)));
                bool hasTarget = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 4849664);
                if (!hasTarget)
                {
                    // With offset 32 zero, the pointer stored at 5285504 is examined. Its words at
                    // 208 and 216 and its signed halfword at 90 are tested in turn, and register 2
                    // ends as 1 if any of them is nonzero, else 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)-22912))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 208)));
                    bool flag208Set = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (!flag208Set)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 216)));
                        bool flag216Set = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (!flag216Set)
                        {
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 90)));
                            // The unsigned test 0 < value is true for any nonzero halfword,
                            // negative ones included, because the sign-extended value is large
                            // when read as unsigned.
                            ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0));
                        }
                    }
                    bool scaleKept = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    // If any test was nonzero, float register 1 gets the bits of +0.0. Otherwise
                    // it gets the float at offset 152 of the same pointer, which is read again
                    // from 5285504.
                    if (!scaleKept)
                    {
                        ctx->SetFpuBits(1, ctx->GetU32(0));
                        ctx->SetS32(3, 4849664);
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)-22912))));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 152)));
                        ctx->SetS32(2, 4849664);
                        ctx->SetS32(3, 4849664);
                    }
                    // Float register 0 is read from 4849664 - 572 = 4849092, multiplied by float
                    // register 1 with Ps2Float.Mul, and stored at 4849664 - 568 = 4849096.
                    // Register 22 keeps 4849664 for the later reads at 4849092.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)-572))));
                    ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)-568)), ctx->GetFpuBits(0));
                }
                else
                {
                    // With offset 32 set, the word at 4849096 is cleared instead. Register 22
                    // still gets 4849664, so the read at 4849092 further down uses the same base
                    // on both paths.
                    ctx->SetS32(22, 4849664);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)-568)), ctx->GetU32(0));
                }
                ctx->SetS32(17, (ctx->GetS32(21) + 19760));
                // A nonzero word at 5328176 + 376 enables this block. Register 16 starts at zero
                // and takes the word at 5327792 + 208 only when offset 32 of the incoming
                // structure is zero; the paired sub_0034A450 and sub_0034A440 calls run only if it
                // ends nonzero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 376)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 32)));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (ctx->GetS32(18) + 19376));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 208)));
                    }
                    if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 464)));
                        ctx->SetU64(31, 2527492);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0034A450(ctx, ram); // jal
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2527504);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0034A440(ctx, ram); // jal
                    }
                    ctx->SetU64(31, 2527512);
                    // sub_00317DE0 gets the word at 5328176 + 376, read again after the paired
                    // calls.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 376)));
                    sub_00317DE0(ctx, ram); // jal
                }
                ctx->SetU64(31, 2527520);
                ctx->SetS32(16, (ctx->GetS32(21) + 19760));
                sub_001975E8(ctx, ram); // jal
                // The float at 4849092 goes in float register 12, and the result of sub_001975E8
                // goes in register 4, for sub_0018E370.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + unchecked((uint)-572))));
                ctx->SetU64(31, 2527532);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0018E370(ctx, ram); // jal
                // sub_0034DCF8 runs only for a nonzero word at 5328176 + 452, and that word is
                // also its argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 452)));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 2527552);
                    sub_0034DCF8(ctx, ram); // jal
                }
                ctx->SetU64(31, 2527560);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)-22912))));
                sub_001E0948(ctx, ram); // jal
                ctx->SetU64(31, 2527568);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 456)));
                sub_0045A270(ctx, ram); // jal
                // The signed halfword at offset 134 of the pointer at 5285504 chooses the argument
                // for sub_00253460 and sub_00253488.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)-22912))));
                ctx->SetS32(2, -1);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 134)));
                // A value of -1 passes the first and second words of the block whose address is
                // stored at 5328176 + 504.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 504)));
                    ctx->SetU64(31, 2527600);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                    sub_00253460(ctx, ram); // jal
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 504)));
                    ctx->SetU64(31, 2527612);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));
                    sub_00253488(ctx, ram); // jal
                    ctx->SetS32(18, (ctx->GetS32(21) + 19760));
                }
                else
                {
                    // Otherwise the value is reduced to 0 or 1. Negatives give 0 and values of 2
                    // or more are clamped to 1; then the XOR with 1 and the unsigned less-than-1
                    // test yield 1 only when the reduced value is 1. For example, 5 gives argument
                    // 1, while 0 and -3 give 0.
                    bool isNegative = ctx->GetS64(3) < 0L;
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 16)); // sll
                    if (!isNegative)
                    {
                        // The shift pair sign-extends the low 16 bits. The halfword was already
                        // sign-extended, so its value does not change.
                        ctx->SetS32(2, (ctx->GetS32(2) >> 16)); // sra
                        ctx->SetU64(2, (ctx->GetS64(2) < 2L ? 1UL : 0)); // slti
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, 1);
                        }
                        ctx->SetS32(2, (int)(ctx->GetU32(3) << 16)); // sll
                        ctx->SetS32(2, (ctx->GetS32(2) >> 16)); // sra
                    }
                    else
                    {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    ctx->SetU64(16, (ctx->GetU64(2) ^ 1UL));
                    ctx->SetU64(16, (ctx->GetU64(16) < 1UL ? 1UL : 0)); // sltiu
                    ctx->SetU64(31, 2527676);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00253460(ctx, ram); // jal
                    ctx->SetU64(31, 2527684);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00253488(ctx, ram); // jal
                    ctx->SetS32(18, (ctx->GetS32(21) + 19760));
                }
                // Register 18 is 5328176 on both paths above. The block below is skipped only when
                // the words at 1148 and 1156 are both zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1148)));
                bool skipRequests = false;
                ctx->SetS32(16, 5308416);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1156)));
                    skipRequests = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, (ctx->GetS32(21) + 19760));
                }
                if (!skipRequests)
                {
                    // sub_002063A8 and sub_00204220 share register 4, loaded from 5308416 - 22868
                    // = 5285548, and register 5, loaded from 4784128 + 9400. sub_00204220 also
                    // gets the word at 4784128 + 9408.
                    ctx->SetS32(17, 4784128);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)-22868))));
                    ctx->SetU64(31, 2527728);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 9400)));
                    sub_002063A8(ctx, ram); // jal
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)-22868))));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 9400)));
                    ctx->SetU64(31, 2527748);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 9408)));
                    sub_00204220(ctx, ram); // jal
                    // If the pointer at 5328176 + 376 is set, its word at offset 60 is copied to
                    // 5328176 + 1160. Either way, the word at 1148 is reread for the next test.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 376)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1148)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 60)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1160), ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1148)));
                    }
                    bool noRequest = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    // A nonzero word at 1148 is consumed. It is cleared, offset 28 of the incoming
                    // structure gets 1 from register 2, and sub_002704A8 gets 6 before
                    // sub_00463AF0 gets the word at 5328176 + 456.
                    if (!noRequest)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1148), ctx->GetU32(0));
                        ctx->SetS32(4, 6);
                        ctx->SetU64(31, 2527796);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 28), ctx->GetU32(2));
                        sub_002704A8(ctx, ram); // jal
                        ctx->SetU64(31, 2527804);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 456)));
                        sub_00463AF0(ctx, ram); // jal
                        ctx->SetS32(17, (ctx->GetS32(21) + 19760));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1156)));
                        bool noReset = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)-22912))));
                        // A nonzero word at 1156 instead clears the float at offset 152 and the
                        // halfword at 94 of the pointer at 5285504, sets bit 0 of its halfword at
                        // 90, and clears both 1156 and 1148. A later read of that halfword in this
                        // method then tests nonzero, unless it is changed in between.
                        if (!noReset)
                        {
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 90)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 152), ctx->GetU32(0));
                            ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 94), (ushort)(ctx->GetU32(0)));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 90), (ushort)(ctx->GetU32(3)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1156), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1148), ctx->GetU32(0));
                        }
                        ctx->SetS32(17, (ctx->GetS32(21) + 19760));
                    }
                }
                ctx->SetS32(2, 1);
                // Register 17 is 5328176 on every path into here. Only a word at 1152 equal to 1
                // runs the block below, and register 16 keeps that 1 for the store at offset 28.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1152)));
                bool modeDiffers = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetS32(2, (ctx->GetS32(21) + 19760));
                if (!modeDiffers)
                {
                    ctx->SetU64(31, 2527880);
                    sub_002704F8(ctx, ram); // jal
                    // A zero result from sub_002704F8 clears 5328176 + 1164, stores 1 at offset
                    // 28, and calls sub_002704A8 with 0 and then sub_00463AF0. A nonzero result
                    // calls sub_00270428 with the word at 5328176 + 10500, and clears 1152 when
                    // that call returns nonzero.
                    bool finished = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 4784128);
                    if (!finished)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1164), ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2527904);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 28), ctx->GetU32(16));
                        sub_002704A8(ctx, ram); // jal
                        ctx->SetU64(31, 2527912);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 456)));
                        sub_00463AF0(ctx, ram); // jal
                        ctx->SetS32(2, (ctx->GetS32(21) + 19760));
                    }
                    else
                    {
                        ctx->SetU64(31, 2527928);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 10500)));
                        sub_00270428(ctx, ram); // jal
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1152), ctx->GetU32(0));
                        }
                        ctx->SetS32(2, (ctx->GetS32(21) + 19760));
                    }
                }
                // Vector register 16 is reloaded here on every path. restoredVectors records this
                // only when the word at 5328176 + 376 is zero and the method finishes at once.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 376)));
                bool noScene = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112))));
                if (noScene)
                {
                    restoredVectors = 1;
                }
                else
                {
                    // A nonzero word at offset 32 of the incoming structure also reloads vector
                    // register 17 and finishes.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 32)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))));
                        restoredVectors = 2;
                    }
                    else
                    {
                        // Float register 20 is loaded from 4849092. It is replaced by +0.0 when
                        // the pointer at 5285504 is nonzero and its word at 208, its word at 216
                        // or its halfword at 90 is nonzero; a null pointer keeps the loaded float.
                        // The caller's copy is in the frame and comes back in the epilogue.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)-22912))));
                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + unchecked((uint)-572))));
                        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 208)));
                            bool flag208Active = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, 1);
                            if (!flag208Active)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 216)));
                                bool flag216Active = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, 1);
                                if (!flag216Active)
                                {
                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 90)));
                                    ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0));
                                }
                            }
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetFpuBits(20, ctx->GetU32(0));
                            }
                        }
                        ctx->SetU64(31, 2528028);
                        // Float register 20 goes as float register 12 to sub_00177DA8, with the
                        // result of sub_00177FC8 in register 4.
                        sub_00177FC8(ctx, ram); // jal
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        ctx->SetU64(31, 2528040);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00177DA8(ctx, ram); // jal
                        ctx->SetU64(31, 2528048);
                        // sub_00346710 is called twice. Each result becomes the argument of the
                        // call after it: sub_00346690 first, then sub_00346758.
                        sub_00346710(ctx, ram); // jal
                        ctx->SetU64(31, 2528056);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00346690(ctx, ram); // jal
                        ctx->SetU64(31, 2528064);
                        sub_00346710(ctx, ram); // jal
                        ctx->SetU64(31, 2528072);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00346758(ctx, ram); // jal
                        // Register 3 becomes 1 only when sub_00346758 returns a nonzero pointer
                        // whose word at 1868 is nonzero. In that case sub_0024A570 gets the word
                        // at 5308416 - 22892 = 5285524.
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1868)));
                            ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0));
                        }
                        ctx->SetS32(2, 5308416);
                        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 2528104);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)-22892))));
                            sub_0024A570(ctx, ram); // jal
                        }
                    }
                }
            }
        }
        // The epilogue reloads the saved registers from the same frame offsets and skips the
        // vector reloads already done. It then pops the 144 bytes and passes the restored register
        // 31 to RuntimeDispatcher.OnReturn.
        if (restoredVectors < 1)
        {
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112))));
        }
        if (restoredVectors < 2)
        {
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))));
        }
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80))));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))));
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))));
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
