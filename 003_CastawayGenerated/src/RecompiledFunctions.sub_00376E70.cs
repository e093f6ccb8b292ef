/*
 * Walks a list of entries found at a 4-byte-aligned position read through a cursor pointer in
 * register 5, and appends each resolved entry to an array held in the structure pointed to by
 * register 4. For each entry it also invokes a function pointer found through that entry. The
 * cursor is first rounded up to a multiple of 4 and moved past an 8-byte header: the first word is
 * the entry count and the second is the entry array. Depending on bits of its first word, each
 * entry may be swapped for a value from a table at offset 56 of the register-4 structure, or for
 * the result of sub_003AFFD8. Registers 16 to 23 and the return address are spilled to a 144-byte
 * stack frame and restored before returning through the dispatcher.
 */
#pragma warning disable CS0219, CS0162, CS0164

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00376E70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped, so no frame is
        // built and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x0037_6E70u, ctx, ram))
        {
            return;
        }

        // Reserves 144 bytes of stack in register 29; the add of 144 before returning must match
        // this and the save slots at offsets 0 to 128.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 0xFFFFFF70u));
        ctx->SetS32(6, unchecked((int)0xFFFF0000u));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        // Together with the upper-half load above, this gives register 6 a mask with only the low
        // two bits clear.
        ctx->SetU64(6, (ctx->GetU64(6) | 65532UL));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Rounds the cursor value up to a multiple of 4 by adding 3 and masking: 0x1001 becomes
        // 0x1004, and 0x1004 stays 0x1004.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u)));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 3u));
        ctx->SetU64(18, (ctx->GetU64(3) & ctx->GetU64(6)));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(18) + 8u));
        // Writes back the aligned position plus 8, so the caller's cursor moves past the two-word
        // header read here.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0u), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
        // Keeps the structure argument in register 17, because register 4 is reused for entry
        // pointers and call arguments.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // A zero or negative count skips the loop; otherwise at least one entry is processed
        // before the bound is checked.
        if (!(ctx->GetS64(3) <= 0L))
        {
            // Constants sit in registers 19 to 23, which by MIPS convention survive the calls in
            // the loop: 8 and 4 are the top-bit values compared, 1 is the flag value, and the two
            // equal values are bases for call arguments.
            ctx->SetS32(23, 8);
            ctx->SetS32(19, 1);
            ctx->SetS32(22, 4);
            ctx->SetS32(21, 0x004E0000);
            ctx->SetS32(20, 0x004E0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));

            while (true)
            {
                // Register 16 is the loop index; the entry pointer is loaded from array base plus
                // index times 4.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(16) << 2)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(3)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u)));
                // The top seven bits of the entry's first word select the handling; register 6
                // becomes 1 only when they equal 8 and bit 4 is set.
                ctx->SetS32(5, unchecked((int)((uint)ctx->GetU32(3) >> 25)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (ctx->GetU64(5) == ctx->GetU64(23))
                {
                    ctx->SetS32(2, unchecked(ctx->GetS32(3) >> 4));
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(6, ctx->GetU64(19));
                    }
                }

                if (!(ctx->GetU64(6) == ctx->GetU64(0)))
                {
                    // Flagged entries are replaced by a word from the table at structure offset
                    // 56, indexed by the entry's word at offset 12.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 56u)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(3)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
                }
                else
                {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (ctx->GetU64(5) == ctx->GetU64(22))
                    {
                        ctx->SetS32(2, unchecked(ctx->GetS32(3) >> 4));
                        ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(3, ctx->GetU64(19));
                        }

                        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                    }

                    // Otherwise the entry is kept, unless its top bits equal 4 with bit 4 set;
                    // then sub_003AFFD8 gets the entry's offset-12 word and its register-2 result
                    // replaces it.
                    ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x376F54u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u)));
                        sub_003AFFD8(ctx, ram);
                        ctx->SetU64(8, (ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                }

                // Stores the resolved pointer at index count of the array at structure offset 8,
                // then writes count plus 1 back to offset 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
                ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(21) + 0xFFFFE6B0u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
                ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(20) + 0xFFFFE6E8u)));
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(3) << 2)));
                ctx->SetS32(7, 0x0000008A);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(4)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 1u));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetU32(8));
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 1u));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(3));
                // The object's word at offset 8 points to a record: its signed 16-bit field at
                // offset 8 adjusts the object pointer passed in register 4, and its word at offset
                // 12 is the call target.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8u)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
                ctx->SetU64(31, 0x376F98u);
                ctx->SetS32(4, (int)((uint)ctx->GetS32(8) + (uint)ctx->GetS32(4)));
                {
                    uint jalrTarget = ctx->GetU32(3);
                    RuntimeDispatcher.CallIndirect(jalrTarget, ctx, ram);
                }
                // Rereads the count on every pass and compares it signed, so the loop ends once
                // the index reaches the count.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
                ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(2)) ? 1UL : 0UL));
                if (!(ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    break;
                }

                // Reloads the array pointer, since register 3 is not preserved across the indirect
                // call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
            }
        }

        // Restores registers 16 to 23 and the return address from their save slots, then releases
        // the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 144u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
