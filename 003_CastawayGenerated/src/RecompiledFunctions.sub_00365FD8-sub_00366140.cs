/*
 * Two routines that work on a CpuContext and a flat RAM buffer through Ps2Memory. sub_00365FD8
 * tests a flag bit on one table entry. When the test passes, it calls sub_003A8700 and uses the
 * result to pick a 32-byte record. For a record whose first word is nonzero, it calls one handler,
 * clears that word, runs one handler per list entry from last to first, then decrements a counter.
 * Vector registers 16–22 and register 31 are kept in a 128-byte frame on register 29. sub_00366140
 * adjusts register 29 and goes straight on into sub_00366148.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 is the frame base. ~127 is -128, so the frame is 128 bytes: register 31 at
    /// offset 0 and vector registers 22 down to 16 at offsets 0x10 through 0x70. The exit path
    /// restores them from the same offsets.
    /// </summary>
    public static unsafe void sub_00365FD8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, including the frame setup
        // and the OnReturn call.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3563480, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)~127);
        (*ctx).SetS32( 2, (int)(unchecked(5437535 + 1953)));
        // Each saved register takes a 16-byte slot, so the seven vector slots plus the 8-byte slot
        // at offset 0 fit inside the 128 bytes.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x10, (*ctx).GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x70, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x60, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x50, (*ctx).GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x40, (*ctx).GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x30, (*ctx).GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x20, (*ctx).GetVec(21));
        // The entry value of register 31 is saved here because it is overwritten before each call
        // below. At exit it is reloaded and passed to OnReturn.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00, (*ctx).GetU64(31));
        (*ctx).SetS32( 3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xffff9958));
        (*ctx).SetS32( 2, (int)(unchecked((*ctx).GetS32(2) + (int)~26279)));
        (*ctx).SetS32( 4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x8));
        (*ctx).SetS32( 3, (int)((*ctx).GetU32(3) << 2));
        (*ctx).SetS32( 3, (int)(unchecked((*ctx).GetS32(3) + (*ctx).GetS32(4))));
        (*ctx).SetS32( 4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xfffffffc));
        (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        (*ctx).SetS32( 2, (*ctx).GetS32(2) >> (int)4);
        (*ctx).SetU64( 2, (*ctx).GetU64(2) & (ulong)1);
        (*ctx).SetU64( 2, (*ctx).GetU64(2) ^ (ulong)1);
        // The word at the address read just above is shifted right by 4, masked to one bit and
        // inverted. The block below runs only when that inverted bit equals register 0.
        var br_005360_1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(22, (int)(unchecked(5437535 + 1953)));
        // Register 22 was set just before this test on both paths, so the read at the end works
        // whether or not the block runs.
        if (!br_005360_1) {
            (*ctx).SetU64(31, 3563576);
            // Register 2 after this call is shifted left by 5 and used as a byte offset. For
            // example, a result of 3 becomes 96, the fourth 32-byte record in the table at field
            // 0x2c.
            Castaway.Generated.RecompiledFunctions.sub_003A8700(ctx, ram);
            (*ctx).SetS32(16, (int)((*ctx).GetU32(2) << 5));
            (*ctx).SetS32( 4, (int)(unchecked(5437535 + 1953)));
            (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0xffff9938));
            (*ctx).SetS32( 3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x2c));
            (*ctx).SetS32( 3, (int)(unchecked((*ctx).GetS32(16) + (*ctx).GetS32(3))));
            (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // A zero first word in the selected record skips all handler calls and the counter
            // decrement.
            var br_0053cc_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // The handler target is read from offset 0x14 of the object at offset 8 of the
            // record's second word. Register 4 becomes that word plus the signed 16-bit value at
            // offset 0x10.
            if (!br_0053cc_1) {
                (*ctx).SetS32( 8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x4));
                (*ctx).SetS32( 5, (int)5111808);
                (*ctx).SetS32( 6, (int)5111808);
                (*ctx).SetS32( 5, (int)(unchecked((*ctx).GetS32(5) + (int)~5007)));
                (*ctx).SetS32( 3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 0x8));
                (*ctx).SetS32( 6, (int)(unchecked((*ctx).GetS32(6) + (int)~6007)));
                (*ctx).SetS32( 7, (int)1417);
                (*ctx).SetS32( 4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 0x10));
                (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x14));
                // The target is captured before register 31 and register 4 are overwritten for the
                // call.
                var calltmp_005444 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 3563652);
                (*ctx).SetS32( 4, (int)(unchecked((*ctx).GetS32(8) + (*ctx).GetS32(4))));
                // The table pointer is copied into register 21 because register 4 is repurposed as
                // the call argument.
                Castaway.Core.RuntimeDispatcher.CallIndirect(calltmp_005444, ctx, ram);
                (*ctx).SetS32( 4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 0xffff9938));
                (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x2c));
                (*ctx).SetS32( 2, (int)(unchecked((*ctx).GetS32(16) + (*ctx).GetS32(2))));
                // The record's first word is cleared after the handler returns.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(0));
                (*ctx).SetS32( 3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x2c));
                (*ctx).SetS32(16, (int)(unchecked((*ctx).GetS32(16) + (*ctx).GetS32(3))));
                (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x14));
                // Register 16 now holds the record address, and the count at offset 0x14 is read
                // as a signed 32-bit value. A zero or negative count skips the loop.
                var br_005510_1 = (unchecked((long)(*ctx).GetU64(2)) <= (long)0);
                (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if (!br_005510_1) {
                    (*ctx).SetS32(18, (int)(unchecked((*ctx).GetS32(16) + (int)20)));
                    (*ctx).SetS32(20, (int)5111808);
                    (*ctx).SetS32(19, (int)5111808);
                    // Register 17 holds the count taken before the loop and drops by one per pass,
                    // so the loop runs exactly that many times.
                    var br_005548_2_do = true;
                    while (br_005548_2_do) {
                        // The count at offset 0x14 is reread on each pass. The entry used is at
                        // index count-1 in the array at record offset 0x1c. With a count of 3 and
                        // no change by the handlers, entries 2, 1 and 0 are handled in that order.
                        br_005548_2_do = false;
                        (*ctx).SetS32( 3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x14));
                        (*ctx).SetS32( 5, (int)(unchecked((*ctx).GetS32(20) + (int)~7023)));
                        (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 0x8));
                        (*ctx).SetS32( 6, (int)(unchecked((*ctx).GetS32(19) + (int)~6983)));
                        (*ctx).SetS32( 3, (int)((*ctx).GetU32(3) << 2));
                        (*ctx).SetS32( 7, (int)126);
                        (*ctx).SetS32( 3, (int)(unchecked((*ctx).GetS32(3) + (*ctx).GetS32(2))));
                        (*ctx).SetS32(17, (int)(unchecked((*ctx).GetS32(17) + (int)~0)));
                        (*ctx).SetS32( 8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xfffffffc));
                        (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 0x8));
                        (*ctx).SetS32( 4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 0x10));
                        (*ctx).SetS32( 3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x14));
                        // The per-entry target and argument follow the same offset 8, 0x10 and
                        // 0x14 pattern as the first handler call.
                        var calltmp_005768 = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 3563760);
                        (*ctx).SetS32( 4, (int)(unchecked((*ctx).GetS32(8) + (*ctx).GetS32(4))));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(calltmp_005768, ctx, ram);
                        (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x14));
                        (*ctx).SetS32( 2, (int)(unchecked((*ctx).GetS32(2) + (int)~0)));
                        // The exit test uses register 17, not the stored field. A handler that
                        // changes the field alters which entries are used but not the number of
                        // passes.
                        var br_0055e0_2 = !((*ctx).GetU64(17) == (*ctx).GetU64(0));
                        // Register 2 is the field reread after the call minus one, so the record's
                        // count falls by one per pass.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x14, (*ctx).GetU32(2));
                        if (br_0055e0_2) { br_005548_2_do = true; continue; }
                    }
                }
                (*ctx).SetS32( 3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 0xffff9938));
                (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x30));
                (*ctx).SetS32( 2, (int)(unchecked((*ctx).GetS32(2) + (int)~0)));
                // The word at offset 0x30 of the object holding the table is decremented once per
                // processed record.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0x30, (*ctx).GetU32(2));
            }
        }
        (*ctx).SetS32( 2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 0xffffabec));
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x70));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x60));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x50));
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x40));
        (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x30));
        (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x20));
        (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x10));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00));
        (*ctx).SetS32(29, (int)(unchecked((*ctx).GetS32(29) + (int)128)));
        // After the frame is released, control returns through the dispatcher with the restored
        // register 31.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Register 29 is raised by 144 and control passes directly to sub_00366148, with no frame,
    /// restore or OnReturn call here.
    /// </summary>
    public static unsafe void sub_00366140(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3563840, ctx, ram)) return;
        (*ctx).SetS32(29, (int)(unchecked((*ctx).GetS32(29) + (int)144)));
        Castaway.Generated.RecompiledFunctions.sub_00366148(ctx, ram);
    }
}
