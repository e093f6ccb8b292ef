/*
 * Fills in a guest object whose address arrives in $4, and returns that same address in $2. It
 * clears the object's fields and sets up a sub-block at 0xD4. It builds five 16-byte records at
 * offsets 0x28 to 0x77 from three parts: 8 bytes at sp left by sub_00463750, which is given staged
 * entries of a table at 0x4C9CF8; the object pointer; and a per-record value spaced 0x78 apart. It
 * then makes sure nine shared slots at 0x490000 are filled, creating any slot still zero, and
 * copies their values into object words 0x04 to 0x24. After setting word 0 to 1, it hands records
 * and table addresses to those shared values through a run of calls, most gated by a fresh read of
 * word 0, and ends by resetting fields from 0xA0 to 0xF8 and storing call results at 0x100 and
 * 0xCC.
 */
namespace Castaway.Generated;

using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

/// <summary>
/// Recompiled PS2 MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_00297DE0 @ 0x00297DE0
    /// </summary>
    public static unsafe void sub_00297DE0(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true for this entry address, the function returns before any
        // register or memory write of its own.
        if (CheckEntry(0x00297DE0, ctx, ram)) return;
        // Opens a 128-byte frame. sp+0..15 holds the 16-byte record being built, sp+16..23 and
        // sp+32..39 stage 8-byte table entries, sp+48 keeps $31, and sp+64, 80, 96 and 112 keep
        // $19, $18, $17 and $16. All stack offsets below are relative to this lowered $sp until it
        // is raised again just before the return.
        ctx->SetS32(29, ctx->GetS32(29) + -128);  // addiu $sp, $sp, 0xFF80
        // $2 becomes 0x4D0000 here; with the -6944 added two lines down it is 0x4CE4E0, the value
        // stored at object offset 0x84.
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        // sq stores all 128 bits of the callee-saved register, so the full PS2 register contents
        // come back with the lq loads at the end.
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));  // sq	$16, 0x70($sp)
        ctx->SetS32(2, ctx->GetS32(2) + -6944);  // addiu $2, $2, 0xe4e0
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));  // sq	$17, 0x60($sp)
        // $16 keeps the object address from the first argument for the whole function; object
        // field writes below are relative to it, and it is also the value returned in $2.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // move	$16, $4
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));  // sq	$19, 0x40($sp)
        // $3 points at a sub-block starting at object offset 0xD4; the halfword, byte and word
        // stores further down use offsets relative to it, so +0x10 there is object offset 0xE4.
        ctx->SetS32(3, ctx->GetS32(16) + 212);  // addiu $3, $16, 0xd4
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));  // sq	$18, 0x50($sp)
        // $4, $6 and $7 carry 64, 32 and 1 into the sub-block stores below.
        ctx->SetS32(4, 64);  // addiu $4, $0, 0x40
        // sd keeps the low 64 bits of $31, reloaded by the ld at the end before the return jump.
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));  // sd	$31, 0x30($sp)
        ctx->SetS32(6, 32);  // addiu $6, $0, 0x20
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));  // sw	$2, 0x84($16)
        ctx->SetS32(7, 1);  // addiu $7, $0, 1
        // Clears word 0, which becomes 1 only once all nine shared-slot values are copied in; most
        // registration steps read it back before running.
        Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));  // sw	$0, 0($16)
        ctx->SetS32(2, 2883584);  // lui	$2, 0x2c00
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(0));  // sw	$0, 4($16)
        ctx->SetS32(8, 5046272);  // lui	$8, 0x4d00
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));  // sw	$0, 8($16)
        // $17 = 0x2C0000 - 25824 = 0x2B9B20, the value placed at +12 of the first record. Each
        // later record uses a value 0x78 higher: 0x2B9B98, 0x2B9C10, 0x2B9C88, 0x2B9D00, then
        // 0x2B9D78 for the record built inside the last block.
        ctx->SetS32(17, ctx->GetS32(2) + -25824);  // addiu $17, $2, 0x9b20
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));  // sw	$0, 0xc($16)
        // $19 = sp+16 stays fixed and is the source address passed in $5 to most sub_00463750
        // calls, pointing at the staged 8-byte table entry.
        ctx->SetS32(19, ctx->GetS32(29) + 16);  // addiu $19, $sp, 0x10
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(0));  // sw	$0, 0x10($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(0));  // sw	$0, 0x14($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));  // sw	$0, 0x18($16)
        // Each pair of stores from here clears the words at +0 and +8 of one of the five 16-byte
        // records at 0x28, 0x38, 0x48, 0x58 and 0x68 before they are filled.
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48), ctx->GetU32(0));  // sw	$0, 0x30($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40), ctx->GetU32(0));  // sw	$0, 0x28($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64), ctx->GetU32(0));  // sw	$0, 0x40($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56), ctx->GetU32(0));  // sw	$0, 0x38($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80), ctx->GetU32(0));  // sw	$0, 0x50($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72), ctx->GetU32(0));  // sw	$0, 0x48($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96), ctx->GetU32(0));  // sw	$0, 0x60($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88), ctx->GetU32(0));  // sw	$0, 0x58($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 112), ctx->GetU32(0));  // sw	$0, 0x70($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 104), ctx->GetU32(0));  // sw	$0, 0x68($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 120), ctx->GetU32(0));  // sw	$0, 0x78($16)
        // Offsets 0x78 and 0x80 are cleared too; 0x78 later receives the buffer obtained in the
        // last registration block, if that block runs.
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 128), ctx->GetU32(0));  // sw	$0, 0x80($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(0));  // sw	$0, 0x88($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), ctx->GetU32(0));  // sw	$0, 0x8c($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144), ctx->GetU32(0));  // sw	$0, 0x90($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 148), ctx->GetU32(0));  // sw	$0, 0x94($16)
        // Clears the first word of the sub-block at 0xD4 before its other members are set through
        // $3.
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 212), ctx->GetU32(0));  // sw	$0, 0xd4($16)
        // Sub-block layout after these stores: the halfwords at +0x10 and +0x12 are 64; the bytes
        // are +0x18 = 1, +0x19 = 0, +0x1A = 32 and +0x1B = 0; the words at +4, +8 and +0x1C and
        // the halfwords at +0x14 and +0x16 are 0. Byte stores keep only the low 8 bits of the
        // register and halfword stores the low 16.
        Write16(ctx, ram, (uint)(ctx->GetU32(3) + 16), (ushort)ctx->GetU32(4));  // sh	$4, 0x10($3)
        Write8(ctx, ram, (uint)(ctx->GetU32(3) + 24), (byte)ctx->GetU32(7));  // sb	$7, 0x18($3)
        Write8(ctx, ram, (uint)(ctx->GetU32(3) + 26), (byte)ctx->GetU32(6));  // sb	$6, 0x1a($3)
        Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(0));  // sw	$0, 4($3)
        Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));  // sw	$0, 8($3)
        Write16(ctx, ram, (uint)(ctx->GetU32(3) + 18), (ushort)ctx->GetU32(4));  // sh	$4, 0x12($3)
        Write8(ctx, ram, (uint)(ctx->GetU32(3) + 25), (byte)ctx->GetU32(0));  // sb	$0, 0x19($3)
        Write8(ctx, ram, (uint)(ctx->GetU32(3) + 27), (byte)ctx->GetU32(0));  // sb	$0, 0x1b($3)
        Write32(ctx, ram, (uint)(ctx->GetU32(3) + 28), ctx->GetU32(0));  // sw	$0, 0x1c($3)
        Write16(ctx, ram, (uint)(ctx->GetU32(3) + 20), (ushort)ctx->GetU32(0));  // sh	$0, 0x14($3)
        Write16(ctx, ram, (uint)(ctx->GetU32(3) + 22), (ushort)ctx->GetU32(0));  // sh	$0, 0x16($3)
        // $6 = 0x4D0000 - 25352 = 0x4C9CF8, the first of five table entries spaced 8 bytes apart,
        // up to 0x4C9D18, that seed the five records.
        ctx->SetS32(6, ctx->GetS32(8) + -25352);  // addiu $6, $8, 0x9cf8
        // An ldl/ldr pair reads 8 bytes that need not be 8-byte aligned; the following sdl/sdr
        // pair writes them to sp+16..23, the staging area $19 points to.
        LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));  // ldl	$v0, 7($6)
        LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(6)));  // ldr	$v0, ($6)
        StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));  // sdl	$v0, 0x17($sp)
        StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));  // sdr	$v0, 0x10($sp)
        // Keeps the second argument $5 at object offset 0xFC; it has to be saved here because $5
        // is reused as a call argument below.
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 252), ctx->GetU32(5));  // sw	$5, 0xfc($16)
        // Tests $16 for zero first; the store of $16 to sp+8 that follows runs on both paths, so
        // the record's +8 word always holds the object address.
        bool skipRecord40 = ctx->GetU64(16) == ctx->GetU64(0);  // beq	$16, $0
        Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));  // sw	$16, 8($sp)
        if (!skipRecord40)
        {
            // Calls sub_00463750 with $4 = sp, $5 = sp+16 and $6 = 8, so the record's start and
            // the staged table entry are passed together with a count of 8.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or	$4, $29, $0
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // or	$5, $19, $0
            // $31 is loaded with the guest return address a jal would set (2719460 = 0x297EE4), so
            // the callee returns as if called from this point.
            ctx->SetU64(31, 2719460);
            ctx->SetS32(6, 8);  // addiu $6, $0, 8
            sub_00463750(ctx, ram);
            // Record +12 takes $17 on both branches, so after the if the 16 bytes at sp hold the
            // first 8 bytes as the call left them, the object address at +8 and $17 at +12.
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        else
        {
            // With $16 zero the call is skipped and the word at sp is cleared instead.
            Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));  // sw	$0, ($sp)
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        // $3 and $2 are set up for the second table entry (0x4C9D00) and the next record's +12
        // value (0x2B9B98).
        ctx->SetS32(3, 5046272);  // lui	$3, 0x4d00
        ctx->SetS32(2, 2883584);  // lui	$2, 0x2c00
        // $5 = sp+32 is the source for the second record's call; unlike the others, this record
        // stages its entry at sp+32 rather than at $19.
        ctx->SetS32(5, ctx->GetS32(29) + 32);  // addiu $5, $sp, 0x20
        // The record built in the block above is copied now into object offsets 0x28..0x37 by two
        // ldl/ldr and sdl/sdr pairs, so each record reaches the object one block after it is
        // built.
        LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7));  // ldl	$7, 7($29)
        LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29)));  // ldr	$7, ($29)
        LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 15));  // ldl	$8, 0xf($29)
        LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 8));  // ldr	$8, 8($29)
        StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 47));  // sdl	$7, 0x2f($16)
        StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 40));  // sdr	$7, 0x28($16)
        StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 55));  // sdl	$8, 0x37($16)
        StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 48));  // sdr	$8, 0x30($16)
        ctx->SetS32(17, ctx->GetS32(2) + -25704);  // addiu $17, $2, 0x9b98
        ctx->SetS32(9, ctx->GetS32(3) + -25344);  // addiu $9, $3, 0x9d00
        // Stages the second table entry, read from 0x4C9D00, at sp+32..39.
        LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(9) + 7));  // ldl	$6, 7($9)
        LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(9)));  // ldr	$6, ($9)
        StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 39));  // sdl	$6, 0x27($sp)
        StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 32));  // sdr	$6, 0x20($sp)
        bool skipRecord56 = ctx->GetU64(16) == ctx->GetU64(0);  // beq	$16, $0
        Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));  // sw	$16, 8($sp)
        if (!skipRecord56)
        {
            // Only $4 and $6 are loaded for this call; $5 still holds sp+32 from before, so the
            // second table entry is the source.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or	$4, $29, $0
            ctx->SetU64(31, 2719564);
            ctx->SetS32(6, 8);  // addiu $6, $0, 8
            sub_00463750(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        else
        {
            Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));  // sw	$0, ($sp)
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        ctx->SetS32(2, 2883584);  // lui	$2, 0x2c00
        ctx->SetS32(3, 5046272);  // lui	$3, 0x4d00
        // $17 = 0x2C0000 - 25584 = 0x2B9C10 for the third record.
        ctx->SetS32(17, ctx->GetS32(2) + -25584);  // addiu $17, $2, 0x9c10
        // Moves the second record into object offsets 0x38..0x47.
        LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7));  // ldl	$4, 7($29)
        LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29)));  // ldr	$4, ($29)
        LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 15));  // ldl	$5, 0xf($29)
        LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 8));  // ldr	$5, 8($29)
        StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 63));  // sdl	$4, 0x3f($16)
        StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 56));  // sdr	$4, 0x38($16)
        StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 71));  // sdl	$5, 0x47($16)
        StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 64));  // sdr	$5, 0x40($16)
        // $4 = 0x4D0000 - 25336 = 0x4C9D08, the third table entry, staged at sp+16 for the next
        // call through $19.
        ctx->SetS32(4, ctx->GetS32(3) + -25336);  // addiu $4, $3, 0x9d08
        LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7));  // ldl	$8, 7($4)
        LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4)));  // ldr	$8, ($4)
        StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 23));  // sdl	$8, 0x17($sp)
        StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 16));  // sdr	$8, 0x10($sp)
        bool skipRecord72 = ctx->GetU64(16) == ctx->GetU64(0);  // beq	$16, $0
        Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));  // sw	$16, 8($sp)
        if (!skipRecord72)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or	$4, $29, $0
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // or	$5, $19, $0
            ctx->SetU64(31, 2719668);
            ctx->SetS32(6, 8);  // addiu $6, $0, 8
            sub_00463750(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        else
        {
            Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));  // sw	$0, ($sp)
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        ctx->SetS32(2, 2883584);  // lui	$2, 0x2c00
        ctx->SetS32(3, 5046272);  // lui	$3, 0x4d00
        // $17 = 0x2B9C88 for the fourth record, whose words later decide whether sub_002806D8 is
        // called.
        ctx->SetS32(17, ctx->GetS32(2) + -25464);  // addiu $17, $2, 0x9c88
        // Moves the third record into 0x48..0x57.
        LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 7));  // ldl	$5, 7($29)
        LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29)));  // ldr	$5, ($29)
        LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 15));  // ldl	$6, 0xf($29)
        LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 8));  // ldr	$6, 8($29)
        StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 79));  // sdl	$5, 0x4f($16)
        StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 72));  // sdr	$5, 0x48($16)
        StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 87));  // sdl	$6, 0x57($16)
        StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 80));  // sdr	$6, 0x50($16)
        // $5 = 0x4C9D10, the fourth table entry; $5 is overwritten with $19 before the call, so
        // here it only serves as the load base.
        ctx->SetS32(5, ctx->GetS32(3) + -25328);  // addiu $5, $3, 0x9d10
        LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(5) + 7));  // ldl	$9, 7($5)
        LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(5)));  // ldr	$9, ($5)
        StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 23));  // sdl	$9, 0x17($sp)
        StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + 16));  // sdr	$9, 0x10($sp)
        bool skipRecord88 = ctx->GetU64(16) == ctx->GetU64(0);  // beq	$16, $0
        Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));  // sw	$16, 8($sp)
        if (!skipRecord88)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or	$4, $29, $0
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // or	$5, $19, $0
            ctx->SetU64(31, 2719772);
            ctx->SetS32(6, 8);  // addiu $6, $0, 8
            sub_00463750(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        else
        {
            Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));  // sw	$0, ($sp)
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        ctx->SetS32(2, 2883584);  // lui	$2, 0x2c00
        ctx->SetS32(3, 5046272);  // lui	$3, 0x4d00
        // $17 = 0x2B9D00, the +12 value of the fifth record, which lands at object offset 0x68.
        ctx->SetS32(17, ctx->GetS32(2) + -25344);  // addiu $17, $2, 0x9d00
        // Moves the fourth record into 0x58..0x67.
        LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 7));  // ldl	$6, 7($29)
        LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29)));  // ldr	$6, ($29)
        LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 15));  // ldl	$7, 0xf($29)
        LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 8));  // ldr	$7, 8($29)
        StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 95));  // sdl	$6, 0x5f($16)
        StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 88));  // sdr	$6, 0x58($16)
        StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 103));  // sdl	$7, 0x67($16)
        StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 96));  // sdr	$7, 0x60($16)
        // $6 = 0x4C9D18, the fifth table entry; $6 is replaced by 8 before the call, as $5 was in
        // the block above.
        ctx->SetS32(6, ctx->GetS32(3) + -25320);  // addiu $6, $3, 0x9d18
        LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));  // ldl	$v0, 7($6)
        LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(6)));  // ldr	$v0, ($6)
        StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));  // sdl	$v0, 0x17($sp)
        StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));  // sdr	$v0, 0x10($sp)
        bool skipRecord104 = ctx->GetU64(16) == ctx->GetU64(0);  // beq	$16, $0
        Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));  // sw	$16, 8($sp)
        if (!skipRecord104)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or	$4, $29, $0
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // or	$5, $19, $0
            ctx->SetU64(31, 2719876);
            ctx->SetS32(6, 8);  // addiu $6, $0, 8
            sub_00463750(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        else
        {
            Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));  // sw	$0, ($sp)
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(17));  // sw	$17, 0xc($sp)
        }
        // $2 becomes 0x4C9D20, and $17 becomes 0x490000, the base of the global slots read from
        // here on.
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        ctx->SetS32(2, ctx->GetS32(2) + -25312);  // addiu $2, $2, 0x9d20
        // Moves the fifth record into 0x68..0x77, the last of the five.
        LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7));  // ldl	$7, 7($29)
        LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29)));  // ldr	$7, ($29)
        LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 15));  // ldl	$8, 0xf($29)
        LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 8));  // ldr	$8, 8($29)
        StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 111));  // sdl	$7, 0x6f($16)
        StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 104));  // sdr	$7, 0x68($16)
        StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 119));  // sdl	$8, 0x77($16)
        StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 112));  // sdr	$8, 0x70($16)
        // Object offset 0x7C holds 0x4C9D20; later calls take it from there in $7 instead of
        // rebuilding it.
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 124), ctx->GetU32(2));  // sw	$2, 0x7c($16)
        // Each of the nine shared slots follows one pattern. The word at 0x490000 plus an offset
        // is read; if it is zero, sub_003C03B0 is called with a small constant in $4 (16 here),
        // its $2 is passed to a second routine, and that routine's $2 is stored in the slot. The
        // slot is then read again and copied into the object, so a slot filled once is reused on
        // every later run. Slot 0x2930 ends up in object offset 0x04.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544)));  // lw	$3, 0x2930($17)
        // A nonzero slot skips both creation calls.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))  // bnez	$3
        {
            // Setting $17 to 0x490000 on this path lets both paths leave with the same base; the
            // other path does it after its calls.
            ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        }
        else
        {
            // Creates slot 0x2930: sub_003C03B0 gets 16, its result goes to sub_0027B220, and the
            // slot keeps the second result.
            ctx->SetU64(31, 2719960);
            ctx->SetS32(4, 16);  // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2719968);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
            sub_0027B220(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10544), ctx->GetU32(2));  // sw	$2, 0x2930($17)
            // The slot is read back after the store, so $3 holds the slot's value on both paths
            // when it is copied to offset 0x04.
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544)));  // lw	$3, 0x2930($17)
            ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        }
        // Slot 0x2934 is tested before the previous slot's value is stored; the store to offset
        // 0x04 sits between the test and the branch, as it does for each later slot.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548)));  // lw	$2, 0x2934($17)
        bool slot2934Set = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));  // sw	$3, 4($16)
        if (!slot2934Set)
        {
            // Creates slot 0x2934 from sub_003C03B0(16) and sub_0027B500; its value ends up in
            // object offset 0x08.
            ctx->SetU64(31, 2720000);
            ctx->SetS32(4, 16);  // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2720008);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
            sub_0027B500(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10548), ctx->GetU32(2));  // sw	$2, 0x2934($17)
        }
        // Slot 0x2934's final value is carried in $3 to the store into offset 0x08 two steps down.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548)));  // lw	$3, 0x2934($17)
        ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552)));  // lw	$2, 0x2938($17)
        bool slot2938Set = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));  // sw	$3, 8($16)
        if (!slot2938Set)
        {
            // Slot 0x2938: sub_003C03B0(16) then sub_0027B8D8; copied to offset 0x0C.
            ctx->SetU64(31, 2720040);
            ctx->SetS32(4, 16);  // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2720048);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
            sub_0027B8D8(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10552), ctx->GetU32(2));  // sw	$2, 0x2938($17)
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552)));  // lw	$3, 0x2938($17)
        ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096)));  // lw	$2, 0x2f40($17)
        bool slot2F40Set = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(3));  // sw	$3, 0xc($16)
        if (!slot2F40Set)
        {
            // Slot 0x2F40: sub_003C03B0(16) then sub_00280568; copied to offset 0x10 and later
            // passed to sub_002806D8.
            ctx->SetU64(31, 2720080);
            ctx->SetS32(4, 16);  // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2720088);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
            sub_00280568(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12096), ctx->GetU32(2));  // sw	$2, 0x2f40($17)
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096)));  // lw	$3, 0x2f40($17)
        ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560)));  // lw	$2, 0x2940($17)
        bool slot2940Set = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(3));  // sw	$3, 0x10($16)
        if (!slot2940Set)
        {
            // Slot 0x2940: sub_003C03B0(16) then sub_0027C2A8; copied to offset 0x14, which the
            // fifth record's step hands to sub_0027C418.
            ctx->SetU64(31, 2720120);
            ctx->SetS32(4, 16);  // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2720128);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
            sub_0027C2A8(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10560), ctx->GetU32(2));  // sw	$2, 0x2940($17)
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560)));  // lw	$3, 0x2940($17)
        ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100)));  // lw	$2, 0x2f44($17)
        bool slot2F44Set = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(3));  // sw	$3, 0x14($16)
        if (!slot2F44Set)
        {
            // Slot 0x2F44: sub_003C03B0(16) then sub_00280950; copied to offset 0x18 and used in
            // the final buffered call to sub_00280AA8.
            ctx->SetU64(31, 2720160);
            ctx->SetS32(4, 16);  // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2720168);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
            sub_00280950(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12100), ctx->GetU32(2));  // sw	$2, 0x2f44($17)
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100)));  // lw	$3, 0x2f44($17)
        ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520)));  // lw	$2, 0x2918($17)
        bool slot2918Set = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(3));  // sw	$3, 0x18($16)
        if (!slot2918Set)
        {
            // Slot 0x2918 passes 20 rather than 16 to sub_003C03B0, then calls sub_0027A020; its
            // value goes to offset 0x1C, the word the five sub_0027A1D0 steps need to be nonzero.
            ctx->SetU64(31, 2720200);
            ctx->SetS32(4, 20);  // addiu $4, $0, 0x14
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2720208);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
            sub_0027A020(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10520), ctx->GetU32(2));  // sw	$2, 0x2918($17)
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520)));  // lw	$3, 0x2918($17)
        ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524)));  // lw	$2, 0x291c($17)
        bool slot291CSet = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(3));  // sw	$3, 0x1c($16)
        if (!slot291CSet)
        {
            // Slot 0x291C passes 32 to sub_003C03B0 and then calls sub_00272B68; its value goes to
            // offset 0x20.
            ctx->SetU64(31, 2720240);
            ctx->SetS32(4, 32);  // addiu $4, $0, 0x20
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2720248);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
            sub_00272B68(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10524), ctx->GetU32(2));  // sw	$2, 0x291c($17)
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524)));  // lw	$3, 0x291c($17)
        ctx->SetS32(17, 4784128);  // lui	$17, 0x4900
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540)));  // lw	$2, 0x292c($17)
        bool slot292CSet = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), ctx->GetU32(3));  // sw	$3, 0x20($16)
        if (!slot292CSet)
        {
            // Slot 0x292C passes 140 to sub_003C03B0 and then calls sub_00273678; its value
            // reaches offset 0x24 through $4 rather than $3.
            ctx->SetU64(31, 2720280);
            ctx->SetS32(4, 140);  // addiu $4, $0, 0x8c
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2720288);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
            sub_00273678(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10540), ctx->GetU32(2));  // sw	$2, 0x292c($17)
        }
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540)));  // lw	$4, 0x292c($17)
        ctx->SetS32(2, 1);  // addiu $2, $0, 1
        // Word 0 becomes 1 only after all nine slot values are in the object. Each later check
        // re-reads this word instead of keeping it in a register, so a callee that writes 0 here
        // stops the remaining gated steps.
        Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));  // sw	$2, ($16)
        // Tests the fourth record at 0x58. $4 ends as 1 when either its +8 word (0x60) or its
        // first word (0x58) is nonzero, and 0 when both are zero; if +8 is nonzero the first word
        // is not read. When $16 was nonzero at build time, +8 was filled with it, so $4 is 1
        // unless that word has since changed.
        ctx->SetS32(3, ctx->GetS32(16) + 88);  // addiu $3, $16, 0x58
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(4));  // sw	$4, 0x24($16)
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));  // or	$6, $3, $0
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));  // lw	$2, 8($3)
        bool record88Active = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // or	$4, $0, $0
        if (!record88Active)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 88)));  // lw	$2, 0x58($16)
        }
        if (ctx->GetU64(2) != ctx->GetU64(0))  // beqz	$2
        {
            ctx->SetS32(4, 1);  // addiu $4, $0, 1
        }
        bool record88Idle = ctx->GetU64(4) == ctx->GetU64(0);  // beqz	$4
        ctx->SetS32(5, 75);  // addiu $5, $0, 0x4b
        if (!record88Idle)
        {
            // sub_002806D8 receives the slot 0x2F40 value from offset 0x10 in $4, 75 in $5, the
            // record at 0x58 in $6 and 0x4C9D20 from offset 0x7C in $7. This step is not gated by
            // word 0.
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));  // lw	$4, 0x10($16)
            ctx->SetU64(31, 2720364);
            ctx->SetS32(7, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));  // lw	$7, 0x7c($16)
            sub_002806D8(ctx, ram);
        }
        // The fifth record, at 0x68, goes through the same nonzero test, but only when word 0 is
        // nonzero.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$2, ($16)
        bool notReadyRecord104 = ctx->GetU64(2) == ctx->GetU64(0);  // beqz	$2
        ctx->SetS32(3, ctx->GetS32(16) + 104);  // addiu $3, $16, 0x68
        if (!notReadyRecord104)
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // or	$4, $0, $0
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));  // lw	$2, 8($3)
            bool record104Active = !(ctx->GetU64(2) == ctx->GetU64(0));  // bnez	$2
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));  // or	$6, $3, $0
            if (!record104Active)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 104)));  // lw	$2, 0x68($16)
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))  // beqz	$2
            {
                ctx->SetS32(4, 1);  // addiu $4, $0, 1
            }
            bool record104Idle = ctx->GetU64(4) == ctx->GetU64(0);  // beqz	$4
            ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
            if (!record104Idle)
            {
                // sub_0027C418 gets the slot 0x2940 value from offset 0x14, 25, the record at 0x68
                // in $6, and 0x4C9D20.
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));  // lw	$4, 0x14($16)
                ctx->SetS32(5, 25);  // addiu $5, $0, 0x19
                ctx->SetU64(31, 2720432);
                ctx->SetS32(7, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));  // lw	$7, 0x7c($16)
                sub_0027C418(ctx, ram);
            }
        }
        // Three calls to sub_0027B380 follow. Each is gated by word 0 and passes the slot 0x2930
        // value from offset 0x04 and the first record at 0x28 in $6, with $5 set to 0x4C9D30,
        // 0x4C9D40 and 0x4C9D58 in turn.
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9D30 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25296);  // addiu $5, $2, 0x9d30
        if (!notReady9D30)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));  // lw	$4, 4($16)
            ctx->SetU64(31, 2720460);
            ctx->SetS32(6, ctx->GetS32(16) + 40);  // addiu $6, $16, 0x28
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9D40 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25280);  // addiu $5, $2, 0x9d40
        if (!notReady9D40)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));  // lw	$4, 4($16)
            ctx->SetU64(31, 2720488);
            ctx->SetS32(6, ctx->GetS32(16) + 40);  // addiu $6, $16, 0x28
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9D58 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25256);  // addiu $5, $2, 0x9d58
        if (!notReady9D58)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));  // lw	$4, 4($16)
            ctx->SetU64(31, 2720516);
            ctx->SetS32(6, ctx->GetS32(16) + 40);  // addiu $6, $16, 0x28
            sub_0027B380(ctx, ram);
        }
        // Five calls to sub_0027B660 follow the same pattern, passing the slot 0x2934 value from
        // offset 0x08 and the second record at 0x38, with $5 set to 0x4C9D70, 0x4C9D88, 0x4C9DA0,
        // 0x4C9DB8 and 0x4C9DC8 in turn.
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9D70 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25232);  // addiu $5, $2, 0x9d70
        if (!notReady9D70)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));  // lw	$4, 8($16)
            ctx->SetU64(31, 2720544);
            ctx->SetS32(6, ctx->GetS32(16) + 56);  // addiu $6, $16, 0x38
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9D88 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25208);  // addiu $5, $2, 0x9d88
        if (!notReady9D88)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));  // lw	$4, 8($16)
            ctx->SetU64(31, 2720572);
            ctx->SetS32(6, ctx->GetS32(16) + 56);  // addiu $6, $16, 0x38
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9DA0 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25184);  // addiu $5, $2, 0x9da0
        if (!notReady9DA0)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));  // lw	$4, 8($16)
            ctx->SetU64(31, 2720600);
            ctx->SetS32(6, ctx->GetS32(16) + 56);  // addiu $6, $16, 0x38
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9DB8 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25160);  // addiu $5, $2, 0x9db8
        if (!notReady9DB8)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));  // lw	$4, 8($16)
            ctx->SetU64(31, 2720628);
            ctx->SetS32(6, ctx->GetS32(16) + 56);  // addiu $6, $16, 0x38
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9DC8 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25144);  // addiu $5, $2, 0x9dc8
        if (!notReady9DC8)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));  // lw	$4, 8($16)
            ctx->SetU64(31, 2720656);
            ctx->SetS32(6, ctx->GetS32(16) + 56);  // addiu $6, $16, 0x38
            sub_0027B660(ctx, ram);
        }
        // Five sub_0027A1D0 steps follow, each with two gates: word 0 must be nonzero, and the
        // slot 0x2918 value at offset 0x1C must be nonzero. Each passes that value in $4, a table
        // address from 0x4C9DD8 to 0x4C9E18 in $5, a 32-bit constant built by lui and ori in $6,
        // 0x4C9D20 in $7 and 0 in $8.
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9DD8 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25128);  // addiu $5, $2, 0x9dd8
        if (!notReady9DD8)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));  // lw	$4, 0x1c($16)
            // A zero value at offset 0x1C skips the call but not the rest of the block.
            bool missingTable9DD8 = ctx->GetU64(4) == ctx->GetU64(0);  // beqz	$4
            ctx->SetS32(6, 548929536);  // lui	$6, 0x20b8
            if (!missingTable9DD8)
            {
                ctx->SetS32(7, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));  // lw	$7, 0x7c($16)
                ctx->SetU64(6, ctx->GetU64(6) | 17021);  // ori	$6, $6, 0x427d
                ctx->SetU64(31, 2720700);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // or	$8, $0, $0
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9DE8 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25112);  // addiu $5, $2, 0x9de8
        if (!notReady9DE8)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));  // lw	$4, 0x1c($16)
            bool missingTable9DE8 = ctx->GetU64(4) == ctx->GetU64(0);  // beqz	$4
            ctx->SetS32(6, 809435136);  // lui	$6, 0x303f
            if (!missingTable9DE8)
            {
                ctx->SetS32(7, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));  // lw	$7, 0x7c($16)
                ctx->SetU64(6, ctx->GetU64(6) | 29580);  // ori	$6, $6, 0x738c
                ctx->SetU64(31, 2720744);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // or	$8, $0, $0
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9DF8 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25096);  // addiu $5, $2, 0x9df8
        if (!notReady9DF8)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));  // lw	$4, 0x1c($16)
            bool missingTable9DF8 = ctx->GetU64(4) == ctx->GetU64(0);  // beqz	$4
            ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
            if (!missingTable9DF8)
            {
                // lui sign-extends, so with upper halves 0xA936 and 0xDE31 $6 is negative as a
                // 64-bit value; ori then sets only its low 16 bits.
                ctx->SetS32(6, -1456078848);  // lui	$6, 0xa936
                ctx->SetS32(7, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));  // lw	$7, 0x7c($16)
                ctx->SetU64(6, ctx->GetU64(6) | 8758);  // ori	$6, $6, 0x2236
                ctx->SetU64(31, 2720792);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // or	$8, $0, $0
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9E08 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25080);  // addiu $5, $2, 0x9e08
        if (!notReady9E08)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));  // lw	$4, 0x1c($16)
            bool missingTable9E08 = ctx->GetU64(4) == ctx->GetU64(0);  // beqz	$4
            ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
            if (!missingTable9E08)
            {
                ctx->SetS32(6, -567214080);  // lui	$6, 0xde31
                ctx->SetS32(7, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));  // lw	$7, 0x7c($16)
                ctx->SetU64(6, ctx->GetU64(6) | 4768);  // ori	$6, $6, 0x12a0
                ctx->SetU64(31, 2720840);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // or	$8, $0, $0
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);  // lui	$2, 0x4d00
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$3, ($16)
        bool notReady9E18 = ctx->GetU64(3) == ctx->GetU64(0);  // beqz	$3
        ctx->SetS32(5, ctx->GetS32(2) + -25064);  // addiu $5, $2, 0x9e18
        if (!notReady9E18)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));  // lw	$4, 0x1c($16)
            bool missingTable9E18 = ctx->GetU64(4) == ctx->GetU64(0);  // beqz	$4
            ctx->SetS32(6, 1079312384);  // lui	$6, 0x4055
            if (!missingTable9E18)
            {
                ctx->SetS32(7, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));  // lw	$7, 0x7c($16)
                ctx->SetU64(6, ctx->GetU64(6) | 34563);  // ori	$6, $6, 0x8703
                ctx->SetU64(31, 2720884);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // or	$8, $0, $0
                sub_0027A1D0(ctx, ram);
            }
            // Still inside the last sub_0027A1D0 block's word-0 gate: if word 0 is still nonzero,
            // a buffer is obtained from sub_003C03B0(16) and filled with a sixth record.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16))));  // lw	$2, ($16)
            bool notReadyBuffer = ctx->GetU64(2) == ctx->GetU64(0);  // beqz	$2
            ctx->SetS32(4, 5046272);  // lui	$4, 0x4d00
            if (!notReadyBuffer)
            {
                ctx->SetU64(31, 2720904);
                ctx->SetS32(4, 16);  // addiu $4, $0, 0x10
                sub_003C03B0(ctx, ram);
                ctx->SetS32(4, 5046272);  // lui	$4, 0x4d00
                ctx->SetS32(3, 2883584);  // lui	$3, 0x2c00
                // $8 = 0x4C9E28, a sixth table entry staged at sp+16, where $19 points, for the
                // record call.
                ctx->SetS32(8, ctx->GetS32(4) + -25048);  // addiu $8, $4, 0x9e28
                LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(8) + 7));  // ldl	$5, 7($8)
                LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(8)));  // ldr	$5, ($8)
                StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 23));  // sdl	$5, 0x17($sp)
                StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 16));  // sdr	$5, 0x10($sp)
                // $17 keeps the buffer address across the call; the buffer's words 0 and 8 are
                // cleared and its address is saved at object offset 0x78.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // or	$17, $2, $0
                Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));  // sw	$0, 8($2)
                // $18 = 0x2C0000 - 25224 = 0x2B9D78, 0x78 above the fifth record's value, and
                // becomes this record's +12 word.
                ctx->SetS32(18, ctx->GetS32(3) + -25224);  // addiu $18, $3, 0x9d78
                Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(0));  // sw	$0, ($2)
                Write32(ctx, ram, (uint)(ctx->GetU32(16) + 120), ctx->GetU32(2));  // sw	$2, 0x78($16)
                // Same record build as the five above, with $18 in place of $17 for +12.
                bool skipRecord120 = ctx->GetU64(16) == ctx->GetU64(0);  // beqz	$16
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));  // sw	$16, 8($sp)
                if (!skipRecord120)
                {
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // or	$5, $19, $0
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or	$4, $29, $0
                    ctx->SetU64(31, 2720976);
                    ctx->SetS32(6, 8);  // addiu $6, $0, 8
                    sub_00463750(ctx, ram);
                    Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));  // sw	$18, 0xc($sp)
                }
                else
                {
                    Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));  // sw	$0, ($sp)
                    Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));  // sw	$18, 0xc($sp)
                }
                // sub_00280AA8 receives the slot 0x2F44 value from offset 0x18 in $4, 0x4C9E30 in
                // $5, the buffer from offset 0x78 in $6 and 0x4C9D20 in $7. Before the call, the
                // 16-byte record at sp is copied into the buffer's bytes 0..15.
                ctx->SetS32(5, 5046272);  // lui	$5, 0x4d00
                ctx->SetS32(5, ctx->GetS32(5) + -25040);  // addiu $5, $5, 0x9e30
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));  // lw	$4, 0x18($16)
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 120)));  // lw	$6, 0x78($16)
                ctx->SetS32(7, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));  // lw	$7, 0x7c($16)
                LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 7));  // ldl	$9, 7($29)
                LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29)));  // ldr	$9, ($29)
                LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 15));  // ldl	$2, 0xf($29)
                LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 8));  // ldr	$2, 8($29)
                StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(17) + 7));  // sdl	$9, 7($17)
                StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(17)));  // sdr	$9, ($17)
                StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 15));  // sdl	$2, 0xf($17)
                // $31 is set between the two halves of the last store, but the buffer is complete
                // before sub_00280AA8 runs.
                ctx->SetU64(31, 2721048);
                StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 8));  // sdr	$2, 8($17)
                sub_00280AA8(ctx, ram);
            }
        }
        // From here the steps run whatever word 0 holds. sub_00279B18 gets $4 = 0x4C9E40, and its
        // $2 result is what lands at offset 0x100 further down.
        ctx->SetS32(4, 5046272);  // lui	$4, 0x4d00
        ctx->SetU64(31, 2721060);
        ctx->SetS32(4, ctx->GetS32(4) + -25024);  // addiu $4, $4, 0x9e40
        sub_00279B18(ctx, ram);
        // 0x3ECCCCCD is the IEEE-754 single-precision bit pattern for 0.4 (rounded), and
        // 0x3F800000 is 1.0. mtc1 moves the raw bits into $f0 and $f1 without conversion, and swc1
        // stores them at offsets 0xAC and 0xB0.
        ctx->SetS32(1, 1053556736);  // lui	$1, 0x3ecc
        ctx->SetU64(1, ctx->GetU64(1) | 52429);  // ori	$1, $1, 0xcccd
        ctx->SetFpuBits(0, ctx->GetU32(1));  // mtc1	$1, $f0
        ctx->SetS32(1, 1065353216);  // lui	$1, 0x3f80
        ctx->SetFpuBits(1, ctx->GetU32(1));  // mtc1	$1, $f1
        // Clears words 0xA0, 0xA4, 0xA8, 0xB4, 0xB8, 0xBC, 0xC4, 0xC8, 0xD0, 0xF4 and 0xF8; 0xCC
        // is written with a call result at the end.
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 160), ctx->GetU32(0));  // sw	$0, 0xa0($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 164), ctx->GetU32(0));  // sw	$0, 0xa4($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168), ctx->GetU32(0));  // sw	$0, 0xa8($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 200), ctx->GetU32(0));  // sw	$0, 0xc8($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 208), ctx->GetU32(0));  // sw	$0, 0xd0($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 244), ctx->GetU32(0));  // sw	$0, 0xf4($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 248), ctx->GetU32(0));  // sw	$0, 0xf8($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 188), ctx->GetU32(0));  // sw	$0, 0xbc($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 184), ctx->GetU32(0));  // sw	$0, 0xb8($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 180), ctx->GetU32(0));  // sw	$0, 0xb4($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 196), ctx->GetU32(0));  // sw	$0, 0xc4($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 172), ctx->GetFpuBits(0));  // swc1	$f0, 0xac($16)
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 176), ctx->GetFpuBits(1));  // swc1	$f1, 0xb0($16)
        ctx->SetU64(31, 2721140);
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 256), ctx->GetU32(2));  // sw	$2, 0x100($16)
        // sub_003BD250 is called with no argument registers loaded for it; its $2 result becomes
        // the first argument of sub_003BFC60, together with 160, 16, 0 and 0.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 160);  // addiu $5, $0, 0xa0
        ctx->SetS32(6, 16);  // addiu $6, $0, 0x10
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // or	$7, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // or	$8, $0, $0
        ctx->SetU64(31, 2721164);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
        // sub_003BFC60's result goes into sub_003FE098, and that call's $2 is stored at object
        // offset 0xCC.
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 2721172);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or	$4, $2, $0
        sub_003FE098(ctx, ram);
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 204), ctx->GetU32(2));  // sw	$2, 0xcc($16)
        // Returns the object address from $16 in $2, so the caller gets back the pointer it passed
        // in $4.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));  // or	$2, $16, $0
        // Restores the four callee-saved registers in full, and $31, from the frame slots written
        // at entry; $sp is raised last because these loads address through it.
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));  // lq	$17, 0x60($sp)
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));  // lq	$16, 0x70($sp)
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));  // lq	$18, 0x50($sp)
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));  // lq	$19, 0x40($sp)
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));  // ld	$31, 0x30($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 128);  // addiu $sp, $sp, 0x80
        // OnReturn is handed the restored $31, the return address saved at entry.
        OnReturn(ctx, ctx->GetU32(31));  // jr	$ra
    }
}
