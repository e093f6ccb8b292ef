/*
 * Two routines work on a stack of object pointers kept in a record that register 4 points to on
 * entry: the count is at +0 and the array base at +8. Registers live in the CpuContext and follow
 * the MIPS numbering. Register 29 is the stack pointer, 31 the return address, 0 reads as zero so
 * adding it copies a register, 2 takes a callee's result, and 4 to 7 carry arguments. Each routine
 * replaces the top of the stack with another object and calls the old and new top through
 * per-object function tables via RuntimeDispatcher.CallIndirect. sub_0036CF18 picks or builds the
 * replacement itself, while sub_0036D0D8 gets it from sub_00367848 and acts only when the current
 * top has bit 4 of its first word set.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 18 holds the replacement candidate. It starts at zero and may be loaded from a
        /// fixed address after sub_003636D0 returns 7. While still zero, an object is recycled from
        /// a list headed at a fixed address or, if that list is empty, allocated through
        /// sub_003AD6B8 and set up by sub_003ACB48.
        /// </summary>
        public static void sub_0036CF18(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry ends the call before any register or memory is
            // touched.
            if (RuntimeDispatcher.CheckEntry(0x36CF18u, ctx, ram)) return;
            // Opens an 80-byte frame. Registers 16 to 19 are stored as full 128-bit values and the
            // return address at offset 0, and the restore block reads the same offsets, so both
            // must change together.
            ctx->SetS32(29, (ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
            // The top element sits at base + count*4 - 4, since 4294967292u is -4 wrapped to 32
            // bits. For count 3 and base B the load is at B+8, which is index 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
            ctx->SetS32(2, (int)((ctx->GetU32(2) << 2)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            // Register 31 is set to the address after the call before every call in this file; the
            // caller's value was saved above so it can be restored at the end.
            ctx->SetU64(31, 0x36CF50ul);
            // Register 16 keeps the top element across the call because it is one of the saved
            // registers.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)));
            sub_003636D0(ctx, ram);
            ctx->SetS32(3, 7);
            // Only a result of 7 from sub_003636D0 lets the candidate be loaded. Any other value
            // leaves register 18 at zero and forces the recycle-or-allocate path.
            if ((ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                // Shifting right by 4, masking with 1 and flipping gives 1 when bit 4 of the top
                // element's first word is clear. Only then is the candidate read from 5439488 -
                // 21524, since 4294945772u is -21524 wrapped.
                ctx->SetS32(2, (ctx->GetS32(2) >> 4));
                ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
                ctx->SetU64(2, (ctx->GetU64(2) ^ 1ul));
                bool b_1 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5439488);
                if (!b_1)
                {
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294945772u)));
                }
            }
            // A nonzero candidate skips object creation. Register 2 must then hold the count,
            // because the test after the if/else reads it on either path.
            if (!((ctx->GetU64(18) == ctx->GetU64(0))))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
            } else
            {
                // sub_003A8700 receives the old top element. Its result is kept in register 19 and
                // later stored at offset 12 of whichever object becomes the replacement.
                ctx->SetU64(31, 0x36CF88ul);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003A8700(ctx, ram);
                ctx->SetS32(7, 4849664);
                // The word at 4849664 - 2524 heads a singly linked list whose next pointer is at
                // offset 12; zero means the list is empty.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294964772u)));
                bool b_2 = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!b_2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                    ctx->SetS32(3, 4849664);
                    // Popping moves the head to the node's next link and sets bit value 4 in the
                    // node's first word.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
                    // Register 5 points at a second record with capacity at +0, count at +4 and
                    // array base at +8. The node is appended only when count < capacity. For
                    // example, capacity 8 with count 8 fails the test, and the else branch clears
                    // bit value 4 with mask -5 instead, so the bit is set exactly when the append
                    // happened.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u)));
                    ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964772u), (uint)ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), (uint)ctx->GetU32(6));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u)));
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul));
                    if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));
                        ctx->SetS32(3, (int)((ctx->GetU32(4) << 2)));
                        ctx->SetS32(4, (ctx->GetS32(4) + 1));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), (uint)ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), (uint)ctx->GetU32(4));
                    } else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), (uint)ctx->GetU32(2));
                    }
                    // Offset 12, which held the list link, is overwritten with the sub_003A8700
                    // result, so the node must be unlinked before this write.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), (uint)ctx->GetU32(19));
                    ctx->SetU64(18, (ctx->GetU64(16) + ctx->GetU64(0)));
                } else
                {
                    // With an empty list, a fresh object comes from sub_003AD6B8, called with the
                    // word at 5439488 - 26344 and 16 in register 5. The result is then passed with
                    // 7 to sub_003ACB48.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 0x36D008ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x36D01Cul);
                    ctx->SetU64(18, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880);
                    // Fresh objects get the sub_003A8700 result at offset 12 and the address
                    // 5242880 - 27280 at offset 8, the offset the later indirect call reads its
                    // table pointer from.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), (uint)ctx->GetU32(19));
                    ctx->SetS32(3, (ctx->GetS32(3) + -27280));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), (uint)ctx->GetU32(3));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
            }
            // A count of zero or less skips the pop, but the push below still runs, so the
            // candidate is added even to an empty stack.
            bool b_3 = (ctx->GetS64(2) <= 0L);
            // Register 16 is reused as a base for argument addresses; the old top is reloaded from
            // the array, not from this register.
            ctx->SetS32(16, 5111808);
            if (!b_3)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
                ctx->SetS32(2, (int)((ctx->GetU32(2) << 2)));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, (ctx->GetS32(16) + -6424));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(5, (ctx->GetS32(5) + -6264));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)));
                ctx->SetS32(7, 160);
                // The old top is called indirectly. Offset 8 holds a table pointer, the signed
                // 16-bit value at table+16 adjusts the object pointer passed in register 4, and
                // the word at table+20 is the target. Registers 5 to 7 carry two fixed addresses
                // and 160.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 16u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
                var __fp_1 = ctx->GetU32(3);
                ctx->SetU64(31, 0x36D06Cul);
                ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__fp_1, ctx, ram);
                // The count is reloaded after the call rather than reused from a register, so any
                // change the callee makes to the record is picked up.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), (uint)ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
            ctx->SetS32(6, (ctx->GetS32(16) + -6424));
            // The push writes the candidate at base + count*4 and increments the count; count 2
            // stores at base+8 and leaves 3.
            ctx->SetS32(2, (int)((ctx->GetU32(3) << 2)));
            ctx->SetS32(5, (ctx->GetS32(5) + -6480));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(3, (ctx->GetS32(3) + 1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), (uint)ctx->GetU32(18));
            ctx->SetS32(7, 138);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), (uint)ctx->GetU32(3));
            // The new top is called the same way, but with the adjustment at table+8, the target
            // at table+12 and 138 in register 7.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var __fp_2 = ctx->GetU32(3);
            ctx->SetU64(31, 0x36D0B8ul);
            ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__fp_2, ctx, ram);
            // Restores registers 16 to 19 and 31 from their save offsets and pops the 80 bytes
            // before handing the return address to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Replaces the top of the stack in register 4 with the object returned by sub_00367848,
        /// but only when bit 4 of the current top's first word is set; otherwise it restores and
        /// returns without touching the stack. Register 5 points at a record whose words at +4 and
        /// +8 are forwarded to sub_00367848.
        /// </summary>
        public static void sub_0036D0D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x36D0D8u, ctx, ram)) return;
            // The frame keeps registers 16 to 18 at offsets 64, 48 and 32 and the return address
            // at 16, leaving offset 0 free as a local slot.
            ctx->SetS32(29, (ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
            ctx->SetS32(2, (int)((ctx->GetU32(2) << 2)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u)));
            ctx->SetS32(3, (ctx->GetS32(3) >> 4));
            ctx->SetU64(3, (ctx->GetU64(3) & 1ul));
            ctx->SetU64(3, (ctx->GetU64(3) ^ 1ul));
            // b_1 is true when bit 4 is clear, which skips the whole body.
            bool b_1 = !((ctx->GetU64(3) == ctx->GetU64(0)));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!b_1)
            {
                ctx->SetS32(6, 4849664);
                // A 16-bit counter at 4849664 - 2520 is incremented, wrapping at 65536 because
                // only the low half is stored, and its address is saved in the slot at sp+0.
                // Register 5 passes that slot's address to sub_003A8AC8, with the top element
                // still in register 4.
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4294964776u)));
                ctx->SetS32(2, (ctx->GetS32(6) + -2520));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), (uint)ctx->GetU32(2));
                ctx->SetS32(18, 5111808);
                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                ctx->SetU64(31, 0x36D140ul);
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(6) + 4294964776u), (ushort)ctx->GetU32(3));
                sub_003A8AC8(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
                ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
                // sub_00367848 gets the stack record, the two words from the register-5 record,
                // the slot's address, then 1, 1 and 0 in registers 8 to 10. Its result in register
                // 2 becomes the new top.
                ctx->SetS32(8, 1);
                ctx->SetS32(9, 1);
                ctx->SetU64(31, 0x36D160ul);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00367848(ctx, ram);
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                // This pop matches the one in sub_0036CF18: it is skipped when the count is zero
                // or less; otherwise the old top is called with 160 and the count decremented.
                bool b_2 = (ctx->GetS64(2) <= 0L);
                ctx->SetS32(2, (int)((ctx->GetU32(2) << 2)));
                if (!b_2)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(6, (ctx->GetS32(18) + -6424));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(5, (ctx->GetS32(5) + -6264));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)));
                    ctx->SetS32(7, 160);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 16u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
                    var __fp_3 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x36D1A0ul);
                    ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(__fp_3, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), (uint)ctx->GetU32(2));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
                ctx->SetS32(5, (ctx->GetS32(5) + -6480));
                // Pushes the new object and calls it through its table with 138, as in
                // sub_0036CF18.
                ctx->SetS32(2, (int)((ctx->GetU32(3) << 2)));
                ctx->SetS32(6, (ctx->GetS32(18) + -6424));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetS32(3, (ctx->GetS32(3) + 1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), (uint)ctx->GetU32(17));
                ctx->SetS32(7, 138);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), (uint)ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
                var __fp_4 = ctx->GetU32(3);
                ctx->SetU64(31, 0x36D1ECul);
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__fp_4, ctx, ram);
                // The counter address is read back from the slot, whose address the callees
                // received, and the counter is decremented. When the low 16 bits reach zero, as
                // when 1 goes to 0, sub_003AD7F8 is called with three arguments: the word at
                // 5439488 - 26344, the counter address, and the 16-bit value at counter+4 plus 9.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 0u)));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                ctx->SetU64(3, (ctx->GetU64(2) & 0xfffful));
                bool b_3 = !((ctx->GetU64(3) == ctx->GetU64(0)));
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0u), (ushort)ctx->GetU32(2));
                if (!b_3)
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u)));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));
                    ctx->SetU64(31, 0x36D218ul);
                    ctx->SetS32(6, (ctx->GetS32(6) + 9));
                    sub_003AD7F8(ctx, ram);
                }
            }
            // Both paths end here; the bit-4-clear path arrives directly with the stack untouched.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
