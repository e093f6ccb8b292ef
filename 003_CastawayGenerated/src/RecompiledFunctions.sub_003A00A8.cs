/*
 * Hands back a node in register 2. The node is taken from a singly linked list whose head word
 * sits at 4849664 minus 2532 and whose nodes link through their word at offset 12; when that list
 * is empty, two helper calls build a new node instead. If the second argument lies outside 1 to 3,
 * the node is returned at once with its offset-12 word set to 0. If it lies in 1 to 3, the method
 * first fills four stack slots: up to three come from the last entries of a word array through
 * sub_003A8AC8, and one comes from the first argument through sub_003AB7B8. It passes the four
 * slots to a function read through a pointer, then takes a node whose offset-12 word is set to 1.
 * Last, it lowers each slot's 16-bit counter and calls sub_003AD7F8 for any counter that reaches
 * zero.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses the MIPS register convention as the context holds it: arguments arrive in registers 4
    /// and 5, the result leaves in register 2, register 29 is the stack pointer and register 31 the
    /// return address.
    /// </summary>
    public static unsafe void sub_003A00A8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the method returns before it touches the stack
        // pointer or any register.
        if (RuntimeDispatcher.CheckEntry(0x3A00A8, ctx, ram)) return;
        // Reserves a 176-byte frame. Offsets 64 to 175 hold saved registers, and offsets 0, 16, 32
        // and 48 serve as the four pointer slots of the second branch.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        // The two arguments move into saved registers 17 and 21 so they survive the calls below.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        ctx->SetS32(2, ctx->GetS32(17) + -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // With the subtraction above, one unsigned compare tests 1 <= second argument <= 3.
        // Argument 2 gives 1, which is below 3; argument 0 gives -1, which as an unsigned 64-bit
        // value is far above 3 and so leads to the first branch.
        ctx->SetU64(2, ctx->GetU64(2) < 3u ? 1u : 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // Register 2 is zero when the argument lies outside 1..3. That case only hands back a
        // node, with no slot filling or counter work.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(8, 4849664);
            // Reads the list head. Adding 4294964764 wraps in 32-bit arithmetic to subtracting
            // 2532, and the same wrap explains the other large offsets in this method.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964764)));
            ctx->SetS32(3, 4849664);
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)));
                // Register 6 receives a table pointer. Its word 4 is compared against its word 0,
                // and its word 8 is the base of a word array.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                // Sets bit 2 of the node's first word while popping the node. The head becomes the
                // node's offset-12 word, so the list shrinks by one.
                ctx->SetU64(7, ctx->GetU64(2) | 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964764, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                // Signed compare of word 4 against word 0. For example, 3 against 4 stores the
                // node at array index 3 and raises word 4 to 4.
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8)));
                    // Multiplying the index by 4 gives the byte offset into the word array.
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(4));
                }
                else
                {
                    // With no room left, the node is not recorded, and the mask -5 (every bit but
                    // bit 2) clears the flag set above.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                }
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                // The node leaves the list, so its link word at offset 12 is zeroed. Register 2
                // already carries the node as the return value.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
            }
            else
            {
                // Empty list: sub_003AD6B8 is called with the word at 5439488 minus 26344 and with
                // 16, and its register-2 result becomes the node.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                // Register 31 is set before every call to the value the callee receives as its
                // return address.
                ctx->SetU64(31, 3801432);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 5);
                ctx->SetU64(31, 3801448);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The new node goes to sub_003ACB48 together with 5, while register 16 holds the
                // node across the call.
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                // The node gets link word 0 and, at offset 8, the value 5242880 minus 32320.
                // Register 2 is reloaded from register 16 as the result.
                ctx->SetS32(3, ctx->GetS32(3) + -32320);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            }
        }
        else
        {
            // Register 20 and the word read into register 2 share one address, 5439488 minus
            // 26280. That word is an entry count, and the array base sits at offset 8.
            ctx->SetS32(19, 5439488);
            ctx->SetS32(16, 4849664);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294941016)));
            ctx->SetS32(20, ctx->GetS32(19) + -26280);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8)));
            // Register 18 and the halfword at 4849664 minus 2520 share one address, so register 18
            // points at an object whose first halfword is a 16-bit counter.
            ctx->SetS32(18, ctx->GetS32(16) + -2520);
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4294964776)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // The word just before array[count] is the last entry; for a count of 5 this reads
            // array[4].
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292)));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4294964776, (ushort)(ctx->GetU32(3)));
            ctx->SetU64(31, 3801532);
            // Slot 0 starts out holding register 18, and the counter was raised by one for it.
            // sub_003A8AC8 then receives the last entry and the slot's address.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
            sub_003A8AC8(ctx, ram);
            // The counter is read again after the call rather than reused from register 3, because
            // the callee runs between the two accesses.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4294964776)));
            // Slot 16 also defaults to register 18 with one more count for every argument. The
            // call that receives this slot runs only for argument 2 or 3.
            ctx->SetU64(3, ctx->GetS64(17) < 2 ? 1u : 0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(18));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4294964776, (ushort)(ctx->GetU32(2)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294941016)));
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8)));
                // Count minus 1, times 4, plus the base, minus 4 selects array[count-2].
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 3801588);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292)));
                sub_003A8AC8(ctx, ram);
            }
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4294964776)));
            // Slot 32 follows the same pattern, with array[count-3], and its call runs only when
            // the argument is 3.
            ctx->SetU64(3, ctx->GetS64(17) < 3 ? 1u : 0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(18));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4294964776, (ushort)(ctx->GetU32(2)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294941016)));
                ctx->SetS32(5, ctx->GetS32(29) + 32);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8)));
                ctx->SetS32(2, ctx->GetS32(2) + -2);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 3801644);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292)));
                sub_003A8AC8(ctx, ram);
            }
            // Slot 48 is filled from the first argument by sub_003AB7B8 and gets no default.
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            ctx->SetU64(31, 3801656);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            sub_003AB7B8(ctx, ram);
            // Register 18 now holds 1, the link value given to the node taken below.
            ctx->SetS32(18, 1);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(3, 5439488);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));
            // Each of the four slot pointers is passed offset by 8 in registers 4 to 7, with
            // register 8 set to zero.
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)));
            ctx->SetS32(5, ctx->GetS32(5) + 8);
            // The call target is read from the word at 5439488 minus 26524 and is invoked through
            // the dispatcher.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940772)));
            ctx->SetS32(6, ctx->GetS32(6) + 8);
            var _t = ctx->GetU32(2);
            ctx->SetU64(31, 3801708);
            ctx->SetS32(7, ctx->GetS32(7) + 8);
            RuntimeDispatcher.CallIndirect(_t, ctx, ram);
            ctx->SetS32(7, 4849664);
            // Repeats the first branch's node pop and array store, with register 16 as the node
            // and register 5 as the table. This time the node's offset-12 word becomes 1 instead
            // of 0, and register 17 keeps the node.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764)));
            ctx->SetS32(3, 4849664);
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
                ctx->SetU64(6, ctx->GetU64(2) | 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(18));
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // Empty list: the same two helper calls build the node, again with offset-12 word
                // 1.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3801832);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 5);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3801852);
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(18));
                ctx->SetS32(3, ctx->GetS32(3) + -32320);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            }
            // Releases slot 48: the halfword counter at offset 0 of the slot's object drops by one
            // and is written back truncated to 16 bits.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
            // Only a result of exactly 0 calls sub_003AD7F8, passing the word at 5439488 minus
            // 26344, the object, and the object's halfword at offset 4 plus 9. A counter of 1
            // becomes 0 and triggers the call; a counter of 0 wraps to 65535 and does not.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                ctx->SetU64(31, 3801912);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // Slots 32, 16 and 0 are released the same way, in reverse order of filling. Each
            // pointer is reloaded from the frame after the previous call.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                ctx->SetU64(31, 3801956);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                ctx->SetU64(31, 3802000);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
                ctx->SetU64(31, 3802044);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // The node kept in register 17 becomes the return value.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // Both branches restore the saved registers and the frame here. Register 2 is not among
        // them, so the result survives.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control returns through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
