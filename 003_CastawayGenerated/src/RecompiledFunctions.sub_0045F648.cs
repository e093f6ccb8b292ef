/*
 * Reverses the order of fixed-length rows in a memory block belonging to the object whose address
 * arrives in register 4, doing nothing when that address is zero. It calls sub_004642F8, then
 * makes two calls through the table the object points to at offset 36, and uses the second call's
 * result as the address of the first row. The row length is the 16-bit field at offset 16 times
 * the byte at offset 26, divided by eight, and the row count is the 16-bit field at offset 18.
 * Rows are swapped top with bottom through a scratch buffer from sub_003BFB58, and that buffer is
 * then passed to sub_003BFF60. A third table call and sub_00464350, which gets sub_004642F8's
 * result back from register 20, finish the work before the saved registers are restored.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow the usual convention: 0 reads as zero, 4 to 7 carry arguments, 2 carries
    /// the result, 29 is the stack pointer and 31 the return address.
    /// </summary>
    public static unsafe void sub_0045F648(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, the whole body is skipped, including the
        // stack frame setup, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0045F648u, ctx, ram))
            return;

        // Builds a 112-byte frame that holds registers 16 to 20 as 128-bit values and the return
        // address at offset 16; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(16));
        // Register 19 keeps the object address across every call below, because it is saved here
        // and restored on exit.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(20));
        // A zero object address jumps straight to the epilogue, so none of the calls or copies
        // run.
        bool cmpbool0 = ctx->GetU64(19) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        if (!cmpbool0)
        {
            // L0:
            ctx->SetU64(31, 0x0045F674u);
            // The object address is still in register 4; the result comes back in register 2 and
            // is parked in register 20 until sub_00464350 is called at the end.
            sub_004642F8(ctx, ram);
            // Each table entry used here is a signed 16-bit offset followed by a function address;
            // the offset is added to the object address to form register 4 for the call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 36))));
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 56))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 60))));
            uint move1delay2 = unchecked((uint)ctx->GetU32(2));
            ctx->SetU64(31, 0x0045F690u);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            // Called with register 5 set to zero; its result is not used.
            RuntimeDispatcher.CallIndirect(move1delay2, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 36))));
            // Registers 6 and 7 point at the frame slots at offsets 0 and 4 (the OR equals an add
            // while the stack pointer is a multiple of 8). The callee fills them, but they are
            // never read back here.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) | 4UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 64))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 68))));
            uint move1delay3 = unchecked((uint)ctx->GetU32(2));
            ctx->SetU64(31, 0x0045F6B0u);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(move1delay3, ctx, ram);
            // The second table call returns the address of the first row, kept in register 16 and
            // advanced as the top-row pointer.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 16))));
            ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 26))));
            // The multiply also sets LO and HI, as the hardware multiply would; only the low 32
            // bits are used as the product.
            long mult4 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult4;
            ctx->HI = (ulong)(int)(mult4 >> 32);
            ctx->SetS32(3, (int)mult4);
            ctx->SetU64(31, 0x0045F6C8u);
            // The logical shift divides by eight, giving the row length in bytes; for example 64 ×
            // 32 / 8 = 256. Register 17 keeps it for the rest of the routine.
            ctx->SetS32(17, (int)ctx->GetU32(3) >>> 3);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0045F6D8u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Gets a buffer from sub_003BFB58 using sub_003BD250's result, the row length and
            // zero; register 18 holds it as scratch space for one row.
            sub_003BFB58(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The value −1 is the end marker for the loop counter.
            ctx->SetS32(3, -1);
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 18))));
            // The counter starts at half the row count minus one. Register 6 is set to the last
            // row's address: first row plus (count − 1) × row length.
            ctx->SetS32(4, (int)ctx->GetU32(2) >>> 1);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(4, ctx->GetS32(4) + -1);
            long mult5 = (long)ctx->GetS32(2) * (long)ctx->GetS32(17);
            ctx->LO = (ulong)(int)mult5;
            ctx->HI = (ulong)(int)(mult5 >> 32);
            ctx->SetS32(5, (int)mult5);
            // With a row count of 0 or 1 the counter is already −1, so there is nothing to swap.
            // For a count of 5 the counter runs 1, 0, giving two swaps and leaving the middle row
            // in place.
            bool cmpbool1 = ctx->GetU64(4) == ctx->GetU64(3);
            ctx->SetS32(6, ctx->GetS32(5) + ctx->GetS32(16));
            if (!cmpbool1)
            {
                // Register 10 holds the −1 marker so the loop end can compare against it.
                ctx->SetS32(10, -1);
                bool cmpbool2;
                do
                {
                    // L1:
                    ctx->SetS32(9, ctx->GetS32(4) + -1);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // The next top and bottom row addresses are worked out before the copies,
                    // because the copy loops advance registers 16, 3 and 4 in place.
                    ctx->SetS32(7, ctx->GetS32(16) + ctx->GetS32(17));
                    bool cmpbool3 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(8, ctx->GetS32(6) - ctx->GetS32(17));
                    if (!cmpbool3)
                    {
                        // First copy: the top row goes into the scratch buffer. It copies whole
                        // words only when source, destination and length are all multiples of 4,
                        // checked by OR-ing them and masking the low two bits; otherwise it copies
                        // byte by byte.
                        ctx->SetU64(2, ctx->GetU64(18) | ctx->GetU64(16));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x00000003UL);
                        bool cmpbool4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!cmpbool4)
                        {
                            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                            // The word copy uses the length divided by four as its count, so a
                            // 256-byte row takes 64 word moves.
                            ctx->SetS32(5, (int)ctx->GetU32(17) >>> 2);
                            bool cmpbool5;
                            do
                            {
                                // L4:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(4))), ctx->GetU32(2));
                                cmpbool5 = !(ctx->GetU64(5) == ctx->GetU64(0));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            } while (cmpbool5);
                        }
                        else
                        {
                            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                            bool cmpbool7;
                            do
                            {
                                // L3:
                                ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(3)))));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(4))), (byte)ctx->GetU32(2));
                                cmpbool7 = !(ctx->GetU64(5) == ctx->GetU64(0));
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                            } while (cmpbool7);
                        }
                    }
                    // Second copy: the bottom row overwrites the top row, with the same alignment
                    // test. It writes through register 16 directly, which is safe because register
                    // 16 is reset from register 7 at the loop end.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // L2:
                    bool cmpbool8 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(6));
                    if (!cmpbool8)
                    {
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x00000003UL);
                        bool cmpbool9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                        if (!cmpbool9)
                        {
                            ctx->SetS32(4, (int)ctx->GetU32(17) >>> 2);
                            bool cmpbool10;
                            do
                            {
                                // L8:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))));
                                ctx->SetS32(4, ctx->GetS32(4) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                                cmpbool10 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                            } while (cmpbool10);
                        }
                        else
                        {
                            bool cmpbool12;
                            do
                            {
                                // L7:
                                ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(3)))));
                                ctx->SetS32(4, ctx->GetS32(4) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(16))), (byte)ctx->GetU32(2));
                                cmpbool12 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                            } while (cmpbool12);
                        }
                    }
                    // Third copy: the scratch buffer, which holds the old top row, overwrites the
                    // bottom row. This completes the swap.
                    ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                    // L6:
                    bool cmpbool13 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(18));
                    if (!cmpbool13)
                    {
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x00000003UL);
                        bool cmpbool14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                        if (!cmpbool14)
                        {
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
                            bool cmpbool15;
                            do
                            {
                                // L12:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4)))));
                                ctx->SetS32(3, ctx->GetS32(3) + -1);
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5))), ctx->GetU32(2));
                                cmpbool15 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + 4);
                            } while (cmpbool15);
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            bool cmpbool17;
                            do
                            {
                                // L11:
                                ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(4)))));
                                ctx->SetS32(3, ctx->GetS32(3) + -1);
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(5))), (byte)ctx->GetU32(2));
                                cmpbool17 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                            } while (cmpbool17);
                        }
                    }
                    // L10:
                    ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
                    // Moves on to the next pair of rows (one row down and one row up) and counts
                    // down until the counter reaches the −1 marker.
                    ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
                    cmpbool2 = !(ctx->GetU64(4) == ctx->GetU64(10));
                    ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                } while (cmpbool2);
            }
            ctx->SetU64(31, 0x0045F848u);
            // After the loop, sub_003BD250's result and the scratch buffer are passed to
            // sub_003BFF60.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0045F854u);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            // The third table call uses the entry at offsets 112 and 116, with the same adjustment
            // of the object address.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 36))));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 112))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 116))));
            uint move14 = unchecked((uint)ctx->GetU32(3));
            ctx->SetU64(31, 0x0045F868u);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(move14, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0045F874u);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            // Passes the object address and the result of sub_004642F8 that was saved earlier.
            sub_00464350(ctx, ram);
        }
        // ret:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
        // Releases the frame, then tells the dispatcher the return address to continue at.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
