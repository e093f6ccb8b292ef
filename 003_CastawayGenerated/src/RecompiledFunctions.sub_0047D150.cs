/*
 * Performs a binary search over an array of fixed-size elements in guest memory, calling a
 * comparator through an indirect jump for each probe. Arguments arrive in $4 (key), $5 (array
 * base), $6 (element count), $7 (element size) and $8 (comparator address). They are copied into
 * $16–$23 so they survive the comparator calls. The result in $2 is the address of an element that
 * compares equal, or zero when none does or when the count or size is zero. Registers $16–$23 and
 * $31 are spilled to a 0x90-byte frame on entry and restored before returning through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0047D150(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry reports true, the method returns before moving the stack pointer or
        // writing any register.
        if (RuntimeDispatcher.CheckEntry(0x0047D150, ctx, ram)) return;
        // addiu $29, $29, -0x90
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x90);
        // sq $18, 0x60($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x60, (*ctx).GetVec(18));
        // sq $19, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x50, (*ctx).GetVec(19));
        // addu $18, $6, $0
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // sq $20, 0x40($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x40, (*ctx).GetVec(20));
        // addu $19, $0, $0
        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sq $21, 0x30($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x30, (*ctx).GetVec(21));
        // addu $20, $7, $0
        (*ctx).SetU64(20, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // sq $22, 0x20($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x20, (*ctx).GetVec(22));
        // addu $21, $8, $0
        (*ctx).SetU64(21, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        // sq $23, 0x10($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x10, (*ctx).GetVec(23));
        // addu $22, $5, $0
        (*ctx).SetU64(22, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // sq $16, 0x80($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x80, (*ctx).GetVec(16));
        // addu $23, $4, $0
        (*ctx).SetU64(23, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $17, 0x70($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x70, (*ctx).GetVec(17));
        // beq $18, $0, L_0047d1f4
        bool isEmpty = (*ctx).GetU64(18) == (*ctx).GetU64(0);
        // sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x0, (*ctx).GetU64(31));
        // Set only when the comparator returns exactly zero; it decides whether $2 ends up as the
        // probed address in $17 or as zero.
        bool found = false;
        if (!isEmpty)
        {
            // bne $20, $0, L_0047d164
            bool hasSize = !((*ctx).GetU64(20) == (*ctx).GetU64(0));
            // addu $2, $0, $0
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // A zero element size gives a zero result without calling the comparator, even when
            // the count is non-zero.
            if (hasSize)
            {
                // beq $18, $0, L_0047d1f4
                bool noElements = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                // lq $16, 0x80($29)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x80));
                if (!noElements)
                {
                    // addu $2, $19, $18
                    (*ctx).SetS32(2, (*ctx).GetS32(19) + (*ctx).GetS32(18));
                    // $19 is the inclusive low bound starting at 0 and $18 the exclusive high
                    // bound starting at the count; $2 carries their sum so the midpoint can be
                    // taken at the top of each pass.
                    bool searching;
                    // Each pass narrows the range [$19, $18) and the loop continues while low is
                    // below high, compared unsigned.
                    do
                    {
                        // move $4, $23
                        (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                        // sra $16, $2, 1
                        (*ctx).SetS32(16, (int)(*ctx).GetU32(2) >>> 1);
                        // multu $16, $20
                        {
                            // Midpoint index times element size gives the byte offset into the
                            // array, e.g. index 2 with size 12 gives 24, so $17 becomes base +
                            // 0x18; only the low 32 bits of the product reach $2.
                            long p = (long)(*ctx).GetS32(16) * (long)(*ctx).GetS32(20);
                            (*ctx).LO = (ulong)(int)p;
                            (*ctx).HI = (ulong)(int)(p >> 32);
                            (*ctx).SetS32(2, (int)p);
                        }
                        // addu $17, $2, $22
                        (*ctx).SetS32(17, (*ctx).GetS32(2) + (*ctx).GetS32(22));
                        // jalr $21
                        {
                            // $31 is overwritten with the link address here, which is why the
                            // caller's return address was stored at frame offset 0.
                            uint __target = (*ctx).GetU32(21);
                            (*ctx).SetU64(31, 0x0047D190UL); // link register for jalr
                            // move $5, $17
                            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            // The comparator gets the key in $4 and the probed element address in
                            // $5 and leaves its signed result in $2.
                            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                        }
                        // A negative result moves the high bound down to the midpoint: with count
                        // 5, mid 2 leaves [0,2), so the next mid is 1.
                        if ((*ctx).GetS64(2) < 0L)
                        {
                            // addu $18, $16, $0
                            (*ctx).SetU64(18, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        }
                        else
                        {
                            // Otherwise the low bound moves past the midpoint; a zero result ends
                            // the search with $17 still holding the matching address.
                            bool match = (*ctx).GetS64(2) <= 0L;
                            // addiu $19, $16, 0x1
                            (*ctx).SetS32(19, (*ctx).GetS32(16) + 0x1);
                            if (match)
                            {
                                found = true;
                                break;
                            }
                        }
                        // sltu $2, $19, $18
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(19) < (*ctx).GetU64(18) ? 1 : 0));
                        // bne $2, $0, L_0047d174
                        searching = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        // addu $2, $19, $18
                        (*ctx).SetS32(2, (*ctx).GetS32(19) + (*ctx).GetS32(18));
                    } while (searching);
                }
            }
        }
        // $2 becomes the return value, either the matched element's address or zero after an
        // exhausted search, an empty array or a zero element size.
        if (found)
        {
            // addu $2, $17, $0
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        }
        else
        {
            // addu $2, $0, $0
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        // lq $16, 0x80($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x80));
        // lq $17, 0x70($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x70));
        // lq $18, 0x60($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x60));
        // lq $19, 0x50($29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x50));
        // lq $20, 0x40($29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x40));
        // lq $21, 0x30($29)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x30));
        // lq $22, 0x20($29)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x20));
        // lq $23, 0x10($29)
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x10));
        // ld $31, 0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x0));
        // addiu $29, $29, 0x90
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x90);
        // jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
