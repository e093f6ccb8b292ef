/*
 * Takes the top two entries of a counted word array, whose header address arrives in register 4,
 * combines them with sub_00369DE0, runs a handler on each of the two, then appends the result and
 * runs a handler on it. When sub_003636D0 returns 7, each operand may first be swapped for a node.
 * That node comes from a global linked list, or from sub_003AD6B8 and sub_003A4BC0 when the list
 * is empty, and the swap is skipped for an operand whose first word has bit 4 set. All data moves
 * through the CpuContext registers and the emulated memory in ram. Registers 16 to 22 and 31 are
 * saved in a 144-byte stack frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0036D508(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped: no frame is opened and no
            // register is saved or restored.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(3593480, ctx, ram)) return;
            // Opens a 144-byte frame on the register-29 stack. The saves fill offsets 16 to 143,
            // and the frame's base address is also the buffer handed to the sub_003642xx calls.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -144));
            // Registers 16 to 22 are overwritten and must stay live across the calls below, so
            // their full 128-bit values are saved here and reloaded from the same slots at the
            // end.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(20));
            // Register 19 keeps the header pointer from register 4 for the whole function. Adding
            // register 0, the MIPS zero register, is a plain copy, and the same idiom recurs
            // below.
            ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(22));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
            // The header's word at +0 is the entry count and its word at +8 is the base of an
            // array of 4-byte entries.
            ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19))))));
            ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 8)))));
            // With count 3 and base 0x1000, register 3 becomes 0x1008 and register 2 becomes
            // 0x100C. The reads below add 4294967292, which wraps to -4 in 32 bits, so they fetch
            // entry 1 (second from top) and entry 2 (top).
            ctx->SetS32(3, unchecked(ctx->GetS32(2) + -1));
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
            // Register 16 gets the second-from-top entry and register 17 the top entry. These
            // reads take the count as at least two.
            ctx->SetS32(16, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294967292)))));
            // Register 31, the MIPS return-address register, is set before every direct and
            // indirect call. The caller's value was saved in the frame and is passed to OnReturn
            // at the end.
            ctx->SetU64(31, 3593560);
            ctx->SetS32(17, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294967292)))));
            sub_003636D0(ctx, ram);
            // Copies in registers 20 and 21 keep the original operands for the bit-4 test at the
            // end of the 7 branch.
            ctx->SetU64(20, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // Register 3 holds 7 only for this comparison. Any result from sub_003636D0 other than
            // 7 goes straight to sub_00369DE0 with the original top and second entries.
            ctx->SetS32(3, 7);
            ctx->SetU64(21, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(7, 4849664);
                // Head of a global linked list, read at 4849664 minus 2496 (the offset wraps in 32
                // bits). A zero head means the list is empty, and the else branch produces a node
                // instead.
                ctx->SetS32(16, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294964800)))));
                ctx->SetS32(3, 4849664);
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    // Unlinks the head node. Its word at +16 becomes the new list head, and its
                    // first word is rewritten with bit 2 (value 4) set.
                    ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16))))));
                    ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 16)))));
                    // Register 5 points to a second array header: the word at +0 is a limit, +4 a
                    // count and +8 the entry base.
                    ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294958964)))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) | (ulong)4));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294964800)), ctx->GetU32(4));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(6));
                    ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 4)))));
                    ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5))))));
                    // Register 2 becomes 1 only when count < limit (signed). The node is then
                    // appended; otherwise it is not recorded and bit 2 is cleared again.
                    ctx->SetU64(2, (unchecked((long)ctx->GetS64(4)) < unchecked((long)ctx->GetS64(2)) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // -5 has every bit set except bit 2, so the AND clears only the flag set
                        // above. For example, 0x11 became 0x15 and now goes back to 0x11.
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, unchecked(ctx->GetU64(6) & ctx->GetU64(2)));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                    }
                    else
                    {
                        // Stores the node at entry[count] and writes count+1 back. With count 3
                        // and base 0x2000, it lands at 0x200C and the count becomes 4.
                        ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 8)))));
                        ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2)));
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3))), ctx->GetU32(16));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 4)), ctx->GetU32(4));
                    }
                    // Node + 12 is the argument to sub_00364250. It is also passed to
                    // sub_003B3B98, with zero in register 5, when sub_00364250 returns zero.
                    ctx->SetS32(17, unchecked(ctx->GetS32(16) + 12));
                    ctx->SetU64(31, 3593684);
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00364250(ctx, ram);
                    ctx->SetU64(18, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3593704);
                        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_003B3B98(ctx, ram);
                        ctx->SetU64(18, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 20);
                    ctx->SetU64(31, 3593728);
                    // Empty-list path: sub_003AD6B8 gets a global word (at 5439488 minus 26344)
                    // and 20. Its result goes to sub_003A4BC0, whose register-2 result becomes the
                    // node in register 18.
                    ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294940952)))));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(31, 3593736);
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_003A4BC0(ctx, ram);
                    ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                }
                // Shared tail for both node sources. sub_00364288 gets the frame buffer and a
                // global word plus 8, sub_00364340 gets node + 12 and the buffer, and sub_003642D0
                // gets the buffer and 2, called in this order.
                ctx->SetS32(2, 5439488);
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(5, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294946492)))));
                ctx->SetS32(16, unchecked(ctx->GetS32(18) + 12));
                ctx->SetU64(17, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 3593768);
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8));
                sub_00364288(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 3593780);
                ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00364340(ctx, ram);
                ctx->SetU64(16, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 3593796);
                ctx->SetS32(5, 2);
                sub_003642D0(ctx, ram);
                // Bit 4 of each original operand's first word decides whether that operand
                // survives. If set, register 17 returns to the old top entry or register 16 to the
                // old second entry; if clear, the node replaces it. A first word of 0x10 keeps the
                // operand, while 0x0F replaces it.
                ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21))))));
                ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20))))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 4));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) >> 4));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) & (ulong)1));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) & (ulong)1));
                if (ctx->GetU64(2) != 0UL)
                {
                    ctx->SetU64(17, unchecked(ctx->GetU64(21)));
                }
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(16, unchecked(ctx->GetU64(20)));
                }
            }
            // sub_00369DE0 gets the top operand in register 4 and the second in register 5. Its
            // register-2 result is kept in register 17 as the entry to push.
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3593840);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00369DE0(ctx, ram);
            ctx->SetS32(22, 2);
            ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(18, 5111808);
            ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19))))));
            // With fewer than two entries, the handler loop and the decrement are skipped, but the
            // result is still appended.
            ctx->SetU64(2, (unchecked((long)ctx->GetS64(2)) < unchecked((long)2) ? 1UL : 0UL));
            ctx->SetS32(21, 5111808);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(16, 1);
                ctx->SetS32(20, 5111808);
                ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19))))));
                // The loop runs exactly twice. The counter starts at 1 and the loop exits once 2 <
                // counter after the increment, so it visits entry[count-1] and then
                // entry[count-2].
                bool __repeat;
                do
                {
                    ctx->SetS32(5, unchecked(ctx->GetS32(20) + -6224));
                    ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 8)))));
                    ctx->SetS32(6, unchecked(ctx->GetS32(18) + -6424));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(16)));
                    ctx->SetS32(7, 180);
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                    // Each entry's word at +8 points to a record. The record's signed halfword at
                    // +16 is added to the entry address to form register 4, and its word at +20 is
                    // the call target. Registers 5 to 7 carry two fixed values and 180.
                    ctx->SetS32(9, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2))))));
                    ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(9) + 8)))));
                    ctx->SetS32(4, (short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 16))));
                    ctx->SetS32(8, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 20)))));
                    var __target = ctx->GetU32(8);
                    ctx->SetU64(31, 3593936);
                    ctx->SetS32(4, unchecked(ctx->GetS32(9) + ctx->GetS32(4)));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                    ctx->SetU64(2, (unchecked((long)ctx->GetS64(22)) < unchecked((long)ctx->GetS64(16)) ? 1UL : 0UL));
                    __repeat = ctx->GetU64(2) == ctx->GetU64(0);
                    // The count is re-read after each handler call, so the next index uses
                    // whatever count the handler left in memory.
                    ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19))))));
                } while (__repeat);
                // The count drops by 2 only after both handlers have run.
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(19))), ctx->GetU32(2));
            }
            ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19))))));
            ctx->SetS32(5, unchecked(ctx->GetS32(21) + -6480));
            ctx->SetS32(4, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 8)))));
            ctx->SetS32(6, unchecked(ctx->GetS32(18) + -6424));
            // Appends the combined result at entry[count] and stores count+1. For example, 5
            // entries minus the pair gives count 3, which puts the result at base + 12 and leaves
            // 4 entries.
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(3) << 2)));
            ctx->SetS32(7, 138);
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(2))), ctx->GetU32(17));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(19))), ctx->GetU32(3));
            // Same dispatch for the new entry, but through the record's halfword at +8 and target
            // at +12, with 138 in register 7 instead of 180.
            ctx->SetS32(2, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 8)))));
            ctx->SetS32(4, (short)Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 12)))));
            var __finalTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3594016);
            ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__finalTarget, ctx, ram);
            // Reloads the saved registers from their slots, releases the 144-byte frame, and
            // returns through OnReturn with the caller's register 31.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128))));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112))));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96))));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80))));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64))));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 144));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
