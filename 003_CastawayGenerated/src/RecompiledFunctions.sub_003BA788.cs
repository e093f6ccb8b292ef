/*
 * Walks a table of linked chains and calls a function pointer for each node, then passes the table
 * to sub_003AD7F8 and decrements a 16-bit counter in each of 178 records that a slot array points
 * to. It works on a MIPS-style register file in ctx and on the byte array ram: arguments go in
 * registers 4 to 7, the stack pointer is register 29 and the return address is register 31.
 * Registers 16 to 23, 30 and 31 are saved in a 160-byte frame on entry and reloaded before
 * OnReturn, so the loops can keep their counters and pointers in those registers across the calls.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003BA788(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x003BA788u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        // Register 17 becomes the outer index and starts at 0; register 0 reads as zero, so adding
        // it to itself or to another register is a plain clear or copy.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        ctx->SetS32(22, 4849664);
        // The entry count sits 2500 bytes below the base in register 2: the unsigned addend wraps
        // the 32-bit address, so it acts as a subtraction, and the other large addends work the
        // same way.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294964796u));
        ctx->SetS32(23, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        // A count of zero or less skips the chain walk and goes straight to the slot handling.
        bool noEntries = ctx->GetS64(3) <= 0L;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        if (!noEntries)
        {
            ctx->SetS32(30, 4849664);
            // The table base is 2504 bytes below the same base and holds one 4-byte chain head per
            // entry.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294964792u));
            bool moreEntries;
            do
            {
                // Index times 4 plus the table base gives the entry's address; for example, index
                // 3 reads the word 12 bytes into the table.
                ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                bool chainEmpty = ctx->GetU64(8) == ctx->GetU64(0);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (!chainEmpty)
                {
                    ctx->SetS32(19, 5242880);
                    ctx->SetS32(18, 5242880);
                    // Register 20 is set to 1 only when a chain has at least one node, and it
                    // later decides whether sub_003B35D8 runs.
                    ctx->SetS32(20, 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                    while (true)
                    {
                        ctx->SetS32(5, ctx->GetS32(19) + -17952);
                        // The next-node pointer at offset 16 is read before the call and kept in
                        // register 16, so the walk continues from that value even if the callee
                        // changes the current node.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 16u));
                        ctx->SetS32(6, ctx->GetS32(18) + -17912);
                        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                        ctx->SetS32(7, 311);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 3909664ul);
                        // The first argument is the node address plus the signed 16-bit offset at
                        // offset 16 of the node's descriptor. The target comes from offset 20 of
                        // the same descriptor, and registers 5 to 7 carry fixed values.
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                        if (ctx->GetU64(8) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                    }
                }
                bool noneCalled = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294964796u));
                if (!noneCalled)
                {
                    ctx->SetU64(31, 3909692ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294958964u));
                    sub_003B35D8(ctx, ram);
                    // The count is read again after sub_003B35D8, and the table base is read again
                    // on each pass, because the called code may change them.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294964796u));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                // The loop continues while the incremented index is below the current count, using
                // a signed comparison.
                ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0UL);
                moreEntries = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294964792u));
            } while (moreEntries);
        }

        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294964796u));
        ctx->SetS32(18, 4849664);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294964792u));
        ctx->SetS32(19, ctx->GetS32(18) + -2520);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294940952u));
        // The count times 4 is the table's size in bytes, which is passed with the table base to
        // sub_003AD7F8.
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
        ctx->SetU64(31, 3909744ul);
        ctx->SetS32(17, 177);
        sub_003AD7F8(ctx, ram);
        ctx->SetS32(2, 5439488);
        // Zeroing the count means the next run of this method takes the noEntries path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294964796u, ctx->GetU32(0));
        // Register 17 counts down from 177 to 0, so the slot loop runs 178 times while register 16
        // steps through 712 bytes of 4-byte slots.
        ctx->SetS32(16, ctx->GetS32(2) + -21480);

        bool moreSlots;
        do
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // Only the low 16 bits are tested: a counter of 1 drops to 0 and leads to the
            // sub_003AD7F8 call, while a counter of 0 wraps to 65535 and counts as still in use.
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
            bool stillUsed = !((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
            if (!stillUsed)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294940952u));
                ctx->SetU64(31, 3909800ul);
                // Register 5 still holds the record address; the third argument is the 16-bit
                // value at offset 4 plus 9.
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4294964776u));
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            // Each slot is repointed to the shared record 2520 bytes below the base in register
            // 18, and that record's 16-bit counter goes up by one for each slot.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            moreSlots = ctx->GetS64(17) >= 0L;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 4294964776u, (ushort)(ctx->GetU32(2)));
        } while (moreSlots);

        // Saved registers are reloaded from the offsets used on entry, then the frame is popped
        // and control returns through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
