/*
 * Two routines that drive emulated PS2 CPU state (CpuContext registers, written rN below) and RAM,
 * and both follow the same frame discipline. Each checks the dispatcher entry hook, lowers r29 as
 * a stack pointer and spills callee-saved registers. It then runs direct and table-driven calls,
 * restores the spills and hands r31 to RuntimeDispatcher.OnReturn. sub_001ADAD8 takes three
 * arguments, branches three ways on the signed third one and walks 64-byte slots indexed modulo
 * 12. sub_001ADD48 takes one object pointer, may stop early, and otherwise queries a shared object
 * eight times, clearing matching words in its argument. Register 0 reads as zero, so "x + r0" is a
 * plain copy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in r4, r5 and r6 and are copied to r19, r18 and r21, which this routine
        /// saves and restores, so the same three values can be passed again to every later call.
        /// </summary>
        public static unsafe void sub_001ADAD8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports it has handled this entry address, the whole body is
            // skipped, including the frame setup, so nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(0x001adad8u, ctx, ram)) return;
            // Reserves a 240-byte frame: spills occupy offsets 80–239, the word at 64 holds the
            // loop limit, and offset 0 is the scratch area handed to the calls inside the loop.
            // The matching +240 comes just before OnReturn.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -240));
            // Callee-saved r16–r23 and r30 are spilled as full 128-bit values and r31 as 64 bits,
            // interleaved with argument copies; every offset here must match the Read128/Read64
            // restores at the end.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            // r31 is set to the address after each call site before the call; the final return
            // uses the value reloaded from the frame, not these.
            ctx->SetU64(31, 0x001adb14ul);
            // Third argument kept in r21; its signed value later selects the branch (below 98,
            // 98–113, 114 and up).
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
            // Called with the incoming r4–r6 still unchanged.
            sub_00213158(ctx, ram);
            // Table-driven call: the word at r19+1520 is an object pointer whose first word points
            // to a table. The signed halfword at table+152 is added to the object pointer to form
            // r4, and the word at table+156 is the target, called with r5 and r6 reset to the
            // saved arguments. Example: object at 0x1000 with halfword -8 gives r4 = 0xFF8.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1520u));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156u));
            uint t625577547 = ctx->GetU32(3);
            ctx->SetU64(31, 0x001adb34ul);
            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t625577547, ctx, ram);
            // Two calls of the same shape: r18 first, then a block inside the r19 object (offset
            // 384, then 448), then a count of 16.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(ctx->GetS32(19) + 384));
            ctx->SetU64(31, 0x001adb44ul);
            ctx->SetS32(6, 16);
            sub_001B7508(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(ctx->GetS32(19) + 448));
            ctx->SetU64(31, 0x001adb54ul);
            ctx->SetS32(6, 16);
            sub_001B7508(ctx, ram);
            // Both comparisons are signed and are evaluated before branching: r21 < 98 decides the
            // outer branch, while r21 < 114 stays in r2 for the else side. Example: r21 = 50 (or
            // any negative value) takes the first block, 100 takes the 35 path, and 120 takes the
            // 36 path.
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 98L ? 1 : 0));
            bool eq2110886653 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 114L ? 1 : 0));
            if (!eq2110886653)
            {
                ctx->SetU64(31, 0x001adb68ul);
                // The result of sub_003BD250 goes to sub_003BFB58 along with 160 and zero; that
                // call's result is kept in r16 and reused by every call in this block.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 160);
                ctx->SetU64(31, 0x001adb78ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // The word at r18+12 is XORed with 1, so the following call runs only when that
                // word equals exactly 1. r4 is preset to r18 for sub_001B71B8 and set again at the
                // end of the conditional block because the call inside it overwrote r4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
                bool neq = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!neq)
                {
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001adb9cul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001DD9C8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001adbacul);
                ctx->SetS32(6, 80);
                sub_001B71B8(ctx, ram);
                // The word at r18+12 is re-read after sub_001B71B8, and sub_001DD9C8 runs with a
                // third argument of 1 only when it is zero; r4 is set to r19 before the test so
                // that call sees it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                bool neq2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!neq2)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001adbc4ul);
                    ctx->SetS32(6, 1);
                    sub_001DD9C8(ctx, ram);
                }
                ctx->SetU64(31, 0x001adbccul);
                // sub_003BD250 is called again rather than reusing its first result, and that
                // fresh result plus r16 go to sub_003BFF60.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001adbd8ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
            else
            {
                // Reached only for r21 >= 98; r2 still holds r21 < 114 from before the outer
                // branch.
                bool eq1591720295 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!eq1591720295)
                {
                    // For 98–113: offset 1352 of the r19 object with count 35, followed by
                    // sub_001DD9B8 with r19, 35 and zero.
                    ctx->SetS32(5, (int)(ctx->GetS32(19) + 1352));
                    ctx->SetU64(31, 0x001adbf4ul);
                    ctx->SetS32(6, 35);
                    sub_001B71B8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(5, 35);
                    ctx->SetU64(31, 0x001adc04ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001DD9B8(ctx, ram);
                }
                else
                {
                    // For 114 and above, only sub_001B71B8 runs, with 36 and no follow-up call.
                    ctx->SetS32(5, (int)(ctx->GetS32(19) + 1352));
                    ctx->SetU64(31, 0x001adc18ul);
                    ctx->SetS32(6, 36);
                    sub_001B71B8(ctx, ram);
                }
            }
            // Passes the address r19+1488 and the word stored there, plus the saved second and
            // third arguments; the same pattern repeats after the loop for offsets 1320 and 512.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1488u));
            ctx->SetS32(4, (int)(ctx->GetS32(19) + 1488));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001adc2cul);
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            sub_001D2730(ctx, ram);
            // r16 now points at r19+540, the base of the slot area the loop indexes; the words at
            // base+768 and base+772 follow it.
            ctx->SetS32(16, (int)(ctx->GetS32(19) + 540));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 772u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768u));
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 64));
            ctx->SetS32(6, 1);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // The initial limit is the word at base+772 minus the word at base+768, stored at
            // sp+64. Its address goes to sub_001DF0D0 with r18 and 1, and the limit is re-read
            // from memory afterwards and on every iteration.
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
            // r22, r23 and r30 hold addresses inside the r19 object for the calls after the loop;
            // being saved registers, they outlive the loop's calls.
            ctx->SetS32(22, (int)(ctx->GetS32(19) + 1320));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
            ctx->SetU64(31, 0x001adc5cul);
            ctx->SetS32(23, (int)(ctx->GetS32(19) + 512));
            sub_001DF0D0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            // gtz holds "limit <= 0": a limit of zero or below skips the loop entirely.
            bool gtz = ctx->GetS64(2) <= 0L;
            ctx->SetS32(30, (int)(ctx->GetS32(19) + 1336));
            if (!gtz)
            {
                // Divisor 12 is kept in r20 for the modulo below; r17 is the counter, starting at
                // 0.
                ctx->SetS32(20, 12);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                while (true)
                {
                    // When the word at r18+12 is nonzero, only the start value at base+768 is
                    // loaded. When it is zero, three calls run first: sub_0024D338 with the stack
                    // area at offset 0, sub_001A6788 with the base, that area and the count (+772
                    // minus +768), and sub_0024D488 with the area and 2.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768u));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x001adc80ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_0024D338(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 772u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768u));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001adc98ul);
                        ctx->SetS32(6, (int)(ctx->GetS32(3) - ctx->GetS32(6)));
                        sub_001A6788(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001adca4ul);
                        ctx->SetS32(5, 2);
                        sub_0024D488(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768u));
                    }
                    // Raises break code 7 through the dispatcher if the divisor is zero; with r20
                    // fixed at 12 this does not fire here.
                    if (ctx->GetU64(20) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 0x00000007u);
                    }
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    // Slot index = (start word + counter) mod 12, using unsigned 32-bit division
                    // with the quotient in LO and the remainder in HI. Example: start 10 and
                    // counter 3 give 13, remainder 1.
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
                    uint div1694668684 = ctx->GetU32(2);
                    uint divs1694668684 = ctx->GetU32(20);
                    // A zero divisor leaves LO all ones and HI equal to the dividend instead of
                    // raising a .NET exception.
                    if (divs1694668684 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)div1694668684; }
                    else { ctx->LO = (ulong)(int)(div1694668684 / divs1694668684); ctx->HI = (ulong)(int)(div1694668684 % divs1694668684); }
                    // The counter is incremented right after its value is used in the index, so
                    // the comparison below sees the number of completed iterations.
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                    // Remainder times 64 (shift by 6) plus the base gives the slot address passed
                    // to sub_001F9138. Remainder 1 lands at r19+604, and slot 11 starts at
                    // base+704, ending just below the +768 word.
                    ctx->SetU64(4, ctx->HI);
                    ctx->SetS32(4, (int)((int)ctx->GetU32(4) << 6));
                    ctx->SetU64(31, 0x001adcd4ul);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    sub_001F9138(ctx, ram);
                    // The limit is re-read from sp+64 each pass and compared signed with the
                    // counter. Example: limit 3 runs passes using counter 0, 1 and 2, then stops
                    // when the counter reaches 3.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    // Reloads the flag word at r18+12 so each pass tests its current value.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                }
            }
            // Same argument pattern as sub_001D2730: sub_001D2CB0 gets the block at r19+1320 and
            // sub_001D31C0 the block at r19+512.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1320u));
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001adcf8ul);
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            sub_001D2CB0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 512u));
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001add0cul);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001D31C0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001add18ul);
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
            // Last call: r18 and the address r19+1336.
            sub_001B7058(ctx, ram);
            // Restores every spill from the offsets it was written to, releases the 240-byte frame
            // and returns through the reloaded r31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 240));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes one object pointer in r4, kept in r16 throughout; the 64-byte frame holds r31 at
        /// offset 0 and r18, r17 and r16 at 16, 32 and 48.
        /// </summary>
        public static unsafe void sub_001ADD48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001add48u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            // r5 is set to 34 ahead of the spills and is still 34 when sub_00215868 runs with r4 =
            // object + 132.
            ctx->SetS32(5, 34);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            ctx->SetU64(31, 0x001add6cul);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
            sub_00215868(ctx, ram);
            // The r2 result of sub_00215868 is used as an address; a nonzero signed halfword there
            // ends the routine with no further calls.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // Each exit path restores r16 itself; r17, r18 and r31 are restored in the shared
                // tail.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }
            else
            {
                ctx->SetU64(31, 0x001add80ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // A zero result from sub_002535B0 also exits early; otherwise the work below
                // always ends with sub_001ADF30.
                sub_002535B0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                }
                else
                {
                    // The halfword at object+1372 picks the routine applied to object+316:
                    // sub_00250048 when it is nonzero, sub_001FEA60 when it is zero.
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1372u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x001add9cul);
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + 316));
                        sub_00250048(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x001addacul);
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + 316));
                        sub_001FEA60(ctx, ram);
                    }
                    // Reads a word at a fixed address: 5308416 plus 4294944428 wraps in 32-bit
                    // arithmetic to 5308416 − 22868 = 5285548. That word goes to r17, and r18
                    // addresses the embedded object at r17+196.
                    ctx->SetS32(2, 5308416);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                    ctx->SetU64(31, 0x001addc0ul);
                    ctx->SetS32(18, (int)(ctx->GetS32(17) + 196));
                    // The queries below run only when both sub_001DD520 and sub_001DD478 return
                    // zero for this object.
                    sub_001DD520(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x001addd0ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001DD478(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // First query: the table pointer comes from the embedded object's
                            // first word, the signed halfword at table+152 is added to the object
                            // address, and the target is the word at table+156. A zero result
                            // skips all eight queries below.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
                            uint t79953806 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x001addecul);
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(t79953806, ctx, ram);
                            bool eq1327377959 = ctx->GetU64(2) == ctx->GetU64(0);
                            // r5 is set to 4 before the branch. Each query below passes 4 and a
                            // selector in r6 through the entry at table+32/+36, re-reading the
                            // table pointer every time.
                            ctx->SetS32(5, 4);
                            if (!eq1327377959)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                                ctx->SetS32(6, 8);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                uint t1826341702 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x001ade0cul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t1826341702, ctx, ram);
                                // A nonzero answer for selector 8 writes r0, that is zero, to
                                // object+404.
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 404u, ctx->GetU32(0));
                                }
                                // The remaining selectors map to fields out of order: 9 to +408,
                                // 10 to +412, 11 to +420, 12 to +416, 13 to +444, 14 to +440 and
                                // 15 to +436. A field is cleared only on a nonzero answer and is
                                // otherwise left untouched.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                                ctx->SetS32(5, 4);
                                ctx->SetS32(6, 9);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                uint t2666098326 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x001ade30ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t2666098326, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 408u, ctx->GetU32(0));
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                                ctx->SetS32(5, 4);
                                ctx->SetS32(6, 10);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                uint t3005647453 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x001ade54ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t3005647453, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 412u, ctx->GetU32(0));
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                                ctx->SetS32(5, 4);
                                ctx->SetS32(6, 11);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                uint t3916712664 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x001ade78ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t3916712664, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 420u, ctx->GetU32(0));
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                                ctx->SetS32(5, 4);
                                ctx->SetS32(6, 12);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                uint t15847903 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x001ade9cul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t15847903, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 416u, ctx->GetU32(0));
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                                ctx->SetS32(5, 4);
                                ctx->SetS32(6, 13);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                uint t674270788 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x001adec0ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t674270788, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444u, ctx->GetU32(0));
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                                ctx->SetS32(5, 4);
                                ctx->SetS32(6, 14);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                uint t2394771983 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x001adee4ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t2394771983, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 440u, ctx->GetU32(0));
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                                ctx->SetS32(5, 4);
                                ctx->SetS32(6, 15);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                uint t678332404 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x001adf08ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t678332404, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436u, ctx->GetU32(0));
                                }
                            }
                        }
                    }
                    // Runs whenever sub_002535B0 returned nonzero, whether or not the queries
                    // happened.
                    ctx->SetU64(31, 0x001adf18ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001ADF30(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                }
            }
            // Shared tail: restores r17, r18 and r31, frees the 64-byte frame and returns through
            // the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
