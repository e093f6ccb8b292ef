using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Entry a0 is the object base (kept in s0) and a1 is the position buffer (kept in s7). With a2
    /// zero it returns early on four calls in five. Otherwise it rebases four buffers, runs the
    /// check and update pair and returns the update result, or 0.
    /// </summary>
    public static unsafe void sub_0016FBB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the body must not run, so nothing has
        // been pushed yet at this point.
        if (RuntimeDispatcher.CheckEntry(0x0016FBB8u, ctx, ram)) return;
        // The frame is 176 bytes: ra at 16, s7..s1 at 32..128, s0 at 144, f20 at 160. The final
        // daddiu adds back 0xB0 (176), so both sizes must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        // s0 is overwritten only after its old value was saved above; moving this before that save
        // would lose the caller's s0.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // Same rule for s7: its old value is stored first, then it takes a1.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Taken before the f20 save, but only a2 feeds it; a nonzero a2 skips the counter and the
        // throttle completely.
        var cond0 = !(ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        if (!(cond0))
        {
            // la a0, $00490000
            ctx->SetS32(4, unchecked((int)0x00490000));
            // addiu v1, zero, $0005
            ctx->SetS32(3, unchecked((int)(0x00000000 + 0x0005)));
            // lw v0, $20BC(a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000020BCu));
            // addiu v0, v0, $0001
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0x0001));
            // div $zero, v0, v1
            {
                int lhs = ctx->GetS32(2);
                int rhs = ctx->GetS32(3);
                // Divide follows MIPS rules instead of throwing. Zero divisor gives LO 1 or -1 by
                // sign and HI the dividend; MinValue / -1 gives LO MinValue, HI 0. Here the
                // divisor is always 5, so the plain branch runs.
                if (rhs == 0) { ctx->LO = unchecked((ulong)((lhs < 0) ? 1L : -1L)); ctx->HI = unchecked((ulong)lhs); } else if (lhs == int.MinValue && rhs == -1) { ctx->LO = unchecked((ulong)0xFFFFFFFF80000000ul); ctx->HI = 0; } else { ctx->LO = unchecked((ulong)(lhs / rhs)); ctx->HI = unchecked((ulong)(lhs % rhs)); }
            }
            // sw v0, $20BC(a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x000020BCu, ctx->GetU32(2));
            // teq v1, zero, $0007
            if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 0x0007u); }
            // mfhi a1
            ctx->SetU64(5, ctx->HI);
            // Read before the store below because that store sits in the branch delay slot. The
            // remainder written is the wrapped counter: 4 + 1 = 5 gives 0, 2 + 1 = 3 gives 3.
            var cond1 = ctx->GetU64(5) == ctx->GetU64(0);
            // sw a1, $20BC(a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x000020BCu, ctx->GetU32(5));
            // A nonzero remainder copies the 12 bytes at s0+0xC8 to the s7 buffer and returns
            // early. With a2 zero, only a remainder of 0 (one call in five) reaches the rebasing
            // below.
            if (!(cond1))
            {
                // ldl v0, $00CF(s0)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 0x000000CFu);
                // ldr v0, $00C8(s0)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 0x000000C8u);
                // lw v1, $00D0(s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000D0u));
                // sdl v0, $0007(s7)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(23) + 0x00000007u);
                // sdr v0, $0000(s7)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(23) + 0x00000000u);
                // sw v1, $0008(s7)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 0x00000008u, ctx->GetU32(3));
                // lw v0, $00F8(s0)
                {
                    // The early path returns the word already stored at s0+0xF8 unchanged; nothing
                    // is recomputed.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000F8u));
                    goto L0;
                }
            }
        }
        // addiu s1, s0, $00D8
        ctx->SetS32(17, ctx->GetS32(16) + unchecked((int)0x000000D8));
        // lw s5, $00D8(s0)
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000D8u));
        // lw s4, $0004(s1)
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
        // daddu a2, zero, zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu a0, s5, zero
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // addiu s2, s0, $00E8
        ctx->SetS32(18, ctx->GetS32(16) + unchecked((int)0x000000E8));
        // daddu a1, s4, zero
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // jal $00463750
        ctx->SetU64(31, unchecked((ulong)(int)(unchecked((int)0x0016FC60))));
        // addiu s3, s0, $00FC
        ctx->SetS32(19, ctx->GetS32(16) + unchecked((int)0x000000FC));
        // The argument moves and the s3 setup just above belong to the jal and its delay slot.
        // They must stay before the call, and a2 is passed as 0.
        sub_00463750(ctx, ram);
        // lw a0, $0004(s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
        // daddu v1, v0, zero
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // sltu v0, v1, a0
        ctx->SetU64(2, unchecked(((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)));
        // Captured before s6 is set, since that addiu is the branch delay slot.
        var cond2 = ctx->GetU64(2) == ctx->GetU64(0);
        // addiu s6, s0, $010C
        ctx->SetS32(22, ctx->GetS32(16) + unchecked((int)0x0000010C));
        if (!(cond2))
        {
            // addiu v1, v1, $0004
            ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x0004));
            // The increment after the test mirrors the delay slot, so v1 also advances by 4 on the
            // exit pass. The comparison is unsigned.
            bool cond3;
            do
            {
                // sltu v0, v1, a0
                ctx->SetU64(2, unchecked(((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)));
                // bne v0, zero
                cond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // addiu v1, v1, $0004
                ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x0004));
            } while (cond3);
        }
        // lw v0, $0004(s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
        // subu v1, s4, s5
        ctx->SetS32(3, ctx->GetS32(20) - ctx->GetS32(21));
        // daddu a2, zero, zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // subu v0, v0, v1
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // sw v0, $0004(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004u, ctx->GetU32(2));
        // lw s4, $00E8(s0)
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000E8u));
        // lw s1, $0004(s2)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u));
        // daddu a0, s4, zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // jal $00463750
        ctx->SetU64(31, unchecked((ulong)(int)(unchecked((int)0x0016FCB8))));
        // daddu a1, s1, zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Second buffer at s0+0xE8, same pattern. Afterwards the end word at +4 is reduced by the
        // length taken before the call. With base 0x1000 and end 0x1040, and no change to +4 by
        // the call, the new end is 0x1000.
        sub_00463750(ctx, ram);
        // lw a0, $0004(s2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u));
        // daddu v1, v0, zero
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // sltu v0, v1, a0
        ctx->SetU64(2, unchecked(((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)));
        // Same scan as the first buffer, written as if/else so both arms reload the end word
        // before the subtraction.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // lw v0, $0004(s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u));
        }
        else
        {
            // addiu v1, v1, $0004
            ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x0004));
            bool cond4;
            do
            {
                // sltu v0, v1, a0
                ctx->SetU64(2, unchecked(((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)));
                // bne v0, zero
                cond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // addiu v1, v1, $0004
                ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x0004));
            } while (cond4);
            // lw v0, $0004(s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u));
        }
        // subu v1, s1, s4
        ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(20));
        // daddu a2, zero, zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // subu v0, v0, v1
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // sw v0, $0004(s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000004u, ctx->GetU32(2));
        // lw s2, $00FC(s0)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000FCu));
        // lw s1, $0004(s3)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
        // daddu a0, s2, zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // jal $00463750
        ctx->SetU64(31, unchecked((ulong)(int)(unchecked((int)0x0016FD10))));
        // daddu a1, s1, zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Third buffer at s0+0xFC (s3). s3 also serves later as the argument to the check and
        // update calls.
        sub_00463750(ctx, ram);
        // lw a0, $0004(s3)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
        // daddu v1, v0, zero
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // sltu v0, v1, a0
        ctx->SetU64(2, unchecked(((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // lw v0, $0004(s3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
        }
        else
        {
            // addiu v1, v1, $0004
            ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x0004));
            bool cond5;
            do
            {
                // sltu v0, v1, a0
                ctx->SetU64(2, unchecked(((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)));
                // bne v0, zero
                cond5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // addiu v1, v1, $0004
                ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x0004));
            } while (cond5);
            // lw v0, $0004(s3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u));
        }
        // subu v1, s1, s2
        ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(18));
        // daddu a2, zero, zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // subu v0, v0, v1
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // sw v0, $0004(s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000004u, ctx->GetU32(2));
        // sw zero, $00F8(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000F8u, ctx->GetU32(0));
        // lw s2, $010C(s0)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000010Cu));
        // lw s1, $0004(s6)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x00000004u));
        // daddu a0, s2, zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // jal $00463750
        ctx->SetU64(31, unchecked((ulong)(int)(unchecked((int)0x0016FD6C))));
        // daddu a1, s1, zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Fourth buffer at s0+0x10C (s6). The word at s0+0xF8 has just been cleared, so the early
        // path no longer returns a stale value.
        sub_00463750(ctx, ram);
        // lw a0, $0004(s6)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x00000004u));
        // daddu v1, v0, zero
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // sltu v0, v1, a0
        ctx->SetU64(2, unchecked(((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // lw v0, $0004(s6)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x00000004u));
        }
        else
        {
            // addiu v1, v1, $0004
            ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x0004));
            bool cond6;
            do
            {
                // sltu v0, v1, a0
                ctx->SetU64(2, unchecked(((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL)));
                // bne v0, zero
                cond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // addiu v1, v1, $0004
                ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x0004));
            } while (cond6);
            // lw v0, $0004(s6)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x00000004u));
        }
        // subu v1, s1, s2
        ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(18));
        // subu v0, v0, v1
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // sw v0, $0004(s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x00000004u, ctx->GetU32(2));
        // lw a1, $0004(s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
        // A zero word at s0+4 skips both helpers and the function returns 0.
        var cond7 = ctx->GetU64(5) == ctx->GetU64(0);
        // addiu s1, s0, $009C
        ctx->SetS32(17, ctx->GetS32(16) + unchecked((int)0x0000009C));
        // The floats at s0+0x174 and s0+0x178 are truncated to integers through cvt.w.s before
        // being passed. f20 is reused as scratch, which is why its caller value was saved.
        if (!(cond7))
        {
            // lwc1 $f1, $0174(s0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000174u));
            // lwc1 $f0, $0178(s0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000178u));
            // daddu a0, s1, zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // cvt.w.s $f2, $f1
            ctx->SetFpuBits(2, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
            // mfc1 a2, $f2
            ctx->SetS32(6, (int)ctx->GetFpuBits(2));
            // lui at, $BF80
            ctx->SetS32(1, unchecked((int)0xBF800000));
            // mtc1 at, $f20
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // cvt.w.s $f1, $f0
            ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
            // mfc1 a3, $f1
            ctx->SetS32(7, (int)ctx->GetFpuBits(1));
            // daddu t0, sp, zero
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            // swc1 $f20, $0000(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
            // daddu t1, s3, zero
            ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
            // jal $00162010
            ctx->SetU64(31, unchecked((ulong)(int)(unchecked((int)0x0016FDF4))));
            // daddu t2, zero, zero
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // Arguments: a0 = s0+0x9C, a2/a3 = converted ints, t0 = sp (slot 0 holds f20), t1 =
            // s3, t2 = 0.
            sub_00162010(ctx, ram);
            // jal $0017BFB8
            ctx->SetU64(31, unchecked((ulong)(int)(unchecked((int)0x0016FDFC))));
            // daddu a0, s3, zero
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Only v0 from this call decides whether the update runs; a0 is s3.
            sub_0017BFB8(ctx, ram);
            // Tested before v0 is cleared because the clear is the branch delay slot. A nonzero
            // result returns 0.
            var cond8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // daddu v0, zero, zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // Rejected check: return 0 through the shared exit. s0+0xF8 keeps the 0 stored
            // earlier.
            if (cond8)
            {
                goto L0;
            }
            // lwc1 $f0, $0174(s0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000174u));
            // daddu a0, s1, zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // lwc1 $f1, $0178(s0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000178u));
            // daddu a1, s3, zero
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // cvt.w.s $f2, $f0
            ctx->SetFpuBits(2, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
            // mfc1 a3, $f2
            ctx->SetS32(7, (int)ctx->GetFpuBits(2));
            // lw a2, $0004(s0)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
            // cvt.w.s $f0, $f1
            ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
            // mfc1 t0, $f0
            ctx->SetS32(8, (int)ctx->GetFpuBits(0));
            // swc1 $f20, $0004(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004u, ctx->GetFpuBits(20));
            // ori t1, sp, $0004
            ctx->SetU64(9, ctx->GetU64(29) | 0x0004ul);
            // jal $001631A8
            ctx->SetU64(31, unchecked((ulong)(int)(unchecked((int)0x0016FE38))));
            // daddu t2, s7, zero
            ctx->SetU64(10, ctx->GetU64(23) + ctx->GetU64(0));
            // t1 is sp|4, the second stack slot holding f20. ori equals sp+4 only while bit 2 of
            // sp is clear.
            sub_001631A8(ctx, ram);
            // sw v0, $00F8(s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000F8u, ctx->GetU32(2));
            // ldl v1, $0007(s7)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(23) + 0x00000007u);
            // ldr v1, $0000(s7)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(23) + 0x00000000u);
            // lw a0, $0008(s7)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x00000008u));
            // sdl v1, $00CF(s0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 0x000000CFu);
            // sdr v1, $00C8(s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0x000000C8u);
            // sw a0, $00D0(s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000D0u, ctx->GetU32(4));
            {
                // s0 is restored here and L0 is jumped over, so v0 still holds the update result
                // written to s0+0xF8.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                goto L1;
            }
        }
        // daddu v0, zero, zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    // Shared exit for the early copy, the zero-count path and the rejected check. v0 is already
    // set on each.
    L0:
        // lq s0, $0090(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    // Restores must mirror the offsets saved at entry; s0 was restored on whichever path reached
    // here.
    L1:
        // lq s7, $0020(sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq s6, $0030(sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // lq s5, $0040(sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // lq s4, $0050(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // lq s3, $0060(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // lq s2, $0070(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // lq s1, $0080(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // ld ra, $0010(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // lwc1 $f20, $00A0(sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        // daddiu sp, sp, $00B0
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x000000B0));
        // jr ra

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // Control goes back through the dispatcher with the restored ra; nothing here runs after
        // it.
        return;
    }

    /// <summary>
    /// Secondary entry eight bytes before sub_0016FE98.
    /// </summary>
    public static unsafe void sub_0016FE90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0016FE90u, ctx, ram)) return;
        // Raises sp by 160 without restoring any register, then continues straight into
        // sub_0016FE98. The order of these two steps must not change.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        sub_0016FE98(ctx, ram);
    }
}
