/*
 * Calls sub_0025E320 with three arguments and returns the incoming register 4 in register 2. The
 * first argument is the incoming register 4. The second is the word reached through two loads
 * starting at the incoming register 5, or zero. The third comes from a second call to sub_00261F98
 * on register 5. Registers 16–18 and the return address are kept in a 64-byte frame, because the
 * three calls may overwrite registers that are not callee-saved.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00261790(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher check returns true, the body is skipped before any frame is
            // built, so there is nothing on the stack to undo.
            if (RuntimeDispatcher.CheckEntry(0x00261790u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x002617B4u); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            // Register 0 reads as zero, so this clears register 17. Only a nonzero result from
            // sub_00261F98 leads to following the pointer stored at register 16 and loading the
            // word it points to.
            ctx->SetU64(17, (ctx->GetU64(0)) + ctx->GetU64(0));
            if (ctx->GetU64(2) != (ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            }
            ctx->SetU64(31, 0x002617CCu); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002617DCu); // sub_0025E320
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0025E320(ctx, ram);
            // The caller gets back its own first argument, not sub_0025E320's register 2.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            // The restores read the same offsets the entry saves wrote, and the frame is released
            // only after the return address is loaded.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // EE: JR $ra
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
