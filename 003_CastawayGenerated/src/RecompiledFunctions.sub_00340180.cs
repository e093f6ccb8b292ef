/*
 * Rearranges an array of 32-bit words into a heap, ordered by a comparator function called through
 * the runtime dispatcher. Register 4 points to the first element, register 5 points one past the
 * last, and register 6 holds the comparator's address. Each parent index is taken from the last
 * parent down to 0. At each one, the held element's slot becomes a hole, the hole sinks to a leaf
 * along the preferred child, and the held value then climbs back toward that parent. Registers 16
 * to 23 and the return address are saved in a 160-byte stack frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Arrays shorter than two elements, and ranges whose end lies before their start, leave
        /// memory untouched.
        /// </summary>
        public static unsafe void sub_00340180(CpuContext* ctx, byte* ram)
        {
            // entry 0000000000340180
            if (RuntimeDispatcher.CheckEntry(3408256u, ctx, ram)) return;
            // The word at offset 0 of this frame holds the element being placed, so the comparator
            // can be given its address.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            // Register 5 becomes the range length in bytes; the arithmetic shift then gives the
            // element count n in register 21.
            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
            ctx->SetS32(21, ctx->GetS32(5) >> 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            // The comparator address stays in register 23 across both call sites.
            ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            // Register 2 records n < 2, which decides whether the heap loop runs at all.
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 2L ? 1 : 0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            bool b0_sub_00340180 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            if (!b0_sub_00340180)
            {
                // The start index is (n-2)/2 + 1 and is decremented before use, so the first
                // parent handled is the last one. For n=5 it starts at 2, so indices 1 and 0 are
                // processed.
                ctx->SetS32(2, ctx->GetS32(21) + -2);
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                ctx->SetS32(20, ctx->GetS32(2) + 1);
                ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
                ctx->SetS32(22, ctx->GetS32(3) + ctx->GetS32(19));
                do
                {
                    ctx->SetS32(20, ctx->GetS32(20) + -1);
                    ctx->SetS32(22, ctx->GetS32(22) + -4);
                    ctx->SetS32(2, (int)ctx->GetU32(20) << 1);
                    // Register 18 keeps the parent's original value, and register 22 tracks that
                    // parent's address.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetS32(16, ctx->GetS32(2) + 2);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(21) ? 1 : 0));
                    bool b46_sub_00340180 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 17 is the hole index and register 16 is the right child index
                    // 2*hole+2.
                    ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!b46_sub_00340180)
                    {
                        bool b159_sub_00340180;
                        do
                        {
                            // The comparator receives a pointer to the right child in register 4
                            // and a pointer to the left child in register 5.
                            ctx->SetS32(4, (int)ctx->GetU32(16) << 2);
                            ctx->SetS32(5, ctx->GetS32(4) + -4);
                            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                            uint tmp80_sub_00340180 = ctx->GetU32(23);
                            // Register 31 is set to a return address before each indirect call.
                            ctx->SetU64(31, 3408396ul);
                            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
                            RuntimeDispatcher.CallIndirect(tmp80_sub_00340180, ctx, ram);
                            ctx->SetS32(3, ctx->GetS32(16) + -1);
                            ctx->SetS32(5, (int)ctx->GetU32(17) << 2);
                            // A nonzero result moves the choice to the left child; otherwise the
                            // right child is kept.
                            if (ctx->GetU64(2) != 0ul)
                            {
                                ctx->SetU64(16, ctx->GetU64(3));
                            }
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(19));
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetS32(3, (int)ctx->GetU32(17) << 1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(16, ctx->GetS32(3) + 2);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(21) ? 1 : 0));
                            b159_sub_00340180 = ctx->GetU64(2) != ctx->GetU64(0);
                            // The chosen child is copied up into the hole, and the loop continues
                            // while a right child still exists below it.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                        }
                        while (b159_sub_00340180);
                    }
                    // If the right child index equals n exactly, the hole has a lone left child at
                    // n-1. For n=4 and hole 1, index 3 is moved up and becomes the hole.
                    if (!(ctx->GetU64(16) == ctx->GetU64(21)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                        ctx->SetS32(17, ctx->GetS32(16) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
                    }
                    // Register 18 becomes the parent of the hole, computed as (hole-1)>>1.
                    ctx->SetS32(2, ctx->GetS32(17) + -1);
                    ctx->SetS32(18, ctx->GetS32(2) >> 1);
                    while (true)
                    {
                        // The climb never rises above the index being processed, kept in register
                        // 20.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(17) ? 1 : 0));
                        bool b307_sub_00340180 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                        if (b307_sub_00340180)
                        {
                            break;
                        }
                        // The comparator is called with the parent's address and the address of
                        // the held value on the stack.
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                        uint tmp214_sub_00340180 = ctx->GetU32(23);
                        ctx->SetU64(31, 3408556ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(tmp214_sub_00340180, ctx, ram);
                        // A zero result means the held value can stay in the hole.
                        bool b330_sub_00340180 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                        if (!b330_sub_00340180)
                        {
                            break;
                        }
                        // Otherwise the parent is copied down, and its slot becomes the new hole.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(17) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                        ctx->SetS32(18, ctx->GetS32(3) >> 1);
                    }
                    ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                    // The held value is written into the final hole.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                    // The outer loop ends after index 0 has been processed.
                    b0_sub_00340180 = ctx->GetU64(20) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                }
                while (b0_sub_00340180);
            }
            // Registers 16 to 23 are restored in full 128-bit width, followed by the return
            // address and the stack pointer.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // Control returns through the runtime dispatcher to the address in register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
