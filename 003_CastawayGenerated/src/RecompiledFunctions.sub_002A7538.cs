/*
 * Passes the value in register 5 to sub_0047C808 with a series of constant first arguments and
 * runs the action tied to the first call that returns zero, acting on the object in register 4. If
 * the first call returns zero, the method only stores 1 at offset 328 of the object. Besides the
 * sub_002BDA00 call, every later action also needs the word at offset 416 to equal 2. Registers 16
 * and 17 keep the object and the value across calls and are saved on the stack along with register
 * 31.
 */
using System;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002A7538(CpuContext* ctx, byte* ram)
        {
            // A true result from RuntimeDispatcher.CheckEntry skips everything and leaves the
            // stack untouched.
            if (RuntimeDispatcher.CheckEntry(2782520u, ctx, ram))
                return;
            // The 48 reserved bytes hold registers 16 and 17 at offsets 32 and 16 and register 31
            // at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(5));
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2782556u);
            // Each check passes, in register 4, a constant built from the same high part plus a
            // different negative offset, with the original second argument in register 5.
            ctx->SetS32(4, ctx->GetS32(4) + -16752);
            sub_0047C808(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(17));
                ctx->SetU64(31, 2782588u);
                ctx->SetS32(4, ctx->GetS32(4) + -16704);
                sub_0047C808(ctx, ram);
                bool flag2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!flag2)
                {
                    // When the second check returns zero, sub_002BDA00 gets the object and the
                    // word at offset 444. Three more steps follow only if it returns nonzero and
                    // offset 416 holds 2.
                    ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 444u));
                    ctx->SetU64(31, 2782608u);
                    ctx->SetU64(4, ctx->GetU64(16));
                    sub_002BDA00(ctx, ram);
                    bool flag3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (!flag3)
                    {
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416u));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 444u));
                            ctx->SetU64(4, ctx->GetU64(16));
                            ctx->SetU64(31, 2782644u);
                            // sub_002BD798 gets the object, the offset-444 word and the address of
                            // offset 284. The word at offset 284 is read after that call, so
                            // sub_0027BD98 sees anything sub_002BD798 stored there.
                            ctx->SetS32(6, ctx->GetS32(16) + 284);
                            sub_002BD798(ctx, ram);
                            ctx->SetS32(4, 5046272);
                            ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284u));
                            ctx->SetU64(31, 2782660u);
                            ctx->SetS32(4, ctx->GetS32(4) + -16152);
                            sub_0027BD98(ctx, ram);
                            ctx->SetU64(31, 2782668u);
                            ctx->SetU64(4, ctx->GetU64(16));
                            sub_002BD978(ctx, ram);
                        }
                    }
                }
                else
                {
                    // The third and fourth checks each call sub_002A91F0 with the object and -1 or
                    // 1 respectively, but only when offset 416 holds 2.
                    ctx->SetU64(5, ctx->GetU64(17));
                    ctx->SetU64(31, 2782688u);
                    ctx->SetS32(4, ctx->GetS32(4) + -16736);
                    sub_0047C808(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416u));
                        ctx->SetS32(2, 2);
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetU64(4, ctx->GetU64(16));
                            ctx->SetU64(31, 2782724u);
                            ctx->SetS32(5, -1);
                            sub_002A91F0(ctx, ram);
                        }
                    }
                    else
                    {
                        ctx->SetS32(4, 5046272);
                        ctx->SetU64(5, ctx->GetU64(17));
                        ctx->SetU64(31, 2782744u);
                        ctx->SetS32(4, ctx->GetS32(4) + -16720);
                        sub_0047C808(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416u));
                            ctx->SetS32(2, 2);
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                ctx->SetU64(4, ctx->GetU64(16));
                                ctx->SetU64(31, 2782780u);
                                ctx->SetS32(5, 1);
                                sub_002A91F0(ctx, ram);
                            }
                        }
                        else
                        {
                            ctx->SetS32(4, 5046272);
                            ctx->SetU64(5, ctx->GetU64(17));
                            ctx->SetU64(31, 2782800u);
                            ctx->SetS32(4, ctx->GetS32(4) + -16688);
                            sub_0047C808(ctx, ram);
                            // A zero result from the fifth check ends the method with no action.
                            // Only a nonzero result reaches the sixth check, where a zero result
                            // together with offset 416 equal to 2 runs sub_002BD600 on the object.
                            bool flag7 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(17));
                            if (!flag7)
                            {
                                ctx->SetS32(4, 5046272);
                                ctx->SetU64(31, 2782820u);
                                ctx->SetS32(4, ctx->GetS32(4) + -16664);
                                sub_0047C808(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 416u));
                                    ctx->SetS32(2, 2);
                                    if (ctx->GetU64(3) == ctx->GetU64(2))
                                    {
                                        ctx->SetU64(31, 2782852u);
                                        ctx->SetU64(4, ctx->GetU64(16));
                                        sub_002BD600(ctx, ram);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // This runs when the first check returns nonzero. The value 1 is written as a
                // 32-bit word at offset 328.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328u, ctx->GetU32(2));
            }
            // Registers 16, 17 and 31 are read back from the prologue offsets and the 48 bytes are
            // released before control passes to OnReturn with the restored register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
