/*
 * Two routines that operate on an emulated register context and a RAM buffer, accessing memory
 * through Ps2Memory. sub_0010C888 takes a structure pointer in register 4 and checks it against a
 * chain of gates: three helper calls and two fields. If every gate passes, it calls sub_001DCA68
 * for six indices and finds the one with the smallest float result. It returns that index in
 * register 2 only when a threshold read from memory exceeds that result; otherwise it returns 0.
 * sub_0010C888 keeps its saved registers in a 64-byte stack frame. sub_0010CA20 raises the stack
 * pointer by 176 and continues in sub_0010CA28.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using Castaway.Generated;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0010C888(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped, including
            // the frame setup, so no register is changed here.
            if (RuntimeDispatcher.CheckEntry(1099912, ctx, ram)) return;
            // Reserves 64 bytes for the saved registers: register 31 at offset 0, vector registers
            // 17 and 16 at 16 and 32, and FPU registers 20 and 21 at 48 and 56. All of them are
            // read back before the same 64 is added again.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            // Register 16 keeps the incoming pointer for the whole function, because register 4 is
            // reloaded with the word at offset 144 of that structure before every call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
            // Each call site loads its own constant into register 31 before calling; the caller's
            // value was saved at offset 0 and is restored at the end.
            ctx->SetU64(31, 1099948ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            sub_001DD860(ctx, ram);
            {
                // The test is captured before register 2 is cleared, because the clear destroys
                // the returned value. Register 2 stays 0 as the result whenever a gate fails.
                var _cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cmp0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                    // 134217728 is 2^27, so only bit 27 of the word at offset 1708 is tested, and
                    // the body continues only when that bit is clear.
                    ctx->SetS32(3, 134217728);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    var _cmp1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_cmp1)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972));
                        ctx->SetS32(2, 1);
                        // Continues only when the word at offset 1972 is not exactly 1; values
                        // such as 0 or 2 proceed, while 1 makes the function return 0.
                        var _cmp2 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_cmp2)
                        {
                            ctx->SetU64(31, 1100000ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                            sub_001DD520(ctx, ram);
                            // sub_001DD520 and then sub_001DD478 must each return 0 in register 2
                            // for the selection below to run.
                            var _cmp3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!_cmp3)
                            {
                                ctx->SetU64(31, 1100016ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                sub_001DD478(ctx, ram);
                                var _cmp4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!_cmp4)
                                {
                                    ctx->SetS32(2, 4849664);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                    // The threshold is read from the fixed address 4849664 + 30996
                                    // = 4880660 into FPU register 21, which is why that register
                                    // was saved in the frame.
                                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30996));
                                    ctx->SetU64(31, 1100044ul);
                                    ctx->SetS32(5, 5);
                                    sub_001DCA68(ctx, ram);
                                    // Index 5 seeds the running minimum: register 17 holds the
                                    // index, and FPU register 20 holds the float returned in FPU
                                    // register 0.
                                    ctx->SetS32(17, 5);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                    ctx->SetU64(31, 1100064ul);
                                    ctx->SetS32(5, 9);
                                    sub_001DCA68(ctx, ram);
                                    // The comparison is strict less-than, so on a tie the earlier
                                    // index is kept. When it holds, sub_001DCA68 is called again
                                    // with the same index, since register 5 is reset to 9 on both
                                    // paths, and that second result becomes the new minimum.
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                    var _cmp5 = !ctx->Cop1Condition;
                                    ctx->SetS32(5, 9);
                                    if (!_cmp5)
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                        ctx->SetU64(31, 1100092ul);
                                        ctx->SetS32(17, 9);
                                        sub_001DCA68(ctx, ram);
                                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                    }
                                    // The same compare-and-replace step repeats for indices 7, 8,
                                    // 14 and 15 in that order. Example: results 3.0, 2.0, 2.5,
                                    // 1.0, 1.0, 4.0 for indices 5, 9, 7, 8, 14, 15 leave index 8
                                    // with minimum 1.0, because 14's tie does not replace it.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                    ctx->SetU64(31, 1100108ul);
                                    ctx->SetS32(5, 7);
                                    sub_001DCA68(ctx, ram);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                    var _cmp6 = !ctx->Cop1Condition;
                                    ctx->SetS32(5, 7);
                                    if (!_cmp6)
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                        ctx->SetU64(31, 1100136ul);
                                        ctx->SetS32(17, 7);
                                        sub_001DCA68(ctx, ram);
                                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                    }
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                    ctx->SetU64(31, 1100152ul);
                                    ctx->SetS32(5, 8);
                                    sub_001DCA68(ctx, ram);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                    var _cmp7 = !ctx->Cop1Condition;
                                    ctx->SetS32(5, 8);
                                    if (!_cmp7)
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                        ctx->SetU64(31, 1100180ul);
                                        ctx->SetS32(17, 8);
                                        sub_001DCA68(ctx, ram);
                                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                    }
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                    ctx->SetU64(31, 1100196ul);
                                    ctx->SetS32(5, 14);
                                    sub_001DCA68(ctx, ram);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                    var _cmp8 = !ctx->Cop1Condition;
                                    ctx->SetS32(5, 14);
                                    if (!_cmp8)
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                        ctx->SetU64(31, 1100224ul);
                                        ctx->SetS32(17, 14);
                                        sub_001DCA68(ctx, ram);
                                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                    }
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                    ctx->SetU64(31, 1100240ul);
                                    ctx->SetS32(5, 15);
                                    sub_001DCA68(ctx, ram);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                    var _cmp9 = !ctx->Cop1Condition;
                                    ctx->SetS32(5, 15);
                                    if (!_cmp9)
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                        ctx->SetU64(31, 1100268ul);
                                        ctx->SetS32(17, 15);
                                        sub_001DCA68(ctx, ram);
                                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                                    }
                                    // If the threshold is less than or equal to the minimum, the
                                    // index is replaced by 0. With minimum 1.0, a threshold of 1.5
                                    // returns 8, while 1.0 or 0.5 return 0.
                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[20]);
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    // Register 2 carries the result out: the chosen index, or 0.
                                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                }
                            }
                        }
                    }
                }
            }
            // Restores each saved register from the same offset it was written to, and only then
            // releases the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            // OnReturn receives the restored caller value of register 31, not any of the per-call
            // constants loaded above.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Saves and restores nothing itself; it adjusts register 29 and hands the same context and
        /// memory straight to sub_0010CA28.
        /// </summary>
        public static unsafe void sub_0010CA20(CpuContext* ctx, byte* ram)
        {
            // As above, a true result from the entry check leaves the stack pointer unchanged and
            // skips the call.
            if (RuntimeDispatcher.CheckEntry(1100320, ctx, ram)) return;
            // The stack pointer is raised by 176 before the call, so sub_0010CA28 starts with
            // register 29 already adjusted.
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            sub_0010CA28(ctx, ram);
        }
    }
}
