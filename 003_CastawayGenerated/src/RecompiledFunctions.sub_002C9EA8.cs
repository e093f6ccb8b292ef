/*
 * Rebuilds the pointer array held by the object passed in register 4. It gathers candidate words
 * into a stack buffer and counts those that sub_002E2C80 accepts. It then calls each old element's
 * table entry and releases the old block through sub_003C0540. Next it takes a new block with a
 * 16-byte header holding the element count, zeroes it, and fills it first from the list returned
 * at stack offset 1512, then with one object per accepted candidate. Finally it passes the array
 * and its count to sub_0047D228. Registers follow the MIPS convention: 4 to 7 carry arguments, 2
 * the result, 29 the stack pointer and 31 the return address, which is set before each call so the
 * dispatcher can resume at the right place.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002C9EA8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry address, the body is skipped and no frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x002C9EA8u, ctx, ram)) return;
        // Reserves a 1648-byte frame: the candidate buffer starts at offset 0, offsets 1504 to
        // 1519 hold four out-words for the calls below, and 1520 upward holds the saved return
        // address and callee-saved registers, which are restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -1648);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1584u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1536u, ctx->GetVec(22));
        // Keeps the object in register 19 and the second argument in register 22 for the whole
        // body; adding register 0 is a plain copy, since the code treats that register as zero.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 1504);
        ctx->SetS32(5, ctx->GetS32(29) + 1508);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1600u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1552u, ctx->GetVec(21));
        // Both out-words start at zero, so the later nonzero checks before sub_003C0540 see zero
        // unless a call filled them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1504u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1508u, ctx->GetU32(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1632u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1616u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1568u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1520u, ctx->GetU64(31));
        ctx->SetU64(31, 0x002C9EECu);
        // Register 18 starts the count of candidates accepted in the first pass.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002E8FD8(ctx, ram);
        // The two words filled by sub_002E8FD8 become arguments 6 and 7 of sub_002DBB78, whose
        // outputs land at offsets 1512 and 1516; register 8 carries the second original argument.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1504u));
        ctx->SetS32(4, ctx->GetS32(29) + 1512);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508u));
        ctx->SetS32(5, ctx->GetS32(29) + 1516);
        ctx->SetU64(31, 0x002C9F04u);
        ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
        sub_002DBB78(ctx, ram);
        ctx->SetU64(31, 0x002C9F0Cu);
        sub_0024F688(ctx, ram);
        // Register 2 from sub_0024F688 points at a count word; register 21 keeps that count, and
        // sub_0024F7A0 receives the pointer, the stack buffer and the count.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002C9F20u);
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        sub_0024F7A0(ctx, ram);
        // First pass: each nonzero word goes to sub_002E2C80 with the object and the second
        // argument, and register 18 rises only on a nonzero result. Zero words are skipped but
        // still use up an iteration. A count of 0 or less skips the pass. Example: words 5, 0, 9
        // with results 1 and 0 leave register 18 at 1.
        bool loc_002C9F18_le = ctx->GetS64(21) <= 0L;
        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
        if (!loc_002C9F18_le)
        {
            ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
            bool loc_002C9F78_ne;
            do
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                bool loc_002C9F34_eq = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!loc_002C9F34_eq)
                {
                    ctx->SetU64(31, 0x002C9F44u);
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_002E2C80(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(18) + 1);
                    bool loc_002C9F50_eq = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!loc_002C9F50_eq)
                    {
                        ctx->SetU64(18, ctx->GetU64(3));
                    }
                }
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                loc_002C9F78_ne = !(ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (loc_002C9F78_ne);
        }
        // The old array pointer sits at offset 0 of the object. Register 2 is preloaded with the
        // offset-1516 count for the case where no old array exists.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        bool loc_002C9F8C_eq = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1516u));
        if (!loc_002C9F8C_eq)
        {
            // The element count lives 16 bytes before the array. Register 16 becomes one past the
            // last element: a count of 3 at 0x1000 gives 0x100C, and the walk starts at 0x1008.
            // Equal pointers mean an empty array, so the walk is skipped.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967280u));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
            bool loc_002C9FAC_eq = ctx->GetU64(4) == ctx->GetU64(16);
            ctx->SetS32(16, ctx->GetS32(16) + -4);
            if (!loc_002C9FAC_eq)
            {
                bool loc_002CA008_ne;
                do
                {
                    // Walks backward. For each nonzero element, its word at +4 points to a table:
                    // the 16-bit value at byte 8 of that table is added to the element pointer,
                    // and the function at byte 12 is called with 3 in register 5. The array start
                    // is re-read each round, and the loop ends after the element at the start.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    bool loc_002C9FCC_eq = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!loc_002C9FCC_eq)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint loc_002C9FEC = ctx->GetU32(3);
                        ctx->SetU64(31, 0x002C9F98u);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(loc_002C9FEC, ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    loc_002CA008_ne = !(ctx->GetU64(4) == ctx->GetU64(16));
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                } while (loc_002CA008_ne);
            }
            ctx->SetU64(31, 0x002C9FACu);
            // Steps back over the 16-byte header so sub_003C0540 gets the block start; register 2
            // is reloaded because the call can overwrite it.
            ctx->SetS32(4, ctx->GetS32(4) + -16);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1516u));
        }
        // The new size is the offset-1516 count plus the accepted candidates, for example 2 + 1 =
        // 3, and it is stored at offset 4 of the object.
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(18));
        bool loc_002CA030_ne = !(ctx->GetU64(16) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(16));
        if (!loc_002CA030_ne)
        {
            // With a size of 0 no array is built: nonzero out-words at 1512 and 1504 go to
            // sub_003C0540, the array pointer is cleared, and register 16 is restored here because
            // the shared epilogue does not restore it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1512u));
            bool loc_002CA048_eq = ctx->GetU64(4) == ctx->GetU64(0);
            if (!loc_002CA048_eq)
            {
                ctx->SetU64(31, 0x002C9FD0u);
                sub_003C0540(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1504u));
            bool loc_002CA060_eq = ctx->GetU64(4) == ctx->GetU64(0);
            if (!loc_002CA060_eq)
            {
                ctx->SetU64(31, 0x002C9FE4u);
                sub_003C0540(ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1632u));
        }
        else
        {
            // Requests size*4 + 16 bytes, so size 3 asks for 28. The count goes into the first
            // header word and the elements begin 16 bytes in, which is the layout the teardown
            // above reads.
            ctx->SetS32(4, (int)((ctx->GetU32(16) << 2)));
            ctx->SetU64(31, 0x002C9FF8u);
            ctx->SetS32(4, ctx->GetS32(4) + 16);
            sub_003C0418(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(2) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
            // Zeroes every slot: register 3 counts down from size-1 and the loop stops once it
            // reaches -1, so size 3 writes three words.
            ctx->SetS32(3, ctx->GetS32(16) + -1);
            bool loc_002CA0B8_eq = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            if (!loc_002CA0B8_eq)
            {
                ctx->SetS32(4, -1);
                bool loc_002CA0C0_ne;
                do
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    loc_002CA0C0_ne = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                } while (loc_002CA0C0_ne);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1512u));
            bool loc_002CA0D0_eq = ctx->GetU64(2) == ctx->GetU64(0);
            // The new element start is stored in the object before any slot is filled, because
            // both fill loops index from the pointer held there.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(5));
            if (!loc_002CA0D0_eq)
            {
                // Fills slots 0 up to the offset-1516 count (unsigned compare). Each slot gets a
                // result of sub_003C03B0 called with 12, set up by sub_002E9E48 and then by
                // sub_002E9E68 with what sub_001D9E90 returns for the matching word of the
                // offset-1512 list.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1516u));
                bool loc_002CA0E8_eq = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (!loc_002CA0E8_eq)
                {
                    ctx->SetS32(4, 12);
                    while (true)
                    {
                        ctx->SetU64(31, 0x002CA050u);
                        // Register 16 is the byte offset of the current index, taken before the
                        // index is bumped; it addresses both the source list word and the
                        // destination slot.
                        ctx->SetS32(16, (int)((ctx->GetU32(18) << 2)));
                        sub_003C03B0(ctx, ram);
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        ctx->SetU64(31, 0x002CA05Cu);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_002E9E48(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1512u));
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x002CA070u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        sub_001D9E90(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002CA07Cu);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002E9E68(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1516u));
                        ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(2) ? 1UL : 0UL);
                        bool loc_002CA180_eq = ctx->GetU64(2) == ctx->GetU64(0);
                        if (loc_002CA180_eq) break;
                        ctx->SetS32(4, 12);
                    }
                }
            }
            // Register 20 counts objects placed after the list slots, and register 18 counts the
            // candidates examined.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            bool loc_002CA18C_le = ctx->GetS64(21) <= 0L;
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (!loc_002CA18C_le)
            {
                // A zero first word skips this pass. Otherwise the pass stops at the first zero
                // word or once register 18 reaches the count in register 21, whereas the first
                // pass skipped zeros and kept going.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                bool loc_002CA198_eq = ctx->GetU64(2) == ctx->GetU64(0);
                if (!loc_002CA198_eq)
                {
                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    while (true)
                    {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002CA0C4u);
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_002E2C80(ctx, ram);
                        // The same sub_002E2C80 test as the first pass decides whether a candidate
                        // gets an object; rejected ones only advance the examined count.
                        bool loc_002CA1E0_eq = ctx->GetU64(2) == ctx->GetU64(0);
                        if (loc_002CA1E0_eq)
                        {
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                        }
                        else
                        {
                            ctx->SetU64(31, 0x002CA0D4u);
                            ctx->SetS32(4, 12);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 0x002CA0DCu);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_002EA180(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetU64(31, 0x002CA0ECu);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002EA1A8(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1516u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            // The destination slot is the offset-1516 count plus register 20: with
                            // 2 list slots, the first accepted candidate lands in slot 2, at byte
                            // offset 8.
                            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                            ctx->SetS32(2, (int)((ctx->GetU32(2) << 2)));
                            ctx->SetS32(20, ctx->GetS32(20) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                        }
                        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(21) ? 1UL : 0UL);
                        bool loc_002CA234_eq = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(17, ctx->GetS32(17) + 4);
                        if (loc_002CA234_eq) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        bool loc_002CA244_eq = ctx->GetU64(2) == ctx->GetU64(0);
                        if (loc_002CA244_eq) break;
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    }
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // Passes the array start, its size, element width 4, and 0x002E0000 + 11264 =
            // 0x002E2C00 in register 7 to sub_0047D228.
            ctx->SetS32(7, unchecked((int)0x002E0000u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(7, ctx->GetS32(7) + 11264);
            ctx->SetU64(31, 0x002CA13Cu);
            ctx->SetS32(6, 4);
            sub_0047D228(ctx, ram);
            // After that call, the out-words at 1512 and 1504 are released when nonzero, as on the
            // empty path.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1512u));
            bool loc_002CA2CC_eq = ctx->GetU64(4) == ctx->GetU64(0);
            if (!loc_002CA2CC_eq)
            {
                ctx->SetU64(31, 0x002CA150u);
                sub_003C0540(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1504u));
            bool loc_002CA2F8_eq = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 16 is restored from its slot before the check and again after sub_003C0540.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1632u));
            if (!loc_002CA2F8_eq)
            {
                ctx->SetU64(31, 0x002CA164u);
                sub_003C0540(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1632u));
            }
        }
        // Restores the callee-saved registers and the return address, releases the frame and hands
        // the return address to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1616u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1600u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1584u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1568u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1552u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1536u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1520u));
        ctx->SetS32(29, ctx->GetS32(29) + 1648);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
