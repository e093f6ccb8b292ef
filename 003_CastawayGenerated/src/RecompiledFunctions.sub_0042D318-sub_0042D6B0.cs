/*
 * Keeps linked records for an owner structure held in emulated PS2 memory. Each method reads its
 * arguments from registers 4 to 6 of the CpuContext and returns through RuntimeDispatcher.OnReturn
 * with register 31. sub_0042D400 takes the record in register 5 off one of two owner lists and
 * runs optional callbacks. It then calls sub_0042D318 twice to fold in the records linked at its
 * offsets 0x18 and 0x1C, sets bit 0 of its first word, pushes it on the owner list at 0x40 and
 * ends with sub_0042D578. The methods share state only through ram and the context registers, so
 * each call needs registers 4, 5, 6 and 31 loaded first.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Folds the record in register 6 into the record in register 5, with register 4 as the owner.
    /// Memory is touched only when register 6 is nonzero and bit 0 of its first word is set. The
    /// fold keeps the smaller offset 0x4 word, adds the offset 0x8 words and unlinks register 6's
    /// record from the owner lists at 0x30 and 0x40. It then pushes that record on a list whose
    /// head word is at 0x590000 + 0x6E78.
    /// </summary>
    public static void sub_0042D318(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the OnReturn call at
        // the end.
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0x42D318), ctx, ram)) return;
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(2, ctx->GetU64(2) & unchecked((ulong)1));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4U));
                // Unsigned comparison of the 64-bit register values; for example 0x20 from
                // register 6's record against 0x40 from register 5's gives 1, so 0x20 is stored.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4U, ctx->GetU32(3));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8U));
                // Example: 0x100 at register 5's offset 0x8 plus 0x80 from register 6's record
                // stores 0x180.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8U, ctx->GetU32(2));
                // Unlinks register 6's record from the list headed at owner offset 0x30, where a
                // record's offset 0x18 word is its previous link and 0x1C its next link. A head
                // record is replaced by its next record; otherwise the previous record's next link
                // skips it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x30U));
                bool bc1 = ctx->GetU64(3) == ctx->GetU64(6);
                // Register 7 keeps the list base so the tail word at base + 0x4 can be fixed next.
                ctx->SetS32(7, ctx->GetS32(4) + 0x30);
                if (bc1)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x1CU));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x30U, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x18U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x1CU));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x1CU, ctx->GetU32(2));
                }
                // If the record is the tail, the tail becomes its previous record; otherwise the
                // next record's previous link skips it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4U));
                if (ctx->GetU64(2) != ctx->GetU64(6))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x1CU));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x18U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x18U, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x18U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4U, ctx->GetU32(2));
                }
                // Same unlink on the list headed at owner offset 0x40, whose record links are 0x20
                // (previous) and 0x24 (next), with the tail at 0x44.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x40U));
                bool bc2 = ctx->GetU64(2) == ctx->GetU64(6);
                ctx->SetS32(5, ctx->GetS32(4) + 0x40);
                if (bc2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x24U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x40U, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x20U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x24U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x24U, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4U));
                if (ctx->GetU64(2) != ctx->GetU64(6))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x24U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x20U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x20U, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x20U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4U, ctx->GetU32(2));
                }
                // Clears the record's first word; the branch below then stores the old head of the
                // list at 0x590000 + 0x6E78 in that word and makes the record the new head.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
                bool bc3 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, unchecked((int)0x590000));
                if (!bc3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6E78U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x6E78U, ctx->GetU32(6));
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Removes the record in register 5 from the owner's lists and reinserts it as a marked record,
    /// with register 4 as the owner. Register 6 is passed to the first table call and on to
    /// sub_0042D578. Nothing changes when register 5 is zero.
    /// </summary>
    public static void sub_0042D400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0x42D400), ctx, ram)) return;
        // Reserves 0x40 bytes of stack: with register 29 at 0x1000 it becomes 0xFC0. Registers 16,
        // 17 and 18 are saved at 0xFF0, 0xFE0 and 0xFD0 and register 31 at 0xFC0, and all are
        // restored before the stack pointer moves back.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(17));
        // Registers 16, 17 and 18 keep the record, owner and third argument across the calls
        // below, since registers 4 to 6 are reloaded for each call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool bc1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!bc1)
        {
            // With register 6 nonzero, a function is called through a table whose address is the
            // owner's first word. The signed halfword at table offset 0x10 is added to the owner
            // address to form the first argument, and the word at 0x14 is the target.
            if (ctx->GetU64(18) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xCU));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // The low 32 bits of register 5 become 0xFFFFFFFF: 0xFFFF0000 or 0xFFFF.
                ctx->SetS32(5, unchecked((int)0xFFFF0000));
                ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)0xFFFF));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14U));
                uint jt1 = ctx->GetU32(2);
                // Called code returns via OnReturn with register 31, so it is loaded with the
                // address following the call.
                ctx->SetU64(31, unchecked((ulong)0x42D448));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jt1, ctx, ram);
                // The word at record offset 0xC chooses the list: zero means the list headed at
                // owner offset 0x38, nonzero the list at 0x48, in which case that word is also
                // cleared.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xCU));
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x38U));
                bool bc2 = ctx->GetU64(2) == ctx->GetU64(16);
                // Register 4 holds the chosen list base so the shared tail fix-up below adjusts
                // base + 0x4 for whichever list was used.
                ctx->SetS32(4, ctx->GetS32(17) + 0x38);
                if (bc2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x38U, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x24U, ctx->GetU32(2));
                }
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xCU, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x48U));
                bool bc3 = ctx->GetU64(2) == ctx->GetU64(16);
                ctx->SetS32(4, ctx->GetS32(17) + 0x48);
                if (bc3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x48U, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x24U, ctx->GetU32(2));
                }
            }
            // If the record is the tail, the tail becomes its previous record (offset 0x20);
            // otherwise the next record's previous link skips it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4U));
            if (ctx->GetU64(2) == ctx->GetU64(16))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x4U, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x20U, ctx->GetU32(2));
            }
            // A nonzero word at record offset 0x10 is called with the word at 0x14 as argument;
            // register 6 is read from offset 0x18 only after that call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10U));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18U));
            }
            else
            {
                uint jt2 = ctx->GetU32(2);
                ctx->SetU64(31, unchecked((ulong)0x42D4E4));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x14U));
                RuntimeDispatcher.CallIndirect(jt2, ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18U));
            }
            // Folds in the records linked at offsets 0x18 and 0x1C; each merges only if its own
            // bit 0 is set, so the offset 0x8 word read below already includes their amounts.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((ulong)0x42D4F4));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0042D318(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1CU));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((ulong)0x42D504));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0042D318(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8U));
            // Sets bit 0 of the record's first word; sub_0042D318 tests this bit before folding a
            // record in.
            ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            // Keeps the larger value at owner offset 0x50: with 0x40 stored and 0x180 in the
            // record, 0x180 is written.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x50U));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x50U, ctx->GetU32(4));
            }
            // Pushes the record on the front of the list at owner offset 0x40. Its next link takes
            // the old head, and the old head's previous link points back to it; if the list was
            // empty, the tail at 0x44 is set to it instead.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x40U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x24U, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x40U));
            bool bc4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(17) + 0x40);
            if (!bc4)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x20U, ctx->GetU32(16));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4U, ctx->GetU32(16));
            }
            // The new head has no previous record, so its offset 0x20 link is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20U, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((ulong)0x42D55C));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0042D578(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Checks the record in register 5 against the limit word at owner offset 0x2C, with register 4
    /// as the owner. When register 6 is nonzero, the owner's table call at offsets 0x18 and 0x1C
    /// runs in every path. Only when the limit is nonzero and reached are the three calls on owner
    /// + 0x18 made as well.
    /// </summary>
    public static void sub_0042D578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0x42D578), ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2CU));
        bool bc1 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 8 marks the limit as reached; starting at 1 means a record whose own offset 0x8
        // word already meets the limit counts without walking any neighbours.
        ctx->SetS32(8, unchecked((int)0x00000001));
        if (!bc1)
        {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2CU));
            ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(2) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Adds each neighbour's offset 0x8 word to the total in register 7, walking links
                // at 0x18 and then at 0x1C. A walk stops at a zero link or at a record with a
                // nonzero offset 0xC word, and both stop once the total is no longer below the
                // limit. Example: limit 0x100, record 0x60, neighbours 0x50 and 0x40 give 0xB0,
                // then 0xF0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x18U));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                while (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xCU));
                    if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2CU));
                    ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(3));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(8, unchecked((int)0x00000001));
                        break;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x18U));
                }
                // The 0x1C-side walk runs only if the 0x18-side walk did not reach the limit.
                if (ctx->GetU64(8) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x1CU));
                    while (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xCU));
                        if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8U));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2CU));
                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(3));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(8, unchecked((int)0x00000001));
                            break;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x1CU));
                    }
                }
            }
        }
        if (!bc1 && ctx->GetU64(8) != ctx->GetU64(0))
        {
            bool bc2 = ctx->GetU64(6) == ctx->GetU64(0);
            // Register 17 holds owner + 0x18, the argument for the three calls that follow.
            ctx->SetS32(17, ctx->GetS32(16) + 0x18);
            if (!bc2)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1CU));
                uint jt3 = ctx->GetU32(2);
                ctx->SetU64(31, unchecked((ulong)0x42D64C));
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jt3, ctx, ram);
                ctx->SetS32(17, ctx->GetS32(16) + 0x18);
            }
            ctx->SetU64(31, unchecked((ulong)0x42D658));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003E2080(ctx, ram);
            // sub_003E1F98 runs only if the first result is below the second under a signed 64-bit
            // comparison; results 2 and 5 lead to the call, 5 and 2 do not.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((ulong)0x42D664));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003E2090(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
            bool bc3 = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 16 is reloaded here since the comparison result is no longer needed; the
            // branch reloads it again after its call.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
            if (!bc3)
            {
                ctx->SetU64(31, unchecked((ulong)0x42D678));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003E1F98(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
            }
        }
        else if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            // With the limit zero or not reached and register 6 zero, nothing is called.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        }
        else
        {
            // With the limit zero or not reached and register 6 nonzero, only the table call is
            // made.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1CU));
            uint jt4 = ctx->GetU32(2);
            ctx->SetU64(31, unchecked((ulong)0x42D69C));
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jt4, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves the stack pointer up by 0x30 and continues in sub_0042D6B8 without calling OnReturn,
    /// leaving the return to that function.
    /// </summary>
    public static void sub_0042D6B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0x42D6B0), ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked(0x30)));
        sub_0042D6B8(ctx, ram);
    }

}
