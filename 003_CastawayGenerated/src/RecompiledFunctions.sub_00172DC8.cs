/*
 * Inserts one 60-byte element, copied from the address in slot 6, at the position in slot 5 of an
 * array whose header (address in slot 4) holds start, end and limit words at offsets 0, 4 and 8.
 * When end differs from limit, the elements from the position onward move up one slot in place and
 * the value is written at the position. Otherwise a block is obtained from sub_001249B0, and the
 * leading elements, the value and the trailing elements are copied into it in that order. The old
 * block then goes to sub_003C0540 and the header is rewritten. Slots 16–20 carry the header
 * address, position, value address, new block and new element count across both calls, and are
 * saved in a 96-byte stack frame and restored before control returns through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel only through the register slots in ctx and the emulated memory
    /// in ram; nothing is returned as a C# value.
    /// </summary>
    public static void sub_00172DC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns before building its frame, so no slot
        // or stack word has been touched and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(1519048U, ctx, ram)) return;
        // Slot 29 acts as the stack pointer; 96 bytes are reserved here and exactly 96 are given
        // back at the end, so any further saved value must fit inside this frame at an unused
        // offset.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // The five 128-bit saves at offsets 80 down to 16 keep slots 16–20 unchanged for the
        // caller, because the body reuses them as long-lived locals.
        Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        // The three arguments move to slots 16, 17 and 18 before slots 4, 5 and 6 are reused as
        // scratch; slot 4 is overwritten two lines below, so this copy must stay ahead of that
        // load.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
        // The return address in slot 31 is kept at offset 0 because both calls in the full branch
        // overwrite slot 31 with their own return points.
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Slot 4 now holds the end word and slot 2 the limit word; when they are equal there is no
        // spare slot, and the reallocating branch runs.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4U));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 8U));
        bool isFull = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull)
        {
            // Handles a value that lies inside the array itself: if its address is at or after the
            // position and below end, the shift moves it up one element, so the copy source must
            // follow it to value + 60.
            ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(17) ? 1UL : 0UL);
            bool valueBeforePos = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!valueBeforePos)
            {
                ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(4) ? 1UL : 0UL);
                // Example: with position 1060, end 1180 and the value at 1120, the value is not
                // below 1060 and is below 1180, so the source becomes 1180, where the shift leaves
                // the old contents of 1120. A value at 1000 or 1240 keeps its own address.
                ctx->SetS32(5, ctx->GetS32(18) + 60);
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(5, ctx->GetU64(18));
                }
            }
            // Copies the last element (end − 60 to end − 1) into the free slot at end. Each +7/+0
            // load or store pair moves one 8-byte span; seven spans cover bytes 0–55 and a 32-bit
            // word covers 56–59. Offsets such as 4294967243U wrap in 32-bit addition, so they act
            // as amounts below end (here −53).
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 4294967243U);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 4294967236U);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 4294967251U);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 4294967244U);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 4294967259U);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 4294967252U);
            LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 4294967267U);
            LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 4294967260U);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7U);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 15U);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 8U);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 23U);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 16U);
            StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 31U);
            StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 24U);
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 4294967275U);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 4294967268U);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 4294967283U);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 4294967276U);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 4294967291U);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 4294967284U);
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(4) + 4294967292U));
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 39U);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 32U);
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 47U);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 40U);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 55U);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 48U);
            Write32(ctx, ram, ctx->GetU32(4) + 56U, ctx->GetU32(7));
            // Slot 3 starts at end and slot 2 at end − 60, the element just duplicated. They step
            // down together, so each pass copies the element one slot lower into the slot above
            // it.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -60);
            // The do-while runs only when the position is below the last element, and it stops
            // once the source reaches the position. The position must therefore sit a whole number
            // of 60-byte steps below end. Moving downward keeps the overlapping upward copy from
            // overwriting elements not yet read.
            if (!(ctx->GetU64(2) == ctx->GetU64(17)))
            {
                do
                {
                    // Example: with position 1060 and old end 1180, slot 2 starts at 1120; the
                    // single pass copies 1060 to 1120 and exits with slot 2 equal to 1060.
                    ctx->SetS32(3, ctx->GetS32(3) + -60);
                    ctx->SetS32(2, ctx->GetS32(2) + -60);
                    LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7U);
                    LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15U);
                    LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8U);
                    LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 23U);
                    LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 16U);
                    LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 31U);
                    LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 24U);
                    StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7U);
                    StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                    StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 15U);
                    StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 8U);
                    StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 23U);
                    StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 16U);
                    StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 31U);
                    StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 24U);
                    LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 39U);
                    LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 32U);
                    LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 47U);
                    LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 40U);
                    LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 55U);
                    LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 48U);
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 56U));
                    StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 39U);
                    StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 32U);
                    StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 47U);
                    StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 40U);
                    StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 55U);
                    StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 48U);
                    Write32(ctx, ram, ctx->GetU32(3) + 56U, ctx->GetU32(7));
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(17)));
            }
            // Writes the value, read from slot 5 (the value address or its shifted copy), into the
            // slot at the position in slot 17 that the shift has vacated.
            LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7U);
            LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 15U);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 8U);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 23U);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 16U);
            LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 31U);
            LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 24U);
            StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 7U);
            StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17));
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 15U);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 8U);
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 23U);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 16U);
            StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 31U);
            StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 24U);
            LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 39U);
            LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 32U);
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 47U);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 40U);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 55U);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 48U);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 56U));
            StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 39U);
            StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 32U);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 47U);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 40U);
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 55U);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 48U);
            Write32(ctx, ram, ctx->GetU32(17) + 56U, ctx->GetU32(4));
            // End grows by exactly one 60-byte element; start and limit are not touched in this
            // branch.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetS32(2, ctx->GetS32(2) + 60);
            Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
        }
        else
        {
            // Slot 2 gets the byte span end − start. The multiply by the constant built in slot 3,
            // followed by an arithmetic shift right by 2, turns it into a quotient. LO and HI
            // receive the product halves, but only the low 32 bits feed slot 2.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, -286392320);
            ctx->SetU64(3, ctx->GetU64(3) | 61167UL);
            // Slot 20, the new element count, defaults to 1 and becomes twice the quotient when
            // the quotient is nonzero.
            ctx->SetS32(20, 1);
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            ctx->LO = (ulong)(int)(ctx->GetS32(2) * (long)ctx->GetS32(3));
            ctx->HI = (ulong)(int)((ctx->GetS32(2) * (long)ctx->GetS32(3)) >> 32);
            ctx->SetS32(2, (int)(ctx->GetS32(2) * (long)ctx->GetS32(3)));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(20, ctx->GetU64(3));
            }
            // A count of zero skips the call and sets the new block address in slot 19 to 0.
            bool zeroCapacity = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(5, 60);
            if (!zeroCapacity)
            {
                // Sets the call arguments: slot 4 is the header address + 12, slot 5 is count × 60
                // taken from LO, slot 6 is 4 and slot 7 is 0. For a count of 4, slot 5 is 240.
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->LO = (ulong)(int)(ctx->GetS32(20) * (long)ctx->GetS32(5));
                ctx->HI = (ulong)(int)((ctx->GetS32(20) * (long)ctx->GetS32(5)) >> 32);
                ctx->SetS32(6, 4);
                ctx->SetU64(5, ctx->LO);
                // Slot 31 is set to this method's resume point before invoking sub_001249B0, whose
                // result in slot 2 is kept in slot 19 as the new block start.
                ctx->SetU64(31, 1519600UL);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }
            {
                // Copies the leading elements [start, position) to the front of the new block.
                // Slot 3 reads and slot 2 writes, both stepping by 60 until slot 3 equals the
                // position held in slot 4. When start equals the position, nothing is copied and
                // slot 2 stays at the block start.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
                bool noLeadingElements = ctx->GetU64(3) == ctx->GetU64(17);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (!noLeadingElements)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    do
                    {
                        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7U);
                        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                        LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15U);
                        LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8U);
                        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 23U);
                        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 16U);
                        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 31U);
                        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 24U);
                        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7U);
                        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                        StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15U);
                        StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8U);
                        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 23U);
                        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 16U);
                        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 31U);
                        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 24U);
                        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 39U);
                        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 32U);
                        LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 47U);
                        LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 40U);
                        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 55U);
                        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 48U);
                        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(3) + 56U));
                        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 39U);
                        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 32U);
                        StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 47U);
                        StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 40U);
                        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 55U);
                        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 48U);
                        Write32(ctx, ram, ctx->GetU32(2) + 56U, ctx->GetU32(8));
                        ctx->SetS32(3, ctx->GetS32(3) + 60);
                        ctx->SetS32(2, ctx->GetS32(2) + 60);
                    }
                    while (!(ctx->GetU64(3) == ctx->GetU64(4)));
                }
            }
            // Writes the value from slot 18 with no address adjustment, because the old block is
            // still unchanged here. Slot 2 points at the new block's slot for the inserted
            // element.
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 7U);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18));
            LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 15U);
            LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 8U);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 23U);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 16U);
            LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 31U);
            LoadDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 24U);
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7U);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15U);
            StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8U);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 23U);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 16U);
            StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 31U);
            StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 24U);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 39U);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 32U);
            LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 47U);
            LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 40U);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 55U);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 48U);
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(18) + 56U));
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 39U);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 32U);
            StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 47U);
            StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 40U);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 55U);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 48U);
            // Slot 5 restarts at the position and slot 3 takes the current end, bounding the
            // trailing range [position, end); slot 2 steps past the inserted element before the
            // copy.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(2) + 56U, ctx->GetU32(7));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4U));
            bool noTrailingElements = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 60);
            // Example: with start 1000, end 1120, position 1060 and new block 2000, the leading
            // copy moves 1000 to 2000, the value goes to 2060, this loop moves 1060 to 2120, and
            // slot 2 finishes at 2180.
            if (!noTrailingElements)
            {
                do
                {
                    LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7U);
                    LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
                    LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 15U);
                    LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 8U);
                    LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 23U);
                    LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 16U);
                    LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 31U);
                    LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 24U);
                    StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7U);
                    StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15U);
                    StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8U);
                    StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 23U);
                    StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 16U);
                    StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 31U);
                    StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 24U);
                    LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 39U);
                    LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 32U);
                    LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 47U);
                    LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 40U);
                    LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 55U);
                    LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 48U);
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(5) + 56U));
                    StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 39U);
                    StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 32U);
                    StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 47U);
                    StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 40U);
                    StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 55U);
                    StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 48U);
                    Write32(ctx, ram, ctx->GetU32(2) + 56U, ctx->GetU32(7));
                    ctx->SetS32(5, ctx->GetS32(5) + 60);
                    ctx->SetS32(2, ctx->GetS32(2) + 60);
                }
                while (!(ctx->GetU64(5) == ctx->GetU64(3)));
            }
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
            // Slot 17 keeps the final write cursor as the new end, and slot 4 keeps the old start
            // for the release call.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 4U));
            // Steps slot 3 over the old range 60 bytes at a time while it is below end; nothing is
            // read or written per step. With start 1000 and end 1120, it makes two passes before
            // the test gives 0.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            bool noOldElements = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noOldElements)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 60);
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    ctx->SetS32(3, ctx->GetS32(3) + 60);
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            // The old block goes to sub_003C0540, with its address still in slot 4 as the
            // argument, only when the old start is nonzero.
            bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 60);
            if (!noOldBuffer)
            {
                ctx->SetU64(31, 1520104UL);
                sub_003C0540(ctx, ram);
                // Slot 2 is loaded with 60 again after the call so the multiply below does not
                // depend on what the callee leaves in slot 2.
                ctx->SetS32(2, 60);
            }
            // Rewrites the header: end becomes the write cursor, start becomes the new block, and
            // limit becomes new block + count × 60. With block 2000 and count 4, the limit is
            // 2240.
            Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(17));
            ctx->LO = (ulong)(int)(ctx->GetS32(20) * (long)ctx->GetS32(2));
            ctx->HI = (ulong)(int)((ctx->GetS32(20) * (long)ctx->GetS32(2)) >> 32);
            ctx->SetS32(3, (int)(ctx->GetS32(20) * (long)ctx->GetS32(2)));
            Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
            Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(2));
        }
        // Restores slots 16–20 and the return address from the same frame offsets used on entry,
        // then gives back the 96 bytes.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Execution continues at the restored return address through the dispatcher rather than by
        // a C# return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
