/*
 * Reads a word through a two-level table and returns it in register 2. Register 5 (0 to 6) selects
 * an entry from a 7-word table at 0x4B0000+14176. Each known entry value maps to a 16-byte row
 * between 0x4B0000+7648 and +7744. Register 6 (0 to 3) then selects a word within that row. Inputs
 * out of range return 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001981C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1981C8, ctx, ram)) return;
        // Both bounds use unsigned compares, so a negative input reads as a large value and fails
        // the check.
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
                ctx->SetS32(2, (ctx->GetS32(2) + 14176));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
                // An entry value not listed below hands control to JumpIndirect, and the lookup
                // does not finish.
                var target = ctx->GetU32(4);
                int tableOffset;
                switch (target)
                {
                    case 1671668u: tableOffset = 7648; break;
                    case 1671692u: tableOffset = 7664; break;
                    case 1671708u: tableOffset = 7680; break;
                    case 1671724u: tableOffset = 7696; break;
                    case 1671740u: tableOffset = 7712; break;
                    case 1671756u: tableOffset = 7728; break;
                    case 1671772u: tableOffset = 7744; break;
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
                ctx->SetS32(2, 0x4B0000);
                // Example: register 5 = 2 reads 0x4B0000+14184. If that word holds 1671708, the
                // row starts at 0x4B0000+7680, and register 6 = 3 returns the word at
                // 0x4B0000+7692.
                ctx->SetS32(3, ((int)(((uint)ctx->GetU32(6)) << 2)));
                ctx->SetS32(2, (ctx->GetS32(2) + tableOffset));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Either index out of range yields 0 in register 2.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
