/*
 * Inserts n copies of one 32-bit pointer into a growable array. The array header is passed in
 * register 4 and holds the begin, end and capacity-end addresses at offsets 0, 4 and 8. Register 5
 * gives the insert position, register 6 the count and register 7 the address of the value.
 * Whenever a nonzero pointer is stored into a fresh slot, the code reads the object's first word
 * as a table and calls the routine at table offset 20, passing the object address plus the signed
 * 16-bit value at offset 16; a nonzero pointer that is overwritten or dropped gets the same kind
 * of call through offsets 28 and 24. With enough spare room the elements are shifted in place;
 * otherwise a larger buffer is obtained from sub_003C0748 and filled, and the old one is walked
 * and then passed to sub_003C0540.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only through the register file in ctx and guest memory in ram; its results are the
    /// writes to the array header and its slots, plus whatever the indirect calls do.
    /// </summary>
    public static unsafe void sub_0025B1B0(CpuContext* ctx, byte* ram)
    {
// When the dispatcher's entry check returns true, the function leaves at once, before it builds a
// frame or changes any register.
if (RuntimeDispatcher.CheckEntry(0x0025b1b0u, ctx, ram)) return;
        // Builds a 192-byte frame: registers 16–23, 30 and 31 are saved at offsets 32 to 176, sp+0
        // holds a local copy of the value, sp+16 the value's address and sp+20 the new buffer's
        // byte size.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        // Moves the arguments into saved registers (19 = header, 20 = n, 21 = position) so they
        // survive the indirect calls below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Spare room in elements is (capacity end − end) >> 2; e.g. end 0x1000 and capacity end
        // 0x1010 give 4 spare slots, so n = 3 stays in place while n = 5 reallocates.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) - (int)ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // The unsigned 64-bit compare gives 1 when the spare room is smaller than n, which selects
        // the reallocation branch.
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(20) ? 1ul : 0ul);
        // Keeps the value's address on the stack because register 7 is reused below, and the
        // reallocation path rereads the value through this address for every copy.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Reloads register 16's saved value so the n = 0 exit, which skips everything below,
            // returns it unchanged; the other in-place exits reload it again further down.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            if (ctx->GetU64(20) != ctx->GetU64(0))
            {
                // Takes a local copy of the value at sp+0 and, if it is nonzero, runs its store
                // routine; all in-place fills copy from this slot, so they use a value read before
                // any element moves.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
                if (ctx->GetU64(7) != ctx->GetU64(0))
                {
                    // Register 4 becomes the object address plus the signed 16-bit adjustment at
                    // table offset 16, and the routine address comes from offset 20; register 31
                    // is set to the return address the dispatcher expects.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    ctx->SetU64(31, 0x0025b22c);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                }
                // Elements after the position = (end − position) >> 2; register 3 is set only when
                // n is strictly smaller, so n equal to that count takes the else branch.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetS32(2, ctx->GetS32(18) - (int)ctx->GetS32(21));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(3, ctx->GetU64(20) < ctx->GetU64(2) ? 1ul : 0ul);
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    // Example: position 0x1000, end 0x1014 (5 elements after), n = 2 gives a
                    // source start of 0x100C, and the last two elements are copied to 0x1014 and
                    // 0x1018.
                    ctx->SetS32(2, (int)ctx->GetU32(20) << 2);
                    ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(18) - (int)ctx->GetS32(2));
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(16) != ctx->GetU64(18))
                    {
                        do
                        {
                            // Each slot is copied into space past the old end, so only the store
                            // routine runs here; there is no old pointer to overwrite.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                            if (ctx->GetU64(5) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                ctx->SetU64(31, 0x0025b278);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                        } while (ctx->GetU64(16) != ctx->GetU64(20));
                    }
                    // End advances by n*4 bytes (0x1014 to 0x101C in the example), and register 18
                    // becomes old end − n*4, the end of the block still to move.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(18) - (int)ctx->GetS32(23));
                    ctx->SetS32(2, ctx->GetS32(2) + (int)ctx->GetS32(23));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                    if (ctx->GetU64(18) != ctx->GetU64(21))
                    {
                        // Moves [position, old end − n*4) up by n slots, working from the back so
                        // overlapping ranges never read a slot already overwritten; register 17
                        // walks the target down from old end − 4 and register 18 walks the source.
                        ctx->SetS32(17, ctx->GetS32(17) + -4);
                        do
                        {
                            ctx->SetS32(18, ctx->GetS32(18) + -4);
                            // Skips the assignment when source and target are the same slot.
                            if (ctx->GetU64(18) != ctx->GetU64(17))
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                // An equal pointer is left as it is, so neither routine runs for
                                // an unchanged value.
                                if (ctx->GetU64(16) != ctx->GetU64(2))
                                {
                                    // Assignment order: run the store routine on the incoming
                                    // pointer, reread the old target pointer (the call may change
                                    // register 5), then run the overwrite routine on that old
                                    // pointer and write the new one.
                                    if (ctx->GetU64(16) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                        ctx->SetU64(31, 0x0025b2d8);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    if (ctx->GetU64(5) == ctx->GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                                    }
                                    else
                                    {
                                        // The overwrite routine uses table offsets 24 (adjustment)
                                        // and 28 (routine address) of the pointer being replaced.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                        ctx->SetU64(31, 0x0025b2f8);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                                    }
                                }
                            }
                            ctx->SetS32(17, ctx->GetS32(17) + -4);
                        } while (ctx->GetU64(18) != ctx->GetU64(21));
                    }
                    // Register 19 is no longer needed for the header and now marks position + n*4,
                    // the end of the fill (0x1008 in the example); register 18 holds sp, the
                    // address of the local copy.
                    ctx->SetS32(19, ctx->GetS32(23) + ctx->GetS32(21));
                    ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                    // An empty fill range only loads the local copy for the release at the common
                    // exit.
                    if (ctx->GetU64(21) == ctx->GetU64(19))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                    else
                    {
                        do
                        {
                            // Compares the target slot's address with the local copy's address,
                            // the same guard against assigning a slot to itself; a target that
                            // already holds the same pointer just advances.
                            if (ctx->GetU64(18) == ctx->GetU64(17))
                            {
                                ctx->SetS32(17, ctx->GetS32(17) + 4);
                            }
                            else
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                if (ctx->GetU64(16) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                                }
                                else
                                {
                                    if (ctx->GetU64(16) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                        ctx->SetU64(31, 0x0025b34c);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    if (ctx->GetU64(5) == ctx->GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                        ctx->SetU64(31, 0x0025b36c);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                                    }
                                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                                }
                            }
                            // Reloads the local copy each round so register 5 holds it when the
                            // loop ends, ready for the release at the common exit.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        } while (ctx->GetU64(17) != ctx->GetU64(19));
                    }
                }
                else
                {
                    // Here the elements after the position number at most n: n − after fresh
                    // copies go past the old end first. E.g. 1 element after and n = 3 gives 2
                    // copies at the end, then the old element copied after them, then 1 slot
                    // assigned at the position.
                    ctx->SetS32(16, ctx->GetS32(20) - (int)ctx->GetS32(2));
                    ctx->SetS32(23, (int)ctx->GetU32(2) << 2);
                    ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
                    // The count is zero when n equals the elements after, and the loop is then
                    // skipped.
                    if (ctx->GetU64(22) != ctx->GetU64(0))
                    {
                        do
                        {
                            // Each round copies the local value at sp (register 20) into the next
                            // fresh slot and runs its store routine.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                            if (ctx->GetU64(5) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                ctx->SetU64(31, 0x0025b3b8);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + -1);
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                        } while (ctx->GetU64(16) != ctx->GetU64(0));
                    }
                    // End grows by register 22 × 4 bytes, and the tail [position, old end) is
                    // copied into fresh slots starting at this new end.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetS32(3, (int)ctx->GetU32(22) << 2);
                    ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                    if (ctx->GetU64(21) != ctx->GetU64(18))
                    {
                        do
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                            if (ctx->GetU64(5) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                ctx->SetU64(31, 0x0025b408);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                        } while (ctx->GetU64(16) != ctx->GetU64(20));
                    }
                    // End grows again by the elements after × 4, giving old end + n*4 in total;
                    // then [position, old end) is overwritten with the local value using the same
                    // assignment steps as above.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(23));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                    if (ctx->GetU64(21) != ctx->GetU64(18))
                    {
                        do
                        {
                            if (ctx->GetU64(20) == ctx->GetU64(17))
                            {
                                ctx->SetS32(17, ctx->GetS32(17) + 4);
                            }
                            else
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                if (ctx->GetU64(16) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                                }
                                else
                                {
                                    if (ctx->GetU64(16) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                        ctx->SetU64(31, 0x0025b464);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    if (ctx->GetU64(5) == ctx->GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                        ctx->SetU64(31, 0x0025b484);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                                    }
                                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                                }
                            }
                        } while (ctx->GetU64(17) != ctx->GetU64(18));
                    }
                    // Loads the local copy so the common exit can release it.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                // Reloads register 16, then runs the overwrite routine on the local copy if it is
                // nonzero, which ends the copy taken at the start; register 16 is reloaded again
                // after the call.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    ctx->SetU64(31, 0x0025b4b4);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
                }
            }
        }
        else
        {
            // Reallocation. Size = (end − begin) >> 2, and the new capacity is 2*size (or 1 when
            // size is 0), raised to size + n if that is larger. Examples: size 3, n 5 gives 8;
            // size 4, n 1 gives 8; size 0, n 2 gives 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - (int)ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(6, ctx->GetS32(2) + (int)ctx->GetS32(20));
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }
            ctx->SetU64(3, ctx->GetU64(6) < ctx->GetU64(4) ? 1ul : 0ul);
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(3) == 0ul)
            {
                ctx->SetU64(2, ctx->GetU64(6));
            }
            // A zero capacity skips the allocation and uses address 0 as the new buffer; register
            // 2 becomes the byte size, capacity × 4.
            bool emptyRequest = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            if (!emptyRequest)
            {
                // Calls sub_003C0748 with the byte size in register 4, two addresses built from
                // 0x004c0000 in registers 5 and 8, zeros in 6 and 7, and 209 in 9; its result
                // becomes the new buffer in register 30, and the byte size is kept at sp+20.
                ctx->SetS32(5, 0x004c0000);
                ctx->SetS32(8, 0x004c0000);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + -12624);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) + -12616);
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x0025b514);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                sub_003C0748(ctx, ram);
                ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies [begin, position) to the start of the new buffer, running the store routine
            // on each nonzero pointer; register 23 keeps n × 4 for later.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(23, (int)ctx->GetU32(20) << 2);
            if (ctx->GetU64(16) != ctx->GetU64(21))
            {
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        ctx->SetU64(31, 0x0025b558);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (ctx->GetU64(16) != ctx->GetU64(18));
            }
            // Writes n copies after them, rereading the value through the address at sp+16 each
            // time; the old buffer is not written before its release loop, so a value stored
            // inside it still reads correctly. Register 22 marks where this block starts.
            ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        ctx->SetU64(31, 0x0025b594);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (ctx->GetU64(16) != ctx->GetU64(0));
            }
            // Copies [position, old end) after the n copies, starting at the block start + n × 4;
            // register 18 then keeps the new end.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(22) + ctx->GetS32(23));
            if (ctx->GetU64(16) != ctx->GetU64(18))
            {
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        ctx->SetU64(31, 0x0025b5d0);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (ctx->GetU64(16) != ctx->GetU64(18));
            }
            ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
            // Walks the old buffer from begin to end and runs the overwrite routine on each
            // nonzero pointer; the loop is skipped when begin is not below end.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1ul : 0ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // The first slot is read before the loop so it is checked once; each later round
                // advances by 4 and tests the bound before reading the next slot.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        ctx->SetU64(31, 0x0025b614);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1ul : 0ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // Passes the old begin to sub_003C0540 only when it is nonzero, then reloads the byte
            // size because the call may change register 3.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0025b638);
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            }
            // Updates the header last: end = new end, begin = new buffer, and capacity end = new
            // buffer + byte size (32 bytes past begin in the size 3, n 5 example).
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(18));
            ctx->SetS32(2, ctx->GetS32(30) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(30));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        }
        // Restores the saved registers and the return address on every path (register 16 is
        // already reloaded), removes the frame and returns through the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
