using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;


namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled functions from MIPS R5900 binary.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from 0x113140
        /// </summary>
        public static void sub_00113140(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry, the method returns at once. No frame is built
            // and no register or memory is touched, so nothing may be placed before this check.
            if (RuntimeDispatcher.CheckEntry(0x00113140u, ctx, ram)) return;

            // addiu        $sp, $sp, -0xC0
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            // sq           $r17, 0xA0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
            // daddu        $r17, $r4, $r0
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // sq           $r16, 0xB0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
            // addiu        $v0, $r17, 0x6C8
            ctx->SetS32(2, ctx->GetS32(17) + 1736);
            // daddu        $r16, $r5, $r0
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // sq           $r18, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
            // addiu        $r4, $r0, 0x64
            ctx->SetS32(4, 100);
            // sq           $r19, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
            // sq           $r20, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
            // daddu        $r19, $r0, $r0
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // sq           $r21, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
            // sq           $r22, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
            // sq           $r23, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
            // sq           $r30, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
            // addiu        $r23, $r0, 1
            ctx->SetS32(23, 1);
            // sd           $r31, 0x20($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            // jal          0x3C03B0
            ctx->SetU64(31, 0x11318CUL);
            // sw           $r2, 0x001C($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
            // The frame is 0xC0 = 192 bytes. r16–r23 and r30 are saved as full 128-bit quads and
            // r31 as 64 bits, so the epilogue must reload each one from the same offset. The
            // delay-slot store above runs before the call and puts r17 + 0x6C8 at sp+0x1C. Both
            // loops reload that value as the base of four word slots. r4 = 100 here, and ra =
            // 0x11318C, which is the jal at 0x113184 plus 8, so the callee returns past the delay
            // slot.
            sub_003C03B0(ctx, ram);

            // sw           $r0, 0x0008($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            // lui          $r4, 0x004B
            ctx->SetS32(4, 4915200);
            // sw           $r0, 0x0004($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            // lui          $r3, 0xFFFF
            ctx->SetS32(3, -65536);
            // sw           $r0, 0x0000($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
            // addiu        $r4, $r4, -0x7538
            ctx->SetS32(4, ctx->GetS32(4) + -30008);
            // ori          $r3, $r3, 0xFFFE
            ctx->SetU64(3, ctx->GetU64(3) | 65534UL);
            // addiu        $r6, $r0, -1
            ctx->SetS32(6, -1);
            // lw           $r5, 0x06AC($r17)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
            // addiu        $r7, $r16, 0x59C
            ctx->SetS32(7, ctx->GetS32(16) + 1436);
            // sw           $r4, 0x0060($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96u, ctx->GetU32(4));
            // and          $r5, $r5, $r3
            ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(3));
            // ldl          $r3, 0x0007($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            // ldr          $r3, 0x0000($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0u);
            // lw           $r4, 0x0008($sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // sdl          $r3, 0x0013($r2)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 19u);
            // sdr          $r3, 0x000C($r2)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 12u);
            // sw           $r4, 0x0014($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(4));
            // sw           $r5, 0x06AC($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708u, ctx->GetU32(5));
            // addiu        $r4, $r0, 0x1C
            ctx->SetS32(4, 28);
            // sw           $r2, 0x06B4($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1716u, ctx->GetU32(2));
            // sw           $r0, 0x0008($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            // sw           $r0, 0x0004($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            // sw           $r0, 0x0000($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
            // lw           $r18, 0x001C($sp)
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            // sw           $r16, 0x90($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(16));
            // sw           $r0, 0x06B0($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1712u, ctx->GetU32(0));
            // sw           $r6, 0x001C($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(6));
            // sw           $r0, 0x0018($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0));
            // sw           $r0, 0x0020($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(0));
            // sw           $r0, 0x0024($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(0));
            // lw           $r3, 0x14($r16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            // ldl          $r10, 0x0007($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7u);
            // ldr          $r10, 0x0000($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0u);
            // lw           $r5, 0x0008($sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // sdl          $r10, 0x002F($r2)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(2) + 47u);
            // sdr          $r10, 0x0028($r2)
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(2) + 40u);
            // sw           $r5, 0x0030($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48u, ctx->GetU32(5));
            // sw           $r6, 0x0054($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 84u, ctx->GetU32(6));
            // sw           $r0, 0x005C($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 92u, ctx->GetU32(0));
            // sw           $r0, 0x0058($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 88u, ctx->GetU32(0));
            // sw           $r0, 0x0034($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52u, ctx->GetU32(0));
            // sw           $r0, 0x0038($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56u, ctx->GetU32(0));
            // sw           $r0, 0x003C($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60u, ctx->GetU32(0));
            // sw           $r0, 0x0040($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64u, ctx->GetU32(0));
            // sw           $r0, 0x0044($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68u, ctx->GetU32(0));
            // sw           $r0, 0x0048($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 72u, ctx->GetU32(0));
            // sw           $r0, 0x004C($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76u, ctx->GetU32(0));
            // sw           $r0, 0x0050($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 80u, ctx->GetU32(0));
            // sw           $r0, 0x0000($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(0));
            // sw           $r3, 0x0094($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(3));
            // jal          0x3C03B0
            ctx->SetU64(31, 0x113260UL);
            // sw           $r7, 0x0098($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(7));
            // The block returned by the first call was filled above. 12 zero bytes from sp+0..0xB
            // went to +0x0C and again to +0x28. +0x1C and +0x54 got -1, and +0x60 got 0x4B0000 -
            // 0x7538 = 0x4A8AC8. The block was then linked at r17+0x6B4. Each ldl/ldr and sdl/sdr
            // pair moves one unaligned doubleword only as a pair; splitting a pair leaves half the
            // bytes unset. r17+0x6AC had bit 0 cleared by the mask 0xFFFFFFFE. r17+0x90 holds the
            // second argument, +0x94 holds that argument's word at +0x14, and +0x98 holds its
            // address + 0x59C. This call takes r4 = 28.
            sub_003C03B0(ctx, ram);

            // daddu        $r4, $r2, $r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal          0x122FF8
            ctx->SetU64(31, 0x11326CUL);
            // daddu        $r5, $r17, $r0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // r4 is the block just returned and r5 is r17. The result lands at r17+0x6BC. The
            // float constants that follow are bit patterns: 0x3F800000 is 1.0f, stored at +0x1A8
            // and +0x1B0. 0xC6400000 | 0x4000 = 0xC6404000 is -12304.0f, stored at +0x678. The ori
            // works on the sign-extended 64-bit value, but mtc1 keeps only the low 32 bits.
            sub_00122FF8(ctx, ram);

            // lui          $at, 0x3F80
            ctx->SetS32(1, 1065353216);
            // mtc1         $at, $f1
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // addiu        $r3, $r0, 2
            ctx->SetS32(3, 2);
            // lui          $at, 0xC640
            ctx->SetS32(1, -971243520);
            // ori          $at, $at, 0x4000
            ctx->SetU64(1, ctx->GetU64(1) | 16384UL);
            // mtc1         $at, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // daddu        $r5, $r0, $r0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sw           $r2, 0x06BC($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1724u, ctx->GetU32(2));
            // swc1         $f0, 0x0678($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1656u, ctx->GetFpuBits(0));
            // swc1         $f1, 0x01B0($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 432u, ctx->GetFpuBits(1));
            // swc1         $f1, 0x01A8($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 424u, ctx->GetFpuBits(1));
            // lw           $r2, 0x0000($r17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            // sw           $r3, 0x01C4($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 452u, ctx->GetU32(3));
            // sw           $r0, 0x00C8($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200u, ctx->GetU32(0));
            // sw           $r0, 0x01BC($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 444u, ctx->GetU32(0));
            // sw           $r0, 0x01C0($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(0));
            // sw           $r0, 0x01C8($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 456u, ctx->GetU32(0));
            // lh           $r4, 0x0110($r2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 272u));
            // lw           $r3, 0x0114($r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 276u));
            // jalr         $r3
            uint __target = (uint)(ctx->GetU32(3));
            // The target is captured before the delay-slot addu. The jump address is fixed at the
            // jalr, yet the addu still runs before the callee starts, so r4 must be completed just
            // ahead of CallIndirect.
            ctx->SetU64(31, 0x1132C0UL);
            // addu         $r4, $r17, $r4
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            // This calls through the table whose address is the word at r17+0. The signed halfword
            // at +0x110 is added to r17 to form r4, and the word at +0x114 is the code address. r5
            // is 0 for this call.
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);

            // sh           $r0, 0x0210($r17)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 528u, (ushort)(ctx->GetU32(0)));
            // daddu        $r5, $r17, $r0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // sw           $r0, 0x0224($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 548u, ctx->GetU32(0));
            // sw           $r0, 0x0654($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1620u, ctx->GetU32(0));
            // sw           $r0, 0x0658($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1624u, ctx->GetU32(0));
            // sw           $r0, 0x065C($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1628u, ctx->GetU32(0));
            // sb           $r0, 0x0665($r17)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1637u, (byte)(ctx->GetU32(0)));
            // sb           $r0, 0x0666($r17)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1638u, (byte)(ctx->GetU32(0)));
            // sw           $r0, 0x00B4($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(0));
            // sw           $r0, 0x00B8($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(0));
            // lw           $r7, 0x06B4($r17)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1716u));
            // lw           $r6, 0x0094($r17)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // lw           $r2, 0x0060($r7)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
            // addiu        $r6, $r6, 0x39C
            ctx->SetS32(6, ctx->GetS32(6) + 924);
            // lh           $r4, 0x0008($r2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            // lw           $r3, 0x000C($r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            // jalr         $r3
            __target = (uint)(ctx->GetU32(3));
            // The call has the same shape, through the block at r17+0x6B4. Its word at +0x60,
            // written as 0x4A8AC8 above, names the table. The halfword at +8 adjusts the block
            // pointer, and the word at +0xC is the target.
            ctx->SetU64(31, 0x113308UL);
            // addu         $r4, $r7, $r4
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // r5 is r17 and r6 is the r17+0x94 word plus 0x39C. The identical sequence runs again
            // after all id pairs are registered.
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);

            // lw           $r2, 0x0094($r17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r4, $r0, 1
            ctx->SetS32(4, 1);
            // addiu        $r8, $r0, 0x32
            ctx->SetS32(8, 50);
            // addiu        $r9, $r0, 0x13
            ctx->SetS32(9, 19);
            // sw           $r4, 0x0444($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1092u, ctx->GetU32(4));
            // addiu        $r10, $r0, 0x1B
            ctx->SetS32(10, 27);
            // addiu        $r11, $r0, 0xC
            ctx->SetS32(11, 12);
            // addiu        $r5, $r0, 0xD
            ctx->SetS32(5, 13);
            // lw           $r3, 0x0094($r17)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r6, $r0, 0xA
            ctx->SetS32(6, 10);
            // addiu        $r7, $r0, 5
            ctx->SetS32(7, 5);
            // lui          $r2, 0x004A
            ctx->SetS32(2, 4849664);
            // sw           $r4, 0x0448($r3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1096u, ctx->GetU32(4));
            // addiu        $r30, $r29, 0x10
            ctx->SetS32(30, ctx->GetS32(29) + 16);
            // sw           $r8, 0x067C($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1660u, ctx->GetU32(8));
            // addiu        $r22, $r29, 0x14
            ctx->SetS32(22, ctx->GetS32(29) + 20);
            // sw           $r9, 0x0680($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1664u, ctx->GetU32(9));
            // addiu        $r21, $r29, 0x18
            ctx->SetS32(21, ctx->GetS32(29) + 24);
            // sw           $r10, 0x0684($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1668u, ctx->GetU32(10));
            // addiu        $r20, $r2, 0x7AB8
            ctx->SetS32(20, ctx->GetS32(2) + 31416);
            // sw           $r11, 0x0688($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1672u, ctx->GetU32(11));
            // sw           $r5, 0x068C($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1676u, ctx->GetU32(5));
            // sw           $r6, 0x06A8($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1704u, ctx->GetU32(6));
            // sw           $r7, 0x06A4($r17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1700u, ctx->GetU32(7));

            // The word at +0x444 and at +0x448 of the r17+0x94 target were set to 1.
            // r17+0x67C..0x68C received 50, 19, 27, 12 and 13, r17+0x6A8 received 10 and +0x6A4
            // received 5. r30, r22 and r21 point at sp+0x10, +0x14 and +0x18 for the second loop.
            // r20 = 0x4A0000 + 0x7AB8 = 0x4A7AB8, and r23 = 1. Loop state lives in r16–r23 because
            // called code must preserve those registers, so it survives every call inside.
            bool __cond;
            // This loop builds exactly four children. r19 counts 0..3 and r18 walks the slots at
            // r17+0x6C8, +0x6CC, +0x6D0 and +0x6D4. r19 is bumped before the exit test, so the
            // test sees 1..4 and stops after the fourth pass. r18 still advances in the delay slot
            // on that last pass.
            do
            {
                // jal          0x3BD250
                ctx->SetU64(31, 0x113370UL);
                sub_003BD250(ctx, ram);
                // daddu        $r4, $r2, $r0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu        $r5, $r0, 0x2D0
                ctx->SetS32(5, 720);
                // addiu        $r6, $r0, 0x10
                ctx->SetS32(6, 16);
                // daddu        $r7, $r0, $r0
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // jal          0x3BFC60
                ctx->SetU64(31, 0x113388UL);
                // daddu        $r8, $r0, $r0
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // r4 is the result of sub_003BD250, r5 = 720, r6 = 16, and r7 and r8 are 0. The
                // returned child is kept in r16 for the rest of the pass.
                sub_003BFC60(ctx, ram);
                // daddu        $r16, $r2, $r0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // jal          0x11ABA8
                ctx->SetU64(31, 0x113394UL);
                // daddu        $r4, $r16, $r0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The child is set up here before 0x4A7AB8 goes into its +0x2C0 and before it is
                // stored in its slot.
                sub_0011ABA8(ctx, ram);

                // sw           $r20, 0x02C0($r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 704u, ctx->GetU32(20));
                // beq          $r19, $r0
                __cond = ctx->GetU64(19) == ctx->GetU64(0);
                // sw           $r16, 0x0000($r18)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetU32(16));
                // +0x2B8 is written as 1 only for index 0 and index 2. Children 1 and 3 keep
                // whatever that word already held. Index 0 reaches the store through the beq;
                // other indices reach it only when the bne finds r19 == 2.
                bool __skip = false;
                // The sltiu sat in a branch delay slot, so it runs on both the taken and the
                // fall-through path. r2 must hold r19 < 2 on every path before the next beq reads
                // it.
                if (!__cond)
                {
                    // addiu        $r10, $r0, 2
                    ctx->SetS32(10, 2);
                    // bne          $r19, $r10
                    __skip = !(ctx->GetU64(19) == ctx->GetU64(10));
                    // sltiu        $r2, $r19, 2
                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) < 2UL ? 1 : 0));
                }
                if (!__skip)
                {
                    // sw           $r23, 0x02B8($r16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 696u, ctx->GetU32(23));
                    // sltiu        $r2, $r19, 2
                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) < 2UL ? 1 : 0));
                }
                // beq          $r2, $r0
                __cond = ctx->GetU64(2) == ctx->GetU64(0);
                // lw           $r2, 0x0000($r18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
                // +0x2BC gets 1 for indices 0 and 1 and gets 0 for indices 2 and 3. It is written
                // through the slot just filled, which holds the same child as r16.
                if (!__cond)
                {
                    // sw           $r23, 0x02BC($r2)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 700u, ctx->GetU32(23));
                }
                else
                {
                    // sw           $r0, 0x02BC($r2)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 700u, ctx->GetU32(0));
                }
                // addiu        $r19, $r19, 1
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                // sltiu        $r2, $r19, 4
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < 4UL ? 1 : 0));
                // bne          $r2, $r0
                __cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                // addiu        $r18, $r18, 4
                ctx->SetS32(18, ctx->GetS32(18) + 4);
            } while (__cond);

            // lw           $r18, 0x001C($sp)
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            // daddu        $r16, $r0, $r0
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // lw           $r3, 0x0000($r17)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            // This is a second pass over the same four slots. r18 is reset from sp+0x1C, and r16
            // is reused as the index 0..3. Each pass calls the entry at +0x218/+0x21C of the table
            // named by r17+0. The callee fills three words at sp+0x10..0x18, and those words go
            // with slot[i] to sub_00124888.
            while (true)
            {
                // daddu        $r5, $r16, $r0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // daddu        $r6, $r30, $r0
                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                // daddu        $r7, $r22, $r0
                ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                // lh           $r4, 0x0218($r3)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 536u));
                // daddu        $r8, $r21, $r0
                ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
                // lw           $r2, 0x021C($r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 540u));
                // addiu        $r16, $r16, 1
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // jalr         $r2
                __target = (uint)(ctx->GetU32(2));
                // r5 took the index before the increment, so the callee sees 0..3 while r16
                // already holds 1..4 for the exit test.
                ctx->SetU64(31, 0x11340CUL);
                // addu         $r4, $r17, $r4
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                // lw           $r4, 0x0000($r18)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
                // lw           $r5, 0x0010($sp)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                // addiu        $r18, $r18, 4
                ctx->SetS32(18, ctx->GetS32(18) + 4);
                // lw           $r6, 0x0014($sp)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                // jal          0x124888
                ctx->SetU64(31, 0x113424UL);
                // lw           $r7, 0x0018($sp)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                // The slot and the three out-words are read only after the indirect call returns;
                // reading them earlier would pass unfilled stack words. The table pointer is
                // re-read from r17+0 at the bottom of each pass, since r3 is not kept across
                // calls.
                sub_00124888(ctx, ram);
                // sltiu        $r2, $r16, 4
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 4UL ? 1 : 0));
                // beq          $r2, $r0
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // lw           $r3, 0x0000($r17)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            }

            // lw           $r2, 0x0094($r17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 1
            ctx->SetS32(5, 1);
            // addiu        $r6, $r0, 1
            ctx->SetS32(6, 1);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // sw           $r0, 0x0428($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1064u, ctx->GetU32(0));
            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113450UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            // The word at +0x428 of the r17+0x94 target is cleared first. Then sub_003DD740 runs
            // 23 times with r4 = that target + 0x41C, r5 and r6 a pair of ids, and r7 = 0. The
            // base is re-read before each call because r4 is not preserved across calls. The pairs
            // are fixed and their order is kept as written.
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x27
            ctx->SetS32(5, 39);
            // addiu        $r6, $r0, 0x27
            ctx->SetS32(6, 39);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113468UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            // The first eight calls pass equal ids: 1, 39, 12, 13, 14, 25, 26 and 27.
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0xC
            ctx->SetS32(5, 12);
            // addiu        $r6, $r0, 0xC
            ctx->SetS32(6, 12);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113480UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0xD
            ctx->SetS32(5, 13);
            // addiu        $r6, $r0, 0xD
            ctx->SetS32(6, 13);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113498UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0xE
            ctx->SetS32(5, 14);
            // addiu        $r6, $r0, 0xE
            ctx->SetS32(6, 14);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x1134B0UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x19
            ctx->SetS32(5, 25);
            // addiu        $r6, $r0, 0x19
            ctx->SetS32(6, 25);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x1134C8UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x1A
            ctx->SetS32(5, 26);
            // addiu        $r6, $r0, 0x1A
            ctx->SetS32(6, 26);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x1134E0UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x1B
            ctx->SetS32(5, 27);
            // addiu        $r6, $r0, 0x1B
            ctx->SetS32(6, 27);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x1134F8UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 2
            ctx->SetS32(5, 2);
            // addiu        $r6, $r0, 7
            ctx->SetS32(6, 7);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113510UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            // Ids 2..6 pair with 7..11, so the second id is the first plus 5. For example, 4 pairs
            // with 9.
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 3
            ctx->SetS32(5, 3);
            // addiu        $r6, $r0, 8
            ctx->SetS32(6, 8);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113528UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 4
            ctx->SetS32(5, 4);
            // addiu        $r6, $r0, 9
            ctx->SetS32(6, 9);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113540UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 5
            ctx->SetS32(5, 5);
            // addiu        $r6, $r0, 0xA
            ctx->SetS32(6, 10);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113558UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 6
            ctx->SetS32(5, 6);
            // addiu        $r6, $r0, 0xB
            ctx->SetS32(6, 11);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113570UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0xF
            ctx->SetS32(5, 15);
            // addiu        $r6, $r0, 0x2E
            ctx->SetS32(6, 46);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113588UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            // Ids 15..24 pair with 46..55, so the second id is the first plus 31. For example, 20
            // pairs with 51.
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x10
            ctx->SetS32(5, 16);
            // addiu        $r6, $r0, 0x2F
            ctx->SetS32(6, 47);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x1135A0UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x11
            ctx->SetS32(5, 17);
            // addiu        $r6, $r0, 0x30
            ctx->SetS32(6, 48);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x1135B8UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x12
            ctx->SetS32(5, 18);
            // addiu        $r6, $r0, 0x31
            ctx->SetS32(6, 49);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x1135D0UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x13
            ctx->SetS32(5, 19);
            // addiu        $r6, $r0, 0x32
            ctx->SetS32(6, 50);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x1135E8UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x14
            ctx->SetS32(5, 20);
            // addiu        $r6, $r0, 0x33
            ctx->SetS32(6, 51);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113600UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x15
            ctx->SetS32(5, 21);
            // addiu        $r6, $r0, 0x34
            ctx->SetS32(6, 52);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113618UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x16
            ctx->SetS32(5, 22);
            // addiu        $r6, $r0, 0x35
            ctx->SetS32(6, 53);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113630UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r5, $r0, 0x17
            ctx->SetS32(5, 23);
            // addiu        $r6, $r0, 0x36
            ctx->SetS32(6, 54);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // jal          0x3DD740
            ctx->SetU64(31, 0x113648UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            sub_003DD740(ctx, ram);

            // lw           $r4, 0x0094($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // addiu        $r6, $r0, 0x37
            ctx->SetS32(6, 55);
            // daddu        $r7, $r0, $r0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // addiu        $r5, $r0, 0x18
            ctx->SetS32(5, 24);
            // jal          0x3DD740
            ctx->SetU64(31, 0x113660UL);
            // addiu        $r4, $r4, 0x41C
            ctx->SetS32(4, ctx->GetS32(4) + 1052);
            // Here r5 is set after r6, which does not matter because all four arguments are in
            // place before the call.
            sub_003DD740(ctx, ram);

            // lw           $r7, 0x06B4($r17)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1716u));
            // daddu        $r5, $r17, $r0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // lw           $r6, 0x0094($r17)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            // lw           $r2, 0x0060($r7)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
            // addiu        $r6, $r6, 0x39C
            ctx->SetS32(6, ctx->GetS32(6) + 924);
            // lh           $r4, 0x0008($r2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            // lw           $r3, 0x000C($r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            // jalr         $r3
            __target = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, 0x113684UL);
            // addu         $r4, $r7, $r4
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // This repeats the call made before the loops, now that the id pairs are registered.
            // r5 is r17 again and r6 is the same +0x39C address.
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);

            // lq           $r16, 0x00B0($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            // addiu        $r2, $r0, 1
            ctx->SetS32(2, 1);
            // lq           $r17, 0x00A0($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            // lq           $r18, 0x0090($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            // lq           $r19, 0x0080($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            // lq           $r20, 0x0070($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            // lq           $r21, 0x0060($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            // lq           $r22, 0x0050($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            // lq           $r23, 0x0040($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // lq           $r30, 0x0030($sp)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // ld           $r31, 0x0020($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            // jr           $r31
            // addiu        $r29, $r29, 0xC0
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            // r2 is 1 on every path through the body. sp is restored by the delay-slot addiu
            // before control leaves through OnReturn with the reloaded r31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
