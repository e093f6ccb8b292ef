/*
 * Runs one pass over the object whose pointer arrives in register 4. On the first call it fills
 * twelve fixed header words, then sizes and zeroes a slot array. On every call it clears two
 * fields in each occupied slot and gets a node list from sub_0034D128 into a stack area. For each
 * node that passes a series of checks it builds three-word records on the stack and hands them,
 * with a mode and the item, to sub_0018D198. Last, each occupied slot whose +1020 word is still
 * zero goes to a function pointer from its own table and is removed. Guest registers live in
 * CpuContext and guest memory in ram; by the MIPS convention register 29 is the stack pointer and
 * register 31 the return address, so 31 is set before each call and passed to OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Layout of the 256-byte frame: sp+0..11 is the three-word area given to sub_0034D128, sp+16
    /// and sp+28 hold two three-word records, sp+48 and sp+64 are scratch records, sp+80 keeps the
    /// second argument, and sp+96 upward holds the saved registers.
    /// </summary>
    public static unsafe void sub_0018DA58(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets the numeric entry address and the current state. When it returns true
        // the body is skipped entirely, so no frame is built and no registers are saved or
        // restored.
        if (RuntimeDispatcher.CheckEntry(1628760U, ctx, ram))
        {
            return;
        }

        // Reserves a 256-byte frame. Every sp-relative offset below (0 to 255) lies inside it, and
        // the +256 in the epilogue must stay paired with this.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        // Saves registers 16-23 and 30 as full 128-bit values and register 31 as 64 bits, because
        // the body overwrites them. The epilogue reads them back from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        // Register 0 always reads as zero, so adding it is a plain copy. Register 18 keeps the
        // first argument for the whole body, and every +N access through it below is a field of
        // that object.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // Only the low 32 bits of the second argument are stored. The list walk reloads this word
        // to skip a node item equal to it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(5));
        // The word at +68 acts as an initialized flag: zero takes the setup path, which writes 1
        // there so later calls skip it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68u));
        bool branch = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 16 is the base of a global address (base + 19760) read after setup. It is set
        // before the branch and again inside setup, so both paths reach that read with the same
        // value.
        ctx->SetS32(16, 5308416);
        if (!branch)
        {
            // Each of the twelve words is built in two steps: the upper half is set here and the
            // low 16 bits are OR'd in below. They are then stored as consecutive words at +20
            // through +64.
            ctx->SetS32(2, -1865220096);
            ctx->SetS32(3, -1586626560);
            ctx->SetS32(4, 223674368);
            ctx->SetS32(5, -845807616);
            ctx->SetS32(6, 774897664);
            ctx->SetS32(7, -40304640);
            ctx->SetS32(8, 2052849664);
            ctx->SetS32(9, 51642368);
            ctx->SetS32(10, -662175744);
            ctx->SetS32(11, 186712064);
            ctx->SetS32(12, -1931214848);
            ctx->SetS32(13, -173277184);
            // Register 14 = 1 is the value later written to the +68 flag.
            ctx->SetS32(14, 1);
            ctx->SetU64(2, ctx->GetU64(2) | 25281ul);
            ctx->SetU64(3, ctx->GetU64(3) | 17730ul);
            ctx->SetU64(4, ctx->GetU64(4) | 31007ul);
            ctx->SetU64(5, ctx->GetU64(5) | 23971ul);
            ctx->SetU64(6, ctx->GetU64(6) | 51033ul);
            ctx->SetU64(7, ctx->GetU64(7) | 44023ul);
            ctx->SetU64(8, ctx->GetU64(8) | 46812ul);
            ctx->SetU64(9, ctx->GetU64(9) | 42915ul);
            ctx->SetU64(10, ctx->GetU64(10) | 41148ul);
            ctx->SetU64(11, ctx->GetU64(11) | 52242ul);
            ctx->SetU64(12, ctx->GetU64(12) | 53561ul);
            ctx->SetU64(13, ctx->GetU64(13) | 49222ul);
            // The word at +8 is the slot-array pointer. It is checked so that an array that
            // already exists is neither resized nor zeroed.
            ctx->SetS32(15, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 68u, ctx->GetU32(14));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44u, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52u, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 56u, ctx->GetU32(11));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 60u, ctx->GetU32(12));
            branch = ctx->GetU64(15) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 64u, ctx->GetU32(13));
            if (!branch)
            {
                // The slot count is (byte +2) × (byte +3). When both bytes are nonzero, each is
                // first raised by one and written back. If either byte is zero the count comes out
                // 0 and no array is requested.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 2u));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 2u));
                }
                else
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 3u));
                    branch = ctx->GetU64(3) == ctx->GetU64(0);
                    // This increment is thrown away when byte +3 is zero, because byte +2 is
                    // re-read below. A stored 255 wraps to 0 through the byte write, which then
                    // makes the count 0.
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    if (!branch)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 2u, (byte)ctx->GetU32(2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 3u, (byte)ctx->GetU32(3));
                    }

                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 2u));
                    ctx->SetS32(16, 5308416);
                }

                // Example: bytes 3 and 4 become 4 and 5, giving 20 slots. Both factors are read
                // back as single bytes, so the product is at most 255 × 255 = 65025 and fits the
                // 16-bit count at +4.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 3u));
                long mult = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                // Splits the 64-bit product into LO and HI the way a MIPS multiply leaves them,
                // each half sign-extended to 64 bits.
                ctx->LO = unchecked((ulong)(int)mult);
                ctx->HI = unchecked((ulong)(int)(mult >> 32));
                ctx->SetS32(2, unchecked((int)mult));
                // A zero count skips the call to sub_003C0418, so the +8 pointer stays zero on
                // that path.
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 4u, (ushort)ctx->GetU32(2));
                if (!branch)
                {
                    // The argument to sub_003C0418 is count × 4 bytes, one 32-bit word per slot
                    // (20 slots → 80). Its result in register 2 is stored at +8 as the array base.
                    ctx->SetU64(4, ctx->GetU64(2) & 65535ul);
                    ctx->SetU64(31, 1629056ul);
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                    sub_003C0418(ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                    // Register 4 becomes the loop index, starting at 0.
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    branch = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
                    if (!branch)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                        // Zeroes every slot at base + index × 4. The index rises until it is no
                        // longer below the count, which is re-read from +4 on each pass, so a
                        // count of 20 writes 20 words.
                        while (true)
                        {
                            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                        }
                    }
                }
            }
        }

        // The first argument to sub_0034D128 is the word at +4 of the object whose pointer sits at
        // (register 16 + 19760) + 376. The second is sp, a three-word area preset to 0, 0, 1, and
        // the third is 1. The word at sp+0 is read back afterwards as the head of the node list.
        ctx->SetS32(2, ctx->GetS32(16) + 19760);
        ctx->SetS32(6, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetU64(31, 1629148ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        sub_0034D128(ctx, ram);
        // Clears the words at +1020 and +1028 in every occupied slot and skips zero slots. With a
        // zero count the loop does not run.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            while (true)
            {
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                // Register 2 is reused: it goes from slot address to slot content here, so the
                // second store below recomputes the slot address from +8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1020u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1028u, ctx->GetU32(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                }

                ctx->SetS32(4, ctx->GetS32(4) + 1);
                // The comparison is signed here and unsigned in the setup loop. A zero-extended
                // 16-bit count is never negative, so both stop at the same index.
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            }
        }

        // Loads the list head that sub_0034D128 left at sp+0. Zero means no nodes, and register 2
        // is then reloaded with the slot count for the final loop's test.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (ctx->GetU64(21) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
        }
        else
        {
            // Register 22 (sp+48) and register 23 (sp+16) are record addresses passed to
            // sub_0018D198. Register 30 = 1 is the constant the flag checks copy into registers 16
            // and 19.
            ctx->SetS32(22, ctx->GetS32(29) + 48);
            ctx->SetS32(30, 1);
            ctx->SetS32(23, ctx->GetS32(29) + 16);
            // Each node's first word points to an object whose word at +912 is the item handled
            // this pass, kept in register 17. The node's word at +8 links to the next node.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            while (true)
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 912u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
                // An item is skipped with no calls when the signed halfword at +20 of the object
                // pointed to by item+232 is zero.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 1629284ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // A zero result from sub_002535B0 skips the item. Otherwise an item equal to
                    // the saved second argument at sp+80 is skipped too.
                    sub_002535B0(ctx, ram);
                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    if (!branch)
                    {
                        branch = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetS32(4, ctx->GetS32(17) + 132);
                        if (!branch)
                        {
                            ctx->SetU64(31, 1629308ul);
                            ctx->SetS32(5, 8);
                            // Called with item+132 and 8. When bit 0 of the halfword at its result
                            // is set, the item is skipped.
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(3, ctx->GetU64(3) & 1ul);
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 1629336ul);
                                // Register 20 is the mode passed as the fourth argument to every
                                // sub_0018D198 call for this item. It defaults to 0 and is chosen
                                // from the signed halfword at +42 of sub_00245700's result.
                                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00245700(ctx, ram);
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 42u));
                                ctx->SetS32(6, 2);
                                branch = ctx->GetU64(3) == ctx->GetU64(6);
                                // Mapping: 2 → 1, 3 → 2, 4 → 3, and any value below 2 or above 4
                                // leaves 0. The less-than-3 test sends every value under 3 other
                                // than 2 straight to the default.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 3L ? 1 : 0));
                                if (branch)
                                {
                                    ctx->SetS32(20, 1);
                                }
                                else
                                {
                                    branch = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(2, 3);
                                    if (!branch)
                                    {
                                        branch = ctx->GetU64(3) == ctx->GetU64(2);
                                        ctx->SetS32(2, 4);
                                        if (branch)
                                        {
                                            ctx->SetS32(20, 2);
                                        }
                                        else if (ctx->GetU64(3) == ctx->GetU64(2))
                                        {
                                            ctx->SetS32(20, 3);
                                        }
                                    }
                                }

                                ctx->SetU64(31, 1629404ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00245708(ctx, ram);
                                // XOR with 14 is zero only when sub_00245708 returned exactly 14.
                                // That case takes the four-call path; any other result goes to the
                                // flag checks.
                                ctx->SetU64(2, ctx->GetU64(2) ^ 14ul);
                                branch = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(5, ctx->GetS32(29) + 16);
                                if (!branch)
                                {
                                    // Zeroes three words at sp+48 and copies them, as an unaligned
                                    // 8-byte load/store pair plus one word, first to sp+28 and
                                    // then to sp+16. This leaves two zeroed three-word records
                                    // before sub_0018D5A0 gets sp+16 through register 5, which is
                                    // set above.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48u);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 35u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 28u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 35u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 28u);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                                    ctx->SetU64(31, 1629484ul);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_0018D5A0(ctx, ram);
                                    // Each of the four sub_0018D198 calls receives sp+48 holding
                                    // two words taken from the records at sp+16 and sp+28. The
                                    // pairs are (16,20), (16,32), (28,20) and (28,32): each first
                                    // word with each second word. Mode 2 is the third argument,
                                    // register 20 the fourth and the item the fifth.
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    // The float registers only carry 32-bit patterns here; the
                                    // bits written are exactly the bits read.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
                                    ctx->SetS32(6, 2);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
                                    ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                                    // The third word at sp+48 is zeroed only before the first
                                    // call; the later three calls do not rewrite it.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
                                    ctx->SetU64(31, 1629528ul);
                                    ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_0018D198(ctx, ram);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
                                    ctx->SetS32(6, 2);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
                                    ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1629568ul);
                                    ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_0018D198(ctx, ram);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
                                    ctx->SetS32(6, 2);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
                                    ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1629608ul);
                                    ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_0018D198(ctx, ram);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                                    ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                    ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1629648ul);
                                    ctx->SetS32(6, 2);
                                    sub_0018D198(ctx, ram);
                                }
                                else
                                {
                                    // A result of 5 from sub_00245708 goes straight to the tail,
                                    // with register 4 already holding the item. Any other result
                                    // runs up to three flag checks that decide whether the tail
                                    // runs.
                                    ctx->SetU64(31, 1629664ul);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_00245708(ctx, ram);
                                    ctx->SetU64(2, ctx->GetU64(2) ^ 5ul);
                                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    bool skipTail = false;
                                    if (!branch)
                                    {
                                        ctx->SetU64(31, 1629684ul);
                                        // First check: with register 16 cleared, a result of 8
                                        // leads to an indirect call. If the low 16 bits of that
                                        // call's result are zero, register 16 becomes 1.
                                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00245708(ctx, ram);
                                        ctx->SetS32(19, 8);
                                        if (ctx->GetU64(2) == ctx->GetU64(19))
                                        {
                                            ctx->SetU64(31, 1629704ul);
                                            // Indirect-call pattern, used three times:
                                            // sub_0019ECD0 gets the word at item+236 and returns
                                            // an object. The object's first word is a table, the
                                            // target is the word at table+116, the first argument
                                            // is the object plus the signed halfword at table+112,
                                            // and 15 is the second argument.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                                            sub_0019ECD0(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            ctx->SetS32(5, 15);
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                                            uint target34 = ctx->GetU32(6);
                                            ctx->SetU64(31, 1629728ul);
                                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(target34, ctx, ram);
                                            // Shifting left by 16 keeps only the low 16 bits of
                                            // the result for the zero test.
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                            if (ctx->GetU64(2) == 0ul)
                                            {
                                                ctx->SetU64(16, ctx->GetU64(30));
                                            }
                                        }

                                        // Second check, run only if the first left register 16 at
                                        // zero. It needs sub_00245708 = 8 and sub_002456C8 = 2,
                                        // and sets register 16 to 1 when the indirect result's low
                                        // 16 bits are nonzero.
                                        if (ctx->GetU64(16) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                            ctx->SetU64(31, 1629756ul);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00245708(ctx, ram);
                                            if (ctx->GetU64(2) == ctx->GetU64(19))
                                            {
                                                ctx->SetU64(31, 1629772ul);
                                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                sub_002456C8(ctx, ram);
                                                ctx->SetS32(7, 2);
                                                if (ctx->GetU64(2) == ctx->GetU64(7))
                                                {
                                                    ctx->SetU64(31, 1629792ul);
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                                                    sub_0019ECD0(ctx, ram);
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                    ctx->SetS32(5, 15);
                                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                                                    uint target35 = ctx->GetU32(6);
                                                    ctx->SetU64(31, 1629816ul);
                                                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                                    RuntimeDispatcher.CallIndirect(target35, ctx, ram);
                                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                                    if (ctx->GetU64(2) != 0ul)
                                                    {
                                                        ctx->SetU64(16, ctx->GetU64(30));
                                                    }
                                                }
                                            }

                                            // Third check, run only if neither earlier check set
                                            // register 16. It needs sub_00245708 = 8 and
                                            // sub_002456C8 = 1 (compared with register 30).
                                            branch = ctx->GetU64(16) != ctx->GetU64(0);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            if (!branch)
                                            {
                                                ctx->SetU64(31, 1629840ul);
                                                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                                                sub_00245708(ctx, ram);
                                                ctx->SetS32(3, 8);
                                                if (ctx->GetU64(2) == ctx->GetU64(3))
                                                {
                                                    ctx->SetU64(31, 1629860ul);
                                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                    sub_002456C8(ctx, ram);
                                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                                    if (ctx->GetU64(16) == ctx->GetU64(30))
                                                    {
                                                        ctx->SetU64(31, 1629880ul);
                                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                                                        sub_0019ECD0(ctx, ram);
                                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                        ctx->SetS32(5, 15);
                                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                                                        uint target36 = ctx->GetU32(6);
                                                        ctx->SetU64(31, 1629904ul);
                                                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                                        RuntimeDispatcher.CallIndirect(target36, ctx, ram);
                                                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                                        if (ctx->GetU64(2) != 0ul)
                                                        {
                                                            // Register 19 takes the value 1 already checked
                                                            // equal to register 30.
                                                            ctx->SetU64(19, ctx->GetU64(16));
                                                        }
                                                    }
                                                }

                                                // If register 19 is still 0, all three checks failed
                                                // and the tail is skipped for this item.
                                                if (ctx->GetU64(19) == ctx->GetU64(0))
                                                {
                                                    skipTail = true;
                                                }
                                            }
                                        }
                                    }

                                    if (!skipTail)
                                    {
                                        ctx->SetU64(31, 1629928ul);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_00245700(ctx, ram);
                                        // The tail's third argument comes from the signed halfword
                                        // at +56 of sub_00245700's result. XOR with 1 followed by
                                        // the 0-less-than test leaves 1 unless the halfword is
                                        // exactly 1: 1 → 0, while 0 or 3 → 1.
                                        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        // Same copy as the four-call path, done through register
                                        // 2: two zeroed three-word records at sp+28 and sp+16.
                                        // sub_0018D730 gets sp+16 through register 5 = register
                                        // 23.
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
                                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
                                        ctx->SetU64(16, ctx->GetU64(16) ^ 1ul);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28u);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
                                        ctx->SetU64(31, 1630012ul);
                                        ctx->SetU64(16, (ulong)(ctx->GetU64(0) < ctx->GetU64(16) ? 1 : 0));
                                        sub_0018D730(ctx, ram);
                                        // Two sub_0018D198 calls, one per record (sp+16, then
                                        // sp+28). Register 16 (0 or 1) is the third argument in
                                        // place of the fixed 2, with the same mode and item.
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(31, 1630036ul);
                                        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_0018D198(ctx, ram);
                                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(31, 1630060ul);
                                        ctx->SetS32(5, ctx->GetS32(29) + 28);
                                        sub_0018D198(ctx, ram);
                                    }
                                }
                            }
                        }
                    }
                }

                // Moves to the next node through its word at +8. A zero link ends the walk, after
                // which register 2 is reloaded with the slot count.
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
                if (ctx->GetU64(21) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            }

            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
        }

        // Register 2 holds the slot count on every path that reaches here; zero skips the final
        // pass.
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            while (true)
            {
                // Register 17 keeps index × 4, so the same slot can be cleared after the call.
                ctx->SetS32(17, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                }
                else
                {
                    // A slot is kept when its +1020 word is nonzero. The earlier loop zeroed that
                    // word in every occupied slot, so it is nonzero here only if something during
                    // the list walk wrote it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1020u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                    }
                    else
                    {
                        // For a slot that is not kept: the entry's word at +20 is a table. The
                        // target is the word at table+84, and the first argument is the entry plus
                        // the signed halfword at table+80.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
                        uint target63 = ctx->GetU32(3);
                        ctx->SetU64(31, 1630140ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target63, ctx, ram);
                        // After the call, the array base is re-read from +8 and the slot is set to
                        // zero, removing the entry from the array.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                    }
                }

                // Signed index test against the count, re-read from +4 on each pass, the same as
                // in the clearing loop.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            }
        }

        ctx->SetU64(31, 1630180ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // sub_003DD0C0 receives sp, the same area sub_0034D128 filled, once the list walk is
        // finished.
        sub_003DD0C0(ctx, ram);
        // Restores the saved registers from the prologue's offsets. Then it frees the 256-byte
        // frame and passes the saved return address in register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
