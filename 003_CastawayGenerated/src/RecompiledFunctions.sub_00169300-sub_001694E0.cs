/*
 * Two routines run on the register file in CpuContext and on emulated memory, using MIPS
 * conventions: register 29 is the stack pointer, 31 the return address handed to
 * RuntimeDispatcher.OnReturn, 2 the result, 4 to 7 the arguments, and 16 to 21 preserved registers
 * that are saved to the frame and restored from it. sub_00169300 takes four arguments and runs a
 * chain of helper calls over three 64-byte stack buffers. It returns 0 when an early lookup yields
 * nothing, and otherwise 1, either after a quick match or after a full update pass. sub_001694E0
 * walks between two words that sub_0017BF68 writes, counts the entries that pass two tests, and
 * returns 1 only if it counts fewer than 20. Both read the same global word at 5308416 minus
 * 22880, and each starts with a CheckEntry that can skip the whole body.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public unsafe static partial class RecompiledFunctions
{
    /// <summary>
    /// Incoming arguments move into preserved registers because helper calls may overwrite
    /// registers 2 to 7: argument 4 goes to 19, 5 to 20, 6 to 18 and 7 to 17, and the base 5308416
    /// goes to 21. Register 2 ends as 0 or 1.
    /// </summary>
    public static void sub_00169300(CpuContext* ctx, byte* ram)
    {
        int temp_s5;
        int temp_s5_2;
        ulong tempgprnamer18;
        ulong tempgprnamer19;
        ulong tempgprnamer20;
        // When the dispatcher reports that it handled entry at this address, no frame has been set
        // up, so the body must not run.
        if (RuntimeDispatcher.CheckEntry(1479424u, ctx, ram))
        {
            return;
        }
        // Reserves 304 bytes. Bytes 0 to 191 hold scratch buffers at sp, sp+64 and sp+128, and
        // bytes 192 to 303 hold the saved return address and registers 16 to 21.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        tempgprnamer20 = ctx->GetU64(5);
        // Adding register 0, which reads as zero, makes this a plain 64-bit copy, and the same
        // pattern recurs throughout.
        ctx->SetU64(20, tempgprnamer20 + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        tempgprnamer18 = ctx->GetU64(6);
        ctx->SetU64(18, tempgprnamer18 + ctx->GetU64(0));
        // The 32-bit offset wraps, so 5308416 + 4294944416 gives 5308416 - 22880 = 5285536. The
        // word at that fixed address becomes the second argument.
        temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u);
        ctx->SetS32(5, temp_s5);
        tempgprnamer19 = ctx->GetU64(4);
        ctx->SetU64(19, tempgprnamer19 + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
        // Sets the return address that the callee hands to OnReturn, and every call here follows
        // the same pattern.
        ctx->SetU64(31, 1479496);
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1479508);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001E2B78(ctx, ram);
        // A nonzero result from sub_001E2B78(sp, fourth argument) skips both lookups and goes
        // straight to the fallback, which leaves register 16 zero and the final result 0.
        bool bnez_result_96 = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        bool resultStored = false;
        if (!bnez_result_96)
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1479532);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // Called with the first, second and fourth arguments, and a zero result also sends
            // control to the fallback.
            sub_001690E8(ctx, ram);
            bool bnez_result_113 = (ctx->GetU64(2)) == (ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!bnez_result_113)
            {
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 1479552);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                // Only here can register 16 receive a nonzero value, and that value decides
                // whether the update path runs.
                sub_00167FA0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1479568);
                ctx->SetS32(5, 2);
                // Every path calls sub_001E2B20 on the sp buffer with 2 exactly once, so
                // resultStored records that this path has already made that call and set register
                // 16.
                sub_001E2B20(ctx, ram);
                resultStored = true;
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
        }
        // Reached when either test fails, and zeroing register 16 after the call makes the
        // function return 0.
        if (!resultStored)
        {
            ctx->SetU64(31, 1479588);
            ctx->SetS32(5, 2);
            sub_001E2B20(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        bool beqz_result_187 = !((ctx->GetU64(16)) == (ctx->GetU64(0)));
        // The global word is read again after the calls above rather than reused, and register 21
        // held the base only until here.
        temp_s5_2 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944416u);
        ctx->SetS32(21, temp_s5_2);
        // Example: sub_00167FA0 returned 0, so register 2 becomes 0 and the frame is unwound with
        // no further calls.
        if (!beqz_result_187)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1479620);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E2B78(ctx, ram);
            // A zero result skips the comparison and goes straight to the full update pass.
            bool bnez_result_218 = (ctx->GetU64(2)) == (ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            bool alreadyMatching = false;
            if (!bnez_result_218)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1479640);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001E2E40(ctx, ram);
                temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 512u);
                ctx->SetS32(3, temp_s5);
                // If the word at offset 512 of the first argument equals what sub_001E2E40
                // returned, the function returns 1 with no update. Register 2 is set to 1 on both
                // outcomes.
                bool beq_result_244 = (ctx->GetU64(3)) == (ctx->GetU64(2));
                ctx->SetS32(2, 1);
                if (beq_result_244)
                {
                    alreadyMatching = true;
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            if (!alreadyMatching)
            {
                ctx->SetU64(31, 1479664);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // This starts the full update pass. The word at offset 512 is read fresh because
                // the earlier load sat in register 3, which calls do not preserve.
                sub_001E2EF0(ctx, ram);
                temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 512u);
                ctx->SetS32(5, temp_s5);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1479680);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001E2EB8(ctx, ram);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1479700);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001E2D60(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1479712);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // Reuses the sp buffer, whose earlier contents already went to sub_001E2B20.
                sub_001E2AF0(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 1479728);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_001C5910(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1479740);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00248AD0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1479752);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001E2830(ctx, ram);
                ctx->SetU64(31, 1479760);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // The result replaces the fourth argument in register 17, which is no longer
                // needed after sub_001E2830. It then becomes the third argument of sub_001E2D60 on
                // the sp+64 buffer.
                sub_001E28E8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 64);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1479784);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                sub_001C5470(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1479804);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001E2D60(ctx, ram);
                // Register 17 now points to the third buffer at sp+128, which is built from sp+64
                // and then passed with sp to sub_001C5910.
                ctx->SetS32(17, ctx->GetS32(29) + 128);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1479820);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001E2AF0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 1479836);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001C5910(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1479848);
                ctx->SetS32(5, 2);
                // The sp+64 and sp buffers each get a call with 2 before returning, and the result
                // on this path is 1.
                sub_001E2B20(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1479860);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        // Restores each preserved register and the return address from its save offset, then
        // releases the 304 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001694E0(CpuContext* ctx, byte* ram)
    {
        // Register 16 counts qualifying entries, starting from zero.
        int temp_s5;
        int temp_s5_2;
        if (RuntimeDispatcher.CheckEntry(1479904u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Uses the same wrapped offset as sub_00169300 to load the word at 5308416 - 22880, which
        // is passed with 0 to sub_001C64E8.
        temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u);
        ctx->SetS32(4, temp_s5);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 1479948);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001C64E8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 4294944408 wraps to -22888, so register 19 holds the word eight bytes below that global.
        // Its fields at +8 and +4 feed the two sub_0017BF68 calls.
        temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408u);
        ctx->SetS32(19, temp_s5);
        ctx->SetU64(31, 1479968);
        temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u);
        ctx->SetS32(5, temp_s5);
        sub_0017BF68(ctx, ram);
        // The word that sub_0017BF68 wrote at sp is copied to sp+8, where the loop keeps its
        // current position, while sp+12 receives the bound.
        temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29));
        ctx->SetS32(3, temp_s5);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        ctx->SetS32(18, ctx->GetS32(29) + 12);
        ctx->SetS32(17, ctx->GetS32(29) + 8);
        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1480056);
            // The bound is recomputed from the object in register 19 on every pass instead of
            // being held once.
            ctx->SetS32(5, ctx->GetS32(19) + 4);
            sub_0017BF68(ctx, ram);
            temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u);
            ctx->SetS32(3, temp_s5);
            temp_s5_2 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u);
            ctx->SetS32(2, temp_s5_2);
            // Equal words at sp+8 and sp+12 end the loop, with register 16 holding the count.
            bool bnez_result_159 = !((ctx->GetU64(3)) == (ctx->GetU64(2)));
            // The OR with 4 acts as sp+4 when bit 2 of the stack pointer is clear. That slot gets
            // a copy of the current position before sub_0017BEC0.
            ctx->SetU64(4, ctx->GetU64(29) | 4);
            if (!bnez_result_159)
            {
                break;
            }
            ctx->SetU64(31, 1480000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
            sub_0017BEC0(ctx, ram);
            // sub_0017BEC0 returns a pointer in register 2. The word at +4 of it is an object, and
            // that object's word at +60 is tested next.
            temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u);
            ctx->SetS32(4, temp_s5);
            temp_s5 = (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u);
            ctx->SetS32(2, temp_s5);
            bool beqz_result_97 = (ctx->GetU64(2)) == (ctx->GetU64(0));
            // Entries whose word at +60 is zero are not counted and skip sub_001BA7E8.
            if (beqz_result_97)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 1480024);
                sub_001BA7E8(ctx, ram);
                // The count rises only when sub_001BA7E8 returns zero, because the sum is computed
                // first and kept only on that outcome.
                ctx->SetS32(3, ctx->GetS32(16) + 1);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(16, ctx->GetU64(3));
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 1480044);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // Called on the position slot at sp+8 with 0 before the next comparison.
            sub_0017BF78(ctx, ram);
        }
        // Signed compare on the full 64-bit count: 19 counted gives 1, and 20 or more gives 0.
        ctx->SetU64(2, (ctx->GetS64(16)) < 20 ? 1u : 0u);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
