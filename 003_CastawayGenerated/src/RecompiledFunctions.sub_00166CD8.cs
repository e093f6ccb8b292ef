/*
 * Walks a list of four-byte pointers whose begin and end words sit at offsets 468 and 472 of the
 * object passed in register 4, and stores zero at offset 1040 of every object it points to. It
 * then passes the list's begin and end, plus a zero, to sub_00463750, and lowers the stored end by
 * the list's original byte length. State passes through CpuContext registers and PS2 RAM, and the
 * saved registers come back from the 64-byte stack frame before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// AOT-recompiled PS2 functions. Each function corresponds to one PS2 MIPS function.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// PS2 0x166cd8.
        /// </summary>
        public static unsafe void sub_00166CD8(CpuContext* ctx, byte* ram)
        {
            // 1469656 is 0x166CD8, this routine's address; when the dispatcher reports true, the
            // routine does nothing more.
            if (RuntimeDispatcher.CheckEntry(1469656u, ctx, ram)) return;
            // Opens a 64-byte frame: registers 16, 17 and 18 go at offsets 48, 32 and 16, and the
            // return address goes at offset 0. All four are restored before register 29 is raised
            // again.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            ctx->SetS32(4, ctx->GetS32(6) + 468);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 468u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            // Entry count is (end - begin) >> 2; for example, begin 0x1000 and end 0x1010 give 4,
            // and an empty or reversed range skips the loop.
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            bool notPositive = ctx->GetS64(2) <= 0L;
            // Register 0 always reads zero, so this starts the index in register 5 at 0.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!notPositive)
            {
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 468u));
                while (true)
                {
                    // Each pass adds index*4 to a freshly read begin, so the entry address follows
                    // the current begin field.
                    ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1040u, ctx->GetU32(0));
                    // Count is recomputed from memory each pass, and the loop ends once the index
                    // reaches it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 468u));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 468u));
                }
            }
            // Registers 16–18 hold the field address and the begin and end captured now, and they
            // stay intact across the call.
            ctx->SetS32(16, ctx->GetS32(6) + 468);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 468u));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // Return address is set before the call, with begin, end and 0 in registers 4, 5 and
            // 6.
            ctx->SetU64(31, 1469796ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                bool more;
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    more = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                while (more);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            }
            // Original span is end - begin; with begin 0x1000 and end 0x1010 it is 16, so an
            // unchanged end of 0x1010 is stored back as 0x1000.
            ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(18));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
