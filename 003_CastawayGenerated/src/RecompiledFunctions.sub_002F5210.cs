/*
 * Runs one routine over a register context and a flat RAM buffer, with registers 4 and 5 as its
 * two inputs and register 29 as the stack pointer. It reserves a 384-byte frame, saves registers
 * 16 to 19 and 31, and uses the word at offset 288 of the first input to decide whether to call
 * sub_0024FBC0 and sub_0024FD60. Unless that query returns exactly 1, it calls sub_0034A8F8 and
 * passes zero or the word at the returned address, with the second input, to sub_00261A70.
 * Otherwise it reads a float the query left on the stack, derives two integers from it, and fills
 * stack buffers through sub_003D6990 and the sub_00261xxx calls on the second input. Both paths
 * restore the saved registers and the stack before calling RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
        
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>0x002F5210</summary>
    public static unsafe void sub_002F5210(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body, including frame
        // setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x002F5210, ctx, ram)) return;

        // === BLOCK_002F5210 ===
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -384));  // addiu
        // Register 6 starts at 1 so that, if the query block is skipped, the later bne takes the
        // first branch.
        ctx->SetS32(6, (int)(ctx->GetU32(0) + 1));  // addiu
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 368u), ctx->GetVec(16));  // sq
        ctx->SetS32(3, (int)(ctx->GetU32(0) + 26));  // addiu
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 336u), ctx->GetVec(18));  // sq
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU32(0)));  // addu
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 352u), ctx->GetVec(17));  // sq
        ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU32(0)));  // addu
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 320u), ctx->GetVec(19));  // sq
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU32(0)));  // addu
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 304u), ctx->GetU64(31));  // sd
        // The word at offset 288 of the first input is compared unsigned against 26: for 27 or
        // more, sltu yields 1 and movn clears register 4, skipping the query; for 0 to 26 the
        // query runs.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 288u))));  // lw
        // The address of this zeroed halfword is later passed in register 8 to sub_0024FD60.
        Ps2Memory.Write16(ctx, ram, ((uint)ctx->GetU32(29)), (ushort)ctx->GetU32(0));  // sh
        ctx->SetU64(3, (ulong)((ctx->GetU64(3) < ctx->GetU64(2)) ? 1 : 0));  // sltu
        if (ctx->GetU64(3) != 0) { ctx->SetU64(4, ctx->GetU32(0)); }  // movn
        // The branch is decided before the store below, but that store runs on both paths, so the
        // word at stack offset 288 is zero either way.
        bool skipQuery = (ctx->GetU64(4) == ctx->GetU64(0));  // bne
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 288u), ctx->GetU32(0));  // sw
        if (!skipQuery)
        {
            // === BLOCK_002F52CC ===
            ctx->SetU64(31, 3101276ul);  // jal
            // Its result in register 2 becomes the first argument of sub_0024FD60.
            sub_0024FBC0(ctx, ram);
            ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(16) + 296u))));  // lbu
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU32(0)));  // addu
            ctx->SetZ32(7, (uint)(Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(16) + 288u))));  // lbu
            ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU32(0)));  // addu
            // Each byte is incremented, then sign-extended from 8 bits by the shift pair: 127
            // becomes 128 and then -128, while 255 becomes 256 and wraps to 0.
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));  // addiu
            ctx->SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(16) + 308u))));  // lh
            ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));  // addiu
            ctx->SetS32(6, (int)((ctx->GetU32(6) << 24) & 0xFFFFFFFF));  // sll
            ctx->SetS32(7, (int)((ctx->GetU32(7) << 24) & 0xFFFFFFFF));  // sll
            ctx->SetS32(6, (int)(ctx->GetS32(6) >> 24));  // sra
            ctx->SetS32(7, (int)(ctx->GetS32(7) >> 24));  // sra
            // Register 9 points at the zeroed word at stack offset 288, which the else branch
            // later reads back as a float.
            ctx->SetS32(9, (int)(ctx->GetS32(29) + 288));  // addiu
            ctx->SetU64(31, 3101332ul);  // jal
            // This argument is set after register 31 but before the call, so sub_0024FD60 still
            // receives zero in register 10.
            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU32(0)));  // addu
            sub_0024FD60(ctx, ram);
            // Register 6 becomes zero only when sub_0024FD60 returned exactly 1, selecting the
            // else branch; any other result, or a skipped query, takes the first branch.
            ctx->SetU64(6, (ctx->GetU64(2) ^ 1));  // xori
        }

        // === BLOCK_002F52E8 ===
        if (!((ctx->GetU64(6) == ctx->GetU64(0))))  // bne
        {
            ctx->SetS32(4, 5308416);  // lui

            // === BLOCK_002F5308 ===
            ctx->SetS32(5, 5046272);  // lui
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 22728));  // addiu
            ctx->SetU64(31, 3101632ul);  // jal
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));  // addiu
            sub_0034A8F8(ctx, ram);
            // A zero result from sub_0034A8F8 passes zero on to sub_00261A70; otherwise the word
            // at the returned address is passed.
            if ((ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetU64(5, ctx->GetU32(0)); }  // movz
            else { ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2))))); }
            ctx->SetU64(31, 3101652ul);  // jal
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU32(0)));  // addu
            sub_00261A70(ctx, ram);
            // Register 16 is reloaded on each path because the shared epilogue restores only
            // registers 17 to 19 and 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 368u)));  // lq
        }
        else
        {
            // === BLOCK_002F52F0 ===
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 288u)));  // lwc1
            // Register 7 holds the divisor 60 for the div below and is still 60 at the first
            // sub_003D6990 call.
            ctx->SetS32(7, (int)(ctx->GetU32(0) + 60));  // addiu
            ctx->SetS32(1, 1114636288);  // lui
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));  // mtc1
            ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));  // addiu
            // The unscaled float is converted to an integer before the multiply overwrites F0.
            ctx->SetFpuBits(2, (uint)(Ps2Float.CvtWS(ref ctx->F[0])));  // cvt.w.s
            ctx->SetS32(6, (int)(ctx->GetFpuBits(2)));  // mfc1
            ctx->SetS32(5, 5046272);  // lui
            ctx->F[0] = (Ps2Float.Mul(ref ctx->F[0], ref ctx->F[1]));  // mul.s
            // The trap fires only on a zero divisor; with register 7 fixed at 60 it does not fire
            // here.
            if ((ctx->GetU64(7) == ctx->GetU64(0))) { RuntimeDispatcher.Break(ctx, ram, 7u); }  // teq
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 18784));  // addiu
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU32(0)));  // addu
            ctx->SetS32(6, (int)((ctx->GetU32(6) << 16) & 0xFFFFFFFF));  // sll
            ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ref ctx->F[0])));  // cvt.w.s
            ctx->SetS32(2, (int)(ctx->GetFpuBits(1)));  // mfc1
            // Only the low 16 bits survive, sign-extended: 40000 becomes -25536 and 70000 becomes
            // 4464.
            ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));  // sra
            ctx->SetS32(2, (int)((ctx->GetU32(2) << 16) & 0xFFFFFFFF));  // sll
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 16));  // sra
            // The divide truncates toward zero: 150 by 60 gives quotient 2 and remainder 30, and
            // -70 gives -1 and -10. With the divisor fixed at 60 only the last branch runs.
            int _d = (int)(ctx->GetS32(2)); int _e = (int)(ctx->GetS32(7));  // div
            if ((_e == 0)) { ctx->LO = (ulong)((_d < 0) ? 1L : -1L); ctx->HI = (ulong)_d; }
            else if (_d == int.MinValue && _e == -1) { ctx->LO = 0xFFFF_FFFF_8000_0000UL; ctx->HI = 0UL; }
            else { ctx->LO = (ulong)(_d / _e); ctx->HI = (ulong)(_d % _e); }
            // Only the remainder is kept; it moves to register 16 and becomes the third argument
            // of the second sub_003D6990 call.
            ctx->SetU64(3, ctx->HI);  // mfhi
            ctx->SetU64(31, 3101436ul);  // jal
            ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU32(0)));  // addu
            // The stack buffer at offset 16, held in register 17, is filled by sub_003D6990 and
            // then handed with the second input to sub_00261FB8.
            sub_003D6990(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU32(0)));  // addu
            ctx->SetU64(31, 3101448ul);  // jal
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU32(0)));  // addu
            sub_00261FB8(ctx, ram);
            ctx->SetS32(3, 5308416);  // lui
            ctx->SetS32(5, 5046272);  // lui
            // Register 19 keeps the same address the first branch passes to sub_0034A8F8, reused
            // for two more sub_0034A8F8 calls.
            ctx->SetS32(19, (int)(ctx->GetS32(3) + 19760));  // addiu
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 22688));  // addiu
            ctx->SetU64(31, 3101472ul);  // jal
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU32(0)));  // addu
            sub_0034A8F8(ctx, ram);
            if ((ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetU64(5, ctx->GetU32(0)); }  // movz
            else { ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2))))); }
            ctx->SetU64(31, 3101492ul);  // jal
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU32(0)));  // addu
            sub_002618F8(ctx, ram);
            ctx->SetS32(5, 5046272);  // lui
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU32(0)));  // addu
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 22704));  // addiu
            ctx->SetU64(31, 3101512ul);  // jal
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU32(0)));  // addu
            sub_003D6990(ctx, ram);
            // Register 16 now points at stack offset 272, which sub_00261588 receives, then
            // sub_00261FB8 together with the offset-16 buffer.
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 272));  // addiu
            ctx->SetU64(31, 3101524ul);  // jal
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU32(0)));  // addu
            sub_00261588(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU32(0)));  // addu
            ctx->SetU64(31, 3101536ul);  // jal
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU32(0)));  // addu
            sub_00261FB8(ctx, ram);
            ctx->SetS32(7, (int)(ctx->GetU32(0) + -65536));  // addiu
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU32(0)));  // addu
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU32(0)));  // addu
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU32(0)));  // addu
            ctx->SetU64(31, 3101560ul);  // jal
            // The addiu and ori together leave register 7 with all bits set when sub_00261850 is
            // called.
            ctx->SetU64(7, (ctx->GetU64(7) | 65535));  // ori
            sub_00261850(ctx, ram);
            ctx->SetS32(5, 5046272);  // lui
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU32(0)));  // addu
            ctx->SetU64(31, 3101576ul);  // jal
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 22712));  // addiu
            sub_0034A8F8(ctx, ram);
            if ((ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetU64(5, ctx->GetU32(0)); }  // movz
            else { ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2))))); }
            ctx->SetU64(31, 3101596ul);  // jal
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU32(0)));  // addu
            sub_002618F8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU32(0)));  // addu
            ctx->SetU64(31, 3101608ul);  // jal
            ctx->SetS32(5, (int)(ctx->GetU32(0) + 2));  // addiu
            // sub_00261698 receives the offset-272 object and the value 2.
            sub_00261698(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 368u)));  // lq
        }

        // === BLOCK_002F5460 ===
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 352u)));  // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 336u)));  // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 320u)));  // lq
        // The saved return address is restored before the frame is released, and OnReturn receives
        // it from register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 304u)));  // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 384));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;  // jr
    }
}
