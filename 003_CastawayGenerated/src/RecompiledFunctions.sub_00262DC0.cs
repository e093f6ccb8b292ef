// Function: sub_00262DC0
// Address: 0x262DC0
// Stack frame: 64 bytes

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS code at 0x262DC0.
    /// Calling convention: MIPS (a0-a3, v0-v1).
    /// Stack frame: 64 bytes.
    /// </summary>
    public static unsafe void sub_00262DC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x262DC0, ctx, ram)) return;
        // Uses the same 64-byte frame: registers 16 to 18 are saved as 128-bit values at offsets
        // 48, 32 and 16, the return address is saved at 0, and all are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Register 16 takes the count from register 6, and register 18 keeps the destination pair
        // address (buffer address at offset 0, capacity at offset 4). The source address is not
        // register 5 itself but the word read from the address in register 5.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        var sourceIsNull = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero source word skips all work and leaves the destination untouched.
        if (!sourceIsNull)
        {
            // sub_00262D98 passes -1 here after zeroing the destination's first byte, so that
            // caller always takes this branch. In this branch the count is replaced by the result
            // of sub_0047CA6C on the source.
            if (ctx->GetS64(16) < 0)
            {
                ctx->SetU64(31, 0x262DF4);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                /* sub_0047CA6C */;
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // For a non-negative count, the scan is bounded by register 6, which still holds
                // the original count, and looks for the first zero byte below that bound.
                var lengthNotPositive = ctx->GetS64(16) <= 0;
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                var firstIsTerminator = false;
                if (!lengthNotPositive)
                {
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                    firstIsTerminator = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(6) ? 1UL : 0UL);
                    if (!firstIsTerminator)
                    {
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(6) ? 1UL : 0UL);
                            var reachedLimit = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(4));
                            if (reachedLimit) break;
                            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        }
                    }
                }
                if (!firstIsTerminator)
                {
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(6) ? 1UL : 0UL);
                }
                // Register 16 becomes the scan index when the scan stopped below the bound, and
                // the original count otherwise. Count 4 with source 'x', 0 gives 1; count 4 with
                // no zero in the first 4 bytes gives 4; count 0 gives 0; a zero first byte gives
                // 0.
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(16, ctx->GetU64(6));
                }
            }
            // The result of sub_0047CA6C on the destination buffer is the append offset, kept in
            // register 7.
            ctx->SetU64(31, 0x262E44);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            sub_0047CA6C(ctx, ram);
            /* sub_0047CA6C */;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(7));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
            var fits = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(7));
            // If offset plus count is not below the capacity, the count becomes capacity minus
            // offset minus 1. For example, capacity 16, offset 10 and count 9 gives 19, so 5 bytes
            // are copied.
            if (!fits)
            {
                ctx->SetS32(16, ctx->GetS32(2) + -1);
            }
            var nothingToCopy = ctx->GetS64(16) <= 0;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!nothingToCopy)
            {
                bool moreToCopy;
                do
                {
                    // Source byte i goes to buffer plus offset plus i, and the buffer address is
                    // reread from register 18's word on every pass.
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(6));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(6));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(16) ? 1UL : 0UL);
                    moreToCopy = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(5));
                } while (moreToCopy);
            }
            // A zero byte is written right after the copied bytes, so the destination is
            // terminated even when the clamp leaves nothing to copy.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(6));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
