/*
 * Runs a one-time setup on the CPU context: a word at 4784128 + 9628 in guest RAM is a guard, and
 * only while it is zero does the body set it to 1 and do the work. The work makes three chained
 * calls (sub_00254590, sub_0021FD00, sub_002507B0) to obtain an object. Then, for nine request
 * codes (8192–8196 and 8198–8201), it asks sub_002507B0 for an object, calls entries of that
 * object's table, and fills one field of each 24-byte record in a table at 5997992 from a
 * per-index table call. Registers 16–20 and 31 are saved in a 112-byte stack frame and restored
 * before RuntimeDispatcher.OnReturn. The current object pointer lives in the frame word at offset
 * 0 so that it survives every call.
 */
#pragma warning disable CS0219, CS0414, CS1717, CS1718

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes all inputs through the context: register 29 is the stack pointer it moves, register 31
    /// is the value handed to OnReturn at the end, and register 0 is used as zero throughout. So "x
    /// + register 0" is a plain copy, and "register 0 | k" loads the constant k.
    /// </summary>
    public static unsafe void sub_001FD608(CpuContext* ctx, byte* ram)
	{
		// When CheckEntry returns true for entry 0x1fd608, the method leaves at once, before any
		// frame is built, so neither the register saves nor OnReturn below run on that path.
		if (RuntimeDispatcher.CheckEntry(0x1fd608, ctx, ram)) return;
		// Register 4 holds the base 4784128 for the guard word at offset 9628 (address 4793756);
		// the store that sets the guard reuses it, so register 4 must stay unchanged between the
		// load and that store.
		ctx->SetS32(4, 4784128);
        // Opens a 112-byte frame: the 16-byte slots at 32, 48, 64, 80 and 96 keep registers 20
        // down to 16, offset 16 keeps register 31, and the word at offset 0 holds the object each
        // stage works with.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 9628)));
        // Registers 16–20 are overwritten below and written back from these slots before
        // returning, so the caller sees them unchanged; the full 128-bit values are kept, not just
        // the low 64 bits.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20)); // sq
        // Register 31 must be saved because every call below loads it with a new value.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd
        // Guard: only a zero word runs the setup; any other value goes straight to the restore
        // sequence, so later calls do nothing but build and drop the frame.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 1);
            // Reads the word at 5308416 + 4294944412; in unchecked uint arithmetic the sum wraps
            // modulo 2^32 to 5285532. The word is kept in register 16 as the first argument of the
            // first two calls.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412)));
            // Second argument of sub_00254590 is the constant 63583.
            ctx->SetU64(5, ctx->GetU64(0) | 63583); // ori
            // The guard is set to 1 before any call, so a call that reaches this method again
            // while setup is still running finds it non-zero and skips the body.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 9628, ctx->GetU32(3)); // sw
            // Register 31 is loaded with a distinct value before each call, the same role it plays
            // in this method's own OnReturn at the end; each value stays paired with the call it
            // precedes.
            ctx->SetU64(31, 2086476);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00254590(ctx, ram);

            // Register 2 here is whatever sub_00254590 left in it; the word 8 bytes past that
            // address becomes the second argument of sub_0021FD00, with register 16 again as the
            // first.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)));
            ctx->SetU64(31, 2086488);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0021FD00(ctx, ram);

            // The result of sub_0021FD00 is kept in register 18; every later sub_002507B0 call
            // passes it as register 4, so register 18 must not be reused until the last such call.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // Request code 8192 for the first object; later stages pass 8193 through 8201,
            // skipping 8197.
            ctx->SetS32(5, 8192);
            ctx->SetU64(31, 2086504);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002507B0(ctx, ram);

            // The object returned in register 2 is stored at frame offset 0; the loops reload it
            // from there after each call instead of keeping it in a register.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5)); // sw
            // A zero object skips only this table call; the loop that follows still runs.
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                // Table call, the same shape at every stage: the object's first word points to a
                // table, and the signed halfword at table + 16 is added to the object pointer to
                // form register 4. The word at table + 20 is the target passed to CallIndirect.
                // Example: object 1000 with halfword -8 gives register 4 = 992.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 2086536);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // The value this call returns is not read; register 2 is reset right after.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }

            ctx->SetS32(2, 6029312);
            // Loop setup: register 17 is the index and starts at 1, so record 0 is not written.
            // Register 20 is the record table base, 6029312 - 31320 = 5997992, and register 19 is
            // the record size 24.
            ctx->SetS32(17, 1);
            ctx->SetS32(20, (ctx->GetS32(2) + -31320));
            ctx->SetS32(19, 24);
            // Always taken: the loop is entered at its test, so the bound is fetched before the
            // first body runs, and a bound of 1 or less runs no body.
            if (1 != 0) goto LBL_X_5;
            LBL_X_3:
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 2 holds index × 24 from the multiply after the test, so register 16 points
            // at the record; index 3 gives 5997992 + 72 = 5998064.
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            // Writes the index's low byte into offset 16 of its own record before the call.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 16, (byte)ctx->GetU32(17)); // sb
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            // Per-index table call: adjustment halfword at table + 104, target word at table +
            // 108, object + adjustment in register 4 and the index in register 5.
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 2086596);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // Only the low byte of the value returned in register 2 is kept, at record offset 14.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 14, (byte)ctx->GetU32(2)); // sb
            ctx->SetS32(2, (ctx->GetS32(17) + 1));
            // Increment, then mask to 8 bits: after 255 the index becomes 0.
            ctx->SetU64(17, ctx->GetU64(2) & 255); // andi
            LBL_X_5:
            ctx->SetU64(31, 2086616);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            // Test: sub_0025B9D8 is called with the object from the frame on every pass, and its
            // register 2 result is the bound. It is fetched again each time, so a bound that
            // changes during the loop takes effect on the next test.
            sub_0025B9D8(ctx, ram);

            // Signed compare: continue while index < bound. With bound 4, the bodies run for
            // indexes 1, 2 and 3.
            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : 0)); // slt
            bool again_13 = !(ctx->GetU64(2) == ctx->GetU64(0));
            {
                // The multiply runs on every test, including the last one, and also updates LO and
                // HI. Its low word in register 2 is used only by the next body, which is why the
                // comparison was saved in again_13 first.
                long product_13 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)product_13; ctx->HI = (ulong)(int)(product_13 >> 32);
                ctx->SetS32(2, (int)product_13);
            }
            // Back to the body while the saved comparison holds; otherwise falls through to the
            // stage's closing step.
            if (again_13) goto LBL_X_3;

            // Closing step of the stage, which makes a table call only for a non-zero object; both
            // branches leave 8193 in register 5 as the next request code.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(5, 8193);
            }
            else
            {
                // Closing table call: adjustment halfword at table + 24, target word at table +
                // 28. Register 5 is overwritten after it returns, so nothing from the call
                // survives in it.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                ctx->SetU64(31, 2086660);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                ctx->SetS32(5, 8193);
            }

            // Second stage: same request with register 18 and code 8193. The result replaces the
            // frame word, so from here on the loops use the new object.
            ctx->SetU64(31, 2086672);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002507B0(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5)); // sw
            // Same zero test and table +16/+20 call as the first stage; each stage repeats it for
            // its own object.
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 2086704);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }

            ctx->SetS32(2, 6029312);
            // Same reset as before: index 1, base 5997992, size 24.
            ctx->SetS32(17, 1);
            ctx->SetS32(20, (ctx->GetS32(2) + -31320));
            ctx->SetS32(19, 24);
            // As in the first loop, entry is at the test; here the multiply sits at the top of the
            // body instead of after the test, with the same index × 24 result.
            if (1 != 0) goto LBL_X_9;
            LBL_X_7:
            {
                long product_18 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)product_18; ctx->HI = (ulong)(int)(product_18 >> 32);
                ctx->SetS32(2, (int)product_18);
            }

            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 6 is the object read from the frame just before the branch that led here,
            // so it is current even on the first pass.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 2086760);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // This loop's field is the returned low byte at record offset 15.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 15, (byte)ctx->GetU32(2)); // sb
            ctx->SetS32(2, (ctx->GetS32(17) + 1));
            ctx->SetU64(17, ctx->GetU64(2) & 255); // andi
            LBL_X_9:
            ctx->SetU64(31, 2086780);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_0025B9D8(ctx, ram);

            // Same signed index < bound test as the first loop.
            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : 0)); // slt
            // Reloads the object into register 6 before branching back, since the body reads its
            // table through register 6.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto LBL_X_7;
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // Next request code 8194.
                ctx->SetS32(5, 8194);
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                ctx->SetU64(31, 2086824);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                ctx->SetS32(5, 8194);
            }

            // Third stage, with code 8194 and register 18 as the first argument.
            ctx->SetU64(31, 2086836);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002507B0(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5)); // sw
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 2086868);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }

            ctx->SetS32(2, 6029312);
            ctx->SetS32(17, 1);
            ctx->SetS32(20, (ctx->GetS32(2) + -31320));
            ctx->SetS32(19, 24);
            if (1 != 0) goto LBL_X_13;
            LBL_X_11:
            {
                long product_23 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)product_23; ctx->HI = (ulong)(int)(product_23 >> 32);
                ctx->SetS32(2, (int)product_23);
            }

            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 2086920);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // From this loop on, each returned value keeps its low 16 bits as a halfword: offset 0
            // here, then 2, 4, 6, 8, 10 and 12 in the following stages.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0, unchecked((ushort)ctx->GetU32(2))); // sh
            ctx->SetS32(2, (ctx->GetS32(17) + 1));
            ctx->SetU64(17, ctx->GetU64(2) & 255); // andi
            LBL_X_13:
            ctx->SetU64(31, 2086940);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_0025B9D8(ctx, ram);

            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : 0)); // slt
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto LBL_X_11;
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // Code 8195 for the fourth stage.
                ctx->SetS32(5, 8195);
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                ctx->SetU64(31, 2086984);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                ctx->SetS32(5, 8195);
            }

            ctx->SetU64(31, 2086996);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002507B0(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5)); // sw
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 2087028);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }

            ctx->SetS32(2, 6029312);
            ctx->SetS32(17, 1);
            ctx->SetS32(20, (ctx->GetS32(2) + -31320));
            ctx->SetS32(19, 24);
            if (1 != 0) goto LBL_X_17;
            LBL_X_15:
            {
                long product_28 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)product_28; ctx->HI = (ulong)(int)(product_28 >> 32);
                ctx->SetS32(2, (int)product_28);
            }

            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 2087080);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // Halfword at record offset 2.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 2, unchecked((ushort)ctx->GetU32(2))); // sh
            ctx->SetS32(2, (ctx->GetS32(17) + 1));
            ctx->SetU64(17, ctx->GetU64(2) & 255); // andi
            LBL_X_17:
            ctx->SetU64(31, 2087100);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_0025B9D8(ctx, ram);

            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : 0)); // slt
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto LBL_X_15;
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // Code 8196.
                ctx->SetS32(5, 8196);
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                ctx->SetU64(31, 2087144);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                ctx->SetS32(5, 8196);
            }

            ctx->SetU64(31, 2087156);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002507B0(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5)); // sw
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 2087188);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }

            ctx->SetS32(2, 6029312);
            ctx->SetS32(17, 1);
            ctx->SetS32(20, (ctx->GetS32(2) + -31320));
            ctx->SetS32(19, 24);
            if (1 != 0) goto LBL_X_21;
            LBL_X_19:
            {
                long product_33 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)product_33; ctx->HI = (ulong)(int)(product_33 >> 32);
                ctx->SetS32(2, (int)product_33);
            }

            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 2087240);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // Halfword at record offset 4.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4, unchecked((ushort)ctx->GetU32(2))); // sh
            ctx->SetS32(2, (ctx->GetS32(17) + 1));
            ctx->SetU64(17, ctx->GetU64(2) & 255); // andi
            LBL_X_21:
            ctx->SetU64(31, 2087260);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_0025B9D8(ctx, ram);

            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : 0)); // slt
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto LBL_X_19;
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // The next code is 8198; no stage here passes 8197.
                ctx->SetS32(5, 8198);
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                ctx->SetU64(31, 2087304);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                ctx->SetS32(5, 8198);
            }

            ctx->SetU64(31, 2087316);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002507B0(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5)); // sw
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 2087348);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }

            ctx->SetS32(2, 6029312);
            ctx->SetS32(17, 1);
            ctx->SetS32(20, (ctx->GetS32(2) + -31320));
            ctx->SetS32(19, 24);
            if (1 != 0) goto LBL_X_25;
            LBL_X_23:
            {
                long product_38 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)product_38; ctx->HI = (ulong)(int)(product_38 >> 32);
                ctx->SetS32(2, (int)product_38);
            }

            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 2087400);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // Halfword at record offset 6.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 6, unchecked((ushort)ctx->GetU32(2))); // sh
            ctx->SetS32(2, (ctx->GetS32(17) + 1));
            ctx->SetU64(17, ctx->GetU64(2) & 255); // andi
            LBL_X_25:
            ctx->SetU64(31, 2087420);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_0025B9D8(ctx, ram);

            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : 0)); // slt
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto LBL_X_23;
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // Code 8199.
                ctx->SetS32(5, 8199);
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                ctx->SetU64(31, 2087464);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                ctx->SetS32(5, 8199);
            }

            ctx->SetU64(31, 2087476);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002507B0(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5)); // sw
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 2087508);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }

            ctx->SetS32(2, 6029312);
            ctx->SetS32(17, 1);
            ctx->SetS32(20, (ctx->GetS32(2) + -31320));
            ctx->SetS32(19, 24);
            if (1 != 0) goto LBL_X_29;
            LBL_X_27:
            {
                long product_43 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)product_43; ctx->HI = (ulong)(int)(product_43 >> 32);
                ctx->SetS32(2, (int)product_43);
            }

            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 2087560);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // Halfword at record offset 8.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, unchecked((ushort)ctx->GetU32(2))); // sh
            ctx->SetS32(2, (ctx->GetS32(17) + 1));
            ctx->SetU64(17, ctx->GetU64(2) & 255); // andi
            LBL_X_29:
            ctx->SetU64(31, 2087580);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_0025B9D8(ctx, ram);

            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : 0)); // slt
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto LBL_X_27;
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // Code 8200.
                ctx->SetS32(5, 8200);
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                ctx->SetU64(31, 2087624);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                ctx->SetS32(5, 8200);
            }

            ctx->SetU64(31, 2087636);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002507B0(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5)); // sw
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 2087668);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }

            ctx->SetS32(2, 6029312);
            ctx->SetS32(17, 1);
            ctx->SetS32(20, (ctx->GetS32(2) + -31320));
            ctx->SetS32(19, 24);
            if (1 != 0) goto LBL_X_33;
            LBL_X_31:
            {
                long product_48 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)product_48; ctx->HI = (ulong)(int)(product_48 >> 32);
                ctx->SetS32(2, (int)product_48);
            }

            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 2087720);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // Halfword at record offset 10.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10, unchecked((ushort)ctx->GetU32(2))); // sh
            ctx->SetS32(2, (ctx->GetS32(17) + 1));
            ctx->SetU64(17, ctx->GetU64(2) & 255); // andi
            LBL_X_33:
            ctx->SetU64(31, 2087740);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_0025B9D8(ctx, ram);

            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : 0)); // slt
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto LBL_X_31;
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // Code 8201, the last stage.
                ctx->SetS32(5, 8201);
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                ctx->SetU64(31, 2087784);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

                ctx->SetS32(5, 8201);
            }

            ctx->SetU64(31, 2087796);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // Last use of register 18 as the first argument, which frees it for the loop below.
            sub_002507B0(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5)); // sw
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                ctx->SetU64(31, 2087828);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }

            ctx->SetS32(2, 6029312);
            ctx->SetS32(17, 1);
            // The final loop keeps the base in register 19 and the size 24 in register 18, swapped
            // from earlier loops; this works because register 18 is no longer needed, and both are
            // restored from the frame at exit.
            ctx->SetS32(19, (ctx->GetS32(2) + -31320));
            ctx->SetS32(18, 24);
            if (1 != 0) goto LBL_X_37;
            LBL_X_35:
            {
                long product_53 = (long)ctx->GetS32(17) * (long)ctx->GetS32(18);
                ctx->LO = (ulong)(int)product_53; ctx->HI = (ulong)(int)(product_53 >> 32);
                ctx->SetS32(2, (int)product_53);
            }

            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(19)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 2087880);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            // Halfword at record offset 12, the last field filled. A record whose index is below
            // every stage's bound ends up with bytes at 14, 15 and 16 and halfwords at 0 through
            // 12.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 12, unchecked((ushort)ctx->GetU32(2))); // sh
            ctx->SetS32(2, (ctx->GetS32(17) + 1));
            ctx->SetU64(17, ctx->GetU64(2) & 255); // andi
            LBL_X_37:
            ctx->SetU64(31, 2087900);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_0025B9D8(ctx, ram);

            ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : 0)); // slt
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto LBL_X_35;
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            // With a zero object, the closing table call is skipped and control goes straight to
            // the wait with register 2 = 71.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 71);
                if (1 != 0) goto LBL_X_41;
            }

            // Closing +24/+28 table call for the last object, the same shape as in earlier stages.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
            ctx->SetU64(31, 2087944);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);

            ctx->SetS32(2, 71);
            LBL_X_41:
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            if (!(ctx->GetS64(2) >= 0)) goto LBL_X_41_LOOP_END;
            LBL_X_41_LOOP:
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            if (!(ctx->GetS64(2) >= 0)) goto LBL_X_41_LOOP_END;
            goto LBL_X_41_LOOP;
            LBL_X_41_LOOP_END:;
        }
        // Restores registers 16–20 from the same frame slots they were saved in; both the setup
        // path and the guard-skip path reach here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
        // Register 31 comes back before the frame is released, because OnReturn below takes its
        // value.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld
        // Frees the 112 bytes, leaving register 29 as it was on entry.
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        // Hands the restored register 31 to the dispatcher as the place to continue.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


}
