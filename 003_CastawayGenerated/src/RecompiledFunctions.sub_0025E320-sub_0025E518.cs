/*
 * Grows a block whose address is stored at the location in register 4, making room for register 6
 * sixteen-bit units and passing them with register 5 to sub_0047C384. It then writes a zero unit
 * after them and adds register 6 to the block's word at offset 4. The block holds a buffer address
 * at offset 0, words at offsets 4 and 8, and a counter at offset 12 that is decremented and
 * tested. A new 16-byte block replaces the stored pointer first when that counter is 2 or more, or
 * when there is too little room. Helpers take arguments in registers 4 to 6 and return in register
 * 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0025E320(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup and
        // the final OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x0025E320u, ctx, ram)) return;
        // Registers 16 to 21 and 31 are saved in a 112-byte frame and restored at the end, so
        // callers keep those values.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // Register 0 acts as zero throughout, so adding it makes a plain copy. Registers 18, 19
        // and 21 keep arguments 4, 6 and 5 across the helper calls.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0025E350ul);
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        // Unsigned compare: the result is 1 only when the counter at offset 12 is 0 or 1. A
        // counter of 2 or more skips the room check and forces a new block.
        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2)) < 2ul ? 1 : 0));
        bool reallocate = true;
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0025E370ul);
            ctx->SetS32(17, ctx->GetS32(19) + 1);
            sub_00261FA8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0025E37Cul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            // Room check: sub_00261FA8's result minus sub_00261F98's. For example, 20 minus 16
            // gives 4, and with register 6 at 3 the limit is 4, so no new block is made.
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
            ctx->SetU64(16, (ulong)(((ulong)ctx->GetU64(16)) < ((ulong)ctx->GetU64(17)) ? 1 : 0));
            reallocate = !(ctx->GetU64(16) == ctx->GetU64(0));
        }
        if (reallocate)
        {
            ctx->SetU64(31, 0x0025E394ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 0x0025E3A4ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 5 is 16, the size of the new block header; register 17 keeps its address
            // from here on.
            sub_003BFB58(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0025E3B0ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            // Register 20 stays 0 unless sub_00261F98 returns nonzero, in which case it takes the
            // old block's buffer address at offset 0.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x0025E3C8ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0025E3D4ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            // Offset 8 receives sub_00261F98's result plus register 6. Offset 4 keeps the
            // unextended result; the extension is added only at the end.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // One extra unit is counted for the terminator. A result of -1 wraps this to 0,
                // which leaves the new buffer address at 0.
                ctx->SetS32(16, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x0025E3F8ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
                    ctx->SetU64(31, 0x0025E408ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFB58(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                // When offset 4 is zero there is nothing to carry over, so sub_0047C384 and the
                // terminator write are skipped.
                if (!(ctx->GetU64(6) == ctx->GetU64(0)))
                {
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0025E430ul);
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
                    sub_0047C384(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // The terminator goes at buffer plus 2 × count. A count of 5 puts it 10 bytes
                    // past the buffer start.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
                }
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            }
            // The new block starts with its counter at 1.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            // The old block's counter drops by one. Only when it reaches zero are sub_002614F8 and
            // sub_003BFF60 called with the old block before the pointer switch.
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // While the old block's counter stays nonzero, it is left in place and only the
                // stored pointer moves to the new block.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
            } else {
                ctx->SetU64(31, 0x0025E47Cul);
                ctx->SetS32(5, 2);
                sub_002614F8(ctx, ram);
                ctx->SetU64(31, 0x0025E484ul);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0025E490ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
            }
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // A register 6 of zero skips the append and its terminator, so offset 4 gets zero added.
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(16, (int)ctx->GetU32(19) << 1);
            ctx->SetU64(31, 0x0025E4ACul);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_00261F98(ctx, ram);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // The destination is the buffer plus 2 × the current length from sub_00261F98, and the
            // byte count is 2 × register 6.
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetU64(31, 0x0025E4C0ul);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            sub_0047C384(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0025E4D0ul);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            sub_00261F98(ctx, ram);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            // The terminator lands after the appended units. With a length of 5 and register 6 at
            // 3, it is written at buffer + 10 + 6 = 16 bytes.
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(0));
        }
        // The pointer is reloaded here because the code above may have switched it to the new
        // block.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The word at offset 4 grows by register 6 only after the saved registers are read back;
        // registers 2 and 3 are not among them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0025E518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025E518u, ctx, ram)) return;
        // Releases 144 bytes of stack and hands control straight to sub_0025E520 without OnReturn.
        // Any return handling is left to that call.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        sub_0025E520(ctx, ram);
    }
}
