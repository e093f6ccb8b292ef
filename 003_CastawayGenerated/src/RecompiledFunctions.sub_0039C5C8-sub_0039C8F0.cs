/*
 * Four routines follow one pattern. Each reads one or two words from the end of a word array whose
 * count and pointer sit at 5439488 - 26280. It passes them through sub_003A8808 and a second
 * helper, then returns an object in register 2 that carries the result. The object is popped from
 * a linked list whose head lies just below 4849664, and is also appended to a bounded pointer
 * array, with a flag bit recording whether it fit; when the list is empty, an object comes from
 * sub_003AD6B8 and is set up by sub_003ACB48. Each routine keeps the registers it overwrites in a
 * 48-byte frame and gives the restored return address to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

#pragma warning disable CS9074

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// When register 5 is positive, returns an object whose offset-12 word holds the float that
        /// sub_0035D7F0 gives for the sub_003A8808 value of the array's last element; otherwise it
        /// returns the word at 5439488 - 21524.
        /// </summary>
        public static unsafe void sub_0039C5C8(CpuContext* ctx, byte* ram)
        {
            // 3786184 is this method's own entry address, 0x39C5C8, in decimal; if CheckEntry
            // returns true the method leaves before any register or stack change.
            if (RuntimeDispatcher.CheckEntry(3786184, ctx, ram))
            {
                return;
            }
            // Register 29 acts as stack pointer: the frame keeps register 31 (return address) at
            // offset 0, 128-bit register 16 at 16 and FPU register 20 at 32, all overwritten below
            // and reloaded at l_L1.
            ctx->SetS32(29,ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + (uint)0, ctx->GetU64(31));
            // Only a strictly positive register 5 goes on; zero or negative takes the early
            // return.
            var bc_0 = ((long)ctx->GetS64(5)) > (long)0UL;
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + (uint)32, ctx->GetFpuBits(20));
            if (!bc_0)
            {
                ctx->SetS32(3,(int)5439488);
                var delay_1 = 1; // delay slot
                // This load runs before the jump, as in a branch delay slot, so register 2 already
                // holds the return value; 4294945772u wraps modulo 2^32 and so acts as subtracting
                // 21524 from 5439488.
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294945772u));
                if (delay_1 != 0) { goto l_L1; }
            }
            ctx->SetS32(2,(int)5439488);
            // Register 3 gets the element count stored at 5439488 - 26280 (the offset wraps the
            // same way), and register 4 the array pointer kept 8 bytes after it.
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4294941016u));
            ctx->SetS32(2,ctx->GetS32(2) + -26280);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)8));
            // Last-element address: with count 3 and array at P, count << 2 plus P is P + 12, and
            // the read at +4294967292u wraps to P + 8, which is index 2.
            ctx->SetS32(3,(int)((uint)ctx->GetS32(3) << 2));
            ctx->SetS32(3,(int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(4)));
            // Register 31 is set to the address after the call (entry + 64) before each helper
            // call, the value a MIPS jal would leave for the callee and dispatcher.
            ctx->SetU64(31,3786248);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294967292u));
            sub_003A8808(ctx, ram);
            ctx->SetU64(31,3786256);
            // sub_003A8808 returns its float in FPU register 0; it is handed on to sub_0035D7F0 as
            // the first float argument in FPU register 12.
            ctx->SetFpuBits(12,ctx->GetFpuBits(0));
            sub_0035D7F0(ctx, ram);
            ctx->SetS32(7,(int)4849664);
            // Register 16 loads the list head at 4849664 - 2528; a zero head sends control to the
            // fallback that builds a new object.
            ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 4294964768u));
            var bc_2 = ((ulong)ctx->GetS64(16)) == ((ulong)ctx->GetS64(0));
            // FPU 20 carries the sub_0035D7F0 result through the list work, which is why it was
            // saved in the frame.
            ctx->SetFpuBits(20,ctx->GetFpuBits(0));
            if (!bc_2)
            {
                // Pop: offset 0 of the object holds flags and offset 12 its next link, which
                // becomes the new head. Register 5 gets a descriptor at 4849664 - 8332 with a
                // limit at 0, a used count at 4 and an array pointer at 8.
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0));
                ctx->SetS32(3,(int)4849664);
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12));
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294958964u));
                // Register 6 is the flags with bit value 4 set; the head is replaced before the
                // flags are written.
                ctx->SetU64(6,((ulong)ctx->GetS64(2)) | ((ulong)4UL));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(7) + 4294964768u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0, ctx->GetU32(6));
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)0));
                // Register 2 becomes 1 when the count is below the limit (signed compare), else 0;
                // 0 means the array is full.
                ctx->SetU64(2,((((long)ctx->GetS64(4)) < (long)((long)ctx->GetS64(2))) ? 1UL : 0UL));
                if (((ulong)ctx->GetS64(2)) == ((ulong)ctx->GetS64(0)))
                {
                        // Full array: -5 has every bit but value 4 set, so the AND clears the flag
                        // just set; flags 5 become 5 | 4 = 5, then 5 & -5 = 1. The store runs
                        // before the jump, and the object is not added to the array.
                        ctx->SetS32(2,-5);
                        ctx->SetU64(2,((ulong)ctx->GetS64(6)) & ((ulong)ctx->GetS64(2)));
                        var delay_3 = 1; // delay slot
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0, ctx->GetU32(2));
                        if (delay_3 != 0) { goto l_L0; }
                }
                else
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)8));
                // Room left: the object pointer goes into slot "count" and the count rises by one;
                // with count 3 and array P it lands at P + 12 and the count becomes 4.
                ctx->SetS32(3,(int)((uint)ctx->GetU32(4) << 2));
                ctx->SetS32(4,(int)((uint)ctx->GetS32(4) + (uint)1));
                ctx->SetS32(3,(int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4, ctx->GetU32(4));
// Both paths overwrite the offset-12 link with the FPU 20 bits, so the word that chained the list
// now holds the result.
l_L0:
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
                var delay_4 = 1; // delay slot
                // Adding register 0, which MIPS keeps at zero, is a move: register 2 returns the
                // object pointer before the jump to the exit.
                ctx->SetU64(2,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
                if (delay_4 != 0) { goto l_L1; }
            }
            // Empty list: sub_003AD6B8 is called with the word at 5439488 - 26344 and 16, and its
            // register-2 result becomes the object in register 16.
            ctx->SetS32(2,(int)5439488);
            ctx->SetS32(5,16);
            ctx->SetU64(31,3786384);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16,((ulong)ctx->GetS64(2)) + ((ulong)ctx->GetS64(0)));
            // sub_003ACB48 gets the object and 6; then the result and the constant 5242880 - 29800
            // go to offsets 12 and 8. This path neither touches the list head nor the array.
            ctx->SetS32(5,6);
            ctx->SetU64(31,3786400);
            ctx->SetU64(4,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3,(int)5242880);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
            ctx->SetS32(3,ctx->GetS32(3) + -29800);
            ctx->SetU64(2,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)8, ctx->GetU32(3));
// Single exit: reloads registers 16, 31 and FPU 20, releases the 48 bytes and passes the return
// address to OnReturn; register 2 stays as the path that got here set it.
l_L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + (uint)0));
            ctx->SetFpuBits(20,Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)32));
            ctx->SetS32(29,ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same steps as sub_0039C5C8 except that the second helper is sub_0035D600; its
        /// return-address constants are 256 higher, matching the entry difference.
        /// </summary>
        public static unsafe void sub_0039C6C8(CpuContext* ctx, byte* ram)
        {
            // Entry address 0x39C6C8 in decimal.
            if (RuntimeDispatcher.CheckEntry(3786440, ctx, ram))
            {
                return;
            }
            ctx->SetS32(29,ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + (uint)0, ctx->GetU64(31));
            // As before, zero or negative register 5 returns the word at 5439488 - 21524.
            var bc_0 = ((long)ctx->GetS64(5)) > (long)0UL;
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + (uint)32, ctx->GetFpuBits(20));
            if (!bc_0)
            {
                ctx->SetS32(3,(int)5439488);
                var delay_1 = 1; // delay slot
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294945772u));
                if (delay_1 != 0) { goto l_L1; }
            }
            ctx->SetS32(2,(int)5439488);
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4294941016u));
            ctx->SetS32(2,ctx->GetS32(2) + -26280);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)8));
            ctx->SetS32(3,(int)((uint)ctx->GetS32(3) << 2));
            ctx->SetS32(3,(int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(4)));
            ctx->SetU64(31,3786504);
            // Fetches the array's last element the same way and passes it to sub_003A8808.
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294967292u));
            sub_003A8808(ctx, ram);
            ctx->SetU64(31,3786512);
            ctx->SetFpuBits(12,ctx->GetFpuBits(0));
            sub_0035D600(ctx, ram);
            ctx->SetS32(7,(int)4849664);
            // Uses the same head at 4849664 - 2528 as sub_0039C5C8, so both methods draw objects
            // from one list.
            ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 4294964768u));
            var bc_2 = ((ulong)ctx->GetS64(16)) == ((ulong)ctx->GetS64(0));
            ctx->SetFpuBits(20,ctx->GetFpuBits(0));
            if (!bc_2)
            {
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0));
                ctx->SetS32(3,(int)4849664);
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12));
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294958964u));
                ctx->SetU64(6,((ulong)ctx->GetS64(2)) | ((ulong)4UL));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(7) + 4294964768u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0, ctx->GetU32(6));
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)0));
                ctx->SetU64(2,((((long)ctx->GetS64(4)) < (long)((long)ctx->GetS64(2))) ? 1UL : 0UL));
                // A full array again clears flag value 4 and skips the append.
                if (((ulong)ctx->GetS64(2)) == ((ulong)ctx->GetS64(0)))
                {
                        ctx->SetS32(2,-5);
                        ctx->SetU64(2,((ulong)ctx->GetS64(6)) & ((ulong)ctx->GetS64(2)));
                        var delay_3 = 1; // delay slot
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0, ctx->GetU32(2));
                        if (delay_3 != 0) { goto l_L0; }
                }
                else
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)8));
                ctx->SetS32(3,(int)((uint)ctx->GetU32(4) << 2));
                ctx->SetS32(4,(int)((uint)ctx->GetS32(4) + (uint)1));
                ctx->SetS32(3,(int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4, ctx->GetU32(4));
l_L0:
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
                var delay_4 = 1; // delay slot
                ctx->SetU64(2,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
                if (delay_4 != 0) { goto l_L1; }
            }
            // Fallback is identical: type 6 for sub_003ACB48 and 5242880 - 29800 at offset 8.
            ctx->SetS32(2,(int)5439488);
            ctx->SetS32(5,16);
            ctx->SetU64(31,3786640);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16,((ulong)ctx->GetS64(2)) + ((ulong)ctx->GetS64(0)));
            ctx->SetS32(5,6);
            ctx->SetU64(31,3786656);
            ctx->SetU64(4,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3,(int)5242880);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
            ctx->SetS32(3,ctx->GetS32(3) + -29800);
            ctx->SetU64(2,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)8, ctx->GetU32(3));
l_L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + (uint)0));
            ctx->SetFpuBits(20,Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)32));
            ctx->SetS32(29,ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Needs register 5 of at least 2; the last two array elements each go through
        /// sub_003A8808, and the two floats are passed to sub_0035DAE0, whose result is stored in
        /// the returned object.
        /// </summary>
        public static unsafe void sub_0039C7C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3786696, ctx, ram))
            {
                return;
            }
            ctx->SetS32(29,ctx->GetS32(29) + -48);
            // Register 5 becomes 1 when it was below 2 (signed), so 1, 0 or negatives take the
            // early return.
            ctx->SetU64(5,((((long)ctx->GetS64(5)) < (long)2UL) ? 1UL : 0UL));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + (uint)0, ctx->GetU64(31));
            var bc_0 = ((ulong)ctx->GetS64(5)) == ((ulong)ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + (uint)32, ctx->GetFpuBits(20));
            if (!bc_0)
            {
                ctx->SetS32(3,(int)5439488);
                var delay_1 = 1; // delay slot
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294945772u));
                if (delay_1 != 0) { goto l_L1; }
            }
            ctx->SetS32(2,(int)5439488);
            ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4294941016u));
            ctx->SetS32(2,ctx->GetS32(2) + -26280);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)8));
            // With count 3 and array P: register 3 = 2 * 4 + P = P + 8 and register 5 = P + 12, so
            // the reads at -4 fetch P + 4 (index 1) into register 16 and P + 8 (index 2) into
            // register 4.
            ctx->SetS32(3,ctx->GetS32(5) + -1);
            ctx->SetS32(5,(int)((uint)ctx->GetS32(5) << 2));
            ctx->SetS32(3,(int)((uint)ctx->GetS32(3) << 2));
            ctx->SetS32(3,(int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(4)));
            ctx->SetS32(5,(int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(4)));
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 4294967292u));
            ctx->SetU64(31,3786780);
            ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294967292u));
            // Register 16 keeps the second-to-last element across this call because it is saved in
            // the frame; FPU 20 then keeps the first result across the second call.
            sub_003A8808(ctx, ram);
            ctx->SetFpuBits(20,ctx->GetFpuBits(0));
            ctx->SetU64(31,3786792);
            ctx->SetU64(4,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
            sub_003A8808(ctx, ram);
            // Argument order: FPU 12 gets the last element's value, FPU 13 the second-to-last's.
            ctx->SetFpuBits(12,ctx->GetFpuBits(20));
            ctx->SetU64(31,3786804);
            ctx->SetFpuBits(13,ctx->GetFpuBits(0));
            sub_0035DAE0(ctx, ram);
            ctx->SetS32(7,(int)4849664);
            ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 4294964768u));
            var bc_2 = ((ulong)ctx->GetS64(16)) == ((ulong)ctx->GetS64(0));
            // FPU 20 is reused for the sub_0035DAE0 result, which both the list and fallback paths
            // write at offset 12.
            ctx->SetFpuBits(20,ctx->GetFpuBits(0));
            if (!bc_2)
            {
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0));
                ctx->SetS32(3,(int)4849664);
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12));
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294958964u));
                ctx->SetU64(6,((ulong)ctx->GetS64(2)) | ((ulong)4UL));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(7) + 4294964768u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0, ctx->GetU32(6));
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)0));
                ctx->SetU64(2,((((long)ctx->GetS64(4)) < (long)((long)ctx->GetS64(2))) ? 1UL : 0UL));
                // Same pop, flag rule and shared array as the two methods above.
                if (((ulong)ctx->GetS64(2)) == ((ulong)ctx->GetS64(0)))
                {
                        ctx->SetS32(2,-5);
                        ctx->SetU64(2,((ulong)ctx->GetS64(6)) & ((ulong)ctx->GetS64(2)));
                        var delay_3 = 1; // delay slot
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0, ctx->GetU32(2));
                        if (delay_3 != 0) { goto l_L0; }
                }
                else
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)8));
                ctx->SetS32(3,(int)((uint)ctx->GetU32(4) << 2));
                ctx->SetS32(4,(int)((uint)ctx->GetS32(4) + (uint)1));
                ctx->SetS32(3,(int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4, ctx->GetU32(4));
l_L0:
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
                var delay_4 = 1; // delay slot
                ctx->SetU64(2,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
                if (delay_4 != 0) { goto l_L1; }
            }
            // Fallback uses type 6 and 5242880 - 29800 as well.
            ctx->SetS32(2,(int)5439488);
            ctx->SetS32(5,16);
            ctx->SetU64(31,3786932);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16,((ulong)ctx->GetS64(2)) + ((ulong)ctx->GetS64(0)));
            ctx->SetS32(5,6);
            ctx->SetU64(31,3786948);
            ctx->SetU64(4,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3,(int)5242880);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetFpuBits(20));
            ctx->SetS32(3,ctx->GetS32(3) + -29800);
            ctx->SetU64(2,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)8, ctx->GetU32(3));
l_L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + (uint)0));
            ctx->SetFpuBits(20,Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + (uint)32));
            ctx->SetS32(29,ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Turns the sub_003A8808 value of the last element into an integer and stores it at offset
        /// 12 of an object from a separate list; registers 16 and 17 are saved, FPU 20 is not
        /// touched.
        /// </summary>
        public static unsafe void sub_0039C8F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3786992, ctx, ram))
            {
                return;
            }
            // Frame: register 31 at 0, register 17 at 16, register 16 at 32.
            ctx->SetS32(29,ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + (uint)16, ctx->GetVec(17));
            var bc_0 = ((long)ctx->GetS64(5)) > (long)0UL;
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + (uint)0, ctx->GetU64(31));
            if (!bc_0)
            {
                ctx->SetS32(3,(int)5439488);
                var delay_1 = 1; // delay slot
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294945772u));
                if (delay_1 != 0) { goto l_L2; }
            }
            ctx->SetS32(2,(int)5439488);
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4294941016u));
            ctx->SetS32(2,ctx->GetS32(2) + -26280);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + (uint)8));
            ctx->SetS32(3,(int)((uint)ctx->GetS32(3) << 2));
            ctx->SetS32(3,(int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(4)));
            ctx->SetU64(31,3787056);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294967292u));
            sub_003A8808(ctx, ram);
            // The result moves to FPU 1, and FPU 0 takes the bits of register 0, giving 0.0f for
            // the comparison.
            ctx->SetFpuBits(1,ctx->GetFpuBits(0));
            ctx->SetFpuBits(0,ctx->GetU32(0));
            // Cop1Condition is true only when 0 < result; zero and negative results take the
            // subtract path.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0],ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                // Positive case: the constant's bits are loaded via register 1 and added; the add
                // is in the delay slot, so it runs before the jump.
                ctx->SetS32(1,1056964608);
                ctx->SetFpuBits(0,ctx->GetU32(1));
                var delay_2 = 1; // delay slot
                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                if (delay_2 != 0) { goto l_L0; }
            }
            // Non-positive case subtracts the same constant, whose sign bit is clear, so both
            // cases move the value away from zero before conversion.
            ctx->SetS32(1,1056964608);
            ctx->SetFpuBits(0,ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
// Ps2Float.CvtWS makes the integer, and its bits go to register 17, which survives the list work
// and is the value stored at offset 12.
l_L0:
            ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
            ctx->SetS32(17,(int)ctx->GetFpuBits(1));
            ctx->SetS32(7,(int)4849664);
            // This head lives at 4849664 - 2524, four bytes above the one the other methods use,
            // so it is a different list; register 3 is set before the branch because the pop uses
            // it as the descriptor base.
            ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 4294964772u));
            var bc_2 = ((ulong)ctx->GetS64(16)) == ((ulong)ctx->GetS64(0));
            ctx->SetS32(3,(int)4849664);
            if (!bc_2)
            {
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0));
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12));
                // The descriptor at 4849664 - 8332 is the same one the other methods append to, so
                // all four share one bounded array.
                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4294958964u));
                ctx->SetU64(6,((ulong)ctx->GetS64(2)) | ((ulong)4UL));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(7) + 4294964772u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0, ctx->GetU32(6));
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)0));
                ctx->SetU64(2,((((long)ctx->GetS64(4)) < (long)((long)ctx->GetS64(2))) ? 1UL : 0UL));
                // A full array clears flag value 4 and skips the append, as above.
                if (((ulong)ctx->GetS64(2)) == ((ulong)ctx->GetS64(0)))
                {
                        ctx->SetS32(2,-5);
                        ctx->SetU64(2,((ulong)ctx->GetS64(6)) & ((ulong)ctx->GetS64(2)));
                        var delay_3 = 1; // delay slot
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)0, ctx->GetU32(2));
                        if (delay_3 != 0) { goto l_L1; }
                }
                else
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + (uint)8));
                ctx->SetS32(3,(int)((uint)ctx->GetU32(4) << 2));
                ctx->SetS32(4,(int)((uint)ctx->GetS32(4) + (uint)1));
                ctx->SetS32(3,(int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + (uint)0, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + (uint)4, ctx->GetU32(4));
// Offset 12 receives the integer in register 17 rather than float bits.
l_L1:
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetU32(17));
                var delay_4 = 1; // delay slot
                ctx->SetU64(2,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
                if (delay_4 != 0) { goto l_L2; }
            }
            // Fallback passes 7 to sub_003ACB48 and stores 5242880 - 27280 at offset 8, unlike the
            // 6 and 5242880 - 29800 of the other methods.
            ctx->SetS32(2,(int)5439488);
            ctx->SetS32(5,16);
            ctx->SetU64(31,3787236);
            ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16,((ulong)ctx->GetS64(2)) + ((ulong)ctx->GetS64(0)));
            ctx->SetS32(5,7);
            ctx->SetU64(31,3787252);
            ctx->SetU64(4,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3,(int)5242880);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)12, ctx->GetU32(17));
            ctx->SetS32(3,ctx->GetS32(3) + -27280);
            ctx->SetU64(2,((ulong)ctx->GetS64(16)) + ((ulong)ctx->GetS64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + (uint)8, ctx->GetU32(3));
// Reloads registers 16, 17 and 31, releases the frame and returns through the dispatcher with
// register 2 as set.
l_L2:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + (uint)16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + (uint)0));
            ctx->SetS32(29,ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
