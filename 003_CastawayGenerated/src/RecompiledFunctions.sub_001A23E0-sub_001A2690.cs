/*
 * Three lookups over a head object at register 4 that holds two circular lists of nodes: one
 * starts from the pointer at head+0, the other from the pointer at head+0x24, and each uses that
 * address as its end sentinel. In each node, +0 is the next node and +8 is an entry, whose word at
 * +4 is compared with the key in register 5. sub_001A23E0 finds the entry and appends a 16-byte
 * record to a buffer inside it. sub_001A2558 rewinds that buffer's write cursor to its start.
 * sub_001A2690 stores a word into an entry found in the first list. Each body is skipped when
 * RuntimeDispatcher.CheckEntry returns true, and each finishes through RuntimeDispatcher.OnReturn
 * with the return address in register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Searches the first list for the key, then the second. On a hit it appends a 16-byte record
    /// to the entry's buffer and returns 1 in register 2; if neither list holds the key it returns
    /// 0.
    /// </summary>
    public static unsafe void sub_001A23E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001A23E0u, ctx, ram)) return;
        // Opens a 0x70-byte frame. The return address is saved at sp+0x60 because the grow path
        // overwrites register 31 before its nested call.
        ctx->SetS32(29, ctx->GetS32(29) + -0x70);
        // Sign-extends the low 16 bits of register 7; for example 0x0001FFFF becomes -1, which the
        // next lines convert to the float -1.0.
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x60u, (ulong)ctx->GetU64(31));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetFpuBits(0, ctx->GetU32(7));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // Sign-extends the low byte of register 8 (0x1FF becomes -1), but only that one byte is
        // written, at sp+0x0C.
        ctx->SetS32(8, (int)ctx->GetU32(8) << 24);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(6, ctx->GetU64(6) & 255UL);
        ctx->SetS32(8, ctx->GetS32(8) >> 24);
        // Builds the 16-byte record at sp+0..0x0F: the masked byte of register 6 as a word, the
        // bits of FPU register 12, the converted float, then one byte at +0x0C.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00u, (uint)ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x04u, (uint)ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08u, (uint)ctx->GetFpuBits(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x0Cu, (byte)ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, (uint)ctx->GetU32(4));

        // Walks the first list from head+0's pointer. It stops at the sentinel (register 4 itself)
        // or at the first node whose entry key equals register 5, leaving the node in register 2.
        while (true)
        {
            if (ctx->GetU64(2) == ctx->GetU64(4))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
            bool keyDiffers = ctx->GetU64(3) != ctx->GetU64(5);
            // Register 2 was overwritten with the entry pointer, so the node pointer is reloaded
            // from sp+0x10 before the loop either breaks or advances.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
            if (!keyDiffers)
                break;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, (uint)ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, (uint)ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, (uint)ctx->GetU32(2));
        }

        bool atEnd = ctx->GetU64(2) == ctx->GetU64(4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, (uint)ctx->GetU32(4));
        bool grow = false;
        bool notFound = false;
        if (!atEnd)
        {
            // A match in the first list uses the entry's block at +0x20: +0x24 is a write cursor
            // and +0x28 is its limit.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
            ctx->SetS32(4, ctx->GetS32(6) + 32);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x04u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x08u));
            // Unsigned compare. The cursor must be strictly below the limit to take a slot; when
            // they are equal the grow path is taken.
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                grow = true;
            }
            else
            {
                // Takes the slot at the old cursor and advances the cursor by 16. With cursor
                // 0x200 and limit 0x240, register 3 gets 0x200 and the cursor becomes 0x210.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x24u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x24u, (uint)ctx->GetU32(2));
            }
        }
        else
        {
            // The second list starts from the pointer at head+0x24, and head+0x24 itself is its
            // sentinel, so a pointer equal to that address means the list is empty.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x24u));
            ctx->SetS32(2, ctx->GetS32(4) + 36);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, (uint)ctx->GetU32(2));
            bool listEmpty = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, (uint)ctx->GetU32(3));
            bool skipReload = false;
            if (!listEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x08u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
                // The first node is checked before the loop, so the loop only runs when that
                // node's key differs.
                bool matched = ctx->GetU64(3) == ctx->GetU64(5);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
                if (matched)
                {
                    skipReload = true;
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                    bool searching;
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50u, (uint)ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, (uint)ctx->GetU32(4));
                        // Returning to the sentinel ends the search with register 2 equal to the
                        // head, which the check below treats as not found.
                        bool reachedHead = ctx->GetU64(2) == ctx->GetU64(4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, (uint)ctx->GetU32(2));
                        if (reachedHead)
                            break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
                        searching = ctx->GetU64(3) != ctx->GetU64(5);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
                    }
                    while (searching);
                }
            }
            if (!skipReload)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));

            // A node equal to the second sentinel means the key is in neither list.
            bool atHead = ctx->GetU64(2) == ctx->GetU64(6);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, (uint)ctx->GetU32(6));
            if (atHead)
            {
                notFound = true;
            }
            else
            {
                // Entries found in the second list use the block at +8 instead: the cursor is at
                // +0x0C and the limit at +0x10.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
                ctx->SetS32(4, ctx->GetS32(6) + 8);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x04u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x08u));
                ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    grow = true;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0Cu));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0Cu, (uint)ctx->GetU32(2));
                }
            }
        }

        if (notFound)
        {
            // Returns 0 when the key is absent, and no record is written.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            if (grow)
            {
                // Calls sub_001CF4C0 with register 4 set to the entry's block address, register 5
                // to the current cursor and register 6 to the stack record's address. Register 31
                // is loaded with the address to return to.
                ctx->SetU64(31, 0x001A2540UL);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001CF4C0(ctx, ram);
            }
            else
            {
                // Each LoadDoubleLeft/Right pair reads the doubleword at its base whatever the
                // alignment. Together the two pairs copy the 16-byte record from the stack to the
                // reserved slot at register 3.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x07u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x0Fu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0x08u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0x07u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0x00u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 0x0Fu);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 0x08u);
            }
            // Both store paths report success with 1.
            ctx->SetS32(2, 1);
        }

        // Restores register 31 from the frame before popping it, since the grow path changed it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x70);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up the key in the first list, then in the second, and resets the found entry's write
    /// cursor to the start of its buffer. Nothing changes when the key is absent.
    /// </summary>
    public static unsafe void sub_001A2558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001A2558u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // Makes no call, so register 31 is not saved and the frame holds only spilled node
        // pointers.
        ctx->SetS32(29, ctx->GetS32(29) + -0x50);

        while (true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(4));
            bool reachedEnd = ctx->GetU64(2) == ctx->GetU64(4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU32(2));
            if (reachedEnd)
                break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
            bool keyDiffers = ctx->GetU64(3) != ctx->GetU64(5);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00u));
            if (!keyDiffers)
                break;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00u));
        bool atEnd = ctx->GetU64(2) == ctx->GetU64(4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(4));
        bool skipStore = false;
        if (!atEnd)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
            // Register 7 points at the entry's +0x20 block, so the final store goes to the cursor
            // word at +0x24. The word at +0x20 is read as the buffer start.
            ctx->SetS32(7, ctx->GetS32(2) + 32);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x20u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x04u));
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
            bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 6 holds cursor minus start; for example a start of 0x100 and a cursor of
            // 0x130 give 0x30.
            ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
            if (!notBelow)
            {
                // Steps register 3 from the start in 16-byte strides until it is no longer below
                // the cursor: 0x110, 0x120, 0x130 in the example.
                ctx->SetS32(3, ctx->GetS32(3) + 16);
                while (true)
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                }
            }
        }
        else
        {
            // Same second-list search as in sub_001A23E0, using stack slots 0x10, 0x30 and 0x40.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x24u));
            ctx->SetS32(2, ctx->GetS32(4) + 36);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU32(2));
            bool listEmpty = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(3));
            bool skipReload = false;
            if (!listEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x08u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
                bool matched = ctx->GetU64(3) == ctx->GetU64(5);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                if (matched)
                {
                    skipReload = true;
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                    bool searching;
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU32(4));
                        bool reachedHead = ctx->GetU64(2) == ctx->GetU64(4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(2));
                        if (reachedHead)
                            break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
                        searching = ctx->GetU64(3) != ctx->GetU64(5);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
                    }
                    while (searching);
                }
            }
            if (!skipReload)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));

            bool atHead = ctx->GetU64(2) == ctx->GetU64(6);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU32(6));
            if (atHead)
            {
                // The key is in neither list, so no cursor is written.
                skipStore = true;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
                // Second-list entries keep their start at +8 and their cursor at +0x0C, so
                // register 7 points at +8 and the store lands on +0x0C.
                ctx->SetS32(7, ctx->GetS32(2) + 8);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x04u));
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
                if (!notBelow)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                    }
                }
            }
        }

        if (!skipStore)
        {
            // Register 5 minus register 6 is cursor minus (cursor minus start), which is the
            // start. In the example 0x130 - 0x30 stores 0x100, and an empty buffer stores the same
            // value back.
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x04u, ctx->GetU32(2));
        }

        ctx->SetS32(29, ctx->GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches only the first list for the key. On a hit it writes register 6 into the entry's
    /// word at +0x1C and returns 1; otherwise it returns 0 and writes nothing.
    /// </summary>
    public static unsafe void sub_001A2690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001A2690u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);

        while (true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(4));
            bool reachedEnd = ctx->GetU64(2) == ctx->GetU64(4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU32(2));
            if (reachedEnd)
                break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
            bool keyDiffers = ctx->GetU64(3) != ctx->GetU64(5);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00u));
            if (!keyDiffers)
                break;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00u));
        bool atEnd = ctx->GetU64(2) == ctx->GetU64(4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(4));
        if (!atEnd)
        {
            // Register 3 gets the matched node's entry, and the value from register 6 lands at
            // entry+0x1C.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x1Cu, ctx->GetU32(6));
        }
        else
        {
            // Sets register 2 to 0 when the walk reaches the sentinel; the second list is never
            // searched here.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
