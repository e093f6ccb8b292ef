/*
 * Fills the byte buffer passed in r6, whose size is in r7, with up to four pieces in order. Each
 * piece comes from a call to sub_003D6A70 that gets the current cursor, the bytes left and a fixed
 * address, and the count it returns in r2 moves the cursor on. A piece is written only when enough
 * space is left, and the fourth only when bit 4 or bit 2 of the word at r5 + 4 is set. On exit r2
 * holds how far the cursor moved.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in ctx registers r4 to r8 and the result leaves in r2; ram is the memory
    /// every Ps2Memory call indexes into.
    /// </summary>
    public static unsafe void sub_003C1778(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this routine's own address; when it returns true the body is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(3938168, ctx, ram))
        {
            return;
        }
        // Reserves a 400-byte frame: offsets 256 to 399 hold the saved r31 and r16 to r23, and
        // offsets 0 to 255 are scratch for the large-space branch.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -400));
        // Built in two steps: 0x7FFF0000 | 0xFFF8 = 0x7FFFFFF8, a mask that clears the top bit and
        // the low three bits.
        ctx->SetS32(2, 2147418112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(16));
        ctx->SetU64(2, (ctx->GetU64(2) | 65528ul));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(17));
        // Arguments move into callee-saved registers so they survive the calls: r16 is the cursor,
        // r17 the bytes left, r19 the r4 pointer, r20 the r5 block, r22 the r8 value and r23 the
        // buffer start.
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(20));
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(21));
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(22));
        ctx->SetS32(21, (int)(ctx->GetS32(20) + 8));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(23));
        ctx->SetU64(22, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU64(31));
        ctx->SetU64(23, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // r18 = (word at r5 + 4 & 0x7FFFFFF8) - 8; for 0x80000031 this is 0x30 - 8 = 40.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
        ctx->SetU64(2, (ctx->GetU64(17) < 20ul ? 1u : 0u));
        // The first piece needs at least 20 bytes left; the compare is unsigned.
        bool noRoomForHeader = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(18, (int)(ctx->GetS32(3) + -8));
        if (!noRoomForHeader)
        {
            ctx->SetS32(6, 5242880);
            ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1160u));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)(ctx->GetS32(6) + -9064));
            ctx->SetU64(31, 3938292);
            ctx->SetU64(7, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            // r31 is set to the address execution resumes at; the byte at r19 + 1160 goes in r8.
            sub_003D6A70(ctx, ram);
            // The returned count is taken from the space left and added to the cursor, so later
            // thresholds test what is really left.
            ctx->SetS32(17, (int)(ctx->GetS32(17) - ctx->GetS32(2)));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
        }
        ctx->SetU64(2, (ctx->GetU64(17) < 31ul ? 1u : 0u));
        bool noRoomForSize = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Set here as well so r2 holds the 266-byte test whether or not the second piece runs;
        // that branch recomputes it after r17 shrinks.
        ctx->SetU64(2, (ctx->GetU64(17) < 266ul ? 1u : 0u));
        if (!noRoomForSize)
        {
            ctx->SetS32(6, 5242880);
            ctx->SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1160u));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)(ctx->GetS32(6) + -9048));
            ctx->SetU64(7, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 3938344);
            ctx->SetU64(8, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003D6A70(ctx, ram);
            ctx->SetS32(17, (int)(ctx->GetS32(17) - ctx->GetS32(2)));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            ctx->SetU64(2, (ctx->GetU64(17) < 266ul ? 1u : 0u));
        }
        // With fewer than 266 bytes left the third piece is skipped and r2 just takes the word at
        // r5 + 4.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        }
        else
        {
            // This path calls sub_0047C480 with the stack scratch area, zero and 256, then
            // sub_003C1578 with r19, r21, r18, that area, zero and 256, then writes a piece with
            // the area as r7.
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3938380);
            ctx->SetS32(6, 256);
            sub_0047C480(ctx, ram);
            ctx->SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3938408);
            ctx->SetS32(9, 256);
            sub_003C1578(ctx, ram);
            ctx->SetS32(6, 5242880);
            ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1160u));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)(ctx->GetS32(6) + -9024));
            ctx->SetU64(31, 3938436);
            ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003D6A70(ctx, ram);
            ctx->SetS32(17, (int)(ctx->GetS32(17) - ctx->GetS32(2)));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            // r2 still holds the count just used, so the word at r5 + 4 is read again for the flag
            // tests.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        }
        // r5 keeps bit 4 and r3 the whole word because r2 is reused; bit 2 is tested only when bit
        // 4 is clear.
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) & 4ul));
        bool hasFlag4 = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        if (!hasFlag4)
        {
            ctx->SetU64(2, (ctx->GetU64(3) & 2ul));
        }
        // A word of 6 runs this block; a word of 1 skips straight to the trailing step.
        if (hasFlag4 || !(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // The flag piece needs at least 25 bytes left.
            ctx->SetU64(2, (ctx->GetU64(17) < 25ul ? 1u : 0u));
            bool noRoomForFlags = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5242880);
            if (!noRoomForFlags)
            {
                // r7 gets one of two fixed addresses chosen by bit 4, and r8 one of two chosen by
                // bit 2.
                bool lacksFlag4 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(6, (int)(ctx->GetS32(2) + -9008));
                if (!lacksFlag4)
                {
                    ctx->SetS32(2, 5242880);
                    ctx->SetS32(7, (int)(ctx->GetS32(2) + -8992));
                }
                else
                {
                    ctx->SetS32(2, 5242880);
                    ctx->SetS32(7, (int)(ctx->GetS32(2) + -8976));
                }
                ctx->SetU64(2, (ctx->GetU64(3) & 2ul));
                bool lacksFlag2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5242880);
                if (!lacksFlag2)
                {
                    ctx->SetS32(8, (int)(ctx->GetS32(2) + -8968));
                }
                else
                {
                    ctx->SetS32(2, 5242880);
                    ctx->SetS32(8, (int)(ctx->GetS32(2) + -8976));
                }
                ctx->SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1160u));
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 3938556);
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003D6A70(ctx, ram);
                // Only the cursor advances; r17 is not read again before it is restored.
                ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            }
        }
        // When r8 was nonzero on entry, the byte at r19 + 1161 is stored at the cursor, the cursor
        // moves past it, and a zero byte follows uncounted.
        bool noTerminator = ctx->GetU64(22) == ctx->GetU64(0);
        // Result is cursor minus start, recomputed after the trailing byte so that byte is
        // counted.
        ctx->SetS32(2, (int)(ctx->GetS32(16) - ctx->GetS32(23)));
        if (!noTerminator)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1161u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0));
            ctx->SetS32(2, (int)(ctx->GetS32(16) - ctx->GetS32(23)));
        }
        // Restores r16 to r23 and r31 from the slots they were saved to before the frame is freed.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 400));
        // Returns through the dispatcher to the restored r31 address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
