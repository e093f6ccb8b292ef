/*
 * Runs an update on the object passed in register 4, with a second argument in register 5, and
 * returns through the runtime dispatcher. After reserving a 336-byte frame and saving registers 16
 * to 22, 31 and FPU registers 20 to 23, it does nothing further unless the word at offset 40 is
 * zero and the word at offset 36 is nonzero. It then calls sub_00269878 and picks a path by the
 * words at offsets 20, 24 and 28. The paths are: calls through function addresses read from tables
 * in memory; a float accumulator that toggles a flag and, while that flag is 1, runs a sequence
 * ending in two sub_00442278 calls; or a call to sub_0034B218 with a blended vector. Every path
 * past the frame setup restores register 16 and then joins the shared epilogue at L_00269ae0.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// ctx holds the register file, and every memory access goes through Ps2Memory with ram as
        /// the backing store.
        /// </summary>
        public static void sub_00269398(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true the method returns before the frame is reserved, so no
            // register is saved or restored on that path.
            if (RuntimeDispatcher.CheckEntry(0x00269398u, ctx, ram)) return;
            // Register 29 is the stack pointer. The frame holds outgoing stack argument slots at 0
            // to 24, scratch structures from 32 to 168 and the save area from 176 up, and exactly
            // 336 is added back before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -336);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(19));
            // Adding register 0, which always reads as zero, makes this a plain copy, so register
            // 16 keeps the object pointer across the calls below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(22));
            // Register 31 is saved because each call below overwrites it with that call's resume
            // point.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 328, ctx->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304, ctx->GetFpuBits(20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            // A nonzero word at offset 40 skips the whole body. Register 19 is copied from
            // register 5 before the branch, so it is set on both paths.
            bool skip = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            if (!skip) {
                // A zero word at offset 36 also ends the call, after register 16 is restored.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
                    goto L_00269ae0;
                }
                // Before each call, register 31 receives the point to resume at, the same register
                // the epilogue below hands to OnReturn.
                ctx->SetU64(31, 0x002693F0u);
                sub_00269878(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                ctx->SetS32(3, 1);
                // Offset 20 equal to 1 selects the branch below. Otherwise the word at offset 28
                // goes into register 2 for the test after this branch, while register 3 still
                // holds 1.
                bool isOne = ctx->GetU64(2) == ctx->GetU64(3);
                if (!isOne) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                }
                else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                    // Offset 24 equal to 1 leads to the table-call sequence. Register 3 is loaded
                    // with a base before the test, so the accumulator code at the end of this
                    // branch finds it on either path.
                    bool notOne = ctx->GetU64(2) != ctx->GetU64(3);
                    ctx->SetS32(3, 4784128);
                    if (!notOne) {
                        ctx->SetS32(2, 5308416);
                        // From here on this path reuses register 16 as a base pointer instead of
                        // the object pointer.
                        ctx->SetS32(16, ctx->GetS32(2) + 19760);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1184));
                        // A nonzero word at offset 1184 of that base skips the call sequence.
                        // Register 3 is loaded again so the accumulator code still has its base.
                        bool busy = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(3, 4784128);
                        if (!busy) {
                            ctx->SetS32(3, 5308416);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 6716));
                            // Table call: the target object comes from offset 6716 and its table
                            // pointer from offset 156. The table gives a signed 16-bit adjustment
                            // at 16, added to the object to form register 4, and the function
                            // address at 20, while register 5 carries the second argument.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                            var ra_0_2528320 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00269440u);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(ra_0_2528320, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 432));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                            // The record at offset 432 of the base selects the second target. Its
                            // word at 20 is used if nonzero; otherwise register 7 becomes zero,
                            // and offset 20 is read again only when the word at 24 is nonzero.
                            bool noFirst = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                            if (noFirst) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                                bool hasSecond = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                if (hasSecond) {
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                                }
                            }
                            // The second call uses the same layout, with the table at offset 76 of
                            // the selected object, register 5 the second argument and register 6
                            // zero.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76));
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                            var ra_0_2528380 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0026947Cu);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(ra_0_2528380, ctx, ram);
                            // Register 10 is a table pointer read from offset 96 of the second
                            // argument. Its entry at 408 gives the adjustment and its entry at 412
                            // gives the function for the third call.
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                            // These stores fill five stack structures passed in registers 5 to 9.
                            // Offsets 32 and 36 get zero, and 48 and 52 get the constant in FPU
                            // register 0. Offset 64 gets zero and 68 that constant, 80 that
                            // constant and 84 zero, 96 to 104 zero, and 108 the constant in FPU
                            // register 1.
                            ctx->SetS32(5, ctx->GetS32(29) + 32);
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetS32(6, ctx->GetS32(29) + 48);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 408));
                            ctx->SetS32(2, ctx->GetS32(29) + 64);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));
                            ctx->SetS32(3, ctx->GetS32(29) + 96);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(0));
                            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                            ctx->SetU64(9, ctx->GetU64(3) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                            ctx->SetS32(1, 1056964608);
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(1));
                            // FPU register 12 is cleared from register 0 before the call.
                            ctx->SetFpuBits(12, ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 412));
                            var ra_0_2528496 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x002694F0u);
                            ctx->SetS32(8, ctx->GetS32(29) + 80);
                            RuntimeDispatcher.CallIndirect(ra_0_2528496, ctx, ram);
                            {
                                // The jump always happens; register 16 is restored first because
                                // this path reused it.
                                int tempc = 1;
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
                                if (tempc != 0) goto L_00269ae0;
                            }
                        }
                    }
                    ctx->SetS32(2, 4849664);
                    // The float at base plus 10480 is increased by the float at another base minus
                    // 572 and written back. FPU register 23 holds the limit and stays loaded for
                    // the work below.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10480));
                    ctx->SetS32(4, 4784128);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 572));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(23, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // Cop1Condition is true when the limit is below the new sum, that is, once the
                    // sum has gone past it.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[0]);
                    bool belowLimit = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10480, ctx->GetFpuBits(0));
                    // Past the limit, the sum is reset to zero bits and the flag word at 10484 is
                    // XORed with 1, so 0 becomes 1 and 1 becomes 0. Any excess over the limit is
                    // dropped, not carried into the next period.
                    if (!belowLimit) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10484));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10480, ctx->GetU32(0));
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 10484, ctx->GetU32(2));
                    }
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10484));
                    ctx->SetS32(2, 1);
                    // Register 21 keeps the flag, and the sequence below runs only when it is
                    // exactly 1, so under the toggling above it runs on alternate periods of the
                    // accumulator.
                    bool notActive = ctx->GetU64(21) != ctx->GetU64(2);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
                    if (notActive) goto L_00269ae0;
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(5, 4980736);
                    // Register 20 holds a base kept in a saved register so that it survives the
                    // calls below.
                    ctx->SetS32(20, ctx->GetS32(2) + 19760);
                    ctx->SetS32(5, ctx->GetS32(5) + -6168);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00269560u);
                    // Register 22 defaults to zero and takes the first word of the result of
                    // sub_0034A4A8 only when that result is nonzero. It is later passed in
                    // register 6.
                    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0034A4A8(ctx, ram);
                    {
                        bool c = ctx->GetU64(2) != ctx->GetU64(0);
                        if (c) {
                            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                    }
                    // FPU registers 12 and 13 are float arguments for sub_00440560, with 13 equal
                    // to the limit in FPU register 23. Register 4 is the object at offset 440 of
                    // the base, and register 5 is 1.
                    ctx->SetS32(1, 1099956224);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetFpuBits(13, ctx->GetFpuBits(23));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440));
                    ctx->SetS32(5, 1);
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    ctx->SetU64(31, 0x0026958Cu);
                    ctx->SetS32(17, 5308416);
                    sub_00440560(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(17) + 21040);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // Four words from base plus 21040 are copied into offset 96 onward of the
                    // object at 440, before sub_004537F8 and sub_00453510 act on that object.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 21040));
                    ctx->SetS32(2, ctx->GetS32(3) + 96);
                    // Each constant here is built in two steps, the upper 16 bits first and then
                    // an OR of the low 16. The results stay in FPU registers 22 and 21 for both
                    // calls below.
                    ctx->SetS32(1, 1028390912);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429);
                    ctx->SetFpuBits(22, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 96, ctx->GetFpuBits(0));
                    ctx->SetS32(1, 1061945344);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429);
                    ctx->SetFpuBits(21, ctx->GetU32(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 0x002695DCu);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440));
                    sub_004537F8(ctx, ram);
                    // sub_00453510 receives the stack structure at 32 in register 4, the object in
                    // 5, register 22 in 6, 1 in both 7 and 8, and zero in 9. The float at 32 is
                    // read back after it returns.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440));
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(7, 1);
                    ctx->SetS32(8, 1);
                    ctx->SetU64(31, 0x002695F8u);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00453510(ctx, ram);
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440));
                    // This time the words copied into offset 96 come from base plus 21056, and
                    // register 13 is the object at offset 1832 whose integers at 24 and 28 are
                    // used below.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21056));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(2, ctx->GetS32(2) + 21056);
                    ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1832));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 96, ctx->GetFpuBits(0));
                    ctx->SetS32(12, ctx->GetS32(4) + 96);
                    ctx->SetS32(18, ctx->GetS32(29) + 64);
                    // Arguments for sub_00442278 are: register 5 the second argument, 6 register
                    // 22, 7 the value 1, 8 the structure at 64, and 9 to 11 zero. Stack slots 0, 8
                    // and 16 get zero and slot 24 gets the flag in register 21, which is 1 here.
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(7, 1);
                    ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4, ctx->GetFpuBits(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 8, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 12, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 24));
                    // With x the float at 32, offsets 48 and 64 get FPU20 minus x times FPU20,
                    // plus FPU22, plus FPU23 divided by the integer at 24 of register 13. For
                    // example, an integer of 4 adds a quarter of FPU23.
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    ctx->F[1] = Ps2Float.Div(ctx->F[23], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[22]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 28));
                    // Likewise, offsets 52 and 68 get FPU23 divided by the integer at 28, plus
                    // FPU21.
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
                    ctx->F[1] = Ps2Float.Div(ctx->F[23], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(21));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[21]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 0x002696B4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));
                    sub_00442278(ctx, ram);
                    // The second sub_00442278 call takes the 21040 block again and drops both
                    // division terms. Offsets 52 and 68 get FPU21 alone, and 48 and 64 get FPU20
                    // minus x times FPU20 plus FPU22.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 21040));
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(7, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96, ctx->GetFpuBits(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 96);
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(21));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
                    // FPU register 20 is overwritten here; its entry value comes back from the
                    // frame in the epilogue.
                    ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                    ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 0x00269730u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
                    sub_00442278(ctx, ram);
                    {
                        int tempc = 1;
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
                        if (tempc != 0) goto L_00269ae0;
                    }
                }
                {
                    // On this path register 2 holds the word from offset 28. When it is nonzero,
                    // the object at 1832 of another base is called through its table, with the
                    // adjustment at 64 and the function at 68, and the method then ends.
                    bool c = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (c) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
                        var ra_0_2529112 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00269758u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ra_0_2529112, ctx, ram);
                        {
                            int tempc = 1;
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
                            if (tempc != 0) goto L_00269ae0;
                        }
                    }
                }
                // With offset 28 zero, the pointer at offset 376 of a base is checked, and null
                // ends the call.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(17, ctx->GetS32(2) + 19760);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 376));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
                    goto L_00269ae0;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                {
                    bool c = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    if (c) {
                        // When the word at 28 of that record is nonzero, offset 44 of the object
                        // is set from register 3, which on this path still holds 1 from the
                        // offset-20 test.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(3));
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 376));
                        ctx->SetU64(31, 0x00269794u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                        // sub_00183D20 gets that word in register 4 and the stack structures at 32
                        // and 48 in registers 5 and 6, and three floats at each are read
                        // afterward.
                        sub_00183D20(ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(29) + 32);
                        ctx->SetS32(1, 1063649280);
                        ctx->SetU64(1, ctx->GetU64(1) | 26214);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        // The three floats from 32 are scaled by the constant in FPU register 0,
                        // and those from 48 by the constant in FPU register 5. The scaled first
                        // vector goes to 144, the scaled second to 160, and their sums to 128.
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                        ctx->SetS32(1, 1036779520);
                        ctx->SetU64(1, ctx->GetU64(1) | 52432);
                        ctx->SetFpuBits(5, ctx->GetU32(1));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(4));
                        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(7));
                        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(2));
                        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[6]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(6));
                        // The left and right load pair reads the eight bytes at 128 into register
                        // 2 whatever their alignment, and the store pair writes them to 112. With
                        // the word at 136 copied to 120, offsets 112 to 120 hold the summed
                        // vector, which becomes FPU registers 12 to 14 for sub_0034B218, with
                        // register 4 the base in register 17.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 135);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 128);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetU32(3));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116));
                        ctx->SetU64(31, 0x0026983Cu);
                        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                        sub_0034B218(ctx, ram);
                    }
                }
            }
            // Paths reaching here without a jump restore register 16 now, as the jumping paths did
            // before L_00269ae0.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            L_00269ae0:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
            ctx->SetS32(29, ctx->GetS32(29) + 336);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
