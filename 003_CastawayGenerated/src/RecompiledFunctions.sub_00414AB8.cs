/*
 * Checks that the sizes in registers 4 and 5 are each a power of two from 1 to 1024, and returns
 * -1 in register 2 if either is not. Otherwise it gets two 8192-byte work buffers and splits the
 * data into tiles of up to 128 by 128. For each tile, it copies rows from the base at stack offset
 * 0 into the first buffer and calls sub_004144F8 to fill the second buffer from it. It then copies
 * rows from the second buffer out to the base at stack offset 4. Finally it hands both buffers
 * back and returns 0.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00414AB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup and
        // the final OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x414ab8u, ctx, ram)) return;
        // Register 29 is the frame base for the whole call. Offsets 0 and 4 hold arguments 6 and
        // 7. Offset 8 holds the tile-row count, 12 the copy-out row count, 16 and 20 the buffers,
        // 24 and 32 the row-tile strides, 28 and 36 the per-row bases, and 40 and 44 the loop
        // counters. Offsets 48 to 192 hold the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        ctx->SetS32(2, 1024);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        // Registers 16 and 17 keep the two sizes for the size checks and tiling. Register 4 is
        // then reused as a shift counter starting at 0.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        // A size of exactly 1024 matches with a shift of 0, so the search loop is skipped.
        bool f = ctx->GetU64(16) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(7));
        if (!f)
        {
            ctx->SetS32(3, 1024);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            while (true)
            {
                // Tries shifts 1 to 10 until 1024 >> k equals the size. For a size of 256, k=1
                // gives 512 and k=2 gives 256, so the loop stops with 2. For a size of 3, no shift
                // matches and the counter ends at 11.
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 11L ? 1 : 0));
                bool g = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(3) >> ((int)(ctx->GetU32(4) & 31)));
                if (g || ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(4, ctx->GetS32(4) + 1);
            }
        }
        // A counter of 11 means no shift matched, so the register-4 size is not an accepted power
        // of two.
        ctx->SetS32(2, 11);
        bool h = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, 1024);
        if (!h)
        {
            // Runs the same search for the register-5 size, with the counter reset to 0. Register
            // 17 is only checked when the first size passed.
            bool i = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!i)
            {
                ctx->SetS32(3, 1024);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 11L ? 1 : 0));
                    bool j = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(3) >> ((int)(ctx->GetU32(4) & 31)));
                    if (j || ctx->GetU64(17) == ctx->GetU64(2)) break;
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                }
            }
            ctx->SetS32(2, 11);
            h = ctx->GetU64(4) == ctx->GetU64(2);
        }
        if (h)
        {
            // This error result skips all buffer work and goes straight to restoring registers.
            ctx->SetS32(2, -1);
        }
        else
        {
            // Each buffer comes from passing the result of sub_003BD250, together with 8192 and 0,
            // to sub_003BFB58. The first result is kept at offset 16 because register 2 is
            // overwritten by the second pair of calls.
            ctx->SetU64(31, 4279156ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 8192);
            ctx->SetU64(31, 4279172ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(31, 4279180ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 8192);
            ctx->SetU64(31, 4279196ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
            ctx->SetU64(31, 4279216ul);
            ctx->SetS32(6, 8192);
            // Each buffer is passed to sub_0047C480 together with 0 and 8192.
            sub_0047C480(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4279232ul);
            ctx->SetS32(6, 8192);
            sub_0047C480(ctx, ram);
            // Computes ceil(size / 128) as ((size - 1) >> 7) + 1. For 256, this is 255 >> 7 = 1,
            // plus 1 = 2. For 64, it is 0 + 1 = 1. Register 23 gets the tile-column count from the
            // register-4 size, and offset 8 gets the tile-row count from the register-5 size.
            ctx->SetS32(8, -1);
            ctx->SetS32(7, ctx->GetS32(17) + -1);
            ctx->SetS32(6, ctx->GetS32(16) + -1);
            ctx->SetS32(2, ctx->GetS32(17) + 126);
            ctx->SetU64(4, (ulong)(ctx->GetS64(8) < ctx->GetS64(7) ? 1 : 0));
            ctx->SetS32(3, ctx->GetS32(16) + 126);
            ctx->SetU64(5, (ulong)(ctx->GetS64(8) < ctx->GetS64(6) ? 1 : 0));
            if (ctx->GetU64(4) != 0ul)
            {
                ctx->SetU64(2, ctx->GetU64(7));
            }
            if (ctx->GetU64(5) != 0ul)
            {
                ctx->SetU64(3, ctx->GetU64(6));
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 7);
            ctx->SetS32(3, ctx->GetS32(3) >> 7);
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(23, ctx->GetS32(3) + 1);
            // Register 3 still holds (size - 1) >> 7 before the +1, so zero here means the
            // register-4 size is at most 128.
            bool l = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            if (!l)
            {
                // Divides the size by 4 and by 2, rounding toward zero: it adds 3 (or the sign
                // bit) before the shifts when the value is negative. For 64, offset 12 gets 16 and
                // register 22 gets 32.
                ctx->SetU64(2, (ulong)(ctx->GetS64(8) < ctx->GetS64(16) ? 1 : 0));
                ctx->SetS32(4, ctx->GetS32(16) + 3);
                ctx->SetS32(3, (int)(ctx->GetU32(16) >> 31));
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(4, ctx->GetU64(16));
                }
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) >> 2);
                ctx->SetS32(22, ctx->GetS32(3) >> 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(4));
            }
            else
            {
                // For sizes above 128, each tile copies 32 rows out and 64 bytes per row in.
                ctx->SetS32(2, 32);
                ctx->SetS32(22, 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetS32(2, 1);
            // With a single tile row, register 30 gets the register-5 size as rows per tile.
            // Otherwise it stays 128. Register 21 is always twice register 30 and is the byte
            // count per copy-out row.
            bool n = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(30, 128);
            if (!n)
            {
                ctx->SetU64(30, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(21, (int)(ctx->GetU32(30) << 1));
            }
            else
            {
                ctx->SetS32(21, 256);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // The tile loops are entered only when the tile-row count at offset 8 is positive.
            bool p = ctx->GetS64(5) <= 0L;
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!p)
            {
                // Sets the strides between tile rows: offset 24 gets r22 × r23 × 128 and offset 32
                // gets r21 × r23 × 32. For a register-4 size of 256, r23 = 2 and r22 = 64, giving
                // 16384. With r21 = 256, offset 32 also gets 256 × 2 × 32 = 16384.
                ctx->SetS32(2, (int)(ctx->GetU32(23) << 7));
                ctx->SetS32(3, (int)(ctx->GetU32(23) << 5));
                {
                    long b = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)b; ctx->HI = (ulong)(int)(b >> 32);
                    ctx->SetS32(5, (int)b);
                }
                {
                    long c = (long)ctx->GetS32(21) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)c; ctx->HI = (ulong)(int)(c >> 32);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(5));
                }
                ctx->SetU64(2, ctx->LO);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                // Register 4 is the current tile-row index i. The value i + 1 is stored at offset
                // 40 so the index survives the inner loops, which reuse register 4.
                ctx->SetS32(3, ctx->GetS32(4) + 1);
                bool w;
                do
                {
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    bool q = ctx->GetS64(23) <= 0L;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
                    if (!q)
                    {
                        // Madd is a multiply-accumulate on LO, preloaded with the base. Offset 36
                        // gets the argument-7 base + i × the offset-32 stride, and offset 28 gets
                        // the argument-6 base + i × the offset-24 stride. For i = 1 and a stride
                        // of 16384, this adds 16384.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->LO = ctx->GetU64(2);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        Ps2Mmi.Madd(ctx, 0, 2, 4);
                        ctx->SetU64(2, ctx->LO);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                        ctx->LO = ctx->GetU64(2);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        Ps2Mmi.Madd(ctx, 0, 2, 4);
                        ctx->SetU64(2, ctx->LO);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                        bool v;
                        do
                        {
                            // Register 19 is the tile-column index j. The value j + 1 goes to
                            // offset 44 because register 19 is overwritten with the copy-out
                            // stride further down.
                            ctx->SetS32(3, ctx->GetS32(19) + 1);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            ctx->LO = ctx->GetU64(2);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(3));
                            bool r = ctx->GetS64(30) <= 0L;
                            // Sets the source start for this tile to the offset-28 row base + j ×
                            // r22 bytes.
                            Ps2Mmi.Madd(ctx, 17, 22, 19);
                            if (!r)
                            {
                                {
                                    // Register 20, r22 × r23, is the distance between consecutive
                                    // source rows.
                                    long d = (long)ctx->GetS32(22) * (long)ctx->GetS32(23);
                                    ctx->LO = (ulong)(int)d; ctx->HI = (ulong)(int)(d >> 32);
                                    ctx->SetS32(20, (int)d);
                                }
                                ctx->SetU64(16, ctx->GetU64(30) + ctx->GetU64(0));
                                bool s;
                                do
                                {
                                    // Copies r30 rows of r22 bytes each into the first buffer,
                                    // advancing 64 bytes per row. Register 17 is advanced before
                                    // the call, but register 5 already holds its old value. The
                                    // counters sit in registers 16 to 20 and are read back after
                                    // each call.
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetU64(31, 4279532ul);
                                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(20));
                                    sub_00463750(ctx, ram);
                                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                                    s = !(ctx->GetU64(16) == ctx->GetU64(0));
                                    ctx->SetS32(18, ctx->GetS32(18) + 64);
                                } while (s);
                            }
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            ctx->SetS32(4, 128);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            ctx->SetU64(31, 4279564ul);
                            ctx->SetS32(5, 128);
                            // Called with 128, 128, the first buffer and the second buffer, after
                            // every input row of the tile has been copied.
                            sub_004144F8(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                            ctx->LO = ctx->GetU64(2);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            bool t = ctx->GetS64(3) <= 0L;
                            // Sets the destination start for this tile to the offset-36 row base +
                            // j × r21 bytes.
                            Ps2Mmi.Madd(ctx, 17, 21, 19);
                            if (!t)
                            {
                                {
                                    // Replaces the column index in register 19 with the
                                    // destination row stride r21 × r23.
                                    long e = (long)ctx->GetS32(21) * (long)ctx->GetS32(23);
                                    ctx->LO = (ulong)(int)e; ctx->HI = (ulong)(int)(e >> 32);
                                    ctx->SetS32(19, (int)e);
                                }
                                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                                bool u;
                                do
                                {
                                    // Copies the number of rows held at offset 12, each r21 bytes,
                                    // out of the second buffer, which advances 256 bytes per row.
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetU64(31, 4279620ul);
                                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(19));
                                    sub_00463750(ctx, ram);
                                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                                    u = !(ctx->GetU64(16) == ctx->GetU64(0));
                                    ctx->SetS32(18, ctx->GetS32(18) + 256);
                                } while (u);
                            }
                            // Reloads j + 1 from offset 44 and the row base from offset 28, since
                            // the copy calls clobbered registers 2 and 19.
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(23) ? 1 : 0));
                            v = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                        } while (v);
                    }
                    // Loads i + 1 from offset 40 and repeats while it is below the tile-row count.
                    // Register 3 is set to the next stored value.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0));
                    w = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(4) + 1);
                } while (w);
            }
            // Each buffer is passed with a fresh sub_003BD250 result to sub_003BFF60, in the same
            // order the buffers were obtained. Register 2 is then set to 0 as the success result.
            ctx->SetU64(31, 4279676ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, 4279688ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 4279696ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetU64(31, 4279708ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores registers 16 to 23, 30 and 31 from the frame on both the -1 path and the
        // success path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // OnReturn receives the register-31 value restored from offset 48, not the values loaded
        // before the calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
