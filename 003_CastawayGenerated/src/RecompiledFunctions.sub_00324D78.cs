/*
 * Runs a routine on the emulated CPU context and RAM, using register 29 as the stack pointer,
 * registers 4–7 for arguments and register 2 for each call's result. It reserves a 240-byte frame,
 * saves the registers it later overwrites, and keeps its incoming arguments in register 30,
 * register 22 and frame words 0x44 and 0x48. A count, taken either from sub_001DA948 or from a
 * scan loop that fills two 4-byte slots at sp+16 and sp+20, decides whether a flag reached through
 * a pointer chain from 0x514BB0 gets 1 or 0. A second sub_001DA948 check gates a further chain of
 * calls. The routine ends by restoring the saved registers, releasing the frame and passing
 * register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
// Function: 00324D78
public static void sub_00324D78(CpuContext* ctx, byte* ram) {
    // If the dispatcher reports that it has handled this entry address, the whole body is skipped,
    // including the frame setup, so there is nothing to undo.
    if (RuntimeDispatcher.CheckEntry(0x324D78, ctx, ram)) return;
    // Reserves a 240-byte frame; the save offsets run up to 0xEF and the exit adds 240 back, so
    // these amounts must change together.
    ctx->SetS32(29, ctx->GetS32(29) + -240);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(30));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(22));
    // Adding register 0, which holds zero, is how each register copy is written here; register 30
    // keeps the first argument for the whole function.
    ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(17));
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    // The third and fourth arguments are parked at 0x44 and 0x48 because registers 6 and 7 are
    // reused for calls; both are reread later as zero/nonzero tests.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetU32(6));
    ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(21));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(23));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU64(31));
    // Register 31 gets a continuation address before each call; the caller's value was saved at
    // 0x50 first so that it can be restored at exit.
    ctx->SetU64(31, 0x324DBCUL);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetU32(7));
    // The frame base is passed as the work area at offset 0; sub_001DA900 receives the same
    // address at the end.
    sub_001DA8F0(ctx, ram);
    ctx->SetS32(3, 0x4E0000);
    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
    // The address wraps in 32 bits: 0x4E0000 + 0xFFFF96F0 gives 0x4D96F0, and the word there
    // becomes the third argument.
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF96F0u));
    ctx->SetU64(31, 0x324DD0UL);
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    sub_0034B150(ctx, ram);
    ctx->SetU64(31, 0x324DD8UL);
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    // The result is kept in register 17 as a count; below 3, the scan block is skipped and this
    // count goes straight to the final test.
    sub_001DA948(ctx, ram);
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(2, ctx->GetS64(17) < 3L ? 1UL : 0UL);
    bool branch = ctx->GetU64(2) != ctx->GetU64(0);
    // Loaded before the test is acted on, so register 2 holds the fourth argument whichever path
    // follows.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
    if (!branch) {
        // Offset 0x4C stores sp+24, which is reloaded later as the end marker for the slots at
        // sp+16 and sp+20.
        ctx->SetS32(2, ctx->GetS32(29) + 24);
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4C, ctx->GetU32(2));
        ctx->SetS32(17, 1);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(18, -1);
        // Runs exactly twice: register 17 goes from 1 to 0 (call on sp+16, continue), then from 0
        // to −1 (call on sp+20, stop), leaving register 16 at sp+24.
        do {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x324E0CUL);
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            sub_00261588(ctx, ram);
            branch = ctx->GetU64(17) != ctx->GetU64(18);
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (branch);
        // Register 18 counts passes, register 19 records how many slots are filled (0–2), and
        // register 23 is the constant 1; the word at frame offset 0 seeds the cursor at 0x20.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(23, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU32(2));
        while (true) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            branch = ctx->GetU64(4) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU32(0));
            // The loop continues only while the cursor is nonzero and register 18 is at most 2;
            // for example, with register 18 = 3, the test 2 < 3 sets register 2 and register 3
            // becomes 0, which ends the loop.
            if (branch) {
                ctx->SetS32(3, 2);
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(18) ? 1UL : 0UL);
                ctx->SetU64(3, ctx->GetU64(23) + ctx->GetU64(0));
                if (ctx->GetU64(2) != 0UL) {
                    ctx->SetU64(3, ctx->GetU64(0));
                }
            }
            branch = ctx->GetU64(3) != ctx->GetU64(0);
            // Reloaded before the exit test, so on break register 16 holds sp+24, the value the
            // release loop compares against.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4C));
            if (!branch) break;
            ctx->SetU64(31, 0x324E38UL);
            // Its result, held in register 17, is passed to sub_00261CA8 along with 47 and 1.
            sub_0024D628(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 47);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x324E4CUL);
            ctx->SetS32(6, 1);
            sub_00261CA8(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, -1);
            // A result of −1 skips the slot work and only counts the pass.
            branch = ctx->GetU64(7) == ctx->GetU64(2);
            ctx->SetS32(16, ctx->GetS32(29) + 48);
            if (!branch) {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x324E70UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // Builds a temporary at sp+48 from the item, with 0 as the third argument;
                // register 21 keeps its address, and sub_00261698 releases it with 2 after the
                // branches.
                sub_0025F680(ctx, ram);
                branch = ctx->GetU64(19) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // When no slot is filled yet, sub_0025EB10 gives the temporary to slot sp+16,
                // register 19 becomes 1, and the pass is counted.
                if (!branch) {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x324E84UL);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0025EB10(ctx, ram);
                    ctx->SetS32(19, 1);
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                } else {
                    // If sub_0025F9A0 on slot sp+16 returns nonzero, the pass is not counted.
                    ctx->SetU64(31, 0x324E94UL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0025F9A0(ctx, ram);
                    branch = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    if (!branch) {
                        // The second slot at sp+20 follows the same rule: a nonzero result leaves
                        // the count unchanged. A zero result counts the pass, and only when
                        // register 19 is 1 does sub_0025FA98 decide whether sub_0025EB10 fills it
                        // and register 19 becomes 2.
                        ctx->SetS32(17, ctx->GetS32(29) + 20);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x324EACUL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0025F9A0(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        } else if (ctx->GetU64(19) != ctx->GetU64(23)) {
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        } else {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x324EC8UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0025FA98(ctx, ram);
                            branch = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!branch) {
                                ctx->SetU64(31, 0x324ED8UL);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0025EB10(ctx, ram);
                                ctx->SetS32(19, 2);
                            }
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        }
                    }
                }
                ctx->SetU64(31, 0x324EECUL);
                ctx->SetS32(5, 2);
                // Register 4 is sp+48 on every path into this call, through the register 21
                // copies.
                sub_00261698(ctx, ram);
            } else {
                ctx->SetS32(18, ctx->GetS32(18) + 1);
            }
            ctx->SetU64(31, 0x324F00UL);
            // The cursor's address is passed here, and the next pass rereads that word for the
            // exit test.
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            sub_001DAB50(ctx, ram);
        }
        // Register 17 takes the pass count, so the later test sees it instead of the first
        // sub_001DA948 result.
        branch = ctx->GetU64(20) != ctx->GetU64(16);
        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
        if (branch) {
            ctx->SetS32(16, ctx->GetS32(16) + -4);
            // Releases the two slots in reverse order, sp+20 then sp+16, each with 0 as the second
            // argument, and stops once register 16 equals register 20.
            while (true) {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x324F44UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261698(ctx, ram);
                if (ctx->GetU64(20) == ctx->GetU64(16)) break;
                ctx->SetS32(16, ctx->GetS32(16) + -4);
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
    }
    // Register 2 holds the fourth argument and register 17 holds the count on either path.
    bool resultZero = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(2, ctx->GetS64(17) < 3L ? 1UL : 0UL);
    bool belowThree = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(3, 0x510000);
    // Only when the fourth argument is nonzero and the count is at least 3 does this path call
    // sub_001DAAD8 and sub_0034B150 again, now with 1 as the third argument, and store 1.
    if (!resultZero && !belowThree) {
        ctx->SetU64(31, 0x324F6CUL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001DAAD8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x324F7CUL);
        ctx->SetS32(6, 1);
        sub_0034B150(ctx, ram);
        ctx->SetS32(3, 0x510000);
        ctx->SetS32(5, 1);
        ctx->SetS32(4, ctx->GetS32(3) + 0x4BB0);
        // Pointer chain: the word at 0x514BB0+0x54, then the word at that address plus 0x90, then
        // the flag at that address plus 0x1A8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x54));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x90));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x1A8, ctx->GetU32(5));
    } else {
        ctx->SetS32(2, ctx->GetS32(3) + 0x4BB0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x54));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x90));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x1A8, ctx->GetU32(0));
        // This path also clears the word at offset 0xC of the first argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 0xC, ctx->GetU32(0));
    }
    ctx->SetU64(31, 0x324FB8UL);
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    // Rechecks the count from the work area; zero skips straight to teardown.
    sub_001DA948(ctx, ram);
    branch = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
    if (branch) {
        // The word at sp+0x40 is cleared and its address passed; register 17 keeps the result of
        // sub_003260E8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU32(0));
        ctx->SetU64(31, 0x324FCCUL);
        ctx->SetS32(5, ctx->GetS32(29) + 64);
        sub_003260E8(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
        branch = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40));
        if (!branch) {
            // The inner calls run only when the third argument is zero and the word at offset 0x14
            // of the first argument is zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0x14));
            branch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            if (!branch) {
                ctx->SetU64(31, 0x324FF0UL);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                // Its result fills slot sp+16 through sub_0025EA20; sub_002E16C8 then receives the
                // word at 0x514BB0+0x50, the second argument, sp+16, the sub_003260E8 result and
                // the word at sp+0x40, in registers 4–8.
                sub_003495D8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x324FFCUL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0025EA20(ctx, ram);
                ctx->SetS32(3, 0x510000);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40));
                ctx->SetS32(2, ctx->GetS32(3) + 0x4BB0);
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x50));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x32501CUL);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E16C8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x325028UL);
                ctx->SetS32(5, 2);
                sub_00261698(ctx, ram);
                // Reread after the calls; a nonzero value goes with the second argument to
                // sub_004525B8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40));
            }
        }
        branch = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        if (branch) {
            ctx->SetU64(31, 0x32503CUL);
            sub_004525B8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        }
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x32504CUL);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        // Receives the first argument, the second argument and the frame base in registers 4–6.
        sub_003250B0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
        branch = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The same two zero tests gate sub_002E19E0, which receives the word at 0x514BB0+0x50.
        if (!branch) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0x14));
            branch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, 0x510000);
            if (!branch) {
                ctx->SetS32(2, ctx->GetS32(3) + 0x4BB0);
                ctx->SetU64(31, 0x325070UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x50));
                sub_002E19E0(ctx, ram);
            }
        }
    }
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(31, 0x32507CUL);
    ctx->SetS32(5, 2);
    // Pairs with sub_001DA8F0 at entry on the same work area, with 2 as the second argument; every
    // path reaches this call.
    sub_001DA900(ctx, ram);
    // Restores each register from the offset where it was saved; no two slots overlap.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50));
    // Releases the frame; register 31 again holds the caller's return address, which goes to the
    // dispatcher.
    ctx->SetS32(29, ctx->GetS32(29) + 240);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
