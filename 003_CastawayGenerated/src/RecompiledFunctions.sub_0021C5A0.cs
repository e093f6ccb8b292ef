/*
 * Finds or builds a record for the key in slot 5, in a chained table of 256 buckets at offset 84
 * of the object in slot 4, inside a 192-byte frame that saves slots 16–23, 30 and 31. Chains link
 * through the word at +212, and sub_001D9E90 gives each node's key; a match is moved to the head
 * of its bucket. On a miss it copies 196 bytes from a block chosen by slot 7, builds a second
 * record, counts every chained node, fills fields and makes two table-driven indirect calls. It
 * can also append a pointer to a new 12-byte item to a list at offset 1652, then pushes the record
 * onto its bucket and returns it in slot 2. Before each direct call, slot 31 is loaded with a
 * resume address, and the saved value goes to RuntimeDispatcher.OnReturn at the end.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0021C5A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, nothing here runs, not
        // even the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x21C5A0, ctx, ram))
        {
            return;
        }
        // Slot 29 acts as the frame pointer: it is lowered by 192 here and raised by the same
        // amount just before OnReturn, so every stack offset below is relative to this frame.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // The shift left then arithmetic shift right by 16 sign-extends the low half, e.g.
        // 0x0001FFFF becomes -1; the result is parked at frame+24 and later stored as 16 bits at
        // +188 of the copy.
        ctx->SetS32(6, (int)(ctx->GetU32(6)) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(21));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(23));
        // Slots 21, 23 and 30 keep the incoming table object, key and selector across all the
        // calls below, which is why their old contents were saved first.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)176, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)160, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(22));
        // Saving slot 31 lets the calls below overwrite it with their own resume addresses.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU64(31));
        var v0 = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetU32(6));
        if (!v0)
        {
            // The low 8 bits of the key choose one of 256 four-byte bucket heads starting at
            // table+84; key 0x1234 selects bucket 0x34, the word at table+84+0xD0.
            ctx->SetU64(20, ctx->GetU64(23) & 0xFF);
            ctx->SetS32(18, ctx->GetS32(21) + 84);
            ctx->SetS32(2, (int)(ctx->GetU32(20)) << 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU32(23));
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            // Slot 22 points at the saved key so it can be reloaded after each call to
            // sub_001D9E90, which may overwrite the argument slots.
            ctx->SetS32(22, ctx->GetS32(29) + 16);
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // The constant 1 makes this jump unconditional, so the first pass tests the bucket
            // head itself before following any +212 link.
            var v0b = (1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)28, ctx->GetU32(18));
            if (v0b != 0) goto label1;
            // Advance to the next node through its link word at +212.
            label0:
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)212)));
            label1:
            if (ctx->GetU64(17) == ctx->GetU64(0))
                goto label2;
            // Each node's key comes from sub_001D9E90(node) in slot 2 and is compared with the
            // saved key; on a mismatch slot 19 remembers the node as the predecessor.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
            ctx->SetU64(31, 0x21C628);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001D9E90(ctx, ram);
            if (!(ctx->GetU64(16) == ctx->GetU64(2)))
            {
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                goto label0;
            }
            // Slot 19 is zero only when the match is already the bucket head, in which case no
            // relinking is needed.
            var v1 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(ctx->GetU32(20)) << 2);
            if (!v1)
            {
                // Move-to-front: the predecessor takes the match's next link, the match points at
                // the old head, and the bucket head becomes the match.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)212)));
                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)212, ctx->GetU32(4));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)212, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(17));
            }
            // Slot 17 holds the match here, so this branch is not taken and the hit falls through
            // to the exit.
            if (ctx->GetU64(17) == ctx->GetU64(0))
                goto label2;
        }
        // The zero-key case and the hit both leave through the restore tail with slot 2 set from
        // slot 0.
        var v2 = (1);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (v2 != 0) goto label8;
        // Miss path: a 196-byte request to sub_003C03B0, whose result in slot 2 becomes the copy
        // target kept in slot 19.
        label2:
        ctx->SetU64(31, 0x21C668);
        ctx->SetS32(4, 196);
        sub_003C03B0(ctx, ram);
        // A nonzero slot 7 selects the source pointer at table+1812; zero selects the one at
        // table+1780.
        var v3 = ctx->GetU64(30) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        if (!v3)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)1812)));
            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(19));
            ctx->SetU64(2, ctx->GetU64(2) & 0x7);
            var v4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // If source or destination has any of its low 3 bits set, the copy uses the left/right
            // partial loads and stores; otherwise it uses plain 64-bit reads and writes.
            if (!v4)
            {
                // The end marker is source+192, so the loop runs 6 times at 32 bytes each; slot 16
                // receives a constant used later for the field at +20.
                ctx->SetS32(2, ctx->GetS32(3) + 192);
                ctx->SetS32(16, 4896256 + 84480);
                bool v5;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + (uint)7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + (uint)15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + (uint)8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + (uint)23);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + (uint)16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + (uint)31);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + (uint)24);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + (uint)7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + (uint)15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + (uint)8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + (uint)23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + (uint)16);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + (uint)31);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + (uint)24);
                    // Both pointers advance by 32, and the loop stops when the source reaches the
                    // marker.
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    v5 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                } while (v5);
            }
            else
            {
                // Same 192-byte bound and slot 16 constant as the unaligned branch.
                ctx->SetS32(2, ctx->GetS32(3) + 192);
                ctx->SetS32(16, 4896256 + 84480);
                bool v5;
                do
                {
                    ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + (uint)8));
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + (uint)16));
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + (uint)24));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(5));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + (uint)8, ctx->GetU64(6));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + (uint)16, ctx->GetU64(7));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + (uint)24, ctx->GetU64(8));
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    v5 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                } while (v5);
            }
            // One more 32-bit word after the 192 bytes brings the copy to the full 196 bytes
            // requested.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            var v6 = (1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            // The constant 1 makes this jump unconditional, so the +1780 copy below runs only when
            // slot 7 was zero.
            if (v6 != 0) goto label3;
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)1780)));
        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(19));
        ctx->SetU64(2, ctx->GetU64(2) & 0x7);
        var v7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Same alignment test and 196-byte copy as above, but reading from the pointer at
        // table+1780.
        if (!v7)
        {
            ctx->SetS32(2, ctx->GetS32(3) + 192);
            ctx->SetS32(16, 4896256 + 84480);
            bool v8;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + (uint)7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + (uint)15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + (uint)8);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + (uint)23);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + (uint)16);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + (uint)31);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + (uint)24);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + (uint)7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + (uint)15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + (uint)8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + (uint)23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + (uint)16);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + (uint)31);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + (uint)24);
                ctx->SetS32(3, ctx->GetS32(3) + 32);
                v8 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(4, ctx->GetS32(4) + 32);
            } while (v8);
        }
        else
        {
            ctx->SetS32(2, ctx->GetS32(3) + 192);
            ctx->SetS32(16, 4896256 + 84480);
            bool v8;
            do
            {
                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + (uint)8));
                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + (uint)16));
                ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + (uint)24));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(8));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + (uint)8, ctx->GetU64(5));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + (uint)16, ctx->GetU64(6));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + (uint)24, ctx->GetU64(7));
                ctx->SetS32(3, ctx->GetS32(3) + 32);
                v8 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(4, ctx->GetS32(4) + 32);
            } while (v8);
        }
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(8));
        label3:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)28, ctx->GetU32(23));
        ctx->SetS32(4, 216);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24)));
        ctx->SetU64(31, 0x21C7E0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + (uint)188, (ushort)(ctx->GetU32(7)));
        // A 216-byte request whose result is passed to sub_0019E438; that call's result, kept in
        // slot 18, is the record filled and linked below.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x21C7E8);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0019E438(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // Slot 20 keeps record+12 for the second indirect call; sub_0025C850 receives record+28
        // and the copy.
        ctx->SetS32(4, ctx->GetS32(18) + 28);
        ctx->SetU64(31, 0x21C7FC);
        ctx->SetS32(20, ctx->GetS32(18) + 12);
        sub_0025C850(ctx, ram);
        // Slot 5 accumulates the node total over all buckets and slot 3 is the bucket index.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        bool v10;
        do
        {
            // The bucket-table base is reloaded from frame+28 on each pass, since the loop reuses
            // every scratch slot.
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)28)));
            ctx->SetS32(2, (int)(ctx->GetU32(3)) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            var v9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!v9)
            {
                bool v11;
                // Counts the nodes of a non-empty chain by following +212 links until a zero link,
                // e.g. head→A→B→0 adds 3.
                do
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)212)));
                    v11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                } while (v11);
            }
            // The index is incremented before this test, so buckets 0 through 255 are all counted.
            ctx->SetU64(2, ((ctx->GetS64(3) < 256) ? 1UL : 0UL));
            v10 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
        } while (v10);
        // The record gets the total node count at +160 and the table object at +128.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)160, ctx->GetU32(5));
        var v12 = ctx->GetU64(30) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)128, ctx->GetU32(21));
        // sub_0021D8E8 receives the table object and the word at +1748 when slot 7 is nonzero, or
        // +1744 otherwise.
        if (!v12)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)1748)));
            ctx->SetU64(31, 0x21C864);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_0021D8E8(ctx, ram);
            var v13 = (1);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (v13 != 0) goto label15;
        }
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)1744)));
        ctx->SetU64(31, 0x21C878);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_0021D8E8(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // A null result leaves zero in slot 3; otherwise the result's word at +8 is stored at
        // +132.
        label15:
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8)));
        }
        var v14 = ctx->GetU64(30) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)132, ctx->GetU32(3));
        // The same selector picks which of the two words is copied to record+4 and passed, with
        // the table object, to sub_002547E0.
        if (!v14)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)1748)));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)4, ctx->GetU32(2));
            var v15 = (1);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)1748)));
            if (v15 != 0) goto label16;
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)1744)));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)4, ctx->GetU32(2));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)1744)));
        label16:
        ctx->SetU64(31, 0x21C8B8);
        sub_002547E0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)8, ctx->GetU32(2));
        // Record+20 and record+24 receive constant-derived values; +24 depends on the selector.
        ctx->SetS32(2, ctx->GetS32(16) + -24128);
        var v16 = ctx->GetU64(30) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)20, ctx->GetU32(2));
        if (!v16)
        {
            ctx->SetS32(2, 4896256 + 84480);
            var v16b = (1);
            ctx->SetS32(2, ctx->GetS32(2) + -24112);
            if (v16b != 0) goto label17;
        }
        ctx->SetS32(2, 4896256 + 84480);
        ctx->SetS32(2, ctx->GetS32(2) + -24096);
        label17:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)24, ctx->GetU32(2));
        // Reads 16 bits but writes 32: the mask 65523 clears bits 2 and 3, then bits 2 and 23 are
        // set, e.g. 0x000F becomes 0x00800007.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + (uint)172));
        ctx->SetS32(3, 8388608);
        ctx->SetU64(3, ctx->GetU64(3) | 4);
        ctx->SetS32(4, 8);
        ctx->SetU64(2, ctx->GetU64(2) & 65523);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetU64(31, 0x21C900);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)172, ctx->GetU32(2));
        // An 8-byte request; its result and the record go to sub_001E4D78, whose result is stored
        // at record+16.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x21C90C);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E4D78(ctx, ram);
        ctx->SetU64(31, 0x21C914);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)16, ctx->GetU32(2));
        sub_0025CB68(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4)));
        // Slot 16 points at entry +32 of the table pointed to by the first word of sub_0025CB68's
        // result; that entry's signed halfword adjusts the object pointer.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)32))));
        ctx->SetS32(16, ctx->GetS32(16) + 32);
        ctx->SetU64(31, 0x21C938);
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        // sub_0025C5B8 fills the frame start using record+4, and the frame start is passed on to
        // the indirect call.
        sub_0025C5B8(ctx, ram);
        ctx->SetS32(5, -1624571904);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 49436);
        ctx->SetU64(31, 0x21C954);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        // The target is the word at entry+4, called with the adjusted object, a constant, the
        // frame start and record+12.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        var v17 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // Only when that call returns nonzero is the object at record+12 called through its table:
        // halfword at +40 adjusts it, word at +44 is the target, with record+16 and the record as
        // arguments.
        if (!v17)
        {
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)12)));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)16)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)40))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)44)));
            var v18 = ctx->GetU32(3);
            ctx->SetU64(31, 0x21C978);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v18, ctx, ram);
        }
        // A nonzero signed halfword at copy+180 makes a 12-byte item built by sub_001D8900 from
        // the new block, the key at copy+28 and that halfword.
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + (uint)180))));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x21C98C);
            ctx->SetS32(4, 12);
            sub_003C03B0(ctx, ram);
            ctx->SetS32(6, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + (uint)180))));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x21C99C);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)28)));
            sub_001D8900(ctx, ram);
            // The list at table+1652 has its end at +4 and its limit at +8; the item pointer is
            // saved at frame+20 before the test.
            ctx->SetS32(4, ctx->GetS32(21) + 1652);
            ctx->SetS32(6, ctx->GetS32(29) + 20);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)4)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)8)));
            // When the unsigned end is below the limit, the pointer is stored at the end and the
            // end grows by 4; otherwise sub_00242960 gets the list, its end and frame+20.
            ctx->SetU64(3, ((ctx->GetU64(5) < ctx->GetU64(3)) ? 1UL : 0UL));
            var v19 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetU32(2));
            if (!v19)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)1656)));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)1656, ctx->GetU32(3));
                var v20 = (1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                if (v20 != 0) goto label18;
            }
            ctx->SetU64(31, 0x21C9D8);
            sub_00242960(ctx, ram);
        }
        label18:
        ctx->SetU64(31, 0x21C9E0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The bucket for insertion comes from sub_001D9E90(record) & 0xFF, the same key function
        // the search used.
        sub_001D9E90(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)28)));
        ctx->SetU64(3, ctx->GetU64(2) & 0xFF);
        ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // Pushes the record onto the bucket head through its +212 link and leaves it in slot 2 as
        // the result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)212, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(18));
        // Restores the saved slots from the offsets used on entry, releases the 192-byte frame and
        // resumes at the saved slot 31.
        label8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
