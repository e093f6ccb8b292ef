/*
 * Runs a routine that takes an object in register 4 and further pointers in registers 5 through 8.
 * It fetches a value through sub_0027FDC8 and, when that value is non-zero, builds several blocks
 * of floats on its stack frame and passes them to two calls made through per-object address
 * tables. Register 29 serves as the stack pointer: the prologue reserves 352 bytes and saves
 * registers 16 to 23 as 128-bit values and register 31 as 64 bits, and the epilogue restores them
 * before handing register 31 to RuntimeDispatcher.OnReturn. The incoming arguments are copied into
 * registers 17, 18, 20, 21 and 22 so they survive the nested calls. Before every call, register 31
 * is loaded with a fixed address. All memory access goes through Ps2Memory on the shared ram
 * buffer, and all float arithmetic goes through Ps2Float.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_00304040 @ 0x00304040
    public static void sub_00304040(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine returns at once, before any register or stack
        // change, so no frame is reserved and nothing below runs.
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x00304040u, ctx, ram)) return;
        // Reserves the 352-byte frame. Every save slot and scratch block below is addressed from
        // this lowered register 29, and the matching add at the end must use the same size.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-352));
        // 1065353216 is 0x3F800000, the IEEE-754 bit pattern of 1.0f. It is moved raw into FPU
        // register 0 and then stored to the frame words at offsets 0, 4, 8 and 12.
        ctx->SetS32(1, (int)1065353216);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)320)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)304)), ctx->GetVec(18));
        // Copies register 4 into register 17 by adding register 0, which the code uses as a zero
        // operand. Registers 18, 20, 21 and 22 likewise keep registers 6, 5, 7 and 8, interleaved
        // with the register saves.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)288)), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)272)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)256)), ctx->GetVec(21));
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)240)), ctx->GetVec(22));
        ctx->SetU64(21, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        // Register 16 is saved in the highest slot, 336. It is reloaded from there on every exit
        // path rather than in the closing restore block, because register 16 is overwritten later.
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)336)), ctx->GetVec(16));
        ctx->SetU64(22, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)224)), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)208)), ctx->GetU64(31));
        // The first call's argument is the word at offset 52 of the register-17 object. The same
        // word is re-read before each sub_0027FE40 call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)52))));
        Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)0)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)12)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)8)), ctx->GetFpuBits(0));
        ctx->SetU64(31, (ulong)(3162268));
        Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)4)), ctx->GetFpuBits(0));
        global::Castaway.Generated.RecompiledFunctions.sub_0027FDC8(ctx, ram);
        // The result left in register 2 is kept in register 19. A zero result skips all the work
        // and falls straight to the epilogue.
        ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        bool cond16 = ctx->GetU64(19) == ctx->GetU64(0);
        // Reloading register 16 here, before the test, covers the early-exit path, since the
        // restore block at the end never restores it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)336))));
        if (!cond16)
        {
            // sub_00302D98 is called only when the word at offset 12 of the register-17 object is
            // non-zero. Its arguments are that word, register 18, register 21 and register 22.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)12))));
            bool cond26 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            if (!cond26)
            {
                ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(3162304));
                ctx->SetU64(7, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                global::Castaway.Generated.RecompiledFunctions.sub_00302D98(ctx, ram);
            }
            // When registers 21 and 22 are both non-zero, frame word 12 (still 1.0f from the
            // prologue) becomes 1.0 * [r21+12] + [r22+12]; for example, 2.0 and 0.5 give 2.5. If
            // either pointer is zero, the word stays 1.0.
            bool cond44 = ctx->GetU64(21) == ctx->GetU64(0);
            // Register 2 holds 4849664 (0x4A0000) on every path to the load below. That load adds
            // 4294944552u, which with uint wraparound subtracts 22744.
            ctx->SetS32(2, (int)4849664);
            if (!cond44)
            {
                bool cond46 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)12))));
                if (!cond46)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(21) + (int)12))));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(22) + (int)12))));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)12)), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)4849664);
                }
            }
            // Builds 5308416 + 4816 = 5313232 (0x5112D0) as the argument for sub_00261C50.
            ctx->SetS32(4, (int)5308416);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)4816));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944552u)));
            ctx->SetU64(31, (ulong)(3162364));
            // Register 23 keeps the 0x4A0000 base so the same word can be re-read for sub_004537F8
            // after the intervening calls.
            ctx->SetU64(23, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            global::Castaway.Generated.RecompiledFunctions.sub_00261C50(ctx, ram);
            // sub_00453510 receives frame+80 in register 4, the word loaded into register 16,
            // register 2 as left by sub_00261C50, the constant 1, and zeros in registers 8 and 9.
            // The frame word at offset 84 is then read back and stored at offset 40 of the
            // register-17 object.
            ctx->SetS32(4, (int)(ctx->GetS32(29) + (int)80));
            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(9, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(3162392));
            ctx->SetS32(7, (int)1);
            global::Castaway.Generated.RecompiledFunctions.sub_00453510(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)84))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)52))));
            ctx->SetU64(31, (ulong)(3162408));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)40)), ctx->GetFpuBits(0));
            global::Castaway.Generated.RecompiledFunctions.sub_0027FE40(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)40))));
            // Compares [r17+40] with F[0] as left by sub_0027FE40. Only when the stored value is
            // smaller is the call repeated, and the F[0] it leaves is written to offset 40. On
            // both paths, F[0] is then reloaded from offset 40.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)40))));
            }
            else
            {
                ctx->SetU64(31, (ulong)(3162436));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)52))));
                global::Castaway.Generated.RecompiledFunctions.sub_0027FE40(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)40)), ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)40))));
            }
            // Forms a float constant in two steps: 1064173568 (0x3F6E0000) supplies the upper
            // half, and ORing 61167 (0xEEEF) sets the low bits. The resulting bits are 0x3F6EEEEF,
            // about 0.9333f. Offset 36 of the register-17 object becomes offset 40 divided by this
            // constant; for example, 14.0 / 0.9333 ≈ 15.0.
            ctx->SetS32(1, (int)1064173568);
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 61167UL));
            ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)28))));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)32))));
            // Frame offsets 80 and 84 now hold copies of [r17+28] and [r17+32]. They feed the
            // float block below and are overwritten afterwards.
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)80)), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)84)), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)36)), ctx->GetFpuBits(0));
            // Picks the object for the first indirect call. It uses [r19+20] if that is non-zero;
            // otherwise the word at offset 20 of the object that [r19+24] points to; otherwise
            // zero when [r19+24] is also zero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(19) + (int)20))));
            bool cond146 = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            if (!cond146)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(19) + (int)24))));
                bool cond153 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!cond153)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(2) + (int)20))));
                }
            }
            // The object's table pointer sits at its offset 76. Entry offset 16 holds a signed
            // 16-bit adjustment that is added to the object pointer to form register 4, and entry
            // offset 20 holds the target passed to CallIndirect. Register 20 and zero are the next
            // two arguments.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(7) + (int)76))));
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((int)ctx->GetU32(3) + (int)16))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(3) + (int)20))));
            var branch179 = (uint)(((int)ctx->GetU32(2)));
            ctx->SetU64(31, (ulong)(3162544));
            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(branch179, ctx, ram);
            // Using 0.5f (bits 0x3F000000), this computes t = [r17+28] - 0.5 * [r17+48]. Frame
            // offsets 96..108 then receive t times the four floats at r18+0..12 plus [r17+32]
            // times the four floats at r18+16..28. For example, t = 2, [r17+32] = 3, [r18+0] = 1
            // and [r18+16] = 4 give 2*1 + 3*4 = 14 at offset 96. The separate products are also
            // stored at offsets 112..140.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)48))));
            ctx->SetS32(2, (int)(ctx->GetS32(18) + (int)16));
            ctx->SetS32(1, (int)1056964608);
            ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
            ctx->SetS32(8, (int)4849664);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)80))));
            // Registers 5, 6 and 7 are set here to 1, frame+16 and frame+0, and they stay
            // unchanged up to the second indirect call. Register 4 is set to frame+144 only as the
            // default for the block choice further down.
            ctx->SetS32(4, (int)(ctx->GetS32(29) + (int)144));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(2) + (int)4))));
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(2) + (int)12))));
            ctx->SetS32(5, (int)1);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(2) + (int)8))));
            ctx->SetS32(6, (int)(ctx->GetS32(29) + (int)16));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(18) + (int)0))));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)36))));
            ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)40))));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)84))));
            ctx->F[5] = Ps2Float.Mul(ctx->F[13], ctx->F[3]);
            // -1090519040 is the bit pattern 0xBF000000, which is -0.5f. [r17+36] and [r17+40] are
            // scaled by it for frame offsets 16 and 20, and their negations (positive halves) go
            // to offsets 24 and 28.
            ctx->SetS32(1, (int)(-1090519040));
            ctx->SetFpuBits(7, (uint)ctx->GetU32(1));
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(18) + (int)4))));
            ctx->F[12] = Ps2Float.Mul(ctx->F[16], ctx->F[2]);
            ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(18) + (int)16))));
            ctx->F[10] = Ps2Float.Mul(ctx->F[10], ctx->F[2]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(18) + (int)8))));
            ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[2]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(18) + (int)12))));
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)112)), ctx->GetFpuBits(5));
            ctx->F[11] = Ps2Float.Mul(ctx->F[14], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)132)), ctx->GetFpuBits(12));
            ctx->F[2] = Ps2Float.Mul(ctx->F[15], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)16)), ctx->GetFpuBits(4));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)20)), ctx->GetFpuBits(1));
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)116)), ctx->GetFpuBits(11));
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)128)), ctx->GetFpuBits(2));
            ctx->F[7] = Ps2Float.Add(ctx->F[11], ctx->F[12]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)120)), ctx->GetFpuBits(0));
            ctx->F[9] = Ps2Float.Add(ctx->F[0], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)124)), ctx->GetFpuBits(6));
            ctx->F[3] = Ps2Float.Add(ctx->F[6], ctx->F[10]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)96)), ctx->GetFpuBits(5));
            ctx->F[4] = Ps2Float.Neg(ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)100)), ctx->GetFpuBits(7));
            ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)104)), ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)108)), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)24)), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)28)), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)136)), ctx->GetFpuBits(8));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)140)), ctx->GetFpuBits(10));
            ctx->SetS32(1, (int)1065353216);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            // The unaligned left/right double-word pair copies the 8 bytes at frame offset 96 to
            // offset 80. Offsets 80 and 84 then hold the first two combined sums instead of
            // [r17+28] and [r17+32].
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
            // After the four half values at offsets 16..28, frame words 32, 36, 40 and 44 become
            // 0, 1.0f, 1.0f and 0.
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)36)), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)32)), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)40)), ctx->GetFpuBits(0));
            // Reads the word at 0x4A0000 - 452, formed as register 8 plus 4294966844u. When that
            // word is non-zero, register 4 becomes the word plus 480; otherwise register 4 stays
            // at frame+144.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 4294966844u)));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)44)), (uint)ctx->GetU32(0));
            ctx->SetS32(2, (int)(ctx->GetS32(3) + (int)480));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)80))));
            if (ctx->GetU64(3) != 0UL)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(2)));
            }
            // Let s0 and s1 be the floats at offsets 0 and 20 of the block chosen in register 4.
            // Frame words 48..76 become [r18+0]*s0, [r18+4]*s1, ([r18+48]+frame80)*s0+[+48], 0,
            // [r18+16]*s0, [r18+20]*s1, ([r18+52]+frame84)*s1+[+52], and 0. For example, s0 = 2,
            // [r18+48] = 1, frame80 = 3 and [+48] = 5 give (1+3)*2+5 = 13 at offset 56.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(18) + (int)48))));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU64(4) + (int)0))));
            ctx->SetS32(2, (int)(ctx->GetS32(4) + (int)16));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(20) + (int)96))));
            ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[3]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(18) + (int)52))));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)84))));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)32))));
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)48)), ctx->GetFpuBits(13));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(2) + (int)4))));
            ctx->F[14] = Ps2Float.Mul(ctx->F[14], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)52)), ctx->GetFpuBits(14));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU64(4) + (int)0))));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU64(4) + (int)48))));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)60)), (uint)ctx->GetU32(0));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)56)), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU64(4) + (int)0))));
            ctx->F[15] = Ps2Float.Mul(ctx->F[15], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)64)), ctx->GetFpuBits(15));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(2) + (int)4))));
            ctx->F[16] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)68)), ctx->GetFpuBits(16));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(2) + (int)4))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU64(4) + (int)52))));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)76)), (uint)ctx->GetU32(0));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)72)), ctx->GetFpuBits(2));
            // The second indirect call goes through the table that the register-20 object holds at
            // its offset 96. The signed 16-bit adjustment is at entry offset 432 and the target at
            // 436. Registers 5, 6 and 7 still hold 1, frame+16 and frame+0.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((int)ctx->GetU32(3) + (int)432))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(3) + (int)436))));
            var branch287 = (uint)(((int)ctx->GetU32(2)));
            ctx->SetU64(31, (ulong)(3162972));
            ctx->SetS32(4, (int)(ctx->GetS32(20) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(branch287, ctx, ram);
            // Re-reads the word at 0x4A0000 - 22744 through register 23 rather than reusing
            // register 16, and passes it with the register-20 object to sub_004537F8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4294944552u)));
            ctx->SetU64(31, (ulong)(3162984));
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            global::Castaway.Generated.RecompiledFunctions.sub_004537F8(ctx, ram);
            // The second sub_00302D98 call needs both [r17+12] and [r17+16] to be non-zero. It
            // passes [r17+16], zero, register 21 and register 22. Register 16 is reloaded from
            // slot 336 on every way out of this test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)12))));
            bool cond337 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)336))));
            if (!cond337)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((int)ctx->GetU32(17) + (int)16))));
                bool cond345 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                if (!cond345)
                {
                    ctx->SetU64(7, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(3163020));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    global::Castaway.Generated.RecompiledFunctions.sub_00302D98(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)336))));
                }
            }
        }
        // Restores registers 17 to 23 and register 31 from the slots the prologue wrote. Register
        // 16 was already restored on each path.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)320))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)304))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)288))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)272))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)256))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)240))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)224))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(((int)ctx->GetU32(29) + (int)208)))));
        // Releases the 352-byte frame and returns through the dispatcher to the address restored
        // into register 31.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)352));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
