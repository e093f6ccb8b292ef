/*
 * Walks a tree of 72-byte nodes kept in a table, depth first, and folds each qualifying node into
 * its parent. The manager pointer arrives in register 4 and the node pointer in register 5, and
 * they stay in registers 16 and 19 for the whole call. It first recurses into each child whose bit
 * is set in the node's 16-bit mask at offset 58. It then tests the node's value at offset 16
 * against limits at manager offsets 4136 and 4140. A released node is unlinked from its parent,
 * its offset-20 count and four floats are added into the parent, and its index is linked into a
 * list headed at manager offset 4102.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003BCC18(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, before any
        // stack frame is built.
        if (RuntimeDispatcher.CheckEntry(0x003BCC18, ctx, ram)) return;

        // Builds a 96-byte frame: registers 16 to 20 are saved as full 128-bit values and the
        // return address at the frame base, and all are restored from the same slots before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (ulong)80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (ulong)32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (ulong)64, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (ulong)48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (ulong)16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero child mask skips the child loop entirely.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + (ulong)58));
        var L_3BCC7C = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(L_3BCC7C))
        {
            // Register 18 is the bit number and 20 the entry stride of 72 bytes. Register 17 walks
            // the 16-bit child index slots from node offset 26, two bytes per bit.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(20, 72);
            ctx->SetS32(17, ctx->GetS32(19) + 26);

            bool moreChildren;
            do
            {
                // The mask is reloaded on every pass because a released child clears its own bit
                // in this node's mask during the recursive call.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + (ulong)58));
                ctx->SetS32(2, ctx->GetS32(2) >> ((int)ctx->GetU32(18) & 31));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                }
                else
                {
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                    // Child index zero yields a null child pointer. Otherwise the address is the
                    // table base at manager offset 4104 plus index times 72, so index 3 gives base
                    // + 216.
                    var childIsZero = ctx->GetU64(3) == ctx->GetU64(0);
                    var childProduct = (long)ctx->GetS32(3) * (long)ctx->GetS32(20);
                    ctx->LO = (ulong)(int)childProduct;
                    ctx->HI = (ulong)(int)(childProduct >> 32);
                    ctx->SetS32(3, (int)childProduct);
                    if (!childIsZero)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)4104));
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // The return address register is set as a real call would set it. The callee
                    // saves and restores registers 16 to 20, so the loop state and both pointers
                    // survive the recursion.
                    ctx->SetU64(31, 0x003BCC88);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BCC18(ctx, ram);
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                }
                // Bits 0 to 15 are visited: the loop ends once the incremented bit number reaches
                // 16.
                ctx->SetU64(2, ctx->GetU64(18) < 16UL ? 1UL : 0UL);
                moreChildren = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + 2);
            } while (moreChildren);
        }
        // A nonzero value at node offset 20 increments the counter at manager offset 4132.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (ulong)20));
        var L_3BCD00 = ctx->GetU64(2) == ctx->GetU64(0);
        if (L_3BCD00)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (ulong)16));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)4132));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (ulong)4132, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (ulong)16));
        }
        // The node's value at offset 16 is compared, unsigned, with both limits. The node is
        // released only when the value is not above the limit at 4136. A value strictly between
        // the two limits lowers the limit at 4140 to that value and keeps the node. With limits 10
        // and 50, a value of 30 sets 4140 to 30 and is kept, while a value of 8 is released.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)4140));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL);
        var L_3BCD64 = ctx->GetU64(2) == ctx->GetU64(0);
        var checkUpperBound = true;
        if (L_3BCD64)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (ulong)16));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)4136));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
            var L_3BCD8C = ctx->GetU64(2) == ctx->GetU64(0);
            if (L_3BCD8C)
            {
                checkUpperBound = false;
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (ulong)4140, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (ulong)16));
            }
        }
        var releaseNode = true;
        if (checkUpperBound)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)4136));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
            var L_3BCDB4 = ctx->GetU64(2) != ctx->GetU64(0);
            releaseNode = !L_3BCDB4;
        }
        if (releaseNode)
        {
            // The parent index at node offset 24 becomes a parent address in the same way as a
            // child index.
            ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + (ulong)24));
            var L_3BCE0C = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 72);
            if (!(L_3BCE0C))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)4104));
                var v0 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)v0;
                ctx->HI = (ulong)(int)(v0 >> 32);
                ctx->SetS32(2, (int)v0);
                ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(2));
            }
            else
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // The byte at node offset 70 is the node's bit number in the parent. The shift builds
            // 1 << bit and the nor inverts it, so bit 5 gives a mask that clears only bit 5 of the
            // parent's mask.
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + (ulong)70));
            ctx->SetS32(2, 1);
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + (ulong)58));
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(4) & 31));
            ctx->SetS32(7, 3);
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + (ulong)58, (ushort)ctx->GetU32(3));
            // The parent's child slot for that bit, at parent + 26 + 2 * bit, is zeroed. Then the
            // node's offset-20 value is added into the parent's.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + (ulong)70));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + (ulong)26, (ushort)ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (ulong)20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (ulong)20));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (ulong)20, ctx->GetU32(3));

            bool moreValues;
            do
            {
                // Register 7 counts from 3 down to -1. Four consecutive floats at node offsets 0,
                // 4, 8 and 12 are therefore added into the matching parent floats through
                // Ps2Float.Add.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(7, ctx->GetS32(7) + -1);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                moreValues = ctx->GetS64(7) >= 0L;
                ctx->SetS32(5, ctx->GetS32(5) + 4);
            } while (moreValues);

            // The counter at manager offset 4112 drops by one for each released node.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)4112));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            var nodeIsNull = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (ulong)4112, ctx->GetU32(2));
            if (!nodeIsNull)
            {
                // The node's byte offset from the table base is multiplied by the constant,
                // keeping the low 32 bits, then shifted right by 3 and cut to 16 bits. An offset
                // of 144 gives 16 and then index 2, which matches 2 * 72.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)4104));
                ctx->SetS32(3, 0x38E30000);
                ctx->SetU64(3, ctx->GetU64(3) | 0x8E39UL);
                ctx->SetS32(2, ctx->GetS32(19) - ctx->GetS32(2));
                var indexProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)indexProduct;
                ctx->HI = (ulong)(int)(indexProduct >> 32);
                ctx->SetS32(2, (int)indexProduct);
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetU64(2, ctx->GetU64(2) & 65535UL);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            var indexIsZero = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 72);
            // A nonzero index is pushed onto the list headed by the 16-bit value at manager offset
            // 4102. The old head goes into the first halfword of the node's entry, and the node's
            // index becomes the new head.
            if (!indexIsZero)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (ulong)4104));
                var slotProduct = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)slotProduct;
                ctx->HI = (ulong)(int)(slotProduct >> 32);
                ctx->SetS32(2, (int)slotProduct);
                ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (ulong)4102));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(4));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + (ulong)4102, (ushort)ctx->GetU32(5));
            }
        }
        // Restores the saved registers and the frame, then hands the saved return address to the
        // dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (ulong)80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (ulong)64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (ulong)48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (ulong)32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (ulong)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
