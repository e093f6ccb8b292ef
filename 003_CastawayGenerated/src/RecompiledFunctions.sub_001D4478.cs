// Auto-generated recompiled functions
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001D4478(CpuContext* ctx, byte* ram)
    {
        // 1918072 equals 0x1D4478, the address in this method's name. When CheckEntry returns true
        // the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(1918072, ctx, ram)) return;
        // Opens a 128-byte frame on register 29, the stack pointer. The 128-bit saves below use
        // offsets 16 to 112, and r31, the return address, goes at offset 0. All are restored from
        // the same slots at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(6) + (ulong)0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + (ulong)0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + (ulong)0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The header at r19 holds three pointers to 4-byte elements: start at +0, end at +4 and
        // limit at +8. r18 keeps the old end for both branches.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        // Free slots are (limit - end) >> 2, and growth is needed only when that count is below
        // the requested count, compared unsigned. Example: limit - end = 12 bytes gives 3 slots,
        // so a count of 4 takes the growth branch.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
        bool needsGrowth = !(ctx->GetU64(2) == (ulong)0);
        ctx->SetU64(21, ctx->GetU64(7) + (ulong)0);
        if (!needsGrowth)
        {
            bool isEmptyInsert = ctx->GetU64(17) == (ulong)0;
            ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(20));
            if (!isEmptyInsert)
            {
                // The fill value is read once into r21 here, so the moves below cannot change what
                // gets written.
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                ctx->SetS32(5, ctx->GetS32(2) >> 2);
                // Chooses the path: if count is less than the number of elements after the
                // position, the tail is split. Otherwise the new copies reach past the old end.
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(5) ? 1 : 0));
                bool countCoversTail = ctx->GetU64(2) == (ulong)0;
                ctx->SetU64(16, ctx->GetU64(18) + (ulong)0);
                if (!countCoversTail)
                {
                    // Example with 5 elements, position at index 2 and count 2: 3 elements follow,
                    // so this path runs, with r16 = 8 bytes and r17 = old end - 8.
                    ctx->SetS32(16, (int)ctx->GetU32(17) << 2);
                    ctx->SetU64(4, ctx->GetU64(18) + (ulong)0);
                    ctx->SetS32(17, ctx->GetS32(18) - ctx->GetS32(16));
                    ctx->SetU64(5, ctx->GetU64(17) + (ulong)0);
                    // Each r31 store before a call sets the address that the callee returns to
                    // through the dispatcher.
                    ctx->SetU64(31, 0x001D44F8u);
                    ctx->SetS32(6, ctx->GetS32(18) - ctx->GetS32(17));
                    // Copies the last count elements (old end - 8 up to old end) into the free
                    // slots starting at old end. a0 is the destination, a1 the source and a2 the
                    // byte length.
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    // r17 becomes the byte length from the position up to old end - count*4, which
                    // is 4 bytes (one element) in the example. End is advanced by count*4 before
                    // the next call.
                    ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(20));
                    ctx->SetS32(4, ctx->GetS32(18) - ctx->GetS32(17));
                    ctx->SetU64(6, ctx->GetU64(17) + (ulong)0);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                    ctx->SetU64(5, ctx->GetU64(20) + (ulong)0);
                    ctx->SetU64(31, 0x001D4518u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(3));
                    // Moves those elements up by count slots, so index 2 lands at index 4 in the
                    // example. The destination is a0, the source a1 and the length a2.
                    sub_0047C384(ctx, ram);
                    // Writes the value at every slot from the position up to position + count*4,
                    // stopping when r3 reaches that address. In the example, slots 2 and 3 get the
                    // value.
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(20));
                    bool fillEmpty = ctx->GetU64(20) == (ulong)ctx->GetU64(2);
                    ctx->SetU64(3, ctx->GetU64(20) + (ulong)0);
                    if (!fillEmpty)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(21));

                        while (true)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            if (ctx->GetU64(3) == (ulong)ctx->GetU64(2)) break;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(21));

                        }
                    }
                }
                else
                {
                    // Here count is at least the number of elements after the position, and r3 =
                    // count - after is how many copies go past the old end. Example: 5 elements,
                    // position at index 3 and count 4 give after = 2 and extra = 2.
                    ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(5));
                    ctx->SetU64(4, ctx->GetU64(18) + (ulong)0);
                    ctx->SetU64(3, ctx->GetU64(2) + (ulong)0);
                    ctx->SetS32(17, (int)ctx->GetU32(5) << 2);
                    bool noExtraFill = ctx->GetU64(3) == (ulong)0;
                    // r6 counts down from extra - 1, and the loop stops after the pass in which it
                    // was zero. This writes exactly extra values from old end onward, at indices 5
                    // and 6 in the example.
                    ctx->SetS32(6, ctx->GetS32(2) + -1);
                    if (!noExtraFill)
                    {
                        bool moreFill;
                        do
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(21));
                            ctx->SetU64(2, ctx->GetU64(6) + (ulong)0);
                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                            moreFill = !(ctx->GetU64(2) == (ulong)0);
                            ctx->SetS32(6, ctx->GetS32(6) + -1);
                        } while (moreFill);
                    }
                    // End advances by extra*4. The elements from the position to old end are then
                    // copied to start at that new end (indices 3..4 to 7..8), and end advances
                    // again by after*4, to index 9.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetU64(5, ctx->GetU64(20) + (ulong)0);
                    ctx->SetS32(6, ctx->GetS32(16) - ctx->GetS32(20));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(4, ctx->GetU64(2) + (ulong)0);
                    ctx->SetU64(31, 0x001D4598u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetU64(4, ctx->GetU64(20) + (ulong)0);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    bool tailEmpty = ctx->GetU64(20) == (ulong)ctx->GetU64(16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(3));
                    // The original slots from the position to old end (indices 3 and 4) receive
                    // the value. When the position equals old end there is nothing to fill.
                    if (!tailEmpty)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(21));

                        while (true)
                        {
                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                            if (ctx->GetU64(4) == (ulong)ctx->GetU64(16)) break;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(21));

                        }
                    }
                }
            }
        }
        else
        {
            // r2 becomes the current element count, (end - start) >> 2. r5 is twice that and r6 is
            // size + count.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(17));
            // The base capacity is 1 for an empty sequence, otherwise double the size.
            if (ctx->GetU64(2) != (ulong)0)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }

            // The new capacity is the larger of that base and size + count. Example: size 3 and
            // count 5 give max(6, 8) = 8 elements, or 32 bytes.
            ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetU64(2, ctx->GetU64(4) + (ulong)0);
            if (ctx->GetU64(3) == (ulong)0)
            {
                ctx->SetU64(2, ctx->GetU64(6) + (ulong)0);
            }

            bool noCapacity = ctx->GetU64(2) == (ulong)0;
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            if (!noCapacity)
            {
                // Passes capacity*4 bytes to sub_003C0748, together with the two constants formed
                // here in r5 and r8, zero in r6 and r7, and 209 in r9. The returned r2 becomes the
                // new start in r18, and r22 keeps the byte size for the new limit.
                ctx->SetS32(5, 0x004B0000);
                ctx->SetS32(8, 0x004B0000);
                ctx->SetS32(5, ctx->GetS32(5) + 19088);
                ctx->SetS32(8, ctx->GetS32(8) + 19096);
                ctx->SetU64(4, ctx->GetU64(2) + (ulong)0);
                ctx->SetU64(6, ctx->GetU64(0) + (ulong)0);
                ctx->SetU64(7, ctx->GetU64(0) + (ulong)0);
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x001D4628u);
                ctx->SetU64(22, ctx->GetU64(2) + (ulong)0);
                sub_003C0748(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + (ulong)0);
            }
            else
            {
                // With zero capacity no call is made, and both the new start and the byte size
                // stay zero.
                ctx->SetU64(18, ctx->GetU64(0) + (ulong)0);
                ctx->SetU64(22, ctx->GetU64(0) + (ulong)0);
            }
            // Copies the prefix, from the old start up to the position, into the new buffer. r16 =
            // position - start in bytes.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(4, ctx->GetU64(18) + (ulong)0);
            ctx->SetS32(16, ctx->GetS32(20) - ctx->GetS32(5));
            ctx->SetU64(31, 0x001D464Cu);
            ctx->SetU64(6, ctx->GetU64(16) + (ulong)0);
            sub_00463750(ctx, ram);
            // The write cursor is r2, as left by sub_00463750, plus the prefix length.
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            // Writes count copies of the value read through r21 at the cursor, using the same
            // count-down loop as above. r4 then moves past them by count*4.
            ctx->SetS32(6, (int)ctx->GetU32(17) << 2);
            ctx->SetU64(5, ctx->GetU64(4) + (ulong)0);
            bool noCount = ctx->GetU64(17) == (ulong)0;
            ctx->SetS32(3, ctx->GetS32(17) + -1);
            if (!noCount)
            {
                bool moreFill;
                do
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                    ctx->SetU64(2, ctx->GetU64(3) + (ulong)0);
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                    moreFill = !(ctx->GetU64(2) == (ulong)0);
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                } while (moreFill);
            }
            // Copies the suffix, from the position to old end, after the filled copies. The new
            // end in r16 is r2 after that call plus the suffix length.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
            ctx->SetU64(5, ctx->GetU64(20) + (ulong)0);
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(20));
            ctx->SetU64(31, 0x001D4698u);
            ctx->SetU64(6, ctx->GetU64(16) + (ulong)0);
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            // The pass from old start + 4 while below old end only advances r3 and writes no
            // memory. Either way, r4 ends up holding the old start for the check below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == (ulong)0)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);

                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == (ulong)0) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);

                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }

            // A nonzero old start is passed to sub_003C0540 in r4. r2 is recomputed after the call
            // because the limit (new start + capacity bytes) is stored from it below.
            bool noOldBuffer = ctx->GetU64(4) == (ulong)0;
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(22));
            if (!noOldBuffer)
            {
                ctx->SetU64(31, 0x001D46E4u);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(22));
            }

            // The header is rewritten only after the old buffer has been handled: end at +4, limit
            // at +8 and start at +0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(18));
        }
        // Restores every saved register from its slot, pops the 128-byte frame and returns through
        // the dispatcher to the address in r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
