/*
 * Maintains an array of 4-byte pointers reached through the structure whose address arrives in
 * register 4: the word at offset 0 of that structure acts as an element count, and the word at
 * offset 8 is the array base. With fewer than two entries, it calls table routines on an object
 * loaded from a fixed address and on the current entries, then stores that object in the top slot.
 * With two or more entries, it passes the last two entries to sub_0037A298; depending on whether
 * that returns zero, it either moves the last entry over the second-to-last or drops both and
 * pushes the fixed-address object. Each routine is reached through the word at offset 8 of its
 * object, which points at a table holding a signed halfword added to the object pointer and a word
 * giving the address for RuntimeDispatcher.CallIndirect. Registers 16 to 21 and the return address
 * are saved in a 112-byte stack frame and restored before returning.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_0037A678 (Address: 3647096)
    public static unsafe void sub_0037A678(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled this entry address, the function returns before
        // the stack pointer or any register is touched, so no restore is needed on this path.
        if (RuntimeDispatcher.CheckEntry(3647096U, ctx, ram)) return;
        // Reserves a 112-byte frame; the six 16-byte saves at offsets 16 to 96 and the 8-byte
        // return address at offset 0 must match the restores at the end.
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -112))); // daddiu
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(16)); // sq
        // Copies the argument pointer into register 17 only after register 17's old value has been
        // saved at offset 80; register 17 then holds the structure address for the rest of the
        // function.
        ctx->SetU64(17, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))); // daddu
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(19)); // sq
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(20)); // sq
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(21)); // sq
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31)); // sd
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(18)); // sq
        // Register 18 keeps the count as read on entry, while later code rereads the word from
        // memory, so the two can differ after a call.
        ctx->SetS32(18, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
        ctx->SetU64(2, ((ulong)(((long)ctx->GetS64(18)) < 2L ? 1UL : 0UL))); // slti
        // slti yields 1 when the count is below 2, so this flag is true for counts of 2 or more,
        // and those counts take the else branch.
        bool countAtLeastTwo = ctx->GetU64(2) == ctx->GetU64(0); // beq
        // Set before the branch is chosen; only the fewer-than-two path uses this upper half, and
        // the other path overwrites register 2 immediately.
        ctx->SetS32(2, 5439488); // lui
        if (!countAtLeastTwo)
        {
            ctx->SetS32(4, 5111808); // lui
            // The unsigned constant wraps in 32-bit address arithmetic and acts as a negative
            // offset from register 2. Register 19 keeps the loaded object pointer until the final
            // store.
            ctx->SetS32(19, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4294945772)))));
            ctx->SetS32(5, ((int)(ctx->GetS32(4) + -6328))); // addiu
            ctx->SetU64(20, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))); // daddu
            ctx->SetS32(3, 5111808); // lui
            // The word at offset 8 of the object points at a table. Its signed halfword at 8 is
            // added to the object pointer to form argument 4, and its word at 12 is the address
            // that gets called.
            ctx->SetS32(8, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 8))))); // lw
            ctx->SetS32(6, ((int)(ctx->GetS32(3) + -6424))); // addiu
            ctx->SetS32(7, 211); // addiu
            // Registers 20 and 21 keep the two upper halves, so the loop rebuilds arguments 5 and
            // 6 from them on every pass instead of relying on registers 5 and 6 after a call.
            ctx->SetU64(21, ((ulong)(ctx->GetU64(3) + ctx->GetU64(0)))); // daddu
            ctx->SetS32(4, ((int)((long)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(8) + 8)))))); // lh
            // Register 16 is a 1-based loop counter held in a saved register, so it keeps its
            // value across the indirect calls.
            ctx->SetS32(16, 1); // addiu
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(8) + 12))))); // lw
            uint funcAddr = ctx->GetU32(2);
            // Register 31 gets the address just after this call site so that the callee returns
            // here.
            ctx->SetU64(31, 3647204UL); // lui
            ctx->SetS32(4, ((int)(ctx->GetS32(19) + ctx->GetS32(4)))); // addu
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            // A count of 0 or less skips the loop. For example, with count 0, slot 0 receives the
            // object and the count becomes 1.
            bool countNotPositive = ctx->GetS64(18) <= 0L; // bgtz
            // Rereads the count from memory; the loop and the store after it index from this
            // value, not from register 18.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
            if (!countNotPositive)
            {
                bool loopAgain;
                do
                {
                    ctx->SetS32(5, ((int)(ctx->GetS32(20) + -6328))); // addiu
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 8))))); // lw
                    ctx->SetS32(6, ((int)(ctx->GetS32(21) + -6424))); // addiu
                    // The element index is the current count minus the counter, so the first pass
                    // visits the last entry and later passes move toward the front. The shift by 2
                    // scales the index to 4-byte slots.
                    ctx->SetS32(2, ((int)(ctx->GetS32(2) - ctx->GetS32(16)))); // subu
                    ctx->SetS32(7, 220); // addiu
                    ctx->SetS32(2, ((int)((uint)ctx->GetU32(2) << 2))); // sll
                    ctx->SetS32(16, ((int)(ctx->GetS32(16) + 1))); // addiu
                    ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(3)))); // addu
                    ctx->SetS32(9, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 0))))); // lw
                    // Each element's table is reached through the element's word at offset 8. Here
                    // the halfword at 16 adjusts the pointer and the word at 20 is the routine,
                    // with argument 7 set to 220.
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(9) + 8))))); // lw
                    ctx->SetS32(4, ((int)((long)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 16)))))); // lh
                    ctx->SetS32(8, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 20))))); // lw
                    uint funcAddr_2 = ctx->GetU32(8);
                    ctx->SetU64(31, 3647272UL); // lui
                    ctx->SetS32(4, ((int)(ctx->GetS32(9) + ctx->GetS32(4)))); // addu
                    RuntimeDispatcher.CallIndirect(funcAddr_2, ctx, ram);
                    // The loop repeats while the counter has not passed the entry count in
                    // register 18. With count 1, one pass calls entry 0 and the counter reaches 2,
                    // which ends the loop.
                    ctx->SetU64(2, ((ulong)((ctx->GetS64(18) < ctx->GetS64(16)) ? 1UL : 0UL))); // slt
                    loopAgain = ctx->GetU64(2) == ctx->GetU64(0); // beq
                    // Rereads the count after each call, so the next index and the store below use
                    // the value left in memory by the callee.
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
                } while (loopAgain);
            }
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 8))))); // lw
            // Stores the object at slot (count minus entry count). With count 1 this is 1 - 1 =
            // slot 0.
            ctx->SetS32(2, ((int)(ctx->GetS32(2) - ctx->GetS32(18)))); // subu
            ctx->SetS32(2, ((int)((uint)ctx->GetU32(2) << 2))); // sll
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(3)))); // addu
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 0)), ctx->GetU32(19)); // sw
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
            // The new count is count + 1 - entry count, so a count of 0 becomes 1 and a count of 1
            // stays 1, with slot 0 now holding the object.
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + 1))); // addiu
            ctx->SetS32(3, ((int)(ctx->GetS32(3) - ctx->GetS32(18)))); // subu
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 0)), ctx->GetU32(3)); // sw
        }
        else
        {
            // Register 18 gets the last entry and register 5 the one before it. The code adds
            // count*4 or (count-1)*4 to the base and reads 4 bytes below, so count 3 reads slots 2
            // and 1.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 8))))); // lw
            ctx->SetS32(3, ((int)(ctx->GetS32(18) + -1))); // addiu
            ctx->SetS32(4, ((int)((uint)ctx->GetU32(18) << 2))); // sll
            ctx->SetS32(3, ((int)((uint)ctx->GetU32(3) << 2))); // sll
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + ctx->GetS32(2)))); // addu
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + ctx->GetS32(2)))); // addu
            ctx->SetS32(18, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4294967292)))));
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 4294967292)))));
            ctx->SetU64(31, 3647360UL); // lui
            ctx->SetU64(4, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0)))); // daddu
            // sub_0037A298 receives the last entry in register 4 and the second-to-last in
            // register 5. Its result in register 2 selects which of the two paths below runs.
            sub_0037A298(ctx, ram); // call
            bool returnedZero = ctx->GetU64(2) == ctx->GetU64(0); // beq
            // The count is reread after the call and tested against 2 again on both paths.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
            if (!returnedZero)
            {
                ctx->SetU64(2, ((ulong)(((long)ctx->GetS64(2)) < 2L ? 1UL : 0UL))); // slti
                bool belowTwo = ctx->GetU64(2) != ctx->GetU64(0); // bne
                // Register 19 becomes the loop bound 2, so the loop below makes two passes over
                // the last two slots of the current count.
                ctx->SetS32(19, 2); // addiu
                if (!belowTwo)
                {
                    // Calls the table routine at offset 12 of the last entry itself, with argument
                    // 7 set to 211 as on the fewer-than-two path.
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 8))))); // lw
                    ctx->SetS32(8, 5111808); // lui
                    ctx->SetS32(16, 5111808); // lui
                    ctx->SetS32(5, ((int)(ctx->GetS32(8) + -6328))); // addiu
                    ctx->SetS32(4, ((int)((long)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + 8)))))); // lh
                    ctx->SetS32(6, ((int)(ctx->GetS32(16) + -6424))); // addiu
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 12))))); // lw
                    ctx->SetS32(7, 211); // addiu
                    ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4)))); // addu
                    // Registers 20 and 21 hold the upper halves used to rebuild arguments 5 and 6
                    // inside the loop.
                    ctx->SetU64(20, ((ulong)(ctx->GetU64(8) + ctx->GetU64(0)))); // daddu
                    uint funcAddr_3 = ctx->GetU32(3);
                    ctx->SetU64(31, 3647428UL); // lui
                    ctx->SetU64(21, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0)))); // daddu
                    RuntimeDispatcher.CallIndirect(funcAddr_3, ctx, ram);
                    ctx->SetS32(16, 1); // addiu
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
                    bool loopAgain;
                    do
                    {
                        ctx->SetS32(5, ((int)(ctx->GetS32(20) + -6328))); // addiu
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 8))))); // lw
                        ctx->SetS32(6, ((int)(ctx->GetS32(21) + -6424))); // addiu
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) - ctx->GetS32(16)))); // subu
                        ctx->SetS32(7, 220); // addiu
                        ctx->SetS32(2, ((int)((uint)ctx->GetU32(2) << 2))); // sll
                        ctx->SetS32(16, ((int)(ctx->GetS32(16) + 1))); // addiu
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(3)))); // addu
                        ctx->SetS32(9, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 0))))); // lw
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(9) + 8))))); // lw
                        ctx->SetS32(4, ((int)((long)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 16)))))); // lh
                        ctx->SetS32(8, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 20))))); // lw
                        uint funcAddr_4 = ctx->GetU32(8);
                        ctx->SetU64(31, 3647496UL); // lui
                        ctx->SetS32(4, ((int)(ctx->GetS32(9) + ctx->GetS32(4)))); // addu
                        RuntimeDispatcher.CallIndirect(funcAddr_4, ctx, ram);
                        ctx->SetU64(2, ((ulong)((ctx->GetS64(19) < ctx->GetS64(16)) ? 1UL : 0UL))); // slt
                        loopAgain = ctx->GetU64(2) == ctx->GetU64(0); // beq
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
                    } while (loopAgain);
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 8))))); // lw
                    // Writes the former last entry into slot count-2 and lowers the count by 1.
                    // For example, count 3 puts it in slot 1 and leaves the count at 2.
                    ctx->SetS32(2, ((int)(ctx->GetS32(2) + -2))); // addiu
                    ctx->SetS32(2, ((int)((uint)ctx->GetU32(2) << 2))); // sll
                    ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(3)))); // addu
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 0)), ctx->GetU32(18)); // sw
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
                    ctx->SetS32(3, ((int)(ctx->GetS32(3) + -1))); // addiu
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 0)), ctx->GetU32(3)); // sw
                }
            }
            else
            {
                // Register 20 is the loop bound 2 here, and register 19 is reloaded with the upper
                // half needed to load the fixed-address object pushed afterwards.
                ctx->SetS32(20, 2); // addiu
                ctx->SetU64(2, ((ulong)(((long)ctx->GetS64(2)) < 2L ? 1UL : 0UL))); // slti
                bool belowTwo = ctx->GetU64(2) != ctx->GetU64(0); // bne
                ctx->SetS32(19, 5439488); // lui
                if (!belowTwo)
                {
                    ctx->SetS32(16, 1); // addiu
                    ctx->SetS32(21, 5111808); // lui
                    ctx->SetS32(18, 5111808); // lui
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
                    bool loopAgain;
                    do
                    {
                        // Calls on this path use a different argument 5 and set argument 7 to 180.
                        ctx->SetS32(5, ((int)(ctx->GetS32(18) + -6224))); // addiu
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 8))))); // lw
                        ctx->SetS32(6, ((int)(ctx->GetS32(21) + -6424))); // addiu
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) - ctx->GetS32(16)))); // subu
                        ctx->SetS32(7, 180); // addiu
                        ctx->SetS32(2, ((int)((uint)ctx->GetU32(2) << 2))); // sll
                        ctx->SetS32(16, ((int)(ctx->GetS32(16) + 1))); // addiu
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(3)))); // addu
                        ctx->SetS32(9, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 0))))); // lw
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(9) + 8))))); // lw
                        ctx->SetS32(4, ((int)((long)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 16)))))); // lh
                        ctx->SetS32(8, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 20))))); // lw
                        uint funcAddr = ctx->GetU32(8);
                        ctx->SetU64(31, 3647632UL); // lui
                        ctx->SetS32(4, ((int)(ctx->GetS32(9) + ctx->GetS32(4)))); // addu
                        RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
                        ctx->SetU64(2, ((ulong)((ctx->GetS64(20) < ctx->GetS64(16)) ? 1UL : 0UL))); // slt
                        loopAgain = ctx->GetU64(2) == ctx->GetU64(0); // beq
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
                    } while (loopAgain);
                    // Drops both visited entries by lowering the stored count by 2.
                    ctx->SetS32(2, ((int)(ctx->GetS32(2) + -2))); // addiu
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 0)), ctx->GetU32(2)); // sw
                }
                // Runs whether or not the loop ran: it stores the fixed-address object at slot
                // count and raises the count by 1. For example, count 3 drops to 1, the object
                // goes to slot 1, and the count ends at 2.
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0))))); // lw
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 8))))); // lw
                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 4294945772)))));
                ctx->SetS32(2, ((int)((uint)ctx->GetU32(3) << 2))); // sll
                ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(4)))); // addu
                ctx->SetS32(3, ((int)(ctx->GetS32(3) + 1))); // addiu
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 0)), ctx->GetU32(5)); // sw
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 0)), ctx->GetU32(3)); // sw
            }
        }
        // Restores registers 16 to 21 and the return address from the offsets they were saved to,
        // then releases the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96)))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)))); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)))); // lq
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)))); // ld
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 112))); // daddiu
        // Returns control through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
