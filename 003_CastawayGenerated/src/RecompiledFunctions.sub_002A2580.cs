/*
 * Compares the second argument against a fixed run of values built from 5046272 plus negative
 * offsets, calling sub_0047C808 once per value, and acts on the first comparison that leaves zero
 * in register 2. Some matches only end the function. Register 17 keeps the first argument as an
 * object base, and the handlers read and write its fields at offsets such as 7332, 7352, 7356,
 * 7360 and 7364. Register 18 keeps the third argument, which several handlers pass to sub_003D6C98
 * and one handler compares against two more values. A constant bit pattern is stored to the
 * object's field at 7372 before any comparison. Registers 16, 17, 18 and 31 are spilled to a
 * 144-byte frame on entry and restored on every path before OnReturn.
 */
using System;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function at 0x002A2580
        public static unsafe void sub_002A2580(Core.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, nothing below runs: this method allocates no frame and
            // changes no register.
            if (Core.RuntimeDispatcher.CheckEntry(0x002A2580, ctx, ram)) return;
            // Allocates a 144-byte frame by lowering register 29. The saves below use offsets 80
            // through 143, so the +144 at the exit must stay equal to this amount.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            // The constant passes through register 1 only to reach floating-point register 0 as
            // raw bits. No numeric conversion happens, so the object receives the same bit pattern
            // unchanged.
            ctx->SetS32(1, 1142292480);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Spills register 17 before the first argument overwrites it. Register 16 is saved at
            // +128 and register 18 at +96.
            Core.Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(17));
            // Register 17 becomes a copy of the first argument, because adding register 0 adds
            // zero. Every object field below is an offset from it: a base of 4096 puts the next
            // word written at 11468.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Core.Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(16));
            Core.Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(18));
            // Register 16 keeps the second argument. It is copied into register 5 before each
            // comparison in the chain.
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            // Only the low 64 bits of the return-address register are saved. They come back at the
            // exit and feed OnReturn.
            Core.Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetU64(31));
            // Register 4 is built in two steps, this base and then a negative offset. Here that
            // gives 5046272 − 19768 = 5026504, and each later comparison reuses the same base with
            // its own offset.
            ctx->SetS32(4, 5046272);
            // Writes the raw floating-point bits into the object field at 7372 unconditionally.
            // The write therefore happens even on paths that do nothing else.
            Core.Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 7372)), ctx->GetFpuBits(0));
            // Register 18 keeps the third argument. One handler later replaces it with
            // sub_00279D80's result.
            ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetS32(4, ctx->GetS32(4) + -19768);
            // Before each call, register 31 is set to the address after that call, as a MIPS link
            // register would be. The copy saved in the frame is what OnReturn finally receives.
            ctx->SetU64(31, 0x002A25BC);
            // Clears the lowest byte of the new frame.
            Core.Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29)), (byte)ctx->GetU32(0));
            // First comparison, against 5026504. A zero result sends control straight to the
            // common exit, and no handler runs.
            sub_0047C808(ctx, ram);
            // The flag is read from register 2 before register 5 is refreshed, so the refresh
            // cannot disturb the test.
            bool branch1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Reloads register 5 with the second argument for the next comparison. This is
            // repeated after every call because MIPS argument registers are not preserved across
            // calls.
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!branch1)
            {
                // Second comparison, against 5046272 − 19752 = 5026520.
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 0x002A25D0);
                ctx->SetS32(4, ctx->GetS32(4) + -19752);
                sub_0047C808(ctx, ram);
                // branch2 is true on a non-zero result, so the handler runs only when the
                // comparison returned zero. Register 4's base is reloaded either way for the next
                // offset.
                bool branch2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!branch2)
                {
                    // Calls sub_003D6C98 with the third argument, 5019184 (5046272 − 27088) and
                    // the address of the object field at 7352. That field is read back right after
                    // the call.
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(5, ctx->GetS32(5) + -27088);
                    ctx->SetU64(31, 0x002A25EC);
                    ctx->SetS32(6, ctx->GetS32(17) + 7352);
                    sub_003D6C98(ctx, ram);
                    ctx->SetS32(3, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 7352)))));
                    // Clamps the field at 7352 with an unsigned test. Values 0 through 8 stay as
                    // they are. A 12, or a negative such as −1 (read as a huge unsigned number),
                    // is overwritten with 0.
                    ctx->SetU64(3, ((ctx->GetU64(3) < Convert.ToUInt64(9)) ? Convert.ToUInt64(1) : Convert.ToUInt64(0)));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        Core.Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 7352)), ctx->GetU32(0));
                    }
                    ctx->SetU64(31, 0x002A2604);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // Calls sub_002A3798 with the object as its only argument before leaving.
                    sub_002A3798(ctx, ram);
                    Int32 entryBit1 = ((Int32)(1));
                    ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                    // entryBit1 is always 1, so this jump is always taken. Register 16 is reloaded
                    // from the frame first because L7 does not restore it, and each jump to L7
                    // below does the same.
                    if (entryBit1 != 0) goto L7;
                }
                // Reached when the second comparison was non-zero. This is the third comparison,
                // against 5026536.
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002A2618);
                ctx->SetS32(4, ctx->GetS32(4) + -19736);
                sub_0047C808(ctx, ram);
                bool branch3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!branch3)
                {
                    ctx->SetU64(31, 0x002A2628);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // Calls sub_002BC6D8 on the object and keeps the result in register 16,
                    // replacing the second argument. A zero result ends the function with nothing
                    // else done.
                    sub_002BC6D8(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                        goto L7;
                    }
                    // Register 3 is the go/no-go flag and starts at 0. A zero first word at the
                    // returned address leaves it 0, which exits.
                    ctx->SetS32(2, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))))));
                    bool branch4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branch4)
                    {
                        ctx->SetS32(2, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12)))));
                        // A positive word at +12 jumps to L0 with register 3 still 0, which exits.
                        // Otherwise the word at +4 is read.
                        if (!(ctx->GetS64(2) > 0))
                        {
                            ctx->SetS32(2, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)))));
                        }
                        else
                        {
                            goto L0;
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // A zero word at +4 allows the action outright.
                            ctx->SetS32(3, 1);
                        }
                        else
                        {
                            ctx->SetU64(31, 0x002A2664);
                            // Otherwise sub_002BC1E0 supplies a value in register 2, and the
                            // action is allowed when the word at +8 is not less than it. With +8 =
                            // 5 and a result of 3, the less-than test gives 0 and the XOR turns it
                            // into 1.
                            sub_002BC1E0(ctx, ram);
                            ctx->SetS32(3, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)))));
                            ctx->SetU64(3, ((ctx->GetS64(3) < ctx->GetS64(2)) ? Convert.ToUInt64(1) : Convert.ToUInt64(0)));
                            ctx->SetU64(3, (ctx->GetU64(3) ^ 1));
                        }
                    }
