/*
 * Two routines work on one object, which arrives in register 4 and stays in register 16, and share
 * its fields at +372, +376, +380, +384, +388 and +1708. sub_00103370 adds a float amount to a
 * fractional accumulator at +380 and passes whole steps to sub_0010B348, once for the +384 word
 * with counter +372 and once for the +388 word with counter +376. When a helper returns zero, it
 * clears +388 and a flag bit. sub_001035C0 runs a chain of helpers on the object, rewinds the word
 * at +396, passes the +384 and +184 values on, and zeroes several fields. Both follow the MIPS
 * convention modelled by CpuContext: arguments go in registers 4–9, the result in register 2 and
 * the return address in register 31, and saved registers live in an 80-byte stack frame.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // func=sub_00103370 start=0x00103370 end=0x001035C0 section=.text
    public static unsafe void sub_00103370(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the body is skipped, so no frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x00103370U, ctx, ram)) return;
        // The 80-byte frame holds registers 16–18 at +48/+32/+16, the return address at +0 and
        // float register 20 at +64. The epilogue reads these same slots back.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        // Register 16 keeps the object pointer because every call below overwrites register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 384U));
        // Register 2 is reloaded with the same constant on both outcomes, so the base for the -572
        // load below is ready either way. If both +384 and +388 are zero, the routine goes
        // straight to the epilogue.
        bool firstIsZero = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 4849664);
        if (firstIsZero)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388U));
        bool secondIsZero = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 4849664);
        if (secondIsZero)
        {
            goto L2;
        }

        }
        ctx->SetS32(1, 1148846080);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724U));
        ctx->SetS32(5, 131072);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 432U));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        ctx->SetU64(31, 1061836UL);
        // Float register 20 becomes the product of the constant bits, the float at base minus 572
        // and the object's float at +432.
        ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        RecompiledFunctions.sub_003F26A0(ctx, ram);
        ctx->SetFpuBits(1, ctx->GetU32(0));
        // Float register 1 holds zero bits, so this tests 0 <= first result. The second call's
        // result then scales f20 as returned, or negated when the first result was below zero.
        // Example: first -0.5, second -0.5 gives a factor of 0.5.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        ctx->SetS32(5, 131072);
        if (ctx->Cop1Condition)
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
        ctx->SetU64(31, 1061872UL);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        RecompiledFunctions.sub_003F26A0(ctx, ram);
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        goto L0;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
        ctx->SetU64(31, 1061892UL);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        RecompiledFunctions.sub_003F26A0(ctx, ram);
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
    L0:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 384U));
        bool noPrimary = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(4, 5767168);
        if (!noPrimary)
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        ctx->SetU64(31, 1061928UL);
        // Register 18 defaults to 0. It takes the word at offset 20 of the returned pointer only
        // when sub_0040D9C0 returns non-null, and it serves as the limit for the check below.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        RecompiledFunctions.sub_0040D9C0(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20U));
        }

        // The sum at +380 plus f20 is converted to an integer step in register 17, and only the
        // leftover after subtracting that step is stored back, whatever the step is. Example: 0.75
        // + 1.5 = 2.25 gives a step of 2 and stores 0.25.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 380U));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(17, (int)ctx->GetFpuBits(1));
        ctx->SetFpuBits(1, ctx->GetU32(17));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        bool noWholeStep = (ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380U, ctx->GetFpuBits(0));
        if (!noWholeStep)
        {
            // A non-zero step goes to sub_0010B348 in register 7, with the +384 word in 5, the
            // +372 counter in 6, bit 8 of +1708 in 8 and 0 in 9. The step is then added to +372.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 384U));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(8, ctx->GetS32(8) >> 8);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372U));
            ctx->SetU64(8, ctx->GetU64(8) & 1UL);
            ctx->SetU64(31, 1062012UL);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            RecompiledFunctions.sub_0010B348(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372U));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372U, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
        // Register 6 stays 0 when the word at (+148)+924+8 is -1. Otherwise it is 1 only when byte
        // 17 of the 208-byte entry at that index in the table at +76 is zero. Example: index 3
        // reads table + 641.
        ctx->SetS32(3, -1);
        ctx->SetS32(4, ctx->GetS32(2) + 924);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
        bool t = (ctx->GetU64(5) == ctx->GetU64(3));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t)
        {
            ctx->SetS32(2, 208);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76U));
            long _m = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            // HI and LO are set as the multiply instruction leaves them.
            ctx->LO = unchecked((ulong)(int)_m);
            ctx->HI = unchecked((ulong)(int)(_m >> 32));
            ctx->SetS32(2, (int)_m);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 17U));
            ctx->SetU64(6, (ctx->GetU64(3) < 1UL) ? 1UL : 0);
        }

        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388U));
            goto L1;
        }
        // If the signed limit in register 18 is below the +372 counter, which already includes
        // this step, the counter is reset to 0. Register 17 becomes counter plus step minus limit,
        // and its float value replaces the accumulator before sub_0010B348 runs again. Example:
        // counter 12, step 2, limit 10 gives 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372U));
        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(3)) ? 1UL : 0);
        bool notBelow = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));
        if (!notBelow)
        {
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
        ctx->SetS32(17, ctx->GetS32(2) - ctx->GetS32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372U, ctx->GetU32(0));
        ctx->SetFpuBits(0, ctx->GetU32(17));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetS32(8, ctx->GetS32(8) >> 8);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 384U));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(8) & 1UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380U, ctx->GetFpuBits(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1062156UL);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        RecompiledFunctions.sub_0010B348(ctx, ram);
        }

        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388U));
    // Every route into L1 arrives with the +388 word in register 2. When it is zero, only register
    // 16 is restored here and L3 does the rest.
    L1:
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        goto L3;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
        ctx->SetU64(5, ctx->GetU64(0) | 32768UL);
        ctx->SetU64(31, 1062184UL);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        // A zero result from sub_003ED7E8 leads to the clearing path after this block. A non-zero
        // result leads to the secondary step.
        RecompiledFunctions.sub_003ED7E8(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388U));
        }
        else
        {
        // The secondary step truncates f20 itself rather than the accumulator, so its fraction is
        // not carried over. A zero step exits at once.
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
        ctx->SetS32(17, (int)ctx->GetFpuBits(0));
        bool noSecondaryStep = (ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (noSecondaryStep)
        {
            goto L2;
        }
        // This call has the same shape as the primary step but passes the +388 word, the +376
        // counter, bit 9 of +1708 and 1 in register 9. The step is then added to +376.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388U));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(8) >> 9);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376U));
        ctx->SetU64(8, ctx->GetU64(8) & 1UL);
        ctx->SetU64(31, 1062240UL);
        ctx->SetS32(9, 1);
        RecompiledFunctions.sub_0010B348(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376U));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 376U, ctx->GetU32(2));
        goto L2;
        }
        // On the clearing path, sub_0011FD40 receives the object, the +388 word and the address of
        // +376, and sub_0010BA00 then receives the address at +1608.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1062268UL);
        ctx->SetS32(6, ctx->GetS32(16) + 376);
        RecompiledFunctions.sub_0011FD40(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1062280UL);
        ctx->SetS32(5, ctx->GetS32(16) + 1608);
        RecompiledFunctions.sub_0010BA00(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
        ctx->SetS32(2, -196608);
        // The mask -196608 | 65535 equals 0xFFFDFFFF, so the AND clears only bit 17 of +1708.
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 388U, ctx->GetU32(0));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708U, ctx->GetU32(3));
    // The saved slots are restored, the frame is popped and the return address goes to
    // RuntimeDispatcher.OnReturn.
    L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
    L3:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001035C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001035C0U, ctx, ram)) return;
        // This frame holds registers 16–19 at +64 down to +16 and the return address at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1062372UL);
        // Register 17 holds the address of the word pair at +392/+396 and survives the calls
        // because it is a saved register.
        ctx->SetS32(17, ctx->GetS32(16) + 392);
        // The first helper receives the object in register 4 straight from entry. Each later pair
        // sets register 31 before register 4, and the arguments are the same either way.
        RecompiledFunctions.sub_0010AAC8(ctx, ram);
        ctx->SetU64(31, 1062380UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_0010ABF0(ctx, ram);
        ctx->SetU64(31, 1062388UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_0011F718(ctx, ram);
        ctx->SetU64(31, 1062396UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_0010C6B8(ctx, ram);
        ctx->SetU64(31, 1062404UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_0011F468(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 408U, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // The +392 and +396 words are captured in registers 19 and 18 before sub_00463750 receives
        // them with 0 in register 6.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 392U));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 1062432UL);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        RecompiledFunctions.sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        }
        else
        {
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        do
        {
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0);
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        }
        while (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        }

        // The +396 word is read again after the call and reduced by the span captured before it.
        // If the call changed nothing, it ends equal to +392. Example: 0x1000 and 0x1040 give a
        // span of 0x40 and a result of 0x1000.
        ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(19));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372U, ctx->GetU32(0));
        // +384 is read before it is cleared, so sub_0011FD40 still gets its old value together
        // with the address of +372. This mirrors the +388/+376 call above.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 384U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 376U, ctx->GetU32(0));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1062524UL);
        ctx->SetS32(6, ctx->GetS32(16) + 372);
        RecompiledFunctions.sub_0011FD40(ctx, ram);
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
        // +184 is read before the block below clears it. Meanwhile the +1708 flags keep only bit
        // 0, and +384, +388, +200, +476 and +356 are zeroed.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184U));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 388U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 476U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356U, ctx->GetU32(0));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        ctx->SetS32(4, 5767168);
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 1062580UL);
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        // sub_0040DE70 gets the same fixed first argument as sub_0040D9C0 above, the +184 word and
        // 1. Afterwards +184 is cleared and +192 is decremented.
        RecompiledFunctions.sub_0040DE70(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184U, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192U, ctx->GetU32(2));
        }

        ctx->SetU64(31, 1062604UL);
        // The final call receives the +1716 word.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1716U));
        RecompiledFunctions.sub_00121A48(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
