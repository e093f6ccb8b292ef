/*
 * Searches for a position near a start point that passes a chain of checks. On success it copies
 * the packed result to the pointer given in register 6 and returns 1 in register 2; otherwise it
 * returns 0. The start comes from a packed pair in the block given in register 5, or from
 * sub_0032B438 when the block's first word is zero, and is clamped into bounds from sub_001E4378
 * and sub_001E4380. A loop adds offsets to the start, range-checks each candidate and runs the
 * filters that block words turn on. It then steps the offsets in a pattern chosen by the block's
 * word at offset 16.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Contains recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is an object whose pointer is kept at sp+208 for the final indirect call.
    /// Register 5 is the parameter block, moved into register 22. Register 6 is the destination
    /// that receives 8 bytes on success and is kept at sp+212. As in MIPS code, register 29 acts as
    /// the stack pointer and register 0 reads as zero, so adding register 0 to a register is a
    /// plain move.
    /// </summary>
    public static unsafe void sub_002139D8(CpuContext* ctx, byte* ram)
    {
        // 2177496 is the hexadecimal value in the method name written in decimal. When the
        // dispatcher reports this entry as handled, the method returns before building its frame.
        if (RuntimeDispatcher.CheckEntry(2177496, ctx, ram)) return;
        
        // Opens a 400-byte frame. Offsets 240 to 399 hold the saved registers that are restored at
        // the end; the lower part holds working copies of positions, the argument pointers and the
        // counters that are read back later.
        ctx->SetS32(29, ctx->GetS32(29) + -400);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(30));
        // Register 22 holds the parameter block for the whole call; its words at offsets 0, 4 to
        // 11, 12, 16, 20, 24, 28 and 32 are read below.
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU32(4));
        // Register 30 ends up equal to this word on both paths. When the word is -1, register 2
        // becomes 0 and the zero test below writes -1; otherwise the word is copied directly.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16u));
        bool branchCondition1 = ctx->GetU64(3) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetU32(6));
        if (!branchCondition1)
        {
            ctx->SetU64(30, ctx->GetU64(3) + ctx->GetU64(0));
            bool branchCondition2 = true;
            ctx->SetS32(2, 1);
            if (branchCondition2) goto block_loc_00213A38;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
block_loc_00213A38:
        bool branchCondition4 = ctx->GetU64(2) == ctx->GetU64(0);
        if (branchCondition4)
        {
            ctx->SetS32(30, -1);
        }
        // Register 17 keeps the base 5308416 so the same global words can be reached again after
        // calls. The large unsigned offsets wrap modulo 2^32 and so address memory below the base.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944388u));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // The word in register 21 is the structure passed as the first argument to sub_001E4378,
        // sub_001E4380, sub_001E4540 and sub_001E47C0, and as the second argument to sub_001C5470.
        // Its words at +16 and +20 are the range limits.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // This global word is parked at sp+216 and passed later as the first argument to
        // sub_00255790 and sub_00255750.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU32(3));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // Before each helper call in this method, register 31 is loaded with that call's return
        // address, written in decimal.
        ctx->SetU64(31, 2177632ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_001E4378(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // sp+220 counts consecutive candidates that fall outside the bounds. It starts at zero,
        // and the loop stops once it reaches the limit at sp+224.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetU32(0));
        ctx->SetU64(31, 2177648ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_001E4380(ctx, ram);
        ctx->SetS32(3, 1);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        // sp+228 supplies the third byte of every position: 1 by default, or the block's word at
        // offset 12 when the block's first word is nonzero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetU32(3));
        // The limit at sp+224 is four times the sum of the two bound results. For example, bounds
        // of 20 and 15 give (20 + 15) * 4 = 140 misses in a row. A sum of zero or less skips the
        // search and returns 0.
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        bool branchCondition20 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU32(16));
        if (!branchCondition20)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetU32(4));
        }
        bool branchCondition32 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!branchCondition32)
        {
            // The left/right load and store pairs move 8 bytes without needing alignment, copying
            // the packed start pair at block offsets 4 to 11 into sp+0.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(22) + 11u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(22) + 4u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // When the block's first word is nonzero, the supplied pair goes straight to clamping.
        // Otherwise sub_0032B438 fills sp+0, and the result is range-checked first.
        bool branchCondition42 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (branchCondition42) goto block_loc_00213CE4;
        ctx->SetS32(2, 5308416);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2177744ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424u));
        // sub_0032B438 receives a global word in register 4 and the stack address sp+0 in register
        // 5; the packed pair is read back from sp+0 after it returns.
        sub_0032B438(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // Each packed word is shifted right by 4 to get a coordinate. Packed values are coordinate
        // * 16 + 8, so 168 >> 4 = 10.
        ctx->SetS32(3, ctx->GetS32(3) >> 4);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416u));
        ctx->SetS32(4, ctx->GetS32(4) >> 4);
        // Shifting left and then right by 24 sign-extends the low byte, so a coordinate of 200
        // reads as -56. The range check uses this signed byte, which matches the byte stored at
        // sp+16.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18u, (byte)ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(2) >> 24);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u, (byte)ctx->GetU32(3));
        // Register 2 becomes 0 only when 0 < first coordinate < (word +16) - 1 and 0 < second
        // coordinate < (word +20) - 1; every other case reaches the next block with register 2 =
        // 1. With a word of 20, coordinates 1 through 18 pass.
        bool branchCondition73 = ctx->GetS64(5) <= 0L;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(4));
        if (!branchCondition73)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
            bool branchCondition83 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 24);
            if (!branchCondition83)
            {
                ctx->SetS32(4, ctx->GetS32(2) >> 24);
                bool branchCondition87 = ctx->GetS64(4) <= 0L;
                ctx->SetS32(2, 1);
                if (branchCondition87) goto block_loc_00213C10;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                bool branchCondition97 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (branchCondition97) goto block_loc_00213C10;
            }
        }
        // Reached when a coordinate is out of range; register 2 = 1 makes the next block replace
        // the position with the middle of the bounds.
        bool branchCondition101 = true;
        ctx->SetS32(2, 1);
        if (branchCondition101) goto block_loc_00213C10;
// Success exit, reached only after a candidate's checks leave register 18 nonzero. It packs the
// candidate bytes at sp+80 and sp+81 as coordinate * 16 + 8, so (3, -2) becomes words 56 and -24.
// It then copies the 8-byte pair to the destination saved at sp+212 and returns 1.
block_loc_00213BA0:
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 81u));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetU64(2, ctx->GetU64(2) | 8ul);
        ctx->SetU64(3, ctx->GetU64(3) | 8ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 119u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 112u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 96u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96u);
        // The destination is written with the unaligned store pair, so it need not be 8-byte
        // aligned.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5));
        bool branchCondition268 = true;
        ctx->SetS32(2, 1);
        if (branchCondition268) goto block_loc_0021477C;
block_loc_00213C10:
        bool branchCondition271 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!branchCondition271)
        {
            ctx->SetU64(31, 2177936ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416u));
            sub_001E4378(ctx, ram);
            ctx->SetS32(16, (int)ctx->GetU32(2) >>> 31);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416u));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetU64(31, 2177956ul);
            ctx->SetS32(16, ctx->GetS32(16) >> 1);
            sub_001E4380(ctx, ram);
            ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32u, (byte)ctx->GetU32(16));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(2, (int)ctx->GetU32(16) << 24);
            ctx->SetS32(3, ctx->GetS32(3) >> 1);
            ctx->SetS32(2, ctx->GetS32(2) >> 24);
            // A half that does not survive sign extension from one byte, such as 200, is stored as
            // 0 instead of a wrapped value. The same test follows for the second half.
            bool branchCondition295 = ctx->GetU64(2) == ctx->GetU64(16);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 33u, (byte)ctx->GetU32(3));
            if (!branchCondition295)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32u, (byte)ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 33u));
            bool branchCondition301 = ctx->GetU64(2) == ctx->GetU64(3);
            if (!branchCondition301)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 33u, (byte)ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 33u));
            // The middle point is packed as coordinate * 16 + 8 (10 becomes 168) and copied
            // through sp+64 and sp+48 into sp+0, so the clamp below reads it exactly like a
            // supplied pair.
            ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
            ctx->SetU64(4, ctx->GetU64(4) | 8ul);
            ctx->SetU64(3, ctx->GetU64(3) | 8ul);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 34u, (byte)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
block_loc_00213CE4:
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(3, ctx->GetS32(3) >> 4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetS32(16, (int)ctx->GetU32(3) << 24);
        ctx->SetS32(16, ctx->GetS32(16) >> 24);
        // Bytes sp+16 and sp+17 take the coordinates and sp+18 takes the third byte from sp+228.
        // Together they form the 3-byte start record that sub_001E4540 reads and that each
        // candidate copies.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18u, (byte)ctx->GetU32(5));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(2));
        ctx->SetU64(31, 2178124ul);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u, (byte)ctx->GetU32(3));
        sub_001E4378(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(16, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
        bool branchCondition328 = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16u));
        if (!branchCondition328)
        {
            ctx->SetU64(31, 2178148ul);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // The bound is fetched again because register 2 was already reduced by one; the stored
            // byte becomes bound - 2.
            sub_001E4378(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u, (byte)ctx->GetU32(2));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16u));
        }
        bool branchCondition340 = ctx->GetS64(2) > 0L;
        ctx->SetS32(16, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17u));
        if (!branchCondition340)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u, (byte)ctx->GetU32(2));
            ctx->SetS32(16, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17u));
        }
        // The same clamp is applied to the second coordinate against sub_001E4380.
        ctx->SetU64(31, 2178188ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_001E4380(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(16, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
        bool branchCondition352 = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17u));
        if (!branchCondition352)
        {
            ctx->SetU64(31, 2178212ul);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_001E4380(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(2));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17u));
        }
        bool branchCondition364 = ctx->GetS64(2) > 0L;
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        if (!branchCondition364)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(2));
        }
        ctx->SetU64(31, 2178248ul);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // sub_001E4540 runs on the start record at sp+16. Its result is kept at sp+232 so that a
        // candidate can later be required to give the same value.
        sub_001E4540(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
        bool branchCondition377 = ctx->GetS64(6) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(2));
        if (!branchCondition377)
        {
            // Register 23 points at a scratch area at sp+112 that sub_001C5470 fills. Registers 20
            // and 19 are the first and second offsets; both start at 0, so the first candidate is
            // the start itself.
            ctx->SetS32(23, ctx->GetS32(29) + 112);
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16u));
            bool continueLoop;
            do
            {
                // The candidate at sp+80 to 82 is the start plus the offset bytes stored at sp+96
                // and sp+97. An offset outside -128 to 127 is stored as 0. Byte sp+98 is cleared,
                // and the third byte is copied unchanged.
                ctx->SetS32(2, (int)ctx->GetU32(20) << 24);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17u));
                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 18u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 80u, (byte)ctx->GetU32(5));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 81u, (byte)ctx->GetU32(4));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 82u, (byte)ctx->GetU32(3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 96u, (byte)ctx->GetU32(20));
                bool branchCondition401 = ctx->GetU64(2) == ctx->GetU64(20);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 97u, (byte)ctx->GetU32(19));
                if (!branchCondition401)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 96u, (byte)ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 97u));
                bool branchCondition407 = ctx->GetU64(2) == ctx->GetU64(19);
                if (!branchCondition407)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 97u, (byte)ctx->GetU32(0));
                }
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 80u));
                ctx->SetS32(18, 1);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 81u));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 97u));
                // The byte sums wrap: a start of 120 plus an offset of 10 stores 130, which the
                // range check sign-extends to -126 and rejects.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 98u, (byte)ctx->GetU32(0));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
                ctx->SetS32(4, ctx->GetS32(4) >> 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 80u, (byte)ctx->GetU32(2));
                // This is the same bounds test used for the start. Register 2 ends 0 when the
                // candidate lies inside and 1 otherwise.
                bool branchCondition435 = ctx->GetS64(4) <= 0L;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 81u, (byte)ctx->GetU32(6));
                if (!branchCondition435)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                    bool branchCondition445 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)ctx->GetU32(6) << 24);
                    if (!branchCondition445)
                    {
                        ctx->SetS32(6, ctx->GetS32(2) >> 24);
                        bool branchCondition449 = ctx->GetS64(6) <= 0L;
                        ctx->SetS32(2, 1);
                        if (branchCondition449) goto block_loc_00213EB4;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 20u));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                        bool branchCondition459 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (branchCondition459) goto block_loc_00213EB4;
                    }
                }
                ctx->SetS32(2, 1);
block_loc_00213EB4:
                bool branchCondition467 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 220u));
                if (!branchCondition467)
                {
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    bool branchCondition474 = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetU32(7));
                    if (branchCondition474) goto block_loc_00213ED4;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetU32(0));
block_loc_00213ED4:
                bool branchCondition477 = ctx->GetU64(18) == ctx->GetU64(0);
                // Register 2 is set to whether the second offset is below -64, so the test after
                // the filters sees that value on every path. Only in-range candidates run the
                // filters, and each filter can clear register 18.
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < -64L ? 1 : 0));
                if (!branchCondition477)
                {
                    // When block word +28 is nonzero, sub_001E47C0 runs on the candidate record at
                    // sp+80, and a zero result rejects the candidate.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28u));
                    bool branchCondition482 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    if (!branchCondition482)
                    {
                        ctx->SetS32(5, ctx->GetS32(29) + 80);
                        ctx->SetU64(31, 2178492ul);
                        sub_001E47C0(ctx, ram);
                        bool branchCondition493 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (branchCondition493)
                        {
                            ctx->SetU64(18, ctx->GetU64(0));
                        }
                    }
                    bool branchCondition497 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < -64L ? 1 : 0));
                    if (!branchCondition497)
                    {
                        // The lookup step runs when block word +24 or word +32 is nonzero.
                        // sub_00255790 is called with the global word from sp+216 and the
                        // candidate record. A nonzero result is passed to sub_00255750, whose
                        // result goes into register 17.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24u));
                        bool branchCondition502 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216u));
                        if (!branchCondition502)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 32u));
                            bool branchCondition507 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (branchCondition507)
                            {
                                goto block_loc_00214028;
                            }
                        }
                        ctx->SetS32(5, ctx->GetS32(29) + 80);
                        ctx->SetU64(31, 2178540ul);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00255790(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        bool branchCondition522 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216u));
                        if (!branchCondition522)
                        {
                            ctx->SetU64(31, 2178560ul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00255750(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24u));
                        bool branchCondition529 = ctx->GetU64(2) == ctx->GetU64(0);
                        bool branchCondition532 = ctx->GetU64(16) == ctx->GetU64(0);
                        // Only when word +24 is nonzero and sub_00255790 gave nonzero is the
                        // sub_00255750 value classified by sub_00245708. The candidate stays
                        // accepted for result 8 with a passing indirect check, or for result 5 or
                        // 14; any other result clears register 18.
                        if (!(branchCondition529 || branchCondition532))
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 2178596ul);
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00245708(ctx, ram);
                            ctx->SetS32(3, 8);
                            bool branchCondition542 = ctx->GetU64(2) == ctx->GetU64(3);
                            if (branchCondition542)
                            {
                                // For result 8, the object returned by sub_0019ECD0 is used
                                // through the table at its first word. The signed halfword at +112
                                // is added to the object pointer, and the word at +116 is called
                                // with 15 in register 5. Register 16 stays 1 only if the low 16
                                // bits of the call's result are zero.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                                ctx->SetU64(31, 2178620ul);
                                ctx->SetS32(16, 1);
                                sub_0019ECD0(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(5, 15);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                                uint var_after_pointer_0 = ctx->GetU32(6);
                                ctx->SetU64(31, 2178644ul);
                                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(var_after_pointer_0, ctx, ram);
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                bool branchCondition563 = ctx->GetU64(2) != ctx->GetU64(0);
                                if (branchCondition563)
                                {
                                    ctx->SetU64(16, ctx->GetU64(0));
                                }
                            }
                            bool branchCondition567 = ctx->GetU64(16) == ctx->GetU64(0);
                            if (branchCondition567)
                            {
                                ctx->SetU64(31, 2178668ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00245708(ctx, ram);
                                // XOR with 5 gives zero exactly when the result equals 5, so a 5
                                // needs no further call; the second call tests for 14 the same
                                // way.
                                ctx->SetU64(2, (ulong)((long)ctx->GetU64(2) ^ 5L));
                                bool branchCondition574 = ctx->GetU64(2) == ctx->GetU64(0);
                                if (!branchCondition574)
                                {
                                    ctx->SetU64(31, 2178688ul);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_00245708(ctx, ram);
                                    ctx->SetU64(2, (ulong)((long)ctx->GetU64(2) ^ 14L));
                                    bool branchCondition581 = ctx->GetU64(2) != ctx->GetU64(0);
                                    if (branchCondition581)
                                    {
                                        ctx->SetU64(18, ctx->GetU64(0));
                                    }
                                }
                            }
                        }
block_loc_00214028:
                        bool branchCondition591 = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(29) + 80);
                        if (!branchCondition591)
                        {
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 2178720ul);
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001C5470(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 2178732ul);
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            sub_001E2C70(ctx, ram);
                            bool branchCondition603 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            if (branchCondition603)
                            {
                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                // When block word +20 is nonzero, sub_001E4540 on the candidate
                                // must equal the start's value saved at sp+232. A mismatch rejects
                                // the candidate and skips the indirect check.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 20u));
                                bool branchCondition608 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
                                if (!branchCondition608)
                                {
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2178764ul);
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    sub_001E4540(ctx, ram);
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
                                    bool branchCondition620 = ctx->GetU64(2) == ctx->GetU64(8);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
                                    if (!branchCondition620)
                                    {
                                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                        bool branchCondition626 = true;
                                        if (branchCondition626) goto block_loc_00214758;
                                    }
                                }
                                // Packs the candidate as coordinate * 16 + 8 at sp+192 and sp+196.
                                // The low four bits of the old words are OR-ed in first, but the
                                // mask with -16 clears them, so the stored values depend only on
                                // the coordinates.
                                ctx->SetS32(5, ctx->GetS32(29) + 176);
                                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 81u));
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
                                ctx->SetU64(4, ctx->GetU64(4) & 15ul);
                                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 80u));
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
                                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
                                ctx->SetU64(7, ctx->GetU64(7) & 15ul);
                                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                                // The first-argument object saved at sp+208 is called through the
                                // table at its offset 80. The signed halfword at +304 adjusts the
                                // object pointer, and the word at +308 is the target. Its
                                // arguments are the pair copied to sp+176, the third-byte value
                                // from sp+228, and zeros in registers 7 and 8. Only a result of
                                // exactly 1 keeps the candidate.
                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 80u));
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
                                ctx->SetS32(4, -16);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 304u));
                                ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                                ctx->SetU64(3, ctx->GetU64(3) | 8ul);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(3));
                                ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(4));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 199u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 192u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 183u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 176u);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 308u));
                                uint var_after_pointer_1 = ctx->GetU32(2);
                                ctx->SetU64(31, 2178904ul);
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                RuntimeDispatcher.CallIndirect(var_after_pointer_1, ctx, ram);
                                ctx->SetU64(2, (ulong)((long)ctx->GetU64(2) ^ 1L));
                                bool branchCondition651 = ctx->GetU64(2) != ctx->GetU64(0);
                                if (branchCondition651)
                                {
                                    ctx->SetU64(18, ctx->GetU64(0));
                                }
                            }
block_loc_00214758:
                            ctx->SetU64(31, 2178924ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(5, 2);
                            sub_001E2B20(ctx, ram);
                            bool branchCondition657 = !(ctx->GetU64(18) == ctx->GetU64(0));
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 80u));
                            if (branchCondition657) goto block_loc_00213BA0;
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < -64L ? 1 : 0));
                    }
                }
                // A second offset below -64, and then a first offset below -64, each end the
                // search with 0. These tests use the offsets just tried, so a candidate with an
                // offset of -65 is still examined once.
                bool branchCondition660 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (branchCondition660) goto block_loc_0021477C;
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < -64L ? 1 : 0));
                bool branchCondition663 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (branchCondition663) goto block_loc_0021477C;
                // Register 30 (block word +16) selects how the offsets move. -1 walks a square
                // spiral, 0 or 4 alternate the second offset, and 2 or 6 alternate the first
                // offset; any other value leaves both offsets unchanged.
                ctx->SetS32(2, -1);
                bool branchCondition666 = !(ctx->GetU64(30) == ctx->GetU64(2));
                ctx->SetS32(2, 2);
                if (!branchCondition666)
                {
                    // Spiral step, with a as the first offset and b as the second. When b <= -a: a
                    // decreases if a >= b; b increases if a < b and b < -a; a increases if b ==
                    // -a. When b > -a: b decreases if b <= a, else a increases. From (0, 0) this
                    // visits (-1, 0), (-1, 1), (0, 1), (1, 1), (1, 0), (1, -1), (0, -1), (-1, -1),
                    // (-2, -1).
                    ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(20));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(19) ? 1 : 0));
                    bool branchCondition671 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(3, (ulong)(ctx->GetS64(20) < ctx->GetS64(19) ? 1 : 0));
                    if (!branchCondition671)
                    {
                        bool branchCondition674 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(4) ? 1 : 0));
                        if (branchCondition674) goto block_check_increment;
                        bool branchCondition677 = true;
                        ctx->SetS32(20, ctx->GetS32(20) + -1);
                        if (branchCondition677) goto block_reload_counter;
                    }
                    bool branchCondition680 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(4) ? 1 : 0));
                    if (!branchCondition680)
                    {
                        bool branchCondition683 = true;
                        ctx->SetS32(19, ctx->GetS32(19) + -1);
                        if (branchCondition683) goto block_reload_counter;
                    }
// Here register 2 holds whether b < -a and register 3 holds whether a < b. Coming from the b > -a
// branch, register 2 is 0, so that path only increases a.
block_check_increment:
                    bool branchCondition686 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (branchCondition686)
                    {
                        bool branchCondition688 = true;
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        if (branchCondition688) goto block_reload_counter;
                    }
                    bool branchCondition691 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    if (branchCondition691)
                    {
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                        goto block_reload_counter;
                    }
                    bool branchCondition695 = true;
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 220u));
                    if (branchCondition695) goto block_reload_limit;
                }
                bool branchCondition698 = ctx->GetU64(30) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)(ctx->GetS64(30) < 3L ? 1 : 0));
                if (!branchCondition698)
                {
                    bool branchCondition701 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 4);
                    if (!branchCondition701)
                    {
                        bool branchCondition704 = ctx->GetU64(30) == ctx->GetU64(0);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 220u));
                        if (branchCondition704) goto block_negate_r19;
                        bool branchCondition707 = true;
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        if (branchCondition707) goto block_loop_test;
                    }
                    bool branchCondition710 = ctx->GetU64(30) == ctx->GetU64(2);
                    ctx->SetS32(2, 6);
                    if (!branchCondition710)
                    {
                        bool branchCondition713 = ctx->GetU64(30) == ctx->GetU64(2);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 220u));
                        if (branchCondition713) goto block_negate_r20;
                        bool branchCondition716 = true;
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        if (branchCondition716) goto block_loop_test;
                    }
// Alternating step: a positive offset becomes its negative, and a zero or negative one becomes 1
// minus itself, so the offset runs 0, 1, -1, 2, -2, 3.
block_negate_r19:
                    bool branchCondition719 = ctx->GetS64(19) <= 0L;
                    ctx->SetS32(4, 1);
                    if (!branchCondition719)
                    {
                        bool branchCondition722 = true;
                        ctx->SetS32(19, ctx->GetS32(0) - ctx->GetS32(19));
                        if (branchCondition722) goto block_reload_counter;
                    }
                    bool branchCondition725 = true;
                    ctx->SetS32(19, ctx->GetS32(4) - ctx->GetS32(19));
                    if (branchCondition725) goto block_reload_counter;
                }
block_negate_r20:
                bool branchCondition728 = ctx->GetS64(20) <= 0L;
                ctx->SetS32(5, 1);
                if (!branchCondition728)
                {
                    bool branchCondition731 = true;
                    ctx->SetS32(20, ctx->GetS32(0) - ctx->GetS32(20));
                    if (branchCondition731) goto block_reload_counter;
                }
                ctx->SetS32(20, ctx->GetS32(5) - ctx->GetS32(20));
// Registers 6 and 7 are reloaded because the filters and steps reuse them. The loop continues
// while the miss counter is below the limit. Register 5 is reloaded with the start's first byte
// because the top of the loop stores it into the candidate record.
block_reload_counter:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 220u));
block_reload_limit:
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
block_loop_test:
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(7) ? 1 : 0));
                continueLoop = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16u));
            }
            while (continueLoop);
        }
        // Reached when the loop runs out of tries or the limit was not positive; the method
        // returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
block_loc_0021477C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetS32(29, ctx->GetS32(29) + 400);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
