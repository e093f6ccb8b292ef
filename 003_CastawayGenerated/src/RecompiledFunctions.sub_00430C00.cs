/*
 * Initialises or releases a fixed group of records in guest RAM, depending on the argument
 * registers. When A1 equals 65535, a nonzero A0 runs the setup branch and a zero A0 runs the
 * release branch; any other A1 only builds and unwinds the stack frame. Fixed addresses are sums
 * of a base (5832704, 5242880 or 4849664) and an offset, and helpers get arguments in A0 to A3
 * with RA set to the guest return address before each call. The release branch visits most records
 * the setup branch touches in broadly reverse order, on the same member offsets. S0 to S8 and RA
 * are spilled to a 192-byte frame on entry and reloaded before control goes back to the
 * dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00430C00(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the method returns at once, before SP is
        // lowered or any register is saved, so there is no frame to unwind.
        if (RuntimeDispatcher.CheckEntry(0x00430c00, ctx, ram)) return;
        // Reserve a 192-byte frame. S0 to S8 go as 128-bit values at SP+48 through SP+176, 16
        // bytes apart, and RA goes as 64 bits at SP+32. SP+0 to SP+31 stay free as scratch that
        // the setup branch passes to sub_00482560.
        ctx->SetS32(RegIndex.SP, ctx->GetS32(RegIndex.SP) + -192);
        // V0 = 65535 serves only the mode test below. The full 64-bit A1 must equal it exactly, so
        // any other value, including a sign-extended -1, skips both branches and falls through to
        // the epilogue.
        ctx->SetU64(RegIndex.V0, ctx->GetU64(RegIndex.ZERO) | 65535UL);
        // Whole 128-bit registers are spilled so their upper halves survive. The epilogue reloads
        // each one from the same offset, so the offsets here and there must stay paired.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegIndex.SP) + 176, ctx->GetVec(RegIndex.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegIndex.SP) + 160, ctx->GetVec(RegIndex.S1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegIndex.SP) + 144, ctx->GetVec(RegIndex.S2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegIndex.SP) + 128, ctx->GetVec(RegIndex.S3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegIndex.SP) + 112, ctx->GetVec(RegIndex.S4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegIndex.SP) + 96, ctx->GetVec(RegIndex.S5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegIndex.SP) + 80, ctx->GetVec(RegIndex.S6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegIndex.SP) + 64, ctx->GetVec(RegIndex.S7));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegIndex.SP) + 48, ctx->GetVec(RegIndex.S8));
        // bc_0_taken is true when A1 is not 65535; then neither branch runs and only the frame is
        // unwound.
        var bc_0_taken = (ctx->GetU64(RegIndex.A1) != ctx->GetU64(RegIndex.V0));
        // RA is saved before the first call. Each call below overwrites RA, so the epilogue
        // depends on this slot to hand the caller's return address back.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegIndex.SP) + 32, ctx->GetU64(RegIndex.RA));
        if (!bc_0_taken)
        {
            // The 64-bit A0 selects the branch: nonzero runs setup, zero runs the release code in
            // the else block.
            var bc_4_taken = (ctx->GetU64(RegIndex.A0) != ctx->GetU64(RegIndex.ZERO));
            // V0 is preloaded with the 5832704 base that the setup branch uses first. The release
            // branch overwrites V0 straight away.
            ctx->SetS32(RegIndex.V0, 5832704);
            if (bc_4_taken)
            {
                // A0 = 5832704 + 14560 = 5847264 is the argument to sub_004150E0. V0 = 5832704 +
                // 14544 = 5847248 addresses a record whose words at +4 and +8 are cleared first.
                // The release branch later drains a list headed at +4 of this record and clears +8
                // again.
                ctx->SetS32(RegIndex.A0, 5832704);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.V0) + 14544);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.A0) + 14560);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 8, ctx->GetU32(RegIndex.ZERO));
                // S6 = 3 is the countdown for the loop further down. It lives in a saved register
                // so it keeps its value across the calls in between.
                ctx->SetS32(RegIndex.S6, 3);
                // Before each direct call, RA gets the guest address just after the call site, so
                // the callee sees the return address the guest code would have in RA.
                ctx->SetU64(RegIndex.RA, 0x00430c58);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 4, ctx->GetU32(RegIndex.ZERO));
                sub_004150E0(ctx, ram);
                // S0 = 5832704 + 16552 = 5849256 is kept in a saved register because it is used
                // again after sub_00412130 returns; A0 receives the same value as the call
                // argument.
                ctx->SetS32(RegIndex.S0, 5832704);
                ctx->SetS32(RegIndex.S0, ctx->GetS32(RegIndex.S0) + 16552);
                ctx->SetU64(RegIndex.RA, 0x00430c68);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                sub_00412130(ctx, ram);
                // After sub_00412130, the word at 5832704 + 28656 receives 5849256, and the word
                // at 5832704 + 19952 receives 5242880 + 13696 = 5256576. Fields of 5849256 are
                // then filled: +3380 with 5242880 + 13984, +80 with 1, and +3384 and +3388 with
                // zero. The release branch later writes other addresses into 19952 and +3380.
                ctx->SetS32(RegIndex.V1, 5242880);
                ctx->SetS32(RegIndex.A0, 5832704);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.V1) + 13696);
                ctx->SetS32(RegIndex.V0, 5832704);
                ctx->SetS32(RegIndex.A1, 5242880);
                // S1 = 5832704 + 19960 = 5852664 is the next record. sub_004110E8 receives it, and
                // the steps after work on its members at +12, +52, +76, +100 and +112.
                ctx->SetS32(RegIndex.S1, 5832704);
                ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.S1) + 19960);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A0) + 28656, ctx->GetU32(RegIndex.S0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 19952, ctx->GetU32(RegIndex.V1));
                ctx->SetS32(RegIndex.A1, ctx->GetS32(RegIndex.A1) + 13984);
                ctx->SetS32(RegIndex.A2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 3380, ctx->GetU32(RegIndex.A1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 80, ctx->GetU32(RegIndex.A2));
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S1) + ctx->GetU64(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 3384, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430cac);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 3388, ctx->GetU32(RegIndex.ZERO));
                sub_004110E8(ctx, ram);
                ctx->SetU64(RegIndex.RA, 0x00430cb4);
                // sub_003E2100 receives the member at +12. Afterwards 5242880 + 13392 and 5242880
                // + 13360 are stored at +8 and +44; the release branch stores these same two
                // values back before its own calls on this record.
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S1) + 12);
                sub_003E2100(ctx, ram);
                ctx->SetS32(RegIndex.V0, 5242880);
                ctx->SetS32(RegIndex.V1, 5242880);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.V1) + 13392);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.V0) + 13360);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 8, ctx->GetU32(RegIndex.V1));
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S1) + 52);
                ctx->SetU64(RegIndex.RA, 0x00430cd4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 44, ctx->GetU32(RegIndex.V0));
                // Members +52 and +76 are handled in that order. The release branch calls
                // sub_003DC908 with A1 = 2 on +76 and then +52, the reverse order.
                sub_003DC8B0(ctx, ram);
                ctx->SetU64(RegIndex.RA, 0x00430cdc);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S1) + 76);
                sub_003DC8B0(ctx, ram);
                // V1 = record + 100. Clearing its +4 and +8 words leaves the word the release
                // branch walks as a node pointer at zero, so its drain loop there finds nothing
                // until nodes are added.
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.S1) + 100);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S1) + 112);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 8, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430cf0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 4, ctx->GetU32(RegIndex.ZERO));
                sub_003DC510(ctx, ram);
                // The record address is published at 4849664 + 1664, which the release branch
                // resets to zero. Word +48 of the record is cleared.
                ctx->SetS32(RegIndex.V0, 4849664);
                ctx->SetS32(RegIndex.V1, 5832704);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 1664, ctx->GetU32(RegIndex.S1));
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.V1) + 20144);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 48, ctx->GetU32(RegIndex.ZERO));
                // Loop setup: S0 = 5832704 + 20144 = 5852848 walks a table of 44-byte entries, and
                // S1 = S0 + 12 points into the current entry. S4 = 4849664 + 1672 = 4851336 walks
                // a second table with a 32-byte stride.
                ctx->SetS32(RegIndex.V0, 4849664);
                ctx->SetS32(RegIndex.S4, ctx->GetS32(RegIndex.V0) + 1672);
                ctx->SetU64(RegIndex.S0, ctx->GetU64(RegIndex.V1) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.V1) + 12);
                bool bc_292_taken;
                do
                {
                    // Each pass clears the first three words of the entry, then calls sub_003D6990
                    // with A0 = entry + 12 and A1 = the old S4. A1 is copied before S4 advances by
                    // 32, so the first call gets 4851336.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0), ctx->GetU32(RegIndex.ZERO));
                    ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S1) + ctx->GetU64(RegIndex.ZERO));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 4, ctx->GetU32(RegIndex.ZERO));
                    ctx->SetU64(RegIndex.A1, ctx->GetU64(RegIndex.S4) + ctx->GetU64(RegIndex.ZERO));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 8, ctx->GetU32(RegIndex.ZERO));
                    ctx->SetU64(RegIndex.RA, 0x00430d34);
                    ctx->SetS32(RegIndex.S4, ctx->GetS32(RegIndex.S4) + 32);
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.S1) + 44);
                    // S6 runs 3, 2, 1, 0, -1, and the loop continues while the decremented value
                    // is nonnegative. That gives four passes, covering 4 × 44 = 176 bytes from
                    // 5852848 up to 5853023 and 4 × 32 = 128 bytes of the second table.
                    ctx->SetS32(RegIndex.S6, ctx->GetS32(RegIndex.S6) + -1);
                    bc_292_taken = (ctx->GetS64(RegIndex.S6) >= 0L);
                    // S0 advances after the test; the test reads only S6, so the order does not
                    // matter here.
                    ctx->SetS32(RegIndex.S0, ctx->GetS32(RegIndex.S0) + 44);
                } while (bc_292_taken);
                // S0 = 5832704 + 20320 = 5853024 is the first address past the four table entries,
                // and sub_003E2B28 receives it. S6 is reused as the constant 1 for later stores.
                ctx->SetS32(RegIndex.V0, 5832704);
                ctx->SetS32(RegIndex.V1, 5832704);
                ctx->SetS32(RegIndex.S0, ctx->GetS32(RegIndex.V0) + 20320);
                ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.V1) + 21584);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430d60);
                ctx->SetS32(RegIndex.S6, 1);
                sub_003E2B28(ctx, ram);
                // Record addresses are loaded into saved registers now so they survive the calls
                // that follow: S2 = 5832704 + 23280, S3 = 5832704 + 27984, S7 = S3 + 60, S4 =
                // 5832704 + 28304, S8 = 5832704 + 28168 and S5 = 5832704 + 28184. The first word
                // of 5853024 is set to 5242880 + 17784, the same value the release branch stores
                // there.
                ctx->SetS32(RegIndex.S4, 5832704);
                ctx->SetS32(RegIndex.A1, 5242880);
                ctx->SetS32(RegIndex.A0, 5832704);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.A1) + 17784);
                ctx->SetS32(RegIndex.S2, ctx->GetS32(RegIndex.A0) + 23280);
                ctx->SetS32(RegIndex.A1, 5832704);
                ctx->SetS32(RegIndex.V1, 5832704);
                ctx->SetS32(RegIndex.S3, ctx->GetS32(RegIndex.A1) + 27984);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 20320, ctx->GetU32(RegIndex.V0));
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 56);
                ctx->SetU64(RegIndex.RA, 0x00430d90);
                ctx->SetS32(RegIndex.S7, ctx->GetS32(RegIndex.S3) + 60);
                // Members +56 and +60 of 5853024 go through sub_003DE498, and +76 goes through
                // sub_003DC8B0. The release branch handles +76, +60 and +56 in that reverse order.
                sub_003DE498(ctx, ram);
                ctx->SetS32(RegIndex.S4, ctx->GetS32(RegIndex.S4) + 28304);
                ctx->SetS32(RegIndex.V0, 5832704);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 60);
                ctx->SetU64(RegIndex.RA, 0x00430da4);
                ctx->SetS32(RegIndex.S8, ctx->GetS32(RegIndex.V0) + 28168);
                sub_003DE498(ctx, ram);
                ctx->SetS32(RegIndex.V1, 5832704);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 76);
                ctx->SetU64(RegIndex.RA, 0x00430db4);
                ctx->SetS32(RegIndex.S5, ctx->GetS32(RegIndex.V1) + 28184);
                sub_003DC8B0(ctx, ram);
                ctx->SetS32(RegIndex.V0, 4849664);
                // A0 = SP passes the frame's scratch area. Before the call its words at +4, +8 and
                // +20 are set to 1, 0 and 0, and 5853024 is published at 4849664 + 1800.
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.SP) + ctx->GetU64(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.SP) + 8, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.SP) + 4, ctx->GetU32(RegIndex.S6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.SP) + 20, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430dd0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 1800, ctx->GetU32(RegIndex.S0));
                sub_00482560(ctx, ram);
                ctx->SetS32(RegIndex.A1, 5832704);
                // The V0 returned by sub_00482560 is stored at +64 of 5853024, and +100 and +104
                // are cleared.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 64, ctx->GetU32(RegIndex.V0));
                // sub_00419BC8 receives 5832704 + 20432 = 5853136, the record the release branch
                // takes apart through S4 with five sub_0042D400 calls.
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.A1) + 20432);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 104, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430de8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 100, ctx->GetU32(RegIndex.ZERO));
                sub_00419BC8(ctx, ram);
                ctx->SetU64(RegIndex.RA, 0x00430df0);
                // The record at S1 = 5832704 + 21584 goes to sub_004067B8 and then has fields set.
                // +1536 = 1, +96 = 5242880 + 16064 and +1520 = 2; the words +512, +572, +1524,
                // +1540, +1552 to +1564, +1644, +1648 and +1652 are zeroed. The release branch
                // writes 5242880 + 16824 into +96 before calling sub_00406838.
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S1) + ctx->GetU64(RegIndex.ZERO));
                sub_004067B8(ctx, ram);
                ctx->SetS32(RegIndex.V1, 5242880);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.S1) + 1552);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.V1) + 16064);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 1536, ctx->GetU32(RegIndex.S6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 96, ctx->GetU32(RegIndex.V1));
                ctx->SetS32(RegIndex.A1, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 4, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S2) + ctx->GetU64(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 1520, ctx->GetU32(RegIndex.A1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 1652, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 512, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 572, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 1540, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 12, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 8, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 1552, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 1524, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 1644, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430e40);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 1648, ctx->GetU32(RegIndex.ZERO));
                // sub_004636F8 receives S2 = 5832704 + 23280. Afterwards +4 = 5242880 + 13248 (a
                // value the release branch stores again), +832 goes through sub_003DC8B0, +24,
                // +924 and +948 are zeroed, and S2 is published at 4849664 + 7000.
                sub_004636F8(ctx, ram);
                ctx->SetS32(RegIndex.V0, 5242880);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S2) + 832);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.V0) + 13248);
                ctx->SetU64(RegIndex.RA, 0x00430e54);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S2) + 4, ctx->GetU32(RegIndex.V1));
                sub_003DC8B0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S2) + 24, ctx->GetU32(RegIndex.ZERO));
                ctx->SetS32(RegIndex.V0, 4849664);
                ctx->SetS32(RegIndex.V1, 5832704);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 7000, ctx->GetU32(RegIndex.S2));
                // sub_004218E8 receives 5832704 + 24232. The release branch overwrites that word
                // with 5242880 + 18128.
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.V1) + 24232);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S2) + 948, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S2) + 924, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430e78);
                sub_004218E8(ctx, ram);
                ctx->SetU64(RegIndex.RA, 0x00430e80);
                // The record at S3 = 5860688 goes through sub_004095C0, then +32 = 5242880 +
                // 17720. Its member at +60 (S7) goes through sub_003E1D90 and sub_003E1E38 with A1
                // = 1 and A2 = 0. S3 is then published at 4849664 + 16188 and +44 to +56 are
                // zeroed.
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S3) + ctx->GetU64(RegIndex.ZERO));
                sub_004095C0(ctx, ram);
                ctx->SetS32(RegIndex.A0, 5242880);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.A0) + 17720);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S3) + 32, ctx->GetU32(RegIndex.V1));
                ctx->SetU64(RegIndex.RA, 0x00430e94);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S7) + ctx->GetU64(RegIndex.ZERO));
                sub_003E1D90(ctx, ram);
                ctx->SetS32(RegIndex.A1, 1);
                ctx->SetU64(RegIndex.A2, ctx->GetU64(RegIndex.ZERO) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430ea4);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S7) + ctx->GetU64(RegIndex.ZERO));
                sub_003E1E38(ctx, ram);
                ctx->SetS32(RegIndex.A1, 4849664);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S8) + ctx->GetU64(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A1) + 16188, ctx->GetU32(RegIndex.S3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S3) + 56, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S3) + 44, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S3) + 48, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430ec4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S3) + 52, ctx->GetU32(RegIndex.ZERO));
                // S8 = 5832704 + 28168 goes to sub_003DA8F0, and 32 is stored at its +8
                // afterwards. The release branch passes this record to sub_003DA918 with A1 = 2.
                sub_003DA8F0(ctx, ram);
                ctx->SetS32(RegIndex.V1, 32);
                // S5 = 5832704 + 28184 goes through sub_003E2100, is published at 4849664 + 16288,
                // and gets 5242880 + 12592 at +32.
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S5) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430ed4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S8) + 8, ctx->GetU32(RegIndex.V1));
                sub_003E2100(ctx, ram);
                ctx->SetS32(RegIndex.V0, 4849664);
                ctx->SetS32(RegIndex.A1, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 16288, ctx->GetU32(RegIndex.S5));
                ctx->SetS32(RegIndex.A1, ctx->GetS32(RegIndex.A1) + 12592);
                ctx->SetS32(RegIndex.V1, 5832704);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S5) + 32, ctx->GetU32(RegIndex.A1));
                // The six words at 5832704 + 28244 through 28264 are cleared. Then 5832704 + 28280
                // goes to sub_003DA8F0, and 40 is stored at its +8.
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.V1) + 28240);
                ctx->SetS32(RegIndex.A0, 5832704);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.A0) + 28280);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 24, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 12, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 4, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 8, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 16, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430f14);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 20, ctx->GetU32(RegIndex.ZERO));
                sub_003DA8F0(ctx, ram);
                ctx->SetS32(RegIndex.V0, 5832704);
                ctx->SetS32(RegIndex.V1, 40);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.V0) + 28280);
                // The last record, S4 = 5832704 + 28304 = 5861008, goes through sub_003DC8B0. Then
                // +24, +32, +36 and +244 are zeroed and +232 and +236 are set to 16383. The
                // release branch passes nonzero words at +24 and +36 to sub_003C0540, so zeroing
                // them here means a release straight after setup skips those calls.
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S4) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430f2c);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 8, ctx->GetU32(RegIndex.V1));
                sub_003DC8B0(ctx, ram);
                ctx->SetS32(RegIndex.V1, 16383);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S4) + 244, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S4) + 236, ctx->GetU32(RegIndex.V1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S4) + 24, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S4) + 36, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S4) + 32, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S4) + 232, ctx->GetU32(RegIndex.V1));
            }
            else
            {
                // Release branch. S6 = 5861008, the record that setup handled last. S3, S7, S8 and
                // S2 all hold 5242880 and S5 holds 4849664; they are bases for address sums made
                // after later calls.
                ctx->SetS32(RegIndex.V0, 5832704);
                ctx->SetS32(RegIndex.S3, 5242880);
                ctx->SetS32(RegIndex.S6, ctx->GetS32(RegIndex.V0) + 28304);
                ctx->SetS32(RegIndex.S7, 5242880);
                // A0 = the word at +24, and +244 is cleared in either case. A zero A0 skips both
                // the element loop and the sub_003C0540 call for it.
                ctx->SetS32(RegIndex.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S6) + 24));
                ctx->SetS32(RegIndex.S8, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S6) + 244, ctx->GetU32(RegIndex.ZERO));
                ctx->SetS32(RegIndex.S2, 5242880);
                var bc_300_taken = (ctx->GetU64(RegIndex.A0) != ctx->GetU64(RegIndex.ZERO));
                ctx->SetS32(RegIndex.S5, 4849664);
                if (bc_300_taken)
                {
                    // 4294967280u wraps to -16 as a 32-bit offset, so V1 reads the word 16 bytes
                    // before the address stored at +24. That word is multiplied by 260 as an
                    // element count.
                    ctx->SetS32(RegIndex.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.A0) + 4294967280u));
                    ctx->SetS32(RegIndex.V0, 260);
                    // The product is formed in 64 bits; its low and high halves go to LO and HI as
                    // a MIPS mult would leave them. A1 keeps the low 32 bits, so S1 = A0 + count ×
                    // 260. With count 3 at address B, S1 = B + 780.
                    var tmp_1 = ((long)ctx->GetS32(RegIndex.V1) * (long)ctx->GetS32(RegIndex.V0));
                    ctx->LO = (ulong)(int)tmp_1;
                    ctx->HI = (ulong)(int)(tmp_1 >> 32);
                    ctx->SetS32(RegIndex.A1, (int)tmp_1);
                    ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.A1) + ctx->GetS32(RegIndex.A0));
                    // A count of zero makes S1 equal A0 and skips the loop.
                    var bc_345_taken = (ctx->GetU64(RegIndex.A0) != ctx->GetU64(RegIndex.S1));
                    if (bc_345_taken)
                    {
                        // Elements are visited from last to first. With count 3 the loop visits B
                        // + 520, B + 260 and B, and stops after the pass whose address equals the
                        // word reread from +24. Each element gets sub_003DC908 on +188 with A1 =
                        // 2, then sub_003E1EA0 and sub_003E1DD8 (A1 = 2) on +168.
                        ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.S1) + -260);
                        bool bc_409_taken;
                        do
                        {
                            ctx->SetS32(RegIndex.A1, 2);
                            ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S1) + 188);
                            ctx->SetU64(RegIndex.RA, 0x00430fa0);
                            ctx->SetS32(RegIndex.S0, ctx->GetS32(RegIndex.S1) + 168);
                            sub_003DC908(ctx, ram);
                            ctx->SetU64(RegIndex.RA, 0x00430fa8);
                            ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                            sub_003E1EA0(ctx, ram);
                            ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                            ctx->SetU64(RegIndex.RA, 0x00430fb4);
                            ctx->SetS32(RegIndex.A1, 2);
                            sub_003E1DD8(ctx, ram);
                            // The end test reloads +24 from memory on every pass instead of
                            // keeping a copy in a register.
                            ctx->SetS32(RegIndex.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S6) + 24));
                            bc_409_taken = (ctx->GetU64(RegIndex.V0) != ctx->GetU64(RegIndex.S1));
                            ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.S1) + -260);
                        } while (bc_409_taken);
                        // A0 was overwritten by the calls, so both branches reload the word at
                        // +24. Subtracting 16 passes sub_003C0540 the address the count was read
                        // from.
                        ctx->SetS32(RegIndex.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S6) + 24));
                    }
                    else
                    {
                        ctx->SetS32(RegIndex.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S6) + 24));
                    }
                    ctx->SetU64(RegIndex.RA, 0x00430fcc);
                    ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.A0) + -16);
                    sub_003C0540(ctx, ram);
                }
                // A second word at +36 goes to sub_003C0540 only when it is nonzero. +24 is zeroed
                // before that call and +36 after it, so both are zero when this branch moves on.
                ctx->SetS32(RegIndex.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S6) + 36));
                var bc_435_taken = (ctx->GetU64(RegIndex.A0) != ctx->GetU64(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S6) + 24, ctx->GetU32(RegIndex.ZERO));
                if (bc_435_taken)
                {
                    ctx->SetU64(RegIndex.RA, 0x00430fe0);
                    sub_003C0540(ctx, ram);
                }
                ctx->SetS32(RegIndex.V0, 5832704);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S6) + 36, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00430ff0);
                // S0 = 5832704 + 27984 = 5860688 and S1 = S0 + 60 are the record and member that
                // setup passed to sub_004095C0 and sub_003E1D90. sub_004698B8 and sub_00438D18 are
                // called before any of their members.
                ctx->SetS32(RegIndex.S0, ctx->GetS32(RegIndex.V0) + 27984);
                sub_004698B8(ctx, ram);
                ctx->SetU64(RegIndex.RA, 0x00430ff8);
                ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.S0) + 60);
                sub_00438D18(ctx, ram);
                ctx->SetS32(RegIndex.V1, 5832704);
                ctx->SetS32(RegIndex.A1, 2);
                // S4 = 5832704 + 20432 is kept for later. First, 5861008 itself goes to
                // sub_003DC908 with A1 = 2.
                ctx->SetS32(RegIndex.S4, ctx->GetS32(RegIndex.V1) + 20432);
                ctx->SetU64(RegIndex.RA, 0x0043100c);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S6) + ctx->GetU64(RegIndex.ZERO));
                sub_003DC908(ctx, ram);
                // The records at 28280, 28184 and 28168 above 5832704 are released in that order,
                // each with A1 = 2. Before sub_003E2148, 28184 gets 5242880 + 18360 at +32 in
                // place of the value setup stored.
                ctx->SetS32(RegIndex.A1, 5832704);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.A1) + 28280);
                ctx->SetU64(RegIndex.RA, 0x0043101c);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DA918(ctx, ram);
                ctx->SetS32(RegIndex.V1, 5832704);
                ctx->SetS32(RegIndex.A1, 2);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.V1) + 28184);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.S7) + 18360);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.V0) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00431038);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 32, ctx->GetU32(RegIndex.V1));
                sub_003E2148(ctx, ram);
                ctx->SetS32(RegIndex.A1, 5832704);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.A1) + 28168);
                ctx->SetU64(RegIndex.RA, 0x00431048);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DA918(ctx, ram);
                // The 16188 word that setup published is cleared, and +32 of 5860688 is set to
                // 5242880 + 17720. Then its +60 member goes through sub_003E1EA0 and sub_003E1DD8,
                // and the record goes through sub_004095F8, each call taking A1 = 2 where one is
                // passed.
                ctx->SetS32(RegIndex.V1, 5242880);
                ctx->SetS32(RegIndex.A0, 4849664);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.V1) + 17720);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A0) + 16188, ctx->GetU32(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 32, ctx->GetU32(RegIndex.V0));
                ctx->SetU64(RegIndex.RA, 0x00431064);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S1) + ctx->GetU64(RegIndex.ZERO));
                sub_003E1EA0(ctx, ram);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S1) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00431070);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003E1DD8(ctx, ram);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x0043107c);
                ctx->SetS32(RegIndex.A1, 2);
                sub_004095F8(ctx, ram);
                // The word at 5832704 + 24232 gets S8 + 18128 = 5261008. The 23280 record gets +4
                // = 5242880 + 13248 = 5256128, and its +832 member goes to sub_003DC908 with A1 =
                // 2.
                ctx->SetS32(RegIndex.V0, 5832704);
                ctx->SetS32(RegIndex.A0, 5242880);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.A0) + 13248);
                ctx->SetS32(RegIndex.A1, ctx->GetS32(RegIndex.V0) + 23280);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.S8) + 18128);
                ctx->SetS32(RegIndex.A0, 5832704);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A0) + 24232, ctx->GetU32(RegIndex.V0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A1) + 4, ctx->GetU32(RegIndex.V1));
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.A1) + 832);
                ctx->SetU64(RegIndex.RA, 0x004310a8);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC908(ctx, ram);
                // The 21584 record gets +96 = 5242880 + 16824 = 5259704, then goes to sub_00406838
                // with A1 = 0.
                ctx->SetS32(RegIndex.A1, 5832704);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.S3) + 16824);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.A1) + 21584);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A0) + 96, ctx->GetU32(RegIndex.V0));
                ctx->SetU64(RegIndex.RA, 0x004310c0);
                ctx->SetU64(RegIndex.A1, ctx->GetU64(RegIndex.ZERO) + ctx->GetU64(RegIndex.ZERO));
                sub_00406838(ctx, ram);
                // S4 record 5853136: the word at +724 is read, and the record's first word is set
                // to S2 + 14704 = 5257584. If that +724 word is nonzero, sub_00433D58 receives the
                // record and the word is then zeroed.
                ctx->SetS32(RegIndex.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S4) + 724));
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.S2) + 14704);
                ctx->SetS32(RegIndex.V1, 5832704);
                var bc_747_taken = (ctx->GetU64(RegIndex.A1) != ctx->GetU64(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V1) + 20432, ctx->GetU32(RegIndex.V0));
                if (bc_747_taken)
                {
                    ctx->SetU64(RegIndex.RA, 0x004310dc);
                    ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S4) + ctx->GetU64(RegIndex.ZERO));
                    sub_00433D58(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S4) + 724, ctx->GetU32(RegIndex.ZERO));
                }
                // S0 = record + 736. sub_0042D400 is called five times with A0 = S0, A2 = 1 and A1
                // = the words at +840, +844, +848, +852 and +856 in turn. Before that the record
                // is published at 4849664 + 1832, and S1 = 5853024, S2 = 5852664 and S3 = S2 + 100
                // are loaded for the steps after.
                ctx->SetS32(RegIndex.V0, 5832704);
                ctx->SetS32(RegIndex.S0, ctx->GetS32(RegIndex.S4) + 736);
                ctx->SetS32(RegIndex.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S4) + 840));
                ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.V0) + 20320);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetS32(RegIndex.A2, 1);
                ctx->SetU64(RegIndex.RA, 0x00431100);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S5) + 1832, ctx->GetU32(RegIndex.S4));
                sub_0042D400(ctx, ram);
                ctx->SetS32(RegIndex.V1, 5832704);
                ctx->SetS32(RegIndex.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S4) + 844));
                ctx->SetS32(RegIndex.S2, ctx->GetS32(RegIndex.V1) + 19960);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetS32(RegIndex.A2, 1);
                ctx->SetU64(RegIndex.RA, 0x0043111c);
                ctx->SetS32(RegIndex.S3, ctx->GetS32(RegIndex.S2) + 100);
                sub_0042D400(ctx, ram);
                ctx->SetS32(RegIndex.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S4) + 848));
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x0043112c);
                ctx->SetS32(RegIndex.A2, 1);
                sub_0042D400(ctx, ram);
                ctx->SetS32(RegIndex.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S4) + 852));
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x0043113c);
                ctx->SetS32(RegIndex.A2, 1);
                sub_0042D400(ctx, ram);
                ctx->SetS32(RegIndex.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S4) + 856u));
                ctx->SetS32(RegIndex.A2, 1);
                ctx->SetU64(RegIndex.RA, 0x0043114c);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                sub_0042D400(ctx, ram);
                // Then +928 goes to sub_003DC908, +736 to sub_00438600 and the record itself to
                // sub_00405918, all with A1 = 2.
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S4) + 928);
                ctx->SetU64(RegIndex.RA, 0x00431158);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC908(ctx, ram);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00431164);
                ctx->SetS32(RegIndex.A1, 2);
                sub_00438600(ctx, ram);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S4) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x00431170);
                ctx->SetS32(RegIndex.A1, 2);
                sub_00405918(ctx, ram);
                // For the 5853024 record, its first word is reset to 5242880 + 17784, the value
                // setup stored. Then +76 goes to sub_003DC908, +60 and +56 go to sub_003DE4A8 with
                // A1 = the word currently held there, and the record goes to sub_003E41F8 with A1
                // = 2.
                ctx->SetS32(RegIndex.A0, 5242880);
                ctx->SetS32(RegIndex.A1, 5832704);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.A0) + 17784);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A1) + 20320, ctx->GetU32(RegIndex.V0));
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S1) + 76);
                ctx->SetU64(RegIndex.RA, 0x0043118c);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC908(ctx, ram);
                ctx->SetS32(RegIndex.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S1) + 60));
                ctx->SetU64(RegIndex.RA, 0x00431198);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S1) + 60);
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(RegIndex.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S1) + 56));
                ctx->SetU64(RegIndex.RA, 0x004311a4);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S1) + 56);
                sub_003DE4A8(ctx, ram);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.S1) + ctx->GetU64(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x004311b0);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003E41F8(ctx, ram);
                // The 5852664 record gets the same +44 and +8 values setup stored. sub_003BD250 is
                // then called, and its V0 becomes A0 for sub_003BFF60 with A1 = the word at +48.
                ctx->SetS32(RegIndex.V1, 5242880);
                ctx->SetS32(RegIndex.A0, 5242880);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.V1) + 13360);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.A0) + 13392);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S2) + 44, ctx->GetU32(RegIndex.V0));
                ctx->SetU64(RegIndex.RA, 0x004311cc);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S2) + 8, ctx->GetU32(RegIndex.V1));
                sub_003BD250(ctx, ram);
                ctx->SetS32(RegIndex.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S2) + 48));
                ctx->SetU64(RegIndex.RA, 0x004311d8);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.V0) + ctx->GetU64(RegIndex.ZERO));
                sub_003BFF60(ctx, ram);
                ctx->SetS32(RegIndex.A1, 4849664);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S2) + 112);
                // The 1664 word published by setup is cleared. Then +112 goes to sub_003DC558 with
                // A1 = 2, where setup had used sub_003DC510 on the same member.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A1) + 1664, ctx->GetU32(RegIndex.ZERO));
                ctx->SetU64(RegIndex.RA, 0x004311ec);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC558(ctx, ram);
                // The list at +100 is drained. S0 is the node held at S3+4, and each pass first
                // stores that node's first word into S3+4, unlinking it. sub_003BD250's V0 and the
                // unlinked node then go to sub_003BFF60 as A0 and A1, and S3+4 is reloaded. For
                // nodes N1 then N2 then 0, the loop runs for N1 and N2 and leaves S3+4 zero.
                ctx->SetS32(RegIndex.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S3) + 4));
                var bc_1320_taken = (ctx->GetU64(RegIndex.S0) != ctx->GetU64(RegIndex.ZERO));
                ctx->SetS32(RegIndex.V0, 5832704);
                if (bc_1320_taken)
                {
                    ctx->SetS32(RegIndex.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S0)));
                    while (true)
                    {
                        ctx->SetU64(RegIndex.RA, 0x00431208);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S3) + 4, ctx->GetU32(RegIndex.V0));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(RegIndex.A1, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                        ctx->SetU64(RegIndex.RA, 0x00431214);
                        ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.V0) + ctx->GetU64(RegIndex.ZERO));
                        sub_003BFF60(ctx, ram);
                        ctx->SetS32(RegIndex.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S3) + 4));
                        var bc_1379_taken = (ctx->GetU64(RegIndex.S0) != ctx->GetU64(RegIndex.ZERO));
                        if (!bc_1379_taken) break;
                        ctx->SetS32(RegIndex.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S0)));
                    }
                    ctx->SetS32(RegIndex.V0, 5832704);
                }
                // +76 and +52 go to sub_003DC908 and +12 goes to sub_003E2148 with A1 = 0, the
                // reverse of setup. +8 then becomes 5242880 + 6944. S0 = 5847264 and S1 = 5847248
                // are loaded for the last two records.
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S2) + 76);
                ctx->SetS32(RegIndex.S0, ctx->GetS32(RegIndex.V0) + 14560);
                ctx->SetS32(RegIndex.A1, 2);
                ctx->SetU64(RegIndex.RA, 0x00431238);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S3) + 8, ctx->GetU32(RegIndex.ZERO));
                sub_003DC908(ctx, ram);
                ctx->SetS32(RegIndex.V1, 5832704);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S2) + 52);
                ctx->SetS32(RegIndex.S1, ctx->GetS32(RegIndex.V1) + 14544);
                ctx->SetU64(RegIndex.RA, 0x0043124c);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC908(ctx, ram);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S2) + 12);
                ctx->SetU64(RegIndex.RA, 0x00431258);
                ctx->SetU64(RegIndex.A1, ctx->GetU64(RegIndex.ZERO) + ctx->GetU64(RegIndex.ZERO));
                sub_003E2148(ctx, ram);
                // For the 16552 record (A3 = 5849256), the 19952 word gets 5242880 + 18472 and
                // +3380 gets 5242880 + 14104. Then sub_004121D8 receives A3 with A1 = 2.
                ctx->SetS32(RegIndex.A0, 5832704);
                ctx->SetS32(RegIndex.A1, 5242880);
                ctx->SetS32(RegIndex.A3, ctx->GetS32(RegIndex.A0) + 16552);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.A1) + 6944);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S2) + 8, ctx->GetU32(RegIndex.V0));
                ctx->SetS32(RegIndex.A0, 5242880);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.A0) + 18472);
                ctx->SetS32(RegIndex.V0, 5832704);
                ctx->SetS32(RegIndex.A1, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.V0) + 19952, ctx->GetU32(RegIndex.V1));
                ctx->SetS32(RegIndex.A2, ctx->GetS32(RegIndex.A1) + 14104);
                ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.A3) + ctx->GetU64(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A3) + 3380, ctx->GetU32(RegIndex.A2));
                ctx->SetU64(RegIndex.RA, 0x00431294);
                ctx->SetS32(RegIndex.A1, 2);
                sub_004121D8(ctx, ram);
                // The 5847264 record gets +36 = 5242880 + 14224 and first word 5242880 + 14256.
                // Then +1920 goes to sub_003DC558, the members at +136, +112, +88, +64 and +40 (24
                // bytes apart, descending) go to sub_003DC908, and +4 goes to sub_003E2148 with A1
                // = 0.
                ctx->SetS32(RegIndex.V1, 5242880);
                ctx->SetS32(RegIndex.A0, 5242880);
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.V1) + 14224);
                ctx->SetS32(RegIndex.A1, 5832704);
                ctx->SetS32(RegIndex.V1, ctx->GetS32(RegIndex.A0) + 14256);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S0) + 36, ctx->GetU32(RegIndex.V0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A1) + 14560, ctx->GetU32(RegIndex.V1));
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 1920);
                ctx->SetU64(RegIndex.RA, 0x004312bc);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC558(ctx, ram);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 136);
                ctx->SetU64(RegIndex.RA, 0x004312c8);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC908(ctx, ram);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 112);
                ctx->SetU64(RegIndex.RA, 0x004312d4);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC908(ctx, ram);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 88);
                ctx->SetU64(RegIndex.RA, 0x004312e0);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC908(ctx, ram);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 64);
                ctx->SetU64(RegIndex.RA, 0x004312ec);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC908(ctx, ram);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 40);
                ctx->SetU64(RegIndex.RA, 0x004312f8);
                ctx->SetS32(RegIndex.A1, 2);
                sub_003DC908(ctx, ram);
                ctx->SetS32(RegIndex.A0, ctx->GetS32(RegIndex.S0) + 4);
                ctx->SetU64(RegIndex.RA, 0x00431304);
                ctx->SetU64(RegIndex.A1, ctx->GetU64(RegIndex.ZERO) + ctx->GetU64(RegIndex.ZERO));
                sub_003E2148(ctx, ram);
                ctx->SetS32(RegIndex.V1, 5242880);
                // After the first word of 5847264 is set again, to 5242880 + 14480, the list whose
                // node pointer is at 5847248 + 4 is drained the same way as above.
                ctx->SetS32(RegIndex.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S1) + 4));
                ctx->SetS32(RegIndex.V0, ctx->GetS32(RegIndex.V1) + 14480);
                ctx->SetS32(RegIndex.A0, 5832704);
                var bc_1773_taken = (ctx->GetU64(RegIndex.S0) != ctx->GetU64(RegIndex.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.A0) + 14560, ctx->GetU32(RegIndex.V0));
                if (bc_1773_taken)
                {
                    ctx->SetS32(RegIndex.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S0)));
                    while (true)
                    {
                        ctx->SetU64(RegIndex.RA, 0x00431328);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 4, ctx->GetU32(RegIndex.V0));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(RegIndex.A1, ctx->GetU64(RegIndex.S0) + ctx->GetU64(RegIndex.ZERO));
                        ctx->SetU64(RegIndex.RA, 0x00431334);
                        ctx->SetU64(RegIndex.A0, ctx->GetU64(RegIndex.V0) + ctx->GetU64(RegIndex.ZERO));
                        sub_003BFF60(ctx, ram);
                        ctx->SetS32(RegIndex.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S1) + 4));
                        var bc_1835_taken = (ctx->GetU64(RegIndex.S0) != ctx->GetU64(RegIndex.ZERO));
                        if (!bc_1835_taken) break;
                        ctx->SetS32(RegIndex.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegIndex.S0)));
                    }
                }
                // Clearing +8 of 5847248 returns both words that setup cleared at the start to
                // zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegIndex.S1) + 8, ctx->GetU32(RegIndex.ZERO));
            }
        }
        // Epilogue shared by all three outcomes. S0 to S8 and RA are reloaded from the slots
        // filled at entry, the 192 bytes are popped, and the restored RA is handed to the
        // dispatcher.
        ctx->SetVec(RegIndex.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegIndex.SP) + 176));
        ctx->SetVec(RegIndex.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegIndex.SP) + 160));
        ctx->SetVec(RegIndex.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegIndex.SP) + 144));
        ctx->SetVec(RegIndex.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegIndex.SP) + 128));
        ctx->SetVec(RegIndex.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegIndex.SP) + 112));
        ctx->SetVec(RegIndex.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegIndex.SP) + 96));
        ctx->SetVec(RegIndex.S6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegIndex.SP) + 80));
        ctx->SetVec(RegIndex.S7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegIndex.SP) + 64));
        ctx->SetVec(RegIndex.S8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegIndex.SP) + 48));
        ctx->SetU64(RegIndex.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegIndex.SP) + 32));
        ctx->SetS32(RegIndex.SP, ctx->GetS32(RegIndex.SP) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegIndex.RA));
    }
}