// Zero in register 3 here exits, after register 16 is reloaded.
L0:
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                        goto L7;
                    }
                    // Builds a 32-bit argument for sub_002E90C0 from a high half and an OR-ed low
                    // half. The low 16 bits of 758775808 are zero, so the OR acts as an addition
                    // and gives 758828577.
                    ctx->SetS32(4, 758775808);
                    ctx->SetU64(31, 0x002A2684);
                    ctx->SetU64(4, ctx->GetU64(4) | 52769);
                    sub_002E90C0(ctx, ram);
                    ctx->SetS32(6, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 7360)))));
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x002A2694);
                    ctx->SetS32(4, ctx->GetS32(17) + 7332);
                    // sub_002A0D18 gets the address of the object field at 7332, the record held
                    // in register 16 and the word at 7360.
                    sub_002A0D18(ctx, ram);
                    ctx->SetU64(31, 0x002A269C);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_002BC5F8(ctx, ram);
                    Int32 entryBit2 = ((Int32)(1));
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // After sub_002BC5F8 runs on the object, this always-taken jump reaches L1
                    // with register 4 holding the object. That tail then calls sub_002BC838 with a
                    // zero second argument.
                    if (entryBit2 != 0) goto L1;
                }
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002A26B0);
                // Fourth comparison, against 5026552. A zero result falls into L1, and a non-zero
                // one skips to L2.
                ctx->SetS32(4, ctx->GetS32(4) + -19720);
                sub_0047C808(ctx, ram);
                bool branch5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (branch5) goto L2;
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
// Shared tail: sub_002BC838 is called with the object in register 4 and 0 in register 5, then the
// function exits.
L1:
                ctx->SetU64(31, 0x002A26C4);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002BC838(ctx, ram);
                Int32 entryBit3 = ((Int32)(1));
                ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                if (entryBit3 != 0) goto L7;
