/*
 * Empties three circular linked lists held in an object and runs a few calls on structures inside
 * it. The object arrives in register 4; each list has a sentinel head at offset 8, 20 or 32.
 * sub_00200DF0 first calls sub_00200F48, which walks and resets each list and builds a 24-byte
 * local record that it passes to sub_00240B38 and sub_00256018. sub_00200DF0 then runs
 * sub_00256018 on the record at offset 44 and walks all three lists again. Each walk makes an
 * indirect call on every node's payload and hands the node to sub_003C0540. All state lives in
 * CpuContext registers and stack frames in emulated RAM.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object in register 4 and a flag word in register 5; when bit 0 of that word is
        /// set, the object is finally passed to sub_003C0480.
        /// </summary>
        public static unsafe void sub_00200DF0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the method returns before building a frame, so nothing
            // below runs and nothing is restored.
            do { if (RuntimeDispatcher.CheckEntry(0x200DF0, ctx, ram)) return; } while (false);
            // Register 29 is the stack pointer. This carves a 112-byte frame: registers 16–21 are
            // saved as 128-bit values at offsets 16–96, and register 31 is saved as 64 bits at
            // offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), (ctx->GetVec(18)));
            // Adding register 0, which always reads as zero, is a plain copy; register 18 keeps
            // the object pointer for the whole method.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), (ctx->GetVec(20)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), (ctx->GetVec(17)));
            // Register 20 receives the second argument here, but only its bit 0 survives in
            // register 21 (see below).
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetVec(19)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), (ctx->GetVec(16)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), (ctx->GetVec(21)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), (ctx->GetU64(31)));
            // Before each call, register 31 is loaded with the return address that the callee
            // passes back to OnReturn.
            ctx->SetU64(31, 2100768UL);
            // The sentinel address object+32 goes into register 19 so the first list walk can test
            // for its end after the calls.
            ctx->SetS32(19, ctx->GetS32(18) + 32);
            // Register 4 still holds the object, so sub_00200F48 works on the same object.
            sub_00200F48(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(18) + 44);
            ctx->SetU64(31, 2100780UL);
            // The second argument is the word 12 bytes into the record at object+44, which is
            // object+56.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12))));
            sub_00256018(ctx, ram);
            // The sentinel's first word is the first node; if it equals the sentinel itself, the
            // list is empty and the walk is skipped.
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 32))));
            var b_14E7 = ctx->GetU64(17) == ctx->GetU64(19);
            // Bit 0 of the second argument is kept in register 21 because register 20 is reused as
            // a list sentinel further down.
            ctx->SetU64(21, ctx->GetU64(20) & 1UL);
            if (!b_14E7) {
                // Worked example: sentinel S with one node N, where S.next = N and N.next = S.
                // Register 16 = N, the payload is handled, register 17 becomes S, N is released,
                // and 17 == S ends the loop.
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                while (true) {
                    // The payload pointer sits at node+12; a null payload skips the indirect call,
                    // but the node is still released.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                    var b_151C = ctx->GetU64(5) == ctx->GetU64(0);
                    // The next pointer is read before the node is passed to sub_003C0540, so
                    // advancing does not touch the node afterwards.
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
                    if (!b_151C) {
                        // The payload's first word points to a table. Its signed 16-bit entry at
                        // +24 is added to the payload (e.g. -8 gives payload-8) as the call's
                        // register 4, and the word at +28 is the call target.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
                        var functionTarget_155A = ctx->GetU32(2);
                        ctx->SetU64(31, 2100832UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(functionTarget_155A, ctx, ram);
                    }
                    // The release call is skipped only for a zero node address.
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 2100848UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                    // The loop stops once the saved next pointer comes back to the sentinel.
                    if (ctx->GetU64(17) == ctx->GetU64(19)) {
                        break;
                    }
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                }
                ctx->SetU64(21, ctx->GetU64(20) & 1UL);
            }
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 20))));
            // Second walk: same pattern on the list whose sentinel is at object+20.
            ctx->SetS32(19, ctx->GetS32(18) + 20);
            var b_1650 = ctx->GetU64(17) == ctx->GetU64(19);
            // Register 20 now becomes the sentinel object+8 for the third walk; the flag was saved
            // earlier.
            ctx->SetS32(20, ctx->GetS32(18) + 8);
            if (!b_1650) {
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                while (true) {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                    var b_1685 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
                    if (!b_1685) {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
                        var functionTarget_16C3 = ctx->GetU32(2);
                        ctx->SetU64(31, 2100912UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(functionTarget_16C3, ctx, ram);
                    }
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 2100928UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                    if (ctx->GetU64(17) == ctx->GetU64(19)) {
                        break;
                    }
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            // Third walk, written as a do-while. It behaves like the other loops because entry is
            // already guarded by the empty check.
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8))));
            var b_172D = ctx->GetU64(17) == ctx->GetU64(20);
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
            if (!b_172D) {
                var b_17F2 = false;
                do {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                    var b_1764 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
                    if (!b_1764) {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
                        var functionTarget_1788 = ctx->GetU32(2);
                        ctx->SetU64(31, 2100984UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(functionTarget_1788, ctx, ram);
                    }
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 2101000UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                    b_17F2 = !(ctx->GetU64(17) == ctx->GetU64(20));
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                } while (b_17F2);
            }
            // The flag from bit 0 of the second argument decides whether sub_003C0480 gets the
            // object.
            var b_17FF = ctx->GetU64(21) == ctx->GetU64(0);
            // Register 16 is restored before the optional call and reloaded after it, since the
            // call may change it.
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))));
            if (!b_17FF) {
                ctx->SetU64(31, 2101024UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))));
            }
            // The remaining saved registers come back from the same frame offsets they were stored
            // at.
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80))));
            ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))));
            ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))));
            ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))));
            ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0))));
            // Releasing the 112 bytes returns register 29 to its value on entry before control
            // goes back through register 31.
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes the object in register 4, walks and resets the lists at +20, +8 and +32, and runs
        /// sub_00240B38 and sub_00256018 on a local record. If the word at +72 is nonzero, it also
        /// passes that word to sub_004525B8 and clears it.
        /// </summary>
        public static unsafe void sub_00200F48(CpuContext* ctx, byte* ram)
        {
            do { if (RuntimeDispatcher.CheckEntry(0x200F48, ctx, ram)) return; } while (false);
            // The 176-byte frame saves registers 16–22 at offsets 64–160 and register 31 at 48;
            // offsets 0–23 hold a local record.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), (ctx->GetVec(18)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), (ctx->GetVec(20)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), (ctx->GetVec(21)));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), (ctx->GetVec(16)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), (ctx->GetVec(19)));
            ctx->SetS32(18, ctx->GetS32(20) + 20);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), (ctx->GetVec(22)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), (ctx->GetU64(31)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), (ctx->GetVec(17)));
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 20))));
            var b_10CD = ctx->GetU64(17) == ctx->GetU64(18);
            // Register 21 holds stack+4, the address of a list header inside the local record.
            ctx->SetS32(21, ctx->GetS32(29) + 4);
            if (!b_10CD) {
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                while (true) {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                    var b_1102 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
                    if (!b_1102) {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
                        var functionTarget_1140 = ctx->GetU32(2);
                        ctx->SetU64(31, 2101160UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(functionTarget_1140, ctx, ram);
                    }
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 2101176UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                    if (ctx->GetU64(17) == ctx->GetU64(18)) {
                        break;
                    }
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            // Pointing both the sentinel's first and second words at itself leaves the list empty
            // after its nodes were handed off.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetU32(18));
            ctx->SetS32(19, ctx->GetS32(20) + 8);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0), ctx->GetU32(18));
            // Register 22 keeps object+44 for the later call to sub_00240B38.
            ctx->SetS32(22, ctx->GetS32(20) + 44);
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8))));
            var b_1178 = ctx->GetU64(17) == ctx->GetU64(19);
            // Register 18 is reused as the sentinel object+32, since the +20 list has already been
            // reset.
            ctx->SetS32(18, ctx->GetS32(20) + 32);
            if (!b_1178) {
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                while (true) {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                    var b_11AD = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
                    if (!b_11AD) {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
                        var functionTarget_11F0 = ctx->GetU32(2);
                        ctx->SetU64(31, 2101248UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(functionTarget_11F0, ctx, ram);
                    }
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 2101264UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                    if (ctx->GetU64(17) == ctx->GetU64(19)) {
                        break;
                    }
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4), ctx->GetU32(19));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0), ctx->GetU32(19));
            // Calls sub_0047C480 with (stack+4, 0, 16), after the byte at stack+0 has been
            // cleared.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 0), (byte)(ctx->GetU32(0)));
            ctx->SetU64(31, 2101300UL);
            ctx->SetS32(6, 16);
            sub_0047C480(ctx, ram);
            // The header at stack+4 is set to point to itself in both words, the same empty-list
            // form used for the object's lists.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(21));
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(21));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Zeroing offsets 12, 16 and 20 completes the 24-byte local record at stack+0.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12), ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 16), (byte)(ctx->GetU32(0)));
            ctx->SetU64(31, 2101332UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetU32(0));
            // Called with register 4 = the local record and register 5 = object+44.
            sub_00240B38(ctx, ram);
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 32))));
            // An empty list only gets its second word rewritten here; both paths then share the
            // write of the first word below.
            if (ctx->GetU64(17) == ctx->GetU64(18)) {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetU32(18));
            } else {
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                var b_1355 = false;
                do {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                    var b_1338 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
                    if (!b_1338) {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
                        var functionTarget_136C = ctx->GetU32(2);
                        ctx->SetU64(31, 2101384UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(functionTarget_136C, ctx, ram);
                    }
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 2101400UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                    b_1355 = !(ctx->GetU64(17) == ctx->GetU64(18));
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                } while (b_1355);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetU32(18));
            }
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0), ctx->GetU32(18));
            // A nonzero word at object+72 is passed to sub_004525B8 with the record's offset-12
            // word, then cleared to zero.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 72))));
            var b_1399 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12))));
            if (!b_1399) {
                ctx->SetU64(31, 2101436UL);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 72), ctx->GetU32(0));
                // Register 5 is read again because the call may have changed it.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12))));
            }
            ctx->SetU64(31, 2101452UL);
            // Calls sub_00256018 on the local record with its offset-12 word, the same shape as
            // sub_00200DF0's call on object+44 with object+56.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00256018(ctx, ram);
            // All saved registers are restored, then the 176-byte frame is released before
            // returning through register 31.
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160))));
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144))));
            ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128))));
            ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112))));
            ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))));
            ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80))));
            ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48))));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
