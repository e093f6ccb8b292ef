/*
 * Calls sub_002517A8 with two global words. If it returns a non-zero object, the code calls a
 * routine taken through that object once for each index from 11 to 20 and counts how many calls
 * return 9. The count is returned in register 2, or -1 when the object is zero. The object's first
 * word points to a table: its signed 16-bit value at +384 is added to the object address to form
 * register 4, and its word at +388 is the call target.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C02D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C02D8, ctx, ram)) return;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            // The unsigned offset 4294944428 wraps in 32-bit addition and acts as -22868, giving
            // the address 5308416 - 22868 = 5285548.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944428u))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 19548u))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x2C0304UL);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002517A8(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool branch = !((ctx->GetU64(17) == ctx->GetU64(0)));
            // Register 16 is the index passed in register 5 and register 18 the count; both are
            // preserved across the indirect calls.
            ctx->SetS32(16, 11);
            if (!branch)
            {
                ctx->SetS32(2, -1);
            }
            else
            {
                do
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 384u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 388u))));
                    uint branchTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x2C0338UL);
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(branchTarget, ctx, ram);
                    ctx->SetU64(2, (ctx->GetU64(2) ^ 9UL));
                    ctx->SetS32(3, (ctx->GetS32(18) + 1));
                    // Register 18 is incremented only when the result XOR 9 is zero, that is, when
                    // the call returned exactly 9.
                    if ((ctx->GetU64(2) == 0)) ctx->SetU64(18, ctx->GetU64(3));
                    // Index 11 is passed first and 20 last: after the tenth call register 16
                    // reaches 21 and the loop ends.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 21L ? 1 : 0)));
                } while (!((ctx->GetU64(2) == ctx->GetU64(0))));
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