// Comparison against 5026568. A zero result leads to the common exit with no handler. So do the
// comparisons against 5026592, 5026632, 5026656, 5026752 and 5026776.
L2:
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002A26D8);
                ctx->SetS32(4, ctx->GetS32(4) + -19704);
                sub_0047C808(ctx, ram);
                bool branch6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                if (!branch6)
                {
                    ctx->SetS32(4, 5046272);
                    ctx->SetU64(31, 0x002A26EC);
                    ctx->SetS32(4, ctx->GetS32(4) + -19680);
                    sub_0047C808(ctx, ram);
                    bool branch7 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if (!branch7)
                    {
                        ctx->SetS32(4, 5046272);
                        ctx->SetU64(31, 0x002A2700);
                        ctx->SetS32(4, ctx->GetS32(4) + -19656);
                        sub_0047C808(ctx, ram);
                        bool branch8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, 5046272);
                        if (!branch8)
                        {
                            ctx->SetU64(31, 0x002A2710);
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            // Reached when the comparison against 5026616 returned zero. It runs
                            // sub_002BC7D0 on the object, then exits.
                            sub_002BC7D0(ctx, ram);
                            Int32 entryBit4 = ((Int32)(1));
                            ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                            if (entryBit4 != 0) goto L7;
                        }
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x002A2724);
                        ctx->SetS32(4, ctx->GetS32(4) + -19640);
                        sub_0047C808(ctx, ram);
                        bool branch9 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        if (!branch9)
                        {
                            ctx->SetS32(4, 5046272);
                            ctx->SetU64(31, 0x002A2738);
                            ctx->SetS32(4, ctx->GetS32(4) + -19624);
                            sub_0047C808(ctx, ram);
                            // Comparison against 5026648. A zero result runs the else branch, and
                            // a non-zero one only reloads register 4's base.
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(4, 5046272);
                            }
                            else
                            {
                                ctx->SetS32(5, 5046272);
                                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetS32(5, ctx->GetS32(5) + -27088);
                                ctx->SetU64(31, 0x002A2754);
                                ctx->SetS32(6, ctx->GetS32(17) + 7356);
                                // Same call shape as the handler for 7352, but aimed at the field
                                // at 7356 and with no clamp afterwards. sub_002BC508 then runs on
                                // the object.
                                sub_003D6C98(ctx, ram);
                                ctx->SetU64(31, 0x002A275C);
                                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                sub_002BC508(ctx, ram);
                                Int32 entryBit5 = ((Int32)(1));
                                ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                if (entryBit5 != 0) goto L7;
                            }
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x002A2770);
                            ctx->SetS32(4, ctx->GetS32(4) + -19616);
                            sub_0047C808(ctx, ram);
                            bool branch10 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            if (!branch10)
                            {
                                ctx->SetS32(4, 5046272);
                                ctx->SetU64(31, 0x002A2784);
                                ctx->SetS32(4, ctx->GetS32(4) + -19600);
                                // Comparison against 5026672. On zero, the frame word at +64 is
                                // cleared and its address is passed to sub_003D6C98 as the third
                                // argument.
                                sub_0047C808(ctx, ram);
                                bool branch11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(4, 5046272);
                                if (!branch11)
                                {
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    ctx->SetS32(5, ctx->GetS32(5) + -27088);
                                    Core.Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetU32(0));
                                    ctx->SetU64(31, 0x002A27A4);
                                    ctx->SetS32(6, ctx->GetS32(29) + 64);
                                    sub_003D6C98(ctx, ram);
                                    Int32 entryBit6 = ((Int32)(1));
                                    ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                    if (entryBit6 != 0) goto L7;
                                }
                                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x002A27B8);
                                ctx->SetS32(4, ctx->GetS32(4) + -19584);
                                // Comparison against 5026688. A zero result selects the handler
                                // that settles a value in register 18 and ends with sub_0027A1D0.
                                sub_0047C808(ctx, ram);
                                bool branch12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(4, 5046272);
                                if (!branch12)
                                {
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    ctx->SetS32(5, ctx->GetS32(5) + -18808);
                                    ctx->SetS32(6, ctx->GetS32(29) + 68);
                                    ctx->SetU64(31, 0x002A27D8);
                                    ctx->SetS32(7, ctx->GetS32(29) + 72);
                                    // sub_003D6C98 gets the third argument, 5027464 (5046272 −
                                    // 18808) and the addresses of the frame words at +68 and +72.
                                    // Both words are read back below.
                                    sub_003D6C98(ctx, ram);
                                    ctx->SetS32(3, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 68)))));
                                    // The word at +68 must be below 25 as an unsigned number.
                                    // Values 0 through 24 continue; anything else, negatives
                                    // included, exits.
                                    ctx->SetU64(3, ((ctx->GetU64(3) < Convert.ToUInt64(25)) ? Convert.ToUInt64(1) : Convert.ToUInt64(0)));
                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                    {
                                        ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                        goto L7;
                                    }
                                    ctx->SetU64(31, 0x002A27F0);
                                    sub_00279D80(ctx, ram);
                                    ctx->SetS32(4, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 72)))));
                                    bool branch13 = ctx->GetS64(4) < 0;
                                    // Register 18 takes sub_00279D80's result, replacing the third
                                    // argument. It stays the value passed on unless the lookup
                                    // below replaces it.
                                    ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    // A negative word at +72 skips the lookup and goes to L5 with
                                    // register 18 unchanged.
                                    if (!branch13)
                                    {
                                        ctx->SetS32(5, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 7352)))));
                                        // The index at 7352 selects one of several 776-byte blocks
                                        // starting at object+348. Only signed values below 9 are
                                        // looked up. Any other index leaves register 16 at 0 and
                                        // goes to L4.
                                        ctx->SetU64(2, ((ctx->GetS64(5) < Convert.ToInt64(9)) ? Convert.ToUInt64(1) : Convert.ToUInt64(0)));
                                        bool branch14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(6, ctx->GetS32(17) + 348);
                                        if (!branch14)
                                        {
                                            Int32 entryBit7 = ((Int32)(1));
                                            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                                            if (entryBit7 != 0) goto L4;
                                        }
                                        ctx->SetS32(3, 776);
                                        // The product is also stored in LO and HI, as the multiply
                                        // instruction leaves it, and only its low 32 bits are
                                        // used. With index 2, the block starts at object + 348 +
                                        // 1552, which is object + 1900.
                                        long product1 = ((long)ctx->GetS32(5)) * ((long)ctx->GetS32(3));
                                        ctx->LO = ((ulong)((int)product1));
                                        ctx->HI = ((ulong)((int)(product1 >> 32)));
                                        ctx->SetS32(2, ((int)product1));
                                        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(6));
                                        ctx->SetS32(2, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 768)))));
                                        // The word at block + 768 bounds the +72 value. With a
                                        // bound of 4, values 0 through 3 give an element at block
                                        // + value × 16 (3 gives block + 48), and 4 or more give 0.
                                        ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? Convert.ToUInt64(1) : Convert.ToUInt64(0)));
                                        bool branch15 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        if (!branch15)
                                        {
                                            // This repeats the sign test made before the lookup,
                                            // so on this path control always reaches the addition.
                                            bool branch16 = ctx->GetS64(4) >= 0;
                                            ctx->SetS32(2, ((int)(ctx->GetU32(4) << 4)));
                                            if (!branch16)
                                            {
                                                Int32 entryBit8 = ((Int32)(1));
                                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                                if (entryBit8 != 0) goto L3;
                                            }
                                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                        }
