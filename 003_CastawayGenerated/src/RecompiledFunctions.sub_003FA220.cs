/*
 * Reads a structured record stream through a callback object and fills an owner structure and an
 * array of 80-byte records from it, using the MIPS register file in `ctx` and guest memory in
 * `ram`. Register 4 (the owner), register 5 (the callback object) and register 6 (a numeric level)
 * are copied into callee-saved registers 19, 18 and 30, so they survive every call that follows. A
 * fixed header comes first: helper calls on the owner, a record count, a zeroed 80-byte-per-record
 * array, and optional fields read only when the level is high enough. A loop then reads one
 * command byte at a time and dispatches through a guest jump table to cases that fill the current
 * record, bump counters in stack slots, or stop the loop. A few owner flag bits at offset 16 are
 * set from the counters before the saved registers are restored and control goes back through
 * `RuntimeDispatcher.OnReturn`.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Follows MIPS conventions throughout: register 0 reads as zero, 29 is the stack pointer, 31
    /// the return address, 4 to 7 carry arguments and 2 the result. Stack slots hold the locals:
    /// sp+0 command byte, sp+2 and sp+4 operand bytes, sp+8 and sp+20 words, sp+12 record count,
    /// sp+16 scratch, sp+24 stop flag, sp+28 and sp+32 counters, sp+36 a value passed to the record
    /// helpers, and sp+40 a byte copied into records.
    /// </summary>
    public static unsafe void sub_003FA220(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the method returns
        // at once and touches neither registers nor memory.
        if (RuntimeDispatcher.CheckEntry(0x3FA220, ctx, ram)) return;
        // Opens a 208-byte frame. Offsets 48 to 207 hold the saved registers and offsets 0 to 47
        // are the locals listed above.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        // Adding register 0 is a plain move. Registers 18, 19 and 30 are saved above, so copies
        // kept in them stay valid across the calls below.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
        // Register 31 is saved because each call below overwrites it with its own return address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Before every call, register 31 gets the address of the following guest instruction, as a
        // MIPS jump-and-link would. The same pattern repeats before each call in the method.
        ctx->SetU64(31, 0x3FA260ul);
        // sub_0040AC78 gets the owner, which is still in register 4, and 1 in register 5.
        ctx->SetS32(5, 1);
        sub_0040AC78(ctx, ram);
        // A non-zero word at owner+8 is handed to sub_004525B8 and then cleared, so the next step
        // never sees the old value.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            // Register 5 is zeroed on both paths, because sub_0040AD18 takes the owner and 0.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            ctx->SetU64(31, 0x3FA274ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x3FA284ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0040AD18(ctx, ram);
        // Register 16 starts at zero as the counter for the first read loop.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3FA294ul);
        // Register 17 is set before the call and, being callee-saved, still holds owner+36 when it
        // is used as a destination further down.
        ctx->SetS32(17, ctx->GetS32(19) + 36);
        sub_0040ADB0(ctx, ram);
        // Level flags: register 20 is 1 when the level is below 66 and register 21 is 1 when it is
        // below 68. Both are signed compares. For example, level 67 gives 20=0 and 21=1, so only
        // the first optional block further down runs.
        ctx->SetU64(20, (ulong)(ctx->GetS64(30) < 66 ? 1 : 0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3FA2A4ul);
        ctx->SetU64(21, (ulong)(ctx->GetS64(30) < 68 ? 1 : 0));
        sub_0040AEA0(ctx, ram);
        // Each indirect call follows one pattern: the word at callback+40 points to a descriptor,
        // its signed halfword at +24 is added to the callback pointer to form register 4, and its
        // word at +28 is the target. Register 5 holds a destination address and register 6 a small
        // number.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
        ctx->SetS32(5, ctx->GetS32(19) + 16);
        ctx->SetS32(6, 4);
        // The halfword is sign-extended, so a stored -8 makes register 4 equal to callback-8.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        // The target is taken from register 2 before register 4 is adjusted, and the dispatcher
        // jumps to that address.
        var f = ctx->GetU32(2);
        ctx->SetU64(31, 0x3FA2C0ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
        // ORing 8 into the stack pointer names the slot read back at sp+8 below, which holds while
        // those low bits of sp are clear.
        ctx->SetU64(5, ctx->GetU64(29) | 8);
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        var g = ctx->GetU32(2);
        ctx->SetU64(31, 0x3FA2DCul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(g, ctx, ram);
        // The word this call leaves at sp+8 becomes the second argument of sub_004127D8. Register
        // 4 gets a fixed value built in two steps, and registers 6 and 7 are zeroed.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(4, 5832704);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -6384);
        ctx->SetU64(31, 0x3FA2F4ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetU64(5, ctx->GetU64(29) | 12);
        // The owner gets the result of sub_004127D8 at +8 and the sp+8 word at +12.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(2));
        ctx->SetS32(6, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        var h = ctx->GetU32(2);
        ctx->SetU64(31, 0x3FA31Cul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // This call fills sp+12, the record count that bounds both loops, sizes the array and
        // selects the current record.
        RuntimeDispatcher.CallIndirect(h, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3FA32Cul);
        ctx->SetS32(4, ctx->GetS32(19) + 20);
        // sub_00401568 gets owner+20, the count and 0. The pointer it leaves at owner+20 is the
        // record array used from here on.
        sub_00401568(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(6, 80);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
        // Mimics MIPS mult: LO gets the low 32 bits and HI the high 32 bits of the signed product.
        // A count of 3 gives 240 bytes, that is 80 per record.
        long mfresult2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(6);
        ctx->LO = (ulong)(int)mfresult2;
        ctx->HI = (ulong)(int)(mfresult2 >> 32);
        ctx->SetU64(6, ctx->LO);
        ctx->SetU64(31, 0x3FA348ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_0047C480 gets the array pointer, 0 and the byte size, which matches the 80-byte
        // stride used when records advance.
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        // A count of zero skips the loop entirely. Otherwise the body runs once per record, with
        // no pre-check.
        bool flag = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
        if (!flag) {
            bool flag2;
            do {
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                // sp+16 is zeroed before each one-byte call, so every iteration starts from the
                // same scratch value.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                ctx->SetS32(6, 1);
                // The counter is incremented before the compare, so with count 3 the loop runs for
                // 1, 2 and 3 and stops when 3 < 3 fails.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                var j = ctx->GetU32(2);
                ctx->SetU64(31, 0x3FA378ul);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(j, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                // This is an unsigned 64-bit compare against the count, which is re-read from
                // sp+12 each time.
                ctx->SetU64(3, (ulong)(ctx->GetU64(16) < ctx->GetU64(3) ? 1 : 0));
                flag2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                // Reloading the descriptor pointer here readies register 3 both for the next
                // iteration and for the call after the loop.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
            } while (flag2);
        }
        // Four bytes go to owner+36, the address parked in register 17 earlier.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        var l = ctx->GetU32(2);
        ctx->SetU64(31, 0x3FA3A0ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l, ctx, ram);
        // The block below runs only when the level is 66 or more. For example, at 70 the flag in
        // register 20 is 0.
        bool flag3 = !(ctx->GetU64(20) == ctx->GetU64(0));
        // Register 5 is set before the branch because only the first call inside the block uses
        // it.
        ctx->SetS32(5, ctx->GetS32(19) + 80);
        if (!flag3) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
            ctx->SetS32(6, 12);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var n = ctx->GetU32(2);
            ctx->SetU64(31, 0x3FA3C0ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(n, ctx, ram);
            // Register 3 is reloaded before every indirect call, since a call may change it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
            // The six calls fill owner+80 and owner+92 with 12 each, then +104, +108, +112 and
            // +116 with 4 each.
            ctx->SetS32(5, ctx->GetS32(19) + 92);
            ctx->SetS32(6, 12);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var o = ctx->GetU32(2);
            ctx->SetU64(31, 0x3FA3DCul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(o, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
            ctx->SetS32(5, ctx->GetS32(19) + 104);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var p = ctx->GetU32(2);
            ctx->SetU64(31, 0x3FA3F8ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(p, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
            ctx->SetS32(5, ctx->GetS32(19) + 108);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var q = ctx->GetU32(2);
            ctx->SetU64(31, 0x3FA414ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(q, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
            ctx->SetS32(5, ctx->GetS32(19) + 112);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var r = ctx->GetU32(2);
            ctx->SetU64(31, 0x3FA430ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
            ctx->SetS32(5, ctx->GetS32(19) + 116);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var s = ctx->GetU32(2);
            ctx->SetU64(31, 0x3FA44Cul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(s, ctx, ram);
        }
        // The owner+120 call with 8 runs only when the level is 68 or more.
        bool flag4 = !(ctx->GetU64(21) == ctx->GetU64(0));
        // The count is loaded into register 2 before the branch and re-read after the call inside
        // it, because the call replaces register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        if (!flag4) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
            ctx->SetS32(5, ctx->GetS32(19) + 120);
            ctx->SetS32(6, 8);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var u = ctx->GetU32(2);
            ctx->SetU64(31, 0x3FA470ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(u, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        }
        // Clears the loop's locals: stop flag sp+24, counters sp+28 and sp+32, sp+36, and byte
        // source sp+40.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
        // Register 17, the current record, starts as the first array element, or as 0 when the
        // count is zero.
        bool flag5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!flag5) {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
        }
        // Clears byte 70 of the first record before the command loop.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 70, (byte)ctx->GetU32(0));
        // Register 20 is the index of the current record in the loop.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
        // Each pass reads one command byte into sp+0. The loop ends only after a pass that leaves
        // sp+24 non-zero.
        while (true) {
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var w = ctx->GetU32(2);
            ctx->SetU64(31, 0x3FA4B8ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(w, ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
            // Commands 0 to 6 go through the jump table. A command of 7 or more does nothing and
            // goes straight to the stop check.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 7 ? 1 : 0));
            bool flag6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5242880);
            if (!flag6) {
                // The command times 4 indexes a table of 32-bit targets at a fixed guest address.
                // For example, command 3 reads the word 12 bytes into the table.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 432);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint switch8 = ctx->GetU32(4);
                // Each case label is the guest address of the matching handler, so the word read
                // from the table picks the case.
                switch (switch8) {
                    // This handler fills the current record and then moves to the next record.
                    case 0x3FA4E0:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                        // The element count goes to record+44 and sizes all the buffers below.
                        ctx->SetS32(5, ctx->GetS32(17) + 44);
                        ctx->SetS32(6, 4);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                        var y = ctx->GetU32(2);
                        ctx->SetU64(31, 0x3FA4FCul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(y, ctx, ram);
                        // sub_003F9708 gets owner, callback, record and the sp+36 value.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3FA510ul);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003F9708(ctx, ram);
                        // Owner flags: bits 2, 4, 8 and 256 gate the optional buffers.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                        ctx->SetU64(2, ctx->GetU64(4) & 2);
                        bool flag7 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(4) & 64);
                        // Buffer size is count times a factor of 4 if bit 64 is set, else 2, times
                        // a factor of 2 if bit 16 is set, else 4. For example, count 10 with bits
                        // 64 and 16 both set gives 10*4*2 = 80.
                        if (!flag7) {
                            ctx->SetS32(5, 4);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                            ctx->SetS32(2, 2);
                            if (ctx->GetU64(3) != 0) {
                                ctx->SetU64(2, ctx->GetU64(5));
                            }
                            ctx->SetU64(4, ctx->GetU64(4) & 16);
                            long mfresult9 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)mfresult9;
                            ctx->HI = (ulong)(int)(mfresult9 >> 32);
                            ctx->SetS32(16, (int)mfresult9);
                            ctx->SetS32(3, 2);
                            if (ctx->GetU64(4) == 0) {
                                ctx->SetU64(3, ctx->GetU64(5));
                            }
                            ctx->SetS32(6, 16);
                            ctx->SetS32(4, 5832704);
                            ctx->SetS32(4, ctx->GetS32(4) + -16576);
                            long mfresult10 = (long)ctx->GetS32(16) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)mfresult10;
                            ctx->HI = (ulong)(int)(mfresult10 >> 32);
                            ctx->SetS32(16, (int)mfresult10);
                            ctx->SetU64(31, 0x3FA558ul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            // sub_00412C50 gets a fixed value, the size and 16. Its result is
                            // stored at record+4 and then passed with the size to the callback.
                            sub_00412C50(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            var aa = ctx->GetU32(2);
                            ctx->SetU64(31, 0x3FA578ul);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(aa, ctx, ram);
                        }
                        // With bit 4 set, a buffer of count*4 bytes, for example 40 for count 10,
                        // is stored at record+12 and filled by one call.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                        ctx->SetU64(2, ctx->GetU64(2) & 4);
                        bool flag8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, 16);
                        if (!flag8) {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                            ctx->SetS32(4, 5832704);
                            ctx->SetS32(4, ctx->GetS32(4) + -16576);
                            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                            ctx->SetU64(31, 0x3FA5A0ul);
                            ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                            sub_00412C50(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                            ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            var ac = ctx->GetU32(2);
                            ctx->SetU64(31, 0x3FA5C4ul);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(ac, ctx, ram);
                        }
                        // Below level 58, sub_003F99D8 handles the record. Otherwise, bit 8 of the
                        // owner flags selects the per-element buffer path.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(30) < 58 ? 1 : 0));
                        bool flag9 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!flag9) {
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x3FA5E0ul);
                            // Register 20 is about to be reused as a level flag, so register 23
                            // keeps index+1 until it is copied back after the handler.
                            ctx->SetS32(23, ctx->GetS32(20) + 1);
                            sub_003F99D8(ctx, ram);
                            // Register 20 becomes 1 below level 60 and register 21 becomes 1 below
                            // level 65, for use later in this handler.
                            ctx->SetU64(20, (ulong)(ctx->GetS64(30) < 60 ? 1 : 0));
                            ctx->SetU64(21, (ulong)(ctx->GetS64(30) < 65 ? 1 : 0));
                            // Register 22 holds the address of the next 80-byte record.
                            ctx->SetS32(22, ctx->GetS32(17) + 80);
                        } else {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                            ctx->SetS32(23, ctx->GetS32(20) + 1);
                            ctx->SetU64(20, (ulong)(ctx->GetS64(30) < 60 ? 1 : 0));
                            ctx->SetU64(21, (ulong)(ctx->GetS64(30) < 65 ? 1 : 0));
                            ctx->SetU64(2, ctx->GetU64(2) & 8);
                            bool flag10 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(22, ctx->GetS32(17) + 80);
                            // With bit 8 set, a count*4 buffer goes to record+8 and is then filled
                            // one 4-byte element per call.
                            if (!flag10) {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                                ctx->SetS32(4, 5832704);
                                ctx->SetS32(4, ctx->GetS32(4) + -16576);
                                ctx->SetS32(6, 16);
                                ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x3FA62Cul);
                                ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                                sub_00412C50(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                                bool flag11 = ctx->GetU64(3) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                                // An element count of zero allocates the buffer but skips the fill
                                // loop.
                                if (!flag11) {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                                    while (true) {
                                        // The destination is buffer + index*4, computed before the
                                        // index is incremented. Index 2, for example, writes at
                                        // buffer+8.
                                        ctx->SetS32(7, (int)ctx->GetU32(16) << 2);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                                        ctx->SetS32(6, 4);
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
                                        var ah = ctx->GetU32(2);
                                        ctx->SetU64(31, 0x3FA664ul);
                                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(ah, ctx, ram);
                                        // The loop stops once the incremented index is no longer
                                        // below the count at record+44, which is re-read each
                                        // pass.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                                        ctx->SetU64(3, (ulong)(ctx->GetU64(16) < ctx->GetU64(3) ? 1 : 0));
                                        if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                            break;
                                        }
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                                    }
                                }
                            }
                        }
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3FA688ul);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        // sub_003F9AC8 gets the same four arguments as sub_003F9708.
                        sub_003F9AC8(ctx, ram);
                        // sub_003F9D78 runs only when the level is 60 or more and owner flag bit
                        // 256 is set.
                        bool flag16 = !(ctx->GetU64(20) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!flag16) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                            ctx->SetU64(2, ctx->GetU64(2) & 256);
                            bool flag17 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            if (!flag17) {
                                ctx->SetU64(31, 0x3FA6A8ul);
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_003F9D78(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            }
                        }
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3FA6BCul);
                        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                        // sub_003FA0F0 gets the level as its fourth argument. Its result is stored
                        // as the halfword at record+68.
                        sub_003FA0F0(ctx, ram);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 68, (ushort)ctx->GetU32(2));
                        bool flag18 = !(ctx->GetU64(21) == ctx->GetU64(0));
                        // record+60 is zeroed first and gets a value only in the block below,
                        // which runs when the level is 65 or more.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60, ctx->GetU32(0));
                        if (!flag18) {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                            ctx->SetS32(5, ctx->GetS32(29) + 20);
                            ctx->SetS32(6, 4);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            var al = ctx->GetU32(2);
                            ctx->SetU64(31, 0x3FA6E4ul);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(al, ctx, ram);
                            ctx->SetU64(31, 0x3FA6ECul);
                            // sub_003BD250 runs with whatever argument registers the previous call
                            // left. Its result, the word from sp+20, 16 and zeros are passed to
                            // sub_003BFC60.
                            sub_003BD250(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, 16);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x3FA704ul);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003BFC60(ctx, ram);
                            // The sub_003BFC60 result is stored at record+60 and then passed to
                            // the callback with the sp+20 word.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60, ctx->GetU32(2));
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            var am = ctx->GetU32(2);
                            ctx->SetU64(31, 0x3FA724ul);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(am, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                        // This moves to the next record while one is left. For example, with count
                        // 3 and index now 3, 3 < 3 fails and register 17 becomes 0.
                        ctx->SetU64(20, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(20) < ctx->GetU64(2) ? 1 : 0));
                        if (ctx->GetU64(2) != 0) {
                            ctx->SetU64(17, ctx->GetU64(22));
                        }
                        bool flag19 = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                        // A non-null next record gets the byte from sp+40 at offset 70.
                        if (!flag19) {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 70, (byte)ctx->GetU32(2));
                        }
                        break;
                    // This handler counts itself in sp+28, reads two bytes into sp+2 and one into
                    // sp+4, and stores into the current record.
                    case 0x3FA748:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
                        ctx->SetU64(5, ctx->GetU64(29) | 2);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                        ctx->SetS32(6, 2);
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                        var ap = ctx->GetU32(2);
                        ctx->SetU64(31, 0x3FA770ul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ap, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                        ctx->SetU64(5, ctx->GetU64(29) | 4);
                        ctx->SetS32(6, 1);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                        var aq = ctx->GetU32(2);
                        ctx->SetU64(31, 0x3FA78Cul);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(aq, ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 4));
                        ctx->SetS32(4, 1);
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2));
                        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                        // The sp+4 byte indexes from record+64. For example, index 5 writes the
                        // sp+2 byte to record+69.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 64, (byte)ctx->GetU32(2));
                        // record+72 is set to 1 and the byte at +71 is incremented. The byte write
                        // wraps 255 back to 0.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(4));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 71));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 71, (byte)ctx->GetU32(2));
                        break;
                    // This handler bumps the sp+32 counter and sets sp+40 to 1 for the next
                    // records. It also sets the current record's byte 70, when there is one, and
                    // sp+36 to 1.
                    case 0x3FA7B4:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                        ctx->SetS32(2, 1);
                        bool flag20 = ctx->GetU64(17) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
                        if (!flag20) {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 70, (byte)ctx->GetU32(2));
                            ctx->SetS32(2, 1);
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
                        break;
                    // Only sp+36 is set to 1, which is the value later passed to sub_003F9708 and
                    // sub_003F9AC8.
                    case 0x3FA7D0:
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
                        break;
                    // Like the case at 0x3FA7B4, this bumps sp+32, but it clears sp+40, the
                    // current record's byte 70 and sp+36 instead of setting them.
                    case 0x3FA7DC:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        bool flag22 = ctx->GetU64(17) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                        if (!flag22) {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 70, (byte)ctx->GetU32(0));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                        break;
                    // Only sp+36 is cleared.
                    case 0x3FA7F4:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                        break;
                    // Sets the stop flag, so the loop exits after this pass.
                    case 0x3FA7FC:
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
                        break;
                    // An unknown table target is handed to the dispatcher, and the method returns
                    // without running the rest.
                    default:
                        RuntimeDispatcher.JumpIndirect(switch8, ctx, ram);
                        return;
                }
            }
            // Any non-zero stop flag ends the loop. Otherwise register 3 is reloaded for the next
            // pass's call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                break;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
        }
        // Owner flag bit 1 is set only when the count is exactly 1 and neither counter at sp+28 or
        // sp+32 moved. Every other path just reads the flags.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(2, 1);
        if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                    ctx->SetU64(2, ctx->GetU64(2) | 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                }
            }
        }
        // When bit 512 is set, bit 4 is added to the owner flags. Otherwise the flags word is left
        // as read.
        ctx->SetU64(2, ctx->GetU64(3) & 512);
        bool flag23 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) | 4);
        if (!flag23) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(2));
        }
        // Restores the saved registers from the same offsets used on entry, then pops the 208-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Hands control back through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
