/*
 * Sets up a large structure whose address arrives in r4 ($a0) and returns that same address in r2
 * ($v0). All state flows through the register file in ctx and the emulated memory in ram. The base
 * address is held in r22 ($s6) so it survives the calls. The body writes zeros, ones and constant
 * addresses at fixed offsets from that base, sometimes through other saved registers holding
 * sub-block addresses. It passes sub-blocks to helper routines in r4–r6. The prologue's register
 * saves and the epilogue's restores mirror each other and must stay paired if either is changed.
 */
namespace Castaway.Generated;


public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx holds the emulated register file and ram is the host pointer to emulated memory; every
    /// load and store below goes through Ps2Memory with an address built from registers, and r29
    /// ($sp) addresses this routine's own stack frame inside ram.
    /// </summary>
    public static unsafe void sub_00183610(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the method returns before reserving a frame or
        // touching any register or memory, so nothing below runs.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0018_3610, ctx, ram))
        {
            return;
        }

        // Reserves a 160-byte frame: 16-byte slots at sp+32 to sp+128 hold the full 128-bit
        // r16–r22, sp+16 holds r31 and sp+144 holds f20.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -160));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(22));
        // Adding r0, which reads as zero, is a plain 64-bit copy: r22 keeps the incoming structure
        // address for the rest of the body, since r4 is reused for arguments.
        ctx->SetU64(22, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112), ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96), ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Each call is preceded by loading r31 with the address just past the call site; the
        // callee receives it the same way this method hands its own r31 to OnReturn at the end.
        ctx->SetU64(31, 0x0018_3640);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 144), ctx->GetFpuBits(20));
        // r4 still holds the incoming structure address here, so this first helper receives the
        // same base as r22.
        sub_00452410(ctx, ram);
        // Upper half plus low part, as in lui/addiu: 0x4B0000 + 0x2840 = 0x4B2840, stored into the
        // structure's first word.
        ctx->SetS32(3, 4915200);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(22) + 20), ctx->GetU32(0));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 10304));
        // The next helper gets the address 24 bytes into the structure as its argument.
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + 24));
        ctx->SetU64(31, 0x0018_3658);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(22)), ctx->GetU32(3));
        sub_00180E30(ctx, ram);
        ctx->SetS32(2, 131072);
        ctx->SetS32(5, -1);
        // 0x20000 | 0xAC18 = 0x2AC18, so r4 becomes base + 0x2AC18; this r4 is also the base for
        // the stores at +244 and +240 further down.
        ctx->SetU64(2, ctx->GetU64(2) | 0xac18); // ori          $v0, $v0, 0xAC18
        ctx->SetS32(3, 3);
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(2)));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
        // The test is taken before the decrement: starting at 2 it checks 2, 1, 0, -1 against r5's
        // -1, so the body runs four times and r3 ends at -2; r3 is reloaded just after.
        bool firstLoopAgain;
        do
        {
            firstLoopAgain = ctx->GetU64(3) != ctx->GetU64(5);
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
        } while (firstLoopAgain);
        // r2 starts at base + 0x2AC18 + 112 = base + 0x2AC88; here r3 is decremented before the
        // test, so from 3 the loop also runs four times, clearing the words at +12 and +28 of four
        // 32-byte strides, i.e. base + 0x2AC94/0x2ACA4 up to base + 0x2ACF4/0x2AD04.
        ctx->SetS32(2, unchecked(ctx->GetS32(4) + 112));
        ctx->SetS32(3, 3);
        ctx->SetS32(5, -1);
        bool secondLoopAgain;
        do
        {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 12), ctx->GetU32(0));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 28), ctx->GetU32(0));
            secondLoopAgain = ctx->GetU64(3) != ctx->GetU64(5);
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 32));
        } while (secondLoopAgain);
        ctx->SetS32(17, 131072);
        ctx->SetS32(2, 131072);
        // r17 becomes base + 0x28000 (0x20000 | 0x8000); most of the large zero-store offsets
        // below are measured from it, e.g. r17 + 11536 = base + 0x2AD10.
        ctx->SetU64(17, ctx->GetU64(17) | 0x8000); // ori          $s1, $s1, 0x8000
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 244), ctx->GetU32(0));
        ctx->SetS32(17, unchecked(ctx->GetS32(22) + ctx->GetS32(17)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 240), ctx->GetU32(0));
        // r2 becomes base + 0x2B14C, the record whose first four bytes, halfword at +4, and words
        // at +8, +16 and +68 are cleared below, with +12 receiving r3.
        ctx->SetU64(2, ctx->GetU64(2) | 0xb14c); // ori          $v0, $v0, 0xB14C
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, unchecked(ctx->GetS32(22) + ctx->GetS32(2)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 11536), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 11540), ctx->GetU32(0));
        // 0x4B0000 + 10600 gives 0x4B2968, which is stored at base + 0x2B14C + 12.
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 10600));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 11544), ctx->GetU32(0));
        ctx->SetS32(4, 131072);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 11548), ctx->GetU32(0));
        // r4 = base + 0x2B1F0 is the argument for the call after the f20 setup; it is built early
        // and left untouched until then.
        ctx->SetU64(4, ctx->GetU64(4) | 0xb1f0); // ori          $a0, $a0, 0xB1F0
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 11552), ctx->GetU32(0));
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 11756), ctx->GetU32(0));
        // r19 ($s3) keeps the value 1 across the next calls and fills the third word of each {0,
        // 0, 1} triple written later.
        ctx->SetS32(19, 1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12160), ctx->GetU32(0));
        // r20 and r21 end up as 0x4B3500 and 0x4B2B90 (0x4B0000 plus 13568 and 11152); being saved
        // registers they survive the calls and are copied into three sub-blocks afterwards.
        ctx->SetS32(20, 4915200);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12204), ctx->GetU32(0));
        ctx->SetS32(21, 4915200);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12608), ctx->GetU32(0));
        ctx->SetS32(20, unchecked(ctx->GetS32(20) + 13568));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12612), ctx->GetU32(0));
        ctx->SetS32(21, unchecked(ctx->GetS32(21) + 11152));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12616), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 12), ctx->GetU32(3));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 68), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2)), unchecked((byte)ctx->GetU32(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2) + 1), unchecked((byte)ctx->GetU32(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2) + 2), unchecked((byte)ctx->GetU32(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2) + 3), unchecked((byte)ctx->GetU32(0)));
        Castaway.Core.Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2) + 4), unchecked((ushort)ctx->GetU32(0)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 16), ctx->GetU32(0));
        // 0xBF800000 is the IEEE-754 single-precision pattern of -1.0; it goes into f20, which
        // this method saves and restores, so under the usual convention the calls in between leave
        // it intact for the three stores that use it.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetU64(31, 0x0018_3758);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12692), ctx->GetU32(0));
        sub_003EA0E0(ctx, ram);
        // r3 = base + 0x2B540 and r2 = base + 0x2B54C; the first gets words 0, 0, 1 at +0, +4, +8
        // and the second has its first two words cleared.
        ctx->SetS32(3, 131072);
        ctx->SetS32(2, 131072);
        ctx->SetU64(3, ctx->GetU64(3) | 0xb540); // ori          $v1, $v1, 0xB540
        ctx->SetU64(2, ctx->GetU64(2) | 0xb54c); // ori          $v0, $v0, 0xB54C
        ctx->SetS32(3, unchecked(ctx->GetS32(22) + ctx->GetS32(3)));
        ctx->SetS32(2, unchecked(ctx->GetS32(22) + ctx->GetS32(2)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8), ctx->GetU32(19));
        ctx->SetS32(16, 131072);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4), ctx->GetU32(0));
        ctx->SetU64(16, ctx->GetU64(16) | 0xb570); // ori          $s0, $s0, 0xB570
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(0));
        // r16 = base + 0x2B570 stays valid across both calls below; the first gets that address in
        // r4 and the second gets the address 64 bytes further on.
        ctx->SetS32(16, unchecked(ctx->GetS32(22) + ctx->GetS32(16)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4), ctx->GetU32(0));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 13652), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 13656), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 13660), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 13664), ctx->GetU32(0));
        ctx->SetU64(31, 0x0018_37ac);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 13668), ctx->GetU32(0));
        sub_003DB680(ctx, ram);
        ctx->SetU64(31, 0x0018_37b4);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 64));
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, 131072);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 184), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(4) | 0xb630); // ori          $a0, $a0, 0xB630
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 152), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 156), ctx->GetU32(0));
        // Besides r4 = base + 0x2B630, this helper receives the constant 237 in r5.
        ctx->SetS32(5, 237);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 160), ctx->GetU32(0));
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 168), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 172), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 176), ctx->GetU32(0));
        ctx->SetU64(31, 0x0018_37e8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 180), ctx->GetU32(0));
        sub_003DAAE8(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(4, ctx->GetU64(4) | 0xb640); // ori          $a0, $a0, 0xB640
        ctx->SetU64(31, 0x0018_37f8);
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        // The helper here takes base + 0x2B640 as its only set argument.
        sub_003DD5D8(ctx, ram);
        ctx->SetS32(3, 131072);
        ctx->SetS32(2, 131072);
        // Three more {0, 0, 1} triples follow at base + 0x2B654, 0x2B660 and 0x2B66C, each written
        // through r19, which still holds 1.
        ctx->SetU64(3, ctx->GetU64(3) | 0xb654); // ori          $v1, $v1, 0xB654
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 13900), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 13904), ctx->GetU32(0));
        ctx->SetS32(3, unchecked(ctx->GetS32(22) + ctx->GetS32(3)));
        ctx->SetU64(2, ctx->GetU64(2) | 0xb660); // ori          $v0, $v0, 0xB660
        ctx->SetS32(5, 131072);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8), ctx->GetU32(19));
        ctx->SetS32(2, unchecked(ctx->GetS32(22) + ctx->GetS32(2)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4), ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(5) | 0xb66c); // ori          $a1, $a1, 0xB66C
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(0));
        ctx->SetS32(5, unchecked(ctx->GetS32(22) + ctx->GetS32(5)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8), ctx->GetU32(19));
        ctx->SetS32(18, 131072);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4), ctx->GetU32(0));
        // r18 ($s2) = base + 0x2F6A8 is the first of three sub-blocks, with the others at base +
        // 0x2F764 and base + 0x2F814. Each is handed to the same initializer and then given values
        // at +0, +24, +52 and +64.
        ctx->SetU64(18, ctx->GetU64(18) | 0xf6a8); // ori          $s2, $s2, 0xF6A8
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(0));
        ctx->SetS32(18, unchecked(ctx->GetS32(22) + ctx->GetS32(18)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 8), ctx->GetU32(19));
        // The -1 in r2 is stored at r17 + 30360 just before the call.
        ctx->SetS32(2, -1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4), ctx->GetU32(0));
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5)), ctx->GetU32(0));
        // f20's -1.0 pattern lands at r17 + 30368.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30368), ctx->GetFpuBits(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 13944), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 22140), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 22144), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 22148), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 22152), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 22156), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30352), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30356), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30364), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30372), ctx->GetU32(0));
        ctx->SetU64(31, 0x0018_3890);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30360), ctx->GetU32(2));
        // This call gets base + 0x2F6A8 in r4.
        sub_0017C688(ctx, ram);
        ctx->SetS32(19, 131072);
        // These stores come after the initializer returns, so they take effect over anything it
        // may have written at these offsets.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 24), ctx->GetU32(20));
        // r19 drops its value 1 here and from now on holds the second sub-block address, base +
        // 0x2F764.
        ctx->SetU64(19, ctx->GetU64(19) | 0xf764); // ori          $s3, $s3, 0xF764
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18)), ctx->GetU32(21));
        ctx->SetS32(19, unchecked(ctx->GetS32(22) + ctx->GetS32(19)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 176), ctx->GetU32(0));
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + 176));
        ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        // r2 is r18 + 176, so f20 and a zero land at r18 + 184 and r18 + 180.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8), ctx->GetFpuBits(20));
        ctx->SetU64(31, 0x0018_38bc);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4), ctx->GetU32(0));
        sub_0017C688(ctx, ram);
        ctx->SetS32(16, 131072);
        ctx->SetS32(2, 4915200);
        // r16 is reused for the third sub-block, base + 0x2F814; its earlier value base + 0x2B570
        // is not needed after this point.
        ctx->SetU64(16, ctx->GetU64(16) | 0xf814); // ori          $s0, $s0, 0xF814
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 24), ctx->GetU32(20));
        ctx->SetS32(16, unchecked(ctx->GetS32(22) + ctx->GetS32(16)));
        // 0x4B0000 + 10752 = 0x4B2A00 becomes the second sub-block's first word, while the first
        // and third get r21's 0x4B2B90.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 10752));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0018_38e0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19)), ctx->GetU32(2));
        sub_0017C688(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 24), ctx->GetU32(20));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 176));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(21));
        // r3 = base + 0x30000; the stores at +6376, +6380 and +6384 clear base + 0x318E8 to
        // 0x318F0, just below the three words cleared through r2 = base + 0x318F4.
        ctx->SetS32(3, 196608);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 176), ctx->GetU32(0));
        ctx->SetS32(2, 196608);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 8), ctx->GetFpuBits(20));
        ctx->SetS32(3, unchecked(ctx->GetS32(22) + ctx->GetS32(3)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4), ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) | 0x18f4); // ori          $v0, $v0, 0x18F4
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30928), ctx->GetU32(0));
        ctx->SetS32(4, 131072);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30932), ctx->GetU32(0));
        ctx->SetS32(2, unchecked(ctx->GetS32(22) + ctx->GetS32(2)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30936), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(4) | 0xad24); // ori          $a0, $a0, 0xAD24
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30940), ctx->GetU32(0));
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30944), ctx->GetU32(0));
        // r5 = r0 + r0, which is zero.
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 30948), ctx->GetU32(0));
        ctx->SetS32(6, 200);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 6384), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 6376), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 6380), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(0));
        ctx->SetU64(31, 0x0018_3954);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 4), ctx->GetU32(0));
        // Seven calls to this helper follow with r4 = base + offset, r5 = 0 and a size-like r6.
        // The pairs are (0x2AD24, 200), (0x2ADF0, 400), (0x2AF84, 40), (0x2AFB0, 400), (0x2B67C,
        // 8192), (0x2D690, 8192) and (0x2F8E8, 8192).
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, 131072);
        // r4–r6 are argument registers that a callee is free to overwrite, so each call loads all
        // three again rather than reusing the previous values.
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(4) | 0xadf0); // ori          $a0, $a0, 0xADF0
        ctx->SetS32(6, 400);
        ctx->SetU64(31, 0x0018_396c);
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(4) | 0xaf84); // ori          $a0, $a0, 0xAF84
        ctx->SetS32(6, 40);
        ctx->SetU64(31, 0x0018_3984);
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(4) | 0xafb0); // ori          $a0, $a0, 0xAFB0
        ctx->SetS32(6, 400);
        ctx->SetU64(31, 0x0018_399c);
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(4) | 0xb67c); // ori          $a0, $a0, 0xB67C
        ctx->SetS32(6, 8192);
        ctx->SetU64(31, 0x0018_39b4);
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(4) | 0xd690); // ori          $a0, $a0, 0xD690
        ctx->SetS32(6, 8192);
        ctx->SetU64(31, 0x0018_39cc);
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetS32(6, 8192);
        ctx->SetU64(4, ctx->GetU64(4) | 0xf8e8); // ori          $a0, $a0, 0xF8E8
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0018_39e4);
        ctx->SetS32(4, unchecked(ctx->GetS32(22) + ctx->GetS32(4)));
        sub_0047C480(ctx, ram);
        // 0x190000 + 23960 = 0x195D98, written to +52 of each of the three sub-blocks, whose +64
        // word is cleared.
        ctx->SetS32(2, 1638400);
        // Stores the structure's own base address into itself at r17 + 12636, i.e. base + 0x2B15C.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12636), ctx->GetU32(22));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 23960));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 64), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 52), ctx->GetU32(2));
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 52), ctx->GetU32(2));
        ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 64), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 64), ctx->GetU32(0));
        ctx->SetU64(31, 0x0018_3a14);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 52), ctx->GetU32(2));
        // Each of the three calls passes the base in r4 and one sub-block in r5, in the order r18,
        // r19, r16; r4 is reset each time because the callee may change it.
        sub_00196308(ctx, ram);
        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0018_3a20);
        ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        sub_00196308(ctx, ram);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0018_3a2c);
        ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        sub_00196308(ctx, ram);
        // r2 ($v0) carries the result back to the caller: the same structure address that arrived
        // in r4.
        ctx->SetU64(2, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        // Restores every saved register from the slots the prologue used, so callers see r16–r22,
        // r31 and f20 unchanged.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128)));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112)));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96)));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80)));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 144)));
        // Releases the 160-byte frame; this must match the subtraction on entry or the caller's
        // stack pointer is left off.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 160));
        // Hands the restored return address to the dispatcher instead of returning straight to a
        // C# caller.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
