/*
 * Two guest routines run on a shared register file (ctx) and guest RAM, both working on blocks
 * whose word at offset 4 holds a size under mask 0x7FFFFFF8 with flag bits in its low bits.
 * sub_003C2AA0 walks an array of list heads inside the structure passed in register 4. It empties
 * each head and merges every block on that list with its free neighbours before relinking it.
 * sub_003C2C58 reports a usable size for the block behind a pointer, bracketed by calls to
 * sub_003D8428 and sub_003D8510. Both keep register 29 as stack pointer and register 31 as return
 * address, and hand control back through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure base in register 4 and returns nothing. Its visible effect is on guest
    /// memory and on the flag word at base+4.
    /// </summary>
    public static unsafe void sub_003C2AA0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the function returns before building its frame, so nothing
        // below runs. The constant is the function's own address, 0x003C2AA0, written in decimal.
        if (RuntimeDispatcher.CheckEntry(3943072u, ctx, ram)) return;
        // Opens a 32-byte frame: r16 is saved at sp+16 and the return address at sp.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -32L));
        // Register 0 is added as a zero operand, so register 11 becomes a copy of the base and
        // survives the later reuse of register 4.
        ctx->SetU64(11, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // A zero word at base+8 skips all the work. The function then just unwinds.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(11) + 8u)));
        bool bc = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        if (!bc)
        {
            // The word at base+4 chooses between the merge loop (nonzero) and the call to
            // sub_003C0C50 (zero). Its value shifted right by 3 sets how many list heads are
            // walked.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(11) + 4u)));
            bool bc1 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            // The count is taken from the pre-shift value read above. The shift only feeds the end
            // address computed below.
            ctx->SetS32(2, (int)(uint)ctx->GetU32(2) >>> (3 & 31));
            if (!bc1)
            {
                // Register 15 points at base+52, the list that merged blocks are linked after when
                // they are not the special block kept at base+1092.
                ctx->SetS32(15, (int)((long)ctx->GetS32(11) + 52L));
                ctx->SetS32(2, (int)((int)((uint)ctx->GetU32(2) << (2 & 31))));
                ctx->SetS32(12, (int)((long)ctx->GetS32(11) + 12L));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 4L));
                // End marker: base + ((w>>3)<<2) + 4. For w = 64 this is base+36, so the do-while
                // visits the heads at base+12, +16, and so on through +36, seven words. The last
                // visited head is the marker itself.
                ctx->SetS32(16, (int)((long)ctx->GetS32(11) + (long)ctx->GetS32(2)));
                bool bc2;
                do
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(uint)ctx->GetU32(12)));
                    bool bc3 = ctx->GetU64(7) == (ulong)ctx->GetU64(0);
                    ctx->SetS32(25, (int)((long)ctx->GetS32(12) + 4L));
                    if (!bc3)
                    {
                        // Builds three masks. 0x7FFFFFFB clears bits 2 and 31, and 0x7FFFFFF8 also
                        // clears bits 0 and 1 to leave the size. The sign-extended 0xFFFFFFFE
                        // clears only bit 0.
                        ctx->SetS32(14, (int)((long)2147418112L));
                        ctx->SetS32(10, (int)((long)2147418112L));
                        ctx->SetS32(13, (int)((long)-65536L));
                        Ps2Memory.Write32(ctx, ram, (uint)(uint)ctx->GetU32(12), (uint)ctx->GetU32(0));
                        ctx->SetU64(14, (ulong)((ulong)ctx->GetU64(14) | (ulong)65531L));
                        ctx->SetU64(10, (ulong)((ulong)ctx->GetU64(10) | (ulong)65528L));
                        ctx->SetU64(13, (ulong)((ulong)ctx->GetU64(13) | (ulong)65534L));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 4u)));
                        while (true)
                        {
                            ctx->SetS32(24, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 12u)));
                            // The header is rewritten with bits 2 and 31 cleared, and register 8
                            // takes the size. Register 9 then addresses the block that follows, at
                            // block + size.
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(14)));
                            ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(2) & (ulong)ctx->GetU64(10)));
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 4u), (uint)ctx->GetU32(2));
                            ctx->SetS32(9, (int)((long)ctx->GetS32(7) + (long)ctx->GetS32(8)));
                            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) & (ulong)1L));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(9) + 4u)));
                            // Bit 0 of the original header is tested. When it is clear, the block
                            // is merged backward: the word at offset 0 gives the preceding block's
                            // size.
                            bool bc4 = !(ctx->GetU64(3) == (ulong)ctx->GetU64(0));
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) & (ulong)ctx->GetU64(10)));
                            if (!bc4)
                            {
                                // Example: a block of size 0x20 preceded by a size of 0x10.
                                // Register 7 moves back 0x10 and the size becomes 0x30 with bit 0
                                // set. The size is also stored at the following block's first
                                // word.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(uint)ctx->GetU32(7)));
                                ctx->SetS32(8, (int)((long)ctx->GetS32(8) + (long)ctx->GetS32(2)));
                                ctx->SetS32(7, (int)((long)ctx->GetS32(7) - (long)ctx->GetS32(2)));
                                ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(8) | (ulong)1L));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 4u), (uint)ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, (uint)(uint)ctx->GetU32(9), (uint)ctx->GetU32(8));
                                // Unlinks the absorbed preceding block from its list through its
                                // offset 8 and 12 links, so neither neighbour still points at it.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 12u)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 8u)));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 12u), (uint)ctx->GetU32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 12u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 8u)));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 8u), (uint)ctx->GetU32(2));
                            }
                            // Bit 0 in the header of the block after the next one decides whether
                            // the next block is absorbed too.
                            ctx->SetS32(3, (int)((long)ctx->GetS32(9) + (long)ctx->GetS32(5)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 4u)));
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)1L));
                            // A clear bit absorbs the next block: its size is added, it is
                            // unlinked the same way, and the combined size is written both to the
                            // header and to the word just past the merged block.
                            if (ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(9) + 12u)));
                                ctx->SetS32(8, (int)((long)ctx->GetS32(8) + (long)ctx->GetS32(5)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(9) + 8u)));
                                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(8) | (ulong)1L));
                                ctx->SetS32(6, (int)((long)ctx->GetS32(7) + (long)ctx->GetS32(8)));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 12u), (uint)ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(9) + 12u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(9) + 8u)));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 8u), (uint)ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 4u), (uint)ctx->GetU32(5));
                                Ps2Memory.Write32(ctx, ram, (uint)(uint)ctx->GetU32(6), (uint)ctx->GetU32(8));
                            }
                            else
                            {
                                // Otherwise the next block stays separate. Its first word gets
                                // this block's size, and bit 0 of its header is cleared.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(9) + 4u)));
                                Ps2Memory.Write32(ctx, ram, (uint)(uint)ctx->GetU32(9), (uint)ctx->GetU32(8));
                                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)ctx->GetU64(13)));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(9) + 4u), (uint)ctx->GetU32(2));
                            }
                            // The pointer at base+1092 names one block that is handled apart from
                            // the list at base+52.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(11) + 1092u)));
                            // If that block took part in the merge, either as the current block or
                            // as the absorbed next one, the merged block takes its place at
                            // base+1092. Its links at 8 and 12 then point to itself.
                            if (ctx->GetU64(7) == (ulong)ctx->GetU64(2) || ctx->GetU64(9) == (ulong)ctx->GetU64(2))
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(11) + 1092u), (uint)ctx->GetU32(7));
                                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(8) | (ulong)1L));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 4u), (uint)ctx->GetU32(2));
                                ctx->SetS32(3, (int)((long)ctx->GetS32(7) + (long)ctx->GetS32(8)));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 12u), (uint)ctx->GetU32(7));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 8u), (uint)ctx->GetU32(7));
                                Ps2Memory.Write32(ctx, ram, (uint)(uint)ctx->GetU32(3), (uint)ctx->GetU32(8));
                            }
                            else
                            {
                                // Any other merged block is spliced in right after base+52. The
                                // old neighbour at +12 and base+52 are both updated to refer to
                                // it.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(15) + 12u)));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 8u), (uint)ctx->GetU32(15));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 12u), (uint)ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(15) + 12u), (uint)ctx->GetU32(7));
                                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 8u), (uint)ctx->GetU32(7));
                            }
                            ctx->SetU64(7, (ulong)((long)ctx->GetU64(24) + (long)ctx->GetU64(0)));
                            if (ctx->GetU64(7) == (ulong)ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 4u)));
                        }
                    }
                    // Register 12 still holds the head just processed, so the marker comparison
                    // includes the final head before register 12 steps by 4.
                    ctx->SetU64(2, (ulong)((long)ctx->GetU64(12) + (long)ctx->GetU64(0)));
                    bc2 = !(ctx->GetU64(2) == (ulong)ctx->GetU64(16));
                    ctx->SetU64(12, (ulong)((long)ctx->GetU64(25) + (long)ctx->GetU64(0)));
                } while (bc2);
                // After all heads are walked, bit 0 of the word at base+4 is cleared and the
                // remaining bits are kept.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(11) + 4u)));
                ctx->SetS32(2, (int)((long)-65536L));
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) | (ulong)65534L));
                ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(11) + 4u), (uint)ctx->GetU32(3));
            }
            else
            {
                // With a zero count at base+4, sub_003C0C50 is called with the same base in
                // register 4. Register 7 is set to 1 and registers 5, 6, 8, 9 and 10 are set to
                // zero.
                ctx->SetU64(4, (ulong)((long)ctx->GetU64(11) + (long)ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                ctx->SetS32(7, (int)((long)1L));
                ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                ctx->SetU64(9, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                // Loads a return address inside this function's own range before the call.
                ctx->SetU64(31, (ulong)((long)3943496L));
                ctx->SetU64(10, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                sub_003C0C50(ctx, ram);
            }
            // Restores r16, which the merge loop used as the end marker and the callee may have
            // changed.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        }
        // Restores the return address, closes the 32-byte frame and resumes at that address.
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 32L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a structure in register 4 and a pointer in register 5, and returns a size in register
    /// 2, zero when no size applies.
    /// </summary>
    public static unsafe void sub_003C2C58(CpuContext* ctx, byte* ram)
    {
        // The constant is this function's address, 0x003C2C58, in decimal; a true result skips the
        // whole body.
        if (RuntimeDispatcher.CheckEntry(3943512u, ctx, ram)) return;
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -48L));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u), (ulong)ctx->GetU64(31));
        // The pointer is kept in r16 because r16 is preserved across the two calls, while the
        // argument registers are not.
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        // The word at base+1340 is stored at sp so it can be reread after sub_003D8428. When it is
        // nonzero, the same value goes to sub_003D8510 on every exit path, so the two calls stay
        // paired.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 1340u)));
        bool bc = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(uint)ctx->GetU32(29), (uint)ctx->GetU32(4));
        if (!bc)
        {
            ctx->SetU64(31, (ulong)((long)3943548L));
            sub_003D8428(ctx, ram);
        }
        bool bc1 = ctx->GetU64(16) == (ulong)ctx->GetU64(0);
        // The block header sits 8 bytes before the pointer, with its size and flags at that
        // address plus 4.
        ctx->SetS32(5, (int)((long)ctx->GetS32(16) + -8L));
        bool done = false;
        if (!bc1)
        {
            ctx->SetS32(2, (int)((long)2147418112L));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + 4u)));
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) | (ulong)65528L));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(2)));
            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) & (ulong)2L));
            bool bc2 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
            // Register 4 is reloaded from sp because the call may have changed it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(uint)ctx->GetU32(29)));
            bool bc3;
            // Bit 1 set gives size minus 8. For example, header 0x32 gives size 0x30 and returns
            // 40.
            if (!bc2)
            {
                ctx->SetS32(16, (int)((long)ctx->GetS32(6) + -8L));
                bc3 = true;
            }
            else
            {
                // With bit 1 clear, a set bit 0 in the following block's header gives size minus
                // 4. For example, size 0x30 returns 44.
                ctx->SetS32(3, (int)((long)ctx->GetS32(5) + (long)ctx->GetS32(6)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 4u)));
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)1L));
                bool bc4 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                ctx->SetS32(16, (int)((long)ctx->GetS32(6) + -4L));
                bc3 = !bc4;
            }
            if (bc3)
            {
                bool bc5 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
                // The result is copied into register 2 and copied again after sub_003D8510, since
                // the call may overwrite register 2.
                ctx->SetU64(2, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                if (!bc5)
                {
                    ctx->SetU64(31, (ulong)((long)3943628L));
                    sub_003D8510(ctx, ram);
                    ctx->SetU64(2, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                }
                done = true;
            }
        }
        // Reached for a null pointer, or when bit 1 and the following block's bit 0 are both
        // clear. The result is then zero.
        if (!done)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(uint)ctx->GetU32(29)));
            bool bc7 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            if (!bc7)
            {
                ctx->SetU64(31, (ulong)((long)3943656L));
                sub_003D8510(ctx, ram);
                ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            }
        }
        // Restores r16 and the return address, closes the 48-byte frame and returns through the
        // dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 48L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
