using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Builds the object whose address arrives in a0 and is kept in s0. It sets up sub-blocks at
    /// +0x34, +0x40, +0x50, +0x5C, +0x98 and +0xA4 in that order and fills default fields. s0, s1,
    /// ra and f20 are saved first because the calls overwrite them.
    /// </summary>
    public static void sub_0043C858(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body and OnReturn are both skipped.
        if (RuntimeDispatcher.CheckEntry(0x043C858, ctx, ram))
            return;

        {
            // 0x043c858: addiu sp, sp, -0x50
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // 0x043c85c: sq s0, 0x30(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            // 0x043c860: or s0, a0, zero
            ctx->SetU64(16, ctx->GetU64(4) + (ulong)(0));
            // 0x043c864: sq s1, 0x20(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // 0x043c868: sd ra, 0x10(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // 0x043c86c: swc1 $f20, 0x40(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
            // 0x043c870: jal 0x452410
            ctx->SetU64(31, 4442232ul);
            // 0x043c874: addiu s1, s0, 0x5c
            ctx->SetS32(17, ctx->GetS32(16) + 92);
            // The instruction after jal runs before the call, so s1 = object+0x5C is already set.
            // a0 is still the object pointer.
            sub_00452410(ctx, ram);

            // 0x043c878: lui at, 0x3f80
            ctx->SetS32(1, 1065353216);
            // 0x043c87c: mtc1 at, $f20
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // 0x043c880: lui v1, 0x50
            ctx->SetS32(3, 5242880);
            // 0x043c884: addiu a0, s0, 0x34
            ctx->SetS32(4, ctx->GetS32(16) + 52);
            // 0x043c888: addiu v1, v1, 0x58b0
            ctx->SetS32(3, ctx->GetS32(3) + 22704);
            // 0x043c88c: jal 0x457440
            ctx->SetU64(31, 4442260ul);
            // 0x043c890: sw v1, 0(s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(3));
            // 0x5058B0 is stored at object+0 in the delay slot, after sub_00452410 has returned,
            // replacing whatever is there at that point. a0 = object+0x34.
            sub_00457440(ctx, ram);

            // 0x043c894: jal 0x457510
            ctx->SetU64(31, 4442268ul);
            // 0x043c898: addiu a0, s0, 0x40
            ctx->SetS32(4, ctx->GetS32(16) + 64);
            // a0 = object+0x40, set in the delay slot.
            sub_00457510(ctx, ram);

            // 0x043c89c: jal 0x4575e0
            ctx->SetU64(31, 4442276ul);
            // 0x043c8a0: addiu a0, s0, 0x50
            ctx->SetS32(4, ctx->GetS32(16) + 80);
            // a0 = object+0x50, set in the delay slot.
            sub_004575E0(ctx, ram);

            // 0x043c8a4: jal 0x3d91a0
            ctx->SetU64(31, 4442284ul);
            // 0x043c8a8: or a0, s1, zero
            ctx->SetU64(4, ctx->GetU64(17) + (ulong)(0));
            // a0 = object+0x5C. After this returns, 0x505940 is written at +0x10 of that block,
            // which is object+0x6C.
            sub_003D91A0(ctx, ram);

            // 0x043c8ac: lui v1, 0x50
            ctx->SetS32(3, 5242880);
            // 0x043c8b0: lui at, 0x4288
            ctx->SetS32(1, 1116209152);
            // 0x043c8b4: mtc1 at, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // 0x043c8b8: addiu v1, v1, 0x5940
            ctx->SetS32(3, ctx->GetS32(3) + 22848);
            // 0x043c8bc: addiu v0, s0, 0x70
            ctx->SetS32(2, ctx->GetS32(16) + 112);
            // 0x043c8c0: sw v1, 0x10(s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(3));
            // 0x043c8c4: addiu a0, zero, 0xfb
            ctx->SetS32(4, 251);
            // 0x043c8c8: swc1 $f0, 0x70(s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetFpuBits(0));
            // 0x043c8cc: addiu a2, zero, 0x3
            ctx->SetS32(6, 3);
            // 0x043c8d0: lui at, 0x3d23
            ctx->SetS32(1, 1025703936);
            // 0x043c8d4: ori at, at, 0xd70a
            ctx->SetU64(1, ctx->GetU64(1) | 55050);
            // 0x043c8d8: mtc1 at, $f3
            ctx->SetFpuBits(3, ctx->GetU32(1));
            // 0x043c8dc: addiu a1, zero, 0x1
            ctx->SetS32(5, 1);
            // 0x043c8e0: lui at, 0x3c23
            ctx->SetS32(1, 1008926720);
            // 0x043c8e4: ori at, at, 0xd70a
            ctx->SetU64(1, ctx->GetU64(1) | 55050);
            // 0x043c8e8: mtc1 at, $f2
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // 0x043c8ec: addiu v1, zero, 0xe
            ctx->SetS32(3, 14);
            // 0x043c8f0: lui at, 0x3f00
            ctx->SetS32(1, 1056964608);
            // 0x043c8f4: mtc1 at, $f1
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // 0x043c8f8: sw a0, 8(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(4));
            // 0x043c8fc: sw v1, 0xc(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(3));
            // 0x043c900: addiu a0, s0, 0x98
            ctx->SetS32(4, ctx->GetS32(16) + 152);
            // 0x043c904: sb a2, 0x10(v0)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 16, (byte)(ctx->GetU32(6)));
            // 0x043c908: sb a1, 0x12(v0)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 18, (byte)(ctx->GetU32(5)));
            // 0x043c90c: swc1 $f3, 0x20(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetFpuBits(3));
            // 0x043c910: swc1 $f2, 0x24(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetFpuBits(2));
            // 0x043c914: swc1 $f1, 0x1c(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetFpuBits(1));
            // 0x043c918: swc1 $f20, 0x4(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(20));
            // 0x043c91c: sb zero, 0x11(v0)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 17, (byte)(ctx->GetU32(0)));
            // 0x043c920: sw zero, 0x14(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(0));
            // 0x043c924: jal 0x350698
            ctx->SetU64(31, 4442412ul);
            // 0x043c928: sw zero, 0x18(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(0));
            // v0 = object+0x70, and the stores below set: float at +0x70, f20 at +0x74, 251 at
            // +0x78, 14 at +0x7C, bytes 3/0/1 at +0x80/+0x81/+0x82, zeros at +0x84 and +0x88, and
            // floats at +0x8C, +0x90, +0x94. The +0x88 store is in the delay slot, so it lands
            // before this call with a0 = object+0x98. f20 is saved at sp+0x40 on entry, and its
            // value is relied on to be unchanged across the calls.
            sub_00350698(ctx, ram);

            // 0x043c92c: jal 0x457680
            ctx->SetU64(31, 4442420ul);
            // 0x043c930: addiu a0, s0, 0xa4
            ctx->SetS32(4, ctx->GetS32(16) + 164);
            // After this call, three copies of f20 are stored at sp+0, sp+4 and sp+8. These 12
            // bytes are copied with unaligned ldl/ldr plus lw into object+0x28..+0x33, then from
            // there into object+0x1C..+0x27, so both triples hold the f20 value. Offset +0x18 is
            // zeroed.
            sub_00457680(ctx, ram);

            // 0x043c934: swc1 $f20, 0(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(20));
            // 0x043c938: lui a0, 0x4a
            ctx->SetS32(4, 4849664);
            // 0x043c93c: swc1 $f20, 8(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(20));
            // 0x043c940: daddu v0, s0, zero
            ctx->SetU64(2, ctx->GetU64(16) + (ulong)(0));
            // 0x043c944: swc1 $f20, 4(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(20));
            // 0x043c948: sw zero, 0x18(s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
            // 0x043c94c: ldl v1, 0x7(sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
            // 0x043c950: ldr v1, 0(sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            // 0x043c954: lw a1, 8(sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            // 0x043c958: sdl v1, 0x2f(s0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 47);
            // 0x043c95c: sdr v1, 0x28(s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 40);
            // 0x043c960: sw a1, 0x30(s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(5));
            // 0x043c964: ldl v1, 0x2f(s0)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 47);
            // 0x043c968: ldr v1, 0x28(s0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 40);
            // 0x043c96c: lw a1, 0x30(s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
            // 0x043c970: sdl v1, 0x23(s0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 35);
            // 0x043c974: sdr v1, 0x1c(s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 28);
            // 0x043c978: sw a1, 0x24(s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(5));
            // 0x043c97c: lq s0, 0x30(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // 0x043c980: ld v1, 0x4170(a0)
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16752));
            // 0x043c984: lq s1, 0x20(sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // 0x043c988: daddiu v1, v1, 1
            ctx->SetS64(3, ctx->GetS64(3) + 1L);
            // 0x043c98c: ld ra, 0x10(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            // 0x043c990: lwc1 $f20, 0x40(sp)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));

            // 0x043c994: sd v1, 0x4170(a0)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16752, ctx->GetU64(3));

            // 0x043c998: jr ra
            // 0x043c99c: addiu sp, sp, 0x50
            ctx->SetS32(29, ctx->GetS32(29) + 80);
        }
        // v0 still holds the object pointer, copied from s0 before s0 is restored. The 64-bit
        // count at 0x4A4170 has been raised by one, which sub_0043C9A0 lowers again.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Tears down the object in a0, kept in s3. It resets word 0 to 0x5058B0, lowers the count at
    /// 0x4A4170, optionally walks the entry list, then releases the sub-blocks in reverse order of
    /// construction. Bit 0 of a1 is saved at sp+4 for the final step.
    /// </summary>
    public static void sub_0043C9A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true nothing here runs.
        if (RuntimeDispatcher.CheckEntry(0x043C9A0, ctx, ram))
            return;

        {
            // 0x043c9a0: addiu sp, sp, -0xc0
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            // 0x043c9a4: lui a2, 0x4a
            ctx->SetS32(6, 4849664);
            // 0x043c9a8: sq s3, 0x80(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
            // 0x043c9ac: lui v0, 0x50
            ctx->SetS32(2, 5242880);
            // 0x043c9b0: ld v1, 0x4170(a2)
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16752));
            // 0x043c9b4: or s3, a0, zero
            ctx->SetU64(19, ctx->GetU64(4) + (ulong)(0));
            // 0x043c9b8: sq s0, 0xb0(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            // 0x043c9bc: addiu v0, v0, 0x58b0
            ctx->SetS32(2, ctx->GetS32(2) + 22704);
            // 0x043c9c0: sq s1, 0xa0(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
            // 0x043c9c4: daddiu v1, v1, -1
            ctx->SetS64(3, ctx->GetS64(3) + -1L);
            // 0x043c9c8: sq s2, 0x90(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
            // 0x043c9cc: sq s4, 0x70(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
            // 0x043c9d0: sq s5, 0x60(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
            // 0x043c9d4: sq s6, 0x50(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
            // 0x043c9d8: sq s7, 0x40(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
            // 0x043c9dc: sq fp, 0x30(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
            // 0x043c9e0: sd ra, 0x20(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            // 0x043c9e4: sw v0, 0(s3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(2));
            // 0x043c9e8: lw a3, 8(s3)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            // 0x043c9ec: lui v0, 0x50
            ctx->SetS32(2, 5242880);
            // 0x043c9f0: sd v1, 0x4170(a2)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 16752, ctx->GetU64(3));
            // 0x043c9f4: addiu a0, v0, 0x5cf0
            ctx->SetS32(4, ctx->GetS32(2) + 23792);
            // 0x043c9f8: daddu v1, zero, zero
            ctx->SetU64(3, ctx->GetU64(0) + (ulong)(0));
            // loop: 0x043c9fc
            while (true)
            {
                // 0x043c9fc: lw v0, 0(a0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                // 0x043ca00: beq v0, a3
                bool cond_43ca00 = ctx->GetU64(7) != ctx->GetU64(2);
                // 0x043ca04: addiu v1, v1, 1
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                // The beq delay slot has already raised v1, and the compare covers all 64 bits of
                // two sign-extended 32-bit loads, so equal words match. A match sets v0 to 1.
                if (!cond_43ca00)
                {
                    // addiu v0, zero, 0x1
                    ctx->SetS32(2, 1);
                    // v0 is tested at 0x43CA50 to decide whether the entry walk runs.
                    break;
                }
                // 0x043ca08: sltiu v0, v1, 4
                ctx->SetU64(2, ctx->GetU64(3) < 0x4 ? 1UL : 0UL);
                // 0x043ca0c: bne v0, zero, 0x43c9fc
                bool cond_43c9fc = ctx->GetU64(2) != ctx->GetU64(0);
                // 0x043ca10: addiu a0, a0, 4
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                // When v1 reaches 4 with no match, v0 becomes 0. Only the four words at 0x505CF0,
                // 0x505CF4, 0x505CF8 and 0x505CFC are ever compared with the word at object+8.
                if (!cond_43c9fc)
                {
                    // daddu v0, zero, zero
                    ctx->SetU64(2, ctx->GetU64(0) + (ulong)(0));
                    // v1 is reused afterwards, so only v0 carries the scan result.
                    break;
                }
            }

            // 0x043ca24: addiu v1, s3, 0xa4
            ctx->SetS32(3, ctx->GetS32(19) + 164);
            // 0x043ca28: andi a1, a1, 1
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            // 0x043ca2c: sw v1, 8(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
            // 0x043ca30: addiu s6, s3, 0x98
            ctx->SetS32(22, ctx->GetS32(19) + 152);
            // 0x043ca34: addiu v1, s3, 0x50
            ctx->SetS32(3, ctx->GetS32(19) + 80);
            // 0x043ca38: sw a1, 4(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(5));
            // 0x043ca3c: sw v1, 0x10(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
            // 0x043ca40: addiu s5, s3, 0x5c
            ctx->SetS32(21, ctx->GetS32(19) + 92);
            // 0x043ca44: addiu v1, s3, 0x40
            ctx->SetS32(3, ctx->GetS32(19) + 64);
            // 0x043ca48: sw v1, 0xc(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(3));
            // 0x043ca4c: addiu v1, s3, 0x34
            ctx->SetS32(3, ctx->GetS32(19) + 52);
            // 0x043ca50: beq v0, zero, 0x43cad8
            bool cond_43cad8 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x043ca54: sw v1, 0(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
            // The entry walk happens only when the scan found the object's word at offset 8 among
            // the four table words.
            if (!cond_43cad8)
            {
                // 0x043ca58: lw v0, 4(s6)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                // 0x043ca5c: blez v0, 0x43cad8
                bool cond_blez = ctx->GetS64(2) <= 0L;
                // 0x043ca60: daddu s1, v0, zero
                ctx->SetU64(17, ctx->GetU64(2) + (ulong)(0));
                // Runs only when the word at offset 4 of the block at object+0x98 is positive;
                // zero or negative skips the walk. s1 counts the entries left. Every path through
                // the body lowers s1 exactly once, so the loop runs exactly that many times.
                if (!cond_blez)
                {
                    // 0x043ca64: addiu fp, zero, 0x5
                    ctx->SetS32(30, 5);
                    // 0x043ca68: lui s7, 0x59
                    ctx->SetS32(23, 5832704);
                    // 0x043ca6c: daddu s4, zero, zero
                    ctx->SetU64(20, ctx->GetU64(0) + (ulong)(0));
                    // loop: 0x043ca70
                    while (true)
                    {
                        // 0x043ca70: lw v0, 0x98(s3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152));
                        // 0x043ca74: addu v0, v0, s4
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                        // 0x043ca78: lw v1, 4(v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                        // 0x043ca7c: bnel v1, fp, 0x43cad0
                        if (ctx->GetU64(3) != ctx->GetU64(30))
                        {
                            // 0x043ca80: addiu s1, s1, -1  (likely delay slot)
                            ctx->SetS32(17, ctx->GetS32(17) + -1);
                        }
                        else
                        {
                            // 0x043ca84: lw a0, 8(v0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            // 0x043ca88: addiu a1, zero, 0x1
                            ctx->SetS32(5, 1);
                            // 0x043ca8c: jal 0x412b08
                            ctx->SetU64(31, 4442772ul);
                            // 0x043ca90: addiu s2, s7, 0x180
                            ctx->SetS32(18, ctx->GetS32(23) + 384);
                            // Only entries whose kind word equals 5 (held in fp) reach here. bnel
                            // runs its delay-slot decrement only when the branch is taken, so
                            // other kinds are counted off without any call. s2 is set to 0x590180
                            // in the delay slot and survives the calls because it is an s
                            // register.
                            sub_00412B08(ctx, ram);

                            // 0x043ca94: daddu s0, v0, zero
                            ctx->SetU64(16, ctx->GetU64(2) + (ulong)(0));
                            // 0x043ca98: daddu a0, s2, zero
                            ctx->SetU64(4, ctx->GetU64(18) + (ulong)(0));
                            // 0x043ca9c: daddu a1, s0, zero
                            ctx->SetU64(5, ctx->GetU64(16) + (ulong)(0));
                            // 0x043caa0: daddu a2, zero, zero
                            ctx->SetU64(6, ctx->GetU64(0) + (ulong)(0));
                            // 0x043caa4: jal 0x4127d8
                            ctx->SetU64(31, 4442796ul);
                            // 0x043caa8: daddu a3, zero, zero
                            ctx->SetU64(7, ctx->GetU64(0) + (ulong)(0));
                            // a1 is the result of sub_00412B08, kept in s0 for the later
                            // sub_0040DD78 call. a2 and a3 are both zero.
                            sub_004127D8(ctx, ram);

                            // 0x043caac: beql v0, zero, 0x43cad0
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // 0x043cab0: addiu s1, s1, -1  (likely delay slot)
                                ctx->SetS32(17, ctx->GetS32(17) + -1);
                            }
                            else
                            {
                                // 0x043cab4: jal 0x455e20
                                ctx->SetU64(31, 4442812ul);
                                // 0x043cab8: daddu a0, v0, zero
                                ctx->SetU64(4, ctx->GetU64(2) + (ulong)(0));
                                // Reached only when sub_004127D8 returned nonzero. That return
                                // value becomes a0 here.
                                sub_00455E20(ctx, ram);

                                // 0x043cabc: daddu a0, s2, zero
                                ctx->SetU64(4, ctx->GetU64(18) + (ulong)(0));
                                // 0x043cac0: daddu a1, s0, zero
                                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(0));
                                // 0x043cac4: jal 0x40dd78
                                ctx->SetU64(31, 4442828ul);
                                // 0x043cac8: addiu a2, zero, 0x1
                                ctx->SetS32(6, 1);
                                // Same 0x590180 and same s0 value as the sub_004127D8 call, now
                                // with a2 = 1.
                                sub_0040DD78(ctx, ram);

                                // 0x043cacc: addiu s1, s1, -1
                                ctx->SetS32(17, ctx->GetS32(17) + -1);
                            }
                        }
                        // 0x043cad0: bne s1, zero, 0x43ca70
                        bool cond_43ca70 = ctx->GetU64(17) != ctx->GetU64(0);
                        // 0x043cad4: addiu s4, s4, 0xc
                        ctx->SetS32(20, ctx->GetS32(20) + 12);
                        // The entry base is read again from object+0x98 on every pass. s4 steps 12
                        // bytes per entry, so with a count of 3 the entries sit at offsets 0, 12
                        // and 24, each with its kind at +4 and its argument at +8.
                        if (!cond_43ca70)
                            break;
                    }
                }
            }

            // 0x043cad8: lw a0, 8(sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            // 0x043cadc: jal 0x457698
            ctx->SetU64(31, 4442852ul);
            // 0x043cae0: addiu a1, zero, 0x2
            ctx->SetS32(5, 2);
            // The sub-block addresses were parked in stack slots and s registers before the loop.
            // Here a0 is reloaded as object+0xA4 and a1 = 2.
            sub_00457698(ctx, ram);

            // 0x043cae4: addiu a1, zero, 0x2
            ctx->SetS32(5, 2);
            // 0x043cae8: jal 0x3505f0
            ctx->SetU64(31, 4442864ul);
            // 0x043caec: or a0, s6, zero
            ctx->SetU64(4, ctx->GetU64(22) + (ulong)(0));
            // a0 = object+0x98, a1 = 2, mirroring the constructor's call order.
            sub_003505F0(ctx, ram);

            // 0x043caf0: lui v0, 0x50
            ctx->SetS32(2, 5242880);
            // 0x043caf4: or a0, s5, zero
            ctx->SetU64(4, ctx->GetU64(21) + (ulong)(0));
            // 0x043caf8: addiu v0, v0, 0x5940
            ctx->SetS32(2, ctx->GetS32(2) + 22848);
            // 0x043cafc: jal 0x3d9258
            ctx->SetU64(31, 4442884ul);
            // 0x043cb00: sw v0, 0x10(s5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16, ctx->GetU32(2));
            // 0x505940 is stored at object+0x6C before this first call with a0 = object+0x5C.
            sub_003D9258(ctx, ram);

            // 0x043cb04: lui v0, 0x50
            ctx->SetS32(2, 5242880);
            // 0x043cb08: or a0, s5, zero
            ctx->SetU64(4, ctx->GetU64(21) + (ulong)(0));
            // 0x043cb0c: addiu v0, v0, -0x1838
            ctx->SetS32(2, ctx->GetS32(2) + -6200);
            // 0x043cb10: jal 0x3d9258
            ctx->SetU64(31, 4442904ul);
            // 0x043cb14: sw v0, 0x10(s5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16, ctx->GetU32(2));
            // 0x4FE7C8 replaces that word before the second call on the same block.
            sub_003D9258(ctx, ram);

            // 0x043cb18: lw a0, 0x10(sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // 0x043cb1c: jal 0x4575f8
            ctx->SetU64(31, 4442916ul);
            // 0x043cb20: addiu a1, zero, 0x2
            ctx->SetS32(5, 2);
            // a0 = object+0x50 from sp+0x10, a1 = 2.
            sub_004575F8(ctx, ram);

            // 0x043cb24: lw a0, 0xc(sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            // 0x043cb28: jal 0x457528
            ctx->SetU64(31, 4442928ul);
            // 0x043cb2c: addiu a1, zero, 0x2
            ctx->SetS32(5, 2);
            // a0 = object+0x40 from sp+0xC, a1 = 2.
            sub_00457528(ctx, ram);

            // 0x043cb30: lw a0, 0(sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            // 0x043cb34: jal 0x457458
            ctx->SetU64(31, 4442940ul);
            // 0x043cb38: addiu a1, zero, 0x2
            ctx->SetS32(5, 2);
            // a0 = object+0x34 from sp+0, a1 = 2.
            sub_00457458(ctx, ram);

            // 0x043cb3c: daddu a0, s3, zero
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)(0));
            // 0x043cb40: jal 0x452460
            ctx->SetU64(31, 4442952ul);
            // 0x043cb44: daddu a1, zero, zero
            ctx->SetU64(5, ctx->GetU64(0) + (ulong)(0));
            // Called last with the object itself and a1 = 0, the reverse of sub_00452410 running
            // first during construction.
            sub_00452460(ctx, ram);

            // 0x043cb48: lw v0, 4(sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            // 0x043cb4c: beq v0, zero, 0x43cb60
            bool cond_43cb60 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x043cb50: daddu a1, s3, zero
            ctx->SetU64(5, ctx->GetU64(19) + (ulong)(0));
            // Runs only when bit 0 of the original a1 was set.
            if (!cond_43cb60)
            {
                // 0x043cb54: lui a0, 0x58
                ctx->SetS32(4, 5767168);
                // 0x043cb58: jal 0x412ce0
                ctx->SetU64(31, 4442976ul);
                // 0x043cb5c: addiu a0, a0, 0x5560
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                // a0 = 0x585560 and a1 = the object pointer.
                sub_00412CE0(ctx, ram);
            }

            // 0x043cb60: lq s0, 0xb0(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            // 0x043cb64: lq s1, 0xa0(sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            // 0x043cb68: lq s2, 0x90(sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            // 0x043cb6c: lq s3, 0x80(sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            // 0x043cb70: lq s4, 0x70(sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            // 0x043cb74: lq s5, 0x60(sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            // 0x043cb78: lq s6, 0x50(sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            // 0x043cb7c: lq s7, 0x40(sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            // 0x043cb80: lq fp, 0x30(sp)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));

            // 0x043cb84: ld ra, 0x20(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));

            // 0x043cb88: jr ra
            // 0x043cb8c: addiu sp, sp, 0xc0
            ctx->SetS32(29, ctx->GetS32(29) + 192);
        }
        // ra comes back from sp+0x20 and all saved s registers and fp are restored before
        // dispatch.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Entry that adjusts sp and hands control to sub_0043CB98.
    /// </summary>
    public static void sub_0043CB90(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, sp is left unchanged.
        if (RuntimeDispatcher.CheckEntry(0x043CB90, ctx, ram))
            return;

        {
            // sp is raised by 112 and nothing is restored or saved, so it must already hold the
            // caller's frame value minus 112. sub_0043CB98 begins 8 bytes past this entry and runs
            // with ra untouched.
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            // This routine itself issues no OnReturn.
            sub_0043CB98(ctx, ram);
        }
    }
}
