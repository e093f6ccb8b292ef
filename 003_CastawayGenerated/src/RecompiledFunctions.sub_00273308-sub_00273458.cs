/*
 * Runs a three-step update over one object whose pointer arrives in register 4, then a countdown
 * and a float timer stored in that object. sub_00273308 calls sub_00273458 once for each slot
 * index 0, 1 and 2. Then it decrements a counter and advances a timer. When the timer runs out, it
 * picks a new entry from a table (avoiding the current index where it can), hands that entry to
 * sub_00273210 and re-arms the timer with a randomised amount drawn from sub_0047DC18. Both
 * methods keep all state in the shared CpuContext registers and in the ram block; each saves the
 * callee-saved registers it uses on its own stack frame and restores them before
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Numerics;
using System.Linq.Expressions;
using Castaway.Generated;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects the object address in register 4. Registers 16 and 17 hold the loop index and
        /// the object pointer across calls; this works because sub_00273458 saves and restores
        /// registers 16 to 22.
        /// </summary>
        public static unsafe void sub_00273308(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry reports true for this address, the whole body,
            // including the stack adjustment, is skipped.
            if (RuntimeDispatcher.CheckEntry(0x273308u, ctx, ram)) return;
            // Reserves a 48-byte frame: vector 16 goes at offset 32, vector 17 at offset 16 and
            // the return address at offset 0. The epilogue reads them back from the same offsets.
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -48)));
            Ps2Memory.Write128(ctx, ram, ((ulong)(ctx->GetU32(29) + 32)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((ulong)(ctx->GetU32(29) + 16)), ctx->GetVec(17));
            // Adding register 0 is a plain move, so register 16 starts at index 0, register 17
            // keeps the object pointer and register 5 receives the first index.
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ((ulong)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            // Each pass calls sub_00273458(object, index) with the index in register 5, so the
            // body runs exactly three times, for indices 0, 1 and 2.
            while (true)
            {
                // DADDU: Doubleword Add Unsigned         
                ctx->SetU64(31, (ctx->GetU64(0) + 2569008UL));
                // DADDU: Doubleword Add Unsigned         
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_00273458(ctx, ram);
                // The exit test sets register 2 to 1 while the incremented index is below 3. For
                // example, after the third call the index becomes 3, the flag becomes 0 and the
                // loop ends.
                ctx->SetS32(16, ((int)(ctx->GetS32(16) + 1)));
                ctx->SetU64(2, (((ctx->GetS64(16) < 3L) ? 1UL : 0UL) << 0));
                bool loopAgain = ctx->GetU64(2) != ctx->GetU64(0);
                // DADDU: Doubleword Add Unsigned         
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                if (!loopAgain) break;
            }
            // The word at offset 96 is a countdown. The zero test is taken on the value read,
            // before the decrement. A zero countdown is therefore left untouched and is never
            // written back as -1.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(17) + 96)))));
            bool branchTaken0_3932221885 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -1)));
            if (!branchTaken0_3932221885)
            {
                // This test sees the decremented value. A countdown of 1 becomes 0, gets stored,
                // and then clears the word at offset 76, which gates the timer code below.
                bool branchTaken1_754438806 = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(17) + 96)), ctx->GetU32(2));
                if (!branchTaken1_754438806)
                {
                    Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(17) + 76)), ctx->GetU32(0));
                }
            }
            // When the word at offset 76 is zero, only vector 16 is restored here and the timer is
            // not touched. The shared epilogue then restores vector 17 and the return address.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(17) + 76)))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 32))));
            }
            else
            {
                // F1 holds the timer at offset 80 and F2 holds the all-zero bit pattern, +0.0. The
                // condition is true only when the timer is strictly positive, so a zero or
                // negative timer is left as is.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(17) + 80))));
                ctx->SetFpuBits(2, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                bool branchTaken2_2919683917 = !ctx->Cop1Condition;
                ctx->SetS32(2, ((int)4849664));
                if (!branchTaken2_2919683917)
                {
                    // Subtracts the float step read from that global address from the timer. The
                    // new value is stored to offset 80 whether or not it has reached zero; the
                    // code that follows runs only when the result is less than or equal to 0.0.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ulong)((uint)(ctx->GetS32(2) + -572)))));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                    bool branchTaken3_29127999 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(17) + 80)), ctx->GetFpuBits(0));
                    if (!branchTaken3_29127999)
                    {
                        // Up to three attempts to draw an index that differs from the current one
                        // at offset 100. Register 16 counts down from 3 and stops the loop once it
                        // reaches 0.
                        ctx->SetS32(16, 3);
                        while (true)
                        {
                            // DADDU: Doubleword Add Unsigned         
                            ctx->SetU64(31, (ctx->GetU64(0) + 2569128UL));
                            ctx->SetS32(16, ((int)(ctx->GetS32(16) + -1)));
                            sub_0047DC18(ctx, ram);
                            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(17) + 100)))));
                            // The value sub_0047DC18 leaves in register 2 is shifted right
                            // arithmetically by 2 and added to the current index. It is then
                            // reduced modulo the count at offset 92.
                            ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 2)));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(17) + 92)))));
                            ctx->SetS32(2, ((int)(ctx->GetS32(4) + ctx->GetS32(2))));
                            {
                                // This division is unsigned. When the divisor is zero, LO becomes
                                // all ones and HI becomes the dividend, so no C#
                                // DivideByZeroException is raised; Break code 7 is signalled
                                // straight after.
                                uint dividend0_1942272299 = ctx->GetU32(2);
                                uint divisor0_1328353983 = ctx->GetU32(3);
                                if (divisor0_1328353983 == 0)
                                {
                                    ctx->LO = (ulong)(0xFFFFFFFFFFFFFFFFUL);
                                    ctx->HI = (ulong)((int)dividend0_1942272299);
                                }
                                else
                                {
                                    ctx->LO = (ulong)((int)(dividend0_1942272299 / divisor0_1328353983));
                                    ctx->HI = (ulong)((int)(dividend0_1942272299 % divisor0_1328353983));
                                }
                            }
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                RuntimeDispatcher.Break(ctx, ram, 0x00000007u);
                            }
                            // MFHI: Move From HI Register            
                            ctx->SetU64(5, ctx->HI);
                            // The loop ends as soon as the remainder differs from the current
                            // index, or when the attempts run out. For example, with current index
                            // 2, count 5 and a shifted value of 3, 5 % 5 = 0, which differs from
                            // 2, so the new index is 0.
                            if (!(ctx->GetU64(5) == ctx->GetU64(4))) break;
                            if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        }
                        // The chosen index in register 5 is stored at offset 100. It is then
                        // scaled by 4 and added to the table address read from offset 88, and the
                        // word at that entry becomes the second argument to sub_00273210, with the
                        // object as the first.
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(17) + 88)))));
                        // SLL: Shift Word Left Logical           
                        ctx->SetS32(2, ((int)ctx->GetU32(5) << 2));
                        Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(17) + 100)), ctx->GetU32(5));
                        // DADDU: Doubleword Add Unsigned         
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                        // DADDU: Doubleword Add Unsigned         
                        ctx->SetU64(31, (ctx->GetU64(0) + 2569204UL));
                        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(2)))));
                        sub_00273210(ctx, ram);
                        // Resets the timer at offset 80 to a fixed float bit pattern before a
                        // random offset is added below.
                        ctx->SetS32(1, ((int)1084227584));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        // DADDU: Doubleword Add Unsigned         
                        ctx->SetU64(31, (ctx->GetU64(0) + 2569220UL));
                        Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(17) + 80)), ctx->GetFpuBits(0));
                        sub_0047DC18(ctx, ram);
                        // Divides the shifted result of sub_0047DC18 by the constant 500. The
                        // divisor is never 0 or -1, so the zero and int.MinValue branches cannot
                        // be taken here and HI ends up between -499 and 499.
                        ctx->SetS32(3, ((int)500));
                        // SRA: Shift Word Right Arithmetic       
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 2)));
                        {
                            int dividend1_2256232711 = ctx->GetS32(2);
                            int divisor1_3276174360 = ctx->GetS32(3);
                            if (divisor1_3276174360 == 0)
                            {
                                ctx->LO = (ulong)((dividend1_2256232711 < 0) ? 1L : -1L);
                                ctx->HI = (ulong)((int)dividend1_2256232711);
                            }
                            else if (dividend1_2256232711 == int.MinValue && divisor1_3276174360 == -1)
                            {
                                ctx->LO = unchecked((ulong)(-2147483648L));
                                ctx->HI = (ulong)(0L);
                            }
                            else
                            {
                                ctx->LO = (ulong)((int)(dividend1_2256232711 / divisor1_3276174360));
                                ctx->HI = (ulong)((int)(dividend1_2256232711 % divisor1_3276174360));
                            }
                        }
                        // The load and the OR build one 32-bit float bit pattern, an upper half
                        // plus 16 low bits, which is placed in F2 as a scale factor.
                        ctx->SetS32(1, ((int)1008926720));
                        // ORI: Or Immediate                      
                        ctx->SetU64(1, (ctx->GetU64(1) | 55050UL));
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            RuntimeDispatcher.Break(ctx, ram, 0x00000007u);
                        }
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(17) + 80))));
                        // MFHI: Move From HI Register            
                        ctx->SetU64(4, ctx->HI);
                        // The remainder is converted from integer to float, scaled by F2 and added
                        // to the freshly reset timer. For example, a shifted value of 501 leaves a
                        // remainder of 1, so the timer becomes the reset value plus one scale
                        // step.
                        ctx->SetFpuBits(0, ctx->GetU32(4));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(17) + 80)), ctx->GetFpuBits(1));
                    }
                }
                // Restores vector 16 on the path that ran the timer code, matching the restore on
                // the path where offset 76 was zero.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 32))));
            }
            // Restores vector 17 and the return address, releases the 48 bytes and hands control
            // to RuntimeDispatcher.OnReturn with the restored address.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 16))));
            // LD: Load Doubleword                    
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ulong)ctx->GetU32(29))));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 48)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>
        /// Arguments: the object in register 4 and the slot index in register 5. Each step below
        /// runs only if the slot's words at offsets 28, 16 and 64 (each plus 4 × index) pass their
        /// checks. Otherwise control falls straight to the epilogue.
        /// </summary>
        public static unsafe void sub_00273458(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x273458u, ctx, ram)) return;
            // Reserves a 160-byte frame. Vectors 16 to 22 go at offsets 144 down to 48 and the
            // return address at 32. Offsets 0 to 19 are left free for the argument block built at
            // the end.
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -160)));
            Ps2Memory.Write128(ctx, ram, ((ulong)(ctx->GetU32(29) + 144)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((ulong)(ctx->GetU32(29) + 128)), ctx->GetVec(17));
            // Register 16 keeps the index, register 17 holds index × 4 as the byte offset into
            // each per-slot word array, and register 19 holds the object pointer.
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ((ulong)(ctx->GetU32(29) + 96)), ctx->GetVec(19));
            // SLL: Shift Word Left Logical           
            ctx->SetS32(17, ((int)ctx->GetU32(16) << 2));
            Ps2Memory.Write128(ctx, ram, ((ulong)(ctx->GetU32(29) + 112)), ctx->GetVec(18));
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ((ulong)(ctx->GetU32(29) + 80)), ctx->GetVec(20));
            ctx->SetS32(2, ((int)(ctx->GetS32(19) + ctx->GetS32(17))));
            Ps2Memory.Write128(ctx, ram, ((ulong)(ctx->GetU32(29) + 64)), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ((ulong)(ctx->GetU32(29) + 48)), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ((ulong)(ctx->GetU32(29) + 32)), ctx->GetU64(31));
            // A zero word at object + 28 + 4 × index means the slot is unused, and nothing else is
            // done.
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(2) + 28)))));
            bool branchTaken0_3336981146 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)(ctx->GetS32(19) + 16)));
            if (!branchTaken0_3336981146)
            {
                ctx->SetS32(18, ((int)(ctx->GetS32(2) + ctx->GetS32(17))));
                // A nonzero word at object + 16 + 4 × index means the slot is already set up, so
                // the method stops here too.
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(18)))));
                if (!(ctx->GetU64(3) != ctx->GetU64(0)))
                {
                    // Calls sub_0040D9C0 with a word read from a fixed global address. Its result
                    // is written into the slot at offset 16 even when it is zero. A zero result
                    // then ends the method, so the next call will try again.
                    ctx->SetS32(2, ((int)5832704));
                    // DADDU: Doubleword Add Unsigned         
                    ctx->SetU64(31, (ctx->GetU64(0) + 2569396UL));
                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(2) + 28656)))));
                    sub_0040D9C0(ctx, ram);
                    bool branchTaken1_1311157246 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ((ulong)ctx->GetU32(18)), ctx->GetU32(2));
                    if (!branchTaken1_1311157246)
                    {
                        // Register 22 keeps object + 64 for later. The word at object + 64 + 4 ×
                        // index marks a slot as finished; it is set to 1 further down, so this
                        // part runs once per slot.
                        ctx->SetS32(2, ((int)(ctx->GetS32(19) + 64)));
                        ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(17))));
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(2)))));
                        if (!(ctx->GetU64(3) != ctx->GetU64(0)))
                        {
                            // Writes the same float bit pattern into both per-slot floats, at
                            // object + 40 + 4 × index and object + 52 + 4 × index. Registers 21
                            // and 20 keep the array bases 40 and 52 for the argument block.
                            ctx->SetS32(2, ((int)(ctx->GetS32(19) + 40)));
                            ctx->SetS32(1, ((int)1065353216));
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetS32(18, ((int)(ctx->GetS32(2) + ctx->GetS32(17))));
                            ctx->SetS32(3, ((int)(ctx->GetS32(19) + 52)));
                            Ps2Memory.Write32(ctx, ram, ((ulong)ctx->GetU32(18)), ctx->GetFpuBits(0));
                            ctx->SetS32(17, ((int)(ctx->GetS32(3) + ctx->GetS32(17))));
                            ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, ((ulong)ctx->GetU32(17)), ctx->GetFpuBits(0));
                            // Builds a global address and places a second float constant in F2 as
                            // a multiplier for both slots.
                            ctx->SetS32(2, ((int)5308416));
                            ctx->SetU64(20, (ctx->GetU64(3) + ctx->GetU64(0)));
                            ctx->SetS32(2, ((int)(ctx->GetS32(2) + 19760)));
                            ctx->SetS32(1, ((int)1036779520));
                            ctx->SetU64(1, (ctx->GetU64(1) | 52429UL));
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(2) + 504)))));
                            // Each slot float becomes itself × F2 × a signed byte, converted to
                            // float. The byte is read at offset 32 of the structure whose pointer
                            // sits 504 bytes past the global address. The pointer is reloaded
                            // before the second slot.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(18))));
                            ctx->SetS32(4, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ((ulong)(ctx->GetU32(3) + 32))))));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                            ctx->SetFpuBits(1, ctx->GetU32(4));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ((ulong)ctx->GetU32(18)), ctx->GetFpuBits(0));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(2) + 504)))));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(17))));
                            ctx->SetS32(2, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ((ulong)(ctx->GetU32(3) + 32))))));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                            ctx->SetFpuBits(1, ctx->GetU32(2));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            // DADDU: Doubleword Add Unsigned         
                            ctx->SetU64(31, (ctx->GetU64(0) + 2569564UL));
                            Ps2Memory.Write32(ctx, ram, ((ulong)ctx->GetU32(17)), ctx->GetFpuBits(0));
                            // The shifted result of sub_0047DC18 is divided by the constant 751,
                            // so HI lies between -750 and 750. The zero and int.MinValue guards
                            // cannot fire with this divisor.
                            sub_0047DC18(ctx, ram);
                            // SRA: Shift Word Right Arithmetic       
                            ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 2)));
                            ctx->SetS32(3, ((int)751));
                            {
                                int dividend2_1285392716 = ctx->GetS32(2);
                                int divisor2_1887078965 = ctx->GetS32(3);
                                if (divisor2_1887078965 == 0)
                                {
                                    ctx->LO = (ulong)((dividend2_1285392716 < 0) ? 1L : -1L);
                                    ctx->HI = (ulong)((int)dividend2_1285392716);
                                }
                                else if (dividend2_1285392716 == int.MinValue && divisor2_1887078965 == -1)
                                {
                                    ctx->LO = unchecked((ulong)(-2147483648L));
                                    ctx->HI = (ulong)(0L);
                                }
                                else
                                {
                                    ctx->LO = (ulong)((int)(dividend2_1285392716 / divisor2_1887078965));
                                    ctx->HI = (ulong)((int)(dividend2_1285392716 % divisor2_1887078965));
                                }
                            }
                            // F1 is assembled from an upper half and 16 low bits, and F2 is loaded
                            // with another constant. Together they form the linear map applied to
                            // the remainder below.
                            ctx->SetS32(1, ((int)981663744));
                            // ORI: Or Immediate                      
                            ctx->SetU64(1, (ctx->GetU64(1) | 4719UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->SetS32(1, ((int)1048576000));
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                RuntimeDispatcher.Break(ctx, ram, 0x00000007u);
                            }
                            // The low bit of the shifted value chooses which of the two slot
                            // floats gets the random factor. This bit survives because the
                            // division writes only LO and HI.
                            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                            // MFHI: Move From HI Register            
                            ctx->SetU64(4, ctx->HI);
                            // Factor = remainder × F1 + F2. For example, a shifted value of 1503
                            // gives remainder 1 and an odd low bit, so only the float at offset 52
                            // is multiplied by F1 + F2.
                            ctx->SetFpuBits(0, ctx->GetU32(4));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(17))));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ((ulong)ctx->GetU32(17)), ctx->GetFpuBits(0));
                            }
                            else
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(18))));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ((ulong)ctx->GetU32(18)), ctx->GetFpuBits(0));
                            }
                            // Register 16 is reused as index × 4 and register 17 becomes object +
                            // 4 + 4 × index. The word at a fixed global address points to a
                            // structure whose first word points to a table.
                            ctx->SetS32(18, ((int)4849664));
                            ctx->SetS32(16, ((int)ctx->GetU32(16) << 2));
                            ctx->SetS32(8, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(18) + 1648)))));
                            ctx->SetS32(17, ((int)(ctx->GetS32(19) + 4)));
                            ctx->SetS32(17, ((int)(ctx->GetS32(17) + ctx->GetS32(16))));
                            ctx->SetS32(2, ((int)(ctx->GetS32(19) + ctx->GetS32(16))));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(8)))));
                            ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(2) + 28)))));
                            // The table entry at 168 supplies a signed 16-bit offset that is added
                            // to the structure pointer to form register 4. The word at 172 is the
                            // call target. Register 5 gets the slot word at offset 4 and register
                            // 6 the slot word at offset 28.
                            ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((ulong)(ctx->GetU32(3) + 168))))));
                            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(3) + 172)))));
                            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(17)))));
                            {
                                var targetAddr0_4274327473 = ctx->GetU32(7);
                                ctx->SetU64(31, (ctx->GetU64(0) + 2569716UL));
                                ctx->SetS32(4, ((int)(ctx->GetS32(8) + ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(targetAddr0_4274327473, ctx, ram);
                            }
                            // Sets the finished flag at object + 64 + 4 × index to 1, so later
                            // calls for this slot stop at the offset-64 check.
                            ctx->SetS32(2, ((int)(ctx->GetS32(22) + ctx->GetS32(16))));
                            ctx->SetS32(4, ((int)1));
                            Ps2Memory.Write32(ctx, ram, ((ulong)ctx->GetU32(2)), ctx->GetU32(4));
                            // Fills a 20-byte block at the stack pointer: 15 at 0, then the
                            // offset-40 float, the offset-52 float, the constant in F2, and 1 at
                            // 16. Register 6 passes the block's address.
                            ctx->SetS32(3, ((int)(ctx->GetS32(20) + ctx->GetS32(16))));
                            ctx->SetS32(16, ((int)(ctx->GetS32(21) + ctx->GetS32(16))));
                            ctx->SetS32(1, ((int)1065353216));
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(3))));
                            ctx->SetS32(2, ((int)15));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(16))));
                            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(29) + 16)), ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(29) + 4)), ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(29) + 8)), ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ((ulong)(ctx->GetU32(29) + 12)), ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ((ulong)ctx->GetU32(29)), ctx->GetU32(2));
                            // Second indirect call through the same structure, this time using the
                            // table entries at 192 (offset) and 196 (target). Register 5 is
                            // reloaded from the slot at offset 4, and register 7 still holds the
                            // structure pointer.
                            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(18) + 1648)))));
                            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(17)))));
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)ctx->GetU32(7)))));
                            ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, ((ulong)(ctx->GetU32(2) + 192))))));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ulong)(ctx->GetU32(2) + 196)))));
                            {
                                var targetAddr1_2158455972 = ctx->GetU32(3);
                                ctx->SetU64(31, (ctx->GetU64(0) + 2569808UL));
                                ctx->SetS32(4, ((int)(ctx->GetS32(7) + ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(targetAddr1_2158455972, ctx, ram);
                            }
                        }
                    }
                }
            }
            // All paths meet here. The epilogue restores vectors 16 to 22 and the return address
            // from the offsets used in the prologue, releases the 160 bytes and returns through
            // RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 144))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 128))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 112))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 96))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 80))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 64))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((ulong)(ctx->GetU32(29) + 48))));
            // LD: Load Doubleword                    
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ulong)(ctx->GetU32(29) + 32))));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 160)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
