/*
 * Swaps the top two 32-bit entries of a stack. The stack's count word is at the address in
 * register 5, which is register 4 plus register 0, and a pointer to its entry array is 8 bytes
 * past that. The code reads both top entries and pops them, then pushes the old top and the old
 * second in that order. A count of two or more ends where it started. Registers 2 to 9 are used as
 * scratch.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00373758(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x373758u, ctx, ram))
            {
                return;
            }
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            ctx->SetS32(6, ctx->GetS32(7) + -1);
            ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
            ctx->SetS32(4, (int)ctx->GetU32(6) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            // Adding 4294967292 wraps to subtracting 4. With count 5 this reads entry 4 (the top),
            // and the next read takes entry 3.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            bool flag = ctx->GetS64(7) <= 0L;
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
            // The count drops by one only when it is positive, and by a second only when count-1
            // is positive. With count 0 or 1 the two pushes below still add two, so the count ends
            // at 2.
            if (!flag)
            {
                bool flag2 = ctx->GetS64(6) <= 0L;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(6));
                if (!flag2)
                {
                    ctx->SetS32(2, ctx->GetS32(7) + -2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            // Stores the old top at the reduced count, so with count 5 it goes to slot 3 and the
            // old second goes to slot 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
            ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
            // Control continues at the return address held in register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
