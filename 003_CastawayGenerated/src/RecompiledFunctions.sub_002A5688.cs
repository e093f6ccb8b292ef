/*
 * Runs one guest routine that takes an object pointer in $4, a value in $5 and a value in $6, and
 * passes the $5 value with up to four fixed addresses in turn to sub_0047C808. The first check
 * that returns zero picks the action: updating the 16-bit entry array or calling helpers on the
 * word at 0x00499800, or stepping the object's 16-byte record table (base +0x94, count +0x98,
 * index +0x9C) forward or back. Several actions then make sure the word at 0x0049292C is filled
 * and call sub_002737C8 with it and a branch-specific constant. All guest state lives in
 * CpuContext registers and in memory reached through Ps2Memory. Every path past the entry check
 * restores $16–$19 and $31 from an 80-byte stack frame and hands the return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002A5688(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before $29 is touched, so no frame is
        // built and nothing needs restoring on that path.
        if (RuntimeDispatcher.CheckEntry(0x002A5688u, ctx, ram)) return;
        // Reserves 80 bytes: $31 at offset 0x00 and $19, $18, $17, $16 at 0x10–0x4F; the addiu
        // just before OnReturn releases the same amount.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // $16–$19 are saved as full 128-bit values because the routine reuses them as working
        // registers across calls, and lq at the exit puts back all 128 bits.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));   // sq   $16,0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));   // sq   $17,0x30($29)
        // $16 keeps the second argument so it survives calls that reuse $5; each later check
        // copies it back into $5.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));   // daddu $16,$5,$0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));   // sq   $18,0x20($29)
        // $17 keeps the object pointer; every +0x94 to +0xA8 field access below goes through it.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));   // daddu $17,$4,$0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));   // sq   $19,0x10($29)
        // $31 is saved because each jal below overwrites it; only 64 bits are needed for a return
        // address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));   // sd   $31,0x0($29)
        // The object's word at +0xA0 gates the routine: zero jumps to L4 and returns with no other
        // effect. The test is taken before the $18 copy, but that copy still runs, as in MIPS
        // branch delay-slot order.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160));   // lw   $2,0xA0($17)
        var _bc0 = (ctx->GetU64(2) == (ctx->GetU64(0)));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));   // daddu $18,$6,$0
        if (_bc0) goto L4;
        ctx->SetS32(4, 0x004D0000);                  // lui  $4,0x4d
        // $31 gets the address after the delay slot; the addiu in that slot runs before the call,
        // so $4 = 0x004D0000 - 17560 = 0x004CBB68 when sub_0047C808 starts, with $5 still holding
        // the second argument.
        ctx->SetU64(31, 0x002A56C0u);                  // jal  $0047C808
        ctx->SetS32(4, (ctx->GetS32(4) + -17560));  // addiu $4,$4,-0x4498
        sub_0047C808(ctx, ram);
        // A non-zero result moves on to the next check at L6, and only zero takes this first
        // action. $4 is set to 0x004D0000 before the branch because L6 builds its next address
        // from it.
        var _bc1 = !((ctx->GetU64(2) == (ctx->GetU64(0))));
        ctx->SetS32(4, 0x004D0000);                  // lui  $4,0x4d
        if (_bc1) goto L6;
        // 0x004A0000 + 4294940672 wraps as uint to 0x00499800, the -0x6800 offset; a zero word
        // there ends the routine at L4.
        ctx->SetS32(16, 0x004A0000);                 // lui  $16,0x4a
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294940672));   // lw   $4,-0x6800($16)
        var _bc2 = ((ctx->GetU64(4) == (ctx->GetU64(0))));
        if (_bc2) goto L4;
        ctx->SetU64(31, 0x002A56E0u);                  // jal  $003DFC40
        // sub_003DFC40 receives the 0x00499800 word in $4; its result is moved to $3 for the test
        // while $2 is reloaded with that word to serve as a base.
        sub_003DFC40(ctx, ram);
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));   // daddu $3,$2,$0
        var _bc3 = (ctx->GetU64(3) == (ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294940672));   // lw   $2,-0x6800($16)
        // A zero result goes to L7, which skips the entry clear and calls sub_002737C8 with a
        // different constant.
        if (_bc3) goto L7;
        // Treats the word as the base of 16-bit entries and zeroes the one at base + result * 2 -
        // 2. With base 0x1000 and result 3 the store hits 0x1004, entry 2.
        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));             // sll  $3,$3,1
        ctx->SetS32(16, 0x00490000);                 // lui  $16,0x49
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));   // addu $3,$3,$2
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 4294967294, (ushort)(ctx->GetU32(0))); // sh   $0,-0x2($3)
        // 0x00490000 + 10540 = 0x0049292C. A zero word there is filled by passing 140 to
        // sub_003C03B0, passing that result to sub_00273678 and storing its result, so later runs
        // skip both calls; non-zero jumps to L8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $2,0x292C($16)
        var _bc4 = !((ctx->GetU64(2) == (ctx->GetU64(0))));
        if (_bc4) goto L8;
        ctx->SetU64(31, 0x002A5710u);                  // jal  $003C03B0
        ctx->SetS32(4, 140);                  // addiu $4,$0,0x8c
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x002A5718u);                  // jal  $00273678
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));   // daddu $4,$2,$0
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, (ctx->GetU32(2))); // sw   $2,0x292C($16)
        // Both paths load the same upper half, so $5 is identical at L9 whether or not the fill
        // ran.
        ctx->SetS32(5, 0x048A0000);                  // lui  $5,0x48a
        goto L9;
        L8:
        ctx->SetS32(5, 0x048A0000);                  // lui  $5,0x48a
        L9:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $4,0x292C($16)
        ctx->SetU64(31, 0x002A572Cu);                  // jal  $002737C8
        ctx->SetU64(5, (ctx->GetU64(5) | 0xE94F));             // ori  $5,$5,0xe94f
        sub_002737C8(ctx, ram);
        // $16 is restored here and the jump targets L5, which skips the $16 restore that L4
        // performs.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));   // lq   $16,0x40($29)
        goto L5;
        L7:
        ctx->SetS32(16, 0x00490000);                 // lui  $16,0x49
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $2,0x292C($16)
        var _bc5 = !((ctx->GetU64(2) == (ctx->GetU64(0))));
        if (_bc5) goto L10;
        ctx->SetU64(31, 0x002A574Cu);                  // jal  $003C03B0
        ctx->SetS32(4, 140);                  // addiu $4,$0,0x8c
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x002A5754u);                  // jal  $00273678
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));   // daddu $4,$2,$0
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, (ctx->GetU32(2))); // sw   $2,0x292C($16)
        ctx->SetS32(5, 0x38040000);                  // lui  $5,0x3804
        goto L11;
        L10:
        ctx->SetS32(5, 0x38040000);                  // lui  $5,0x3804
        L11:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $4,0x292C($16)
        ctx->SetU64(31, 0x002A5768u);                  // jal  $002737C8
        ctx->SetU64(5, (ctx->GetU64(5) | 0x219F));             // ori  $5,$5,0x219f
        sub_002737C8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));   // lq   $16,0x40($29)
        goto L5;
        L6:
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));   // daddu $5,$16,$0
        ctx->SetU64(31, 0x002A577Cu);                  // jal  $0047C808
        ctx->SetS32(4, (ctx->GetS32(4) + -17544));  // addiu $4,$4,-0x4488
        sub_0047C808(ctx, ram);
        var _bc6 = !((ctx->GetU64(2) == (ctx->GetU64(0))));
        ctx->SetS32(4, 0x004D0000);                  // lui  $4,0x4d
        if (_bc6) goto L12;
        // Calls sub_0034A810 with $4 = 0x00510000 + 19760 = 0x00514D30, $5 = the saved third
        // argument and $6 = 0.
        ctx->SetS32(4, 0x00510000);                  // lui  $4,0x51
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));   // daddu $5,$18,$0
        ctx->SetS32(4, (ctx->GetS32(4) + 19760));   // addiu $4,$4,0x4D30
        ctx->SetU64(31, 0x002A5798u);                  // jal  $0034A810
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));   // daddu $6,$0,$0
        sub_0034A810(ctx, ram);
        var _bc7 = (ctx->GetU64(2) == (ctx->GetU64(0)));
        // $18 is cleared on both paths and then loaded from the word a non-zero result points to;
        // a zero result leaves $18 at zero, and a zero $18 ends the routine at L4.
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));   // daddu $18,$0,$0
        if (_bc7) goto L13;
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));   // lw   $18,0x0($2)
        L13:
        var _bc8 = (ctx->GetU64(18) == (ctx->GetU64(0)));
        // $19 holds 0x004A0000 for both reads of 0x00499800 below.
        ctx->SetS32(19, 0x004A0000);                 // lui  $19,0x4a
        if (_bc8) goto L4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940672));   // lw   $4,-0x6800($19)
        var _bc9 = ((ctx->GetU64(4) == (ctx->GetU64(0))));
        // $16 is restored before the zero test because L5 skips that restore; on the non-zero path
        // the sub_003DFC40 result overwrites it right away.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));   // lq   $16,0x40($29)
        if (_bc9) goto L5;
        ctx->SetU64(31, 0x002A57C0u);                  // jal  $003DFC40
        sub_003DFC40(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));   // daddu $16,$2,$0
        ctx->SetU64(31, 0x002A57CCu);                  // jal  $002BD220
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));   // daddu $4,$17,$0
        // sub_002BD220 gets the object pointer. The unsigned sltu lets the path continue only when
        // the sub_003DFC40 result is strictly below sub_002BD220's; for example 4 against 4 gives
        // $16 = 0 and ends at L4.
        sub_002BD220(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(16) < ctx->GetU64(2)) ? 1UL : 0UL);   // sltu $16,$16,$2
        var _bc10 = ((ctx->GetU64(16) == (ctx->GetU64(0))));
        // $4 is not kept across the two calls, so the 0x00499800 word is read again for
        // sub_003DFE60, which also gets the value from sub_0034A810's result in $5.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940672));   // lw   $4,-0x6800($19)
        if (_bc10) goto L4;
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));   // daddu $5,$18,$0
        ctx->SetU64(31, 0x002A57E4u);                  // jal  $003DFE60
        ctx->SetS32(16, 0x00490000);                 // lui  $16,0x49
        sub_003DFE60(ctx, ram);
        // The same fill check on 0x0049292C as elsewhere, tested through $3; the path then joins
        // L1 with 0x374B0000 in $5.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $3,0x292C($16)
        var _bc11 = !((ctx->GetU64(3) == (ctx->GetU64(0))));
        if (_bc11) goto L14;
        ctx->SetU64(31, 0x002A57F8u);                  // jal  $003C03B0
        ctx->SetS32(4, 140);                  // addiu $4,$0,0x8c
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x002A5800u);                  // jal  $00273678
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));   // daddu $4,$2,$0
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, (ctx->GetU32(2))); // sw   $2,0x292C($16)
        ctx->SetS32(5, 0x374B0000);                  // lui  $5,0x374b
        goto L15;
        L14:
        ctx->SetS32(5, 0x374B0000);                  // lui  $5,0x374b
        L15:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $4,0x292C($16)
        // L1 ORs in 0xDCEA, so sub_002737C8 receives $5 = 0x374BDCEA.
        goto L1;
        L12:
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));   // daddu $5,$16,$0
        ctx->SetU64(31, 0x002A581Cu);                  // jal  $0047C808
        ctx->SetS32(4, (ctx->GetS32(4) + -17536));  // addiu $4,$4,-0x4480
        sub_0047C808(ctx, ram);
        var _bc12 = !((ctx->GetU64(2) == (ctx->GetU64(0))));
        ctx->SetS32(4, 0x004D0000);                  // lui  $4,0x4d
        if (_bc12) goto L16;
        // $2 serves only to form 0x00499800; a zero word there ends at L4, which restores the $16
        // that was just set to 0x00490000.
        ctx->SetS32(2, 0x004A0000);                  // lui  $2,0x4a
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940672));   // lw   $4,-0x6800($2)
        var _bc13 = ((ctx->GetU64(4) == (ctx->GetU64(0))));
        ctx->SetS32(16, 0x00490000);                 // lui  $16,0x49
        if (_bc13) goto L4;
        // Unlike the call at L13, sub_003DFE60 here gets the fixed address 0x004D0000 - 17936 =
        // 0x004CB9F0 in $5.
        ctx->SetS32(5, 0x004D0000);                  // lui  $5,0x4d
        ctx->SetU64(31, 0x002A5840u);                  // jal  $003DFE60
        ctx->SetS32(5, (ctx->GetS32(5) + -17936));  // addiu $5,$5,-0x4610
        sub_003DFE60(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $3,0x292C($16)
        var _bc14 = !((ctx->GetU64(3) == (ctx->GetU64(0))));
        if (_bc14) goto L17;
        ctx->SetU64(31, 0x002A5854u);                  // jal  $003C03B0
        ctx->SetS32(4, 140);                  // addiu $4,$0,0x8c
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x002A585Cu);                  // jal  $00273678
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));   // daddu $4,$2,$0
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, (ctx->GetU32(2))); // sw   $2,0x292C($16)
        ctx->SetS32(5, 0x374B0000);                  // lui  $5,0x374b
        goto L18;
        L17:
        ctx->SetS32(5, 0x374B0000);                  // lui  $5,0x374b
        L18:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $4,0x292C($16)
        goto L1;
        L16:
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));   // daddu $5,$16,$0
        ctx->SetU64(31, 0x002A5878u);                  // jal  $0047C808
        ctx->SetS32(4, (ctx->GetS32(4) + -17520));  // addiu $4,$4,-0x4470
        sub_0047C808(ctx, ram);
        var _bc15 = !((ctx->GetU64(2) == (ctx->GetU64(0))));
        ctx->SetS32(4, 0x004D0000);                  // lui  $4,0x4d
        if (_bc15) goto L2;
        // Reads the index at +0x9C and the count at +0x98 and tests index + 1 < count as signed
        // values. For example, index 2 and count 5 give 3 < 5, so the index advances to 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));   // lw   $3,0x9C($17)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152));   // lw   $5,0x98($17)
        ctx->SetS32(4, (ctx->GetS32(3) + 1));   // addiu $4,$3,0x1
        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1UL : 0UL);   // slt  $2,$4,$5
        var _bc16 = ((ctx->GetU64(2) == (ctx->GetU64(0))));
        // The shift runs before the branch but is used only in range: record = (index + 1) * 16 +
        // base. With base 0x2000 and new index 3 that is 0x2030, and its +4 word at 0x2034 is
        // copied to 0x00499800.
        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 4));             // sll  $3,$4,0x4
        if (_bc16) goto L19;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));   // lw   $2,0x94($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156, (ctx->GetU32(4))); // sw   $4,0x9C($17)
        // $18 = 0x00490000 is set on both paths because L0 reaches 0x0049292C through it.
        ctx->SetS32(18, 0x00490000);                 // lui  $18,0x49
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));   // addu $3,$3,$2
        ctx->SetS32(4, 0x004A0000);                  // lui  $4,0x4a
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));   // lw   $2,0x4($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294940672, (ctx->GetU32(2))); // sw   $2,-0x6800($4)
        goto L0;
        L19:
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));   // daddu $16,$0,$0
        var _bc17 = ((ctx->GetS64(5) <= 0));
        ctx->SetS32(18, 0x00490000);                 // lui  $18,0x49
        if (_bc17) goto L20;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));   // lw   $3,0x94($17)
        L21:
        ctx->SetS32(2, (int)((uint)ctx->GetU32(16) << 4));             // sll  $2,$16,0x4
        ctx->SetS32(16, (ctx->GetS32(16) + 1));   // addiu $16,$16,0x1
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));   // addu $2,$2,$3
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));   // lw   $5,0x4($2)
        ctx->SetU64(31, 0x002A58E0u);                  // jal  $003DFCA0
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));   // lw   $4,0x8($2)
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152));   // lw   $3,0x98($17)
        ctx->SetU64(3, (ctx->GetS64(16) < ctx->GetS64(3)) ? 1UL : 0UL);   // slt  $3,$16,$3
        var _bc18 = ((ctx->GetU64(3) == (ctx->GetU64(0))));
        if (_bc18) goto L20;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));   // lw   $3,0x94($17)
        goto L21;
        L20:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));   // lw   $5,0xA8($17)
        var _bc19 = ((ctx->GetU64(5) == (ctx->GetU64(0))));
        ctx->SetS32(2, 0x00510000);                  // lui  $2,0x51
        if (_bc19) goto L0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160, (ctx->GetU32(0))); // sw   $0,0xA0($17)
        ctx->SetS32(6, 0x004D0000);                  // lui  $6,0x4d
        // The object pointer comes from 0x00514F10. Its +0x84 pointer leads to an entry whose
        // signed 16-bit value at +0x10 is added to the object pointer to form $4 and whose word at
        // +0x14 is the call target. $5 holds the +0xA8 word and $6 = 0x004D0000 - 17304 =
        // 0x004CBC68.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20240));   // lw   $7,0x4F10($2)
        ctx->SetS32(6, (ctx->GetS32(6) + -17304));  // addiu $6,$6,-0x4398
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 132));   // lw   $2,0x84($7)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));   // lh   $4,0x10($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));   // lw   $3,0x14($2)
        // The target is captured first; the delay-slot addu finishes $4 before CallIndirect runs
        // the code at that address.
        var _jr0 = ctx->GetU32(3);             // jalr $3
        ctx->SetU64(31, 0x002A5920u);
        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));   // addu $4,$7,$4
        RuntimeDispatcher.CallIndirect(_jr0, ctx, ram);
        L0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10540));   // lw   $2,0x292C($18)
        var _bc20 = !((ctx->GetU64(2) == (ctx->GetU64(0))));
        if (_bc20) goto L22;
        ctx->SetU64(31, 0x002A5934u);                  // jal  $003C03B0
        ctx->SetS32(4, 140);                  // addiu $4,$0,0x8c
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x002A593Cu);                  // jal  $00273678
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));   // daddu $4,$2,$0
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 10540, (ctx->GetU32(2))); // sw   $2,0x292C($18)
        ctx->SetS32(5, 0x374B0000);                  // lui  $5,0x374b
        goto L23;
        L22:
        ctx->SetS32(5, 0x374B0000);                  // lui  $5,0x374b
        L23:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10540));   // lw   $4,0x292C($18)
        L1:
        ctx->SetU64(31, 0x002A5950u);                  // jal  $002737C8
        ctx->SetU64(5, (ctx->GetU64(5) | 0xDCEA));             // ori  $5,$5,0xdcea
        sub_002737C8(ctx, ram);
        // L1 is reached from several paths, so $16 is restored here and L5 skips it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));   // lq   $16,0x40($29)
        goto L5;
        L2:
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));   // daddu $5,$16,$0
        ctx->SetU64(31, 0x002A5964u);                  // jal  $0047C808
        ctx->SetS32(4, (ctx->GetS32(4) + -17504));  // addiu $4,$4,-0x4460
        sub_0047C808(ctx, ram);
        var _bc21 = !((ctx->GetU64(2) == (ctx->GetU64(0))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));   // lq   $16,0x40($29)
        if (_bc21) goto L5;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));   // lw   $3,0x9C($17)
        // The test uses the index before the decrement, so an index of 0 or less goes to L24
        // without any write. Otherwise index - 1 is stored: index 3 becomes 2, and the +4 word of
        // the record at base + 0x20 is copied to 0x00499800.
        var _bc22 = ((ctx->GetS64(3) <= 0));
        ctx->SetS32(3, (ctx->GetS32(3) + -1));  // addiu $3,$3,-0x1
        if (_bc22) goto L24;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));   // lw   $5,0x94($17)
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 4));             // sll  $2,$3,0x4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156, (ctx->GetU32(3))); // sw   $3,0x9C($17)
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));   // addu $2,$2,$5
        ctx->SetS32(4, 0x004A0000);                  // lui  $4,0x4a
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));   // lw   $3,0x4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294940672, (ctx->GetU32(3))); // sw   $3,-0x6800($4)
        goto L3;
        L24:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));   // lw   $5,0xA8($17)
        var _bc23 = ((ctx->GetU64(5) == (ctx->GetU64(0))));
        ctx->SetS32(2, 0x00510000);                  // lui  $2,0x51
        if (_bc23) goto L3;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160, (ctx->GetU32(0))); // sw   $0,0xA0($17)
        ctx->SetS32(6, 0x004D0000);                  // lui  $6,0x4d
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20240));   // lw   $7,0x4F10($2)
        ctx->SetS32(6, (ctx->GetS32(6) + -17296));  // addiu $6,$6,-0x4390
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 132));   // lw   $2,0x84($7)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));   // lh   $4,0x10($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));   // lw   $3,0x14($2)
        var _jr1 = ctx->GetU32(3);             // jalr $3
        ctx->SetU64(31, 0x002A59C8u);
        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));   // addu $4,$7,$4
        RuntimeDispatcher.CallIndirect(_jr1, ctx, ram);
        L3:
        ctx->SetS32(16, 0x00490000);                 // lui  $16,0x49
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $2,0x292C($16)
        var _bc24 = !((ctx->GetU64(2) == (ctx->GetU64(0))));
        if (_bc24) goto L25;
        ctx->SetU64(31, 0x002A59E0u);                  // jal  $003C03B0
        ctx->SetS32(4, 140);                  // addiu $4,$0,0x8c
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x002A59E8u);                  // jal  $00273678
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));   // daddu $4,$2,$0
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, (ctx->GetU32(2))); // sw   $2,0x292C($16)
        ctx->SetS32(5, 0x374B0000);                  // lui  $5,0x374b
        goto L26;
        L25:
        ctx->SetS32(5, 0x374B0000);                  // lui  $5,0x374b
        L26:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));   // lw   $4,0x292C($16)
        ctx->SetU64(31, 0x002A59FCu);                  // jal  $002737C8
        ctx->SetU64(5, (ctx->GetU64(5) | 0xDCEA));             // ori  $5,$5,0xdcea
        sub_002737C8(ctx, ram);
        L4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));   // lq   $16,0x40($29)
        L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));   // lq   $17,0x30($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));   // lq   $18,0x20($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));   // lq   $19,0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));   // ld   $31,0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 80);                 // addiu $29,$29,0x50
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
