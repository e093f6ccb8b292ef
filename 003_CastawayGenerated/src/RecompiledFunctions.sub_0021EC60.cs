/*
 * Walks every node reachable from a table of 256 list heads that starts 84 bytes into the object
 * passed in register 4, and passes selected nodes to sub_0021F340. A three-word iterator on the
 * stack frame holds the table base, the slot index and the current node. Before each step it is
 * compared field by field with an end iterator of {base, 256, 0}. A node is chosen when its word
 * at offset 152 is zero and sub_002455B8 returns zero for it. Empty slots are skipped by scanning
 * forward, and the next node in a slot comes from offset 212. Before the walk sub_0019E1A8 and
 * sub_0019E1B8 are called with frame addresses, and sub_0019E1B8 is called again after it, inside
 * a 192-byte frame that saves and restores registers 16 to 20 and 31.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in ctx registers, with the object pointer in register 4. Nothing is
        /// returned; control leaves through OnReturn with the address held in register 31.
        /// </summary>
        public static unsafe void sub_0021EC60(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, so no frame is built and no
            // register is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x0021EC60, ctx, ram)) return;
            // Frame layout: 96 to 191 hold saved registers; 32 to 40 hold the working iterator; 48
            // to 56 hold a scratch copy used for comparisons; 64 to 72 hold the first-slot
            // iterator; 80 to 88 hold the end iterator.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
            // Register 17 keeps the object pointer across every call below, because register 4 is
            // reused for arguments.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
            // Clears eight bytes at frame offsets 0 and 8, whose addresses are later passed to
            // sub_0019E1B8.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(0x0021EC90));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU64(0));
            sub_0019E1A8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(0x0021EC9C));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
            sub_0019E1B8(ctx, ram);
            // Slot 0 is read directly, and frame offset 64 receives the table base as the
            // iterator's first field.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84));
            ctx->SetS32(2, 1);
            ctx->SetS32(3, ctx->GetS32(17) + 84);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
            ctx->SetS32(19, ctx->GetS32(29) + 80);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
            ctx->SetS32(20, ctx->GetS32(29) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
            // A non-empty slot 0 becomes the current node at once with index 0; otherwise the loop
            // below scans forward.
            bool branch18 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));
            if (!branch18)
            {
                bool branch26 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(4));
                if (branch26)
                {
                    goto L0021ED2C;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            // The index at frame offset 68 is incremented before the test, so this loop checks
            // slots 1 to 255. For example, with only slot 3 set, it stores 3 at offset 68 and the
            // node at offset 72. If it reaches 256, it exits with the current node still 0, which
            // equals the end iterator.
            while (true)
            {
                ctx->SetS32(3, ctx->GetS32(2) + 1);
                ctx->SetU64(2, ((long)ctx->GetS64(3) < 256) ? 1UL : 0UL);
                bool branch30 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(3));
                if (branch30)
                {
                    goto L0021ED2C;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                // The slot address is base plus index times 4; index 3 gives base+12.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(2));
        // Copies the iterator from offset 64 to offset 48 and then to offset 32. Unaligned
        // left/right doubleword pairs move the base and index, and a word move handles the current
        // node.
        L0021ED2C:
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
            bool branch52 = true;
            // Register 18 keeps the table base for rebuilding the end iterator on each pass.
            ctx->SetS32(18, ctx->GetS32(17) + 84);
            if (branch52)
            {
                goto L0021EE6C;
            }
        // Visits the node in register 16. If its word at +152 is zero and sub_002455B8 returns
        // zero for it, sub_0021F340 is called with the object in register 4 and the node in
        // register 5.
        L0021EDA4:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
            bool branch54 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
            if (!branch54)
            {
                ctx->SetU64(31, (ulong)(0x0021ED54));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002455B8(ctx, ram);
                bool branch58 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                if (!branch58)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(0x0021ED68));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0021F340(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                }
            }
            // A zero current node goes straight to the slot scan, with the index loaded into
            // register 3.
            bool branch55 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            if (branch55)
            {
                goto L0021EE20;
            }
            // The link at +212 is read only after the calls above, so it reflects anything they
            // stored there. A zero link ends the slot's list and increments the index.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212));
            bool branch69 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
            if (!branch69)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
            bool branch72 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 256);
            if (branch72)
            {
                goto L0021EE6C;
            }
            bool branch74 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            if (branch74)
            {
                goto L0021EE20;
            }
        // Increments the slot index, stores it and retests it.
        L0021EDFC:
            ctx->SetS32(3, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
        // While the index is below 256, the slot is read. An empty slot loops back through
        // L0021EDFC; a non-empty one becomes the current node. At 256 the current node stays 0,
        // which matches the end iterator.
        L0021EE20:
            ctx->SetU64(2, ((long)ctx->GetS64(3) < 256) ? 1UL : 0UL);
            bool branch76 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            if (!branch76)
            {
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    goto L0021EDFC;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
            }
        // The end iterator is rebuilt at offset 80 and copied to offset 48. Offset 84 is zeroed
        // first and then set to 256 through register 19, which holds the address of offset 80.
        L0021EE6C:
            ctx->SetS32(2, 256);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 87);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 80);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            // Index is compared first, then the current node, then the base. Register 2 ends as 1
            // when the two iterators differ. For example, index 256, node 0 and the same base give
            // 0, and the walk stops.
            bool branch90 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch90)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                bool branch92 = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
                if (branch92)
                {
                    goto L0021EF24;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                ctx->SetU64(4, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
            }
            ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
        // Register 16 is loaded with the current node before the jump, so the visit at L0021EDA4
        // works on it.
        L0021EF24:
            bool branch95 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
            if (branch95)
            {
                goto L0021EDA4;
            }
            // After the walk, sub_0019E1B8 is called again, this time with frame offset 8, which
            // is kept in register 20.
            ctx->SetU64(31, (ulong)(0x0021EE3C));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0019E1B8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            // Register 31 is restored from the frame, so OnReturn receives the caller's return
            // address.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
            // The word at offset 24 was set to 1 after the first sub_0019E1B8 call and is cleared
            // here before the frame is released.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
