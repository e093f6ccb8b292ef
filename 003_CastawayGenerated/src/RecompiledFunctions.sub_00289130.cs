/*
 * Runs the second argument (register 5) through a chain of tests. Each test calls sub_0047C808
 * with a different fixed address in register 4, and the first test that returns zero selects the
 * branch that runs. Branches call sub_00290B28, or pass a value looked up by sub_0034A810 on to
 * sub_003DFCA0, or fill a stack buffer through an indirect call and sub_003D6990, or call
 * sub_0027A1D0 with a 32-bit constant. If every test returns nonzero, the function returns without
 * doing anything else. The three incoming arguments live in registers 17, 16 and 18 across all
 * calls, and they are restored from the frame before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated {

public static partial class RecompiledFunctions {
    /// <summary>
    /// Follows the register convention of the calls it makes. Arguments go in registers 4 to 8, the
    /// result comes back in register 2, register 29 is the stack pointer and register 31 holds the
    /// return address. Register 0 is used as zero throughout, so writing "x + register 0" copies x.
    /// </summary>
    public static unsafe void sub_00289130(CpuContext* ctx, byte* ram) {
        // If the dispatcher handles this entry itself, the function returns before any frame is
        // built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00289130u, ctx, ram)) return;
        // Reserves an 80-byte frame. The registers saved at offsets 16, 32, 48 and 64 are reloaded
        // at L_0033d404, and the 16 bytes below offset 16 are used as a scratch buffer.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        // The first argument is copied into register 17 so it survives the calls below. The later
        // reads at offsets 0, 28, 124, 188 and 920 all go through this register.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
        // The second argument is kept in register 16. It is reloaded into register 5 before each
        // sub_0047C808 test.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(4, 4980736);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // The third argument is kept in register 18. It becomes the first argument of sub_003DFCA0
        // and the third argument of sub_003444A8.
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        // Each call is preceded by storing an address inside this function in register 31. Here
        // 2658652 is 44 bytes past the entry address 2658608.
        ctx->SetU64(31, 2658652ul);
        // Gives 4980736 + 25360 = 5006096 as the first fixed address. Register 5 still holds the
        // untouched second argument.
        ctx->SetS32(4, ctx->GetS32(4) + 25360);
        sub_0047C808(ctx, ram);
        bool L_0033d098 = (ctx->GetU64(2) != ctx->GetU64(0));
        // Register 4 is reset to the same base after every test, so the next test only has to add
        // its own offset.
        ctx->SetS32(4, 4980736);
        if (!L_0033d098) {
            // The handler for the first test branches on the word at offset 920 of the first
            // argument.
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 920u))));
            bool L_0033d07c = (ctx->GetU64(4) != ctx->GetU64(0));
            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (L_0033d07c) {
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 2658684ul);
                // For a nonzero word, sub_00290B28 receives that word, the second argument, the
                // third argument and the count 4096.
                ctx->SetS32(7, 4096);
                sub_00290B28(ctx, ram);
                int L_0033d08c_b = 1;
                // The flag is always 1, so this jump is always taken. Register 16 is reloaded from
                // the frame first, because L_0033d404 does not restore it.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
                if (L_0033d08c_b != 0) goto L_0033d404;
            }
            // The common lookup step starts here. sub_0034A810 is called with 5308416 + 19760, a
            // per-branch address and zero.
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 25592);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 2658716ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool L_0033d0bc = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // A nonzero result is treated as a pointer and its first word becomes the value. A
            // zero result leaves the value at zero, and either way it is passed to sub_003DFCA0
            // along with the third argument.
            if (L_0033d0bc) {
                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            }
            ctx->SetU64(31, 2658736ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            // A zero word at offset 0 of the first argument ends this branch right after the
            // lookup.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
            bool L_0033d0ec = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(3) + 25392);
            if (!L_0033d0ec) goto L_0033d400;
            // The word at offset 28 must also be nonzero. It stays in register 4 as the first
            // argument of sub_0027A1D0.
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u))));
            bool L_0033d100 = (ctx->GetU64(4) != ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            if (!L_0033d100) goto L_0033d404;
            ctx->SetS32(6, (-2064908288));
            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124u))));
            int L_0033d310_b = 1;
            ctx->SetU64(6, (ctx->GetU64(6) | 58538ul));
            if (L_0033d310_b != 0) goto L_0033d570;
        }
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2658792ul);
        // The second test uses 4980736 + 25408 = 5006144. If it returns zero, the branch only
        // performs the lookup step, using 4980736 + 25792.
        ctx->SetS32(4, ctx->GetS32(4) + 25408);
        sub_0047C808(ctx, ram);
        bool L_0033d160 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        if (!L_0033d160) {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            int L_0033d150_b = 1;
            ctx->SetS32(5, ctx->GetS32(5) + 25792);
            if (L_0033d150_b != 0) goto L_0033d258;
        }
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2658828ul);
        ctx->SetS32(4, ctx->GetS32(4) + 25816);
        sub_0047C808(ctx, ram);
        bool L_0033d1a0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        if (!L_0033d1a0) {
            // The third branch follows the word at offset 188 of the first argument, then reads
            // the word it points to. That value is the argument to sub_00145410.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188u))));
            ctx->SetU64(31, 2658848ul);
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            sub_00145410(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool L_0033d1e0 = (ctx->GetU64(5) != ctx->GetU64(0));
            ctx->SetS32(16, 4980736);
            // A zero result skips the indirect call. The buffer is then filled at L_0033d1a4 using
            // only the fixed address 4980736 + 25840.
            if (!L_0033d1e0) goto L_0033d1a4;
            // From the table whose address is at offset 816 of the result, it reads a signed
            // 16-bit value at offset 288 and a call target at offset 292. The 16-bit value is
            // added to the result to form the first argument of the target.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 816u))));
            ctx->SetS32(16, ctx->GetS32(16) + 25832);
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 288u))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 292u))));
            uint L_0033d214_c = (ctx->GetU32(2));
            ctx->SetU64(31, 2658884ul);
            ctx->SetS32(4, (ctx->GetS32(5)) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(L_0033d214_c, ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            // The indirect call's result plus one is passed to sub_003D6990. The other arguments
            // are the frame buffer, the fixed address 4980736 + 25832 and the count 5.
            ctx->SetS32(6, ctx->GetS32(2) + 1);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2658904ul);
            ctx->SetS32(7, 5);
            sub_003D6990(ctx, ram);
            goto L_0033d2a0;
        }
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2658924ul);
        // This test returns zero to reach a lookup-only branch with 4980736 + 25848. Any other
        // result moves on to L_0033d288.
        ctx->SetS32(4, ctx->GetS32(4) + 25448);
        sub_0047C808(ctx, ram);
        bool L_0033d260 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        if (L_0033d260) goto L_0033d288;
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(5, ctx->GetS32(5) + 25848);
        L_0033d258:;
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 2658956ul);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0034A810(ctx, ram);
        bool L_0033d2c0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (L_0033d2c0) {
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
        }
        ctx->SetU64(31, 2658976ul);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_003DFCA0(ctx, ram);
        int L_0033d2d0_b = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        if (L_0033d2d0_b != 0) goto L_0033d404;
        L_0033d288:;
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2658996ul);
        // Same as the third branch, but it reads offsets 272 and 276 of the table and passes the
        // count 2 instead of 5.
        ctx->SetS32(4, ctx->GetS32(4) + 25864);
        sub_0047C808(ctx, ram);
        bool L_0033d1f4 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        if (L_0033d1f4) goto L_0033d330;
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188u))));
        ctx->SetU64(31, 2659016ul);
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
        sub_00145410(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool L_0033d1a8 = (ctx->GetU64(5) != ctx->GetU64(0));
        // Register 16 is overwritten with a base address here. Every path below reloads it from
        // the frame before leaving.
        ctx->SetS32(16, 4980736);
        if (L_0033d1a8) {
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 816u))));
            ctx->SetS32(16, ctx->GetS32(16) + 25832);
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 272u))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 276u))));
            uint L_0033d23c_c = (ctx->GetU32(2));
            ctx->SetU64(31, 2659052ul);
            ctx->SetS32(4, (ctx->GetS32(5)) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(L_0033d23c_c, ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(6, ctx->GetS32(2) + 1);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2659072ul);
            ctx->SetS32(7, 2);
            sub_003D6990(ctx, ram);
            goto L_0033d2a0;
        }
        L_0033d1a4:;
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 2659096ul);
        ctx->SetS32(5, ctx->GetS32(5) + 25840);
        sub_003D6990(ctx, ram);
        // Both indirect-call paths and the fallback at L_0033d1a4 end here, with the frame buffer
        // filled.
        L_0033d2a0:;
        ctx->SetU64(31, 2659104ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        // sub_0047CA6C runs on the buffer. Its result plus one, the buffer and the third argument
        // are then passed to sub_003444A8.
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(2) + 1);
        ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 2659120ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003444A8(ctx, ram);
        int L_0033d328_b = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        if (L_0033d328_b != 0) goto L_0033d404;
        L_0033d330:;
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2659140ul);
        // The fourth test runs only if the tests from 25360 through 25864 all returned nonzero. It
        // repeats the lookup and then the sub_0027A1D0 call, using different constants.
        ctx->SetS32(4, ctx->GetS32(4) + 25488);
        sub_0047C808(ctx, ram);
        bool L_0033d354 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        if (!L_0033d354) {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 25880);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 2659172ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool L_0033d394 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (L_0033d394) {
                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            }
            ctx->SetU64(31, 2659192ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
            bool L_0033d3c4 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(3) + 25704);
            if (!L_0033d3c4) goto L_0033d400;
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u))));
            bool L_0033d3d8 = (ctx->GetU64(4) != ctx->GetU64(0));
            // The constant is loaded before the offset-28 check, but on the failing path it is
            // never used.
            ctx->SetS32(6, 671219712);
            if (!L_0033d3d8) goto L_0033d400;
            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124u))));
            int L_0033d3e8_b = 1;
            ctx->SetU64(6, (ctx->GetU64(6) | 56509ul));
            if (L_0033d3e8_b != 0) goto L_0033d570;
        }
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2659244ul);
        ctx->SetS32(4, ctx->GetS32(4) + 25528);
        sub_0047C808(ctx, ram);
        bool L_0033d418 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        if (!L_0033d418) {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 25896);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 2659276ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool L_0033d458 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (L_0033d458) {
                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            }
            ctx->SetU64(31, 2659296ul);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
            bool L_0033d488 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(3) + 25744);
            if (!L_0033d488) goto L_0033d400;
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u))));
            bool L_0033d498 = (ctx->GetU64(4) != ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            if (!L_0033d498) goto L_0033d404;
            // This branch packs the constant as -2108751872 ORed with 33723, and its message
            // address is 4980736 + 25744.
            ctx->SetS32(6, (-2108751872));
            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124u))));
            int L_0033d4a8_b = 1;
            ctx->SetU64(6, (ctx->GetU64(6) | 33723ul));
            if (L_0033d4a8_b != 0) goto L_0033d570;
        }
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2659352ul);
        ctx->SetS32(4, ctx->GetS32(4) + 25768);
        sub_0047C808(ctx, ram);
        bool L_0033d4d8 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        // A nonzero result jumps to the last test at L_0033d390. A zero result runs the lookup
        // with 4980736 + 25912 and then the sub_0027A1D0 call.
        if (L_0033d4d8) goto L_0033d390;
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(5, ctx->GetS32(5) + 25912);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 2659384ul);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0034A810(ctx, ram);
        bool L_0033d518 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (L_0033d518) {
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
        }
        ctx->SetU64(31, 2659404ul);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
        bool L_0033d548 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(3) + 25928);
        if (!L_0033d548) goto L_0033d400;
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u))));
        bool L_0033d560 = (ctx->GetU64(4) != ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        if (!L_0033d560) goto L_0033d404;
        ctx->SetS32(6, (-1436418048));
        ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124u))));
        ctx->SetU64(6, (ctx->GetU64(6) | 36013ul));
        // The shared call site for every sub_0027A1D0 branch. Register 8 is set to zero here, so
        // only registers 4 to 7 carry per-branch values.
        L_0033d570:;
        ctx->SetU64(31, 2659452ul);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0027A1D0(ctx, ram);
        int L_0033d5a8_b = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        if (L_0033d5a8_b != 0) goto L_0033d404;
        // The last test. A nonzero result leaves with no action, and a zero result runs only the
        // lookup with 4980736 + 25968.
        L_0033d390:;
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2659472ul);
        ctx->SetS32(4, ctx->GetS32(4) + 25952);
        sub_0047C808(ctx, ram);
        bool L_0033d4ac = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        if (L_0033d4ac) goto L_0033d404;
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(5, ctx->GetS32(5) + 25968);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 2659504ul);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0034A810(ctx, ram);
        bool L_0033d4ec = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (L_0033d4ec) {
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
        }
        ctx->SetU64(31, 2659524ul);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_003DFCA0(ctx, ram);
        // A branch that reaches here has not yet reloaded register 16, so it is restored here
        // first.
        L_0033d400:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        // The shared exit restores registers 17, 18 and 31 from the frame offsets used at entry
        // and pops the 80 bytes. Control then returns to the address now in register 31.
        L_0033d404:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

}
