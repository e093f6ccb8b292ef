/*
 * Two routines run on emulated CPU state. Every register lives in the CpuContext and every memory
 * access goes through Ps2Memory on the shared ram buffer, so arguments arrive in registers 4 to 6,
 * results leave in register 2, register 29 is the stack pointer and register 31 holds the return
 * address. sub_00311698 reads the word at offset 4 of the record in register 6 and uses it to
 * index an eleven-entry jump table; each case calls other routines or writes a flag, and every
 * path through its epilogue returns 0. sub_00311800 fills a 196-byte block at the address in
 * register 4 with fixed words and returns that same address.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Receives an object address in register 4 and a record address in register 6. Register 5 gets
    /// a copy of register 4, and register 16 gets a copy of register 6.
    /// </summary>
    public static unsafe void sub_00311698(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the body is
        // skipped entirely and no frame is pushed.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3217048u, ctx, ram)) return;
        // Opens a 32-byte frame, with the caller's register 31 at offset 0 and the 128-bit
        // register 16 at offset 16. Both are restored before the frame is popped.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 holds the record address across the calls made in the cases, which is why
        // its old value had to be saved first.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // The case index is the word at record+4 minus 5. The unsigned test below rejects words
        // under 5, which wrap to huge values: word 7 gives index 2 and passes, while word 3 wraps
        // and fails. Only words 5 to 15 reach the table.
        ctx->SetS32(4, ctx->GetS32(2) + -5);
        ctx->SetU64(3, ((ctx->GetU64(4) < 11UL) ? (1) : (0)));
        var c = (ctx->GetU64(3) == ctx->GetU64(0));
        // Register 2 is set before the branch so it holds this value whichever way the test goes.
        // Out-of-range indices go to L5, which restores register 16 and returns 0.
        ctx->SetS32(2, 5046272);
        if (!c)
        {
            // Entries are four bytes each, starting at 5046272 + 29040 = 5075312, so index 2 reads
            // the word at 5075320.
            ctx->SetS32(3, (int)ctx->GetU32(4) << (2 & 31));
            ctx->SetS32(2, ctx->GetS32(2) + 29040);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // A table word that matches one of the six case addresses continues in this method.
            // Any other word goes to RuntimeDispatcher.JumpIndirect, and the method returns
            // straight after without running the epilogue.
            switch (ctx->GetU32(4))
            {
                case 3217112: goto L0;
                case 3217168: goto L1;
                case 3217224: goto L2;
                case 3217280: goto L3;
                case 3217316: goto L4;
                case 3217384: goto L5;
            }
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
            L0:;
            // L0, L1 and L2 share one shape. Each stops with 0 if the word at object+596 is zero,
            // or if the word at 5328176+372 is zero. Otherwise it calls sub_003464F0 with the word
            // at 5328176+464, then passes the record and that call's register-2 result to a
            // case-specific routine.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 596u));
            var d = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (d) { goto L5; }
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                goto L6;
            }
            // Register 31 is loaded with an address inside this method before each call, since
            // called routines receive their return address in that register.
            ctx->SetU64(31, 3217148UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
            sub_003464F0(ctx, ram);
            // For the second call, register 4 gets the record and register 5 gets the value
            // sub_003464F0 left in register 2.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3217160UL);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002FCB98(ctx, ram);
            {
                // Register 16 is restored before jumping to L6, which skips L5, so the restore
                // happens only once.
                var __branch = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                if (__branch != 0) goto L6;
            }
            L1:;
            // Same steps as L0, except that the final routine is sub_002FCE50.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 596u));
            var f = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (f) { goto L5; }
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                goto L6;
            }
            ctx->SetU64(31, 3217204UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
            sub_003464F0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3217216UL);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002FCE50(ctx, ram);
            {
                var __branch = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                if (__branch != 0) goto L6;
            }
            L2:;
            // Same steps as L0, except that the final routine is sub_002FD008.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 596u));
            var h = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (h) { goto L5; }
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                goto L6;
            }
            ctx->SetU64(31, 3217260UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
            sub_003464F0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3217272UL);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002FD008(ctx, ram);
            {
                var __branch = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                if (__branch != 0) goto L6;
            }
            L3:;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            // The offset wraps in 32-bit unsigned addition, so the address read is 5308416 - 22892
            // = 5285524.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, -400);
            ctx->SetU64(31, 3217308UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_0024A200 receives register 4 = word at 5285524, register 5 = word at record+8,
            // registers 6 and 8 = 0, and register 7 = -400. Its result is discarded because L6
            // sets register 2 to 0.
            sub_0024A200(ctx, ram);
            {
                var __branch = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                if (__branch != 0) goto L6;
            }
            L4:;
            ctx->SetU64(31, 3217324UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            // Passes the word at record+8 to sub_003E0188. The signed result is copied to register
            // 3 for the range tests below.
            sub_003E0188(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // A result below 101 returns at once. Results 101 to 103 store -1 at 5308416 + 20928 =
            // 5329344 and return, 104 and 105 call sub_002704A8 with 3, and 106 or above returns
            // with no call. For example, 104 fails the <101 and <104 tests and passes <106.
            ctx->SetU64(2, ((ctx->GetS64(3) < 101L) ? (1) : (0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                goto L6;
            }
            ctx->SetU64(2, ((ctx->GetS64(3) < 104L) ? (1) : (0)));
            var k = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is set to -1 before the branch, so the store below writes -1.
            ctx->SetS32(2, -1);
            if (!k)
            {
                ctx->SetS32(3, 5308416);
                {
                    var __branch = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20928u, ctx->GetU32(2));
                    if (__branch != 0) goto L5;
                }
            }
            ctx->SetU64(2, ((ctx->GetS64(3) < 106L) ? (1) : (0)));
            var m = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is restored here for the 106-or-above exit. The 104/105 path falls
            // through to L5 after sub_002704A8 and restores it there.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            if (m) { goto L6; }
            ctx->SetU64(31, 3217384UL);
            ctx->SetS32(4, 3);
            sub_002704A8(ctx, ram);
        }
        // L5 is the exit for paths that have not yet restored register 16.
        L5:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        L6:;
        // Register 2 is set to 0 as the result. Register 31 is then reloaded and the 32-byte frame
        // popped before RuntimeDispatcher.OnReturn gets control.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// A leaf routine with no stack frame: it writes only through the address in register 4 and
    /// leaves register 31 untouched.
    /// </summary>
    public static unsafe void sub_00311800(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3217408u, ctx, ram)) return;
        // Constants are staged as raw 32-bit patterns in register 1 and moved bit-for-bit into FPU
        // registers. Nothing is converted, so each stored word equals its integer.
        ctx->SetS32(1, 1048576000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 3 becomes 5111808 - 18408 = 5093400 and is stored at offset 192. Register 5 = 1
        // is stored at offsets 0, 44, 80 and 160.
        ctx->SetS32(3, 5111808);
        ctx->SetS32(1, 1090519040);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(5, 1);
        ctx->SetS32(1, 1097859072);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(3) + -18408);
        ctx->SetS32(1, 1109393408);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // The block address itself is returned in register 2.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(7, ctx->GetU32(1));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(10, ctx->GetU32(1));
        // Here the upper constant has a zero low halfword, so the OR supplies the low 16 bits:
        // 1050214400 | 39322 = 1050253722.
        ctx->SetS32(1, 1050214400);
        ctx->SetU64(1, ctx->GetU64(1) | 39322UL);
        ctx->SetFpuBits(17, ctx->GetU32(1));
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(1, 1038155776);
        ctx->SetU64(1, ctx->GetU64(1) | 18350UL);
        ctx->SetFpuBits(11, ctx->GetU32(1));
        ctx->SetS32(1, 1084227584);
        ctx->SetFpuBits(15, ctx->GetU32(1));
        ctx->SetS32(1, 1061158912);
        ctx->SetFpuBits(13, ctx->GetU32(1));
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetS32(1, 1028390912);
        ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
        ctx->SetFpuBits(16, ctx->GetU32(1));
        ctx->SetS32(1, 1120403456);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetS32(1, -1059061760);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->SetS32(1, 1069547520);
        ctx->SetFpuBits(6, ctx->GetU32(1));
        ctx->SetS32(1, 1073741824);
        ctx->SetFpuBits(8, ctx->GetU32(1));
        ctx->SetS32(1, 1058603008);
        ctx->SetU64(1, ctx->GetU64(1) | 39322UL);
        ctx->SetFpuBits(9, ctx->GetU32(1));
        // Offsets 4, 8, 12 and 24 must be written before FPU registers 0 to 3 are reloaded further
        // down. Otherwise those slots would receive the later patterns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetFpuBits(3));
        // FPU register 3 now takes a second pattern, which is used for offsets 180 and 188.
        ctx->SetS32(1, 1067450368);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 192u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetFpuBits(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 72u, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 108u, ctx->GetFpuBits(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 124u, ctx->GetFpuBits(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetFpuBits(11));
        // Register 0 reads as zero, so offsets 40, 48, 64, 88, 92, 104, 120 and 164 are cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 68u, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 96u, ctx->GetFpuBits(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 100u, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 104u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 112u, ctx->GetFpuBits(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 116u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 120u, ctx->GetU32(0));
        // FPU registers 0, 1 and 2 are reused for the second half of the block. Several earlier
        // patterns, from registers 7, 10, 14 and 15, are written again there.
        ctx->SetS32(1, 1055260672);
        ctx->SetU64(1, ctx->GetU64(1) | 26214UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, 1063649280);
        ctx->SetU64(1, ctx->GetU64(1) | 26214UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, -1090519040);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 148u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 152u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 156u, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 160u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 168u, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 172u, ctx->GetFpuBits(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 176u, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 184u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 188u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132u, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140u, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 180u, ctx->GetFpuBits(3));
        // Together the stores fill every word from offset 0 to 192, 49 words in all. Their order
        // within each group does not matter, since no memory is read in between.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
