/*
 * Two routines work on a three-word record in emulated memory. The words at offsets 0, 4 and 8
 * hold a pointer to an array of 32-bit elements, an element count and a capacity. sub_00340F28
 * sets the count to a requested size; when the requested capacity differs from the stored one, it
 * first gets a block through sub_003BD250 and sub_003BFB58, copies the surviving elements and
 * passes the old block to sub_003BFF60. A zero capacity target releases the array and zeroes all
 * three words. sub_00341118 inserts a run of words at an index, calling sub_00340F28 to reach a
 * power-of-two capacity when space is short, then shifts the tail up and copies the new words in.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Registers 4, 5 and 6 carry the record address, the new count and an optional capacity, and a
    /// zero register 6 makes the capacity target equal the new count. Example: count 3, capacity 4,
    /// request 6 with register 6 zero gives target 6, a 24-byte block, 3 copied words, then count 6
    /// and capacity 6.
    /// </summary>
    public static void sub_00340F28(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the whole body is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x340F28, ctx, ram)) return;
        // Opens a 128-byte frame: registers 16 to 22 go to 16-byte slots at offsets 16 to 112 and
        // the return address to offset 0, and the epilogue must read back the same offsets.
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 96)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 80)), ctx->GetVec(18));
        // Register 17 keeps the record address and register 18 the requested count across the
        // calls below, because these registers are saved here and restored at the end.
        ctx->SetS64(17, (ctx->GetS64(4) + ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 64)), ctx->GetVec(19));
        ctx->SetS64(18, (ctx->GetS64(5) + ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 112)), ctx->GetVec(16));
        ctx->SetS64(19, (ctx->GetS64(18) + ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 48)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 16)), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetS32(29) + 0)), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 32)), ctx->GetVec(21));
        // Register 21 holds the old count, and register 2 becomes 1 when the request shrinks the
        // array.
        ctx->SetS32(21, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17) + 4)))));
        ctx->SetS64(2, (ctx->GetS64(18) < ctx->GetS64(21) ? 1 : 0));
        var bc1tl = ctx->GetS64(2) == ctx->GetS64(0);
        // A nonzero third argument overrides the capacity target that register 19 took from the
        // requested count.
        if ((ctx->GetS64(6) != 0))
        {
            ctx->SetS64(19, ctx->GetS64(6));
        }
        if (!bc1tl)
        {
            ctx->SetS32(3, (ctx->GetS32(21) - ctx->GetS32(18)));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, (ctx->GetS32(3) + -1));
            while (true)
            {
                if (ctx->GetS64(3) == ctx->GetS64(2))
                {
                    break;
                }
                ctx->SetS32(3, (ctx->GetS32(3) + -1));
            }
        }
        // A zero capacity target takes the release path in the else branch.
        if (!(ctx->GetS64(19) == ctx->GetS64(0)))
        {
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17) + 8)))));
            var sameCapacity = ctx->GetS64(2) == ctx->GetS64(19);
            // Register 16 is the capacity target in bytes, at four per element.
            ctx->SetS32(16, ((int)(ctx->GetU32(19) << 2)));
            // With an unchanged capacity, only the count word is rewritten and no memory is
            // obtained or released.
            if (sameCapacity)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17)+4), ctx->GetU32(18));
                ctx->SetS64(22, (ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
            }
            else
            {
                // Register 22 records whether the array grows; being restored only at the end, it
                // survives the calls and selects the branch after the allocation logic.
                ctx->SetS64(22, (ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
                // Shifting left and then right by 32 as unsigned keeps only the low 32 bits of the
                // byte size.
                ctx->SetU64(16, (ctx->GetU64(16) << 32));
                // Register 31 gets the address the call would return to, so the callee's return
                // goes back through the dispatcher correctly.
                ctx->SetS64(31, 0x340FE4);
                ctx->SetU64(16, (ctx->GetU64(16) >> 32));
                // The result in register 2 becomes the first argument of sub_003BFB58, with the
                // byte size and a zero third argument; the returned block address lands in
                // register 20.
                sub_003BD250(ctx, ram);
                ctx->SetS64(4, (ctx->GetS64(2) + ctx->GetS64(0)));
                // Signed shifts by 32 sign-extend the low 32 bits of the byte size into register
                // 5.
                ctx->SetS64(5, (ctx->GetS64(16) << 32));
                ctx->SetS64(5, (ctx->GetS64(5) >> 32));
                ctx->SetS64(31, 0x340FF8);
                ctx->SetS64(6, (ctx->GetS64(0) + ctx->GetS64(0)));
                sub_003BFB58(ctx, ram);
                ctx->SetS64(20, (ctx->GetS64(2) + ctx->GetS64(0)));
                // A zero block address leaves the record untouched, so the count, pointer and
                // capacity all keep their old values.
                if (!(ctx->GetS64(20) == ctx->GetS64(0)))
                {
                    ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17)+0)))));
                    // With no old array there is nothing to copy or release, so only the capacity
                    // is stored before the pointer and count are written below.
                    if (ctx->GetS64(16) == ctx->GetS64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17)+8), ctx->GetU32(19));
                    }
                    else
                    {
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17) + 4)))));
                        ctx->SetS64(2, (ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
                        ctx->SetS64(6, (ctx->GetS64(3) + ctx->GetS64(0)));
                        // Register 6 becomes the smaller of the old and new counts, which is the
                        // number of surviving elements; for example, old 5 and new 2 copies 2.
                        if (ctx->GetS64(2) == 0)
                        {
                            ctx->SetS64(6, ctx->GetS64(18));
                        }
                        var countIsZero = ctx->GetS64(6) == ctx->GetS64(0);
                        ctx->SetS32(2, (ctx->GetS32(6) + -1));
                        if (!countIsZero)
                        {
                            ctx->SetS32(3, -1);
                            ctx->SetS32(2, (ctx->GetS32(2) + -1));
                            bool countMore;
                            do
                            {
                                countMore = !(ctx->GetS64(2) == ctx->GetS64(3));
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                            } while (countMore);
                        }
                        // Copies word by word from the old block in register 5 to the new block in
                        // register 4. The do-while runs register 3 from count-1 down to -1, so
                        // exactly register 6 words move, and a zero count skips the loop.
                        ctx->SetS64(5, (ctx->GetS64(16) + ctx->GetS64(0)));
                        ctx->SetS64(4, (ctx->GetS64(20) + ctx->GetS64(0)));
                        var copyIsEmpty = ctx->GetS64(6) == ctx->GetS64(0);
                        ctx->SetS32(3, (ctx->GetS32(6) + -1));
                        if (!copyIsEmpty)
                        {
                            ctx->SetS32(6, -1);
                            do
                            {
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)+0)))));
                                ctx->SetS32(3, (ctx->GetS32(3) + -1));
                                ctx->SetS32(5, (ctx->GetS32(5) + 4));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(4)+0), ctx->GetU32(2));
                                ctx->SetS32(4, (ctx->GetS32(4) + 4));
                            } while (!(ctx->GetS64(3) == ctx->GetS64(6)));
                        }
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17)+4)))));
                        ctx->SetS32(2, -1);
                        // Register 16 keeps the old block address so it is still at hand for the
                        // release call after sub_003BD250 returns.
                        ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17)+0)))));
                        ctx->SetS32(3, (ctx->GetS32(3) + -1));
                        bool sizeMore;
                        do
                        {
                            sizeMore = !(ctx->GetS64(3) == ctx->GetS64(2));
                            ctx->SetS32(3, (ctx->GetS32(3) + -1));
                        } while (sizeMore);
                        ctx->SetS64(31, 0x3410A8);
                        sub_003BD250(ctx, ram);
                        ctx->SetS64(4, (ctx->GetS64(2) + ctx->GetS64(0)));
                        ctx->SetS64(31, 0x3410B4);
                        ctx->SetS64(5, (ctx->GetS64(16) + ctx->GetS64(0)));
                        // The old block goes to sub_003BFF60 only after the copy has finished
                        // reading from it.
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17)+8), ctx->GetU32(19));
                    }
                    // The new pointer and the requested count are stored after the capacity,
                    // completing the switch to the new block.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17)+0), ctx->GetU32(20));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17)+4), ctx->GetU32(18));
                }
            }
        }
        else
        {
            // On the release path the old block goes to sub_003BFF60, and then all three words are
            // zeroed from register 0, whatever count was requested.
            ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17)+0)))));
            ctx->SetS64(31, 0x340FA4);
            ctx->SetS64(22, (ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
            sub_003BD250(ctx, ram);
            ctx->SetS64(4, (ctx->GetS64(2) + ctx->GetS64(0)));
            ctx->SetS64(31, 0x340FB0);
            ctx->SetS64(5, (ctx->GetS64(16) + ctx->GetS64(0)));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17)+4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17)+0), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17)+8), ctx->GetU32(0));
        }
        // Register 22 is zero when the array did not grow; both branches restore register 16 from
        // its slot.
        if (ctx->GetS64(22) == ctx->GetS64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 112))));
        }
        else
        {
            ctx->SetS32(5, (ctx->GetS32(18) - ctx->GetS32(21)));
            ctx->SetS32(2, -1);
            ctx->SetS32(5, (ctx->GetS32(5) + -1));
            while (true)
            {
                if (ctx->GetS64(5) == ctx->GetS64(2))
                {
                    break;
                }
                ctx->SetS32(5, (ctx->GetS32(5) + -1));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 112))));
        }
        // Restores the callee registers and the return address from the frame, pops 128 bytes and
        // hands register 31 to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 96))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 80))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 64))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 48))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 32))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 16))));
        ctx->SetS64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetS32(29) + 0))));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS64(31));
    }
    /// <summary>
    /// Arguments are the record address in register 4, source words in register 5, insertion index
    /// in register 6 and word count in register 7. Example: count 5, capacity 6, inserting 4 at
    /// index 2 needs 9 slots, so capacity grows to 16, elements 2 to 4 move to slots 6 to 8, and
    /// the 4 words fill slots 2 to 5.
    /// </summary>
    public static void sub_00341118(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x341118, ctx, ram)) return;
        // Opens a 112-byte frame whose offsets must match the restores at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 96)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 64)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 32)), ctx->GetVec(20));
        ctx->SetS64(18, (ctx->GetS64(4) + ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 16)), ctx->GetVec(21));
        ctx->SetS64(20, (ctx->GetS64(7) + ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 48)), ctx->GetVec(19));
        ctx->SetS64(21, (ctx->GetS64(5) + ctx->GetS64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetS32(29) + 0)), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 80)), ctx->GetVec(17));
        // Register 17 is the old count and register 5 the count after insertion; register 2 is 1
        // when the capacity is too small.
        ctx->SetS32(17, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(18) + 4)))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(18) + 8)))));
        ctx->SetS32(5, (ctx->GetS32(17) + ctx->GetS32(20)));
        ctx->SetS64(2, (ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
        var fits = ctx->GetS64(2) == ctx->GetS64(0);
        ctx->SetS64(16, (ctx->GetS64(6) + ctx->GetS64(0)));
        if (!fits)
        {
            // Capacity starts at 1 and doubles until it reaches the required count, so 9 goes 1,
            // 2, 4, 8, 16; a required count of 1 or less keeps 1.
            ctx->SetS32(6, 1);
            ctx->SetS64(2, (ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
            var bigEnough = ctx->GetS64(2) == ctx->GetS64(0);
            // The byte offset of the index is computed before the call, and sub_00340F28 saves and
            // restores registers 16 to 22, so this value and the old count in register 17 survive
            // it.
            ctx->SetS32(19, ((int)(ctx->GetU32(16) << 2)));
            if (!bigEnough)
            {
                ctx->SetS32(6, ((int)(ctx->GetU32(6) << 1)));
                while (true)
                {
                    ctx->SetS64(2, (ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        break;
                    }
                    ctx->SetS32(6, ((int)(ctx->GetU32(6) << 1)));
                }
            }
            ctx->SetS64(31, 0x341190);
            ctx->SetS64(4, (ctx->GetS64(18) + ctx->GetS64(0)));
            // sub_00340F28 receives the record, the required count in register 5 and the doubled
            // capacity in register 6, and stores the new count itself.
            sub_00340F28(ctx, ram);
        }
        else
        {
            ctx->SetS32(3, (ctx->GetS32(5) - ctx->GetS32(17)));
            // When the capacity already suffices, only the count word is updated here.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(18)+4), ctx->GetU32(5));
            ctx->SetS32(3, (ctx->GetS32(3) + -1));
            ctx->SetS32(2, -1);
            var noneAdded = ctx->GetS64(3) == ctx->GetS64(2);
            ctx->SetS32(19, ((int)(ctx->GetU32(16) << 2)));
            if (!noneAdded)
            {
                ctx->SetS32(3, (ctx->GetS32(3) + -1));
                while (true)
                {
                    if (ctx->GetS64(3) == ctx->GetS64(2))
                    {
                        break;
                    }
                    ctx->SetS32(3, (ctx->GetS32(3) + -1));
                }
            }
        }
        // Inserting at the old end needs no shifting; otherwise register 6 holds the number of
        // elements after the index.
        var atEnd = ctx->GetS64(16) == ctx->GetS64(17);
        ctx->SetS32(6, (ctx->GetS32(17) - ctx->GetS32(16)));
        if (!atEnd)
        {
            // The data pointer is read again because the resize may have replaced it.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(18)+0)))));
            ctx->SetS32(2, ((int)(ctx->GetU32(6) << 2)));
            ctx->SetS32(4, ((int)(ctx->GetU32(20) << 2)));
            // The source starts at the last old element, data + (count-1)*4, and the destination
            // at data + (count+n-1)*4; count 5, index 2 and n 4 give byte offsets 16 and 32.
            ctx->SetS32(3, (ctx->GetS32(19) + ctx->GetS32(3)));
            ctx->SetS32(2, (ctx->GetS32(2) + -4));
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
            ctx->SetS32(6, (ctx->GetS32(6) + -1));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
            ctx->SetS32(2, -1);
            var nothingToMove = ctx->GetS64(6) == ctx->GetS64(2);
            ctx->SetS32(5, -1);
            if (!nothingToMove)
            {
                // Copies backwards from the highest address so the overlapping ranges never
                // overwrite an element before it moves; register 6 counts down to -1.
                do
                {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3)+0)))));
                    ctx->SetS32(6, (ctx->GetS32(6) + -1));
                    ctx->SetS32(3, (ctx->GetS32(3) + -4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(4)+0), ctx->GetU32(2));
                    ctx->SetS32(4, (ctx->GetS32(4) + -4));
                } while (!(ctx->GetS64(6) == ctx->GetS64(5)));
            }
        }
        // Copies the n source words forwards into the gap at data + index*4, again using the
        // current data pointer; a zero word count skips the loop.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(18)+0)))));
        ctx->SetS64(5, (ctx->GetS64(21) + ctx->GetS64(0)));
        ctx->SetS32(6, (ctx->GetS32(20) + -1));
        var nothingToCopy = ctx->GetS64(20) == ctx->GetS64(0);
        ctx->SetS32(3, (ctx->GetS32(19) + ctx->GetS32(2)));
        if (!nothingToCopy)
        {
            ctx->SetS32(4, -1);
            do
            {
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)+0)))));
                ctx->SetS32(6, (ctx->GetS32(6) + -1));
                ctx->SetS32(5, (ctx->GetS32(5) + 4));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(3)+0), ctx->GetU32(2));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            } while (!(ctx->GetS64(6) == ctx->GetS64(4)));
        }
        // Restores the saved registers, pops 112 bytes and returns through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 96))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 80))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 64))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 48))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 32))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 16))));
        ctx->SetS64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetS32(29) + 0))));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS64(31));
    }
}
