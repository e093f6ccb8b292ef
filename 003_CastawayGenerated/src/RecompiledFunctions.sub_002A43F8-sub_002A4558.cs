// Auto-generated PS2 recompiled output.

using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Runs a fixed teardown-style sequence on the object whose address arrives in register 4.
        /// It writes one 32-bit address to offset 132, releases or updates each non-zero member
        /// through a series of helper calls, then writes a second address to offset 132. Finally,
        /// if bit 0 of register 5 is set, it passes the object to sub_003C0480. Registers 16, 17
        /// and 31 are saved in a 48-byte frame and restored before returning.
        /// </summary>
        public static unsafe void sub_002A43F8(CpuContext* ctx, byte* ram)
        {
            // 2769912 is 0x002A43F8, the address in the method name. When the dispatcher's entry
            // check returns true, the method returns at once and leaves the stack and registers
            // untouched.
            if (RuntimeDispatcher.CheckEntry(2769912u, ctx, ram)) return;
            // Register 29 is the stack pointer. The frame holds register 31 at offset 0, register
            // 17 at 16 and register 16 at 32, so it must be at least 48 bytes.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5046272);
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(16));
            // The address is built in two steps: 5046272 + (-7440) = 5038832. Register 2 holds it
            // until it is stored at offset 132.
            ctx->SetS32(2, ctx->GetS32(2) + -7440);
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(17));
            // Adding register 0, the MIPS zero register, makes this a plain copy. Register 16
            // keeps the object address across every call below because it is saved and restored
            // here.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 132), ctx->GetU32(2));
            // The word at offset 144 is tested before register 17 is set. The order does not
            // matter, because the test reads only register 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 144)));
            bool _l_000026141 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 17 keeps the incoming second argument in register 5. Only its bit 0 is
            // used, at the end of the method.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // When offset 144 holds a non-zero value, it is passed to sub_00261698 with 3 in
            // register 5. The field is then zeroed, so a repeated call skips this step.
            if (!_l_000026141)
            {
                // Each call first stores a return address inside this method in register 31. That
                // is the value the callee's own return hands back to the dispatcher.
                ctx->SetU64(31, 2769964ul);
                ctx->SetS32(5, 3);
                sub_00261698(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 144), ctx->GetU32(0));
            }
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 64);
            ctx->SetU64(31, 2769984ul);
            // Calls sub_00277398 with the word at 5308416 + 20256 and the constant 64, whatever
            // state the object is in.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 20256)));
            sub_00277398(ctx, ram);
            // A zero word at offset 0 skips the whole member-release block and goes straight to
            // the final address write. Register 2 is loaded with 4980736 first, so both paths
            // reach that write with the same base.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool _l_000026170 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!_l_000026170)
            {
                // The words at offsets 4, 8 and 12 each go, in turn, to a different helper. The
                // matching inner field at offsets 40, 56 or 72 of the object is passed as the
                // second argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4)));
                ctx->SetU64(31, 2770008ul);
                ctx->SetS32(5, (int)ctx->GetS32(16) + 40);
                sub_0027B450(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8)));
                ctx->SetU64(31, 2770020ul);
                ctx->SetS32(5, (int)ctx->GetS32(16) + 56);
                sub_0027B820(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12)));
                ctx->SetU64(31, 2770032ul);
                ctx->SetS32(5, (int)ctx->GetS32(16) + 72);
                sub_0027BB08(ctx, ram);
                // Decides whether the sub-record at offset 88 needs handling. Register 4 ends as 1
                // when either the word at 96 (88 + 8) or the word at 88 is non-zero, and stays 0
                // only when both are zero. Example: 96 holds 0 and 88 holds 5, so register 4
                // becomes 1.
                ctx->SetS32(3, (int)ctx->GetS32(16) + 88);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8)));
                bool _l_000026224 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!_l_000026224)
                {
                    // This second test runs only when the word at 96 is zero; the goto skips
                    // setting the flag to 1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 88)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        goto L0;
                    }
                }
                ctx->SetS32(4, 1);
                L0:;
                bool _l_000026247 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetS32(16) + 104);
                // Register 5 still holds the sub-record address set just before the test, so
                // sub_002807D8 receives the word at offset 16 and the address of the sub-record at
                // 88.
                if (!_l_000026247)
                {
                    ctx->SetU64(31, 2770084ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16)));
                    sub_002807D8(ctx, ram);
                    // The call may change register 3, so the address of the second sub-record at
                    // 104 is recomputed before it is used below.
                    ctx->SetS32(3, (int)ctx->GetS32(16) + 104);
                }
                // Same two-field test as for offset 88, applied to the words at 112 and 104. When
                // it is set, sub_0027C518 receives the word at 20 and the sub-record address at
                // 104.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8)));
                bool _l_000026276 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!_l_000026276)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 104)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        goto L1;
                    }
                }
                ctx->SetS32(4, 1);
                L1:;
                // Both branches end with the word at 24 in register 4, so the next test always
                // sees that field, whether or not a call happened.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 24)));
                }
                else
                {
                    ctx->SetU64(31, 2770136ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 20)));
                    sub_0027C518(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 24)));
                }
                // The words at 24, 28, 32 and 36 each gate one helper call in turn. Every such
                // call also receives the word at offset 124 as its second argument, and each
                // branch preloads the next field to be tested.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 28)));
                }
                else
                {
                    ctx->SetU64(31, 2770156ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 124)));
                    sub_00280B68(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 28)));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 32)));
                }
                else
                {
                    ctx->SetU64(31, 2770176ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 124)));
                    sub_0027A488(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 32)));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 36)));
                }
                else
                {
                    ctx->SetU64(31, 2770196ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 124)));
                    sub_0027A7C8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 36)));
                }
                bool _l_000026429 = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 2 is reset to 4980736 before and after the last optional call, because
                // the callee may overwrite it and the final write needs this base.
                ctx->SetS32(2, 4980736);
                if (!_l_000026429)
                {
                    ctx->SetU64(31, 2770216ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 124)));
                    sub_0027B058(ctx, ram);
                    ctx->SetS32(2, 4980736);
                }
            }
            // Bit 0 of the saved second argument is extracted, while the second address, 4980736 +
            // (-2192) = 4978544, is stored at offset 132. This write happens on every path,
            // including when offset 0 was zero.
            ctx->SetU64(3, ctx->GetU64(17) & 1ul);
            ctx->SetS32(2, ctx->GetS32(2) + -2192);
            bool _l_000026464 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 132), ctx->GetU32(2));
            // Only when bit 0 was set does the object address go to sub_003C0480. With an argument
            // of 2, for example, bit 0 is 0 and the call is skipped.
            if (!_l_000026464)
            {
                ctx->SetU64(31, 2770244ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // Registers 16, 17 and 31 are read back from the same offsets they were saved to, and
            // the frame is released. Control then returns to the dispatcher using the restored
            // register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Acts as a small state machine over the object passed in register 4, which is kept in
        /// register 17. Nothing happens when offset 136 is zero. Otherwise the value at 148 (1 to
        /// 4) selects one fixed sequence of calls that build something in the 32-byte scratch area
        /// at the frame base. Each sequence resets 148 to 0. Offsets 152, 156 and 140 then decide
        /// whether a further sequence runs and which flags are set to 1.
        /// </summary>
        public static unsafe void sub_002A4558(CpuContext* ctx, byte* ram)
        {
            // 2770264 is 0x002A4558. A true result from the entry check returns before any frame
            // is built.
            if (RuntimeDispatcher.CheckEntry(2770264u, ctx, ram)) return;
            // The 80-byte frame saves register 31 at 32, register 17 at 48 and register 16 at 64.
            // Offsets 0 to 31 serve as the scratch area whose address is passed as the first
            // argument to every helper below.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetU64(31));
            // The zero test on offset 136 is captured before register 2 is reused to hold 1, the
            // first state value to compare against.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 136)));
            bool _l_000026486 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!_l_000026486)
            {
                // The state word at 148 stays in register 3 while register 2 steps through 1, 2, 3
                // and 4. Each test is captured before register 2 is advanced. Example: a state of
                // 3 fails the tests against 1 and 2, matches at the third test, and runs the block
                // that ends at L0 with 205 in register 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 148)));
                bool _l_000026491 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, 2);
                if (!_l_000026491)
                {
                    ctx->SetU64(31, 2770316ul);
                    // Passing register 29 gives every helper the address of the scratch area, so
                    // the calls in this block build on one shared area in order.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0027CA40(ctx, ram);
                    ctx->SetU64(31, 2770324ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0027D850(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770340ul);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + -17952);
                    // The second argument is 5046272 + (-17952) = 5028320. Other calls in this
                    // block use the same base with different negative offsets.
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770352ul);
                    ctx->SetS32(5, 1);
                    sub_00276758(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770364ul);
                    ctx->SetS32(5, 255);
                    sub_0027E2A0(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770380ul);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + -18048);
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770392ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027E2A0(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770408ul);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + -18064);
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770420ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027E2A0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770432ul);
                    ctx->SetS32(5, 330);
                    sub_0027DFB0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770444ul);
                    ctx->SetS32(5, 137);
                    sub_0027DE40(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770460ul);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + -18032);
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770472ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027E2A0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770484ul);
                    ctx->SetS32(5, 1);
                    sub_0027DFB0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770496ul);
                    ctx->SetS32(5, 1);
                    sub_0027DE40(ctx, ram);
                    // Register 16 is reused as a scratch holder for the address 5046272 - 18016
                    // and passed twice, at the next call and later to sub_00275C98. This is why
                    // the method saves and restores register 16.
                    ctx->SetS32(16, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(16, (int)ctx->GetS32(16) + -18016);
                    ctx->SetU64(31, 2770516ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770528ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027E2A0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770540ul);
                    ctx->SetS32(5, 1);
                    sub_0027DFB0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770552ul);
                    ctx->SetS32(5, 1);
                    sub_0027DE40(ctx, ram);
                    ctx->SetU64(31, 2770560ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0027D910(ctx, ram);
                    // sub_00275C98 receives five arguments in registers 4 to 8: the scratch area,
                    // an address, 125, zero and a second address. Every state block uses this
                    // pattern with different addresses.
                    ctx->SetS32(8, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)ctx->GetS32(8) + -18184);
                    ctx->SetS32(6, 125);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770588ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00275C98(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770600ul);
                    ctx->SetS32(5, 255);
                    sub_00276218(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770612ul);
                    ctx->SetS32(5, 36);
                    sub_0027D6C0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // The flag is always 1, so the jump is always taken. It carries 36 in register
                    // 5 into the shared tail at L0, which calls sub_0027D550 with that value.
                    int _l_000026770 = 1;
                    ctx->SetS32(5, 36);
                    if (_l_000026770 != 0) { goto L0; }
                }
                // Reached only when the state was not 1. It compares against 2, which register 2
                // was given before the state-1 test.
                bool _l_000026612 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, 3);
                if (!_l_000026612)
                {
                    ctx->SetU64(31, 2770640ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0027CA40(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(8, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)ctx->GetS32(8) + -27040);
                    ctx->SetS32(6, 125);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770672ul);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + -18016);
                    sub_00275C98(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770684ul);
                    ctx->SetS32(5, 24);
                    sub_0027D6C0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770696ul);
                    ctx->SetS32(5, 24);
                    sub_0027D550(ctx, ram);
                    ctx->SetU64(31, 2770704ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0027D190(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(8, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)ctx->GetS32(8) + -18152);
                    ctx->SetS32(6, 125);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770736ul);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + -18032);
                    sub_00275C98(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770748ul);
                    ctx->SetS32(5, 255);
                    sub_00276218(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2770760ul);
                    ctx->SetS32(5, 72);
                    sub_0027D6C0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // State 2 reaches the shared tail at L0 with 72 in register 5.
                    int _l_000026750 = 1;
                    ctx->SetS32(5, 72);
                    if (_l_000026750 != 0) { goto L0; }
                }
                bool _l_000026625 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, 4);
                // When the state is not 3, control jumps to L1 for the state-4 test. State 3 falls
                // through this block and enters L0 with 205.
                if (_l_000026625) { goto L1; }
                ctx->SetU64(31, 2770788ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027CA40(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetS32(8, 5046272);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(8, (int)ctx->GetS32(8) + -27040);
                ctx->SetS32(6, 125);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2770820ul);
                ctx->SetS32(5, (int)ctx->GetS32(5) + -18032);
                sub_00275C98(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2770832ul);
                ctx->SetS32(5, 48);
                sub_0027D6C0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2770844ul);
                ctx->SetS32(5, 48);
                sub_0027D550(ctx, ram);
                ctx->SetU64(31, 2770852ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027D190(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetS32(8, 5046272);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(8, (int)ctx->GetS32(8) + -18120);
                ctx->SetS32(6, 125);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2770884ul);
                ctx->SetS32(5, (int)ctx->GetS32(5) + -18048);
                sub_00275C98(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2770896ul);
                ctx->SetS32(5, 255);
                sub_00276218(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2770908ul);
                ctx->SetS32(5, 495);
                sub_0027D6C0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, 205);
                // Shared tail for states 1, 2 and 3. After sub_0027D550 and sub_0027D190, the
                // state word at 148 is cleared to 0 and sub_0027CA60 is called with 2. The word at
                // 152 is then loaded and the always-taken jump goes to L2.
                L0:;
                ctx->SetU64(31, 2770924ul);
                sub_0027D550(ctx, ram);
                ctx->SetU64(31, 2770932ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027D190(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 148), ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2770948ul);
                ctx->SetS32(5, 2);
                sub_0027CA60(ctx, ram);
                int _l_000026763 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 152)));
                if (_l_000026763 != 0) { goto L2; }
                L1:;
                // Register 2 now holds 4. Any state other than 1 to 4 skips the calls and only
                // loads the word at 152, so the method still continues at L2.
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 152)));
                }
                else
                {
                    ctx->SetU64(31, 2770972ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0027CA40(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(8, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)ctx->GetS32(8) + -18096);
                    ctx->SetS32(6, 125);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2771004ul);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + -18048);
                    sub_00275C98(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2771016ul);
                    ctx->SetS32(5, 378);
                    sub_0027D6C0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2771028ul);
                    ctx->SetS32(5, 137);
                    sub_0027D550(ctx, ram);
                    ctx->SetU64(31, 2771036ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0027D190(ctx, ram);
                    // The state-4 block repeats the tail's sequence inline with 137. It too clears
                    // the state at 148 and calls sub_0027CA60 with 2.
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 148), ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2771052ul);
                    ctx->SetS32(5, 2);
                    sub_0027CA60(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 152)));
                }
                L2:;
                // A non-zero word at 152 ends the method. Register 16 is restored on this line
                // either way, so both the L3 path and the fall-through have it back.
                bool _l_000026688 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
                if (_l_000026688) { goto L3; }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 156)));
                // The zero test on offset 156 is taken before register 2 is overwritten with the
                // word at 140. The later tests at 439 and 451 therefore examine 140, not 156.
                bool _l_000026697 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 140)));
                if (!_l_000026697)
                {
                    // When 156 and 140 are both non-zero, register 17 is restored here and control
                    // skips to L4, because the L3 restore would read the same slot again.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
                        goto L4;
                    }
                    // When 156 is non-zero but 140 is zero, the words at 140, 148 and 152 are all
                    // set to 1 without any helper calls. The next call therefore sees state 1 and
                    // a non-zero 152, which ends that later call right after the state-1 sequence.
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 140), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 148), ctx->GetU32(2));
                    int _l_000026754 = 1;
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 152), ctx->GetU32(2));
                    if (_l_000026754 != 0) { goto L3; }
                }
                // When 156 is zero, a zero at 140 ends the method. A non-zero 140 runs one more
                // sequence, with 250 in place of the usual 125, then sets 152 to 1 and calls
                // sub_0027CA60 with 2.
                bool _l_000026700 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
                if (_l_000026700) { goto L3; }
                ctx->SetU64(31, 2771120ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027CA40(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetS32(8, 5046272);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(8, (int)ctx->GetS32(8) + -18208);
                ctx->SetS32(6, 250);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2771152ul);
                ctx->SetS32(5, (int)ctx->GetS32(5) + -17952);
                sub_00275C98(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2771164ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00276218(ctx, ram);
                ctx->SetU64(31, 2771172ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027D190(ctx, ram);
                ctx->SetS32(2, 1);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 152), ctx->GetU32(2));
                ctx->SetU64(31, 2771192ul);
                ctx->SetS32(5, 2);
                sub_0027CA60(ctx, ram);
            }
            // Reached when offset 136 was zero or after the last sequence. Registers 16, 17 and 31
            // are restored from their slots, the 80-byte frame is released, and control goes to
            // the dispatcher with the restored return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
            L3:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
            L4:;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
