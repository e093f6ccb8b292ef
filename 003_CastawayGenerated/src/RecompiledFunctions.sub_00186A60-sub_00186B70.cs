/*
 * Two routines work on guest memory through a CpuContext whose numbered registers follow the MIPS
 * convention used on the PS2: 29 is the stack pointer, 31 the return address, 0 always reads as
 * zero, and 4 to 7 carry arguments. sub_00186A60 takes an owner address in register 4 and walks
 * the word array at owner+177788, whose length is at owner+163840+22140. For each element it
 * stores the owner at element+28, sets bit 8192 of the element's word at +116 and makes two calls
 * through the element's function table. sub_00186B70 takes an owner and one element, makes table
 * calls, may drop the element from that same array, walks entries obtained from owner+177712 and
 * clears element+28 again. Both routines save registers 16 and up in a stack frame and leave
 * through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects register 4 to hold the owner base address. That value stays in register 18 for
        /// the whole routine, so every owner-relative address below is register 18 plus an offset.
        /// </summary>
        public static unsafe void sub_00186A60(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that entry at guest address 1600096 is handled, the body
            // is skipped, including the stack adjustment.
            if (RuntimeDispatcher.CheckEntry(1600096u, ctx, ram)) return;
            
            // Opens a 96-byte frame: the return address is at offset 0 and registers 20, 19, 18,
            // 17 and 16 are at 16, 32, 48, 64 and 80. The restores near the end must use the same
            // offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // Clears register 5 for the first call, because adding register 0 to itself always
            // yields zero.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 31 receives the guest address that execution continues at, so the callee's
            // OnReturn comes back here.
            ctx->SetU64(31, 1600140ul);
            // Register 19 is the loop counter and starts at zero.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0018A4E8(ctx, ram);
            // 131072 | 32768 gives 163840, the offset of the owner block that holds the element
            // count at +22140 and the two words written at the end (+13660 and +13664).
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22140u));
            // The count is compared as signed, so a count of zero or less skips the loop and goes
            // straight to the final call.
            bool b_lt = ctx->GetS64(3) <= 0L;
            ctx->SetS32(2, 131072);
            if (!b_lt)
            {
                // Register 20 keeps owner+163840 so the count can be read again on every pass.
                ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
                // 131072 | 46716 gives 177788. Register 17 points at the first array slot and
                // moves forward 4 bytes per pass.
                ctx->SetU64(2, ctx->GetU64(2) | 46716ul);
                ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // Runs one pass per element. The counter is incremented before the calls, so after
                // the pass for slot n it equals n+1. Example: with a count of 2, the passes handle
                // slots 0 and 1, and the loop exits when 2 < 2 fails.
                while (true)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetU64(31, 1600200ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // Called with register 4 holding the owner and register 5 holding the current
                    // element.
                    sub_00196690(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // Stores the owner address into element+28; sub_00186B70 later writes zero to
                    // the same word.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(18));
                    // The element's first word points to a table. The signed halfword at +288 is
                    // added to the element address to form register 4, and the word at +292 is the
                    // address that gets called.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292u));
                    uint at_1600228 = ctx->GetU32(3);
                    ctx->SetU64(31, 1600228ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(at_1600228, ctx, ram);
                    // Reloads the element from the current slot and sets bit 8192 in its word at
                    // +116.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116u));
                    ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 116u, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // Advances the slot pointer here, so the read at the bottom of the loop picks
                    // up the following slot.
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // Second table call, using the same scheme with the adjustment at +80 and the
                    // function address at +84.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
                    uint at_1600272 = ctx->GetU32(3);
                    ctx->SetU64(31, 1600272ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(at_1600272, ctx, ram);
                    // The count is read again after both calls instead of being kept, so a change
                    // the calls make to it alters how many passes run.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 22140u));
                    // The signed comparison leaves 1 or 0. Zero means the counter has reached the
                    // count and the loop ends.
                    ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    // Loads the next element only when another pass follows, so no slot beyond the
                    // counted ones is read.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
            }
            // 131072 | 46640 gives 177712. owner+177712 is the same address sub_00186B70 passes to
            // sub_003DAE30, sub_003DAE98 and sub_003DAD40.
            ctx->SetS32(4, 131072);
            ctx->SetU64(4, ctx->GetU64(4) | 46640ul);
            ctx->SetU64(31, 1600304ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            sub_003DAFB8(ctx, ram);
            ctx->SetS32(2, 131072);
            // A constant raw bit pattern is moved into FPU register 0 and stored unchanged at
            // owner+163840+13664. No floating-point arithmetic happens.
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            // The saved registers are restored before the last two stores. This works because
            // those stores use register 2, which was already computed, and register 29 still
            // addresses the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 13664u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 13660u, ctx->GetU32(0));
            // Closes the frame. Return goes to the address in register 31, which was reloaded from
            // frame offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        /// <summary>
        /// Expects the owner in register 4, kept in register 17, and an element in register 5. The
        /// element is also saved at frame offset 0 and read back from there after each call.
        /// </summary>
        public static unsafe void sub_00186B70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1600368u, ctx, ram)) return;
            
            // Opens an 80-byte frame: the element is at 0, a word written by the callees is at 4,
            // the return address is at 16, and registers 18, 17 and 16 are at 32, 48 and 64.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // First table call, using the element table's entry at +296/+300, with register 5
            // holding the owner.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300u));
            uint at_1600424 = ctx->GetU32(3);
            ctx->SetU64(31, 1600424ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(at_1600424, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Reads the word at element+76. When it is nonzero, it is passed to sub_003CC270
            // together with owner+177728 (131072 | 46656) and then set to zero.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
            bool b_eq = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 131072);
            if (!b_eq)
            {
                ctx->SetU64(4, ctx->GetU64(4) | 46656ul);
                ctx->SetU64(31, 1600452ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                sub_003CC270(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76u, ctx->GetU32(0));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 1600472ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00186828 receives the owner and the element.
            sub_00186828(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 262144);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 116u));
            // Tests bit 262144 of the flags at element+116. Register 3 keeps the whole flags word
            // so the other branch can test bit 65536 without loading it again.
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            bool b_ne = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 131072);
            if (b_ne)
            {
                // 131072 | 46688 gives 177760. sub_003DD150 gets owner+177760 and the element, and
                // a nonzero result is passed as register 5 to sub_003DCE68 with the same base.
                ctx->SetU64(2, ctx->GetU64(2) | 46688ul);
                ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetU64(31, 1600512ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DD150(ctx, ram);
                bool b_not = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!b_not)
                {
                    ctx->SetU64(31, 1600528ul);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003DCE68(ctx, ram);
                }
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
                // When neither bit 262144 nor bit 65536 is set, the element is taken out of the
                // array at owner+177788. When bit 65536 is set, the array is not touched.
                ctx->SetS32(2, 65536);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                bool b_not_2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!b_not_2)
                {
                    ctx->SetS32(2, 131072);
                    ctx->SetS32(4, 131072);
                    ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                    ctx->SetU64(4, ctx->GetU64(4) | 46716ul);
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                    ctx->SetS32(6, ctx->GetS32(17) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22140u));
                    // Register 7 becomes the end pointer, array start + count*4, and register 6
                    // starts at the array start.
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
                    ctx->SetS32(7, ctx->GetS32(3) + ctx->GetS32(17));
                    ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(4));
                    bool b_eq_2 = ctx->GetU64(6) == ctx->GetU64(7);
                    // Register 8 addresses frame offset 0, so each comparison reads the element
                    // from memory.
                    ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!b_eq_2)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        // Linear search for the first slot equal to the element. On a match
                        // register 6 stops at that slot; otherwise it reaches the end pointer.
                        if (ctx->GetU64(2) != ctx->GetU64(5))
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 4);
                            while (true)
                            {
                                bool b_end = ctx->GetU64(6) == ctx->GetU64(7);
                                ctx->SetS32(3, ctx->GetS32(6) + 4);
                                if (b_end) break;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                                ctx->SetS32(6, ctx->GetS32(6) + 4);
                            }
                        }
                    }
                    // If a match was found, each later slot that does not equal the element is
                    // copied down starting at the matched slot. This drops every copy of the
                    // element, and register 6 becomes the new end.
                    bool b_eq_3 = ctx->GetU64(6) == ctx->GetU64(7);
                    ctx->SetS32(3, ctx->GetS32(6) + 4);
                    if (!b_eq_3)
                    {
                        bool b_eq_4 = ctx->GetU64(3) == ctx->GetU64(7);
                        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                        if (!b_eq_4)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            while (true)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                                bool b_eq_5 = ctx->GetU64(4) == ctx->GetU64(2);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                if (!b_eq_5)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                                }
                                if (ctx->GetU64(3) == ctx->GetU64(7)) break;
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            }
                        }
                        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                    }
                    ctx->SetS32(5, 131072);
                    ctx->SetS32(4, 131072);
                    ctx->SetU64(5, ctx->GetU64(5) | 32768ul);
                    ctx->SetU64(4, ctx->GetU64(4) | 46716ul);
                    ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(5));
                    // The count drops by (old end - new end)/4. Example: with count 3, slots
                    // [E,B,E] and element E, the search stops at slot 0, B is copied there and the
                    // second E is skipped. The new end is start+4, so (12-4)/4 = 2 and the count
                    // becomes 1. With no match, the new end equals the old one and the count is
                    // unchanged.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 22140u));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(3) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 22140u, ctx->GetU32(3));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
            }
            // Reads the word at element+112. When it is zero, the loop below is skipped.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 112u));
            bool b_eq_6 = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 16 holds the address of frame word 4. It is passed as register 6 to the
            // calls, and that word is read after each call.
            ctx->SetS32(16, ctx->GetS32(29) + 4);
            if (!b_eq_6)
            {
                ctx->SetS32(4, 131072);
                ctx->SetU64(4, ctx->GetU64(4) | 46640ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1600784ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // sub_003DAE30 gets owner+177712 and the +112 value. Its result in register 2
                // becomes the current entry.
                sub_003DAE30(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                while (true)
                {
                    // The loop ends when a call returns zero. If frame word 4 equals the element,
                    // sub_003DAD40 is called with the current entry and the loop stops. Otherwise
                    // sub_003DAE98 receives the current entry and its result becomes the next one.
                    bool b_eq_7 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    if (b_eq_7) break;
                    bool b_eq_8 = ctx->GetU64(2) == ctx->GetU64(18);
                    ctx->SetS32(4, 131072);
                    if (b_eq_8)
                    {
                        ctx->SetU64(4, ctx->GetU64(4) | 46640ul);
                        ctx->SetU64(31, 1600840ul);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        sub_003DAD40(ctx, ram);
                        break;
                    }
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(4) | 46640ul);
                    ctx->SetU64(31, 1600808ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    sub_003DAE98(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Clears element+28, the word sub_00186A60 set to the owner.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // Last table call, using entry +304/+308, with register 5 holding the owner.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 304u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 308u));
            uint at_1600876 = ctx->GetU32(3);
            ctx->SetU64(31, 1600876ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(at_1600876, ctx, ram);
            // Restores registers 16 to 18 and the return address from the frame, then releases its
            // 80 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
