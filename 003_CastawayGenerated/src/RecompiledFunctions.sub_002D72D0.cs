/*
 * Runs the same sequence as sub_002D7190 on the structure addressed by register 4, kept here in
 * register 16, but with its own keys and end state. Offset 180 is looked up with key 0x004D2040
 * only when the sub_002BD7E0 result is 0 or 1. Offsets 188 and 192 are always looked up, and
 * offset 196 always receives 0x004CF898 directly.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>EE 0x002D72D0-0x002D73D8 (66 instructions)</summary>
        public static void sub_002D72D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002D72D0u, ctx, ram)) return;
            // The frame layout matches sub_002D7190: register 31 at +0, 18 at +16, 17 at +32 and
            // 16 at +48.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // sub_002BB5E0 gets structure + 136, the same address that sub_002BB5B8 receives at
            // the end.
            ctx->SetS32(4, ctx->GetS32(16) + 136);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x002D72F4);
            // Register 18 = 0x00510000; adding 19760 gives 0x00514D30, the register 4 value for
            // every sub_0034A9E8 call.
            ctx->SetS32(18, 0x00510000);
            sub_002BB5E0(ctx, ram);
            ctx->SetU64(31, 0x002D72FC);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296));
            sub_002BD7E0(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // Register 2 = 1 when the result is below 2 as a signed 64-bit value; e.g. 5 gives 0
            // and skips offset 180, while -1 gives 1 but fails the sign test below.
            ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(18, ctx->GetS32(18) + 19760);
            }
            else
            {
                bool negative = ctx->GetS64(3) < 0L;
                // Register 4 is set before the sign test; on the negative path it goes unused,
                // since register 4 is reloaded before the next call.
                ctx->SetS32(4, ctx->GetS32(18) + 19760);
                if (!negative)
                {
                    ctx->SetS32(5, 0x004D0000);
                    ctx->SetS32(5, ctx->GetS32(5) + 8256);
                    ctx->SetU64(31, 0x002D7324);
                    ctx->SetS32(17, ctx->GetS32(16) + 180);
                    sub_0034A9E8(ctx, ram);
                    // Register 5 is 0 if sub_0034A9E8 returned 0, else the first word at its
                    // result; register 17 holds the field address.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 0x002D7338);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
                ctx->SetS32(18, ctx->GetS32(18) + 19760);
            }
            // Key 0x004CFDB8 is looked up for offset 188 on every path.
            ctx->SetS32(5, 0x004D0000);
            ctx->SetS32(5, ctx->GetS32(5) + -584);
            ctx->SetU64(31, 0x002D734C);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0034A9E8(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(16) + 188);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x002D7364);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            // Key 0x004CFDC0 feeds offset 192 through the same zero-or-first-word step.
            ctx->SetS32(17, ctx->GetS32(16) + 192);
            ctx->SetS32(5, 0x004D0000);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D7378);
            ctx->SetS32(5, ctx->GetS32(5) + -576);
            sub_0034A9E8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x002D738C);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            // Offset 196 is passed 0x004CF898 itself, with no lookup.
            ctx->SetS32(5, 0x004D0000);
            ctx->SetS32(4, ctx->GetS32(16) + 196);
            ctx->SetU64(31, 0x002D739C);
            ctx->SetS32(5, ctx->GetS32(5) + -1896);
            sub_00261738(ctx, ram);
            // The end state is 136 = 2, 140 = 1, 164 = 1 and 148 = 0, all written before
            // sub_002BB5B8 runs on structure + 136.
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 136);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(3));
            ctx->SetU64(31, 0x002D73BC);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(3));
            sub_002BB5B8(ctx, ram);
            // Restores registers 16–18 and 31, frees the frame and continues through
            // RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
