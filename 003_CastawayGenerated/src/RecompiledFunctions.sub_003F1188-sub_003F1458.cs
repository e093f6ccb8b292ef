using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // Function: FUN_003f1188 @ 0x003F1188
    public static void sub_003F1188(CpuContext* ctx, byte* ram)
    {
        // Releases what the object in $a1 holds. That means each 36-byte entry of the table at
        // 168, then each word of the handle list at 172, then the table itself, then the list
        // header. A null object only builds and restores the frame.
        if (RuntimeDispatcher.CheckEntry(0x003F1188, ctx, ram)) return;
        // This is a 96-byte frame with $ra at 0 and $s4, $s3, $s2, $s1, $s0 at 16-byte steps up to
        // 80. The saved registers are stored as full 128-bit values, so their upper halves come
        // back too.
        ctx->SetS32(29, ctx->GetS32(29) + -96);  // prologue
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));  // sq $s3, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));  // sq $s0, 80($sp)
        // The object is kept in $s3 so it survives the release calls.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));  // addu $s3, $a1, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));  // sq $s1, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));  // sq $s2, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));  // sq $s4, 16($sp)
        var _cond_0 = ctx->GetU64(19) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $ra, 0($sp)
        if (!_cond_0)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168));  // lw $v0, 168($s3)
        var _cond_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, ctx->GetS32(19) + 172);  // addiu $s4, $s3, 172
        if (!_cond_1)
        {
        // The entry count comes from the first argument, not the object: the word at 24 of the
        // block that $a0 points to at 44. A null pointer at 44 gives a count of zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44));  // lw $a0, 44($a0)
        if (ctx->GetU64(4) == ctx->GetU64(0))
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // move $a0, $zero
        else
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));  // lw $a0, 24($a0)
        // A count of zero or below (signed) skips the entry loop, because the do-while runs at
        // least once.
        var _cond_2 = ctx->GetS64(4) <= 0L;
        ctx->SetS32(20, ctx->GetS32(19) + 172);  // addiu $s4, $s3, 172
        if (!_cond_2)
        {
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move $s1, $a0
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));  // move $s2, $zero
        bool _cond_3;
        do
        {
        // The table base is re-read on every pass and offset by $s2, which grows by 36 per entry,
        // so entry 2 sits at base + 72. $s1 counts down from the entry count.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168));  // lw $s0, 168($s3)
        ctx->SetS32(17, ctx->GetS32(17) + -1);  // addiu $s1, $s1, -1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(18));  // addu $s0, $s0, $s2
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $a0, 0($s0)
        ctx->SetU64(31, 0x003F11F0ul);  // jal $ra = 0x003F11F0
        ctx->SetS32(18, ctx->GetS32(18) + 36);  // addiu $s2, $s2, 36
        sub_003DDD40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $a0, 4($s0)
        ctx->SetU64(31, 0x003F11FCul);  // jal $ra = 0x003F11FC
        // Each of the nine words at 0 to 32 is cleared only after its value has gone to $a0, so
        // every release call still gets the old value and a finished entry reads all zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));  // sw $zero, 0($s0)
        sub_003DDF30(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));  // lw $a0, 12($s0)
        ctx->SetU64(31, 0x003F1208ul);  // jal $ra = 0x003F1208
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));  // sw $zero, 4($s0)
        sub_003DF5E0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // lw $a0, 8($s0)
        ctx->SetU64(31, 0x003F1214ul);  // jal $ra = 0x003F1214
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));  // sw $zero, 12($s0)
        sub_003DF5E0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));  // lw $a0, 16($s0)
        ctx->SetU64(31, 0x003F1220ul);  // jal $ra = 0x003F1220
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));  // sw $zero, 8($s0)
        sub_003C0480(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));  // lw $a0, 20($s0)
        ctx->SetU64(31, 0x003F122Cul);  // jal $ra = 0x003F122C
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));  // sw $zero, 16($s0)
        sub_003DF5E0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));  // lw $a0, 24($s0)
        ctx->SetU64(31, 0x003F1238ul);  // jal $ra = 0x003F1238
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));  // sw $zero, 20($s0)
        sub_003DFB50(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));  // lw $a0, 28($s0)
        ctx->SetU64(31, 0x003F1244ul);  // jal $ra = 0x003F1244
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));  // sw $zero, 24($s0)
        sub_003DFB50(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));  // sw $zero, 28($s0)
        ctx->SetU64(31, 0x003F1250ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));  // lw $a0, 32($s0)
        sub_003DFB50(ctx, ram);
        // $s1 was decremented before this test, so exactly count entries are visited.
        _cond_3 = !(ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));  // sw $zero, 32($s0)
        } while (_cond_3);
        }
        // The handle count is the word at object + 176 ($s4 + 4), and the array pointer is at 172.
        // A count of zero or below skips the loop.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));  // lw $s2, 4($s4)
        var _cond_4 = ctx->GetS64(18) <= 0L;
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));  // move $s1, $zero
        if (!_cond_4)
        {
        bool _cond_5;
        do
        {
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 172));  // lw $s0, 172($s3)
        // Handles are 4 bytes each, so index 3 is at array + 12.
        ctx->SetS32(2, (int)ctx->GetU32(17) << 2);  // sll $v0, $s1, 2
        ctx->SetS32(17, ctx->GetS32(17) + 1);  // addiu $s1, $s1, 1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));  // addu $s0, $s0, $v0
        ctx->SetU64(31, 0x003F1280ul);  // jal $ra = 0x003F1280
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $a0, 0($s0)
        sub_003DFB50(ctx, ram);
        // The index is already incremented, so indices 0 to count-1 are released.
        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(18) ? 1 : 0));
        _cond_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));  // sw $zero, 0($s0)
        } while (_cond_5);
        }
        ctx->SetU64(31, 0x003F1294ul);  // jal $ra = 0x003F1294
        sub_003BD250(ctx, ram);
        // The entry table pointer goes to sub_003BFF60 along with the value returned by
        // sub_003BD250. Offset 168 is then zeroed, so a repeat call skips all entry work.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168));  // lw $a1, 168($s3)
        ctx->SetU64(31, 0x003F12A0ul);  // jal $ra = 0x003F12A0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $a0, $v0
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 168, ctx->GetU32(0));  // sw $zero, 168($s3)
        }
        // This runs for any non-null object, even when the table pointer was already zero, and
        // gets the list header at object + 172.
        ctx->SetU64(31, 0x003F12ACul);  // jal $ra = 0x003F12AC
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // move $a0, $s4
        sub_0040C1E0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq $s0, 80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq $s1, 64($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lq $s2, 48($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $s3, 32($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $s4, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 96);  // epilogue
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
    }


    // Function: FUN_003f12d0 @ 0x003F12D0
    public static void sub_003F12D0(CpuContext* ctx, byte* ram)
    {
        // Picks a record slot for the flag in $a1, then calls sub_003F0B48 with the object still
        // in $a0 and the record pointer or zero in $a1.
        if (RuntimeDispatcher.CheckEntry(0x003F12D0, ctx, ram)) return;
        // This builds mask 0x200FF. A flag with any of these bits uses the object's current index
        // at 8 instead of the fixed flag mapping.
        ctx->SetS32(2, 131072);  // lui $v0, 2
        ctx->SetS32(29, ctx->GetS32(29) + -16);  // prologue
        ctx->SetU64(2, ctx->GetU64(2) | 255ul);  // ori $v0, $v0, 255
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));  // and $v0, $a1, $v0
        var _cond_0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $ra, 0($sp)
        if (!_cond_0)
        {
        // An index of -1 at 8 means no current record, and the lookup then yields zero.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $a2, 8($a0)
        ctx->SetS32(2, -1);  // li $v0, -1
        var _cond_1 = ctx->GetU64(6) == ctx->GetU64(2);
        ctx->SetS32(2, 208);  // li $v0, 208
        if (!_cond_1)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));  // lw $v1, 76($a0)
        // Records are 208 bytes each in the table at 76, so index 3 gives table + 624. Only the
        // low 32 bits of the product are used, as with mflo. HI and LO are both written because
        // mult sets both.
        var _prod_0 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)_prod_0;
        ctx->HI = (ulong)(int)(_prod_0 >> 32);  // mult $a2, $v0
        ctx->SetS32(2, (int)_prod_0);  // mflo $v0
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // addu $v0, $v0, $v1
        // The record's word at 56 is tested against the flag, and the record is passed only if
        // they share a bit.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));  // lw $v0, 56($v0)
        }
        else
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $v0, $zero
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));  // and $v0, $v0, $a1
        var _cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 208);  // li $v0, 208
        // If the index was -1, the mask word above was forced to zero, so this path is taken and
        // the -1 is never multiplied.
        if (_cond_2)
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $a1, $zero
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));  // lw $v1, 76($a0)
        var _prod_1 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)_prod_1;
        ctx->HI = (ulong)(int)(_prod_1 >> 32);  // mult $a2, $v0
        ctx->SetS32(2, (int)_prod_1);  // mflo $v0
        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));  // addu $a1, $v1, $v0
        }
        }
        else
        {
        // Each single flag from 256 to 65536 maps to a step from 0 to 8, which is added to the
        // base slot at 64. For 2048 with base 10 the slot is 13 and the record is at table + 2704.
        // Any other value leaves the slot at -1.
        ctx->SetS32(2, 4096);  // li $v0, 4096
        var _cond_3 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4097L ? 1 : 0));
        var _step = -1;
        if (_cond_3)
        _step = 4;
        else
        {
        var _cond_4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 512);  // li $v0, 512
        if (!_cond_4)
        {
        var _cond_5 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 513L ? 1 : 0));
        if (_cond_5)
        _step = 1;
        else
        {
        var _cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 256);  // li $v0, 256
        if (!_cond_6)
        {
        var _cond_7 = ctx->GetU64(5) == ctx->GetU64(2);
        // $a2 is preset to -1 so that a value matching no flag ends with no slot.
        ctx->SetS32(6, -1);  // li $a2, -1
        if (_cond_7)
        _step = 0;
        }
        else
        {
        ctx->SetS32(2, 1024);  // li $v0, 1024
        var _cond_8 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 2048);  // li $v0, 2048
        if (_cond_8)
        _step = 2;
        else
        {
        var _cond_9 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(6, -1);  // li $a2, -1
        if (_cond_9)
        _step = 3;
        }
        }
        }
        }
        else
        {
        ctx->SetS32(2, 16384);  // li $v0, 16384
        var _cond_10 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 16385L ? 1 : 0));
        if (_cond_10)
        _step = 6;
        else
        {
        var _cond_11 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 8192);  // li $v0, 8192
        if (!_cond_11)
        {
        var _cond_12 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(6, -1);  // li $a2, -1
        if (_cond_12)
        _step = 5;
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(0) | 32768ul);  // ori $v0, $zero, 32768
        var _cond_13 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 65536);  // lui $v0, 1
        if (_cond_13)
        _step = 7;
        else
        {
        var _cond_14 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(6, -1);  // li $a2, -1
        if (_cond_14)
        _step = 8;
        }
        }
        }
        }
        }
        // Step 0 uses the base slot as it is. A step of -1 keeps the -1 already in $a2.
        if (_step == 0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));  // lw $a2, 64($a0)
        else if (_step > 0)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));  // lw $v0, 64($a0)
        ctx->SetS32(6, ctx->GetS32(2) + _step);  // addiu $a2, $v0, step
        }
        ctx->SetS32(2, -1);  // li $v0, -1
        // Slot -1 yields a null record instead of an address 208 below the table.
        var _cond_15 = ctx->GetU64(6) == ctx->GetU64(2);
        ctx->SetS32(2, 208);  // li $v0, 208
        if (!_cond_15)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));  // lw $v1, 76($a0)
        var _prod_2 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)_prod_2;
        ctx->HI = (ulong)(int)(_prod_2 >> 32);  // mult $a2, $v0
        ctx->SetS32(2, (int)_prod_2);  // mflo $v0
        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));  // addu $a1, $v1, $v0
        }
        else
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move $a1, $zero
        }
        ctx->SetU64(31, 0x003F1440ul);  // jal $ra = 0x003F1440
        sub_003F0B48(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // epilogue
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
    }


    // Function: FUN_003f1458 @ 0x003F1458
    public static void sub_003F1458(CpuContext* ctx, byte* ram)
    {
        // This uses the same slot lookup as sub_003F12D0 but keeps the record in $a0. It returns
        // the word at 8 of the block that record + 140 points to, but only when the record's word
        // at 196 is 1 and that pointer is non-null. Otherwise it returns 0. No frame is built
        // because nothing is called.
        if (RuntimeDispatcher.CheckEntry(0x003F1458, ctx, ram)) return;
        ctx->SetS32(2, 131072);  // lui $v0, 2
        ctx->SetU64(2, ctx->GetU64(2) | 255ul);  // ori $v0, $v0, 255
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));  // and $v0, $a1, $v0
        var _cond_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -1);  // li $v0, -1
        if (!_cond_0)
        {
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $a2, 8($a0)
        var _cond_1 = ctx->GetU64(6) == ctx->GetU64(2);
        ctx->SetS32(2, 208);  // li $v0, 208
        if (!_cond_1)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));  // lw $v1, 76($a0)
        var _prod_0 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)_prod_0;
        ctx->HI = (ulong)(int)(_prod_0 >> 32);  // mult $a2, $v0
        ctx->SetS32(2, (int)_prod_0);  // mflo $v0
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // addu $v0, $v0, $v1
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));  // lw $v0, 56($v0)
        }
        else
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $v0, $zero
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));  // and $v0, $v0, $a1
        var _cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 208);  // li $v0, 208
        if (_cond_2)
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // move $a0, $zero
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));  // lw $v1, 76($a0)
        var _prod_1 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)_prod_1;
        ctx->HI = (ulong)(int)(_prod_1 >> 32);  // mult $a2, $v0
        ctx->SetS32(2, (int)_prod_1);  // mflo $v0
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));  // addu $a0, $v1, $v0
        }
        }
        else
        {
        ctx->SetS32(2, 4096);  // li $v0, 4096
        var _cond_3 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4097L ? 1 : 0));
        var _step = -1;
        if (_cond_3)
        _step = 4;
        else
        {
        var _cond_4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 512);  // li $v0, 512
        if (!_cond_4)
        {
        var _cond_5 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 513L ? 1 : 0));
        if (_cond_5)
        _step = 1;
        else
        {
        var _cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 256);  // li $v0, 256
        if (!_cond_6)
        {
        var _cond_7 = ctx->GetU64(5) == ctx->GetU64(2);
        // $a1 is reused for the slot here, so the flag value is gone once a step is chosen.
        ctx->SetS32(5, -1);  // li $a1, -1
        if (_cond_7)
        _step = 0;
        }
        else
        {
        ctx->SetS32(2, 1024);  // li $v0, 1024
        var _cond_8 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 2048);  // li $v0, 2048
        if (_cond_8)
        _step = 2;
        else
        {
        var _cond_9 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(5, -1);  // li $a1, -1
        if (_cond_9)
        _step = 3;
        }
        }
        }
        }
        else
        {
        ctx->SetS32(2, 16384);  // li $v0, 16384
        var _cond_10 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 16385L ? 1 : 0));
        if (_cond_10)
        _step = 6;
        else
        {
        var _cond_11 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 8192);  // li $v0, 8192
        if (!_cond_11)
        {
        var _cond_12 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(5, -1);  // li $a1, -1
        if (_cond_12)
        _step = 5;
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(0) | 32768ul);  // ori $v0, $zero, 32768
        var _cond_13 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 65536);  // lui $v0, 1
        if (_cond_13)
        _step = 7;
        else
        {
        var _cond_14 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(5, -1);  // li $a1, -1
        if (_cond_14)
        _step = 8;
        }
        }
        }
        }
        }
        if (_step == 0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));  // lw $a1, 64($a0)
        else if (_step > 0)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));  // lw $v0, 64($a0)
        ctx->SetS32(5, ctx->GetS32(2) + _step);  // addiu $a1, $v0, step
        }
        ctx->SetS32(2, -1);  // li $v0, -1
        var _cond_15 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 208);  // li $v0, 208
        if (!_cond_15)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));  // lw $v1, 76($a0)
        var _prod_2 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)_prod_2;
        ctx->HI = (ulong)(int)(_prod_2 >> 32);  // mult $a1, $v0
        ctx->SetS32(2, (int)_prod_2);  // mflo $v0
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));  // addu $a0, $v1, $v0
        }
        else
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // move $a0, $zero
        }
        var _cond_16 = ctx->GetU64(4) == ctx->GetU64(0);
        // 1 is the value the record's word at 196 must equal for its value to be returned.
        ctx->SetS32(2, 1);  // li $v0, 1
        if (!_cond_16)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196));  // lw $v1, 196($a0)
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140));  // lw $v0, 140($a0)
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));  // lw $v0, 8($v0)
        // This is an early return with the result in $v0, skipping the zero path below.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
        return;  // jr $ra
        }
        }
        }
        // A null record, a word at 196 other than 1, or a null pointer at 140 all return 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $v0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
    }

}
