/*
 * Has the same two-level lookup shape as sub_001981C8, but with its own tables. Register 5 (0 to
 * 6) picks a word from the 7-entry table at 0x4B0000+14208. That word must match one of seven
 * values, and each value selects a 16-byte row between 0x4B0000+7840 and +7936. Register 6 (0 to
 * 3) picks the returned word in register 2. Any index out of range returns 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00198280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198280, ctx, ram)) return;
        // The unsigned compares make negative indices fail like values that are too large.
        ctx->SetU64(2, ((ctx->GetU64(6) < 4UL) ? 1UL : 0UL));
        var rowOutOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetU64(5) < 7UL) ? 1UL : 0UL));
        if (!rowOutOfRange)
        {
            var caseOutOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 0x4B0000);
            if (!caseOutOfRange)
            {
                ctx->SetS32(3, ((int)(((uint)ctx->GetU32(5)) << 2)));
                ctx->SetS32(2, (ctx->GetS32(2) + 14208));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
                // A value not in the switch transfers control through JumpIndirect instead of
                // returning a row word.
                var target = ctx->GetU32(4);
                int tableOffset;
                switch (target)
                {
                    case 1671852u: tableOffset = 7840; break;
                    case 1671876u: tableOffset = 7856; break;
                    case 1671892u: tableOffset = 7872; break;
                    case 1671908u: tableOffset = 7888; break;
                    case 1671924u: tableOffset = 7904; break;
                    case 1671940u: tableOffset = 7920; break;
                    case 1671956u: tableOffset = 7936; break;
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
                ctx->SetS32(2, 0x4B0000);
                // Example: register 5 = 0 reads 0x4B0000+14208. If that word is 1671852, the row
                // is at 0x4B0000+7840, and register 6 = 1 returns the word at 0x4B0000+7844.
                ctx->SetS32(3, ((int)(((uint)ctx->GetU32(6)) << 2)));
                ctx->SetS32(2, (ctx->GetS32(2) + tableOffset));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Failing either bound leaves 0 in register 2.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
