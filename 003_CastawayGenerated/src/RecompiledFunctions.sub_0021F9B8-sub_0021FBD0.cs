/*
 * Two routines act on the register state in ctx and the guest memory in ram, and keep their stack
 * frames in ram through Ps2Memory. sub_0021F9B8 takes the structure pointed to by register 4 and
 * passes its sub-block at offset 1820 to sub_00256080, then resets that sub-block's fields. It
 * then walks a 256-slot table at offset 84, following each slot's chain through the word at offset
 * 212. For every entry it calls sub_001DA510 and dispatches through the objects at offsets 60 and
 * 148, then clears those fields. sub_0021FBD0 takes three arguments in registers 4 to 6, calls
 * sub_001B7348, and uses the state word at offset 12 of its second argument to choose between
 * indirect calls and a pair of sub_003DFCD0 calls. Both routines start with
 * RuntimeDispatcher.CheckEntry, save registers 16 to 18 and 31 below register 29, and finish by
 * restoring them and passing the saved return address to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static System.Runtime.Intrinsics.Vector128;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The structure address arrives in register 4 and is kept in register 17. The frame above
    /// register 29 holds the 12-byte current cursor {table base, slot index, current entry} at +0,
    /// a comparison copy at +16, the first-scan cursor at +32 and the end cursor at +48.
    /// </summary>
    public static unsafe void sub_0021F9B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so no
        // registers are saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x21F9B8, ctx, ram)) return;
        // Reserves a 128-byte frame, and every saved value below sits at an offset from this new
        // register 29. The epilogue adds the same 128 back, so the two amounts must change
        // together.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        // Adding register 0, which reads as zero, is a plain copy. Register 17 keeps the incoming
        // pointer across the calls below.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));
        // Register 16 points at the sub-block at offset 1820. The call gets it in register 4 and
        // the old word at its offset 12 in register 5, which is read before that word is cleared
        // below.
        ctx->SetS32(16, unchecked(ctx->GetS32(17) + 1820));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetU64(31));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // The fixed value loaded into register 31 before each call is the return address for that
        // call, so it must stay paired with its call site.
        ctx->SetU64(31, 2226656UL);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u))));
        sub_00256080(ctx, ram);
        // 1824 is 1820 + 4, so the words at offsets 4 and 8 of the sub-block both end up holding
        // the address of the sub-block's own offset-4 field. Offsets 12 and 20 and the byte at 16
        // are zeroed.
        ctx->SetS32(2, unchecked(ctx->GetS32(17) + 1824));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 20u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetU32(2));
        ctx->SetS32(3, unchecked(ctx->GetS32(17) + 84));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(2));
        // Register 18 points at the end cursor at frame +48, and its +4 field later receives the
        // end index.
        ctx->SetS32(18, unchecked(ctx->GetS32(29) + 48));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16) + 16u), unchecked((byte)ctx->GetU32(0)));
        // Starts the first-slot scan. Frame +32 holds the table base (structure + 84), +36 holds
        // the slot index starting at 0, and +40 holds the found entry, which defaults to 0. The
        // current cursor's +4 and +8 are zeroed too.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetU32(3));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 84u))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 40u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 36u), ctx->GetU32(0));
        // Stops at the first non-zero slot among 256 words. Example: if slots 0 and 1 are 0 and
        // slot 2 is not, the index ends at 2 and +40 holds slot 2's word. If every slot is 0 the
        // index ends at 256 and +40 stays 0, which equals the end cursor, so no entry is visited.
        while (true)
        {
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 40u), ctx->GetU32(2));
                break;
            }

            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 36u))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
            // The index is shifted left by 2 because slots are 4-byte words, so slot n is read
            // from base + 4n.
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) << 2)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 36u), ctx->GetU32(2));
            // The limit check runs after the new index is stored, so an exhausted scan leaves 256
            // in +36.
            ctx->SetU64(2, (ctx->GetS64(2) < (long)(256L) ? 1UL : 0UL));
            bool exhausted = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u))));
            if (exhausted)
            {
                break;
            }

            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))));
        }

        // Each Left/Right pair at offsets +7 and +0 moves the eight bytes that start at the lower
        // address. Together with the word moves, they copy the 12-byte cursor from +32 to +16 and
        // then to +0, where the walk keeps it.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 39u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 32u));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 40u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 24u), ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(29) + 23u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(29) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 24u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(29) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(2));
        // From here register 17 holds the table base itself, which the end cursor stores as its
        // base field.
        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 84));

        // The first pass only compares the starting cursor with the end cursor. Later passes
        // process the entry in register 16 and then advance the cursor.
        bool scanNext = false;
        while (true)
        {
            bool skipReset = false;
            if (scanNext)
            {
                ctx->SetU64(31, 2226832UL);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_001DA510(ctx, ram);
                // A non-zero word at entry+60 is used as an object whose first word points to a
                // table. That table's signed halfword at +24 is added to the object address to
                // form register 4, and its word at +28 is the call target; the field is cleared
                // afterwards. Example: an adjustment of -8 on an object at 1000 passes 992.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 60u))));
                if ((ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 148u))));
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5)))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u))));
                    uint firstTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2226864UL);
                    ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 60u), ctx->GetU32(0));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 148u))));
                }

                // The same dispatch is repeated for the word at entry+148. It is read after the
                // first call and cleared after its own call.
                bool noSecondHandle = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u))));
                if (!noSecondHandle)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5)))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u))));
                    uint secondTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2226900UL);
                    ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 148u), ctx->GetU32(0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u))));
                }

                // Register 4 points at the current cursor (frame +0), so the slot scan below reads
                // and updates its base, index and entry fields.
                bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                if (!noEntry)
                {
                    // The word at entry+212 links to the next entry in the same slot and becomes
                    // the current entry. When it is 0 the slot index is increased so scanning
                    // resumes at the following slot. When it is non-zero the slot scan is skipped.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 212u))));
                    bool hasNext = ctx->GetU64(2) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(2));
                    if (!hasNext)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u))));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetU32(2));
                    }

                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u))));
                    bool stillHasNext = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 256);
                    skipReset = stillHasNext;
                }

                if (!skipReset)
                {
                    // Resumes scanning from the cursor's index. An index of 256 or more skips the
                    // scan and leaves the entry field as it is.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4u))));
                    ctx->SetU64(2, (ctx->GetS64(3) < (long)(256L) ? 1UL : 0UL));
                    bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                    if (inRange)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4)))));
                        // The first non-zero slot goes into the cursor's entry field. If slots run
                        // out, the index stops at 256 with the entry 0, matching the end cursor.
                        while (true)
                        {
                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))));
                            if ((ctx->GetU64(2) != ctx->GetU64(0)))
                            {
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 8u), ctx->GetU32(2));
                                break;
                            }

                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4u))));
                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) << 2)));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4u), ctx->GetU32(2));
                            ctx->SetU64(2, (ctx->GetS64(2) < (long)(256L) ? 1UL : 0UL));
                            bool slotsExhausted = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 256);
                            if (slotsExhausted)
                            {
                                skipReset = true;
                                break;
                            }

                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4)))));
                        }
                    }
                }
            }

            // Register 2 must hold 256 here on every path, because it is stored below as the end
            // cursor's index.
            if (!skipReset)
            {
                ctx->SetS32(2, 256);
            }

            // Rebuilds the end cursor {table base, 256, 0} at +48 on each pass and copies it to
            // +16 for the comparison.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 52u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 56u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 4u), ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked(ctx->GetU32(29) + 55u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked(ctx->GetU32(29) + 48u));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked(ctx->GetU32(29) + 23u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked(ctx->GetU32(29) + 16u));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 24u), ctx->GetU32(6));
            // The walk continues unless index, entry and base all match the end cursor. Example:
            // index 256, entry 0 and the same base give register 2 = 0 and stop the loop, while
            // index 37 gives register 2 = 1 and another pass.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 20u))));
            bool countDiffers = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!countDiffers)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 24u))));
                bool entryDiffers = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1UL));
                if (!entryDiffers)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u))));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) ^ ctx->GetU64(3)));
                    // Register 4 becomes 1 only when the two base words are equal (their XOR is
                    // below 1), and register 2 is its inverse.
                    ctx->SetU64(4, (ctx->GetU64(2) < 1UL ? 1UL : 0UL));
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1UL));
                }
            }
            else
            {
                ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ 1UL));
            }

            bool more = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 16 is loaded with the cursor's entry before the exit test, so the next pass
            // works on that entry.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u))));
            if (!more)
            {
                break;
            }

            scanNext = true;
        }

        // Restores registers 16 to 18 and the return address from the offsets they were saved to,
        // releases the 128-byte frame and passes control to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The register 4 argument is kept in 18, register 5 in 17 and register 6 in 16. The word at
    /// offset 12 of the register-5 argument selects the path: 0, 1 or 2, or any other value, which
    /// skips everything after the first call.
    /// </summary>
    public static unsafe void sub_0021FBD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x21FBD0, ctx, ram)) return;
        // Sets up a 64-byte frame, with registers 16, 17 and 18 saved at +48, +32 and +16 and the
        // return address at +0.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // sub_001B7348 gets the second argument, the first argument and 1 in registers 4 to 6. Its
        // result is not read, because register 2 is overwritten from the state word right after.
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 2227200UL);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
        bool hasState = ctx->GetU64(3) != ctx->GetU64(0);
        // State XOR 1 is zero only when the state is 1, and the else branch relies on this.
        ctx->SetU64(2, unchecked(ctx->GetU64(3) ^ 1UL));
        bool restoreOnly = false;
        if (!hasState)
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 2227224UL);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // With state 0, sub_00143D48 is called with the second and third arguments. Only a
            // result of exactly -275 leads to the indirect call.
            sub_00143D48(ctx, ram);
            ctx->SetS32(3, -275);
            if ((ctx->GetU64(2) != ctx->GetU64(3)))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
            }
            else
            {
                // The target comes from the object held in the first argument's offset-4 word. Its
                // word at +816 points to a table whose signed halfword at +32 adjusts the object
                // address into register 4 and whose word at +36 is the target. Registers 5 and 6
                // get the second and third arguments, and register 7 gets 0 here and 1 in the
                // state 1 or 2 branch.
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u))));
                ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 816u))));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 32u))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 36u))));
                uint firstTarget = ctx->GetU32(3);
                ctx->SetU64(31, 2227272UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
            }
        }
        else
        {
            bool isOne = ctx->GetU64(2) == ctx->GetU64(0);
            // XOR with 2 is zero only when the state is 2. Any state other than 1 or 2 restores
            // register 16 and goes straight to the epilogue.
            ctx->SetU64(2, unchecked(ctx->GetU64(3) ^ 2UL));
            if (!isOne && (ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                restoreOnly = true;
            }
            else
            {
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u))));
                ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(7, 1);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 816u))));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 32u))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 36u))));
                uint secondTarget = ctx->GetU32(3);
                ctx->SetU64(31, 2227332UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
            }
        }

        if (!restoreOnly)
        {
            // Register 2 holds the state word re-read after the calls above, and the lookup below
            // runs only when it is 0. Register 16 is restored first and then reused, which is why
            // each exit of this block restores it again.
            bool stateSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            if (!stateSet)
            {
                // Register 4 is a fixed address built from two constants, and register 5 is the
                // word at offset 0 of the first argument. A 0 result from sub_0034A958 ends the
                // routine.
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)))));
                ctx->SetU64(31, 2227360UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 19760));
                sub_0034A958(ctx, ram);
                ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                if ((ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                }
                else
                {
                    // Each sub_003DFCD0 call gets 32 in register 6. Register 4 is the first
                    // argument's offset-4 word P for the first call and P + 64 for the second.
                    // Register 5 is the word pointed to by the result's field at +16 or +20, or 0
                    // when that field is 0. Example: with P at 4000 the calls use 4000 and 4064.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u))));
                    bool noFirstSize = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noFirstSize)
                    {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2)))));
                    }

                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u))));
                    ctx->SetU64(31, 2227400UL);
                    ctx->SetS32(6, 32);
                    sub_003DFCD0(ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u))));
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 20u))));
                    bool noSecondSize = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked(ctx->GetS32(2) + 64));
                    if (!noSecondSize)
                    {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
                    }

                    ctx->SetU64(31, 2227432UL);
                    ctx->SetS32(6, 32);
                    sub_003DFCD0(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                }
            }
        }

        // Restores registers 17 and 18 and the return address (register 16 was restored on each
        // path above), releases the frame and passes control to RuntimeDispatcher.OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