// Register 16 takes the element address, or 0 when the value was out of range.
L3:
                                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
L4:
                                        bool branch17 = ctx->GetU64(16) == ctx->GetU64(0);
                                        ctx->SetS32(5, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 68)))));
                                        if (branch17) goto L6;
                                        ctx->SetS32(4, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))))));
                                        // An element whose first word is non-zero is passed to
                                        // sub_0024F9A0. Only if that returns non-zero is the same
                                        // word passed again, and the second result replaces
                                        // register 18.
                                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                                        {
                                            ctx->SetU64(31, 0x002A2864);
                                            sub_0024F9A0(ctx, ram);
                                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                            {
                                                ctx->SetU64(31, 0x002A2874);
                                                ctx->SetS32(4, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))))));
                                                sub_0024F9A0(ctx, ram);
                                                Int32 entryBit9 = ((Int32)(1));
                                                ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                                                if (entryBit9 != 0) goto L5;
                                            }
                                        }
                                        // Any other outcome with an element present sets register
                                        // 18 to a fixed value. The high half is set first, and the
                                        // low half is OR-ed in as an unsigned 16-bit number.
                                        ctx->SetS32(18, -1617756160);
                                        ctx->SetU64(18, ctx->GetU64(18) | (uint)65396);
                                    }
L5:
                                    ctx->SetS32(5, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 68)))));
