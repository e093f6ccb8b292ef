/*
 * Keeps per-size chains of blocks inside an object and wraps table lookups, calls through function
 * pointers and field clearing, all by reading and writing a CpuContext register file and the ram
 * buffer. Arguments come in registers 4 to 7 and results leave in register 2. Register 29 is the
 * stack pointer and register 31 holds the return point, which is saved and restored around calls.
 * sub_003AD9D0 turns a size into a slot size, sub_003AD930 pushes a block onto that slot's chain
 * and sub_003AD8C0 pops one. The count at +28 and the layout bytes at +16 to +19 must therefore
 * agree across all three.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Handles the block in register 5 for the object in register 4, with a requested size in
    /// register 6. The size is first normalized by sub_003AD9D0. If the object's limit word at +12
    /// is below that size, the block's header is unlinked from the two-way list headed at +20 and
    /// passed to a function pointer read from a global, and the method returns 0. Otherwise the
    /// block is pushed onto its size chain and the method returns 1.
    /// </summary>
    public static unsafe void sub_003AD7F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so nothing is saved or
        // restored.
        if (RuntimeDispatcher.CheckEntry(3856376, ctx, ram)) return;
        // Opens a 64-byte frame. Registers 16, 17 and 18 are saved as full 128-bit values at +48,
        // +32 and +16, and the return point goes at +0; all are restored before the frame closes.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        // Registers 16 to 18 keep the object, block and size across the call. Adding register 0,
        // which the code uses as zero, is a plain copy.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(18, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 3856416);
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_003AD9D0(ctx, ram);
        // The slot size returned in register 2 becomes register 6, which the push path hands to
        // sub_003AD930 unchanged.
        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24))));
        // This is an unsigned compare. A limit of 64 at +12 against a slot size of 72 gives 1 and
        // takes the unlink path; a slot size of 64 or less gives 0 and takes the push path.
        ctx->SetU64(3, unchecked((ctx->GetU64(3) < ctx->GetU64(6) ? 1UL : 0UL)));
        // The counter at +24 is lowered before branching, so both paths leave it one smaller.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24), ctx->GetU32(2));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // The header starts 8 bytes before the block, since 4294967288 wraps to -8 in 32-bit
            // addressing. Its word at +0 links forward and its word at +4 links back.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4294967288))));
            // The size grows by 8 so that the size handed on covers the header too; for example,
            // 72 becomes 80.
            ctx->SetS32(18, unchecked(ctx->GetS32(18) + 8));
            ctx->SetS32(4, unchecked(ctx->GetS32(17) + -8));
            // If there is a forward neighbour, its back link takes over this header's back link.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4))));
            // With no backward neighbour, only the head check below remains. Otherwise the
            // backward neighbour's forward link is made to skip this header.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20))));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4294967288))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(2));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20))));
            }
            // When the list head at +20 is this header, the head moves to its forward neighbour,
            // which is zero if the header was the only entry.
            if (ctx->GetU64(2) == ctx->GetU64(4))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4294967288))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20), ctx->GetU32(2));
                ctx->SetS32(2, 5439488);
            }
            else
            {
                ctx->SetS32(2, 5439488);
            }
            // The callee address is read from a fixed global word, using a wrapped negative
            // offset. It is called with the header in register 4 and the enlarged size in register
            // 5.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940712))));
            ctx->SetU64(31, 3856524);
            ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            // The unlink path returns 0, discarding whatever the indirect call left in register 2.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // On the push path, sub_003AD930 gets the object, the block itself rather than its
            // header, and the slot size from register 6.
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 3856544);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003AD930(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pops the head block from the chain chosen by the size in register 5 for the object in
    /// register 4. The block is returned in register 2 and the count at +28 is lowered. This is the
    /// inverse of sub_003AD930.
    /// </summary>
    public static unsafe void sub_003AD8C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3856576, ctx, ram)) return;
        ctx->SetU64(7, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // Shifting right and then left by 2 clears the low two bits, so sizes 12 to 15 all use the
        // word at offset 12 of the table whose base is the object's word at +0.
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5) >>> 2));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5) << 2));
        // Each block keeps its links at word indexes given by the object's bytes: the byte at +16
        // for the forward link and the byte at +18 for the back link, each scaled by 4.
        ctx->SetZ32(2, unchecked(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 16))));
        ctx->SetS32(6, 536870912);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 28))));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
        ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(8)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 28), ctx->GetU32(3));
        // The slot takes the popped block's forward link, so the next pop returns that block.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), ctx->GetU32(4));
        // Bit 29 of the word at +16 turns on back links. When it is set and a new head exists,
        // that head's back link is cleared because nothing now precedes it.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 16))));
        ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(6)));
        if (ctx->GetU64(2) != ctx->GetU64(0) && ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetZ32(2, unchecked(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 18))));
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(0));
        }
        // Register 8 still holds the block that was at the head, and it becomes the result.
        ctx->SetU64(2, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pushes the block in register 5 onto the chain chosen by the size in register 6 and raises
    /// the count at +28. The block's forward link points to the old head. The size is stored at the
    /// byte +17 index when bit 28 of the word at +16 is set, and back links are kept when bit 29 is
    /// set.
    /// </summary>
    public static unsafe void sub_003AD930(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3856688, ctx, ram)) return;
        ctx->SetU64(7, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // As in sub_003AD8C0, the size with its low two bits cleared is the slot's byte offset, so
        // pushes and pops with the same size meet at one slot.
        ctx->SetS32(3, unchecked((int)ctx->GetU32(6) >>> 2));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
        ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 28))));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 28), ctx->GetU32(2));
        ctx->SetS32(4, 268435456);
        // The new block becomes the head before its forward link is written; the old head is kept
        // in register 8 for that write.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(5));
        ctx->SetZ32(2, unchecked(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 16))));
        ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(5)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(8));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 16))));
        ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(4)));
        // When bit 28 is on, the uncleared size from register 6 is what gets recorded.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 16))));
        }
        else
        {
            ctx->SetZ32(2, unchecked(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 17))));
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(5)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(6));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 16))));
        }
        ctx->SetS32(3, 536870912);
        ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(3)));
        // With back links on, the old head, if there is one, points back to the new block. The new
        // block's back link is then zeroed, making it the first entry.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetZ32(2, unchecked(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 18))));
            if (ctx->GetU64(8) != ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(8)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(5));
                // The byte at +18 is read again because the shift above consumed register 2.
                ctx->SetZ32(2, unchecked(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 18))));
            }
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(5)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Turns the size in register 5 into a slot size for the object in register 4. A size not
    /// divisible by 4 is rounded up to the next multiple of 4, then raised to the floor held in the
    /// low four bits of the byte at +19. For example, size 13 becomes 16; size 2 with floor 8
    /// becomes 8; size 12 with floor 8 stays 12.
    /// </summary>
    public static unsafe void sub_003AD9D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3856848, ctx, ram)) return;
        ctx->SetU64(2, unchecked(ctx->GetU64(5) & 3UL));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, unchecked(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 19))));
        }
        else
        {
            // -65536 ORed with 65532 gives a mask with every bit set except the low two. Applying
            // it and adding 4 rounds up, for example 13 to 12 to 16.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65532UL));
            ctx->SetU64(5, unchecked(ctx->GetU64(5) & ctx->GetU64(2)));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 4));
            ctx->SetZ32(2, unchecked(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 19))));
        }
        ctx->SetU64(2, unchecked(ctx->GetU64(2) & 15UL));
        // Only a size strictly below the floor is replaced, so a size equal to the floor is kept
        // as it is.
        ctx->SetU64(3, unchecked((ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        }
        ctx->SetU64(2, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies register 5 into register 2 and continues straight into sub_003ADA10 with all other
    /// registers unchanged. It neither opens a frame nor calls OnReturn itself.
    /// </summary>
    public static unsafe void sub_003ADA08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3856904, ctx, ram)) return;
        ctx->SetU64(2, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_003ADA10(ctx, ram);
    }

    /// <summary>
    /// Looks up the key in register 6 with sub_003A2AB8, in a table at a global word plus 12. A hit
    /// whose first word has bit 4 set is returned directly. A miss, or a hit without that bit,
    /// falls back to the same lookup in the table found through the next global word, and that
    /// result is returned.
    /// </summary>
    public static unsafe void sub_003ADA10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3856912, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294964680))));
        // The key is kept in register 16 because the fallback lookup needs it after the first
        // call.
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3856948);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 12));
        sub_003A2AB8(ctx, ram);
        ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        bool found = false;
        ctx->SetS32(2, 4849664);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // For a first word of 0x10: shifting right by 4 gives 1, &1 gives 1 and ^1 gives 0, so
            // found is true. For 0x20 the steps give 2, 0 and 1, so found is false.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 4));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1UL));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) ^ 1UL));
            found = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is reset to the base because the fallback read below addresses from it.
            ctx->SetS32(2, 4849664);
        }
        if (found)
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294964684))));
            ctx->SetU64(31, 3857008);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 12));
            sub_003A2AB8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up the key in register 6 in the first table, as sub_003ADA10 does. Only when the key
    /// is absent does it call sub_003A26B0 with the object in register 4 plus 12, the key, and the
    /// value from register 7. Both paths return 1.
    /// </summary>
    public static unsafe void sub_003ADA80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3857024, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        // Registers 16 to 18 keep the object, key and value across the lookup because the argument
        // registers are reused for it.
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294964680))));
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetU64(31, 3857076);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 12));
        sub_003A2AB8(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 1);
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + 12));
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 3857100);
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003A26B0(ctx, ram);
            // Register 2 is set to 1 after the call, so the caller sees 1 whatever sub_003A26B0
            // returned.
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a fixed address into the word at +8 of the object in register 4. It then calls
    /// sub_003A2478 on the object plus 12 with 2, and sub_003ACCC8 on the object with 0. If bit 0
    /// of register 5 is set, it finally calls sub_003AD028 with a global word, the object and 36.
    /// </summary>
    public static unsafe void sub_003ADAE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3857128, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5177344);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 17464));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Register 5 is kept in register 16 because both calls reuse register 5 for their own
        // arguments.
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8), ctx->GetU32(2));
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 12));
        ctx->SetU64(31, 3857176);
        ctx->SetS32(5, 2);
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3857188);
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003ACCC8(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(16) & 1UL));
        ctx->SetS32(2, 5439488);
        // Only bit 0 matters here: values 1 or 3 take the call, while 0 or 2 skip it.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956))));
            ctx->SetU64(31, 3857216);
            ctx->SetS32(6, 36);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If the word at +32 of the object in register 4 is nonzero, calls the function pointer at +20
    /// of the descriptor found at that word's +8. The call gets the word shifted by the signed
    /// 16-bit value at descriptor +16, two fixed addresses and 51. Afterward the field is zeroed
    /// and sub_003AC7F8 runs on the object.
    /// </summary>
    public static unsafe void sub_003ADB68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3857256, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))));
        ctx->SetS32(5, 5177344);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8))));
            ctx->SetS32(6, 5177344);
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 17256));
            // The 16-bit value is sign-extended, so 0xFFF8 moves the pointer back by 8 rather than
            // forward.
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16)))));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 17296));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20))));
            ctx->SetS32(7, 51);
            ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
            ctx->SetU64(31, 3857320);
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        }
        // The field at +32 is cleared whether or not the call happened, and always before
        // sub_003AC7F8 runs.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(0));
        ctx->SetU64(31, 3857332);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003AC7F8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003AC7D8 on the object in register 4. If the object's word at +32 is then nonzero,
    /// it calls a function pointer from a global word with the object, that word and a fixed
    /// address.
    /// </summary>
    public static unsafe void sub_003ADBC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3857352, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 3857372);
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_003AC7D8(ctx, ram);
        // The field at +32 is read only after sub_003AC7D8 returns, so any change that call makes
        // is seen here.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))));
        ctx->SetS32(2, 4849664);
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(6, 5177344);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294964652))));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 17392));
            ctx->SetU64(31, 3857404);
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0047C808 with the word at register 6's address plus 8 and a fixed address, then
    /// inverts the outcome. A zero result returns a word read from a global, and any other result
    /// returns 0.
    /// </summary>
    public static unsafe void sub_003ADC10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3857424, ctx, ram)) return;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
        // The 16-byte frame holds only the return point, since nothing else has to survive the
        // call.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        ctx->SetS32(5, 5177344);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 17416));
        ctx->SetU64(31, 3857452);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 8));
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294945800))));
        }
        else
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
