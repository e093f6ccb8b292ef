/*
 * Decides, from a record reached through the argument, whether to call sub_0026EDC8 at once or to
 * run the helpers sub_002FBB60 and sub_002FBC88 on the global object's +128 pointer. The argument
 * in register 4 leads through its +8 word to a second record, whose +136 word is read as an
 * unsigned number and turned into a float. A nonzero number, or state checks on the global object
 * at 4784128 + 10500 that leave a nonzero result, lead to the sub_0026EDC8 call. Register 16 and
 * the return address are saved in a 32-byte stack frame and restored on each exit path.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0026A270(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped and the function returns before
        // any stack change.
        if (RuntimeDispatcher.CheckEntry(0x0026A270U, ctx, ram)) return;
        // Register 29 is the stack pointer by MIPS convention; the frame holds the return address
        // at +0 and all 128 bits of register 16 at +16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136U));
        {
            // The conversion takes a signed integer, so a word with its top bit set takes the
            // second branch: it is halved, the lowest bit is kept so rounding stays right, and the
            // result is converted and doubled. Example: 0x80000001 becomes 0x40000001, converts to
            // about 1.07e9 and doubles to about 2.15e9.
            var cond = ((long)ctx->GetU64(2) < 0L);

            ctx->SetS32(3, (int)(ctx->GetU32(2) >> 1));
            if (!cond)
            {
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            }
        }

        // Register 0 is zero, so f0 becomes 0.0 and the compare is true only for a zero value; any
        // nonzero value jumps straight to the call.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        {
            var cond = !ctx->Cop1Condition;
            // Register 16 keeps this base for the whole function, and each later load of the
            // global object pointer adds 10500 to it.
            ctx->SetS32(16, 4784128);
            if (cond) goto label_call;
        }

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10500U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60U));
        {
            // A null +60 pointer leaves -1 in register 3, so it can never match the 1 tested next;
            // otherwise the first word of that record is used.
            var cond = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, -1);
            if (!cond)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
            }
        }

        // A value of 1 leaves register 2 nonzero and so falls into the call path; any other value
        // takes the +160 word of the +128 object, or zero when that pointer is null.
        ctx->SetS32(2, 1);
        {
            var cond = (ctx->GetU64(3) == ctx->GetU64(2));
            if (!cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 128U));
                {
                    var cond138 = (ctx->GetU64(2) == ctx->GetU64(0));
                    if (cond138)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 160U));
                    }
                }
            }
        }

        {
            var cond = (ctx->GetU64(2) == ctx->GetU64(0));

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10500U));
            // Zero goes to the helper path at label_78; a nonzero result falls through into the
            // call path.
            if (cond) goto label_78;
        }

    label_call:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10500U));
        ctx->SetS32(5, 1);
        ctx->SetFpuBits(12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 132U, ctx->GetU32(0)); // sw r0, 0x84(r2)
        ctx->SetU64(31, 0x0026A320UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
        sub_0026EDC8(ctx, ram); // jal 0x26edc8
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        goto return_epilogue;

    label_78:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128U));
        {
            // Register 2 is cleared first, so a null +128 pointer skips sub_002FBB60 and counts as
            // a zero result; otherwise the helper's result stays in register 2.
            var cond = (ctx->GetU64(4) == ctx->GetU64(0));

            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond)
            {
                ctx->SetU64(31, 0x0026A33CUL);
                sub_002FBB60(ctx, ram);
            }
        }

        {
            var cond = (ctx->GetU64(2) == ctx->GetU64(0));

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10500U));
            // A zero result goes straight to the epilogue; a nonzero one leads to the +168 check.
            if (!cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128U));
                {
                    var cond136 = (ctx->GetU64(2) == ctx->GetU64(0));
                    if (cond136)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 168U));
                    }
                }

                {
                    // A nonzero +168 word ends the function without calling sub_002FBC88.
                    var cond135 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    if (cond135)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                        goto return_epilogue;
                    }
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10500U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128U));
                {
                    // Register 16 is restored before the branch, so both the early return and the
                    // call leave it as the caller had it; sub_002FBC88 runs only for a non-null
                    // +128 pointer.
                    var cond134 = (ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                    if (cond134) goto return_epilogue;
                }

                ctx->SetU64(31, 0x0026A374UL);
                sub_002FBC88(ctx, ram);
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));

    return_epilogue:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
