/*
 * Follows sub_002D72D0 step for step on the structure addressed by register 4, except that no
 * sub_002BB5E0 call comes first and the offset-180 key is 0x004D2058. The end state is the same:
 * 136 = 2, 140 = 1, 148 = 0 and 164 = 1, followed by sub_002BB5B8 on structure + 136.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>EE 0x002D73D8-0x002D74D8 (64 instructions)</summary>
        public static void sub_002D73D8(CpuContext* ctx, byte* ram)
        {
            // If RuntimeDispatcher.CheckEntry returns true, the method ends before any guest code
            // runs.
            if (RuntimeDispatcher.CheckEntry(0x002D73D8u, ctx, ram)) return;
            // The frame keeps register 31 at +0, 18 at +16, 17 at +32 and 16 at +48, which are
            // read back from the same places before the return.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetS32(18, 0x00510000);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x002D73FC);
            // The first call is sub_002BD7E0 on the word at offset 296; its result is copied to
            // register 3 for the case tests.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296));
            sub_002BD7E0(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // This is a signed test for a result below 2; e.g. 1 gives register 2 = 1 and, being
            // non-negative, reaches the offset-180 lookup, while 2 gives 0 and skips it.
            ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(18, ctx->GetS32(18) + 19760);
            }
            else
            {
                // A negative result also skips offset 180; register 4, set beside this test, is
                // unused on that path and reloaded later.
                bool negative = ctx->GetS64(3) < 0L;
                ctx->SetS32(4, ctx->GetS32(18) + 19760);
                if (!negative)
                {
                    ctx->SetS32(5, 0x004D0000);
                    // The offset-180 key is 0x004D0000 + 8280 = 0x004D2058; register 4 already
                    // holds 0x00510000 + 19760 = 0x00514D30.
                    ctx->SetS32(5, ctx->GetS32(5) + 8280);
                    ctx->SetU64(31, 0x002D7424);
                    ctx->SetS32(17, ctx->GetS32(16) + 180);
                    sub_0034A9E8(ctx, ram);
                    // A zero result from sub_0034A9E8 passes 0 on; otherwise the first word at the
                    // returned address is passed with the field address.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 0x002D7438);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
                ctx->SetS32(18, ctx->GetS32(18) + 19760);
            }
            // Offsets 188 and 192 are looked up on every path, with keys 0x004CFDB8 and
            // 0x004CFDC0.
            ctx->SetS32(5, 0x004D0000);
            ctx->SetS32(5, ctx->GetS32(5) + -584);
            ctx->SetU64(31, 0x002D744C);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0034A9E8(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(16) + 188);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x002D7464);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(16) + 192);
            ctx->SetS32(5, 0x004D0000);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D7478);
            ctx->SetS32(5, ctx->GetS32(5) + -576);
            sub_0034A9E8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x002D748C);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            // Offset 196 is passed 0x004CF898 directly.
            ctx->SetS32(5, 0x004D0000);
            ctx->SetS32(4, ctx->GetS32(16) + 196);
            ctx->SetU64(31, 0x002D749C);
            ctx->SetS32(5, ctx->GetS32(5) + -1896);
            sub_00261738(ctx, ram);
            // The four state words are written before sub_002BB5B8 receives structure + 136.
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 136);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(3));
            ctx->SetU64(31, 0x002D74BC);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(3));
            sub_002BB5B8(ctx, ram);
            // Restores registers 16–18 and 31, frees the 64-byte frame and continues through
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
