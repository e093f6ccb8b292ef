/*
 * Routines that run on a CpuContext register file and a byte array of emulated memory, using MIPS
 * conventions: registers 4 to 6 carry arguments, register 2 the result, register 29 is the stack
 * pointer, register 31 the return address, and register 0 reads as zero. Most methods open a stack
 * frame, save the registers they reuse and register 31, set register 31 to a resume address before
 * each call, then restore everything and report the return through RuntimeDispatcher.OnReturn.
 * Several methods call through a per-object table whose entries pair a signed 16-bit offset with a
 * 32-bit target address. sub_00294910 chooses which object-building path to run by looking up a
 * target address in a table.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;

#pragma warning disable CS0219
#pragma warning disable CS1591
#pragma warning disable CS8981

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in register 4 and, when the word at offset 908 is set, may call
        /// sub_00142D38 and a table method on that word, then zeroes offset 908.
        /// </summary>
        public static unsafe void sub_00294658(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped and registers and memory are left
            // untouched.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00294658, ctx, ram)) return;
            // Opens a 32-byte frame: the 128-bit register 16 goes at offset 16 and the return
            // address at offset 0, matching the reads before OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 16 is saved above because it holds the object pointer across the calls
            // below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 908));
            // A zero at offset 908 leads only to writing zero back to the same field.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 908, ctx->GetU32(0));
            }
            else
            {
                // The word at offset 184 decides whether sub_00142D38 runs; on either path offset
                // 908 is read into register 6 afterwards.
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 908));
                }
                else
                {
                    ctx->SetU64(31, 0x00294688UL); // return to 0x00294688
                    // Argument 2 is the offset-908 value plus 136, and argument 1 is still the
                    // offset-184 value loaded into register 4.
                    ctx->SetS32(5, ctx->GetS32(5) + 136);
                    sub_00142D38(ctx, ram);
                    // Offset 908 is read again, not reused from register 5, so any change
                    // sub_00142D38 made to the field is seen by the test below.
                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 908));
                }

                bool skipCall = ctx->GetU64(6) == ctx->GetU64(0);
                // Argument 2 is set to 3 before the branch so it holds 3 whether or not the table
                // call runs.
                ctx->SetS32(5, 3);
                if (!skipCall)
                {
                    // The table pointer is at offset 132 of the object in register 6; its entry at
                    // offset 8 gives a signed 16-bit adjustment and offset 12 the call target.
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    ctx->SetU64(31, 0x002946A8UL); // return to 0x002946a8
                    // The first argument is the object pointer plus the adjustment; for example an
                    // adjustment of -4 on an object at 0x1000 passes 0xFFC.
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
                }
                // Offset 908 is cleared on this path even when register 6 was zero and no call was
                // made.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 908, ctx->GetU32(0));
            }
            // Restores register 16 and the return address from the frame and drops the 32 bytes
            // before reporting the return.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
        /// <summary>
        /// Takes an object in register 4, gets three results from sub_0027BD60, passes one to
        /// sub_0027BDE0, then makes two sub_003DFCD0 calls of 32 each, the second one 64 bytes
        /// further on.
        /// </summary>
        public static unsafe void sub_002946C0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x002946C0, ctx, ram)) return;
            // A 96-byte frame holds registers 16 to 20 as 128-bit values at offsets 80, 64, 48, 32
            // and 16, with the return address at 0.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            // The first argument is built in two steps: 4980736 + 23328 = 5004064.
            ctx->SetS32(4, 4980736);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x002946ECUL); // return to 0x002946ec
            ctx->SetS32(4, ctx->GetS32(4) + 23328);
            sub_0027BD60(ctx, ram);
            // Register 17 becomes 4980736 + 23384 = 5004120, and register 18 keeps the first
            // call's result for the first copy below.
            ctx->SetS32(17, 4980736);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(17) + 23384);
            ctx->SetU64(31, 0x00294700UL); // return to 0x00294700
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027BD60(ctx, ram);
            // Register 16 becomes 4980736 + 23432 = 5004168; register 20 keeps the second call's
            // result for the second copy.
            ctx->SetS32(16, 4980736);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 23432);
            ctx->SetU64(31, 0x00294714UL); // return to 0x00294714
            // The third call gets register 17 again, the same argument as the second call; its
            // result becomes argument 2 of sub_0027BDE0, whose argument 1 is 5004168.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027BD60(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00294720UL); // return to 0x00294720
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027BDE0(ctx, ram);
            ctx->SetU64(31, 0x00294728UL); // return to 0x00294728
            // sub_00142EE8 gets the word at offset 136 of the saved object; it is called again
            // later because sub_003DFCD0 returns in register 2 and overwrites the first result.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136));
            sub_00142EE8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, 32);
            ctx->SetU64(31, 0x00294738UL); // return to 0x00294738
            // sub_003DFCD0 receives sub_00142EE8's result as argument 1, the first sub_0027BD60
            // result as argument 2, and 32 as argument 3.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003DFCD0(ctx, ram);
            ctx->SetU64(31, 0x00294740UL); // return to 0x00294740
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136));
            sub_00142EE8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            // The second destination is sub_00142EE8's new result plus 64, paired with the second
            // sub_0027BD60 result.
            ctx->SetS32(4, ctx->GetS32(2) + 64);
            ctx->SetU64(31, 0x00294750UL); // return to 0x00294750
            ctx->SetS32(6, 32);
            sub_003DFCD0(ctx, ram);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
        /// <summary>
        /// Takes an object in register 4 and a value in register 5 kept in register 17; if the word
        /// at offset 204 is non-zero it calls that word's table method and then a chain of helpers,
        /// each later step running only if the earlier check passes.
        /// </summary>
        public static unsafe void sub_00294770(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00294770, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // A zero at offset 204 skips everything and goes straight to the restore steps.
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                // The table pointer is the first word of the offset-204 object; its entry at
                // offset 40 is a signed 16-bit adjustment and offset 44 is the target, and
                // argument 2 is still the caller's register 5.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                ctx->SetU64(31, 0x002947A4UL); // return to 0x002947a4
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
                // Picks a word from an array: the base is at offset 192 and the index at offset
                // 200, scaled by 4; with index 3 and base B the word at B + 12 is read.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                ctx->SetS32(2, (int)(int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 0x002947C0UL); // return to 0x002947c0
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                sub_0012F710(ctx, ram);
                // The word at offset 888 must be non-zero before sub_00125590 and the rest of the
                // chain run.
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 888));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x002947D4UL); // return to 0x002947d4
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00125590(ctx, ram);
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                    // The divisor is the constant 6.
                    ctx->SetS32(2, 6);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Castaway.Core.RuntimeDispatcher.Break(ctx, ram, 7);
                    }

                    {
                        // Sets LO to the quotient and HI to the remainder, and both the quotient
                        // and the remainder take the dividend's sign.
                        int __dividend = (int)ctx->GetU64(3);
                        int __divisor = (int)ctx->GetU64(2);
                        if (__divisor == 0)
                        {
                            ctx->LO = unchecked((ulong)(int)(__dividend >= 0 ? -1 : 1));
                            ctx->HI = (ulong)(int)__dividend;
                        }
                        else if (__dividend == int.MinValue && __divisor == -1)
                        {
                            ctx->LO = unchecked((ulong)(int)int.MinValue);
                            ctx->HI = 0x00000000;
                        }
                        else
                        {
                            ctx->LO = (ulong)(int)(__dividend / __divisor);
                            ctx->HI = (ulong)(int)(__dividend % __divisor);
                        }
                    }
                    // Only the remainder is used: an index of 14 gives 14 / 6 = 2 remainder 2, and
                    // an index of -7 gives remainder -1.
                    ctx->SetU64(5, ctx->HI);
                    ctx->SetU64(31, 0x002947F4UL); // return to 0x002947f4
                    // sub_001249A0 receives the address of offset 196 in the object and the
                    // remainder; a zero result ends the chain.
                    ctx->SetS32(4, ctx->GetS32(16) + 196);
                    sub_001249A0(ctx, ram);
                    bool firstFailed = ctx->GetU64(2) == ctx->GetU64(0);
                    // Argument 2 is set to 3 before the test so the next sub_001249A0 call
                    // receives it.
                    ctx->SetS32(5, 3);
                    if (!firstFailed)
                    {
                        // The array element is looked up again from offsets 200 and 192 rather
                        // than kept, so any change made by the calls above is seen; 280 is added
                        // to it before the second sub_001249A0 call.
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                        ctx->SetS32(2, (int)(int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                        ctx->SetU64(31, 0x00294818UL); // return to 0x00294818
                        ctx->SetS32(4, ctx->GetS32(4) + 280);
                        sub_001249A0(ctx, ram);
                        bool secondFailed = ctx->GetU64(2) == ctx->GetU64(0);
                        // Argument 2 is set back to the caller's register 5 value before the test,
                        // ready for sub_0012FA30.
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!secondFailed)
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                            ctx->SetS32(2, (int)(int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetU64(31, 0x00294838UL); // return to 0x00294838
                            // sub_0012FA30 receives the array element itself, not the element plus
                            // 280.
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                            sub_0012FA30(ctx, ram);
                        }
                    }
                }
            }
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
        /// <summary>
        /// Reads a word from a fixed address and passes it to sub_00277070 with 27 as argument 2;
        /// the frame holds only the return address.
        /// </summary>
        public static unsafe void sub_00294850(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00294850, ctx, ram)) return;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // The address is 5308416 + 20256 = 5328672.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00294868UL); // return to 0x00294868
            ctx->SetS32(5, 27);
            // Register 2 is not touched after this call, so the caller sees whatever sub_00277070
            // left there.
            sub_00277070(ctx, ram);
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
        /// <summary>
        /// A leaf routine with no frame: follows the pointer at offset 184 of the object, then
        /// reads the word at offset 44 of that.
        /// </summary>
        public static unsafe void sub_00294878(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00294878, ctx, ram)) return;
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 184));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
            // XOR with 3 gives zero only for the value 3, and the unsigned compare turns that into
            // the result: a value of 3 returns 0 and a value of 9 returns 1.
            ctx->SetU64(2, ctx->GetU64(2) ^ 3UL);
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
        /// <summary>
        /// Takes an object and a value, calls the object's table method, calls sub_0027BD98, then
        /// calls sub_0028B1B0 with 6 or 1 depending on a field it reaches from the object.
        /// </summary>
        public static unsafe void sub_00294890(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00294890, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // The caller's register 5 moves to argument 3 and argument 2 becomes zero before the
            // table call.
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // The table pointer is at offset 132; entry offset 144 gives the signed 16-bit
            // adjustment added to the object and offset 148 gives the target.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148));
            ctx->SetU64(31, 0x002948BCUL); // return to 0x002948bc
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
            ctx->SetS32(4, 4980736);
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x002948CCUL); // return to 0x002948cc
            // sub_0027BD98 receives 4980736 + 24408 = 5005144 and 1.
            ctx->SetS32(4, ctx->GetS32(4) + 24408);
            sub_0027BD98(ctx, ram);
            // Follows the pointer at offset 136 and compares its word at offset 44 with 9.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136));
            ctx->SetS32(4, 9);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
            if (ctx->GetU64(2) == ctx->GetU64(4))
            {
                // When the value is 9, sub_0028B1B0 receives the object, 6 and 0.
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 0x002948ECUL); // return to 0x002948ec
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0028B1B0(ctx, ram);
                // Each branch restores register 16 after its own call, so both paths leave the
                // frame in the same state.
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            else
            {
                // Any other value passes 1 instead of 6, with the same object and zero.
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 0x00294900UL); // return to 0x00294900
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0028B1B0(ctx, ram);
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
        /// <summary>
        /// Takes a selector in register 5 and returns in register 2 a new object from one of two
        /// paths, or zero when the selector is out of range or its table entry builds nothing.
        /// </summary>
        public static unsafe void sub_00294910(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00294910, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // The compare is unsigned, so a negative selector counts as a huge value and returns
            // zero like any selector of 10 or more.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < (ulong)10 ? 1 : 0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Tracks whether a path put a result in register 16; only then is that register tested
            // and passed to sub_00143808.
            bool created = false;
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // The table base is 5046272 - 29232 = 5017040; a selector of 4 reads the target
                // word at 5017040 + 16 = 5017056.
                ctx->SetS32(2, 5046272);
                {
                    ulong __shift  = ctx->GetU64(5);
                    ctx->SetS32(3, (int)unchecked((uint)(__shift << 2)));
                }
                ctx->SetS32(2, ctx->GetS32(2) + -29232);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                uint switchTarget = ctx->GetU32(4);
                // The word read from the table is used as a code address, and the cases handle the
                // three targets this method knows.
                switch (switchTarget)
                {
                    // Calls sub_003C03B0 with 276, then passes its result to sub_00149A18 and
                    // keeps that call's result in register 16.
                    case 0x00294940:
                        ctx->SetU64(31, 0x00294948UL); // return to 0x00294948
                        ctx->SetS32(4, 276);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x00294950UL); // return to 0x00294950
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00149A18(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        created = true;
                        break;
                    // The same pattern with a size argument of 184 and sub_00149EF8.
                    case 0x00294958:
                        ctx->SetU64(31, 0x00294960UL); // return to 0x00294960
                        ctx->SetS32(4, 184);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x00294968UL); // return to 0x00294968
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00149EF8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        created = true;
                        break;
                    // This target builds nothing, so the method returns zero.
                    case 0x00294970:
                        break;
                    default:
                        // Any other target goes to JumpIndirect, and the method returns at once
                        // without running the restore steps below.
                        Castaway.Core.RuntimeDispatcher.JumpIndirect(switchTarget, ctx, ram);
                        return;
                }
            }

            if (created)
            {
                // A zero result is returned as zero and skips sub_00143808; otherwise the object
                // goes through sub_00143808 and is then returned in register 2.
                bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (!isNull)
                {
                    ctx->SetU64(31, 0x00294988UL); // return to 0x00294988
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00143808(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
            else
            {
                // The zero result for out-of-range selectors and for the case that builds nothing.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
    }
}
