/*
 * Empties a doubly linked list belonging to the object whose pointer arrives in register 4, then
 * resets fields on that object. The object's word at +84 points to a list record with head at
 * +136, tail at +140, count at +132 and a walk cursor at +144. Each node stores its next pointer
 * at +0 and its previous pointer at +4. Each visited node is unlinked and counted off, and the
 * block 16 bytes before it is returned to a second list whose record is loaded from offset 8304 of
 * a fixed base.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003FFBE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the OnReturn call at
        // the end.
        if (RuntimeDispatcher.CheckEntry(0x003FFBE0, ctx, ram)) return;
        // Register 7 keeps the object pointer for the whole call because register 4 is reused as
        // scratch; register 0 serves as the zero value in every comparison.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136));
        // The cursor starts at the head and is advanced before the current node is touched, so
        // unlinking the node never loses the rest of the walk.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 144, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144));
        // A zero head skips the loop and goes straight to the field resets.
        bool queueEmpty = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 0x580000);
        if (!queueEmpty)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8304));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84));
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144, ctx->GetU32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136));
                // The head and tail are fixed before the links: a node that is the tail but not
                // the head makes its previous node the new tail.
                if (ctx->GetU64(5) != ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140));
                    if (ctx->GetU64(5) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140, ctx->GetU32(2));
                    }
                }
                else
                {
                    // Removing the head makes its next node the head, and with no next node the
                    // tail is cleared too. Example: with A<->B, removing A leaves head B and tail
                    // B, and removing B then zeroes both.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    bool hasNext = ctx->GetU64(2) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136, ctx->GetU32(2));
                    if (!hasNext)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140, ctx->GetU32(0));
                    }
                }
                // Unlinks the node: previous.next becomes node.next and next.prev becomes
                // node.prev, each only when that neighbour is non-zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132));
                // The count never goes below zero: 0 becomes -1, fails the sign test, and 0 is
                // written back, while 3 simply becomes 2.
                ctx->SetS32(2, ctx->GetS32(2) - 1);
                bool nonNegative = ctx->GetS64(2) >= 0L;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132, ctx->GetU32(2));
                if (!nonNegative)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132, ctx->GetU32(0));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                // Register 3 is reloaded from register 6 on every pass because register 3 is also
                // used as scratch.
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                bool poolEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                // The block header sits 16 bytes before the node, and it is returned only when the
                // count at +8 of the second record is non-zero.
                ctx->SetS32(4, ctx->GetS32(5) - 16);
                if (!poolEmpty)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                    // If the block is the entry held at +16, that entry moves on to the block's
                    // first word.
                    if (ctx->GetU64(4) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) - 16u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(2));
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) - 16u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) - 16u));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                    }
                    // The block is unlinked from its neighbours, pushed onto the chain at +12 with
                    // its first word taking the old +12 value, and the count at +8 drops by one.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) - 16u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                    ctx->SetS32(2, ctx->GetS32(2) - 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144));
                // The walk ends when the cursor, advanced at the top of this pass, is zero.
                if (ctx->GetU64(5) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 84));
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 80));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 88, ctx->GetU32(0));
        // The value 6 is ORed into the word from +80, and the words at +88 and +132 are zeroed.
        ctx->SetU64(2, ctx->GetU64(2) | 6UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 132, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 80, ctx->GetU32(2));
        // Control returns to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
