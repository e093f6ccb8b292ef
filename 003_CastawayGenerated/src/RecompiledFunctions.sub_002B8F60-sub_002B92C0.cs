/*
 * Implements a group of MIPS routines over an emulated CPU context and guest RAM. Each routine
 * first calls RuntimeDispatcher.CheckEntry with its own address and returns at once if that
 * reports true. It then works on registers through ctx and on memory through Ps2Memory, and hands
 * control back with OnReturn on RA. Routines that call others reserve a frame below SP, spill
 * callee-saved registers and RA there, set RA to the address just past each direct call, and
 * reload everything before releasing the frame. They share no C# state and communicate only
 * through registers, guest RAM and fields at fixed offsets of the objects passed in A0; two entry
 * points adjust SP and fall into a neighbour, and three end in an indirect call chosen through a
 * record in A0.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object in A0 and a value in A1 and gets a buffer from sub_00344028 with A0 =
        /// 32. It clears the buffer's first byte and returns the buffer in V0 after passing it to
        /// sub_0047CA6C. In between, when sub_0047C808 returns zero, it sets the word at offset 208
        /// of the A0 object to 1 and calls sub_0047C954 on the buffer.
        /// </summary>
        public static unsafe void sub_002B8F60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2854752, ctx, ram)) return;
            // Reserves a 64-byte frame with RA at SP+0, S2 at +16, S1 at +32 and S0 at +48; the
            // restore sequence at the end reads the same offsets, so they must change together.
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + -64);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16), ctx->GetVec(REG_S2));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 48), ctx->GetVec(REG_S0));
            // A0 and A1 are copied into callee-saved S2 and S0 because argument registers are not
            // preserved across the calls below.
            ctx->SetU64(REG_S2, (ulong)(ctx->GetU64(REG_A0) + ctx->GetU64(REG_ZERO)));
            ctx->SetS32(REG_A0, 32);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 32), ctx->GetVec(REG_S1));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(REG_SP), ctx->GetU64(REG_RA));
            // RA gets the address just past this call, 2854752 + 36, which is what a MIPS jal
            // would have stored.
            ctx->SetU64(REG_RA, (ulong)(2854788));
            ctx->SetU64(REG_S0, (ulong)(ctx->GetU64(REG_A1) + ctx->GetU64(REG_ZERO)));
            sub_00344028(ctx, ram);
            // The result of sub_00344028 is kept in S1 for the rest of the routine and becomes its
            // return value.
            ctx->SetU64(REG_S1, (ulong)(ctx->GetU64(REG_V0) + ctx->GetU64(REG_ZERO)));
            // A0 is built in two steps, 5046272 and then minus 28384, giving 5017888 as the first
            // argument to sub_0047C808; A1 is the value that arrived in A1.
            ctx->SetS32(REG_A0, 5046272);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(REG_S1)), (byte)(ctx->GetU32(REG_ZERO)));
            ctx->SetS32(REG_A0, ctx->GetS32(REG_A0) + -28384);
            ctx->SetU64(REG_RA, (ulong)(2854812));
            ctx->SetU64(REG_A1, (ulong)(ctx->GetU64(REG_S0) + ctx->GetU64(REG_ZERO)));
            sub_0047C808(ctx, ram);
            // The test on sub_0047C808's result is taken before V0 is overwritten with 1; swapping
            // these two lines would always see a nonzero V0 and skip the branch.
            bool b = !((bool)(ctx->GetU64(REG_V0) == ctx->GetU64(REG_ZERO)));
            ctx->SetS32(REG_V0, 1);
            // Runs only when sub_0047C808 returned zero; the 1 placed in V0 above is the value
            // stored at offset 208 of the saved A0 object.
            if (!b)
            {
            // A1 becomes 5046272 - 27072 = 5019200 and is passed together with the buffer in A0.
            ctx->SetS32(REG_A1, 5046272);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(REG_S2) + 208), (uint)(ctx->GetU32(REG_V0)));
            ctx->SetS32(REG_A1, ctx->GetS32(REG_A1) + -27072);
            ctx->SetU64(REG_RA, (ulong)(2854840));
            ctx->SetU64(REG_A0, (ulong)(ctx->GetU64(REG_S1) + ctx->GetU64(REG_ZERO)));
            sub_0047C954(ctx, ram);
            }
            // sub_0047CA6C is called on the buffer on both paths.
            ctx->SetU64(REG_RA, (ulong)(2854848));
            ctx->SetU64(REG_A0, (ulong)(ctx->GetU64(REG_S1) + ctx->GetU64(REG_ZERO)));
            sub_0047CA6C(ctx, ram);
            // The buffer address is returned in V0, and sub_0047CA6C's own result is discarded.
            ctx->SetU64(REG_V0, (ulong)(ctx->GetU64(REG_S1) + ctx->GetU64(REG_ZERO)));
            ctx->SetVec(REG_S0, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 48)));
            ctx->SetVec(REG_S1, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 32)));
            ctx->SetVec(REG_S2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16)));
            ctx->SetU64(REG_RA, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(REG_SP)))));
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        /// <summary>
        /// Sets the word at offset 220 of the object in A0 to 1; sub_002B8FF0 clears the same word
        /// back to 0.
        /// </summary>
        public static unsafe void sub_002B8FE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2854880, ctx, ram)) return;
            ctx->SetS32(REG_V0, 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(REG_A0) + 220), (uint)(ctx->GetU32(REG_V0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        public static unsafe void sub_002B8FF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2854896, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(REG_A0) + 220), (uint)(ctx->GetU32(REG_ZERO)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        /// <summary>
        /// Searches 18 slots of 80 bytes, the first tested word being at A0 + 236, for a word equal
        /// to zero. It returns A0 + 232 + 80 * index of the first such slot in V0, or 0 when all 18
        /// words are nonzero.
        /// </summary>
        public static unsafe void sub_002B9000(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2854912, ctx, ram)) return;
            // A3 is the found flag and A2 the slot index, both starting at 0; A1 walks the tested
            // words.
            ctx->SetU64(REG_A3, (ulong)(ctx->GetU64(REG_ZERO) + ctx->GetU64(REG_ZERO)));
            ctx->SetU64(REG_A2, (ulong)(ctx->GetU64(REG_ZERO) + ctx->GetU64(REG_ZERO)));
            ctx->SetS32(REG_A1, ctx->GetS32(REG_A0) + 236);
            ctx->SetS32(REG_V0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_A1)))));
            while (true)
            {
                // A nonzero word moves on to the next slot; a zero word sets the flag and leaves
                // A2 at that slot's index.
                if (!(bool)(ctx->GetU64(REG_V0) == ctx->GetU64(REG_ZERO)))
                {
                ctx->SetS32(REG_A1, ctx->GetS32(REG_A1) + 80);
                ctx->SetS32(REG_A2, ctx->GetS32(REG_A2) + 1);
                }
                else
                {
                ctx->SetS32(REG_A3, 1);
                }
                // The loop continues only while A2 < 18 and A3 is still 0, so slots 0 to 17 are
                // checked and the next word is read only when another slot remains.
                ctx->SetU64(REG_V0, (ulong)(((bool)(ctx->GetS64(REG_A2) < 18) ? 1 : 0)));
                ctx->SetU64(REG_V1, (ulong)((ulong)(ctx->GetU64(REG_A3) ^ 1)));
                ctx->SetU64(REG_V0, (ulong)((ulong)(ctx->GetU64(REG_V0) & ctx->GetU64(REG_V1))));
                if ((bool)(ctx->GetU64(REG_V0) == ctx->GetU64(REG_ZERO))) break;
                ctx->SetS32(REG_V0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_A1)))));
            }
            bool b = (bool)(ctx->GetU64(REG_A3) == ctx->GetU64(REG_ZERO));
            // V0 = 80 is the slot size used in the multiply when a slot was found.
            ctx->SetS32(REG_V0, 80);
            if (!b)
            {
            {
                // LO and HI receive the low and high 32 bits of the product, as a MIPS mult would;
                // only the low half goes on into V0.
                long product = ctx->GetS32(REG_A2) * (long)ctx->GetS32(REG_V0);
                ctx->LO = ((ulong)(int)product);
                ctx->HI = ((ulong)(int)(product >> 32));
                ctx->SetS32(REG_V0, (int)(product));
            }
            // Example: a zero word in slot 2, at A0 + 396, gives 2 * 80 + 232 = 392, so V0 = A0 +
            // 392, four bytes before the tested word.
            ctx->SetS32(REG_V0, ctx->GetS32(REG_V0) + 232);
            ctx->SetS32(REG_V0, ctx->GetS32(REG_A0) + ctx->GetS32(REG_V0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
            return;
            }
            // No slot had a zero word, so 0 is returned.
            ctx->SetU64(REG_V0, (ulong)(ctx->GetU64(REG_ZERO) + ctx->GetU64(REG_ZERO)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        /// <summary>
        /// Does nothing beyond the entry check and the return to RA; registers and memory are left
        /// unchanged.
        /// </summary>
        public static unsafe void sub_002B9058(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2855000, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        /// <summary>
        /// Looks for an element whose word at offset 48 equals A1. It reads a base object pointer
        /// from the global word at 5308416 + 20132 and tries as many indexes as the word at offset
        /// 1312 minus the word at offset 1308 of that object. Each element is fetched with
        /// sub_001DCB40(base, index, 1); the first match is returned in V0, and 0 is returned when
        /// none matches or the count is not positive.
        /// </summary>
        public static unsafe void sub_002B9060(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2855008, ctx, ram)) return;
            // The 80-byte frame holds RA at SP+0, S3 at +16, S2 at +32, S1 at +48 and S0 at +64.
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + -80);
            ctx->SetS32(REG_V0, 5308416);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 32), ctx->GetVec(REG_S2));
            ctx->SetS32(REG_S2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_V0) + 20132))));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 64), ctx->GetVec(REG_S0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 48), ctx->GetVec(REG_S1));
            ctx->SetS32(REG_V1, ctx->GetS32(REG_S2) + 540);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16), ctx->GetVec(REG_S3));
            ctx->SetU64(REG_S0, (ulong)(ctx->GetU64(REG_ZERO) + ctx->GetU64(REG_ZERO)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(REG_SP), ctx->GetU64(REG_RA));
            ctx->SetS32(REG_A0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_V1) + 768))));
            ctx->SetS32(REG_V0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_V1) + 772))));
            // Example: words 10 at offset 1308 and 13 at offset 1312 give S1 = 3, so indexes 0, 1
            // and 2 are tried; S1 <= 0 skips the loop and returns 0.
            ctx->SetS32(REG_S1, ctx->GetS32(REG_V0) - ctx->GetS32(REG_A0));
            bool b = ctx->GetS64(REG_S1) <= 0;
            // The key from A1 goes to S3 and the index S0 starts at 0; both are callee-saved, so
            // they survive sub_001DCB40.
            ctx->SetU64(REG_S3, (ulong)(ctx->GetU64(REG_A1) + ctx->GetU64(REG_ZERO)));
            bool found = false;
            if (!b)
            {
            ctx->SetU64(REG_A0, (ulong)(ctx->GetU64(REG_S2) + ctx->GetU64(REG_ZERO)));
            while (true)
            {
                ctx->SetU64(REG_A1, (ulong)(ctx->GetU64(REG_S0) + ctx->GetU64(REG_ZERO)));
                ctx->SetU64(REG_RA, (ulong)(2855084));
                ctx->SetS32(REG_A2, 1);
                sub_001DCB40(ctx, ram);
                ctx->SetU64(REG_V1, (ulong)(ctx->GetU64(REG_V0) + ctx->GetU64(REG_ZERO)));
                ctx->SetS32(REG_V0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_V1) + 48))));
                bool c = !((bool)(ctx->GetU64(REG_V0) == ctx->GetU64(REG_S3)));
                // The index advances before the match test is acted on, so it moves once for every
                // element fetched.
                ctx->SetS32(REG_S0, ctx->GetS32(REG_S0) + 1);
                if (!c)
                {
                // On a match, the element pointer from sub_001DCB40 is returned.
                ctx->SetU64(REG_V0, (ulong)(ctx->GetU64(REG_V1) + ctx->GetU64(REG_ZERO)));
                found = true;
                break;
                }
                ctx->SetU64(REG_V0, (ulong)(((bool)(ctx->GetS64(REG_S0) < ctx->GetS64(REG_S1)) ? 1 : 0)));
                b = !((bool)(ctx->GetU64(REG_V0) == ctx->GetU64(REG_ZERO)));
                // A0 is reloaded with the base object for the next call, since argument registers
                // are not preserved across sub_001DCB40.
                ctx->SetU64(REG_A0, (ulong)(ctx->GetU64(REG_S2) + ctx->GetU64(REG_ZERO)));
                if (!(b)) break;
            }
            }
            if (!found)
            {
            ctx->SetU64(REG_V0, (ulong)(ctx->GetU64(REG_ZERO) + ctx->GetU64(REG_ZERO)));
            }
            ctx->SetVec(REG_S0, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 64)));
            ctx->SetVec(REG_S1, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 48)));
            ctx->SetVec(REG_S2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 32)));
            ctx->SetVec(REG_S3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16)));
            ctx->SetU64(REG_RA, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(REG_SP)))));
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        /// <summary>
        /// Adds 80 to SP and then continues into sub_002B90F8 with all other registers unchanged;
        /// any result comes from that routine.
        /// </summary>
        public static unsafe void sub_002B90F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2855152, ctx, ram)) return;
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + 80);
            sub_002B90F8(ctx, ram);
        }
        /// <summary>
        /// Resets fields of the object in A0: it clears the word at 1672, moves the word at 1676 to
        /// 1680 and clears 1676. It then calls sub_00296848 with that object still in A0. Next it
        /// runs sub_0027CA40, sub_0027CD58 and sub_0027CA60 on the 32 bytes below the saved RA,
        /// calling sub_002BBB10 in between on a word read from the global at 5308416 + 19460.
        /// </summary>
        public static unsafe void sub_002B90F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2855160, ctx, ram)) return;
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + -48);
            ctx->SetU64(REG_V0, (ulong)(ctx->GetU64(REG_A0) + ctx->GetU64(REG_ZERO)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 32), ctx->GetU64(REG_RA));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(REG_V0) + 1672), (uint)(ctx->GetU32(REG_ZERO)));
            // The old value at offset 1676 is read before that word is cleared; reordering these
            // three steps would lose it.
            ctx->SetS32(REG_V1, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_V0) + 1676))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(REG_V0) + 1676), (uint)(ctx->GetU32(REG_ZERO)));
            ctx->SetU64(REG_RA, (ulong)(2855192));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(REG_V0) + 1680), (uint)(ctx->GetU32(REG_V1)));
            sub_00296848(ctx, ram);
            ctx->SetU64(REG_RA, (ulong)(2855200));
            // A0 = SP passes the address of the frame's local block, and the same address goes to
            // all three sub_0027C* calls, so the block must stay in place between them.
            ctx->SetU64(REG_A0, (ulong)(ctx->GetU64(REG_SP) + ctx->GetU64(REG_ZERO)));
            sub_0027CA40(ctx, ram);
            ctx->SetS32(REG_A1, 5046272);
            ctx->SetU64(REG_A0, (ulong)(ctx->GetU64(REG_SP) + ctx->GetU64(REG_ZERO)));
            ctx->SetU64(REG_A2, (ulong)(ctx->GetU64(REG_ZERO) + ctx->GetU64(REG_ZERO)));
            ctx->SetU64(REG_RA, (ulong)(2855220));
            // A1 becomes 5046272 - 27064 = 5019208, and A2 is 0 for sub_0027CD58.
            ctx->SetS32(REG_A1, ctx->GetS32(REG_A1) + -27064);
            sub_0027CD58(ctx, ram);
            ctx->SetS32(REG_V0, 5308416);
            ctx->SetU64(REG_RA, (ulong)(2855232));
            ctx->SetS32(REG_A0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_V0) + 19460))));
            sub_002BBB10(ctx, ram);
            ctx->SetU64(REG_A0, (ulong)(ctx->GetU64(REG_SP) + ctx->GetU64(REG_ZERO)));
            ctx->SetU64(REG_RA, (ulong)(2855244));
            // The last call on the block passes A1 = 2.
            ctx->SetS32(REG_A1, 2);
            sub_0027CA60(ctx, ram);
            ctx->SetU64(REG_RA, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 32))));
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        /// <summary>
        /// Adds 16 to SP and continues into sub_002B9160 with the other registers unchanged.
        /// </summary>
        public static unsafe void sub_002B9158(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2855256, ctx, ram)) return;
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + 16);
            sub_002B9160(ctx, ram);
        }
        /// <summary>
        /// Stores 5046272 - 6752 = 5039520 into the word at offset 56 of the A0 object and calls
        /// sub_003448A8. It then passes sub_003BD250's result and the word at offset 12 of the
        /// object to sub_003BFF60. When bit 0 of A1 is set, it finally calls sub_003C0480 on the
        /// object.
        /// </summary>
        public static unsafe void sub_002B9160(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2855264, ctx, ram)) return;
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + -64);
            ctx->SetS32(REG_V0, 5046272);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16), ctx->GetVec(REG_S2));
            ctx->SetS32(REG_V0, ctx->GetS32(REG_V0) + -6752);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 48), ctx->GetVec(REG_S0));
            ctx->SetU64(REG_S2, (ulong)(ctx->GetU64(REG_A0) + ctx->GetU64(REG_ZERO)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 32), ctx->GetVec(REG_S1));
            ctx->SetU64(REG_S0, (ulong)(ctx->GetU64(REG_A1) + ctx->GetU64(REG_ZERO)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(REG_SP), ctx->GetU64(REG_RA));
            ctx->SetU64(REG_RA, (ulong)(2855308));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(REG_S2) + 56), (uint)(ctx->GetU32(REG_V0)));
            // A0 and A1 still hold the values this routine received when sub_003448A8 is called.
            sub_003448A8(ctx, ram);
            ctx->SetU64(REG_RA, (ulong)(2855316));
            // The word at offset 12 is read after sub_003448A8 returns, so it reflects any memory
            // that call wrote.
            ctx->SetS32(REG_S1, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_S2) + 12))));
            sub_003BD250(ctx, ram);
            ctx->SetU64(REG_A0, (ulong)(ctx->GetU64(REG_V0) + ctx->GetU64(REG_ZERO)));
            ctx->SetU64(REG_RA, (ulong)(2855328));
            ctx->SetU64(REG_A1, (ulong)(ctx->GetU64(REG_S1) + ctx->GetU64(REG_ZERO)));
            sub_003BFF60(ctx, ram);
            // Only bit 0 of the A1 value kept in S0 decides the last call: A1 = 3 runs
            // sub_003C0480, and A1 = 2 skips it.
            ctx->SetU64(REG_S0, (ulong)(ctx->GetU64(REG_S0) & 1));
            bool b = (bool)(ctx->GetU64(REG_S0) == ctx->GetU64(REG_ZERO));
            // S0 is restored before the branch because its value is not needed once b is computed;
            // the branch path reloads it after sub_003C0480 returns.
            ctx->SetVec(REG_S0, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 48)));
            if (!b)
            {
            ctx->SetU64(REG_RA, (ulong)(2855348));
            ctx->SetU64(REG_A0, (ulong)(ctx->GetU64(REG_S2) + ctx->GetU64(REG_ZERO)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(REG_S0, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 48)));
            }
            ctx->SetVec(REG_S1, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 32)));
            ctx->SetVec(REG_S2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16)));
            ctx->SetU64(REG_RA, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(REG_SP)))));
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        /// <summary>
        /// Calls a function chosen through the record in A0 and returns whatever that function
        /// leaves. The halfword at +2 is an index and the word at +8 a base pointer. With a
        /// negative index, the target is the word at +4 and the base is adjusted by the halfword at
        /// +0. Otherwise a table pointer is read from base + (halfword at +4), and the 8-byte entry
        /// at table + 8 * index - 8 supplies an adjustment halfword, added to the +0 halfword, and
        /// the target word. A1 reaches the target unchanged, while A2 is overwritten with the
        /// record address.
        /// </summary>
        public static unsafe void sub_002B91D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2855376, ctx, ram)) return;
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + -32);
            ctx->SetU64(REG_A2, (ulong)(ctx->GetU64(REG_A0) + ctx->GetU64(REG_ZERO)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16), ctx->GetU64(REG_RA));
            // Halfwords are sign-extended, so an index halfword of 0x8000 or above counts as
            // negative and selects the direct path.
            ctx->SetS32(REG_A3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_A2) + 2)))));
            bool b = ctx->GetS64(REG_A3) < 0;
            ctx->SetS32(REG_T0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_A2) + 8))));
            if (!b)
            {
            ctx->SetS32(REG_V0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_A2) + 4)))));
            ctx->SetS32(REG_V1, (int)((uint)(ctx->GetU32(REG_A3)) << 3));
            ctx->SetS32(REG_V0, ctx->GetS32(REG_T0) + ctx->GetS32(REG_V0));
            ctx->SetS32(REG_A0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_V0)))));
            ctx->SetS32(REG_V1, ctx->GetS32(REG_V1) + ctx->GetS32(REG_A0));
            // The left and right double loads at V1 - 1 and V1 - 8 fetch the bytes from V1 - 8 to
            // V1 - 1 without needing 8-byte alignment; for example, index 3 with the table at X
            // reads X + 16 to X + 23.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(REG_V1) - 1));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(REG_V1) + 0xfffffff8));
            // The entry is copied to the bottom of the frame so its halves can be read with
            // ordinary loads: the target word from SP + 4 here and the adjustment halfword from SP
            // below.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(REG_SP) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(REG_SP));
            ctx->SetS32(REG_V1, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 4))));
            }
            else
            {
            ctx->SetS32(REG_V1, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_A2) + 4))));
            }
            // The sign test is repeated because the two paths above have rejoined; both tests read
            // the same A3.
            bool b_1 = ctx->GetS64(REG_A3) < 0;
            ctx->SetS32(REG_A0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_A2))))));
            if (!b_1)
            {
            ctx->SetS32(REG_V0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_SP))))));
            ctx->SetS32(REG_V0, ctx->GetS32(REG_V0) + ctx->GetS32(REG_A0));
            }
            else
            {
            ctx->SetU64(REG_V0, (ulong)(ctx->GetU64(REG_A0) + ctx->GetU64(REG_ZERO)));
            }
            uint target = ctx->GetU32(REG_V1);
            ctx->SetU64(REG_RA, (ulong)(2855480));
            // Example: base B, a +0 halfword of 4 and an entry halfword of 8 give A0 = B + 12 for
            // the called function.
            ctx->SetS32(REG_A0, ctx->GetS32(REG_T0) + ctx->GetS32(REG_V0));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // RA is reloaded from SP + 16 because the indirect call may have replaced it; V0 is
            // left as the called function set it.
            ctx->SetU64(REG_RA, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16))));
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        /// <summary>
        /// Performs the same dispatch as sub_002B91D0, with the record in A3, the index in T0 and
        /// the base pointer in T1, so both A1 and A2 reach the target unchanged.
        /// </summary>
        public static unsafe void sub_002B9248(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2855496, ctx, ram)) return;
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + -32);
            ctx->SetU64(REG_A3, (ulong)(ctx->GetU64(REG_A0) + ctx->GetU64(REG_ZERO)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16), ctx->GetU64(REG_RA));
            ctx->SetS32(REG_T0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_A3) + 2)))));
            bool b = ctx->GetS64(REG_T0) < 0;
            ctx->SetS32(REG_T1, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_A3) + 8))));
            if (!b)
            {
            ctx->SetS32(REG_V0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_A3) + 4)))));
            ctx->SetS32(REG_V1, (int)((uint)(ctx->GetU32(REG_T0)) << 3));
            ctx->SetS32(REG_V0, ctx->GetS32(REG_T1) + ctx->GetS32(REG_V0));
            ctx->SetS32(REG_A0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_V0)))));
            ctx->SetS32(REG_V1, ctx->GetS32(REG_V1) + ctx->GetS32(REG_A0));
            // As in sub_002B91D0, the 8-byte entry read here lies at table + 8 * T0 - 8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(REG_V1) - 1));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(REG_V1) + 0xfffffff8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(REG_SP) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(REG_SP));
            ctx->SetS32(REG_V1, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 4))));
            }
            else
            {
            ctx->SetS32(REG_V1, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_A3) + 4))));
            }
            bool b_1 = ctx->GetS64(REG_T0) < 0;
            ctx->SetS32(REG_A0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_A3))))));
            if (!b_1)
            {
            ctx->SetS32(REG_V0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_SP))))));
            ctx->SetS32(REG_V0, ctx->GetS32(REG_V0) + ctx->GetS32(REG_A0));
            }
            else
            {
            ctx->SetU64(REG_V0, (ulong)(ctx->GetU64(REG_A0) + ctx->GetU64(REG_ZERO)));
            }
            uint target = ctx->GetU32(REG_V1);
            ctx->SetU64(REG_RA, (ulong)(2855600));
            ctx->SetS32(REG_A0, ctx->GetS32(REG_T1) + ctx->GetS32(REG_V0));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(REG_RA, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16))));
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
        /// <summary>
        /// Repeats the dispatch of sub_002B91D0 step for step, using the same registers, with A1
        /// passed through and A2 overwritten.
        /// </summary>
        public static unsafe void sub_002B92C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2855616, ctx, ram)) return;
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + -32);
            ctx->SetU64(REG_A2, (ulong)(ctx->GetU64(REG_A0) + ctx->GetU64(REG_ZERO)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16), ctx->GetU64(REG_RA));
            ctx->SetS32(REG_A3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_A2) + 2)))));
            bool b = ctx->GetS64(REG_A3) < 0;
            ctx->SetS32(REG_T0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_A2) + 8))));
            if (!b)
            {
            ctx->SetS32(REG_V0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_A2) + 4)))));
            ctx->SetS32(REG_V1, (int)((uint)(ctx->GetU32(REG_A3)) << 3));
            ctx->SetS32(REG_V0, ctx->GetS32(REG_T0) + ctx->GetS32(REG_V0));
            ctx->SetS32(REG_A0, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_V0)))));
            ctx->SetS32(REG_V1, ctx->GetS32(REG_V1) + ctx->GetS32(REG_A0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(REG_V1) - 1));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(REG_V1) + 0xfffffff8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(REG_SP) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(REG_SP));
            ctx->SetS32(REG_V1, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 4))));
            }
            else
            {
            ctx->SetS32(REG_V1, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(REG_A2) + 4))));
            }
            bool b_1 = ctx->GetS64(REG_A3) < 0;
            ctx->SetS32(REG_A0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_A2))))));
            if (!b_1)
            {
            ctx->SetS32(REG_V0, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(REG_SP))))));
            ctx->SetS32(REG_V0, ctx->GetS32(REG_V0) + ctx->GetS32(REG_A0));
            }
            else
            {
            ctx->SetU64(REG_V0, (ulong)(ctx->GetU64(REG_A0) + ctx->GetU64(REG_ZERO)));
            }
            uint target = ctx->GetU32(REG_V1);
            ctx->SetU64(REG_RA, (ulong)(2855720));
            // Negative-index example: base B and a +0 halfword of -8 give A0 = B - 8, with the
            // target taken from the record's word at +4.
            ctx->SetS32(REG_A0, ctx->GetS32(REG_T0) + ctx->GetS32(REG_V0));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(REG_RA, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(REG_SP) + 16))));
            ctx->SetS32(REG_SP, ctx->GetS32(REG_SP) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(REG_RA));
        }
    }
}
