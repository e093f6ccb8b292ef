/*
 * Copies the buffer of the object in register 5 into the buffer of the object in register 4. The
 * copy happens only when both objects have the same words at offsets 20, 8 and 4 and the product
 * of those words is positive. Each buffer address is the word found through the pointer at offset
 * 12. sub_0047C384 receives the destination, the source and the byte count. A null source, any
 * mismatch or a non-positive product returns without copying and without any error value.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x00252308</summary>
    public static unsafe void sub_00252308(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252308u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        var dp = ctx->GetU64(5) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        if (dp)
        {
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 20)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 20)));
            var fd = ctx->GetU64(9) != ctx->GetU64(2);
            // Register 31 is reloaded here, before the comparisons, so every early exit below
            // already has it restored.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            if (!fd)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                if (ctx->GetU64(4) == ctx->GetU64(2))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                    var ne = ctx->GetU64(3) != ctx->GetU64(2);
                    // Offsets 8 and 4 of the destination are multiplied first and then by offset
                    // 20, which matched the source's; for 4, 3 and 2 the count is 24, with only
                    // the low 32 bits kept.
                    var t = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)t;
                    ctx->HI = (ulong)(int)(t >> 32);
                    ctx->SetS32(2, (int)t);
                    if (!ne)
                    {
                        var t2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(9);
                        ctx->LO = (ulong)(int)t2;
                        ctx->HI = (ulong)(int)(t2 >> 32);
                        ctx->SetS32(2, (int)t2);
                        var sp = ctx->GetS64(2) <= 0L;
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!sp)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 12)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 12)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                            ctx->SetU64(31, 0x00252368ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                            RecompiledFunctions.sub_0047C384(ctx, ram);
                            // The call overwrote register 31 with its resume address, so it is
                            // loaded from the frame a second time.
                            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
                        }
                    }
                }
            }
        }
        else
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
