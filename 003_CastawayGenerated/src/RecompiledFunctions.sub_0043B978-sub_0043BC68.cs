/*
 * Two routines that work on an emulated CPU context and RAM image, each guarded by the
 * dispatcher's entry check. The first takes an object pointer in register 4 and acts only when the
 * word at offset 152 is non-zero and the flag word at offset 160 is set. In that case it walks
 * three nested counts, read from offsets 132, 136 and 140, over tables of 6-byte records, each
 * made of three signed 16-bit values. For each record it copies the entry from source table 0 into
 * the destination table, then adds further source tables scaled by float weights found through
 * offset 164, and finally clears the flag. The second routine squares F12, loads a constant into
 * F4 and hands control to sub_0043BC74. Registers are indexed on the context by MIPS convention:
 * 29 is the stack pointer, 31 the return address and 0 reads as zero.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a 96-byte frame. Registers 16, 17 and 18 are saved as 128-bit values at offsets 80, 64
    /// and 48, and float scratch slots sit at offsets 0 to 40. Every exit path restores those three
    /// registers and the stack pointer before OnReturn, so any new early return must do the same.
    /// </summary>
    public static void sub_0043B978(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0043B978u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 8 keeps the object pointer for the whole routine. Register 4 is later reused as
        // a loop index and as scratch, so every field read goes through register 8.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // A zero word at offset 152, the destination table root, ends the routine without writing
        // anything but the saved registers.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 152));
        var skipAll = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is restored before the branch, so it is already back on the early-exit path.
        // Inside the loops it is overwritten and reloaded from its slot afterwards.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        if (!skipAll)
        {
            // Offset 160 acts as a pending flag. Zero means there is nothing to do, and a
            // completed pass writes zero back, so each setting of the flag yields one update.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 160));
            var skipUpdate = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (!skipUpdate)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 132));
                // A zero or negative row count skips every loop, but the flag at offset 160 is
                // still cleared.
                var noRows = ctx->GetS64(2) <= 0;
                // Row index register 24 starts at 0 and runs while below the count at offset 132.
                // Register 17 carries index + 1 to the loop tail.
                ctx->SetU64(24, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows)
                {
                    // Column index register 4 runs while below the count at offset 136, and
                    // register 16 holds its successor.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 136));
                    do
                    {
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        var noColumns = ctx->GetS64(2) <= 0;
                        ctx->SetS32(17, ctx->GetS32(24) + 1);
                        if (!noColumns)
                        {
                            // Record index register 6 runs while below the count at offset 140,
                            // and register 25 holds its successor.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 140));
                            do
                            {
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                var noItems = ctx->GetS64(2) <= 0;
                                ctx->SetS32(16, ctx->GetS32(4) + 1);
                                if (!noItems)
                                {
                                    // Column and row indices are scaled by 4 to index arrays of
                                    // 32-bit pointers. For example, column 3 and row 1 give
                                    // offsets 12 and 4.
                                    ctx->SetS32(15, (int)(ctx->GetU32(4) << 2));
                                    ctx->SetS32(14, (int)(ctx->GetU32(24) << 2));
                                    // Register 18 holds the record size of 6 bytes: three 16-bit
                                    // values.
                                    ctx->SetS32(18, 6);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 148));
                                    do
                                    {
                                        // Byte offset of the record inside its column; record 2
                                        // gives 12. HI and LO are set the way a multiply
                                        // instruction sets them, but only the low 32 bits in
                                        // register 7 are used.
                                        var product = (long)ctx->GetS32(6) * (long)ctx->GetS32(18);
                                        ctx->LO = (ulong)(int)product;
                                        ctx->HI = (ulong)(int)(product >> 32);
                                        ctx->SetS32(7, (int)product);
                                        // The destination address is resolved through two pointer
                                        // levels. The root at offset 152 is indexed by row to get
                                        // a row pointer, which is indexed by column to get a
                                        // column base, and the record offset is added.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 152));
                                        ctx->SetS32(25, ctx->GetS32(6) + 1);
                                        // The source root is the first word of the block that
                                        // offset 148 points to, which is source table 0. It is
                                        // resolved with the same row, column and record offsets.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(13, 1);
                                        ctx->SetS32(5, ctx->GetS32(14) + ctx->GetS32(5));
                                        ctx->SetS32(3, ctx->GetS32(14) + ctx->GetS32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetS32(2, ctx->GetS32(15) + ctx->GetS32(2));
                                        ctx->SetS32(4, ctx->GetS32(15) + ctx->GetS32(4));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                        ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(5));
                                        ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                                        // Records are 6 bytes apart, so their leading 4 bytes need
                                        // not be word aligned. The left/right partial load and
                                        // store pair moves them as one unaligned word, and the
                                        // last 2 bytes follow as a halfword.
                                        Ps2Memory.LoadWordLeft(ctx, ram, 2, ctx->GetU32(3) + 3);
                                        Ps2Memory.LoadWordRight(ctx, ram, 2, ctx->GetU32(3));
                                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4));
                                        Ps2Memory.StoreWordLeft(ctx, ram, 2, ctx->GetU32(5) + 3);
                                        Ps2Memory.StoreWordRight(ctx, ram, 2, ctx->GetU32(5));
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 4, (ushort)ctx->GetU32(4));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 144));
                                        // Blending starts at table index 1 and needs the table
                                        // count at offset 144 to be above 1. With a count of 3,
                                        // tables 1 and 2 are added.
                                        ctx->SetU64(2, ctx->GetS64(13) < ctx->GetS64(2) ? 1UL : 0);
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            // With nothing to blend, register 2 is reloaded with
                                            // the record count so the loop test after this branch
                                            // sees it.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 140));
                                        }
                                        else
                                        {
                                            // F9 holds the float whose bits are all zero, which is
                                            // 0.0. It is compared against each weight so that
                                            // tables with a weight of exactly zero are skipped.
                                            ctx->SetFpuBits(9, ctx->GetU32(0));
                                            // Register 7 is overwritten inside this loop, so the
                                            // record offset is kept in register 10. The row and
                                            // column offsets are kept in registers 11 and 9.
                                            ctx->SetU64(10, ctx->GetU64(7) + ctx->GetU64(0));
                                            // Two constant bit patterns are moved through register
                                            // 1 into F7 and F8. F7 scales the raw 16-bit values
                                            // after conversion to float, and F8 scales the blended
                                            // sums before conversion back to integers.
                                            ctx->SetS32(1, 0x39800000);
                                            ctx->SetFpuBits(7, ctx->GetU32(1));
                                            ctx->SetU64(11, ctx->GetU64(14) + ctx->GetU64(0));
                                            ctx->SetS32(1, 0x45800000);
                                            ctx->SetFpuBits(8, ctx->GetU32(1));
                                            ctx->SetU64(9, ctx->GetU64(15) + ctx->GetU64(0));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 164));
                                            do
                                            {
                                                // The weight for table n is read at the base from
                                                // offset 164 plus 4*(n - 1). Adding 4294967292 to a
                                                // 32-bit address wraps to subtracting 4, so for n =
                                                // 1 this reads the first float of the weight array.
                                                ctx->SetS32(4, (int)ctx->GetU32(13) << 2);
                                                ctx->SetS32(12, ctx->GetS32(4) + ctx->GetS32(2));
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4294967292));
                                                ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0], ref ctx->F[9]);
                                                // A weight equal to zero leaves the destination
                                                // record unchanged for that table.
                                                if (!ctx->Cop1Condition)
                                                {
                                                    // Register 7 becomes the address of the destination
                                                    // row slot, and register 6 the address of the
                                                    // pointer to source table n in the array at offset
                                                    // 148.
                                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 152));
                                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 148));
                                                    ctx->SetS32(7, ctx->GetS32(11) + ctx->GetS32(7));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetS32(6, ctx->GetS32(4) + ctx->GetS32(6));
                                                    ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(3));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                    ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(2));
                                                    // Components are read in the order offset 4, 0, 2
                                                    // and sign-extended. Each is moved into an FPU
                                                    // register as integer bits, converted to float and
                                                    // multiplied by F7.
                                                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                    ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2));
                                                    ctx->SetFpuBits(5, ctx->GetU32(3));
                                                    ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5));
                                                    ctx->SetFpuBits(4, ctx->GetU32(4));
                                                    ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
                                                    ctx->SetFpuBits(6, ctx->GetU32(5));
                                                    ctx->F[6] = Ps2Float.CvtSW((int)ctx->GetFpuBits(6));
                                                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
                                                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
                                                    ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
                                                    // The scaled destination vector is kept at stack
                                                    // offsets 0, 4 and 8, matching record offsets 0, 2
                                                    // and 4.
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(5));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(6));
                                                    // Source table n is resolved with the same row,
                                                    // column and record offsets as the destination.
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                                    ctx->SetS32(2, ctx->GetS32(11) + ctx->GetS32(2));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                    ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(3));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                    ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(2));
                                                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
                                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                    ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2));
                                                    ctx->SetFpuBits(1, ctx->GetU32(3));
                                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                                    ctx->SetFpuBits(2, ctx->GetU32(4));
                                                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                                    ctx->SetFpuBits(3, ctx->GetU32(5));
                                                    ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                                                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
                                                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);
                                                    // The scaled source values land at stack offsets 16
                                                    // to 24, and the weighted ones later at 32 to 40. Of
                                                    // all the scratch slots, only offsets 4 and 8 are
                                                    // read back in this routine.
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(1));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
                                                    // The weight is reread from memory because F0 was
                                                    // reused. Each destination component becomes dest*F7
                                                    // + src*F7*weight.
                                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4294967292));
                                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                                                    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(1));
                                                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(2));
                                                    ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[3]);
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(3));
                                                    // The sums are stored so the second and third
                                                    // components can be read back after F0 and F1 are
                                                    // reused for conversions.
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(5));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(6));
                                                    // Component 0 is multiplied by F8, converted to a
                                                    // 32-bit integer, and its low 16 bits are written at
                                                    // record offset 0. The same path produces offsets 2
                                                    // and 4 from stack offsets 4 and 8.
                                                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
                                                    // The destination record address is rebuilt from the
                                                    // root at offset 152 for each of the three stores.
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
                                                    ctx->SetS32(4, (int)ctx->GetFpuBits(0));
                                                    ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(3));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                    ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(2));
                                                    // Write16 keeps only the low 16 bits of the
                                                    // converted value, so results outside the signed
                                                    // 16-bit range wrap rather than clamp.
                                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(4));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 152));
                                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                                                    ctx->SetS32(3, ctx->GetS32(11) + ctx->GetS32(3));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
                                                    ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                                    ctx->SetS32(4, (int)ctx->GetFpuBits(1));
                                                    ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(3));
                                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 2, (ushort)ctx->GetU32(4));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 152));
                                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                                                    ctx->SetS32(2, ctx->GetS32(11) + ctx->GetS32(2));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
                                                    ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(3));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                                    ctx->SetS32(4, (int)ctx->GetFpuBits(1));
                                                    ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(2));
                                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(4));
                                                    // The table count is reloaded because register 2 was
                                                    // used for addresses.
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 144));
                                                }
                                                else
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 144));
                                                }
                                                ctx->SetS32(13, ctx->GetS32(13) + 1);
                                                // The loop exits once the incremented table index
                                                // reaches the count at offset 144. Otherwise the
                                                // weight base is reloaded, since register 2 was
                                                // reused.
                                                ctx->SetU64(2, ctx->GetS64(13) < ctx->GetS64(2) ? 1UL : 0);
                                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                                {
                                                    break;
                                                }
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 164));
                                            } while (true);
                                            // Register 2 again holds the record count for the test
                                            // after the branch.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 140));
                                        }
                                        // Advances to the next record and stops when the index
                                        // reaches the count at offset 140. Otherwise register 2 is
                                        // reloaded with the source block pointer needed for the
                                        // next copy.
                                        ctx->SetU64(6, ctx->GetU64(25) + ctx->GetU64(0));
                                        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0);
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            break;
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 148));
                                    } while (true);
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 136));
                                // The column index advances from register 16. The record count is
                                // reloaded afterwards for the next column's empty check.
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 140));
                            } while (true);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 132));
                        // The row index advances from register 17, and the column count is
                        // reloaded for the next row's empty check.
                        ctx->SetU64(24, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetS64(24) < ctx->GetS64(2) ? 1UL : 0);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 136));
                    } while (true);
                }
                // Clearing the flag at offset 160 marks the update as done, including after a pass
                // with zero rows.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 160, ctx->GetU32(0));
                // Registers 16 and 17 held loop successors, so both are restored from their save
                // slots.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
        }
        else
        {
            // On this early exit, register 16 was already restored before the branch, but register
            // 17 was not.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        // Every path restores register 18 and releases the 96-byte frame before handing the return
        // address in register 31 to the dispatcher.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Sets F2 to F12 squared and F4 to a constant bit pattern, then passes control to
    /// sub_0043BC74. It does not call OnReturn itself.
    /// </summary>
    public static void sub_0043BC68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043BC68u, ctx, ram))
        {
            return;
        }
        ctx->F[2] = Ps2Float.Mul(ctx->F[12], ctx->F[12]);
        // The constant reaches F4 as raw bits moved through register 1, not by a float conversion.
        ctx->SetS32(1, 0x40400000);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        // Nothing runs in this routine after sub_0043BC74 returns.
        sub_0043BC74(ctx, ram);
        return;
    }
}
