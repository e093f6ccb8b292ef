// Function: sub_00262F20
// Address: 0x262F20
// Stack frame: 64 bytes

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS code at 0x262F20.
    /// Calling convention: MIPS (a0-a3, v0-v1).
    /// Stack frame: 64 bytes.
    /// </summary>
    public static unsafe void sub_00262F20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x262F20, ctx, ram)) return;
        // Uses a 64-byte frame: registers 16 to 18 are saved as 128-bit values at offsets 48, 32
        // and 16, the return address is saved at 0, and all are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Register 16 holds the right-hand length from register 6, and register 18 holds the
        // right-hand address from register 5. Register 17 holds the left-hand address, read from
        // the word at register 4.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(31, 0x262F48);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        /* sub_0047CA6C */;
        // Register 9 takes the left-hand length from sub_0047CA6C, and register 8 becomes the
        // smaller of the two lengths, which bounds the comparison.
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(9) ? 1UL : 0UL);
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(8, ctx->GetU64(9));
        }
        // A zero or negative bound skips the loop and goes straight to the length difference.
        var nothingToCompare = ctx->GetS64(8) <= 0;
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        var mismatch = false;
        if (!nothingToCompare)
        {
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            bool moreToCompare;
            do
            {
                // Each byte is sign-extended before testing. After subtracting 65, only values 65
                // to 90 pass the unsigned below-26 test, because smaller values wrap around to
                // large unsigned numbers. Those bytes get 32 added, so upper- and lower-case
                // letters compare equal.
                ctx->SetS32(6, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, ctx->GetS32(6) + -65);
                ctx->SetU64(2, ctx->GetU64(2) < 26 ? 1UL : 0UL);
                var leftNotUpper = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                if (!leftNotUpper)
                {
                    ctx->SetS32(2, ctx->GetS32(6) + 32);
                    // Shifting left and then arithmetically right by 24 sign-extends the low byte
                    // of the folded value.
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 24));
                    ctx->SetS32(6, ctx->GetS32(2) >> 24);
                }
                ctx->SetS32(2, ctx->GetS32(3) + -65);
                ctx->SetU64(2, ctx->GetU64(2) < 26 ? 1UL : 0UL);
                var rightNotUpper = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(3) + 32);
                if (!rightNotUpper)
                {
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 24));
                    ctx->SetS32(3, ctx->GetS32(2) >> 24);
                }
                ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(3));
                // The first differing pair returns its folded difference in register 2. For
                // example, 'c' against 'D' gives 99 minus 100, which is -1.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    mismatch = true;
                    break;
                }
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(8) ? 1UL : 0UL);
                moreToCompare = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
            } while (moreToCompare);
        }
        if (!mismatch)
        {
            // With no difference inside the shorter length, the result is left length minus right
            // length. For example, left 'abc' against right length 2 with bytes 'AB' gives 3 minus
            // 2, which is 1; equal lengths give 0.
            ctx->SetS32(2, ctx->GetS32(9) - ctx->GetS32(16));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
