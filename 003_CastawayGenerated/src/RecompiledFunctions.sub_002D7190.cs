/*
 * Passes values for fields at offsets 180, 188, 192 and 196 of the structure addressed by register
 * 4 to sub_00261738. It picks the offset-180 case from what sub_002BD7E0 returns for the word at
 * offset 296. The work sits between sub_002BB5E0 and sub_002BB5B8, both given the structure
 * address plus 136, and ends by setting words at 136, 140, 148 and 164.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>EE 0x002D7190-0x002D72D0 (80 instructions)</summary>
        public static void sub_002D7190(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the method returns at once and no
            // guest code below runs.
            if (RuntimeDispatcher.CheckEntry(0x002D7190u, ctx, ram)) return;
            // The 64-byte frame keeps register 31 at +0, 18 at +16, 17 at +32 and 16 at +48; the
            // restores at the end read the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 17 keeps the structure address throughout; adding register 0, which reads
            // as zero, makes this a plain copy.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetS32(4, ctx->GetS32(17) + 136);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Before each call, register 31 gets the guest address that follows the call, as a jal
            // would set it, and the callee's OnReturn uses that value.
            ctx->SetU64(31, 0x002D71B4);
            ctx->SetS32(18, 0x00510000);
            sub_002BB5E0(ctx, ram);
            ctx->SetU64(31, 0x002D71BC);
            // The sub_002BD7E0 result in register 2 is copied to register 3, which steers the
            // branches below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296));
            sub_002BD7E0(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // Register 3 falls into four cases: negative skips offset 180; 0 or 1 tests a flag;
            // exactly 2 uses key 0x004D0258; 3 or more leaves offset 180 alone.
            bool negative = ctx->GetS64(3) < 0L;
            ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
            if (!negative)
            {
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // Bit 0x100 of the word at offset 320 picks the key: when clear, 0x004D0240 is
                    // looked up; when set, register 5 = 0 is passed instead; e.g. 0x104 has the
                    // bit set.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320));
                    ctx->SetU64(2, ctx->GetU64(2) & 256);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, 0x004D0000);
                        ctx->SetS32(4, ctx->GetS32(18) + 19760);
                        ctx->SetS32(5, ctx->GetS32(5) + 576);
                        ctx->SetU64(31, 0x002D7214);
                        ctx->SetS32(16, ctx->GetS32(17) + 180);
                        sub_0034A9E8(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002D71FC);
                        ctx->SetS32(4, ctx->GetS32(18) + 19760);
                        sub_0034A9E8(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(17) + 180);
                    }
                    // Register 5 becomes 0 if sub_0034A9E8 returned 0, else the first word at its
                    // result; every lookup below repeats this step.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 0x002D7228);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
                else
                {
                    ctx->SetS32(2, 2);
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(5, 0x004D0000);
                        ctx->SetS32(4, ctx->GetS32(18) + 19760);
                        ctx->SetS32(5, ctx->GetS32(5) + 600);
                        ctx->SetU64(31, 0x002D7240);
                        ctx->SetS32(16, ctx->GetS32(17) + 180);
                        sub_0034A9E8(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        ctx->SetU64(31, 0x002D7254);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00261738(ctx, ram);
                    }
                }
            }
            // Runs on every path, negative results included: register 4 = 0x00510000 + 19760 =
            // 0x00514D30 and key 0x004CFDE0 feed offset 188.
            ctx->SetS32(5, 0x004D0000);
            ctx->SetS32(4, ctx->GetS32(18) + 19760);
            ctx->SetS32(5, ctx->GetS32(5) + -544);
            ctx->SetU64(31, 0x002D7268);
            ctx->SetS32(16, ctx->GetS32(17) + 188);
            sub_0034A9E8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x002D727C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            // Register 16 = 0x004CF898 supplies register 5 for both calls, so offsets 192 and 196
            // are each passed that address directly, with no lookup.
            ctx->SetS32(16, 0x004D0000);
            ctx->SetS32(4, ctx->GetS32(17) + 192);
            ctx->SetS32(16, ctx->GetS32(16) + -1896);
            ctx->SetU64(31, 0x002D7290);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D729C);
            ctx->SetS32(4, ctx->GetS32(17) + 196);
            sub_00261738(ctx, ram);
            // Offsets 140 and 148 get 0 and offsets 164 and 136 get 1, all before sub_002BB5B8 is
            // called with structure + 136.
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(17) + 136);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164, ctx->GetU32(3));
            ctx->SetU64(31, 0x002D72B8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136, ctx->GetU32(3));
            sub_002BB5B8(ctx, ram);
            // Restores registers 16–18 and 31, frees the frame and passes the return address to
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
