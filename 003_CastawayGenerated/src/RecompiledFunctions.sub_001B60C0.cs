/*
 * Scans a pointer array owned by entry register 4 and returns in register 2 the element with the
 * smallest float in one slot of its own float list, or 0 if no element qualifies. sub_00215868 is
 * called on entry register 5 plus 132 first: with 6 it yields the 16-bit key that picks the slot,
 * and with 29 a value that outer elements must match. Entry register 6 gives a second value that
 * inner elements must match. A matching element whose slot still holds the f24 padding bits has
 * that slot filled first, by a nested pass that keeps the smallest capped three-part sum over the
 * inner elements. Registers 16 to 23, 30 and 31 and FPU registers 20 to 24 are kept in a 256-byte
 * frame for the whole call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in registers 4, 5 and 6 of the context and the result leaves in
        /// register 2; float results of the callees here are read from f0.
        /// </summary>
        public static unsafe void sub_001B60C0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this address the body is skipped entirely, so
            // no frame is built and nothing is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x001B60C0, ctx, ram)) return;
            // Frame map: +0 and +4 scratch floats passed by address to the append call, +8/+12/+16
            // entry registers 4/5/6, +20 best element so far, +24 array count, +28 and +32 the two
            // matching values, +36 key masked to 16 bits, +40 slot byte offset, +44 next outer
            // index, +48 upward saved registers.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -256));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 12)), ctx->GetU32(5));
            // The restore block reads these same offsets back, so any change to a save offset has
            // to be made in both places.
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 192)), ctx->GetVec(16));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(4));
            // Register 16 keeps entry register 5 plus 132 so the same address can be passed to
            // sub_00215868 again; register 4 gets a copy of it, with 6 as the second argument.
            ctx->SetS32(16, (int)(ctx->GetS32(5) + 132));
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(21));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176)), ctx->GetVec(17));
            ctx->SetS32(5, 6);
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160)), ctx->GetVec(18));
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144)), ctx->GetVec(19));
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(20));
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(22));
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(23));
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(30));
            global::Castaway.Core.Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetU64(31));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 240)), ctx->GetFpuBits(24));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 232)), ctx->GetFpuBits(23));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 224)), ctx->GetFpuBits(22));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 216)), ctx->GetFpuBits(21));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 208)), ctx->GetFpuBits(20));
            ctx->SetU64(31, 0x001B611C);
            // Entry registers 4, 5 and 6 are parked at +8, +12 and +16 because the calls and loops
            // reuse those registers; later code reads the arguments only from these slots.
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(6));
            sub_00215868(ctx, ram);
            // The call's register 2 is used as an address, and the signed 16-bit value there
            // becomes register 21, the key. A stored 3 makes every later slot access use index 2,
            // byte offset 8, in each element's float list.
            ctx->SetS32(21, (int)(short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2))));
            bool branch_1 = (ctx->GetU64(21) != ctx->GetU64(0));
            // Entry register 4 comes back into register 3 ahead of the test, since the array begin
            // and end words are read relative to it on the non-zero path.
            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8))));
            if (!branch_1)
            {
                bool temp_ifelse = true;
                // A zero key leaves no slot to consult: register 2 is cleared and the jump goes
                // straight to the restore sequence, skipping the load from +20, so the call
                // returns 0.
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                if (temp_ifelse) goto label_ifelse_6;
            }
            // Second lookup on the same entry-register-5 address, this time with 29; register 16
            // is then cleared to serve as the outer index starting at 0.
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetS32(5, 29);
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            // The array runs from the word at +8288 to the word at +8292, 4 bytes per entry: begin
            // 0x1000 and end 0x1010 give 0x10 >> 2 = 4 elements. The result slot +20 is zeroed
            // before the count is stored, so a scan with no candidate returns 0.
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 8292))));
            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 8288))));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20)), ctx->GetU32(0));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
            ctx->SetU64(31, 0x001B6158);
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24)), ctx->GetU32(2));
            sub_00215868(ctx, ram);
            // The value from the second lookup is kept at +28; register 5 is refreshed from +16 so
            // the third lookup is made on entry register 6 plus 132.
            ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
            ctx->SetZ32(2, (uint)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2))));
            ctx->SetS32(4, (int)(ctx->GetS32(5) + 132));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 28)), ctx->GetU32(2));
            ctx->SetU64(31, 0x001B6170);
            ctx->SetS32(5, 29);
            sub_00215868(ctx, ram);
            // The 16-bit value for entry register 6 with 29 is kept at +32, and the inner pass
            // matches elements against it.
            ctx->SetZ32(2, (uint)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2))));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetU32(2));
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
            // With a count of zero or less the loop is skipped and the zeroed +20 is returned.
            // Register 2 is set to key - 1 ahead of the test, and only the loop setup uses it.
            bool branch_2 = (ctx->GetS64(2) <= 0);
            ctx->SetS32(2, (int)(ctx->GetS32(21) - 1));
            if (!branch_2)
            {
                // Loop setup: +36 receives the key masked to 16 bits for the unsigned size tests,
                // +40 receives (key - 1) * 4, the slot's byte offset, and f24 receives the raw bit
                // pattern that marks a slot still to be computed and is also used as padding.
                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(21) & 65535UL)));
                ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
                ctx->SetS32(1, (int)1176240128);
                ctx->SetU64(1, unchecked((ulong)(ctx->GetU64(1) | 17408UL)));
                ctx->SetFpuBits(24, ctx->GetU32(1));
                global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 40)), ctx->GetU32(2));
                global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 36)), ctx->GetU32(3));
                ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8))));
            label_ifelse_327_repeat: ;
                // Outer body for index register 16: the array base is re-read from +8288 on each
                // pass, the entry at base + index * 4 goes to register 17, and index + 1 is parked
                // at +44 because register 16 is reused inside the body.
                ctx->SetS32(3, (int)((int)ctx->GetU32(16) << 2));
                ctx->SetS32(5, 29);
                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 8288))));
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 1));
                global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 44)), ctx->GetU32(4));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(17, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
                ctx->SetU64(31, 0x001B61CC);
                ctx->SetS32(4, (int)(ctx->GetS32(17) + 132));
                // Each element is looked up at its own +132 with 29, and only an element whose
                // 16-bit result equals the value at +28 is processed; any other element just
                // advances the index.
                sub_00215868(ctx, ram);
                ctx->SetZ32(3, (uint)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2))));
                ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 28))));
                bool branch_3 = (ctx->GetU64(3) == ctx->GetU64(5));
                if (!branch_3)
                {
                    // A non-matching element reloads the saved next index and falls through to the
                    // loop test.
                    ctx->SetS32(16, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 44))));
                }
                else
                {
                    // The element's float list spans the word at +348 to the word at +352. Slot
                    // key - 1 is read only when the key is positive and the list holds at least
                    // key entries; otherwise f20 gets zero bits.
                    bool branch_4 = (ctx->GetS64(21) <= 0);
                    ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 36))));
                    if (!branch_4)
                    {
                        bool temp_ifelse = true;
                        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 352))));
                        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 348))));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
                        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0)));
                        bool branch_5 = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 40))));
                        if (!branch_5)
                        {
                            // The slot address is begin + (key - 1) * 4, using the offset kept at
                            // +40; the goto that follows always runs, skipping the zero fallback.
                            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
                            ctx->SetFpuBits(20, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
                            if (temp_ifelse) goto label_ifelse_75;
                        }
                    }
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                label_ifelse_75:
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[24]);
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                    bool branch_6 = !ctx->Cop1Condition;
                    global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 44)), ctx->GetU32(16));
                    if (!branch_6)
                    {
                        // Register 20 keeps the address of the list header at +348, used by the
                        // append call and every later size check. Register 5 holds the list begin,
                        // f21 receives a bit pattern different from f24's that is written into the
                        // slot, and register 30 keeps key - 1.
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + 348));
                        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 348))));
                        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4))));
                        ctx->SetU64(20, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
                        ctx->SetS32(1, (int)1176240128);
                        ctx->SetU64(1, unchecked((ulong)(ctx->GetU64(1) | 16384UL)));
                        ctx->SetFpuBits(21, ctx->GetU32(1));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(4)));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) >> (int)2));
                        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(3) < ctx->GetU64(21) ? 1 : 0)));
                        bool branch_7 = (ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(30, (int)(ctx->GetS32(21) - 1));
                        // Pads a list shorter than key entries, appending the f24 bit pattern
                        // (loaded into f20) on each pass. A one-entry list with key 3 gets two
                        // entries appended.
                        if (!branch_7)
                        {
                            ctx->SetS32(1, (int)1176240128);
                            ctx->SetU64(1, unchecked((ulong)(ctx->GetU64(1) | 17408UL)));
                            ctx->SetFpuBits(20, ctx->GetU32(1));
                            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                        label_ifelse_255_repeat: ;
                            // The third header word, at +8 from the header, is the limit for
                            // in-place appends. The value is also stored at the frame's +0 so its
                            // address can be handed to the call below in register 6.
                            ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 4))));
                            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 8))));
                            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)));
                            bool branch_8 = (ctx->GetU64(2) == ctx->GetU64(0));
                            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29))), ctx->GetFpuBits(20));
                            if (!branch_8)
                            {
                                // In-place append: the end word at +352 is read, advanced by 4 and
                                // written back, and the value is stored at the old end.
                                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 352))));
                                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                                global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 352)), ctx->GetU32(2));
                                bool temp_ifelse = true;
                                global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3))), ctx->GetFpuBits(20));
                                if (temp_ifelse) goto label_ifelse_230;
                            }
                            // Once end has reached the limit, sub_0019BAB0 gets the header address
                            // in register 4, the old end in register 5 and the stacked value's
                            // address in register 6.
                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                            ctx->SetU64(31, 0x001B62A0);
                            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                            sub_0019BAB0(ctx, ram);
                        label_ifelse_230:
                            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 348))));
                            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
                            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) < ctx->GetU64(21) ? 1 : 0)));
                            bool branch_9 = (ctx->GetU64(2) != ctx->GetU64(0));
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                            if (branch_9) goto label_ifelse_255_repeat;
                        }
                        // Writes the f21 pattern into slot key - 1, so the slot no longer holds
                        // f24's bits while the nested pass runs; a smaller computed candidate can
                        // replace it there.
                        ctx->SetS32(2, (int)((int)ctx->GetU32(30) << 2));
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
                        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2)), ctx->GetFpuBits(21));
                        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 28))));
                        // f22 comes from entry register 5 and this element: sub_00212E30 when the
                        // value at +28 is zero, sub_00253A98 otherwise, with the float result
                        // taken from f0.
                        bool branch_10 = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 12))));
                        if (!branch_10)
                        {
                            ctx->SetU64(31, 0x001B62DC);
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                            sub_00212E30(ctx, ram);
                            bool temp_ifelse = true;
                            ctx->SetFpuBits(22, ctx->GetFpuBits(0));
                            if (temp_ifelse) goto label_ifelse_364;
                        }
                        ctx->SetU64(31, 0x001B62EC);
                        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                        sub_00253A98(ctx, ram);
                        ctx->SetFpuBits(22, ctx->GetFpuBits(0));
                    label_ifelse_364:
                        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
                        // Inner pass over all elements with register 18 as index from 0; an empty
                        // array skips it.
                        bool branch_11 = (ctx->GetS64(3) <= 0);
                        ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        if (!branch_11)
                        {
                            // f23 receives a further bit pattern that caps the summed candidate
                            // and excludes inner elements whose slot lies above it. Register 23
                            // holds the masked key and register 22 the slot byte offset for this
                            // pass.
                            ctx->SetS32(1, (int)1148846080);
                            ctx->SetFpuBits(23, ctx->GetU32(1));
                            ctx->SetU64(23, unchecked((ulong)(ctx->GetU64(21) & 65535UL)));
                            ctx->SetS32(22, (int)((int)ctx->GetU32(30) << 2));
                            ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8))));
                        label_ifelse_510_repeat: ;
                            // Inner element j is loaded from the array the same way as the outer
                            // one and looked up at its +132 with 29; register 19 holds j + 1.
                            ctx->SetS32(3, (int)((int)ctx->GetU32(18) << 2));
                            ctx->SetS32(5, 29);
                            ctx->SetS32(19, (int)(ctx->GetS32(18) + 1));
                            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 8288))));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(16, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
                            ctx->SetU64(31, 0x001B6330);
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(3, (uint)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2))));
                            ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
                            // Only elements whose value equals the one at +32 are examined; the
                            // others go directly to the index step at label_ifelse_849.
                            bool branch_12 = (ctx->GetU64(3) != ctx->GetU64(5));
                            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
                            if (!branch_12)
                            {
                                // Element j's slot is read under the same bounds rule as the outer
                                // element, giving zero bits when the key is not positive or the
                                // list is too short.
                                bool branch_13 = (ctx->GetS64(21) <= 0);
                                if (!branch_13)
                                {
                                    bool temp_ifelse = true;
                                    ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 352))));
                                    ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 348))));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
                                    ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) < ctx->GetU64(23) ? 1 : 0)));
                                    bool branch_14 = (ctx->GetU64(2) != ctx->GetU64(0));
                                    ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(22)));
                                    if (!branch_14)
                                    {
                                        ctx->SetFpuBits(0, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
                                        if (temp_ifelse) goto label_ifelse_681;
                                    }
                                }
                                ctx->SetFpuBits(0, ctx->GetU32(0));
                            label_ifelse_681:
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[24]);
                                // Element j is used when its slot equals f24 or is not greater
                                // than f23; a slot above f23 skips it. Register 4 is set to the
                                // outer element on both paths for the call below.
                                bool branch_15 = ctx->Cop1Condition;
                                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                                if (!branch_15)
                                {
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[0]);
                                    bool branch_16 = ctx->Cop1Condition;
                                    ctx->SetS32(19, (int)(ctx->GetS32(18) + 1));
                                    if (branch_16) goto label_ifelse_738;
                                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                                }
                                ctx->SetU64(31, 0x001B63A0);
                                ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                // sub_001B58F8 gets the outer element in register 4 and element j
                                // in register 5. Its f0 result, kept in f20, is compared with the
                                // f21 pattern, and a result with those bits skips j.
                                sub_001B58F8(ctx, ram);
                                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                ctx->SetS32(1, (int)1176240128);
                                ctx->SetU64(1, unchecked((ulong)(ctx->GetU64(1) | 16384UL)));
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                                bool branch_17 = ctx->Cop1Condition;
                                ctx->SetS32(19, (int)(ctx->GetS32(18) + 1));
                                if (!branch_17)
                                {
                                    ctx->SetU64(31, 0x001B63CC);
                                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                                    // A second sub_001B58F8 call takes the value sub_001B5578
                                    // returns for the outer element as its first argument, with j
                                    // again second. If the first result is smaller than this one,
                                    // j is skipped.
                                    sub_001B5578(ctx, ram);
                                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                                    ctx->SetU64(31, 0x001B63D8);
                                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                    sub_001B58F8(ctx, ram);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                                    bool branch_18 = ctx->Cop1Condition;
                                    ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
                                    if (branch_18) goto label_ifelse_849;
                                    ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
                                    // f1 comes from element j and entry register 6, using
                                    // sub_00212E30 or sub_00253A98 according to whether the value
                                    // at +32 is zero. This is the rule used for f22, with the two
                                    // operands in the other roles.
                                    bool branch_19 = (ctx->GetU64(2) != ctx->GetU64(0));
                                    ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
                                    if (!branch_19)
                                    {
                                        ctx->SetU64(31, 0x001B63FC);
                                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                        sub_00212E30(ctx, ram);
                                        bool temp_ifelse = true;
                                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                                        if (temp_ifelse) goto label_ifelse_904;
                                    }
                                    ctx->SetU64(31, 0x001B640C);
                                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                                    sub_00253A98(ctx, ram);
                                    ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                                label_ifelse_904:
                                    ctx->F[0] = Ps2Float.Add(ctx->F[22], ctx->F[20]);
                                    ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[20]);
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetS32(1, (int)1148846080);
                                        ctx->SetFpuBits(20, ctx->GetU32(1));
                                    }
                                    // The outer element's current slot is read again through the
                                    // header in register 20; it holds either the f21 pattern or a
                                    // smaller value written for an earlier j.
                                    bool branch_20 = (ctx->GetS64(21) <= 0);
                                    if (!branch_20)
                                    {
                                        bool temp_ifelse = true;
                                        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                                        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 348))));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
                                        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) < ctx->GetU64(23) ? 1 : 0)));
                                        bool branch_21 = (ctx->GetU64(2) != ctx->GetU64(0));
                                        ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(22)));
                                        if (!branch_21)
                                        {
                                            ctx->SetFpuBits(0, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
                                            if (temp_ifelse) goto label_ifelse_966;
                                        }
                                    }
                                    ctx->SetFpuBits(0, ctx->GetU32(0));
                                label_ifelse_966:
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                                    bool branch_22 = !ctx->Cop1Condition;
                                    ctx->SetS32(19, (int)(ctx->GetS32(18) + 1));
                                    if (!branch_22)
                                    {
                                        // The list is padded again if it has fewer than key
                                        // entries, this time with the f24 pattern put into f21 and
                                        // stacked at +4. Register 18 is reused for that stack
                                        // address while j + 1 stays in register 19.
                                        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 348))));
                                        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
                                        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) < ctx->GetU64(21) ? 1 : 0)));
                                        bool branch_23 = (ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                                        if (!branch_23)
                                        {
                                            ctx->SetS32(1, (int)1176240128);
                                            ctx->SetU64(1, unchecked((ulong)(ctx->GetU64(1) | 17408UL)));
                                            ctx->SetFpuBits(21, ctx->GetU32(1));
                                            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                                            ctx->SetS32(18, (int)(ctx->GetS32(29) + 4));
                                        label_ifelse_1125_repeat: ;
                                            ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 4))));
                                            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 8))));
                                            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)));
                                            bool branch_24 = (ctx->GetU64(2) == ctx->GetU64(0));
                                            // These are the same append steps as the first padding
                                            // loop, with the value held at +4 and register 18
                                            // passed to sub_0019BAB0 in register 6.
                                            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 4)), ctx->GetFpuBits(21));
                                            if (!branch_24)
                                            {
                                                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 352))));
                                                ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                                                ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                                                global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 352)), ctx->GetU32(2));
                                                bool temp_ifelse = true;
                                                global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3))), ctx->GetFpuBits(21));
                                                if (temp_ifelse) goto label_ifelse_1095;
                                            }
                                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                                            ctx->SetU64(31, 0x001B64E0);
                                            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                                            sub_0019BAB0(ctx, ram);
                                        label_ifelse_1095:
                                            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 348))));
                                            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                                            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                                            ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
                                            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) < ctx->GetU64(21) ? 1 : 0)));
                                            bool branch_25 = (ctx->GetU64(2) != ctx->GetU64(0));
                                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                                            if (branch_25) goto label_ifelse_1125_repeat;
                                        }
                                        // Stores the candidate at begin + (key - 1) * 4, taking
                                        // begin as the value last read into register 5.
                                        ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(22)));
                                        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2)), ctx->GetFpuBits(20));
                                    }
                                }
                            label_ifelse_738:
                                ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
                            }
                        label_ifelse_849:
                            ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                            ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(18) < ctx->GetS64(3) ? 1 : 0)));
                            bool branch_26 = (ctx->GetU64(2) != ctx->GetU64(0));
                            ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8))));
                            if (branch_26) goto label_ifelse_510_repeat;
                        }
                        // After the nested pass, the outer element's final slot is read into f20
                        // under the same bounds rule, with zero bits as the fallback.
                        bool branch_27 = (ctx->GetS64(21) <= 0);
                        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 36))));
                        if (!branch_27)
                        {
                            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                            ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 348))));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
                            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0)));
                            bool branch_28 = (ctx->GetU64(2) != ctx->GetU64(0));
                            ctx->SetS32(2, (int)((int)ctx->GetU32(30) << 2));
                            if (!branch_28)
                            {
                                ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                                bool temp_ifelse = true;
                                ctx->SetFpuBits(20, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
                                if (temp_ifelse) goto label_ifelse_1231;
                            }
                        }
                        ctx->SetFpuBits(20, ctx->GetU32(0));
                    }
                label_ifelse_1231:
                    ctx->SetS32(1, (int)1176240128);
                    ctx->SetU64(1, unchecked((ulong)(ctx->GetU64(1) | 16384UL)));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                    bool branch_29 = ctx->Cop1Condition;
                    ctx->SetS32(16, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 44))));
                    if (!branch_29)
                    {
                        // A second pattern, assembled from two constants the same way, also rules
                        // the element out; control then jumps to the loop test with the count
                        // already in register 3.
                        ctx->SetS32(1, (int)1149829120);
                        ctx->SetU64(1, unchecked((ulong)(ctx->GetU64(1) | 40960UL)));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                        bool branch_30 = ctx->Cop1Condition;
                        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
                        if (branch_30) goto label_ifelse_1437;
                        ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
                        bool branch_31 = (ctx->GetU64(5) != ctx->GetU64(0));
                        // The first candidate found becomes the best so far by having its pointer
                        // stored at +20.
                        if (!branch_31)
                        {
                            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20)), ctx->GetU32(17));
                        }
                        else
                        {
                            // Otherwise the current best's slot is read under the same bounds
                            // rule, zero bits when absent, for comparison with this element's
                            // slot.
                            bool branch_32 = (ctx->GetS64(21) <= 0);
                            ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 36))));
                            if (!branch_32)
                            {
                                ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 352))));
                                ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 348))));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
                                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0)));
                                bool branch_33 = (ctx->GetU64(2) != ctx->GetU64(0));
                                ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 40))));
                                if (!branch_33)
                                {
                                    ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
                                    bool temp_ifelse = true;
                                    ctx->SetFpuBits(0, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
                                    if (temp_ifelse) goto label_ifelse_1300;
                                }
                            }
                            ctx->SetFpuBits(0, ctx->GetU32(0));
                        label_ifelse_1300:
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                            bool branch_34 = !ctx->Cop1Condition;
                            ctx->SetS32(16, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 44))));
                            if (branch_34) goto label_ifelse_1413;
                            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20)), ctx->GetU32(17));
                        }
                        ctx->SetS32(16, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 44))));
                    }
                }
            label_ifelse_1413:
                ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
            label_ifelse_1437:
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(3) ? 1 : 0)));
                bool branch_35 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 8))));
                if (branch_35) goto label_ifelse_327_repeat;
            }
            // The pointer stored at +20, or 0 when nothing qualified, becomes the return value in
            // register 2.
            ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
        label_ifelse_6:
            ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 192))));
            ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176))));
            ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160))));
            ctx->SetVec(19, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144))));
            ctx->SetVec(20, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128))));
            ctx->SetVec(21, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112))));
            ctx->SetVec(22, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96))));
            ctx->SetVec(23, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80))));
            ctx->SetVec(30, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64))));
            ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
            ctx->SetFpuBits(24, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 240))));
            ctx->SetFpuBits(23, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 232))));
            ctx->SetFpuBits(22, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 224))));
            ctx->SetFpuBits(21, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 216))));
            ctx->SetFpuBits(20, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 208))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 256));
            // Control leaves through the dispatcher, which is given the restored register 31 as
            // the return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
