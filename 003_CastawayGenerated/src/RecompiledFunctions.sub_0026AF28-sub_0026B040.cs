/*
 * Two routines run on an emulated register file (CpuContext) and flat memory (ram), passing values
 * through numbered registers: 4 to 6 carry arguments, 2 carries a call's result, 29 is the stack
 * pointer, 31 the return address, and register 0 is used as zero. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run, saves the registers it reuses in a stack frame, and
 * on each exit restores them and passes register 31 to RuntimeDispatcher.OnReturn. sub_0026AF28
 * tests flag words of an object passed in register 4 and of a global object, then calls either
 * sub_0026A170 or sub_00270428 and, on success, sub_0026EE40. sub_0026B040 makes three lookups
 * that feed sub_0027BDE0, calls sub_0027BD98, and runs a longer sequence when a status word equals
 * 1, finally storing 6 or 9 in a global word.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 16 is callee-saved here: it holds the incoming object across all calls, and the
        /// caller's value is kept at sp+16.
        /// </summary>
        public static unsafe void sub_0026AF28(CpuContext* ctx, byte* ram)
        {
            // 2535208 is this method's own address, the hex value in its name; when CheckEntry
            // returns true the method exits before building a frame, so nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(2535208u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -32));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16u)), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 0u)), ctx->GetU64(31));
            // Register 31 is loaded with a resume address before each call; 2535228 is 20 past
            // this method's entry address.
            ctx->SetU64(31, 2535228ul);
            // The argument is copied into register 16 so it survives sub_002645B0 and the later
            // calls, which get other values in register 4.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            sub_002645B0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 124u))));
            // Register 2 becomes 1 only when the word at +124 is zero and the word at +128 is
            // nonzero; the unsigned test 0 < x turns nonzero into 1. Example: +124 = 0 and +128 =
            // 7 give 1; +124 = 3 gives 0 without reading +128.
            bool bcond3 = (((ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bcond3)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 128u))));
            ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
            }
            bool bcond4 = (((ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetS32(2, 4784128);
            // If the first test fails, a second one with +132 in place of +128 decides, and a 0
            // jumps to L2 and returns. So the method goes on only when +124 is zero and +128 or
            // +132 is nonzero.
            if (!bcond4)
            {
            bool bcond5 = (((ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bcond5)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 132u))));
            ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
            }
            bool bcond6 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetS32(2, 4784128);
            if (bcond6) goto L2;
            }
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            // A zero global word at 4784128 + 10500 sets register 2 to 0, which leads to the zero
            // branch at L1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 10500u))));
            if (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0)
            {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
            // Register 2 ends as 1 if the global's word at +60 is zero, if the word it points to
            // is nonzero, or if its word at +132 is nonzero; otherwise 0. A zero pointer becomes
            // -1 so it counts as nonzero without being dereferenced.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 60u))));
            bool bcond7 = (((ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bcond7)
            {
            /*Treated as delay slot of previous instruction*/
            int delaySlot = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
            // delaySlot is always 1, so this jump is always taken and the -1 assignment runs only
            // for a zero pointer.
            if (delaySlot != 0) goto L0;
            }
            ctx->SetS32(3, -1);
            L0:
            if (((ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0) != 0)
            {
            ctx->SetS32(5, 1);
            }
            else
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 132u))));
            bool bcond8 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (bcond8) goto L1;
            ctx->SetS32(5, 1);
            }
            ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
            }
            // A zero result reloads the global; if it is nonzero it goes to sub_0026A170 with 6 in
            // register 5 and 0 in register 6, and in either case control skips L2.
            L1:
            if (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0)
            {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 10500u))));
            bool bcond9 = (((ctx->GetU64(4) == ctx->GetU64(0)) ? 1 : 0) != 0);
            // Register 16 is restored before the call and again after it, so the saved value is
            // back whatever the callee leaves there.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u))));
            if (bcond9) goto L3;
            ctx->SetS32(5, 6);
            ctx->SetU64(31, 2535380ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0026A170(ctx, ram);
            /*Treated as delay slot of branch*/
            int delaySlot = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u))));
            if (delaySlot != 0) goto L3;
            }
            // A nonzero result passes the global object to sub_00270428, and its register 2 result
            // decides whether the rest runs.
            ctx->SetU64(31, 2535396ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 10500u))));
            sub_00270428(ctx, ram);
            bool bcond10 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetS32(4, 5308416);
            if (!bcond10)
            {
            ctx->SetU64(31, 2535412ul);
            ctx->SetS32(4, (ctx->GetS32(4) + 19376));
            sub_00349A30(ctx, ram);
            // The word at +124 is read again rather than reused from register 3, which the calls
            // may have changed.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 124u))));
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, 4784128);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 8488u)), 0u);
            bool bcond11 = (((ctx->GetU64(4) != ctx->GetU64(0)) ? 1 : 0) != 0);
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3) + 8484u)), 0u);
            if (!bcond11)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 128u))));
            ctx->SetU64(6, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
            }
            // Register 5 is 2 only when +124 is zero and +128 nonzero (register 6 = 1); otherwise
            // the conditional move makes it 1. Example: +124 = 0, +128 = 4 passes 2; +124 = 9
            // passes 1. Register 4 is the object's word at +8.
            ctx->SetS32(2, 1);
            ctx->SetS32(5, 2);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 8u))));
            ctx->SetU64(31, 2535468ul);
            if (ctx->GetU64(6) == 0UL) ctx->SetU64(5, ctx->GetU64(2));
            sub_0026EE40(ctx, ram);
            }
            L2:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u))));
            // Restores the return address, releases the 32-byte frame and hands the return address
            // to OnReturn.
            L3:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0u))));
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Reads no incoming argument registers; registers 16 to 20 and 31 are saved in a 96-byte
        /// frame and restored at L3.
        /// </summary>
        public static unsafe void sub_0026B040(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2535488u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -96));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 80u)), ctx->GetVec(16));
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 64u)), ctx->GetVec(17));
            // Register 16 keeps 5308416 + 19760 and register 20 keeps 5308416 across every call
            // below.
            ctx->SetS32(16, (ctx->GetS32(2) + 19760));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16u)), ctx->GetVec(20));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + -5824));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 48u)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 32u)), ctx->GetVec(19));
            ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 0u)), ctx->GetU64(31));
            ctx->SetS32(17, (ctx->GetS32(3) + -5848));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2535556ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Each of the three lookups calls sub_0034A810 with register 16, a key address in
            // register 5 and 0 in register 6, then passes the first word at the returned address
            // to sub_0027BDE0 along with the register 17 address.
            sub_0034A810(ctx, ram);
            bool bcond12 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0);
            // Register 5 is zeroed first, so a zero lookup result passes 0 instead of reading
            // address zero.
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bcond12)
            {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)))));
            }
            ctx->SetU64(31, 2535576ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027BDE0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, 4980736);
            // The second and third lookups share the key in register 18; only the register 17
            // address differs.
            ctx->SetS32(18, (ctx->GetS32(3) + -5776));
            ctx->SetS32(17, (ctx->GetS32(2) + -5792));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2535608ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool bcond13 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bcond13)
            {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)))));
            }
            ctx->SetU64(31, 2535628ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027BDE0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(17, (ctx->GetS32(3) + -5744));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2535652ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool bcond14 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bcond14)
            {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)))));
            }
            ctx->SetU64(31, 2535672ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027BDE0(ctx, ram);
            // sub_0027BD98 gets 0 in register 5 if any word at +1088, +1068 or +1072 is nonzero,
            // and 6 only when all three are zero; register 4 is 4980736 - 7992 either way.
            // Example: 0, 0, 5 sets register 3 to 1 and passes 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1088u))));
            if (((ctx->GetU64(3) != ctx->GetU64(0)) ? 1 : 0) != 0)
            {
            ctx->SetS32(4, 4980736);
            }
            else
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1068u))));
            bool bcond15 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (bcond15)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1072u))));
            if (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0)
            {
            goto L0;
            }
            }
            ctx->SetS32(3, 1);
            L0:
            bool bcond16 = (((ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetS32(4, 4980736);
            if (bcond16) goto L1;
            }
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 2535732ul);
            ctx->SetS32(4, (ctx->GetS32(4) + -7992));
            sub_0027BD98(ctx, ram);
            /*Treated as delay slot of branch*/
            int delaySlot = 1;
            ctx->SetS32(2, 5308416);
            // delaySlot is always 1, so this path always skips L1 and reaches L2 with register 2
            // already 5308416, as on the other path.
            if (delaySlot != 0) goto L2;
            L1:
            ctx->SetS32(5, 6);
            ctx->SetU64(31, 2535752ul);
            ctx->SetS32(4, (ctx->GetS32(4) + -7992));
            sub_0027BD98(ctx, ram);
            ctx->SetS32(2, 5308416);
            L2:
            ctx->SetS32(3, 1);
            ctx->SetS32(17, (ctx->GetS32(2) + 19376));
            // Unless this word equals 1, control goes to L3 with 9 in register 3; when it is 1,
            // register 19 keeps that 1 for the later comparison.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 116u))));
            bool bcond17 = (((ctx->GetU64(19) != ctx->GetU64(3)) ? 1 : 0) != 0);
            ctx->SetS32(3, 9);
            if (!bcond17)
            {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 1);
            ctx->SetS32(4, (ctx->GetS32(4) + 6360));
            ctx->SetU64(31, 2535796ul);
            // Register 16 serves as the constant 1 written to +172 of the register 17 block and
            // +1136 of the 5308416 + 19760 block.
            ctx->SetS32(16, 1);
            sub_00343C28(ctx, ram);
            ctx->SetS32(18, 5308416);
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 172u)), ctx->GetU32(16));
            ctx->SetS32(2, (ctx->GetS32(20) + 19760));
            ctx->SetU64(31, 2535816ul);
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 1136u)), ctx->GetU32(16));
            sub_0024FBC0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 2535828ul);
            ctx->SetS32(5, 1);
            sub_001FCCE8(ctx, ram);
            ctx->SetS32(4, 4980736);
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 2535844ul);
            ctx->SetS32(4, (ctx->GetS32(4) + -5728));
            sub_0027BD98(ctx, ram);
            // The unsigned 32-bit add wraps, so the offset 4294944428 acts as subtracting 22868
            // from 5308416; this word is the first argument of the next three lookups.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4294944428u))));
            ctx->SetU64(31, 2535856ul);
            ctx->SetS32(5, 1);
            sub_002517A8(ctx, ram);
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool bcond18 = (((ctx->GetU64(17) != ctx->GetU64(0)) ? 1 : 0) != 0);
            // The word is reloaded after each call because the call may leave register 4 changed.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4294944428u))));
            // If sub_002517A8 returns zero, the result of sub_002518D8 takes its place in register
            // 17.
            if (!bcond18)
            {
            ctx->SetU64(31, 2535876ul);
            ctx->SetS32(5, 1);
            sub_002518D8(ctx, ram);
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4294944428u))));
            }
            ctx->SetU64(31, 2535892ul);
            ctx->SetS32(5, 1);
            sub_00251828(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool bcond19 = (((ctx->GetU64(16) == ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!bcond19)
            {
            // The result's first word addresses a table: the signed 16-bit value at +168 is added
            // to the result to form register 4, and the word at +172 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16)))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 168u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 172u))));
            uint addr2 = ctx->GetU32(2);
            ctx->SetU64(31, 2535924ul);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(addr2, ctx, ram);
            // Register 19 is 1 here; any other return calls sub_0032C218 and clears register 16 so
            // sub_0034B4D0 runs next, while a return of 1 jumps to L3.
            bool bcond20 = (((ctx->GetU64(2) == ctx->GetU64(19)) ? 1 : 0) != 0);
            ctx->SetS32(4, 1);
            if (!bcond20)
            {
            ctx->SetU64(31, 2535940ul);
            ctx->SetS32(5, 1);
            sub_0032C218(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            bool bcond21 = (((ctx->GetU64(16) != ctx->GetU64(0)) ? 1 : 0) != 0);
            ctx->SetS32(3, 6);
            if (bcond21) goto L3;
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, 2535964ul);
            ctx->SetS32(4, 1);
            // Reached when sub_00251828 returned zero or the indirect call did not return 1;
            // register 5 carries the register 17 result.
            sub_0034B4D0(ctx, ram);
            ctx->SetS32(3, 6);
            }
            // Every path stores register 3 at 4784128 + 10504: 9 when the status word was not 1,
            // otherwise 6.
            L3:
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 10504u)), ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 80u))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 64u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48u))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0u))));
            ctx->SetS32(29, (ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
