/*
 * Takes an object in register 4 and a float in F12. By the state word at object+0 it loads a float
 * from one of two tables: state 2 indexes by object+8, state 3 by object+12, and any other state
 * uses zero. It subtracts a constant held in F2, then F12, and compares the result with the float
 * at object+4. When the result is at most that value, it writes F2 to object+16 and object+24,
 * another constant to object+20, and sets the low four bits of object+28 to 0001.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00198350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198350, ctx, ram)) return;
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0)));
        var fromTable = true;
        // Register 2 first holds the state to compare against, then is reused as the table base.
        if ((ctx->GetU64(3) == ctx->GetU64(2)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
            ctx->SetS32(2, 0x4B0000);
            ctx->SetS32(2, (ctx->GetS32(2) + 7304));
        }
        else
        {
            ctx->SetS32(2, 3);
            if ((ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12)));
                ctx->SetS32(2, 0x4B0000);
                ctx->SetS32(2, (ctx->GetS32(2) + 7792));
            }
            else
            {
                fromTable = false;
            }
        }
        if (fromTable)
        {
            // The index times 4 is added to the base, so state 2 with index 3 reads 0x4B0000+7316.
            ctx->SetS32(3, ((int)(((uint)ctx->GetU32(3)) << 2)));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0))));
        }
        else
        {
            ctx->SetFpuBits(0, ctx->GetU32(0));
        }
        ctx->SetS32(1, 1061158912);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(1, (Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4))));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
        // CompareLe sets the condition when F0 <= F1, and the block below runs only when the
        // condition is set.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        ctx->SetS32(4, (ctx->GetS32(5) + 16));
        if (!(!ctx->Cop1Condition))
        {
            ctx->SetS32(3, -65536);
            // Register 4 is object+16, so offsets +8, +4 and +12 address object+24, +20 and +28.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetFpuBits(2));
            ctx->SetU64(3, (ctx->GetU64(3) | 65521UL));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 16), ctx->GetFpuBits(2));
            ctx->SetS32(1, 1068105728);
            ctx->SetU64(1, (ctx->GetU64(1) | 43691UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetFpuBits(0));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            ctx->SetU64(2, (ctx->GetU64(2) | 1UL));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12), ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
