/*
 * Polls three status sources in turn and waits until each masked value is zero: two 32-bit words
 * read from emulated memory, then the VU0 control register 0x1D. One poll counter in register 5 is
 * zeroed once and keeps counting through all three waits, so they share a single budget. If the
 * counter passes 65536, register 2 returns 0; otherwise it returns 1. Both exits go through
 * RuntimeDispatcher.OnReturn with the address in register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

// Auto-generated PS2 function recompilation
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0041ACA0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports the entry handled, none of the register writes below
            // happen.
            if (RuntimeDispatcher.CheckEntry(0x41ACA0, ctx, ram)) return;
            ctx->SetS32(3, (int)268435456);
            // Register 0 reads as zero, so this clears the poll counter, and no later line resets
            // it.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // 268435456 | 36864 yields the address 0x10009000 for the first status word, which is
            // tested only at bit 0x100.
            ctx->SetU64(3, ctx->GetU64(3) | (ulong)36864);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)256);
            // If the bit is clear on this first read, the loop is skipped and the counter stays at
            // 0.
            bool firstIdle = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)268435456);
            if (!firstIdle)
            {
                ctx->SetS32(4, (int)65536);
                ctx->SetU64(3, ctx->GetU64(3) | (ulong)36864);
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                bool firstBusy;
                do {
                    // The count is copied before the increment, so the check sees the count from
                    // before this pass: counts 0 through 65536 continue, and 65537 exits.
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
                    bool expired = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    if (expired)
                    {
                        // On timeout, register 2 returns 0.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)256);
                    firstBusy = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                } while (firstBusy);
            }
            ctx->SetS32(2, (int)268435456);
            ctx->SetS32(4, (int)520093696);
            ctx->SetU64(2, ctx->GetU64(2) | (ulong)15360);
            // The mask 0x1F000003 is applied to the word at 268435456 | 15360 (0x10003C00), and
            // any set bit in it counts as busy.
            ctx->SetU64(4, ctx->GetU64(4) | (ulong)3);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            bool secondIdle = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, (int)520093696);
            if (!secondIdle)
            {
                ctx->SetS32(4, (int)268435456);
                ctx->SetS32(6, (int)65536);
                ctx->SetU64(4, ctx->GetU64(4) | (ulong)15360);
                ctx->SetU64(3, ctx->GetU64(3) | (ulong)3);
                // Register 5 still holds the count the first wait reached, so time spent there
                // shortens this wait.
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                bool secondBusy;
                do {
                    ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(2) ? 1UL : 0UL);
                    bool expired = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    if (expired)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    secondBusy = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                } while (secondBusy);
            }
            // The third wait reads through Ps2Vu0.Cfc2 instead of memory, using the same 0x100 bit
            // and the same 65536 limit, now in register 3.
            ctx->SetS32(2, (int)Ps2Vu0.Cfc2(ctx, 0x1D));
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)256);
            bool vuIdle = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)65536);
            if (!vuIdle)
            {
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                bool vuBusy;
                do {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL);
                    bool expired = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    if (expired)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(2, (int)Ps2Vu0.Cfc2(ctx, 0x1D));
                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)256);
                    vuBusy = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                } while (vuBusy);
            }
            // Reaching here means all three sources read clear.
            ctx->SetS32(2, (int)1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
