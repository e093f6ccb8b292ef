/*
 * Translated MIPS routine that runs against an emulated CPU context and byte-addressed RAM, with
 * register 29 as the stack pointer and register 31 as the return address. It reads fields of the
 * structure passed in register 4 and asks sub_001BAAA8 for an index. That index selects a 184-byte
 * record, whose three words, or zeros, are staged on the stack together with a second three-word
 * block computed from sub_00195048's result. Both are passed to sub_0032D990. The routine then
 * walks a linked list of nodes whose 16-byte elements name index ranges into a table of four-float
 * entries, scales and converts each entry to four bytes capped at 255, and writes those bytes to
 * each element's output buffer.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the whole emulated machine state by pointer and returns nothing; all inputs and
    /// outputs travel through registers, the stack frame and RAM, and control goes back to the
    /// caller through RuntimeDispatcher.OnReturn.
    /// </summary>
    public static unsafe void sub_0032E030(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this entry address itself, none of the body runs.
        if (RuntimeDispatcher.CheckEntry(3334192u, ctx, ram)) return;
        // Opens a 128-byte frame. Offsets 0 to 47 are scratch, 48 holds register 31, and 64 to 127
        // hold registers 16 to 19, which are restored on exit.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Registers 16 to 19 are saved as full 128-bit values, so their upper halves survive the
        // body reusing them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // Adding register 0, which always reads as zero, is a plain register move; here register
        // 18 keeps the incoming structure pointer for the reads at offsets 264, 268 and 272
        // further down.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The word at structure offset 28 plus 24 becomes register 17, the base that every later
        // record offset is measured from.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
        // Passes the 16-bit field at structure offset 128, zero-extended, as the only argument to
        // sub_001BAAA8.
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 128u));
        // Register 31 is loaded with the return address before each call, so the callee's return
        // can resume here.
        ctx->SetU64(31, 3334236UL);
        ctx->SetS32(17, ctx->GetS32(2) + 24);
        sub_001BAAA8(ctx, ram);
        // The call's result in register 2 is kept in register 19. It serves both as the record
        // index below and as the first argument to sub_0032D990.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 184);
        {
            // The full signed 64-bit product is split into LO and HI the way the MIPS multiply
            // does, but only the low 32 bits are used. For example, index 3 gives 552.
            long prod_0 = (long)ctx->GetS32(19) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)prod_0;
            ctx->HI = (ulong)(int)(prod_0 >> 32);
            ctx->SetS32(2, (int)prod_0);
        }
        // Record address = base + 24604 + index*184. With index 3 and base B this is B + 25156.
        ctx->SetS32(2, ctx->GetS32(2) + 24604);
        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
        // A zero word at offset 28 of the selected record chooses the zero branch below.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // Three zero words are written to scratch at offset 32, then copied to offset 0
            // through register 2 (an unaligned 8-byte load/store pair) and register 3. This leaves
            // a 12-byte zero block at the bottom of the frame.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
            // Both branches leave register 16 pointing at the start of the record array, not at
            // the chosen record, because the next call and the scalar lookup below are based on
            // it.
            ctx->SetS32(16, ctx->GetS32(17) + 24604);
        }
        else
        {
            // Copies the record's bytes 16 to 27 to frame offset 0 using the same unaligned-pair
            // plus word sequence as the zero branch.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
            ctx->SetS32(16, ctx->GetS32(17) + 24604);
        }
        ctx->SetU64(31, 3334344UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Called with the array base in register 4. Its result picks a 32-byte slot, and a
        // negative result means no slot.
        sub_00195048(ctx, ram);
        {
            // The sign is tested before register 2 is shifted, so the shift's result only matters
            // on the non-negative path.
            bool branchCond_2 = ctx->GetS64(2) < 0;
            // Slot offset = result*32. For example, result 2 gives 64.
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 5));
            if (!branchCond_2)
            {
                // Register 0's bits make float register 4 hold zero, the floor used by Max below.
                ctx->SetFpuBits(4, ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(2));
                // Reads the scalar at base + 24644 + slot offset, which is record-array base + 40
                // + slot offset.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24644u));
                // Register 2 becomes record-array base + 48 + slot offset, the three floats that
                // get scaled.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(2, ctx->GetS32(2) + 48);
                // The scalar is negated and then floored at zero. A stored scalar of -0.5 scales
                // the three floats by 0.5, and any stored scalar of zero or more scales them to
                // zero.
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->F[0] = Ps2Float.Max(ctx->F[0], ctx->F[4]);
                // The products go to frame offsets 32, 36 and 40 in the same order as their source
                // offsets 0, 4 and 8, with the product of the value at offset 4 stored at 36.
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
            }
            else
            {
                // With no slot, the block at offset 32 is zeroed instead.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            }
        }
        // Either way, the 12 bytes at offset 32 are copied to frame offset 16, giving a second
        // staged block beside the one at offset 0.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
        // Arguments for sub_0032D990: register 4 = the index, register 5 = the base, register 6 =
        // base + 24, registers 7 and 8 = the words at structure offsets 272 and 268, and register
        // 9 = a fixed address built from two constants.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // The same sum, 5308416 + 22928, is rebuilt later in register 17 as the float-table base.
        ctx->SetS32(9, 5308416);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 272u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 268u));
        ctx->SetS32(9, ctx->GetS32(9) + 22928);
        ctx->SetU64(31, 3334488UL);
        ctx->SetS32(6, ctx->GetS32(5) + 24);
        sub_0032D990(ctx, ram);
        // Register 14 takes the head of a linked list from structure offset 264. The structure
        // pointer in register 18 is not needed after this load.
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 264u));
        {
            // Register 16 is restored before the branch, so an empty list still returns it with
            // its saved value.
            bool branchCond_4 = ctx->GetU64(14) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if (!branchCond_4)
            {
                // Each node holds the next-node pointer at offset 0, an element count at offset 8
                // and the element array at offset 12.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 8u));
                while (true)
                {
                    // A count of zero or less skips the node's elements.
                    bool branchCond_5 = ctx->GetS64(2) <= 0;
                    // Register 13 is the element index and restarts at zero for every node.
                    ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchCond_5)
                    {
                        // Registers 17 and 18 are overwritten from here on. This is allowed
                        // because their saved values are reloaded from the frame at the end.
                        ctx->SetS32(2, 5308416);
                        // The raw bit pattern becomes float register 5, the factor every table
                        // float is multiplied by before conversion.
                        ctx->SetS32(1, 1124073472);
                        ctx->SetFpuBits(5, ctx->GetU32(1));
                        ctx->SetS32(17, ctx->GetS32(2) + 22928);
                        // -193 keeps all bits except 6 and 7, so it strips the two flag bits from
                        // a byte. Register 15 holds 255, the cap for output bytes.
                        ctx->SetS32(18, -193);
                        ctx->SetS32(15, 255);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 12u));
                        while (true)
                        {
                            // Element address = array base + index*16. The base is reloaded for
                            // every element, so register 4 never accumulates.
                            ctx->SetS32(2, (int)(ctx->GetU32(13) << 4));
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                            // From each element, byte 3 and byte 2 each give a 6-bit value plus
                            // two flag bits (0xC0). Registers 16 and 9 keep byte 3's and byte 2's
                            // flags.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 3u));
                            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2u));
                            ctx->SetU64(16, ctx->GetU64(3) & 192UL);
                            ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u));
                            ctx->SetU64(9, ctx->GetU64(6) & 192UL);
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(18));
                            ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(18));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                            // The difference of the 6-bit values sets the pass count. The base
                            // count is difference + 2, and one is subtracted for each byte whose
                            // flags are set. For example, values 5 and 9 with no flags give 6
                            // passes.
                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
                            // Shifting by 6 and subtracting gives byte1*63. Adding byte 2's 6-bit
                            // value gives the first table row index in register 11.
                            ctx->SetS32(5, (int)(ctx->GetU32(8) << 6));
                            ctx->SetS32(2, ctx->GetS32(3) + 1);
                            ctx->SetS32(10, ctx->GetS32(3) + 2);
                            if (ctx->GetU64(9) != 0UL)
                                ctx->SetU64(10, ctx->GetU64(2));
                            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(8));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                            ctx->SetS32(11, ctx->GetS32(5) + ctx->GetS32(6));
                            // Output pointer = word at element offset 8 + 16 * word at offset 4,
                            // advanced by 4 bytes per group written.
                            ctx->SetS32(7, (int)(ctx->GetU32(7) << 4));
                            ctx->SetS32(2, ctx->GetS32(10) + -1);
                            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(7));
                            if (ctx->GetU64(16) != 0UL)
                                ctx->SetU64(10, ctx->GetU64(2));
                            {
                                bool branchCond_6 = ctx->GetU64(9) == ctx->GetU64(0);
                                // Register 12 is a second row index 63 past register 11, so each
                                // pass reads one entry from each of two rows.
                                ctx->SetS32(12, ctx->GetS32(11) + 63);
                                if (!branchCond_6)
                                {
                                    // When byte 2 has flags, one leading group is written. It is
                                    // taken from the register 11 row if the flags equal 0x40
                                    // exactly, and from the register 12 row otherwise.
                                    ctx->SetU64(3, ctx->GetU64(9) ^ 64UL);
                                    ctx->SetU64(2, ctx->GetU64(11) + ctx->GetU64(0));
                                    if (ctx->GetU64(3) != 0UL)
                                        ctx->SetU64(2, ctx->GetU64(12));
                                    // Register 15 (255) is the default output byte; it is replaced
                                    // only when the converted value is below 256.
                                    ctx->SetU64(4, ctx->GetU64(15) + ctx->GetU64(0));
                                    // Table entries are 16 bytes, four floats, based at register
                                    // 17. Both row indices advance by one so that the passes start
                                    // after this entry.
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                                    ctx->SetS32(11, ctx->GetS32(11) + 1);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                    ctx->SetS32(12, ctx->GetS32(12) + 1);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                                    // Each float is scaled, then CvtWS converts it to an integer.
                                    // The first integer is kept in a register and the other three
                                    // go through frame offsets 36, 40 and 44 before being written
                                    // as bytes.
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                                    ctx->SetFpuBits(4, (uint)Ps2Float.CvtWS(ctx->F[1]));
                                    ctx->SetS32(2, (int)ctx->GetFpuBits(4));
                                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                                    // Only values of 256 or more become 255. Smaller values are
                                    // written as their low byte.
                                    ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                                    if (ctx->GetU64(3) != 0UL)
                                        ctx->SetU64(4, ctx->GetU64(2));
                                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(0));
                                    // The output's four bytes, in order, come from the table
                                    // entry's floats at offsets 0, 4, 8 and 12.
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(4));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                    ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                    if (ctx->GetU64(3) == 0UL)
                                        ctx->SetU64(2, ctx->GetU64(15));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 1u, (byte)ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                                    ctx->SetU64(2, ctx->GetS64(3) < 256 ? 1UL : 0);
                                    if (ctx->GetU64(2) == 0UL)
                                        ctx->SetU64(3, ctx->GetU64(15));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 2u, (byte)ctx->GetU32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                                    ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                    if (ctx->GetU64(3) == 0UL)
                                        ctx->SetU64(2, ctx->GetU64(15));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 3u, (byte)ctx->GetU32(2));
                                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                                }
                            }
                            {
                                bool branchCond_7 = ctx->GetS64(10) <= 0;
                                // The element index advances before the passes, so the loop test
                                // further down compares the next index with the node's count.
                                ctx->SetS32(13, ctx->GetS32(13) + 1);
                                if (!branchCond_7)
                                {
                                    // The pass loop keeps its own entry pointers: register 7 walks
                                    // the register 11 row and register 8 the register 12 row, 16
                                    // bytes per step.
                                    ctx->SetS32(2, (int)(ctx->GetU32(12) << 4));
                                    ctx->SetS32(3, (int)(ctx->GetU32(11) << 4));
                                    ctx->SetS32(1, 1124073472);
                                    // The scale factor is reloaded into float register 4, because
                                    // float register 4 was overwritten in the leading-group code.
                                    ctx->SetFpuBits(4, ctx->GetU32(1));
                                    ctx->SetS32(8, ctx->GetS32(2) + ctx->GetS32(17));
                                    ctx->SetS32(7, ctx->GetS32(3) + ctx->GetS32(17));
                                    ctx->SetS32(9, 255);
                                    // Each pass writes 8 bytes: one group from the register 11 row
                                    // followed by one from the register 12 row. With 6 passes that
                                    // is 48 bytes.
                                    while (true)
                                    {
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                        ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                                        ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
                                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                                        ctx->SetS32(7, ctx->GetS32(7) + 16);
                                        ctx->SetFpuBits(6, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                        ctx->SetS32(3, (int)ctx->GetFpuBits(6));
                                        // Registers 11 and 12 are incremented in step with the
                                        // pointers, so the trailing group below starts from the
                                        // row positions after the last pass.
                                        ctx->SetS32(11, ctx->GetS32(11) + 1);
                                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
                                        ctx->SetS32(12, ctx->GetS32(12) + 1);
                                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                                        // The pass counter is decremented here and tested only at
                                        // the bottom. The loop runs exactly the entry count,
                                        // because entry required it to be greater than zero.
                                        ctx->SetS32(10, ctx->GetS32(10) + -1);
                                        ctx->SetU64(2, ctx->GetS64(3) < 256 ? 1UL : 0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                                        if (ctx->GetU64(2) != 0UL)
                                            ctx->SetU64(4, ctx->GetU64(3));
                                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(0));
                                        // Registers 4 and 5 were preset to 255 at the top of the
                                        // pass and take the converted first value only when it is
                                        // below 256.
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(4));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                        ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                        if (ctx->GetU64(3) == 0UL)
                                            ctx->SetU64(2, ctx->GetU64(9));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 1u, (byte)ctx->GetU32(2));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                                        ctx->SetU64(2, ctx->GetS64(3) < 256 ? 1UL : 0);
                                        if (ctx->GetU64(2) == 0UL)
                                            ctx->SetU64(3, ctx->GetU64(9));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 2u, (byte)ctx->GetU32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                                        ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                        if (ctx->GetU64(3) == 0UL)
                                            ctx->SetU64(2, ctx->GetU64(9));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 3u, (byte)ctx->GetU32(2));
                                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                                        // The second half of the pass repeats the same scale,
                                        // convert and cap steps on the register 8 row entry.
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));
                                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                                        ctx->SetS32(8, ctx->GetS32(8) + 16);
                                        ctx->SetFpuBits(6, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                        ctx->SetS32(2, (int)ctx->GetFpuBits(6));
                                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
                                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                                        ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                                        if (ctx->GetU64(3) != 0UL)
                                            ctx->SetU64(5, ctx->GetU64(2));
                                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(0));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(5));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                        ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                        if (ctx->GetU64(3) == 0UL)
                                            ctx->SetU64(2, ctx->GetU64(9));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 1u, (byte)ctx->GetU32(2));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                                        ctx->SetU64(2, ctx->GetS64(3) < 256 ? 1UL : 0);
                                        if (ctx->GetU64(2) == 0UL)
                                            ctx->SetU64(3, ctx->GetU64(9));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 2u, (byte)ctx->GetU32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                                        ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                        if (ctx->GetU64(3) == 0UL)
                                            ctx->SetU64(2, ctx->GetU64(9));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 3u, (byte)ctx->GetU32(2));
                                        // The pass loop ends when the counter reaches zero.
                                        bool branchCond_8 = !(ctx->GetU64(10) == ctx->GetU64(0));
                                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                                        if (!branchCond_8) break;
                                    }
                                }
                            }
                            {
                                // When byte 3 has flags, one trailing group is written. It uses
                                // the register 11 row if the flags equal 0x40 exactly, and the
                                // register 12 row otherwise.
                                bool branchCond_9 = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetU64(3, ctx->GetU64(16) ^ 64UL);
                                if (!branchCond_9)
                                {
                                    ctx->SetU64(4, ctx->GetU64(15) + ctx->GetU64(0));
                                    if (ctx->GetU64(3) != 0UL)
                                        ctx->SetU64(11, ctx->GetU64(12));
                                    ctx->SetS32(2, (int)(ctx->GetU32(11) << 4));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                                    ctx->SetFpuBits(4, (uint)Ps2Float.CvtWS(ctx->F[1]));
                                    ctx->SetS32(2, (int)ctx->GetFpuBits(4));
                                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                                    ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                                    if (ctx->GetU64(3) != 0UL)
                                        ctx->SetU64(4, ctx->GetU64(2));
                                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(0));
                                    // The trailing group is written at the current output pointer,
                                    // which is not advanced afterwards because each element
                                    // computes its own pointer.
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(4));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                    ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                    if (ctx->GetU64(3) == 0UL)
                                        ctx->SetU64(2, ctx->GetU64(15));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 1u, (byte)ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                                    ctx->SetU64(2, ctx->GetS64(3) < 256 ? 1UL : 0);
                                    if (ctx->GetU64(2) == 0UL)
                                        ctx->SetU64(3, ctx->GetU64(15));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 2u, (byte)ctx->GetU32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                                    ctx->SetU64(3, ctx->GetS64(2) < 256 ? 1UL : 0);
                                    if (ctx->GetU64(3) == 0UL)
                                        ctx->SetU64(2, ctx->GetU64(15));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 3u, (byte)ctx->GetU32(2));
                                }
                            }
                            // The node's count is re-read for every element rather than cached.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 8u));
                            ctx->SetU64(2, ctx->GetS64(13) < ctx->GetS64(2) ? 1UL : 0);
                            // The inner loop stops once the next index is no longer below the
                            // count.
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            // Reloads the array base that register 4 held before the element
                            // address was added.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 12u));
                        }
                    }
                    // Moves to the next node through the pointer at offset 0. A zero pointer ends
                    // the walk.
                    ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14)));
                    if (ctx->GetU64(14) == ctx->GetU64(0)) break;
                    // Each new node's count is loaded before the count check at the top of the
                    // loop.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 8u));
                }
                // Register 16 is restored again because the element loop reused it for byte 3's
                // flags.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            }
        }
        // Registers 17 to 19 and 31 are reloaded from the offsets used in the prologue, undoing
        // the loop's reuse of 17 and 18.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Releases the 128-byte frame, so the stack pointer matches its value at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // Control returns through the dispatcher to the address in the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
