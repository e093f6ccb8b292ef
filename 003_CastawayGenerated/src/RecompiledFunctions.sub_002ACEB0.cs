using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each routine works only through the shared register context and emulated memory. Register 29 is
/// the stack pointer, 31 the return address, 4 to 6 the arguments, and 0 always reads as zero.
/// </summary>
public static partial class RecompiledFunctions
{
    // sub_002ACEB0 @ 0x002ACEB0
    public static unsafe void sub_002ACEB0(CpuContext* ctx, byte* ram)
    {
        // A true result returns before the frame is built, so nothing needs restoring. Past this
        // point the routine uses a 64-byte frame holding registers 16, 17, 18 and 31, and register
        // 17 keeps the first argument as the base for every field offset. The word at +132 is
        // overwritten first with 5046272 - 7720 = 5038552.
        if (RuntimeDispatcher.CheckEntry(0x002ACEB0u, ctx, ram))
            return;
        // 0x002ACEB0 (0x002ACEB0)
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0x002ACEB4 (0x002ACEB4)
        ctx->SetS32(2, 5046272);
        // 0x002ACEB8 (0x002ACEB8)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 0x002ACEBC (0x002ACEBC)
        ctx->SetS32(2, ctx->GetS32(2) + -7720);
        // 0x002ACEC0 (0x002ACEC0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 0x002ACEC4 (0x002ACEC4)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x002ACEC8 (0x002ACEC8)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 0x002ACECC (0x002ACECC)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x002ACED0 (0x002ACED0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(2));
        // 0x002ACED4 (0x002ACED4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 464u));
        // 0x002ACED8 (0x002ACED8)
        var b_t0 = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x002ACEDC (0x002ACEDC)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // The comparison was taken before the register 18 copy. That copy runs on both paths and
        // keeps the second argument for the bit-0 test at the end. A nonzero word at +464 is
        // passed to sub_00279AB8 and then zeroed. Just below, 4294940720u is -26576 in uint form,
        // and the 32-bit add wraps, so the store lands at 4849664 - 26576 = 4823088.
        if (!b_t0)
        {
            // 0x002ACEE0 (0x002ACEE0)
            ctx->SetU64(31, 2805480ul);
            // 0x002ACEE4 (0x002ACEE4)
            sub_00279AB8(ctx, ram);
            // 0x002ACEE8 (0x002ACEE8)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 464u, ctx->GetU32(0));
        }
        // 0x002ACEEC (0x002ACEEC)
        ctx->SetS32(2, 5308416);
        // 0x002ACEF0 (0x002ACEF0)
        ctx->SetS32(3, 4849664);
        // 0x002ACEF4 (0x002ACEF4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        // 0x002ACEF8 (0x002ACEF8)
        ctx->SetS32(5, 40);
        // 0x002ACEFC (0x002ACEFC)
        ctx->SetU64(31, 2805508ul);
        // 0x002ACF00 (0x002ACF00)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294940720u, ctx->GetU32(0));
        // 0x002ACF04 (0x002ACF04)
        sub_00277398(ctx, ram);
        // 0x002ACF08 (0x002ACF08)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // 0x002ACF0C (0x002ACF0C)
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // 0x002ACF10 (0x002ACF10)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 640u));
        }
        else {
            // 0x002ACF14 (0x002ACF14)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // 0x002ACF18 (0x002ACF18)
            ctx->SetU64(31, 2805532ul);
            // 0x002ACF1C (0x002ACF1C)
            ctx->SetS32(5, ctx->GetS32(17) + 40);
            // 0x002ACF20 (0x002ACF20)
            sub_0027B450(ctx, ram);
            // 0x002ACF24 (0x002ACF24)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            // 0x002ACF28 (0x002ACF28)
            ctx->SetU64(31, 2805544ul);
            // 0x002ACF2C (0x002ACF2C)
            ctx->SetS32(5, ctx->GetS32(17) + 56);
            // 0x002ACF30 (0x002ACF30)
            sub_0027B820(ctx, ram);
            // 0x002ACF34 (0x002ACF34)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            // 0x002ACF38 (0x002ACF38)
            ctx->SetU64(31, 2805556ul);
            // 0x002ACF3C (0x002ACF3C)
            ctx->SetS32(5, ctx->GetS32(17) + 72);
            // 0x002ACF40 (0x002ACF40)
            sub_0027BB08(ctx, ram);
            // 0x002ACF44 (0x002ACF44)
            ctx->SetS32(3, ctx->GetS32(17) + 88);
            // 0x002ACF48 (0x002ACF48)
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x002ACF4C (0x002ACF4C)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            // 0x002ACF50 (0x002ACF50)
            var c_t0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0x002ACF54 (0x002ACF54)
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            // The word at +96 is checked first. The word at +88 is read only when +96 is zero, so
            // either one nonzero sets the flag.
            if (!c_t0)
            {
                // 0x002ACF58 (0x002ACF58)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
                // 0x002ACF5C (0x002ACF5C)
                c_t0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            // The flag in register 4 gates the release through sub_002807D8, which receives the
            // word at +16.
            if (c_t0)
            {
                // 0x002ACF60 (0x002ACF60)
                ctx->SetS32(4, 1);
            }
            // 0x002ACF64 (0x002ACF64)
            var d_t0 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0x002ACF68 (0x002ACF68)
            ctx->SetS32(3, ctx->GetS32(17) + 104);
            // Register 5 still holds object+88 from the earlier delay slot. The call clobbers
            // register 3, so object+104 is rebuilt for the next test.
            if (!d_t0)
            {
                // 0x002ACF6C (0x002ACF6C)
                ctx->SetU64(31, 2805608ul);
                // 0x002ACF70 (0x002ACF70)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                // 0x002ACF74 (0x002ACF74)
                sub_002807D8(ctx, ram);
                // 0x002ACF78 (0x002ACF78)
                ctx->SetS32(3, ctx->GetS32(17) + 104);
            }
            // 0x002ACF7C (0x002ACF7C)
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x002ACF80 (0x002ACF80)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            // 0x002ACF84 (0x002ACF84)
            var e_t0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0x002ACF88 (0x002ACF88)
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            // This is the same two-word test as above, on +112, then +104.
            if (!e_t0)
            {
                // 0x002ACF8C (0x002ACF8C)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
                // 0x002ACF90 (0x002ACF90)
                e_t0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            // The flag gates sub_0027C518, which receives the word at +20 and object+104.
            if (e_t0)
            {
                // 0x002ACF94 (0x002ACF94)
                ctx->SetS32(4, 1);
            }
            // 0x002ACF98 (0x002ACF98)
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // 0x002ACF9C (0x002ACF9C)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            }
            else {
                // 0x002ACFA0 (0x002ACFA0)
                ctx->SetU64(31, 2805660ul);
                // 0x002ACFA4 (0x002ACFA4)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                // 0x002ACFA8 (0x002ACFA8)
                sub_0027C518(ctx, ram);
                // 0x002ACFAC (0x002ACFAC)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            }
            // 0x002ACFB0 (0x002ACFB0)
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // 0x002ACFB4 (0x002ACFB4)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            }
            else {
                // 0x002ACFB8 (0x002ACFB8)
                ctx->SetU64(31, 2805680ul);
                // 0x002ACFBC (0x002ACFBC)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                // 0x002ACFC0 (0x002ACFC0)
                sub_00280B68(ctx, ram);
                // 0x002ACFC4 (0x002ACFC4)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            }
            // 0x002ACFC8 (0x002ACFC8)
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // 0x002ACFCC (0x002ACFCC)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            }
            else {
                // 0x002ACFD0 (0x002ACFD0)
                ctx->SetU64(31, 2805700ul);
                // 0x002ACFD4 (0x002ACFD4)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                // 0x002ACFD8 (0x002ACFD8)
                sub_0027A488(ctx, ram);
                // 0x002ACFDC (0x002ACFDC)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            }
            // 0x002ACFE0 (0x002ACFE0)
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // 0x002ACFE4 (0x002ACFE4)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            }
            else {
                // 0x002ACFE8 (0x002ACFE8)
                ctx->SetU64(31, 2805720ul);
                // 0x002ACFEC (0x002ACFEC)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                // 0x002ACFF0 (0x002ACFF0)
                sub_0027A7C8(ctx, ram);
                // 0x002ACFF4 (0x002ACFF4)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            }
            // 0x002ACFF8 (0x002ACFF8)
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // 0x002ACFFC (0x002ACFFC)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 640u));
            }
            else {
                // 0x002AD000 (0x002AD000)
                ctx->SetU64(31, 2805740ul);
                // 0x002AD004 (0x002AD004)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                // 0x002AD008 (0x002AD008)
                sub_0027B058(ctx, ram);
                // 0x002AD00C (0x002AD00C)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 640u));
            }
        }
        // 0x002AD010 (0x002AD010)
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            // 0x002AD014 (0x002AD014)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
            // 0x002AD018 (0x002AD018)
            ctx->SetS32(5, 3);
            // 0x002AD01C (0x002AD01C)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            // 0x002AD020 (0x002AD020)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            // The target is read from the word at table+12 before the delay-slot add that changes
            // register 4. The table base itself is the word at +132 of the object named by
            // register 6. Every path into this block leaves the word at object+640 in register 6,
            // and a zero there skips the call.
            var f_pc = ctx->GetU32(3);
            // 0x002AD024 (0x002AD024)
            ctx->SetU64(31, 2805776ul);
            // 0x002AD028 (0x002AD028)
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // Calls the handler with the adjusted pointer and 1 in register 5. The adjusted
            // pointer is register 6 plus the sign-extended halfword at table+8. For example, a
            // halfword of 0xFFF8 reads as -8, so the pointer passed is eight bytes below register
            // 6.
            RuntimeDispatcher.CallIndirect(f_pc, ctx, ram);
        }
        // 0x002AD02C (0x002AD02C)
        ctx->SetU64(31, 2805784ul);
        // 0x002AD030 (0x002AD030)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 640u, ctx->GetU32(0));
        // 0x002AD034 (0x002AD034)
        sub_002800F0(ctx, ram);
        // 0x002AD038 (0x002AD038)
        ctx->SetS32(6, 5046272);
        // 0x002AD03C (0x002AD03C)
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 0x002AD040 (0x002AD040)
        ctx->SetS32(6, ctx->GetS32(6) + -12536);
        // 0x002AD044 (0x002AD044)
        ctx->SetU64(31, 2805804ul);
        // 0x002AD048 (0x002AD048)
        ctx->SetS32(5, ctx->GetS32(17) + 128);
        // 0x002AD04C (0x002AD04C)
        sub_002803B0(ctx, ram);
        // 0x002AD050 (0x002AD050)
        ctx->SetS32(4, ctx->GetS32(17) + 468);
        // 0x002AD054 (0x002AD054)
        ctx->SetU64(31, 2805816ul);
        // 0x002AD058 (0x002AD058)
        ctx->SetS32(5, 2);
        // 0x002AD05C (0x002AD05C)
        sub_00279E18(ctx, ram);
        // 0x002AD060 (0x002AD060)
        ctx->SetS32(16, 5046272);
        // 0x002AD064 (0x002AD064)
        ctx->SetS32(4, ctx->GetS32(17) + 376);
        // 0x002AD068 (0x002AD068)
        ctx->SetS32(16, ctx->GetS32(16) + -6512);
        // 0x002AD06C (0x002AD06C)
        ctx->SetS32(5, 2);
        // 0x002AD070 (0x002AD070)
        ctx->SetU64(31, 2805840ul);
        // 0x002AD074 (0x002AD074)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 460u, ctx->GetU32(16));
        // 0x002AD078 (0x002AD078)
        sub_00261698(ctx, ram);
        // 0x002AD07C (0x002AD07C)
        ctx->SetS32(4, ctx->GetS32(17) + 372);
        // 0x002AD080 (0x002AD080)
        ctx->SetU64(31, 2805852ul);
        // 0x002AD084 (0x002AD084)
        ctx->SetS32(5, 2);
        // 0x002AD088 (0x002AD088)
        sub_00261698(ctx, ram);
        // 0x002AD08C (0x002AD08C)
        ctx->SetS32(4, ctx->GetS32(17) + 368);
        // 0x002AD090 (0x002AD090)
        ctx->SetU64(31, 2805864ul);
        // 0x002AD094 (0x002AD094)
        ctx->SetS32(5, 2);
        // 0x002AD098 (0x002AD098)
        sub_00261698(ctx, ram);
        // 0x002AD09C (0x002AD09C)
        ctx->SetS32(4, ctx->GetS32(17) + 364);
        // 0x002AD0A0 (0x002AD0A0)
        ctx->SetU64(31, 2805876ul);
        // 0x002AD0A4 (0x002AD0A4)
        ctx->SetS32(5, 2);
        // 0x002AD0A8 (0x002AD0A8)
        sub_00261698(ctx, ram);
        // 0x002AD0AC (0x002AD0AC)
        ctx->SetS32(4, ctx->GetS32(17) + 360);
        // 0x002AD0B0 (0x002AD0B0)
        ctx->SetU64(31, 2805888ul);
        // 0x002AD0B4 (0x002AD0B4)
        ctx->SetS32(5, 2);
        // 0x002AD0B8 (0x002AD0B8)
        sub_00261698(ctx, ram);
        // 0x002AD0BC (0x002AD0BC)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(16));
        // 0x002AD0C0 (0x002AD0C0)
        ctx->SetS32(4, ctx->GetS32(17) + 228);
        // 0x002AD0C4 (0x002AD0C4)
        ctx->SetU64(31, 2805904ul);
        // 0x002AD0C8 (0x002AD0C8)
        ctx->SetS32(5, 2);
        // 0x002AD0CC (0x002AD0CC)
        sub_00261698(ctx, ram);
        // 0x002AD0D0 (0x002AD0D0)
        ctx->SetS32(4, ctx->GetS32(17) + 224);
        // 0x002AD0D4 (0x002AD0D4)
        ctx->SetU64(31, 2805916ul);
        // 0x002AD0D8 (0x002AD0D8)
        ctx->SetS32(5, 2);
        // 0x002AD0DC (0x002AD0DC)
        sub_00261698(ctx, ram);
        // 0x002AD0E0 (0x002AD0E0)
        ctx->SetS32(4, ctx->GetS32(17) + 220);
        // 0x002AD0E4 (0x002AD0E4)
        ctx->SetU64(31, 2805928ul);
        // 0x002AD0E8 (0x002AD0E8)
        ctx->SetS32(5, 2);
        // 0x002AD0EC (0x002AD0EC)
        sub_00261698(ctx, ram);
        // 0x002AD0F0 (0x002AD0F0)
        ctx->SetS32(4, ctx->GetS32(17) + 216);
        // 0x002AD0F4 (0x002AD0F4)
        ctx->SetU64(31, 2805940ul);
        // 0x002AD0F8 (0x002AD0F8)
        ctx->SetS32(5, 2);
        // 0x002AD0FC (0x002AD0FC)
        sub_00261698(ctx, ram);
        // 0x002AD100 (0x002AD100)
        ctx->SetS32(4, ctx->GetS32(17) + 212);
        // 0x002AD104 (0x002AD104)
        ctx->SetU64(31, 2805952ul);
        // 0x002AD108 (0x002AD108)
        ctx->SetS32(5, 2);
        // 0x002AD10C (0x002AD10C)
        sub_00261698(ctx, ram);
        // 0x002AD110 (0x002AD110)
        ctx->SetS32(2, 4980736);
        // 0x002AD114 (0x002AD114)
        ctx->SetU64(3, ctx->GetU64(18) & 1ul);
        // 0x002AD118 (0x002AD118)
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        // 0x002AD11c (0x002AD11C)
        var g_t0 = ctx->GetU64(3) == ctx->GetU64(0);
        // 0x002AD120 (0x002AD120)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(2));
        // Register 3 is bit 0 of the saved second argument. The store to +132 (4980736 - 2192 =
        // 4978544) sits before the branch, so it happens either way. Only with the bit set is the
        // object passed to sub_003C0480. That call comes after every write to the object, so no
        // store reaches it afterwards.
        if (!g_t0)
        {
            // 0x002AD124 (0x002AD124)
            ctx->SetU64(31, 2805980ul);
            // 0x002AD128 (0x002AD128)
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x002AD12c (0x002AD12C)
            sub_003C0480(ctx, ram);
        }
        // 0x002AD130 (0x002AD130)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x002AD134 (0x002AD134)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x002AD138 (0x002AD138)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x002AD13C (0x002AD13C)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x002AD140 (0x002AD140)
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // The reloads mirror the prologue offsets. Register 31 must come from the frame because
        // every call above overwrote it. The stack pointer is back at its entry value before
        // control goes to that address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
