/*
 * Rearranges bytes from a source area into a destination area, block by block, using lookup tables
 * in memory and register 29 as the stack pointer. The first pass builds two word tables from a
 * 32-entry list, 4 rows of 8. Each entry e gets its column stored at index e of one table and its
 * row at index e of the other. The main nest then walks a grid of 16-byte-wide source blocks,
 * scatters each block's 256 bytes through a 128-entry offset table, and writes the result as 8
 * lines of 32 bytes. The destination spot for each block comes from the two word tables.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00414798(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, so no frame is pushed and
        // nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x00414798u, ctx, ram)) return;
            // Opens a 704-byte frame. Offsets 0 to 255 hold one 256-byte block of gathered source
            // bytes, 256 to 511 hold the permuted block, and 512 to 532 hold spilled arguments and
            // loop state. The saved registers sit above 544.
            ctx->SetS32(29, ctx->GetS32(29) + -704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 688, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672, ctx->GetVec(17));
            // Register 0 is the hardwired zero register, so adding it is a plain copy: s0 and s1
            // keep the two size arguments across the calls below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624, ctx->GetVec(20));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560, ctx->GetVec(30));
        // The pointer arguments in registers 7 (destination) and 6 (source) are spilled, because
        // the calls below may overwrite them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 516, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 512, ctx->GetU32(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 544, ctx->GetU64(31));
            // Before each call, register 31 is loaded with the address that follows the call. Its
            // own value was saved at offset 544 and comes back before OnReturn.
            ctx->SetU64(31, 0x004147DCul);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 128);
            ctx->SetU64(31, 0x004147ECul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
            ctx->SetU64(31, 0x004147F4ul);
        // The first table base returned by sub_003BFB58 lives at offset 520 and is reloaded each
        // time it is needed. The second one stays in register 30.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 520, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00414804ul);
            ctx->SetS32(5, 128);
        sub_003BFB58(ctx, ram);
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(22, ctx->GetS32(29) + 256);
            // Registers 9, 10 and 14 all point into one data region at base 4849664, at offsets
            // 1520, 1392 and 624 respectively.
            ctx->SetS32(2, 4849664);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, ctx->GetS32(2) + 1520);
            // Adding 15 here prepares rounding toward zero for the shifts by 4 further down.
            ctx->SetS32(7, ctx->GetS32(16) + 15);
            ctx->SetS32(8, ctx->GetS32(17) + 15);
            ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
        bool moreRows;
        // Register 6 keeps counting across both loops, so the 4 by 8 passes read 32 consecutive
        // words starting at register 9.
        do {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(9));
            ctx->SetS32(23, ctx->GetS32(20) + 1);
            do {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 520));
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(30));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetU64(3, ((long)ctx->GetU64(5) < (long)8 ? 1ul : 0ul));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(20));
        } while (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(2, ((long)ctx->GetU64(20) < (long)4 ? 1ul : 0ul));
            moreRows = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
        } while (moreRows);
            // Each branch keeps the biased value (size + 15) for a negative size and the raw size
            // otherwise, so the arithmetic shift rounds toward zero. For example, -17 gives -2 >>
            // 4 = -1, and 40 gives 40 >> 4 = 2.
            ctx->SetS32(2, -1);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(3, ((long)ctx->GetU64(2) < (long)ctx->GetU64(17) ? 1ul : 0ul));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetU64(8, ctx->GetU64(17));
        }
            ctx->SetU64(2, ((long)ctx->GetU64(2) < (long)ctx->GetU64(16) ? 1ul : 0ul));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetU64(7, ctx->GetU64(16));
        }
            ctx->SetS32(8, ctx->GetS32(8) >> 4);
            ctx->SetS32(21, ctx->GetS32(7) >> 4);
        // The block-row count (second size / 16) is spilled to offset 524. Register 21 holds the
        // block-column count (first size / 16).
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 524, ctx->GetU32(8));
            ctx->SetS32(6, 256);
            ctx->SetU64(31, 0x004148ACul);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_0047C480 is called with 0 and 256 on each half of the scratch area, offset 0 and
        // then offset 256.
        sub_0047C480(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004148BCul);
            ctx->SetS32(6, 256);
        sub_0047C480(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 524));
        // With zero or negative rows, the whole block walk is skipped and the function goes
        // straight to the closing calls.
        if (ctx->GetS64(2) > (long)0) {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            do {
            // If the column count is zero or less, a row does no block work but still advances the
            // row counter.
            ctx->SetU64(2, ((long)ctx->GetU64(21) <= (long)0 ? 1ul : 0ul));
            ctx->SetS32(23, ctx->GetS32(20) + 1);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
            // Ps2Mmi.Madd with destination 0 only accumulates into LO, giving source + row * 16 *
            // 128. Rows of blocks are 16 lines of a 128-byte pitch. For example, row 2 starts 4096
            // bytes past the source.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 512));
            ctx->SetS32(2, (int)ctx->GetU32(20) << 4);
            ctx->LO = ctx->GetU64(4);
            ctx->SetS32(4, 128);
            Ps2Mmi.Madd(ctx, 0, 2, 4);
            ctx->SetU64(4, ctx->LO);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 528, ctx->GetU32(4));
            // Row * columns is the linear index of this row's first block, used against the
            // per-block table at 4849664 + 1392.
            long product = (long)ctx->GetS32(20) * (long)ctx->GetS32(21);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            bool moreBlocks;
            do {
            ctx->SetS32(10, 4849664);
            ctx->SetS32(10, ctx->GetS32(10) + 1392);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 528));
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(18, 15);
            // The entry at (row * columns + column) * 4 in that table is read into register 19. It
            // chooses where this block lands.
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetS32(2, (int)ctx->GetU32(5) << 4);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(10));
        // The next column number is spilled, since the calls clobber register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 532, ctx->GetU32(5));
            ctx->SetS32(17, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // There are 16 calls of sub_00463750 with (frame + 16i, source block + 128i, 16),
            // stepping one 128-byte line at a time. Register 18 counts from 15 down through 0.
            do {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, 16);
            ctx->SetU64(31, 0x00414944ul);
            ctx->SetS32(16, ctx->GetS32(16) + 16);
        sub_00463750(ctx, ram);
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            ctx->SetS32(17, ctx->GetS32(17) + 128);
        } while (ctx->GetS64(18) >= (long)0);
            ctx->SetS32(2, 4849664);
            ctx->SetS32(13, (int)ctx->GetU32(19) << 2);
            ctx->SetS32(14, ctx->GetS32(2) + 624);
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            do {
            // Four passes each cover 64 bytes of the gathered block. Even passes start at
            // offset-table entry 0 and odd passes at entry 64, so the table has 128 entries.
            ctx->SetU64(2, ctx->GetU64(3) & (ulong)1);
            ctx->SetS32(12, ctx->GetS32(3) + 1);
            ctx->SetS32(6, (int)ctx->GetU32(2) << 6);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(11, ctx->GetS32(8) + 64);
            ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
            bool moreColumns;
            do {
            ctx->SetS32(9, ctx->GetS32(3) + 1);
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(14));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            do {
            // Each byte of the second scratch half, filled in order through register 10, is read
            // from the current 64-byte chunk (register 8) at the offset the table gives.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(10));
            ctx->SetS32(7, ctx->GetS32(7) + 1);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            // Only the low byte is fetched, zero-extended, and stored back as a byte.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(10, ctx->GetS32(10) + 1);
            ctx->SetU64(2, (ctx->GetU64(7) < 4ul ? 1ul : 0ul));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) < 16ul ? 1ul : 0ul));
            moreColumns = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
        } while (moreColumns);
            ctx->SetU64(3, ctx->GetU64(12) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) < 4ul ? 1ul : 0ul));
            ctx->SetU64(8, ctx->GetU64(11) + ctx->GetU64(0));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
            // The block's entry from register 19 selects its row from the second table and its
            // column from the first.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 520));
            ctx->SetS32(3, ctx->GetS32(13) + ctx->GetS32(30));
            ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(18, 7);
            ctx->SetS32(4, ctx->GetS32(13) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 516));
            // Ps2Mmi.Madd leaves destination + row * 8 * 256 in register 2, and column * 32 is
            // added next. For example, row 1, column 3 gives destination + 2048 + 96.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 5);
            ctx->LO = ctx->GetU64(4);
            ctx->SetS32(4, 256);
            Ps2Mmi.Madd(ctx, 2, 2, 4);
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
            // There are 8 calls of sub_00463750 with (destination + 256i, permuted block + 32i,
            // 32), so each block occupies 8 lines of a 256-byte pitch.
            do {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, 32);
            ctx->SetU64(31, 0x00414A2Cul);
            ctx->SetS32(17, ctx->GetS32(17) + 32);
        sub_00463750(ctx, ram);
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            ctx->SetS32(16, ctx->GetS32(16) + 256);
        } while (ctx->GetS64(18) >= (long)0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 532));
            ctx->SetU64(2, ((long)ctx->GetU64(5) < (long)ctx->GetU64(21) ? 1ul : 0ul));
            moreBlocks = ctx->GetU64(2) != ctx->GetU64(0);
            // The product is recomputed because register 2 was overwritten. Without it, the next
            // block's table index would be wrong.
            long loopProduct = (long)ctx->GetS32(20) * (long)ctx->GetS32(21);
            ctx->LO = (ulong)(int)loopProduct;
            ctx->HI = (ulong)(int)(loopProduct >> 32);
            ctx->SetS32(2, (int)loopProduct);
        } while (moreBlocks);
        }
            // The row count is reread from the frame, and register 23 (row + 1) becomes the
            // current row.
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 524));
            ctx->SetU64(20, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(2, ((long)ctx->GetU64(20) < (long)ctx->GetU64(10) ? 1ul : 0ul));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            break;
        }
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        } while (true);
        }
            // The closing calls pair sub_003BD250's result with the first table base and then with
            // the second, mirroring the setup calls.
            ctx->SetU64(31, 0x00414A64ul);
        sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 520));
            ctx->SetU64(31, 0x00414A70ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 0x00414A78ul);
        sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00414A84ul);
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 688));
            // Register 2 returns 0 to the caller.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 544));
            // The frame is released only after every saved register is reloaded from it, and the
            // restored return address goes to OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + 704);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