L6:
                                    ctx->SetU64(31, 0x002A2890);
                                    ctx->SetS32(4, ctx->GetS32(17) + 140);
                                    // sub_002E8688 receives the address of the object field at 140
                                    // and the +68 word. Its result becomes register 5 for the
                                    // final call.
                                    sub_002E8688(ctx, ram);
                                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetS32(2, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17))))));
                                    // The final call is skipped when the object's first word is
                                    // zero, or when its word at +28 is zero.
                                    bool branch18 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                    if (branch18) goto L7;
                                    ctx->SetS32(4, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 28)))));
                                    bool branch19 = ctx->GetU64(4) == ctx->GetU64(0);
                                    ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    if (branch19) goto L7;
                                    ctx->SetS32(7, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 124)))));
                                    ctx->SetU64(31, 0x002A28B8);
                                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    // sub_0027A1D0 gets, in registers 4 through 8: the word at
                                    // +28, the sub_002E8688 result, register 18, the word at +124
                                    // and 0.
                                    sub_0027A1D0(ctx, ram);
                                    Int32 entryBit10 = ((Int32)(1));
                                    ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                    if (entryBit10 != 0) goto L7;
                                }
                                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x002A28CC);
                                ctx->SetS32(4, ctx->GetS32(4) + -19568);
                                // Comparison against 5026704. A zero result compares the third
                                // argument, not the second, against two more values.
                                sub_0047C808(ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(4, 5046272);
                                }
                                else
                                {
                                    ctx->SetS32(4, 5046272);
                                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 0x002A28E4);
                                    ctx->SetS32(4, ctx->GetS32(4) + -18800);
                                    // Third argument against 5027472. A zero result calls
                                    // sub_002A3898 with the object and 1.
                                    sub_0047C808(ctx, ram);
                                    bool branch20 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(4, 5046272);
                                    if (!branch20)
                                    {
                                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                        ctx->SetU64(31, 0x002A28F8);
                                        ctx->SetS32(5, 1);
                                        sub_002A3898(ctx, ram);
                                        Int32 entryBit11 = ((Int32)(1));
                                        ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                        if (entryBit11 != 0) goto L7;
                                    }
                                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 0x002A290C);
                                    ctx->SetS32(4, ctx->GetS32(4) + -26608);
                                    // Third argument against 5019664. A zero result calls
                                    // sub_002A3898 with the object and 0.
                                    sub_0047C808(ctx, ram);
                                    bool branch21 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(5, 5046272);
                                    if (!branch21)
                                    {
                                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                        ctx->SetU64(31, 0x002A2920);
                                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        sub_002A3898(ctx, ram);
                                        Int32 entryBit12 = ((Int32)(1));
                                        ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                        if (entryBit12 != 0) goto L7;
                                    }
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    ctx->SetS32(5, ctx->GetS32(5) + -27088);
                                    ctx->SetU64(31, 0x002A2938);
                                    ctx->SetS32(6, ctx->GetS32(17) + 7360);
                                    sub_003D6C98(ctx, ram);
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 0x002A2944);
                                    ctx->SetS32(5, 1);
                                    // When neither value matched, sub_003D6C98 is given the field
                                    // at 7360, and sub_002BC838 runs with a second argument of 1
                                    // instead of the 0 passed from L1.
                                    sub_002BC838(ctx, ram);
                                    Int32 entryBit13 = ((Int32)(1));
                                    ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                    if (entryBit13 != 0) goto L7;
                                }
                                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x002A2958);
                                ctx->SetS32(4, ctx->GetS32(4) + -19552);
                                // Comparison against 5026720. A zero result selects a handler that
                                // updates a record returned by sub_002BC720 and the words from
                                // object+7332 onward.
                                sub_0047C808(ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(4, 5046272);
                                }
                                else
                                {
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    ctx->SetS32(5, ctx->GetS32(5) + -27088);
                                    ctx->SetU64(31, 0x002A2974);
                                    ctx->SetS32(6, ctx->GetS32(17) + 7360);
                                    sub_003D6C98(ctx, ram);
                                    // Register 18 now points at the object field at 7332. The word
                                    // at 7360 is read after the sub_003D6C98 call that was given
                                    // its address.
                                    ctx->SetS32(18, ctx->GetS32(17) + 7332);
                                    ctx->SetU64(31, 0x002A2980);
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_002BC720(ctx, ram);
                                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    bool branch22 = ctx->GetU64(16) == ctx->GetU64(0);
                                    ctx->SetS32(3, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 7360)))));
                                    if (!branch22)
                                    {
                                        // Register 2 ends as 1 only when the record exists, its
                                        // first word is non-zero and its word at +12 is positive.
                                        // In every other case nothing below changes before
                                        // sub_002BC5F8 runs.
                                        ctx->SetS32(2, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))))));
                                        bool branch23 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        if (!branch23)
                                        {
                                            ctx->SetS32(2, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12)))));
                                            bool branch24 = ctx->GetS64(2) > 0;
                                            ctx->SetS32(2, 1);
                                            if (!branch24)
                                            {
                                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                            }
                                        }
                                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                        {
                                            bool branch25 = ctx->GetS64(3) < 0;
                                            // The index from 7360 must be 0 through 3. It clears
                                            // the word at object + 7336 + 4 × index, so index 2
                                            // clears object + 7344.
                                            ctx->SetU64(2, ((ctx->GetS64(3) < Convert.ToInt64(4)) ? Convert.ToUInt64(1) : Convert.ToUInt64(0)));
                                            if (!branch25)
                                            {
                                                bool branch26 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetS32(2, ((int)(ctx->GetU32(3) << 2)));
                                                if (!branch26)
                                                {
                                                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                                    ctx->SetU64(31, 0x002A29CC);
                                                    Core.Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetU32(0));
                                                    sub_002BC1E0(ctx, ram);
                                                    // The update goes ahead only if the word at +12 is
                                                    // not less than sub_002BC1E0's result and the
                                                    // record's first word is non-zero.
                                                    ctx->SetS32(3, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12)))));
                                                    ctx->SetU64(3, ((ctx->GetS64(3) < ctx->GetS64(2)) ? Convert.ToUInt64(1) : Convert.ToUInt64(0)));
                                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                                    {
                                                        ctx->SetS32(2, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))))));
                                                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                                        {
                                                            ctx->SetU64(31, 0x002A29F0);
                                                            sub_002BC1E0(ctx, ram);
                                                            ctx->SetS32(3, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)))));
                                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                                            ctx->SetU64(31, 0x002A2A00);
                                                            // Adds a fresh sub_002BC1E0 result to the word at
                                                            // +8. Then a new call's result is subtracted from
                                                            // +12. With +8 = 10, +12 = 6 and results of 2, they
                                                            // become 12 and 4.
                                                            Core.Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)), ctx->GetU32(3));
                                                            sub_002BC1E0(ctx, ram);
                                                            ctx->SetS32(3, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12)))));
                                                            // The word at +4 is read before the +12 store. A
                                                            // zero there triggers one more adjustment.
                                                            ctx->SetS32(4, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)))));
                                                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                                                            bool branch27 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                                            Core.Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 12)), ctx->GetU32(3));
                                                            if (!branch27)
                                                            {
                                                                ctx->SetU64(31, 0x002A2A1C);
                                                                sub_002BC1E0(ctx, ram);
                                                                ctx->SetS32(5, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))))));
                                                                ctx->SetS32(4, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18))))));
                                                                ctx->SetS32(3, ((int)(short)Core.Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5) + 2)))));
                                                                // Multiplies the signed halfword at offset 2 of the
                                                                // address held in the record's first word by another
                                                                // sub_002BC1E0 result. The low 32 bits of the
                                                                // product are subtracted from the word at
                                                                // object+7332, so halfword 5 and result 3 lower it
                                                                // by 15.
                                                                long product2 = ((long)ctx->GetS32(3)) * ((long)ctx->GetS32(2));
                                                                ctx->LO = ((ulong)((int)product2));
                                                                ctx->HI = ((ulong)((int)(product2 >> 32)));
                                                                ctx->SetS32(3, ((int)product2));
                                                                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(3));
                                                                Core.Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18))), ctx->GetU32(4));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    ctx->SetU64(31, 0x002A2A3C);
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    // Every outcome of this handler ends with sub_002BC5F8 on the
                                    // object.
                                    sub_002BC5F8(ctx, ram);
                                    Int32 entryBit14 = ((Int32)(1));
                                    ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                    if (entryBit14 != 0) goto L7;
                                }
                                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x002A2A50);
                                ctx->SetS32(4, ctx->GetS32(4) + -19536);
                                sub_0047C808(ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(4, 5046272);
                                }
                                else
                                {
                                    // Reached when the comparison against 5026736 returned zero.
                                    // The field at 7364 acts as a one-way flag: a non-zero value
                                    // means nothing happens, otherwise it is set to 1.
                                    ctx->SetS32(2, ((int)Core.Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 7364)))));
                                    bool branch28 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
                                    if (branch28) goto L7;
                                    ctx->SetS32(2, 1);
                                    Int32 entryBit15 = ((Int32)(1));
                                    Core.Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 7364)), ctx->GetU32(2));
                                    if (entryBit15 != 0) goto L7;
                                }
                                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x002A2A7C);
                                ctx->SetS32(4, ctx->GetS32(4) + -19520);
                                sub_0047C808(ctx, ram);
                                bool branch29 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                if (!branch29)
                                {
                                    ctx->SetS32(4, 5046272);
                                    ctx->SetU64(31, 0x002A2A90);
                                    ctx->SetS32(4, ctx->GetS32(4) + -19496);
                                    sub_0047C808(ctx, ram);
                                    bool branch30 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    if (!branch30)
                                    {
                                        ctx->SetS32(4, 5046272);
                                        ctx->SetU64(31, 0x002A2AA4);
                                        ctx->SetS32(4, ctx->GetS32(4) + -19472);
                                        // Last comparison, against 5026800. Its result is not
                                        // tested, and control falls through to the common exit.
                                        sub_0047C808(ctx, ram);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when the chain ends without a jump. Register 16 is reloaded here because L7
            // does not restore it.
            ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));
L7:
            ctx->SetVec(17, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 112))));
            ctx->SetVec(18, Core.Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96))));
            ctx->SetU64(31, Core.Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 80))));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
