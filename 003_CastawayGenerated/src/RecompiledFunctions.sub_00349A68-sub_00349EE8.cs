/*
 * The functions run game routines against an emulated register file and RAM: numbered CpuContext
 * registers hold values, register 29 serves as the stack pointer, register 31 holds the return
 * address, register 0 reads as zero, and memory goes through Ps2Memory. Each function first asks
 * RuntimeDispatcher.CheckEntry whether to run, saves the registers it changes in a stack frame,
 * and leaves through OnReturn with the address in register 31. sub_00349A68 moves a float at
 * object+216 by a step and flips state bits at object+212 when a limit is crossed. sub_00349B98
 * acts on that same float. sub_00349A68 and sub_00349EE8 make the same indirect call, sub_00349E38
 * and sub_00349E80 share one body, and sub_00349CB8 maps a small index to a constant.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // FUN_00349a68 @ 0x00349a68
    public static unsafe void sub_00349A68(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the body is skipped; every function here opens with this
        // guard.
        if (RuntimeDispatcher.CheckEntry(3447400u, ctx, ram))
            return;
        // The 80-byte frame holds registers 16–18 as 128-bit values at +48, +32 and +16, the
        // return address at +0 and F[20] at +64. All are restored at the end, so the caller sees
        // them unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 17 keeps the object pointer, because register 4 is reused for the flags word
        // and for the call arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
        // The word at object+212 holds the state bits; this function tests and sets only bits 0–3.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
        ctx->SetU64(2, ctx->GetU64(4) & 3ul);
        bool _b1 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 becomes the return value at L_L1; it starts at 0 and is set to 1 only when a
        // state bit is switched.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // If bits 0 and 1 are both clear, control goes straight to L_L1, returns 0 and leaves +216
        // untouched.
        if (!_b1)
        {
            // SetS32 loads the upper half and the OR adds the low 16 bits, building a 32-bit
            // constant that is moved into F[0] as raw bits.
            ctx->SetS32(1, 1023934464);
            ctx->SetU64(1, ctx->GetU64(1) | 34953ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // F[12] is read before it is written, so it is a caller-supplied step. If the constant
            // is less than it, F[12] is replaced, so the step never exceeds that constant.
            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[12]);
            bool _b2 = !ctx->Cop1Condition;
            // F[1] is the current value at object+216, and every path below writes F[1] back
            // there.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 216u));
            if (!_b2)
            {
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            }
            ctx->SetU64(2, ctx->GetU64(4) & 1ul);
            bool _b3 = ctx->GetU64(2) == ctx->GetU64(0);
            // The bit-1 mask is computed before the bit-0 branch so it is ready for the test
            // further down.
            ctx->SetU64(2, ctx->GetU64(4) & 2ul);
            if (!_b3)
            {
                // With bit 0 set, twice the step is added to the stored value. For example, a step
                // of 0.25 and a stored 0.6 give 1.1, which is then compared with the constant put
                // in F[20].
                ctx->F[12] = Ps2Float.Add(ref ctx->F[12], ref ctx->F[12]);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Add(ref ctx->F[1], ref ctx->F[12]);
                // Below F[20], the sum is only stored (at L_L0). At or above it, the state
                // switches.
                ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[20], ref ctx->F[1]);
                bool _b4 = !ctx->Cop1Condition;
                ctx->SetS32(3, 4849664);
                if (_b4) goto L_L0;
                // -65536 | 65534 is a mask with only bit 0 clear, so bit 0 is cleared and bit 2
                // set. For example, flags 0x1 become 0x4 and 0x3 become 0x6.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65534ul);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656u));
                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
                ctx->SetS32(5, 5767168);
                ctx->SetU64(2, ctx->GetU64(2) | 4ul);
                ctx->SetS32(5, ctx->GetS32(5) + -19736);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212u, ctx->GetU32(2));
                // Register 16 points at object+220; the float result of the indirect call is
                // written to +224 and +220.
                ctx->SetS32(16, ctx->GetS32(17) + 220);
                ctx->SetS32(18, 1);
                // The object pointer comes from 4849664+1656 = 4851320. Its first word points to a
                // table: the signed 16-bit value at +40 is added to the object pointer to form
                // register 4, and the word at +44 is the call target. Register 5 is 5767168-19736
                // = 5747432.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                // jalr ra, v1
                uint _c5 = ctx->GetU32(3);
                ctx->SetU64(31, 3447584ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_c5, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
                // After the switch, the stored value is reset to the F[20] constant rather than
                // keeping the sum.
                ctx->SetFpuBits(1, ctx->GetFpuBits(20));
                int _g6min0 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 220u, ctx->GetFpuBits(0));
                if (_g6min0 != 0) goto L_L0;
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216u, ctx->GetFpuBits(1));
                goto L_L1;
            }
            // On the bit-1 path, the step is subtracted. F[0] takes the zero register's bits
            // (0.0), so a result below zero is clamped to 0 and the state switches; for example,
            // 0.1 minus 0.25 stores 0.
            ctx->F[1] = Ps2Float.Sub(ref ctx->F[1], ref ctx->F[12]);
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[1], ref ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216u, ctx->GetFpuBits(1));
                goto L_L1;
            }
            // This mask has only bit 1 clear, so bit 1 is cleared and bit 3 set. For example, 0x2
            // becomes 0x8 and 0x3 becomes 0x9.
            ctx->SetS32(2, -65536);
            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            ctx->SetU64(2, ctx->GetU64(2) | 65533ul);
            ctx->SetS32(18, 1);
            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(2) | 8ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212u, ctx->GetU32(2));
            L_L0:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216u, ctx->GetFpuBits(1));
        }
        L_L1:
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Restores from the same offsets used at entry, then releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00349b98 @ 0x00349b98
    public static unsafe void sub_00349B98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3447704u, ctx, ram))
            return;
        // The 112-byte frame saves registers 16–19 at +80, +64, +48 and +32, the return address at
        // +16 and F[20] at +96. Bytes +0..+7 are scratch space for two floats passed by address
        // later.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // F[1] gets the zero register's bits, 0.0, for the comparison below.
        ctx->SetFpuBits(1, ctx->GetU32(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // Register 18 keeps the first argument, whose float at +216 is the one sub_00349A68
        // updates. Register 17 keeps the second argument.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 216u));
        // The work runs only when the stored value is greater than 0.0; otherwise control goes
        // straight to the restore.
        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[1], ref ctx->F[0]);
        bool _b1 = !ctx->Cop1Condition;
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!_b1)
        {
            ctx->SetS32(2, 5308416);
            // Register 19 is 5308416+19760 = 5328176. The word at 5328616 (+440) becomes register
            // 16 and must be non-zero for any call to happen.
            ctx->SetS32(19, ctx->GetS32(2) + 19760);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 440u));
            bool _b2 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!_b2)
            {
                ctx->SetS32(3, ctx->GetS32(16) + 96);
                // Copies four words from 5329456..5329468 into pointer+96..+108. The first read
                // uses the base plus 21040 because register 2 is advanced only afterward.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21040u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 21040);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetFpuBits(0));
                // sub_00440560 gets the pointer in register 4, 1 in register 5, a constant in
                // F[12] and the F[20] constant in F[13].
                ctx->SetS32(5, 1);
                ctx->SetS32(1, 1094713344);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->SetU64(31, 3447852ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(0));
                sub_00440560(ctx, ram);
                // Next, sub_004537F8 gets the pointer and the saved second argument.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3447864ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_004537F8(ctx, ram);
                // sub_0034A810 gets 5328176, 5111808-27000 = 5084808 and 0. A non-zero result is
                // read as a pointer whose first word becomes register 6; otherwise register 6
                // stays 0.
                ctx->SetS32(5, 5111808);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 3447884ul);
                ctx->SetS32(5, ctx->GetS32(5) + -27000);
                sub_0034A810(ctx, ram);
                bool _b3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_b3)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                // Two constant floats are written to sp+0 and sp+4, and register 7 is set to sp,
                // so they are passed by address.
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(1, 1063256064);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // For the last call, F[13] is the current +216 value, F[12] is the F[20] constant,
                // and registers 8–11 hold 2, 0, 0 and 1.
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 216u));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                ctx->SetS32(8, 2);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3447960ul);
                ctx->SetS32(11, 1);
                sub_00442670(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00349cb8 @ 0x00349cb8
    public static unsafe void sub_00349CB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3447992u, ctx, ram))
            return;
        // The address is 5832704 + 4294960880, which wraps in 32 bits to 5832704 - 6416 = 5826288.
        ctx->SetS32(2, 5832704);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294960880u));
        // The comparison is unsigned, so only 0..20 use the table. Negative words, sign-extended
        // by SetS32, become huge unsigned values and fall through to L_L10.
        ctx->SetU64(3, ctx->GetU64(4) < 21ul ? 1ul : 0ul);
        bool _b1 = ctx->GetU64(3) == ctx->GetU64(0);
        // Index × 4 is computed before the branch and used as the table's byte offset.
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        if (!_b1)
        {
            ctx->SetS32(2, 5111808);
            // The table starts at 5111808-16784 = 5095024; for example, index 3 reads the entry at
            // 5095036.
            ctx->SetS32(2, ctx->GetS32(2) + -16784);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // jr v0
            uint _j = ctx->GetU32(4);
            // Each table entry is a code address. Listed addresses jump to the labels below; any
            // other address goes to JumpIndirect, and this function returns.
            switch (_j)
            {
                case 3448036: goto L_L0;
                case 3448048: goto L_L1;
                case 3448060: goto L_L2;
                case 3448072: goto L_L3;
                case 3448084: goto L_L4;
                case 3448096: goto L_L5;
                case 3448108: goto L_L6;
                case 3448120: goto L_L7;
                case 3448132: goto L_L8;
                case 3448144: goto L_L9;
                case 3448156: goto L_L10;
                default: RuntimeDispatcher.JumpIndirect(_j, ctx, ram); return;
            }
        }
        // Each label returns a 32-bit constant in register 2: SetS32 sign-extends the upper half
        // and the OR adds the low 16 bits without touching the extended bits. L_L10 is also the
        // result for out-of-range values.
        L_L10:
        ctx->SetS32(2, -1513881600);
        ctx->SetU64(2, ctx->GetU64(2) | 56939ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L0:
        ctx->SetS32(2, -1987182592);
        ctx->SetU64(2, ctx->GetU64(2) | 15896ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L1:
        ctx->SetS32(2, -1342504960);
        ctx->SetU64(2, ctx->GetU64(2) | 23619ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L2:
        ctx->SetS32(2, 677969920);
        ctx->SetU64(2, ctx->GetU64(2) | 14117ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L3:
        ctx->SetS32(2, -2142437376);
        ctx->SetU64(2, ctx->GetU64(2) | 39747ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L4:
        ctx->SetS32(2, -1860239360);
        ctx->SetU64(2, ctx->GetU64(2) | 20049ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L5:
        ctx->SetS32(2, -581500928);
        ctx->SetU64(2, ctx->GetU64(2) | 58400ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L6:
        ctx->SetS32(2, 836763648);
        ctx->SetU64(2, ctx->GetU64(2) | 22329ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L7:
        ctx->SetS32(2, -933167104);
        ctx->SetU64(2, ctx->GetU64(2) | 51613ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L8:
        ctx->SetS32(2, -873529344);
        ctx->SetU64(2, ctx->GetU64(2) | 27226ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L_L9:
        ctx->SetS32(2, -175112192);
        ctx->SetU64(2, ctx->GetU64(2) | 30945ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00349e38 @ 0x00349e38
    public static unsafe void sub_00349E38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3448376u, ctx, ram))
            return;
        // The 32-byte frame keeps the return address at +16. Bytes +0..+11 are zeroed and passed
        // by address in register 5.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The object pointer comes from 4849664+1832 = 4851496. The table at its first word
        // supplies a signed 16-bit adjustment at +72 and the call target at +76.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u));
        // Arguments: register 4 is the adjusted object pointer, 5 is sp (three zero words), 6 is
        // 255 and 7 is 1.
        ctx->SetS32(6, 255);
        ctx->SetS32(7, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        // jalr ra, v0
        uint _c7 = ctx->GetU32(2);
        ctx->SetU64(31, 3448436ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_c7, ctx, ram);
        // Register 2 is not touched after the call, so the callee's result is returned as is.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00349e80 @ 0x00349e80
    public static unsafe void sub_00349E80(CpuContext* ctx, byte* ram)
    {
        // Same body as sub_00349E38; only the return address stored before the call differs.
        if (RuntimeDispatcher.CheckEntry(3448448u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u));
        ctx->SetS32(6, 255);
        ctx->SetS32(7, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        // jalr ra, v0
        uint _c8 = ctx->GetU32(2);
        ctx->SetU64(31, 3448508ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_c8, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00349ec8 @ 0x00349ec8
    public static unsafe void sub_00349EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3448520u, ctx, ram))
            return;
        // Calls sub_0034B2F0 with register 4 = 5308416+19760 = 5328176, the same base sub_00349B98
        // uses; its register 2 is returned unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3448540ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034B2F0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // FUN_00349ee8 @ 0x00349ee8
    public static unsafe void sub_00349EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3448552u, ctx, ram))
            return;
        // Saves register 16 as 128 bits at +16 and the return address at +0 in a 32-byte frame.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(5, 5767168);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 is 5308416+19624 = 5328040, and the call's float result in F[0] is stored at
        // 5328044.
        ctx->SetS32(16, 5308416);
        // This is the same indirect call sub_00349A68 makes on a state switch: object from
        // 4851320, table offsets +40 and +44, and second argument 5747432.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656u));
        ctx->SetS32(16, ctx->GetS32(16) + 19624);
        ctx->SetS32(5, ctx->GetS32(5) + -19736);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
        // jalr ra, v1
        uint _c9 = ctx->GetU32(3);
        ctx->SetU64(31, 3448608ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_c9, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
