// Function: sub_00262BE0
// Address: 0x262BE0
// Stack frame: 64 bytes

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS code at 0x262BE0.
    /// Calling convention: MIPS (a0-a3, v0-v1).
    /// Stack frame: 64 bytes.
    /// </summary>
    public static unsafe void sub_00262BE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x262BE0, ctx, ram)) return;
        // Reserves 64 bytes of stack. Registers 16, 17 and 18 are saved as 128-bit values at
        // offsets 48, 32 and 16, and the return address in register 31 is saved at offset 0. The
        // same slots are reloaded before returning, so callers see those registers unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Register 16 takes the count from register 6 and register 17 takes the source address
        // from register 5. Register 18 keeps the address in register 4, which is read as a pair of
        // words: a buffer address at offset 0 and a capacity at offset 4.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        var sourceIsNull = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // When the source address is zero, nothing is read or written, and the saved registers are
        // simply restored.
        if (!sourceIsNull)
        {
            // A negative count is replaced by the result that sub_0047CA6C returns in register 2
            // for the source address.
            if (ctx->GetS64(16) < 0)
            {
                ctx->SetU64(31, 0x262C14);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                /* sub_0047CA6C */;
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // Otherwise the count is cut down to the index of the first zero byte if one
                // occurs before it. With count 5 and source bytes 'a', 'b', 0, the scan stops at
                // index 2 and register 16 becomes 2; with no zero among the first 5 bytes, it
                // stays 5.
                var lengthNotPositive = ctx->GetS64(16) <= 0;
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                var firstIsTerminator = false;
                if (!lengthNotPositive)
                {
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                    // A zero first byte leaves register 4 at 0 and register 2 at 1, so register 16
                    // becomes 0. A count of 0 skips the scan and leaves register 2 at 0, so
                    // register 16 stays 0.
                    firstIsTerminator = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(16) ? 1UL : 0UL);
                    if (!firstIsTerminator)
                    {
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(16) ? 1UL : 0UL);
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
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(16) ? 1UL : 0UL);
                }
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(16, ctx->GetU64(4));
                }
            }
            // The buffer address is passed to sub_0047CA6C, and its result, kept in register 7, is
            // the offset where appending starts.
            ctx->SetU64(31, 0x262C60);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            sub_0047CA6C(ctx, ram);
            /* sub_0047CA6C */;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(7));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
            var fits = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(7));
            // When the offset plus the count does not stay below the capacity, the count is cut to
            // capacity minus offset minus 1, which keeps one byte free for the terminator. For
            // example, capacity 10, offset 6 and count 5 gives 11, which is not below 10, so 3
            // bytes are copied.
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
                    // The buffer address is reloaded from the word at register 18 on every pass,
                    // and source byte i goes to buffer plus offset plus i.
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
            // A zero byte is always written after the copied bytes, even when the clamp left zero
            // or a negative count and nothing was copied. Register 2 is left holding the address
            // of that zero byte.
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
