/*
 * Models one routine on the CpuContext register file and emulated RAM. It opens a 384-byte stack
 * frame, saves registers 16-20, 31 and FPU 20-22, and reads an object pointer from a global word.
 * If that pointer is zero, it restores the saved registers and returns register 2 = 0. Otherwise
 * it scales two four-float vectors of that object by the two incoming floats and adds them, then
 * builds plus and minus vectors on the stack around the point passed in register 6. It then makes
 * five calls through a function table reached from the object in register 5, plus a sixth and a
 * direct call only when the fourth returns non-zero, passes them the stack blocks it filled, and
 * returns register 2 = 1. All data moves through ctx registers and ram, so the save/restore
 * offsets and the register 31 value set before each call must stay matched.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function sub_00323850 at 0x00323850</summary>
    public static void sub_00323850(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the routine returns at once,
        // before any frame is pushed or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x00323850u, ctx, ram)) return;

        // Register 29 is the stack pointer. The 384-byte frame opened here is released only by
        // adding 384 at the end, so any new exit path must restore it too.
        ctx->SetS32(29, ctx->GetS32(29) - 384);
        // Register 2 gets 4849664 (0x004A0000). The later add of 4294966844u wraps in 32 bits to
        // subtracting 452, so the object pointer is read from 0x0049FE3C into register 4.
        ctx->SetS32(2, 4849664);
        // Preserved registers are stored at sp+256..368. The reads before the return use the same
        // offsets, so both sides must change together.
        Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(18));
        // Register 0 always reads as zero, so adding it is a plain copy. The point in register 6
        // goes to 8, the table-owning object in 5 goes to 18, and the argument in 7 goes to 20.
        ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 360u, ctx->GetFpuBits(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetFpuBits(20));
        // The float arguments in FPU 12 and 13 are kept in FPU 20 and 21, because FPU 12 is
        // overwritten before two of the table calls.
        ctx->SetFpuBits(21, ctx->GetFpuBits(13));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294966844u));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(19));
        Write64(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetFpuBits(22));

        // Register 2 is cleared before the test, so a zero object pointer falls straight to the
        // epilogue and returns 0.
        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isNull)
        {
            ctx->SetS32(2, ctx->GetS32(4) + 224);
            // The four floats at object+224 are scaled by FPU 20 and first stored at sp+32..44.
            ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(4) + 224u));
            ctx->SetFpuBits(8, Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetS32(3, ctx->GetS32(4) + 240);
            ctx->SetFpuBits(6, Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[3] = Mul(ctx->F[3], ctx->F[20]);
            ctx->SetFpuBits(7, Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[8] = Mul(ctx->F[8], ctx->F[20]);
            ctx->F[6] = Mul(ctx->F[6], ctx->F[20]);
            ctx->SetS32(2, ctx->GetS32(29) + 16);
            ctx->F[7] = Mul(ctx->F[7], ctx->F[20]);
            Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(3));
            Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(8));
            ctx->SetS32(19, ctx->GetS32(4) + 160);
            Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(6));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(7));
            ctx->SetS32(6, 1);
            // FPU 22 gets bit pattern 0 (0.0f). It is then used as the zero for w lanes and for
            // FPU 12.
            ctx->SetFpuBits(22, ctx->GetU32(0));
            ctx->SetS32(17, ctx->GetS32(20) + 32);
            // The four floats at object+240 are scaled by FPU 21, stored at sp+48..60, and added
            // lane by lane to the first scaled vector, giving sum S.
            ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(4) + 240u));
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->F[4] = Mul(ctx->F[4], ctx->F[21]);
            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->F[0] = Mul(ctx->F[0], ctx->F[21]);
            ctx->F[1] = Mul(ctx->F[1], ctx->F[21]);
            ctx->SetFpuBits(9, Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->F[2] = Mul(ctx->F[2], ctx->F[21]);
            ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(8)));
            ctx->F[3] = Add(ctx->F[3], ctx->F[0]);
            Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(4));
            ctx->F[6] = Add(ctx->F[6], ctx->F[1]);
            Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
            ctx->F[7] = Add(ctx->F[7], ctx->F[2]);
            Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
            ctx->F[8] = Add(ctx->F[8], ctx->F[4]);
            Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
            Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(6));
            // With P read from register 8, the result is sp+0..8 = S.xyz, sp+16 = P+S and sp+32 =
            // P-S, both with w = 0. For example, P = (10,0,5) and S = (2,3,1) give (12,3,6,0) and
            // (8,-3,4,0). S.y and S.z are re-read from sp+20 and sp+24 before those slots are
            // overwritten, so this order matters.
            ctx->F[4] = Sub(ctx->F[5], ctx->F[3]);
            Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(7));
            ctx->F[5] = Add(ctx->F[5], ctx->F[3]);
            Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(8));
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
            Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(8) + 4u));
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 4u));
            Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            ctx->F[3] = Add(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Sub(ctx->F[2], ctx->F[0]);
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 8u));
            Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5));
            ctx->F[0] = Add(ctx->F[9], ctx->F[1]);
            Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
            ctx->F[9] = Sub(ctx->F[9], ctx->F[1]);
            Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(4));
            Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
            Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(22));
            Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
            Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(9));
            Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(22));

            // Each table call reads the table pointer at register 18 + 96. From one entry it takes
            // a signed 16-bit adjustment, which it adds to register 18 to form register 4, and a
            // function address to jump to. Entry 240/244 gets register 5 = object+160 and register
            // 6 = 1.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 96u));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 240u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 244u));
            uint target0 = ctx->GetU32(3);
            // Register 31 gets 0x003239A8, 344 bytes past this routine's entry, as the return
            // address for this call. Each later call gets its own value.
            ctx->SetU64(31, 3291560ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target0, ctx, ram);

            // The table pointer is read again, because the registers that held it are not kept
            // across the call. Entry 256/260 gets register 5 = object+160, register 6 = 2 and FPU
            // 12 = 0.0.
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(18) + 96u));
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, 2);
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(7) + 256u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 260u));
            uint target1 = ctx->GetU32(2);
            ctx->SetU64(31, 3291592ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target1, ctx, ram);

            // sub_0047C480 gets register 4 = sp+64, register 5 = 0 and register 6 = 160, the same
            // bytes sp+64..223 that the stores below fill. Register 16 keeps sp+64 so it can be
            // passed on after the call.
            ctx->SetS32(16, ctx->GetS32(29) + 64);
            ctx->SetS32(6, 160);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3291612ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047C480(ctx, ram);

            ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(20) + 32u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 8u));
            // 1065353216 and -1082130432 are the bit patterns of 1.0f and -1.0f. Relative to
            // sp+64, the block gets -1.0 at +0 and +8, and 1.0 at +16, +32, +112, +116 and +120.
            // It gets FPU 20 and 21 at +40 and +44, 0.0 at +124, and four copies of the floats at
            // register 20 + 32 at +48, +64, +80 and +96.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(5, ctx->GetU32(1));
            Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(3));
            Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(5));
            Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(0));
            Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(1));
            Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetFpuBits(4));
            Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetFpuBits(2));
            Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(5));
            Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(2));
            Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(2));
            Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(3));
            Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
            Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(1));
            Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetFpuBits(4));
            Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(3));
            Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
            Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(1));
            Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetFpuBits(4));
            Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(3));
            Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(0));
            Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(1));
            Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetFpuBits(4));
            Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(2));
            Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetFpuBits(2));
            Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(20));
            Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetFpuBits(21));
            Write32(ctx, ram, ctx->GetU32(29) + 188u, ctx->GetFpuBits(22));

            // Entry 656/660 receives the filled block, since register 5 still holds sp+64.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 96u));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 656u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 660u));
            uint target2 = ctx->GetU32(3);
            ctx->SetU64(31, 3291772ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);

            // Adding sp+16 and sp+32 lane by lane and multiplying by 0.5 (1056964608) recovers P
            // up to float rounding. With the example, (12+8)*0.5 = 10, (3-3)*0.5 = 0 and (6+4)*0.5
            // = 5.
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(5, 1);
            ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->SetS32(6, 1);
            ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[4] = Add(ctx->F[4], ctx->F[0]);
            ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->F[2] = Add(ctx->F[2], ctx->F[5]);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[1] = Add(ctx->F[1], ctx->F[3]);
            // The two halves combine into 0x3F490FDB, about 0.7854 as a float. It is stored at
            // sp+240, between zeros at sp+236 and sp+244, after the recovered point at
            // sp+224..232.
            ctx->SetS32(1, 1061748736);
            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
            ctx->SetFpuBits(5, ctx->GetU32(1));
            ctx->F[4] = Mul(ctx->F[4], ctx->F[0]);
            Write32(ctx, ram, ctx->GetU32(29) + 236u, ctx->GetFpuBits(22));
            ctx->F[2] = Mul(ctx->F[2], ctx->F[0]);
            Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(5));
            ctx->F[1] = Mul(ctx->F[1], ctx->F[0]);
            Write32(ctx, ram, ctx->GetU32(29) + 244u, ctx->GetFpuBits(22));
            Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(4));
            Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetFpuBits(2));
            Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetFpuBits(1));

            // Entry 664/668 is called with registers 5 and 6 = 1. Its register 2 result decides
            // whether the next block runs.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 96u));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 664u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 668u));
            uint target3 = ctx->GetU32(2);
            ctx->SetU64(31, 3291892ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target3, ctx, ram);

            // Register 5 is set to sp+224 on both paths, but only the non-zero path uses it.
            bool resultIsNull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(29) + 224);
            if (!resultIsNull)
            {
                // sub_00463750 gets the returned pointer, sp+224 and the count 32, which spans
                // sp+224..255. After it, entry 672/676 is called with register 5 = 1.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3291912ul);
                ctx->SetS32(6, 32);
                sub_00463750(ctx, ram);

                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 96u));
                ctx->SetS32(5, 1);
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 672u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 676u));
                uint target4 = ctx->GetU32(2);
                ctx->SetU64(31, 3291936ul);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target4, ctx, ram);
            }

            // Entry 256/260 is called again, now with register 6 = 0 instead of 2, and FPU 12 =
            // 0.0.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 96u));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 256u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 260u));
            uint target5 = ctx->GetU32(3);
            ctx->SetU64(31, 3291968ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target5, ctx, ram);
            // Register 2 = 1 is the result whenever the global object pointer was non-zero.
            ctx->SetS32(2, 1);
        }

        // The saved registers are restored from the same offsets and the frame is popped before
        // register 31 is handed to the dispatcher as the return target.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 360u));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetS32(29, ctx->GetS32(29) + 384);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
