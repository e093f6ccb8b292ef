// Function: sub_00262CE8
// Address: 0x262CE8
// Stack frame: 64 bytes

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS code at 0x262CE8.
    /// Calling convention: MIPS (a0-a3, v0-v1).
    /// Stack frame: 64 bytes.
    /// </summary>
    public static unsafe void sub_00262CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x262CE8, ctx, ram)) return;
        // Uses the same 64-byte frame as the other routines here: registers 16 to 18 are saved as
        // 128-bit values at offsets 48, 32 and 16, the return address is saved at 0, and all are
        // restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Register 17 keeps the address of a word pair read as a buffer address at offset 0 and a
        // capacity at offset 4. Register 18 keeps the source address.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        var sourceIsNull = ctx->GetU64(18) == ctx->GetU64(0);
        // The buffer's first byte is set to zero before the null check, so the buffer is emptied
        // even when the source address is zero.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
        if (!sourceIsNull)
        {
            // The source's length comes from sub_0047CA6C into register 16. The append offset
            // comes from sub_0047CA6C on the just-emptied buffer into register 7.
            ctx->SetU64(31, 0x262D18);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            /* sub_0047CA6C */;
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x262D24);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            sub_0047CA6C(ctx, ram);
            /* sub_0047CA6C */;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(7));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
            var fits = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(7));
            // When offset plus length is not below the capacity, the length is cut to capacity
            // minus offset minus 1 so a terminator still fits. For example, capacity 8, offset 0
            // and length 12 copies 7 bytes.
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
                    // Source byte i is written at buffer plus offset plus i, and the buffer
                    // address is reread from the word at register 17 on each pass.
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(6));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(6));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(16) ? 1UL : 0UL);
                    moreToCopy = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(5));
                } while (moreToCopy);
            }
            // The terminating zero goes right after the last copied byte, or at the offset itself
            // when nothing was copied.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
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
