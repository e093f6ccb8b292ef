/*
 * Copies a record from the block at register 5 (source) to the block at register 4 (destination)
 * and returns the destination pointer in register 2. Scalar fields are copied one at a time, from
 * offset 0 up to offset 128. The record also holds two array headers, at offsets 20 and 44, each
 * with a pointer word and a count word 4 bytes later. For each header, sub_00401568 is called with
 * the destination header address and the source count. The destination pointer is then read back,
 * and that many 80-byte elements are copied from the source array into it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_004018D0
    public static unsafe void sub_004018D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the body is skipped, so no stack
        // frame is opened and no memory is written.
        if (RuntimeDispatcher.CheckEntry(0x004018D0, ctx, ram)) return;
        // Opens a 64-byte guest stack frame. Registers 16–18 are saved as full 128-bit values at
        // sp+48, sp+32 and sp+16, and the return address is saved at sp+0; all four are restored
        // before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 0 always reads as zero on this MIPS-style core, so "x + reg0" is a plain move.
        // Here register 6 is cleared so the call below receives 0 as its third argument.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // The destination is kept in register 17 and the source in register 18 because these
        // callee-saved registers must still hold the two record bases after both calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 16 points at the source's first array header and register 4 at the
        // destination's. Register 4 becomes the first argument of the call.
        ctx->SetS32(16, ctx->GetS32(18) + 20);
        ctx->SetS32(4, ctx->GetS32(17) + 20);
        // Words at offsets 0, 4, 8, 12 and 16 are copied with registers 3 and 2 alternating, so
        // each load can be followed by a store of the other register.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(3));
        // Sets the guest return address before the call, as a MIPS call would.
        ctx->SetU64(31, (ulong)0x00401928U);
        // The second argument is the source count, taken from offset 24.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        sub_00401568(ctx, ram);
        // The count is reloaded after the call through register 16. The destination array pointer
        // at offset 20 is also read only after the call, so the loop uses whatever pointer the
        // call left there.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(2, -1);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        // Decrementing first turns the count into a loop counter that ends at -1. A count of 0
        // gives -1 and the copy is skipped; a count of 3 gives 2, and the loop runs for 2, 1 and
        // 0, copying three elements.
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        bool firstEmpty = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
        if (!firstEmpty)
        {
            // Register 10 holds the -1 sentinel that the end-of-element test compares against.
            ctx->SetS32(10, -1);
            bool lastBlock;
            do
            {
                // ORs the source and destination addresses and keeps the low 3 bits to choose a
                // copy path. For example, source 0x1000 with destination 0x2004 gives 4, which
                // takes the unaligned path. Because the stride is 80, a multiple of 8, the same
                // path is chosen for every element, although the test runs each time.
                ctx->SetU64(2, (ctx->GetU64(6) | ctx->GetU64(7)));
                ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(2) & 7UL));
                bool isAligned = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                if (!isAligned)
                {
                    // Next-element values are set up before copying: register 9 is the count minus
                    // one, register 8 is source+80, register 5 is reused for destination+80, and
                    // register 2 is source+64, which marks the end of the 64-byte body.
                    ctx->SetS32(9, ctx->GetS32(5) + -1);
                    ctx->SetS32(8, ctx->GetS32(6) + 80);
                    ctx->SetS32(5, ctx->GetS32(7) + 80);
                    ctx->SetS32(2, ctx->GetS32(6) + 64);
                    do
                    {
                        // Each pass moves 32 bytes through registers 6, 7, 11 and 12. Each
                        // left/right pair forms one 8-byte access that works at any alignment. The
                        // pass repeats until register 3 reaches source+64, so there are two passes
                        // per element.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 8);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 23);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(3) + 16);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 12, ctx->GetU32(3) + 31);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 12, ctx->GetU32(3) + 24);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 23);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(4) + 16);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 12, ctx->GetU32(4) + 31);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(4) + 24);
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        bool chunkDone = ctx->GetU64(3) == ctx->GetU64(2);
                        // The destination pointer advances even on the final pass, so both
                        // pointers end at element+64, ready for the tail copy.
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                        if (chunkDone)
                        {
                            break;
                        }
                    } while (true);
                    // The destination for the next element is the old destination plus 80.
                    ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(9, ctx->GetS32(5) + -1);
                    ctx->SetS32(8, ctx->GetS32(6) + 80);
                    ctx->SetS32(5, ctx->GetS32(7) + 80);
                    ctx->SetS32(2, ctx->GetS32(6) + 64);
                    do
                    {
                        // Aligned path: the same 64 bytes are copied with plain 8-byte reads and
                        // writes.
                        ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8));
                        ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16));
                        ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(6));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU64(7));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU64(11));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU64(12));
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        bool chunkDone = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                        if (chunkDone)
                        {
                            break;
                        }
                    } while (true);
                    ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                }

                // The source moves to the next element and the counter is decremented, while
                // registers 3 and 4 still point at byte 64 of the current element.
                ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
                // Element bytes 64–79 are copied with unaligned pairs on both paths. Registers 2
                // and 8 are free to reuse as scratch, because the next-source value was already
                // moved out of register 8.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15);
                // The exit test comes before the last store. For example, a count of 1 starts the
                // counter at 0; register 9 becomes -1, which equals the sentinel, so the loop ends
                // after one element.
                lastBlock = ctx->GetU64(5) == ctx->GetU64(10);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8);
            } while (!lastBlock);
        }

        // Fields at offsets 32, 36 and 40 are copied. The word at offset 36 passes through FPU
        // register 0 as raw bits, with no numeric conversion.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
        // The second array header at offset 44 is handled the same way, with its count at offset
        // 48. Register 6 is cleared again to pass 0 as the third argument.
        ctx->SetS32(16, ctx->GetS32(18) + 44);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(2));
        // Return address for the second call.
        ctx->SetU64(31, (ulong)0x00401A58U);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        sub_00401568(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(2, -1);
        // The destination pointer at offset 44 is read after the call, and the source pointer
        // comes from the source's offset 44.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        bool secondEmpty = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
        if (!secondEmpty)
        {
            ctx->SetS32(10, -1);
            bool lastBlock;
            do
            {
                // This is the same 80-byte per-element copy as the first array. Only the order of
                // the scratch registers differs.
                ctx->SetU64(2, (ctx->GetU64(6) | ctx->GetU64(7)));
                ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(2) & 7UL));
                bool isAligned = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                if (!isAligned)
                {
                    ctx->SetS32(9, ctx->GetS32(5) + -1);
                    ctx->SetS32(8, ctx->GetS32(6) + 80);
                    ctx->SetS32(5, ctx->GetS32(7) + 80);
                    ctx->SetS32(2, ctx->GetS32(6) + 64);
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 12, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 12, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 23);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 16);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 31);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(3) + 24);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 12, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 23);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 16);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 31);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(4) + 24);
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        bool chunkDone = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                        if (chunkDone)
                        {
                            break;
                        }
                    } while (true);
                    ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(9, ctx->GetS32(5) + -1);
                    ctx->SetS32(8, ctx->GetS32(6) + 80);
                    ctx->SetS32(5, ctx->GetS32(7) + 80);
                    ctx->SetS32(2, ctx->GetS32(6) + 64);
                    do
                    {
                        ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8));
                        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16));
                        ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(12));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU64(6));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU64(7));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU64(11));
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        bool chunkDone = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                        if (chunkDone)
                        {
                            break;
                        }
                    } while (true);
                    ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                }

                ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 12, ctx->GetU32(3) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 12, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 12, ctx->GetU32(4) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(4));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 15);
                lastBlock = ctx->GetU64(5) == ctx->GetU64(10);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 8);
            } while (!lastBlock);
        }

        // Restores are mixed in with the remaining copies. Register 2 receives the destination
        // pointer as the return value, and register 16 can be restored here because its last use
        // was the second count reload.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 56));
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetU32(4));
        // The return address is restored from sp+0 and is handed to OnReturn at the end.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The fields at offsets 60 and 68 are copied as single bytes, so bytes 61–63 and 69–71 are
        // not written by this function.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 60));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60, (byte)ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(4));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 68));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 68, (byte)ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(3));
        // Bytes 80–87, 92–99 and 120–127 are copied with unaligned pairs, so the result does not
        // depend on the alignment of either record base. The words at 88 and 100 are copied
        // separately.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(18) + 87);
        Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(18) + 80);
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(17) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(17) + 80);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88, ctx->GetU32(12));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 99);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 92);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 99);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 92);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 108));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 108, ctx->GetU32(4));
        // The words at offsets 112 and 116 pass through FPU registers 0 and 1 as raw bits.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 112));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 116, ctx->GetFpuBits(1));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(18) + 127);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(18) + 120);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 127);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(17) + 120);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 128));
        // Register 18 is restored only after its last read, at offset 128, and register 17 only
        // after the final store through it. Restoring either one earlier would send the last copy
        // to the caller's addresses.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 128, ctx->GetU32(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // Releases the 64-byte frame and passes control to the restored guest return address.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
