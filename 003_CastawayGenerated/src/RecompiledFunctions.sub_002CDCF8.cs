using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function 0x002CDCF8
    public static unsafe void sub_002CDCF8(CpuContext* ctx, byte* ram) {
        // Sets up the object at $a0 and returns it in $v0. The steps are: clear fields, build the
        // sub-parts, create any missing shared managers, fill five records, register the entry
        // lists, then do mode-dependent setup. If the dispatcher claims this entry, the function
        // returns before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002CDCF8, ctx, ram)) { return; }
        // The 224-byte frame holds nine 128-bit saved registers at +0x50..+0xD0 and $ra at +0x40.
        // +0x0..+0x3F is scratch space for the records and saved addresses.
        ctx->SetS32(29, (ctx->GetS32(29) + -224));
        ctx->SetS32(3, (5046272));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(192), ctx->GetVec(17)); // sq $s1, 0xc0($sp)
        ctx->SetS32(8, (5046272));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(176), ctx->GetVec(18)); // sq $s2, 0xb0($sp)
        // $s1 keeps the object pointer for the whole function. It is tested before each record
        // call and returned at the end.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0))); // move $s1, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(208), ctx->GetVec(16)); // sq $s0, 0xd0($sp)
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0))); // move $s2, $a1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(160), ctx->GetVec(19)); // sq $s3, 0xa0($sp)
        // 0x4D0000 + 0x38A8 = 0x4D38A8 goes to +0x88, and 0x4D0000 + 0x35E0 = 0x4D35E0 goes to
        // +0x84. Both are stored before the first call.
        ctx->SetS32(3, (ctx->GetS32(3) + 14504)); // addiu $v1, $v1, 0x38a8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(144), ctx->GetVec(20)); // sq $s4, 0x90($sp)
        ctx->SetS32(8, (ctx->GetS32(8) + 13792)); // addiu $t0, $t0, 0x35e0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(128), ctx->GetVec(21)); // sq $s5, 0x80($sp)
        ctx->SetS32(5, (5046272));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(112), ctx->GetVec(22)); // sq $s6, 0x70($sp)
        ctx->SetS32(5, (ctx->GetS32(5) + 2552)); // addiu $a1, $a1, 0x9f8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(96), ctx->GetVec(23)); // sq $s7, 0x60($sp)
        // The first sub_002E8568 call is (this + 0x8C, 0x4D09F8, 25, 2). The later calls pass
        // (this + 0x94, 0x4D0A08, 4, 1) and (this + 0x9C, 0x4D1150, 11, 1).
        ctx->SetS32(4, (ctx->GetS32(17) + 140)); // addiu $a0, $s1, 0x8c
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(80), ctx->GetVec(30)); // sq $fp, 0x50($sp)
        ctx->SetS32(6, (25));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(64), ctx->GetU64(31)); // sd $ra, 0x40($sp)
        ctx->SetS32(7, (2));
        // Clears +0x0 through +0x18 and the first two words of each 16-byte record from +0x28 up
        // to +0x80. Keeping +0x0 at zero holds every registration block disabled until the
        // managers are in place. +0x1C, +0x20 and +0x24 are not cleared here; they are assigned
        // from the manager slots further down.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0)); // sw $zero, 0x0($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(4), ctx->GetU32(0)); // sw $zero, 0x4($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(8), ctx->GetU32(0)); // sw $zero, 0x8($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(12), ctx->GetU32(0)); // sw $zero, 0xc($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(16), ctx->GetU32(0)); // sw $zero, 0x10($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(20), ctx->GetU32(0)); // sw $zero, 0x14($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(24), ctx->GetU32(0)); // sw $zero, 0x18($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(48), ctx->GetU32(0)); // sw $zero, 0x30($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(40), ctx->GetU32(0)); // sw $zero, 0x28($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(64), ctx->GetU32(0)); // sw $zero, 0x40($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(56), ctx->GetU32(0)); // sw $zero, 0x38($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(80), ctx->GetU32(0)); // sw $zero, 0x50($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(72), ctx->GetU32(0)); // sw $zero, 0x48($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(96), ctx->GetU32(0)); // sw $zero, 0x60($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(88), ctx->GetU32(0)); // sw $zero, 0x58($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(112), ctx->GetU32(0)); // sw $zero, 0x70($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(104), ctx->GetU32(0)); // sw $zero, 0x68($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(120), ctx->GetU32(0)); // sw $zero, 0x78($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(128), ctx->GetU32(0)); // sw $zero, 0x80($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(136), ctx->GetU32(3)); // sw $v1, 0x88($s1)
        // Each call site loads $ra with its own return address (2940328 = 0x2CDDA8 here). Keep
        // each value together with its call when moving code.
        ctx->SetU64(31, (2940328)); // Call sub_002e8568
        // The +0x84 store is placed before the call, so it is already in place when sub_002E8568
        // runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(132), ctx->GetU32(8)); // sw $t0, 0x84($s1)
        sub_002E8568(ctx, ram); // jal 0x002E8568
        ctx->SetS32(5, (5046272));
        ctx->SetS32(4, (ctx->GetS32(17) + 148)); // addiu $a0, $s1, 0x94
        ctx->SetS32(5, (ctx->GetS32(5) + 2568)); // addiu $a1, $a1, 0xa08
        ctx->SetS32(6, (4));
        ctx->SetU64(31, (2940352)); // Call sub_002e8568
        ctx->SetS32(7, (1));
        sub_002E8568(ctx, ram); // jal 0x002E8568
        ctx->SetS32(5, (5046272));
        ctx->SetS32(6, (11));
        ctx->SetS32(7, (1));
        ctx->SetS32(5, (ctx->GetS32(5) + 4432)); // addiu $a1, $a1, 0x1150
        ctx->SetU64(31, (2940376)); // Call sub_002e8568
        ctx->SetS32(4, (ctx->GetS32(17) + 156)); // addiu $a0, $s1, 0x9c
        sub_002E8568(ctx, ram); // jal 0x002E8568
        // +0xA4 and +0xA8 start at zero. +0xA8 is later overwritten with sub_00279B18's result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(164), ctx->GetU32(0)); // sw $zero, 0xa4($s1)
        ctx->SetS32(4, (ctx->GetS32(17) + 172)); // addiu $a0, $s1, 0xac
        ctx->SetU64(31, (2940392)); // Call sub_00272230
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(168), ctx->GetU32(0)); // sw $zero, 0xa8($s1)
        sub_00272230(ctx, ram); // jal 0x00272230
        // $v0 = 1 is written to +0x160, while +0x14C, +0x150 and +0x15C are cleared.
        ctx->SetS32(2, (1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(332), ctx->GetU32(0)); // sw $zero, 0x14c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(336), ctx->GetU32(0)); // sw $zero, 0x150($s1)
        // sub_002CCEF8 receives (this + 0x164, the second argument) while $s2 still holds it.
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0))); // move $a1, $s2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(348), ctx->GetU32(0)); // sw $zero, 0x15c($s1)
        ctx->SetS32(4, (ctx->GetS32(17) + 356)); // addiu $a0, $s1, 0x164
        ctx->SetU64(31, (2940424)); // Call sub_002ccef8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(352), ctx->GetU32(2)); // sw $v0, 0x160($s1)
        sub_002CCEF8(ctx, ram); // jal 0x002CCEF8
        ctx->SetU64(31, (2940432)); // Call sub_002cd180
        // The part at +0x228 is built only after the twelve-entry area that ends there has been
        // laid out.
        ctx->SetS32(4, (ctx->GetS32(17) + 552)); // addiu $a0, $s1, 0x228
        sub_002CD180(ctx, ram); // jal 0x002CD180
        ctx->SetU64(31, (2940440)); // Call sub_002dbf38
        ctx->SetS32(4, (ctx->GetS32(17) + 876)); // addiu $a0, $s1, 0x36c
        sub_002DBF38(ctx, ram); // jal 0x002DBF38
        // $s0 = 0x510000 + 0x4D30 = 0x514D30. The word at its +0x174 (0x514EA4) is tested for
        // zero. When it is zero, +0x434 and +0x438 keep the zeros stored just before.
        ctx->SetS32(3, (5308416));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(1076), ctx->GetU32(0)); // sw $zero, 0x434($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(1080), ctx->GetU32(0)); // sw $zero, 0x438($s1)
        ctx->SetS32(16, (ctx->GetS32(3) + 19760)); // addiu $s0, $v1, 0x4d30
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(1084), ctx->GetU32(0)); // sw $zero, 0x43c($s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(372))); // lw $a0, 0x174($s0)
        ctx->SetS32(2, (4849664));
        if (ctx->GetU64(4) != ctx->GetU64(0)) { // beqz $a0
            ctx->SetU64(31, (2940480)); // Call sub_001dd550
            // sub_001DD550 receives that pointer in $a0, and its result goes to +0x434.
            sub_001DD550(ctx, ram); // jal 0x001DD550
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(1076), ctx->GetU32(2)); // sw $v0, 0x434($s1)
            // The pointer is re-read because the call may have replaced $v1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(372))); // lw $v1, 0x174($s0)
            // The signed halfword at +0x582 is reduced to 0 or 1. sltu against zero yields 1 for
            // any nonzero value, including negatives, which sign-extend to large unsigned values:
            // -5 gives 1, 0 gives 0.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(1410))); // lh $v0, 0x582($v1)
            ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL); // sltu $v0, $zero, $v0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(1080), ctx->GetU32(2)); // sw $v0, 0x438($s1)
            // $v0 held sub_001DD550's result and must be 0x4A0000 again before the store of the
            // second argument below.
            ctx->SetS32(2, (4849664));
        }
        // $sp+0x34 keeps this + 0x80 and $sp+0x30 keeps $sp+0x20, because argument registers do
        // not survive calls. The second record's call reads $sp+0x30; the call to sub_00280418
        // reads $sp+0x34.
        ctx->SetS32(3, (ctx->GetS32(17) + 128)); // addiu $v1, $s1, 0x80
        // Adding the uint 4294941752 wraps modulo 2^32, so it acts as a negative offset: 0x4A0000
        // - 0x63C8 = 0x499C38. The second argument is parked there because $s2 is reused as the
        // loop counter just below. Both the mode-table lookup and the mode range test further down
        // read this word back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(4294941752), ctx->GetU32(18)); // sw $s2, -0x63c8($v0)
        // $s3 = $sp+0x10 is the staging address passed as $a1 to sub_00463750 for the records that
        // stage there.
        ctx->SetS32(19, (ctx->GetS32(29) + 16)); // addiu $s3, $sp, 0x10
        ctx->SetS32(2, (ctx->GetS32(29) + 32)); // addiu $v0, $sp, 0x20
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(52), ctx->GetU32(3)); // sw $v1, 0x34($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetU32(2)); // sw $v0, 0x30($sp)
        // $s4-$s7 and $fp all hold 0x490000 (4784128 = 0x49 << 16). This keeps the base of the
        // first five manager slots across the construction calls. The later slots rebuild the base
        // in argument registers after each call instead.
        ctx->SetS32(20, (4784128));
        ctx->SetS32(21, (4784128));
        ctx->SetS32(22, (4784128));
        ctx->SetS32(23, (4784128));
        ctx->SetS32(30, (4784128));
        // Twelve 16-byte entries starting at +0x168 are each passed to sub_002CCD48. The next
        // entry would start at 0x168 + 12 * 0x10 = +0x228, which is where the part built by
        // sub_002CD180 begins, so the count and the stride must not grow.
        ctx->SetS32(16, (ctx->GetS32(17) + 360)); // addiu $s0, $s1, 0x168
        ctx->SetS32(18, (11));
        do {
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // move $a0, $s0
            ctx->SetU64(31, (2940572)); // Call sub_002ccd48
            // The counter is decremented before the call and tested after it with >= 0. Starting
            // at 11, the calls therefore run for counter values 10 down to -1, which is 12 calls,
            // not 11.
            ctx->SetS32(18, (ctx->GetS32(18) + -1)); // addiu $s2, $s2, -1
            sub_002CCD48(ctx, ram); // jal 0x002CCD48
            ctx->SetS32(16, (ctx->GetS32(16) + 16)); // addiu $s0, $s0, 0x10
        } while (ctx->GetS64(18) >= 0L); // bgez $s2
        // The first of five 16-byte records is built at $sp+0x0..0xF and then copied to +0x28. The
        // others go to +0x38, +0x48, +0x58 and +0x68. First, 8 bytes at 0x4D0000 + 0x1160 =
        // 0x4D1160 are staged at $sp+0x10 (the address held in $s3). If this object pointer is
        // nonzero, sub_00463750($sp, staged bytes, 8) runs. If it is zero, only the word at
        // $sp+0x0 is cleared. Bytes 8-11 of the record are this object and bytes 12-15 are the $s0
        // value.
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (ctx->GetS32(2) + 4448)); // addiu $v1, $v0, 0x1160
        // The ldl/ldr and sdl/sdr pairs each move one 8-byte doubleword with no alignment
        // requirement. Both halves of a pair are needed; dropping one leaves part of the
        // doubleword unchanged.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + (uint)(7)); // ldl $a0, 0x7($v1)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3)); // ldr $a0, 0x0($v1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)(23)); // sdl $a0, 0x17($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)(16)); // sdr $a0, 0x10($sp)
        ctx->SetS32(3, (3014656));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(17)); // sw $s1, 0x8($sp)
        // $s0 = 0x2E0000 + 0x4AC0 = 0x2E4AC0 becomes bytes 12-15 of the record for +0x28. It is
        // held in $s0 so it survives the call.
        ctx->SetS32(16, (ctx->GetS32(3) + 19136)); // addiu $s0, $v1, 0x4ac0
        if (ctx->GetU64(17) != ctx->GetU64(0)) { // beqz $s1
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // move $a0, $sp
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0))); // move $a1, $s3
            ctx->SetU64(31, (2940640)); // Call sub_00463750
            ctx->SetS32(6, (8));
            sub_00463750(ctx, ram); // jal 0x00463750
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0x0($sp)
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(16)); // sw $s0, 0xc($sp)
        ctx->SetS32(2, (3014656));
        // The next record's last word (0x2E4B38) is loaded only after the current one has been
        // written to $sp+0xC. Moving this load above that store would put the wrong value into the
        // +0x28 record.
        ctx->SetS32(16, (ctx->GetS32(2) + 19256)); // addiu $s0, $v0, 0x4b38
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)(7)); // ldl $a0, 0x7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29)); // ldr $a0, 0x0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)(15)); // ldl $a1, 0xf($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + (uint)(8)); // ldr $a1, 0x8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + (uint)(47)); // sdl $a0, 0x2f($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + (uint)(40)); // sdr $a0, 0x28($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + (uint)(55)); // sdl $a1, 0x37($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + (uint)(48)); // sdr $a1, 0x30($s1)
        ctx->SetS32(2, (5046272));
        // The second record's source is 8 bytes at 0x4D1168. They are staged at $sp+0x20 instead
        // of $sp+0x10, so its call takes $a1 from the address saved at $sp+0x30.
        ctx->SetS32(6, (ctx->GetS32(2) + 4456)); // addiu $a2, $v0, 0x1168
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + (uint)(7)); // ldl $v1, 0x7($a2)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6)); // ldr $v1, 0x0($a2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)(39)); // sdl $v1, 0x27($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)(32)); // sdr $v1, 0x20($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(17)); // sw $s1, 0x8($sp)
        if (ctx->GetU64(17) != ctx->GetU64(0)) { // beqz $s1
            // $sp+0x30 holds $sp+0x20, stored before the loop because $a1 does not survive the
            // calls made since.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(48))); // lw $a1, 0x30($sp)
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // move $a0, $sp
            ctx->SetU64(31, (2940744)); // Call sub_00463750
            ctx->SetS32(6, (8));
            sub_00463750(ctx, ram); // jal 0x00463750
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0x0($sp)
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(16)); // sw $s0, 0xc($sp)
        ctx->SetS32(2, (3014656));
        ctx->SetS32(16, (ctx->GetS32(2) + 19376)); // addiu $s0, $v0, 0x4bb0
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(7)); // ldl $v0, 0x7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // ldr $v0, 0x0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)(15)); // ldl $v1, 0xf($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)(8)); // ldr $v1, 0x8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)(63)); // sdl $v0, 0x3f($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)(56)); // sdr $v0, 0x38($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + (uint)(71)); // sdl $v1, 0x47($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + (uint)(64)); // sdr $v1, 0x40($s1)
        ctx->SetS32(2, (5046272));
        ctx->SetS32(5, (ctx->GetS32(2) + 4464)); // addiu $a1, $v0, 0x1170
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + (uint)(7)); // ldl $a2, 0x7($a1)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5)); // ldr $a2, 0x0($a1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(23)); // sdl $a2, 0x17($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)(16)); // sdr $a2, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(17)); // sw $s1, 0x8($sp)
        if (ctx->GetU64(17) != ctx->GetU64(0)) { // beqz $s1
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // move $a0, $sp
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0))); // move $a1, $s3
            ctx->SetU64(31, (2940848)); // Call sub_00463750
            ctx->SetS32(6, (8));
            sub_00463750(ctx, ram); // jal 0x00463750
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0x0($sp)
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(16)); // sw $s0, 0xc($sp)
        ctx->SetS32(2, (3014656));
        ctx->SetS32(16, (ctx->GetS32(2) + 19496)); // addiu $s0, $v0, 0x4c28
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(7)); // ldl $a2, 0x7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29)); // ldr $a2, 0x0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(15)); // ldl $v0, 0xf($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(8)); // ldr $v0, 0x8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + (uint)(79)); // sdl $a2, 0x4f($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + (uint)(72)); // sdr $a2, 0x48($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)(87)); // sdl $v0, 0x57($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)(80)); // sdr $v0, 0x50($s1)
        ctx->SetS32(2, (5046272));
        ctx->SetS32(4, (ctx->GetS32(2) + 4472)); // addiu $a0, $v0, 0x1178
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + (uint)(7)); // ldl $a1, 0x7($a0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4)); // ldr $a1, 0x0($a0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)(23)); // sdl $a1, 0x17($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + (uint)(16)); // sdr $a1, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(17)); // sw $s1, 0x8($sp)
        if (ctx->GetU64(17) != ctx->GetU64(0)) { // beqz $s1
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // move $a0, $sp
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0))); // move $a1, $s3
            ctx->SetU64(31, (2940952)); // Call sub_00463750
            ctx->SetS32(6, (8));
            sub_00463750(ctx, ram); // jal 0x00463750
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0x0($sp)
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(16)); // sw $s0, 0xc($sp)
        ctx->SetS32(2, (3014656));
        ctx->SetS32(16, (ctx->GetS32(2) + 19616)); // addiu $s0, $v0, 0x4ca0
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)(7)); // ldl $a1, 0x7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29)); // ldr $a1, 0x0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(15)); // ldl $a2, 0xf($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)(8)); // ldr $a2, 0x8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + (uint)(95)); // sdl $a1, 0x5f($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + (uint)(88)); // sdr $a1, 0x58($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + (uint)(103)); // sdl $a2, 0x67($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + (uint)(96)); // sdr $a2, 0x60($s1)
        ctx->SetS32(2, (5046272));
        // 0x4D0000 - 0x588 = 0x4CFA78 is the source for the fifth record. It lies below the
        // 0x4D0000 base, unlike the other sources.
        ctx->SetS32(3, (ctx->GetS32(2) + -1416)); // addiu $v1, $v0, -0x588
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + (uint)(7)); // ldl $a0, 0x7($v1)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3)); // ldr $a0, 0x0($v1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)(23)); // sdl $a0, 0x17($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)(16)); // sdr $a0, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(17)); // sw $s1, 0x8($sp)
        if (ctx->GetU64(17) != ctx->GetU64(0)) { // beqz $s1
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0))); // move $a1, $s3
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // move $a0, $sp
            ctx->SetU64(31, (2941056)); // Call sub_00463750
            ctx->SetS32(6, (8));
            sub_00463750(ctx, ram); // jal 0x00463750
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0x0($sp)
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(16)); // sw $s0, 0xc($sp)
        ctx->SetS32(4, (5046272));
        // 0x4D0000 + 0x1180 = 0x4D1180 is kept in +0x7C. It is the fourth argument to the +0x24,
        // +0x10 and +0x1C registrations and also the sole argument to sub_00279B18.
        ctx->SetS32(3, (ctx->GetS32(4) + 4480)); // addiu $v1, $a0, 0x1180
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)(7)); // ldl $a1, 0x7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29)); // ldr $a1, 0x0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(15)); // ldl $a2, 0xf($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)(8)); // ldr $a2, 0x8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + (uint)(111)); // sdl $a1, 0x6f($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + (uint)(104)); // sdr $a1, 0x68($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + (uint)(119)); // sdl $a2, 0x77($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + (uint)(112)); // sdr $a2, 0x70($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(124), ctx->GetU32(3)); // sw $v1, 0x7c($s1)
        // Shared managers are made on first use. Each global slot is read; only when it is zero is
        // sub_003C03B0 called with a size constant, its result passed to a constructor, and that
        // call's result written back to the slot. The slot is then copied into this object. Here
        // slot 0x490000 + 0x2930 = 0x492930 feeds +0x4 (16, sub_0027B220).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)(10544))); // lw $v0, 0x2930($s4)
        // The next slot, 0x492934, is read ahead into $v1. If the creation branch runs, both slots
        // are re-read afterwards because the calls overwrite $v0 and $v1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)(10548))); // lw $v1, 0x2934($s5)
        if (ctx->GetU64(2) == ctx->GetU64(0)) { // bnez $v0
            ctx->SetU64(31, (2941136)); // Call sub_003c03b0
            ctx->SetS32(4, (16));
            sub_003C03B0(ctx, ram); // jal 0x003C03B0
            ctx->SetU64(31, (2941144)); // Call sub_0027b220
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            sub_0027B220(ctx, ram); // jal 0x0027B220
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + (uint)(10544), ctx->GetU32(2)); // sw $v0, 0x2930($s4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)(10544))); // lw $v0, 0x2930($s4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)(10548))); // lw $v1, 0x2934($s5)
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(4), ctx->GetU32(2)); // sw $v0, 0x4($s1)
        // Slot 0x492934 feeds +0x8 (16, sub_0027B500).
        if (ctx->GetU64(3) == ctx->GetU64(0)) { // bnez $v1
            ctx->SetU64(31, (2941172)); // Call sub_003c03b0
            ctx->SetS32(4, (16));
            sub_003C03B0(ctx, ram); // jal 0x003C03B0
            ctx->SetU64(31, (2941180)); // Call sub_0027b500
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            sub_0027B500(ctx, ram); // jal 0x0027B500
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (uint)(10548), ctx->GetU32(2)); // sw $v0, 0x2934($s5)
        }
        // The slot is re-read after the optional creation so the field gets the new pointer rather
        // than the zero just tested.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)(10548))); // lw $v0, 0x2934($s5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)(10552))); // lw $v1, 0x2938($s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(8), ctx->GetU32(2)); // sw $v0, 0x8($s1)
        // Slot 0x492938 feeds +0xC (16, sub_0027B8D8).
        if (ctx->GetU64(3) == ctx->GetU64(0)) { // bnez $v1
            ctx->SetU64(31, (2941208)); // Call sub_003c03b0
            ctx->SetS32(4, (16));
            sub_003C03B0(ctx, ram); // jal 0x003C03B0
            ctx->SetU64(31, (2941216)); // Call sub_0027b8d8
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            sub_0027B8D8(ctx, ram); // jal 0x0027B8D8
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)(10552), ctx->GetU32(2)); // sw $v0, 0x2938($s6)
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)(10552))); // lw $v0, 0x2938($s6)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(12096))); // lw $v1, 0x2f40($s7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(12), ctx->GetU32(2)); // sw $v0, 0xc($s1)
        // Slot 0x490000 + 0x2F40 = 0x492F40 feeds +0x10 (16, sub_00280568).
        if (ctx->GetU64(3) == ctx->GetU64(0)) { // bnez $v1
            ctx->SetU64(31, (2941244)); // Call sub_003c03b0
            ctx->SetS32(4, (16));
            sub_003C03B0(ctx, ram); // jal 0x003C03B0
            ctx->SetU64(31, (2941252)); // Call sub_00280568
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            sub_00280568(ctx, ram); // jal 0x00280568
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + (uint)(12096), ctx->GetU32(2)); // sw $v0, 0x2f40($s7)
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)(12096))); // lw $v0, 0x2f40($s7)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(10560))); // lw $v1, 0x2940($fp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(16), ctx->GetU32(2)); // sw $v0, 0x10($s1)
        // Slot 0x492940 feeds +0x14 (16, sub_0027C2A8).
        if (ctx->GetU64(3) == ctx->GetU64(0)) { // bnez $v1
            ctx->SetU64(31, (2941280)); // Call sub_003c03b0
            ctx->SetS32(4, (16));
            sub_003C03B0(ctx, ram); // jal 0x003C03B0
            ctx->SetU64(31, (2941288)); // Call sub_0027c2a8
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            sub_0027C2A8(ctx, ram); // jal 0x0027C2A8
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + (uint)(10560), ctx->GetU32(2)); // sw $v0, 0x2940($fp)
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + (uint)(10560))); // lw $v0, 0x2940($fp)
        ctx->SetS32(5, (4784128));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(12100))); // lw $v1, 0x2f44($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(20), ctx->GetU32(2)); // sw $v0, 0x14($s1)
        // Slot 0x492F44 feeds +0x18 (16, sub_00280950). The base is reloaded into $a2 after the
        // calls because $a1 has been overwritten.
        if (ctx->GetU64(3) == ctx->GetU64(0)) { // bnez $v1
            ctx->SetU64(31, (2941320)); // Call sub_003c03b0
            ctx->SetS32(4, (16));
            sub_003C03B0(ctx, ram); // jal 0x003C03B0
            ctx->SetU64(31, (2941328)); // Call sub_00280950
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            sub_00280950(ctx, ram); // jal 0x00280950
            ctx->SetS32(6, (4784128));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)(12100), ctx->GetU32(2)); // sw $v0, 0x2f44($a2)
        }
        ctx->SetS32(3, (4784128));
        ctx->SetS32(4, (4784128));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(12100))); // lw $v0, 0x2f44($v1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(10520))); // lw $v1, 0x2918($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(24), ctx->GetU32(2)); // sw $v0, 0x18($s1)
        // Slot 0x492918 feeds +0x1C (20, sub_0027A020).
        if (ctx->GetU64(3) == ctx->GetU64(0)) { // bnez $v1
            ctx->SetU64(31, (2941368)); // Call sub_003c03b0
            ctx->SetS32(4, (20));
            sub_003C03B0(ctx, ram); // jal 0x003C03B0
            ctx->SetU64(31, (2941376)); // Call sub_0027a020
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            sub_0027A020(ctx, ram); // jal 0x0027A020
            ctx->SetS32(5, (4784128));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(10520), ctx->GetU32(2)); // sw $v0, 0x2918($a1)
        }
        ctx->SetS32(6, (4784128));
        ctx->SetS32(4, (4784128));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(10520))); // lw $v0, 0x2918($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(10524))); // lw $v1, 0x291c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(28), ctx->GetU32(2)); // sw $v0, 0x1c($s1)
        // Slot 0x49291C feeds +0x20 (32, sub_00272B68).
        if (ctx->GetU64(3) == ctx->GetU64(0)) { // bnez $v1
            ctx->SetU64(31, (2941416)); // Call sub_003c03b0
            ctx->SetS32(4, (32));
            sub_003C03B0(ctx, ram); // jal 0x003C03B0
            ctx->SetU64(31, (2941424)); // Call sub_00272b68
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            sub_00272B68(ctx, ram); // jal 0x00272B68
            ctx->SetS32(5, (4784128));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(10524), ctx->GetU32(2)); // sw $v0, 0x291c($a1)
        }
        ctx->SetS32(6, (4784128));
        ctx->SetS32(4, (4784128));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(10524))); // lw $v0, 0x291c($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(10540))); // lw $v1, 0x292c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(32), ctx->GetU32(2)); // sw $v0, 0x20($s1)
        // Slot 0x49292C feeds +0x24 (140, sub_00273678).
        if (ctx->GetU64(3) == ctx->GetU64(0)) { // bnez $v1
            ctx->SetU64(31, (2941464)); // Call sub_003c03b0
            ctx->SetS32(4, (140));
            sub_003C03B0(ctx, ram); // jal 0x003C03B0
            ctx->SetU64(31, (2941472)); // Call sub_00273678
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            sub_00273678(ctx, ram); // jal 0x00273678
            ctx->SetS32(5, (4784128));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(10540), ctx->GetU32(2)); // sw $v0, 0x292c($a1)
        }
        ctx->SetS32(6, (4784128));
        // $s0 = 1 survives calls. It is the value stored into +0x0 next. On one path below it is
        // also stored into +0x168 of the object reached through 0x514C04.
        ctx->SetS32(16, (1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)(10540))); // lw $v0, 0x292c($a2)
        ctx->SetS32(4, (1));
        // Field +0x0 becomes 1 only here, after every shared-manager pointer has been copied in.
        // It was zeroed at the top. Every registration block below re-reads it and skips while it
        // is zero, so this store enables the lists. If a callee clears it later, the remaining
        // entries are skipped.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16)); // sw $s0, 0x0($s1)
        ctx->SetU64(31, (2941508)); // Call sub_002bb960
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(36), ctx->GetU32(2)); // sw $v0, 0x24($s1)
        sub_002BB960(ctx, ram); // jal 0x002BB960
        // 0x510000 + 0x4BB0 = 0x514BB0. The word at its +0x54 (0x514C04) is followed to that
        // object's +0x90. If that pointer is zero, the whole block is skipped.
        ctx->SetS32(2, (5308416));
        ctx->SetS32(2, (ctx->GetS32(2) + 19376)); // addiu $v0, $v0, 0x4bb0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(84))); // lw $v1, 0x54($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(144))); // lw $a0, 0x90($v1)
        if (ctx->GetU64(4) == ctx->GetU64(0)) { // bnez $a0
            // $v1 must be 0x4A0000 at the end of this block on every path, for the mode lookup
            // that follows.
            ctx->SetS32(3, (4849664));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(352))); // lw $v0, 0x160($a0)
            bool proceed = true;
            // If +0x160 is nonzero, +0x164 is read directly. Otherwise +0x16C must also be
            // nonzero, or the block ends without touching the object.
            if (ctx->GetU64(2) != ctx->GetU64(0)) { // beqz $v0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(356))); // lw $v0, 0x164($a0)
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(364))); // lw $v0, 0x16c($a0)
                proceed = ctx->GetU64(2) != ctx->GetU64(0); // beqz $v0
                ctx->SetS32(3, (4849664));
                if (proceed) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(356))); // lw $v0, 0x164($a0)
                }
            }
            if (proceed) {
                // A zero +0x164 only sets +0x168 to 1 (from $s0). A nonzero one calls sub_002C28A0
                // with the object and 0.
                if (ctx->GetU64(2) == ctx->GetU64(0)) { // bnez $v0
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)(360), ctx->GetU32(16)); // sw $s0, 0x168($a0)
                } else {
                    ctx->SetU64(31, (2941576)); // Call sub_002c28a0
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // move $a1, $zero
                    sub_002C28A0(ctx, ram); // jal 0x002C28A0
                }
                ctx->SetU64(31, (2941584)); // Call sub_00177fc8
                sub_00177FC8(ctx, ram); // jal 0x00177FC8
                // sub_00177FC8's result is kept in $s0 so it survives sub_00178030. Losing the
                // earlier 1 is harmless because both stores of it have already happened.
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0))); // move $s0, $v0
                ctx->SetU64(31, (2941596)); // Call sub_00178030
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // move $a0, $s0
                sub_00178030(ctx, ram); // jal 0x00178030
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0))); // move $a0, $s0
                // sub_00177F18(result, 0, 0) runs only on a nonzero sub_00178030 result. Its own
                // nonzero result is then handed to sub_00176698.
                if (ctx->GetU64(2) != ctx->GetU64(0)) { // beqz $v0
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // move $a1, $zero
                    ctx->SetU64(31, (2941616)); // Call sub_00177f18
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); // move $a2, $zero
                    sub_00177F18(ctx, ram); // jal 0x00177F18
                    ctx->SetS32(3, (4849664));
                    if (ctx->GetU64(2) != ctx->GetU64(0)) { // beqz $v0
                        ctx->SetU64(31, (2941632)); // Call sub_00176698
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
                        sub_00176698(ctx, ram); // jal 0x00176698
                    }
                }
                ctx->SetS32(3, (4849664));
            }
        }
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // move $a0, $s1
        // $v1 is 0x4A0000 on every path that reaches here, because each branch of the block above
        // reloads it after its calls. The word read is therefore the one at 0x499C38, the second
        // argument stored earlier, unless a callee has rewritten it since.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(4294941752))); // lw $v0, -0x63c8($v1)
        ctx->SetS32(3, (4849664));
        // 0x4A0000 - 0x63B8 = 0x499C48 is the base of a table of 32-bit words, 16 bytes past the
        // stored value. The value is shifted left by 2 to index it. For example, value 2 selects
        // the word at 0x499C48 + 8 = 0x499C50.
        ctx->SetS32(3, (ctx->GetS32(3) + -25528)); // addiu $v1, $v1, -0x63b8
        ctx->SetS32(2, (ctx->GetS32(2) << 2)); // sll $v0, $v0, 2
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3))); // addu $v0, $v0, $v1
        ctx->SetU64(31, (2941668)); // Call sub_002e4ff0
        // The selected table word becomes the second argument of sub_002E4FF0; the first is this
        // object.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $a1, 0x0($v0)
        sub_002E4FF0(ctx, ram); // jal 0x002E4FF0
        // First list, 24 entries. $a1 is set to the entry address. While +0x0 is nonzero,
        // sub_0027B380 is called with (manager at +0x4, entry, record at +0x28). +0x0 is re-read
        // before every entry. The first entry is 0x4D0000 + 0xA50 = 0x4D0A50.
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2640)); // addiu $a1, $v0, 0xa50
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941696)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2656)); // addiu $a1, $v0, 0xa60
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941724)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2672)); // addiu $a1, $v0, 0xa70
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941752)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2688)); // addiu $a1, $v0, 0xa80
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941780)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2712)); // addiu $a1, $v0, 0xa98
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941808)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2736)); // addiu $a1, $v0, 0xab0
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941836)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2752)); // addiu $a1, $v0, 0xac0
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941864)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2776)); // addiu $a1, $v0, 0xad8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941892)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2800)); // addiu $a1, $v0, 0xaf0
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941920)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        // The listed order is not address order: 0x4D0B20 comes before 0x4D0B08, and the 0x4D11xx
        // entries sit between the 0x4D0Bxx ones. Reordering changes the order in which the callee
        // receives them.
        ctx->SetS32(5, (ctx->GetS32(2) + 2848)); // addiu $a1, $v0, 0xb20
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941948)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2824)); // addiu $a1, $v0, 0xb08
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2941976)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2912)); // addiu $a1, $v0, 0xb60
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942004)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2936)); // addiu $a1, $v0, 0xb78
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942032)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2960)); // addiu $a1, $v0, 0xb90
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942060)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 2984)); // addiu $a1, $v0, 0xba8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942088)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3008)); // addiu $a1, $v0, 0xbc0
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942116)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3032)); // addiu $a1, $v0, 0xbd8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942144)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3048)); // addiu $a1, $v0, 0xbe8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942172)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 4496)); // addiu $a1, $v0, 0x1190
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942200)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 4520)); // addiu $a1, $v0, 0x11a8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942228)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3064)); // addiu $a1, $v0, 0xbf8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942256)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3080)); // addiu $a1, $v0, 0xc08
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942284)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3096)); // addiu $a1, $v0, 0xc18
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942312)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 4536)); // addiu $a1, $v0, 0x11b8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(4))); // lw $a0, 0x4($s1)
            ctx->SetU64(31, (2942340)); // Call sub_0027b380
            ctx->SetS32(6, (ctx->GetS32(17) + 40)); // addiu $a2, $s1, 0x28
            sub_0027B380(ctx, ram); // jal 0x0027B380
        }
        // Second list, 13 entries, sent through sub_0027B660 with the manager at +0x8 and the
        // record at +0x38.
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3112)); // addiu $a1, $v0, 0xc28
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942368)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3128)); // addiu $a1, $v0, 0xc38
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942396)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3144)); // addiu $a1, $v0, 0xc48
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942424)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3160)); // addiu $a1, $v0, 0xc58
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942452)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3176)); // addiu $a1, $v0, 0xc68
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942480)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3200)); // addiu $a1, $v0, 0xc80
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942508)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3224)); // addiu $a1, $v0, 0xc98
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942536)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3240)); // addiu $a1, $v0, 0xca8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942564)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 4552)); // addiu $a1, $v0, 0x11c8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942592)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3256)); // addiu $a1, $v0, 0xcb8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942620)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3264)); // addiu $a1, $v0, 0xcc0
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942648)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3280)); // addiu $a1, $v0, 0xcd0
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942676)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3296)); // addiu $a1, $v0, 0xce0
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8))); // lw $a0, 0x8($s1)
            ctx->SetU64(31, (2942704)); // Call sub_0027b660
            ctx->SetS32(6, (ctx->GetS32(17) + 56)); // addiu $a2, $s1, 0x38
            sub_0027B660(ctx, ram); // jal 0x0027B660
        }
        // Third list, 12 entries, sent through sub_0027BA38 with the manager at +0xC and the
        // record at +0x48.
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3312)); // addiu $a1, $v0, 0xcf0
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942732)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3328)); // addiu $a1, $v0, 0xd00
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942760)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3344)); // addiu $a1, $v0, 0xd10
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942788)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3360)); // addiu $a1, $v0, 0xd20
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942816)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3376)); // addiu $a1, $v0, 0xd30
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942844)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3400)); // addiu $a1, $v0, 0xd48
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942872)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3416)); // addiu $a1, $v0, 0xd58
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942900)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3432)); // addiu $a1, $v0, 0xd68
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942928)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3456)); // addiu $a1, $v0, 0xd80
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942956)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3480)); // addiu $a1, $v0, 0xd98
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2942984)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3504)); // addiu $a1, $v0, 0xdb0
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2943012)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 4568)); // addiu $a1, $v0, 0x11d8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12))); // lw $a0, 0xc($s1)
            ctx->SetU64(31, (2943040)); // Call sub_0027ba38
            ctx->SetS32(6, (ctx->GetS32(17) + 72)); // addiu $a2, $s1, 0x48
            sub_0027BA38(ctx, ram); // jal 0x0027BA38
        }
        // Six entries go to sub_0027ADE8, but only when both +0x0 and the manager at +0x24 are
        // nonzero. $a2 is a 32-bit constant made from an upper half ORed with a lower half; for
        // this entry it is 0x93910000 | 0x4889 = 0x93914889. $a3 is the +0x7C value, 0x4D1180.
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3576)); // addiu $a1, $v0, 0xdf8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(36))); // lw $a0, 0x24($s1)
            ctx->SetS32(2, (5046272));
            if (ctx->GetU64(4) != ctx->GetU64(0)) { // beqz $a0
                ctx->SetS32(6, (-1819213824));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(124))); // lw $a3, 0x7c($s1)
                ctx->SetU64(31, (2943084)); // Call sub_0027ade8
                ctx->SetU64(6, (ctx->GetU64(6) | 18569UL)); // ori $a2, $a2, 0x4889
                sub_0027ADE8(ctx, ram); // jal 0x0027ADE8
            }
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3600)); // addiu $a1, $v0, 0xe10
        // The same pattern with 0x00640000 | 0xAC15 = 0x0064AC15 for entry 0x4D0E10.
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(36))); // lw $a0, 0x24($s1)
            ctx->SetS32(2, (5046272));
            if (ctx->GetU64(4) != ctx->GetU64(0)) { // beqz $a0
                ctx->SetS32(6, (6553600));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(124))); // lw $a3, 0x7c($s1)
                ctx->SetU64(31, (2943128)); // Call sub_0027ade8
                ctx->SetU64(6, (ctx->GetU64(6) | 44053UL)); // ori $a2, $a2, 0xac15
                sub_0027ADE8(ctx, ram); // jal 0x0027ADE8
            }
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3616)); // addiu $a1, $v0, 0xe20
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(36))); // lw $a0, 0x24($s1)
            ctx->SetS32(2, (5046272));
            if (ctx->GetU64(4) != ctx->GetU64(0)) { // beqz $a0
                ctx->SetS32(6, (1848049664));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(124))); // lw $a3, 0x7c($s1)
                ctx->SetU64(31, (2943172)); // Call sub_0027ade8
                ctx->SetU64(6, (ctx->GetU64(6) | 30903UL)); // ori $a2, $a2, 0x78b7
                sub_0027ADE8(ctx, ram); // jal 0x0027ADE8
            }
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3632)); // addiu $a1, $v0, 0xe30
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(36))); // lw $a0, 0x24($s1)
            ctx->SetS32(2, (5046272));
            if (ctx->GetU64(4) != ctx->GetU64(0)) { // beqz $a0
                ctx->SetS32(6, (927662080));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(124))); // lw $a3, 0x7c($s1)
                ctx->SetU64(31, (2943216)); // Call sub_0027ade8
                ctx->SetU64(6, (ctx->GetU64(6) | 56554UL)); // ori $a2, $a2, 0xdcea
                sub_0027ADE8(ctx, ram); // jal 0x0027ADE8
            }
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3648)); // addiu $a1, $v0, 0xe40
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(36))); // lw $a0, 0x24($s1)
            ctx->SetS32(2, (5046272));
            if (ctx->GetU64(4) != ctx->GetU64(0)) { // beqz $a0
                ctx->SetS32(6, (716111872));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(124))); // lw $a3, 0x7c($s1)
                ctx->SetU64(31, (2943260)); // Call sub_0027ade8
                ctx->SetU64(6, (ctx->GetU64(6) | 62296UL)); // ori $a2, $a2, 0xf358
                sub_0027ADE8(ctx, ram); // jal 0x0027ADE8
            }
        }
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 4584)); // addiu $a1, $v0, 0x11e8
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(36))); // lw $a0, 0x24($s1)
            if (ctx->GetU64(4) != ctx->GetU64(0)) { // beqz $a0
                ctx->SetS32(6, (-1443233792));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(124))); // lw $a3, 0x7c($s1)
                ctx->SetU64(31, (2943304)); // Call sub_0027ade8
                ctx->SetU64(6, (ctx->GetU64(6) | 22524UL)); // ori $a2, $a2, 0x57fc
                sub_0027ADE8(ctx, ram); // jal 0x0027ADE8
            }
        }
        ctx->SetS32(5, (5046272));
        ctx->SetU64(31, (2943316)); // Call sub_00279b18
        ctx->SetS32(4, (ctx->GetS32(5) + 4480)); // addiu $a0, $a1, 0x1180
        // sub_00279B18(0x4D1180) runs whether or not +0x0 is set, and its result always replaces
        // the zero in +0xA8.
        sub_00279B18(ctx, ram); // jal 0x00279B18
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(168), ctx->GetU32(2)); // sw $v0, 0xa8($s1)
        // The fourth record (+0x58) counts as filled when its object word (+0x60) or its first
        // word (+0x58) is nonzero. Only then does sub_002806D8 receive (manager at +0x10, 75,
        // record address, +0x7C value). $a0 serves first as the 0/1 flag and is then replaced by
        // the manager.
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(3, (ctx->GetS32(17) + 88)); // addiu $v1, $s1, 0x58
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0))); // move $a0, $zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(8))); // lw $v0, 0x8($v1)
            ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0))); // move $a2, $v1
            // The first word is consulted only when the object word is zero.
            if (ctx->GetU64(2) == ctx->GetU64(0)) { // bnez $v0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(88))); // lw $v0, 0x58($s1)
            }
            if (ctx->GetU64(2) != ctx->GetU64(0)) { // beqz $v0
                ctx->SetS32(4, (1));
            }
            ctx->SetS32(5, (75));
            if (ctx->GetU64(4) != ctx->GetU64(0)) { // beqz $a0
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(16))); // lw $a0, 0x10($s1)
                ctx->SetU64(31, (2943384)); // Call sub_002806d8
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(124))); // lw $a3, 0x7c($s1)
                sub_002806D8(ctx, ram); // jal 0x002806D8
            }
        }
        ctx->SetU64(31, (2943392)); // Call sub_002d0010
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // move $a0, $s1
        sub_002D0010(ctx, ram); // jal 0x002D0010
        ctx->SetS32(2, (5046272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0x0($s1)
        ctx->SetS32(5, (ctx->GetS32(2) + 3912)); // addiu $a1, $v0, 0xf48
        // Runs only when +0x0 and the manager at +0x1C are both nonzero. The call is
        // sub_0027A1D0(manager, 0x4D0F48, 0xA6BE0000 | 0x5F2D = 0xA6BE5F2D, 0x4D1180, 0).
        if (ctx->GetU64(3) != ctx->GetU64(0)) { // beqz $v1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(28))); // lw $a0, 0x1c($s1)
            if (ctx->GetU64(4) != ctx->GetU64(0)) { // beqz $a0
                ctx->SetS32(6, (-1497497600));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(124))); // lw $a3, 0x7c($s1)
                ctx->SetU64(6, (ctx->GetU64(6) | 24365UL)); // ori $a2, $a2, 0x5f2d
                ctx->SetU64(31, (2943440)); // Call sub_0027a1d0
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0))); // move $t0, $zero
                sub_0027A1D0(ctx, ram); // jal 0x0027A1D0
            }
        }
        ctx->SetU64(31, (2943448)); // Call sub_002d05d0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // move $a0, $s1
        sub_002D05D0(ctx, ram); // jal 0x002D05D0
        ctx->SetS32(6, (5308416));
        ctx->SetS32(5, (71));
        // 0x514D30 is the same base whose +0x174 pointer was tested near the start. Its +0x1F0
        // word (0x514F20) goes to sub_00277070 together with 71.
        ctx->SetS32(2, (ctx->GetS32(6) + 19760)); // addiu $v0, $a2, 0x4d30
        ctx->SetU64(31, (2943468)); // Call sub_00277070
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(496))); // lw $a0, 0x1f0($v0)
        sub_00277070(ctx, ram); // jal 0x00277070
        ctx->SetU64(31, (2943476)); // Call sub_002800f0
        sub_002800F0(ctx, ram); // jal 0x002800f0
        // $sp+0x34 still holds this + 0x80. sub_00280418 receives (sub_002800F0's result, this +
        // 0x80, 0x4D0000 + 0x11F8 = 0x4D11F8).
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(52))); // lw $a1, 0x34($sp)
        ctx->SetS32(6, (5046272));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
        ctx->SetU64(31, (2943496)); // Call sub_00280418
        ctx->SetS32(6, (ctx->GetS32(6) + 4600)); // addiu $a2, $a2, 0x11f8
        sub_00280418(ctx, ram); // jal 0x00280418
        ctx->SetS32(3, (4849664));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(4294941752))); // lw $v0, -0x63c8($v1)
        ctx->SetS32(2, (ctx->GetS32(2) + -1)); // addiu $v0, $v0, -1
        // (value - 1) compared unsigned against 3 accepts exactly 1, 2 and 3. For 0, the
        // sign-extended -1 reads as 0xFFFFFFFFFFFFFFFF and fails. For 4, the result 3 is not below
        // 3 and fails.
        ctx->SetU64(2, (ctx->GetU64(2) < 3UL) ? 1UL : 0UL); // sltiu $v0, $v0, 0x3
        ctx->SetS32(4, (5046272));
        if (ctx->GetU64(2) != ctx->GetU64(0)) { // beqz $v0
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // move $a1, $zero
            // For modes 1 to 3 only, sub_00279D38 receives 0x4D0000 + 0x1210 = 0x4D1210 and four
            // zeros.
            ctx->SetS32(4, (ctx->GetS32(4) + 4624)); // addiu $a0, $a0, 0x1210
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); // move $a2, $zero
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0))); // move $a3, $zero
            ctx->SetU64(31, (2943544)); // Call sub_00279d38
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0))); // move $t0, $zero
            sub_00279D38(ctx, ram); // jal 0x00279D38
        }
        // The object pointer is returned in $v0.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0))); // move $v0, $s1
        // These restores use the same offsets as the saves at entry. A mismatch would return wrong
        // callee-saved registers to the caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(208))); // lq $s0, 0xd0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(192))); // lq $s1, 0xc0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(176))); // lq $s2, 0xb0($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(160))); // lq $s3, 0xa0($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(144))); // lq $s4, 0x90($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(128))); // lq $s5, 0x80($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(112))); // lq $s6, 0x70($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(96))); // lq $s7, 0x60($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(80))); // lq $fp, 0x50($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(64))); // ld $ra, 0x40($sp)
        // The frame is popped by the same 224 bytes, then the function returns through the
        // reloaded $ra.
        ctx->SetS32(29, (ctx->GetS32(29) + 224)); // addiu $sp, $sp, 0xe0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
