namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.Intrinsics;

public static partial class RecompiledFunctions
{
    /// VA: 0x002A3DC0
    public static unsafe void sub_002A3DC0(CpuContext* ctx, byte* ram)
    {
        // Sets up the object whose address arrives in a0, and returns that same address in v0. The
        // dispatcher is checked with this routine's own entry address (2768320 is 0x002A3DC0).
        // When it reports true, the routine returns before touching the guest stack or any
        // register. The frame is 112 bytes: s0, s1 and s2 are saved as full 128-bit values at
        // sp+96, +80 and +64, ra at sp+48, and all are restored from that layout before leaving.
        // Before the first branch, word 132 is written twice and only the second value stays. Word
        // 160 gets the float bits 0x41700000, which is 15.0f.
        if (RuntimeDispatcher.CheckEntry(2768320u, ctx, ram)) return;
        // Address: 0x002A3DC0
        // addiu $sp, $sp, -112
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // lui $v0, 76
        ctx->SetS32(2, 4980736);
        // sq $s0, 96($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // addiu $v0, $v0, -2192
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        // sq $s1, 80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s2, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // lui $v1, 77
        ctx->SetS32(3, 5046272);
        // sd $ra, 48($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // lui $a0, 77
        ctx->SetS32(4, 5046272);
        // sw $v0, 132($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // addiu $v1, $v1, -7440
        ctx->SetS32(3, ctx->GetS32(3) + -7440);
        // lui $at, 16752
        ctx->SetS32(1, 1097859072);
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // lui $v0, 44
        ctx->SetS32(2, 2883584);
        // addiu $t0, $a0, -18272
        ctx->SetS32(8, ctx->GetS32(4) + -18272);
        // ldl $a1, 7($t0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
        // ldr $a1, 0($t0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        // sdl $a1, 23($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        // sdr $a1, 16($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        // addiu $s2, $v0, -14072
        ctx->SetS32(18, ctx->GetS32(2) + -14072);
        // sw $v1, 132($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        // addiu $s1, $sp, 16
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        // swc1 $f0, 160($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(0));
        // sw $zero, 0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)0);
        // sw $zero, 4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)0);
        // sw $zero, 8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, (uint)0);
        // sw $zero, 12($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, (uint)0);
        // sw $zero, 16($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, (uint)0);
        // sw $zero, 20($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, (uint)0);
        // sw $zero, 24($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, (uint)0);
        // sw $zero, 48($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, (uint)0);
        // sw $zero, 40($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, (uint)0);
        // sw $zero, 64($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, (uint)0);
        // sw $zero, 56($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, (uint)0);
        // sw $zero, 80($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, (uint)0);
        // sw $zero, 72($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, (uint)0);
        // sw $zero, 96($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, (uint)0);
        // sw $zero, 88($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, (uint)0);
        // sw $zero, 112($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, (uint)0);
        // sw $zero, 104($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, (uint)0);
        // sw $zero, 120($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, (uint)0);
        // sw $zero, 128($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, (uint)0);
        // sw $zero, 136($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, (uint)0);
        // sw $zero, 140($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, (uint)0);
        // sw $zero, 152($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, (uint)0);
        // sw $zero, 156($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, (uint)0);
        // beq $s0, $zero
        bool cs = ctx->GetU64(16) == ctx->GetU64(0);
        // sw $s0, 8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // First of five record builds that work the same way. A 16-byte record is built in the
        // scratch at sp+0..15: bytes 0..7 come from sub_00463750, word 8 is the object address,
        // and word 12 is s2. It is then copied into the object with unaligned 8-byte moves, so the
        // five records land at +40, +56, +72, +88 and +104, 16 bytes apart. A zero object skips
        // the call and clears only word 0, so bytes 4..7 keep whatever was there. The test
        // compares all 64 bits of s0.
        if (!cs)
        {
            // daddu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // daddu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // ra is loaded with the guest address just past this call site before the call, as a
            // jal would: 2768532 is the entry 2768320 plus 212. Every call below does the same
            // with its own site address.
            ctx->SetU64(31, 2768532ul);
            // The call receives the scratch at sp in a0, the 8 identifier bytes staged at sp+16 in
            // a1, and the length 8 in a2.
            ctx->SetS32(6, 8);
            // Word 12 of the scratch is written only after this call returns, so anything the call
            // leaves there is replaced by s2.
            sub_00463750(ctx, ram);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)0);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // lui $v0, 44
        ctx->SetS32(2, 2883584);
        // lui $v1, 77
        ctx->SetS32(3, 5046272);
        // addiu $s2, $v0, -13952
        ctx->SetS32(18, ctx->GetS32(2) + -13952);
        // ldl $a0, 7($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        // ldr $a0, 0($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        // ldl $a2, 15($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
        // ldr $a2, 8($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
        // sdl $a0, 47($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 47u);
        // sdr $a0, 40($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 40u);
        // sdl $a2, 55($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 55u);
        // sdr $a2, 48($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 48u);
        // addiu $a1, $sp, 32
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        // addiu $a3, $v1, -18264
        ctx->SetS32(7, ctx->GetS32(3) + -18264);
        // ldl $v0, 7($a3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
        // ldr $v0, 0($a3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        // sdl $v0, 39($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        // sdr $v0, 32($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        // beq $s0, $zero
        bool ct = ctx->GetU64(16) == ctx->GetU64(0);
        // sw $s0, 8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // a1 still holds sp+32, set before the branch, so this record's identifier is read from
        // the second staging slot rather than from s1 (sp+16). The a1-to-a1 move would change
        // nothing.
        if (!ct)
        {
            // daddu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // daddu $a1, $a1, $zero
            ctx->SetU64(31, 2768636ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)0);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // lui $v0, 44
        ctx->SetS32(2, 2883584);
        // lui $v1, 77
        ctx->SetS32(3, 5046272);
        // addiu $s2, $v0, -13832
        ctx->SetS32(18, ctx->GetS32(2) + -13832);
        // ldl $t0, 7($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        // ldr $t0, 0($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        // ldl $a0, 15($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        // ldr $a0, 8($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        // sdl $t0, 63($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 63u);
        // sdr $t0, 56($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 56u);
        // sdl $a0, 71($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 71u);
        // sdr $a0, 64($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 64u);
        // addiu $a0, $v1, -18256
        ctx->SetS32(4, ctx->GetS32(3) + -18256);
        // ldl $a3, 7($a0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7u);
        // ldr $a3, 0($a0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
        // sdl $a3, 23($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
        // sdr $a3, 16($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
        // beq $s0, $zero
        bool cu = ctx->GetU64(16) == ctx->GetU64(0);
        // sw $s0, 8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // s2 steps by 120 per record: 2883584 − 14072 = 2869512 for the first, then 2869632,
        // 2869752, 2869872 and 2869992.
        if (!cu)
        {
            // daddu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // daddu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2768740ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)0);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // lui $v0, 44
        ctx->SetS32(2, 2883584);
        // lui $v1, 77
        ctx->SetS32(3, 5046272);
        // addiu $s2, $v0, -13712
        ctx->SetS32(18, ctx->GetS32(2) + -13712);
        // ldl $a1, 7($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        // ldr $a1, 0($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        // ldl $a2, 15($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
        // ldr $a2, 8($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
        // sdl $a1, 79($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 79u);
        // sdr $a1, 72($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 72u);
        // sdl $a2, 87($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 87u);
        // sdr $a2, 80($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 80u);
        // addiu $a2, $v1, -18248
        ctx->SetS32(6, ctx->GetS32(3) + -18248);
        // ldl $v0, 7($a2)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
        // ldr $v0, 0($a2)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        // sdl $v0, 23($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        // sdr $v0, 16($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        // beq $s0, $zero
        bool cv = ctx->GetU64(16) == ctx->GetU64(0);
        // sw $s0, 8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!cv)
        {
            // daddu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // daddu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2768844ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)0);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // lui $v0, 44
        ctx->SetS32(2, 2883584);
        // lui $v1, 77
        ctx->SetS32(3, 5046272);
        // addiu $s2, $v0, -13592
        ctx->SetS32(18, ctx->GetS32(2) + -13592);
        // ldl $a3, 7($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        // ldr $a3, 0($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        // ldl $t0, 15($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
        // ldr $t0, 8($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
        // sdl $a3, 95($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 95u);
        // sdr $a3, 88($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 88u);
        // sdl $t0, 103($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 103u);
        // sdr $t0, 96($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 96u);
        // addiu $v0, $v1, -28408
        ctx->SetS32(2, ctx->GetS32(3) + -28408);
        // ldl $a2, 7($v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
        // ldr $a2, 0($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        // sdl $a2, 23($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        // sdr $a2, 16($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        // beq $s0, $zero
        bool cw = ctx->GetU64(16) == ctx->GetU64(0);
        // sw $s0, 8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // This last record's identifier is staged from 0x4D0000 − 28408, not the next in the
        // −18272, −18264, −18256, −18248 run. a0 and a1 are set in the other order here, with the
        // same values.
        if (!cw)
        {
            // daddu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // daddu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2768948ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)0);
            // sw $s2, 12($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lui $s1, 73
        ctx->SetS32(17, 4784128);
        // addiu $v0, $v0, -18240
        ctx->SetS32(2, ctx->GetS32(2) + -18240);
        // ldl $v1, 7($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        // ldr $v1, 0($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        // ldl $a0, 15($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        // ldr $a0, 8($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        // sdl $v1, 111($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111u);
        // sdr $v1, 104($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104u);
        // sdl $a0, 119($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119u);
        // sdr $a0, 112($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112u);
        // sw $v0, 124($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
        // lw $v1, 10544($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        // bne $v1, $zero
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // lui $s1, 73
            ctx->SetS32(17, 4784128);
        }
        else
        {
            // First of nine shared-pointer slots based at 0x490000 (4784128), at offsets 10544,
            // 10548, 10552, 12096, 10560, 12100, 10520, 10524 and 10540. A slot is filled only
            // while it holds zero, so later calls reuse the stored pointer. When it is empty,
            // sub_003C03B0 is called with a0 = 16 (20, 32 and 140 for the last three), and its v0
            // is passed on as a0 to the slot's own routine.
            ctx->SetU64(31, 2769032ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2769040ul);
            // The slot keeps the v0 of sub_0027B220, not that of sub_003C03B0, which only serves
            // as its a0. The slot is then reread rather than taken from v0.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            // sw $v0, 10544($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
            // lw $v1, 10544($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
            // lui $s1, 73
            ctx->SetS32(17, 4784128);
        }
        // lw $v0, 10548($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        bool cx = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sw $v1, 4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        // The pointer from the previous slot is written to word 4 whether or not this slot needs
        // filling. Words 4 through 36 receive the nine slots in the order listed, each written
        // after its slot is settled.
        if (!cx)
        {
            ctx->SetU64(31, 2769072ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2769080ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            // sw $v0, 10548($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
        }
        // lw $v1, 10548($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        // lui $s1, 73
        ctx->SetS32(17, 4784128);
        // lw $v0, 10552($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        bool cy = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sw $v1, 8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if (!cy)
        {
            ctx->SetU64(31, 2769112ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2769120ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            // sw $v0, 10552($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
        }
        // lw $v1, 10552($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        // lui $s1, 73
        ctx->SetS32(17, 4784128);
        // lw $v0, 12096($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        bool cz = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sw $v1, 12($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        if (!cz)
        {
            ctx->SetU64(31, 2769152ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2769160ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            // sw $v0, 12096($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
        }
        // lw $v1, 12096($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        // lui $s1, 73
        ctx->SetS32(17, 4784128);
        // lw $v0, 10560($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        bool da = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sw $v1, 16($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        if (!da)
        {
            ctx->SetU64(31, 2769192ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2769200ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            // sw $v0, 10560($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
        }
        // lw $v1, 10560($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        // lui $s1, 73
        ctx->SetS32(17, 4784128);
        // lw $v0, 12100($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        bool db = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sw $v1, 20($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        if (!db)
        {
            ctx->SetU64(31, 2769232ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2769240ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            // sw $v0, 12100($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
        }
        // lw $v1, 12100($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        // lui $s1, 73
        ctx->SetS32(17, 4784128);
        // lw $v0, 10520($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        bool dc = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sw $v1, 24($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        if (!dc)
        {
            ctx->SetU64(31, 2769272ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2769280ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            // sw $v0, 10520($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
        }
        // lw $v1, 10520($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        // lui $s1, 73
        ctx->SetS32(17, 4784128);
        // lw $v0, 10524($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        bool dd = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sw $v1, 28($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        if (!dd)
        {
            ctx->SetU64(31, 2769312ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2769320ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            // sw $v0, 10524($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
        }
        // lw $v1, 10524($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        // lui $s1, 73
        ctx->SetS32(17, 4784128);
        // lw $v0, 10540($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        // Word 36 gets this last slot only after it is filled. Word 0 is then set to 1, and every
        // caption step below rereads it.
        bool de = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sw $v1, 32($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        if (!de)
        {
            ctx->SetU64(31, 2769352ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2769360ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            // sw $v0, 10540($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
        }
        // lw $a0, 10540($s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        // addiu $v0, $zero, 1
        ctx->SetS32(2, 1);
        // sw $v0, 0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetS32(2));
        // addiu $v1, $s0, 88
        ctx->SetS32(3, ctx->GetS32(16) + 88);
        // sw $a0, 36($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(4));
        // daddu $a2, $v1, $zero
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        // lw $v0, 8($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        // Decides whether the fourth record, at s0+88, is set. Its word at +8 is tested first, and
        // its word at +0 is read only when that word is zero. Word +96 was filled with the
        // object's own address when that record was built, so for a nonzero object the test passes
        // on it. a0 ends as 1 when the record is set and 0 otherwise; a2 already points at the
        // record for the call below.
        bool df = !(ctx->GetU64(2) == ctx->GetU64(0));
        // daddu $a0, $zero, $zero
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // bne $v0, $zero
        if (!df)
        {
            // lw $v0, 88($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
        }
        // beq $v0, $zero
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // addiu $a0, $zero, 1
            ctx->SetS32(4, 1);
        }
        // beq $a0, $zero
        bool dg = ctx->GetU64(4) == ctx->GetU64(0);
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // Runs only when the fourth record is set. a0 is word 16 (from slot 12096), a1 is 75, a2
        // is the record at +88, and a3 is word 124.
        if (!dg)
        {
            // lw $a0, 16($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            // addiu $a1, $zero, 75
            ctx->SetS32(5, 75);
            ctx->SetU64(31, 2769440ul);
            // lw $a3, 124($s0)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            sub_002806D8(ctx, ram);
            // lui $v0, 77
            ctx->SetS32(2, 5046272);
        }
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool dh = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18224
        ctx->SetS32(5, ctx->GetS32(2) + -18224);
        // Word 0 is reread before each caption step, so once it is zero the remaining steps are
        // skipped. The callees receive addresses inside the object, and the reread sees any change
        // they make.
        if (!dh)
        {
            // lw $a0, 4($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2769468ul);
            // addiu $a2, $s0, 40
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            // Takes word 4's pointer, the identifier address in a1, and the first record at +40.
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool di = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18208
        ctx->SetS32(5, ctx->GetS32(2) + -18208);
        // The next five calls share word 8's pointer and the second record at +56, and differ only
        // in a1. The third record, at +72, is used once, with word 12.
        if (!di)
        {
            // lw $a0, 8($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2769496ul);
            // addiu $a2, $s0, 56
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool dj = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18184
        ctx->SetS32(5, ctx->GetS32(2) + -18184);
        if (!dj)
        {
            // lw $a0, 8($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2769524ul);
            // addiu $a2, $s0, 56
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool dk = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18152
        ctx->SetS32(5, ctx->GetS32(2) + -18152);
        if (!dk)
        {
            // lw $a0, 8($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2769552ul);
            // addiu $a2, $s0, 56
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool dl = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18120
        ctx->SetS32(5, ctx->GetS32(2) + -18120);
        if (!dl)
        {
            // lw $a0, 8($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2769580ul);
            // addiu $a2, $s0, 56
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool dm = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18096
        ctx->SetS32(5, ctx->GetS32(2) + -18096);
        if (!dm)
        {
            // lw $a0, 8($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2769608ul);
            // addiu $a2, $s0, 56
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool dn = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18064
        ctx->SetS32(5, ctx->GetS32(2) + -18064);
        if (!dn)
        {
            // lw $a0, 12($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2769636ul);
            // addiu $a2, $s0, 72
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool @do = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18048
        ctx->SetS32(5, ctx->GetS32(2) + -18048);
        // Only these four calls also test their pointer (word 28, from slot 10524) for zero, and
        // nothing is called when it is zero. The upper half of a2 is loaded before the test, but
        // the low bits are merged only inside, so a2 is complete only on the calling path. t0 is
        // cleared as a fifth argument, and a3 is word 124.
        if (!@do)
        {
            // lw $a0, 28($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            // beq $a0, $zero
            bool doSkip = ctx->GetU64(4) == ctx->GetU64(0);
            // lui $a2, 25496
            ctx->SetS32(6, 1670905856);
            if (!doSkip)
            {
                // lw $a3, 124($s0)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                // ori $a2, $a2, 20865
                ctx->SetU64(6, ctx->GetU64(6) | 20865ul);
                ctx->SetU64(31, 2769680ul);
                // daddu $t0, $zero, $zero
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool dp = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18032
        ctx->SetS32(5, ctx->GetS32(2) + -18032);
        // These last three calls pass the same a2 and differ only in the identifier in a1.
        if (!dp)
        {
            // lw $a0, 28($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            // beq $a0, $zero
            bool dpSkip = ctx->GetU64(4) == ctx->GetU64(0);
            // lui $a2, 5857
            ctx->SetS32(6, 383844352);
            if (!dpSkip)
            {
                // lw $a3, 124($s0)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                // ori $a2, $a2, 21012
                ctx->SetU64(6, ctx->GetU64(6) | 21012ul);
                ctx->SetU64(31, 2769724ul);
                // daddu $t0, $zero, $zero
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool dq = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -18016
        ctx->SetS32(5, ctx->GetS32(2) + -18016);
        if (!dq)
        {
            // lw $a0, 28($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            // beq $a0, $zero
            bool dqSkip = ctx->GetU64(4) == ctx->GetU64(0);
            // lui $a2, 5857
            ctx->SetS32(6, 383844352);
            if (!dqSkip)
            {
                // lw $a3, 124($s0)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                // ori $a2, $a2, 21012
                ctx->SetU64(6, ctx->GetU64(6) | 21012ul);
                ctx->SetU64(31, 2769768ul);
                // daddu $t0, $zero, $zero
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // lui $v0, 77
        ctx->SetS32(2, 5046272);
        // lw $v1, 0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v1, $zero
        bool dr = ctx->GetU64(3) == ctx->GetU64(0);
        // addiu $a1, $v0, -17992
        ctx->SetS32(5, ctx->GetS32(2) + -17992);
        if (!dr)
        {
            // lw $a0, 28($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            // beq $a0, $zero
            bool drSkip = ctx->GetU64(4) == ctx->GetU64(0);
            // lui $a2, 5857
            ctx->SetS32(6, 383844352);
            if (!drSkip)
            {
                // lw $a3, 124($s0)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                // ori $a2, $a2, 21012
                ctx->SetU64(6, ctx->GetU64(6) | 21012ul);
                ctx->SetU64(31, 2769812ul);
                // daddu $t0, $zero, $zero
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // Builds the frame list. The v0 of each call is passed as a0 of the next, and sub_003BFB58
        // also gets a1 = 4 and a2 = 0.
        ctx->SetU64(31, 2769820ul);
        sub_003BD250(ctx, ram);
        // daddu $a2, $zero, $zero
        ctx->SetS32(6, (int)(ctx->GetU64(0) + ctx->GetU64(0)));
        // addiu $a1, $zero, 4
        ctx->SetS32(5, 4);
        ctx->SetU64(31, 2769836ul);
        // daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 2769844ul);
        // daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // lui $a1, 77
        ctx->SetS32(5, 5046272);
        // daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // addiu $a1, $a1, -17968
        ctx->SetS32(5, ctx->GetS32(5) + -17968);
        // Word 144 keeps the result of sub_00261588. It is stored before sub_00261A70 runs, and a0
        // still holds the same value for that call.
        ctx->SetU64(31, 2769864ul);
        // sw $v0, 144($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(2));
        // Word 148 is zeroed only after sub_00261A70 returns, so any value that call leaves there
        // is cleared.
        sub_00261A70(ctx, ram);
        // sw $zero, 148($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, (uint)ctx->GetS32(0));
        // lui $v0, 81
        ctx->SetS32(2, 5308416);
        // addiu $a1, $zero, 64
        ctx->SetS32(5, 64);
        // a0 is the word read from 0x510000 + 20256 (5328672), and a1 is 64.
        ctx->SetU64(31, 2769884ul);
        // lw $a0, 20256($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        sub_00277070(ctx, ram);
        // daddu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // lq $s1, 80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // lq $s0, 96($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // lq $s2, 64($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // ld $ra, 48($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // addiu $sp, $sp, 112
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // jr $ra
        // nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // v0 holds the object address on return. s0, s1, s2, ra and sp are restored first, so the
        // dispatcher is handed the caller's ra.
        return;
    }
}
