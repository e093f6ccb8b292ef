using Castaway.Core;

namespace Castaway.Generated;

#pragma warning disable IDE1006, CS0219

/// <summary>
/// Auto-generated from extracted PS2 functional regions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    public static void sub_003ED010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ED010U, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-64)); // 003ED010 addiu sp, sp, 0xffc0
        (*ctx).SetS32(1, 1114636288); // 003ED014 lui at, 0x4260
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // 003ED018 mtc1 at, $f0
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetFpuBits(20)); // 003ED01C swc1 $f20, 0x30(sp)
        (*ctx).SetS32(5, 251); // 003ED020 addiu a1, zero, 0xfb
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16)); // 003ED024 sq $16, 0x20(sp)
        (*ctx).SetS32(3, 3); // 003ED028 addiu v1, zero, 3
        (*ctx).SetS32(1, 1065353216); // 003ED02C lui at, 0x3f80
        (*ctx).SetFpuBits(20, (*ctx).GetU32(1)); // 003ED030 mtc1 at, $f20
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // 003ED034 move $16, a0
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17)); // 003ED038 sq $17, 0x10(sp)
        (*ctx).SetS32(6, 14); // 003ED03C addiu a2, zero, 0xe
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31)); // 003ED040 sd ra, 0(sp)
        (*ctx).SetS32(2, 1); // 003ED044 addiu v0, zero, 1
        (*ctx).SetS32(1, 1034092544); // 003ED048 lui at, 0x3d77
        (*ctx).SetU64(1, (*ctx).GetU64(1) | (ulong)(ushort)55050); // 003ED04C ori at, at, 0xd70a
        (*ctx).SetFpuBits(3, (*ctx).GetU32(1)); // 003ED050 mtc1 at, $f3
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 156); // 003ED054 addiu a0, s0, 0x9c
        (*ctx).SetS32(1, 1008926720); // 003ED058 lui at, 0x3c23
        (*ctx).SetU64(1, (*ctx).GetU64(1) | (ulong)(ushort)55050); // 003ED05C ori at, at, 0xd70a
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1)); // 003ED060 mtc1 at, $f2
        (*ctx).SetS32(17, (*ctx).GetS32(16) + 172); // 003ED064 addiu s1, s0, 0xac
        (*ctx).SetS32(1, 1056964608); // 003ED068 lui at, 0x3f00
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1)); // 003ED06C mtc1 at, $f1
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetFpuBits(20)); // 003ED070 swc1 $f20, 4(s0)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 17u, (byte)((*ctx).GetU32(0))); // 003ED074 sb zero, 0x11(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(0)); // 003ED078 sw zero, 0x14(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(0)); // 003ED07C sw zero, 0x18(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 140u, (*ctx).GetU32(0)); // 003ED080 sw zero, 0x8c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetFpuBits(0)); // 003ED084 swc1 $f0, 0(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(5)); // 003ED088 sw a1, 8(s0)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 16u, (byte)((*ctx).GetU32(3))); // 003ED08C sb v1, 0x10(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetFpuBits(3)); // 003ED090 swc1 $f3, 0x20(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetFpuBits(2)); // 003ED094 swc1 $f2, 0x24(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28u, (*ctx).GetFpuBits(1)); // 003ED098 swc1 $f1, 0x1c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(6)); // 003ED09C sw a2, 0xc(s0)
        (*ctx).SetU64(31, 4116648UL); // 003ED0A0 jal 0x3ED0A8
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 18u, (byte)((*ctx).GetU32(2))); // 003ED0A4 sb v0, 0x12(s0)
        sub_003DD5D8(ctx, ram);
        (*ctx).SetU64(31, 4116656UL); // 003ED0B0 jal 0x3ED0C0
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // 003ED0B4 move a0, s1
        sub_0040C1C8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 92u, (*ctx).GetFpuBits(20)); // 003ED0B8 swc1 $f20, 0x5c(s0)
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // 003ED0C0 move a0, s1
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetFpuBits(20)); // 003ED0C4 swc1 $f20, 0(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 40u, (*ctx).GetU32(0)); // 003ED0C8 sw zero, 0x28(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 44u, (*ctx).GetU32(0)); // 003ED0CC sw zero, 0x2c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 48u, (*ctx).GetU32(0)); // 003ED0D0 sw zero, 0x30(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 76u, (*ctx).GetU32(0)); // 003ED0D4 sw zero, 0x4c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 80u, (*ctx).GetU32(0)); // 003ED0D8 sw zero, 0x50(s0)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 188u, (byte)((*ctx).GetU32(0))); // 003ED0DC sb zero, 0xbc(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 108u, (*ctx).GetU32(0)); // 003ED0E0 sw zero, 0x6c(s0)
        (*ctx).SetU64(31, 4116704UL); // 003ED0E4 jal 0x3ED0E8
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 168u, (*ctx).GetU32(0)); // 003ED0E8 sw zero, 0xa8(s0)
        sub_0040C1E0(ctx, ram);
        (*ctx).SetS32(2, -1); // 003ED0EC addiu v0, zero, 0xffff
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 204u, (*ctx).GetFpuBits(20)); // 003ED0F0 swc1 $f20, 0xcc(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132u, (*ctx).GetU32(2)); // 003ED0F4 sw v0, 0x84(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 96u, (*ctx).GetFpuBits(20)); // 003ED0F8 swc1 $f20, 0x60(s0)
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // 003ED0FC move v0, s0
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 136u, (*ctx).GetU32(0)); // 003ED100 sw zero, 0x88(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 184u, (*ctx).GetU32(0)); // 003ED104 sw zero, 0xb8(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 196u, (*ctx).GetU32(0)); // 003ED108 sw zero, 0xc4(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 200u, (*ctx).GetU32(0)); // 003ED10C sw zero, 0xc8(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 56u, (*ctx).GetU32(0)); // 003ED110 sw zero, 0x38(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 64u, (*ctx).GetU32(0)); // 003ED114 sw zero, 0x40(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 60u, (*ctx).GetU32(0)); // 003ED118 sw zero, 0x3c(s0)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u)); // 003ED11C lq $16, 0x20(sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u)); // 003ED120 lq $17, 0x10(sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))); // 003ED124 ld ra, 0(sp)
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u)); // 003ED128 lwc1 $f20, 0x30(sp)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64); // 003ED12C jr ra ; addiu sp, sp, 0x40 [delay slot]
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static void sub_003ED128(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ED128U, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-64)); // 003ED128 addiu sp, sp, 0xffc0
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16)); // 003ED12C sq $16, 0x30(sp)
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // 003ED130 move $16, a0
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17)); // 003ED134 sq $17, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18)); // 003ED138 sq $18, 0x10(sp)
        (*ctx).SetS32(2, (*ctx).GetS32(16) + 12); // 003ED13C addiu v0, s0, 0xc
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31)); // 003ED140 sd ra, 0(sp)
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 80); // 003ED144 addiu v1, s0, 0x50
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(0)); // 003ED148 sw zero, 0xc(s0)
        (*ctx).SetS32(18, 1); // 003ED14C addiu s2, zero, 1
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(0)); // 003ED150 sw zero, 8(v0)
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 128); // 003ED154 addiu a0, s0, 0x80
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetU32(0)); // 003ED158 sw zero, 4(v0)
        (*ctx).SetS32(17, -1); // 003ED15C addiu s1, zero, 0xffff
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 44u, (*ctx).GetU32(0)); // 003ED160 sw zero, 0x2c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(0)); // 003ED164 sw zero, 4(v1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 80u, (*ctx).GetU32(0)); // 003ED168 sw zero, 0x50(s0)
        (*ctx).SetU64(31, 4116852UL); // 003ED16C jal 0x3ED170
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8u, (*ctx).GetU32(18)); // 003ED170 sw s2, 8(v1)
        sub_003DD5D8(ctx, ram);
        (*ctx).SetU64(31, 4116860UL); // 003ED178 jal 0x3ED17C
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 144); // 003ED17C addiu a0, s0, 0x90
        sub_003DD5D8(ctx, ram);
        (*ctx).SetU64(31, 4116868UL); // 003ED184 jal 0x3ED188
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 156); // 003ED188 addiu a0, s0, 0x9c
        sub_003DD5D8(ctx, ram);
        (*ctx).SetS32(2, 2); // 003ED18C addiu v0, zero, 2
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 44u)); // 003ED190 lw a0, 0x2c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2)); // 003ED194 sw v0, 0(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17)); // 003ED198 sw s1, 8(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 116u, (*ctx).GetU32(0)); // 003ED19C sw zero, 0x74(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 64u, (*ctx).GetU32(0)); // 003ED1A0 sw zero, 0x40(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 68u, (*ctx).GetU32(0)); // 003ED1A4 sw zero, 0x44(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 72u, (*ctx).GetU32(0)); // 003ED1A8 sw zero, 0x48(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 76u, (*ctx).GetU32(0)); // 003ED1AC sw zero, 0x4c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 120u, (*ctx).GetU32(0)); // 003ED1B0 sw zero, 0x78(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(0)); // 003ED1B4 sw zero, 0xc(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU32(0)); // 003ED1B8 sw zero, 0x10(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(0)); // 003ED1BC sw zero, 0x14(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(0)); // 003ED1C0 sw zero, 0x18(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28u, (*ctx).GetU32(0)); // 003ED1C4 sw zero, 0x1c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0)); // 003ED1C8 sw zero, 0x20(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(0)); // 003ED1CC sw zero, 0x24(s0)
        bool b0 = (*ctx).GetU64(4) == (*ctx).GetU64(0); // 003ED1D0 beq a0, zero, $+80
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 40u, (*ctx).GetU32(0)); // 003ED1D4 sw zero, 0x28(s0)
        if (!b0)
        {
            (*ctx).SetU64(31, 4116952UL); // 003ED1E0 jal 0x3ED1E8
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 44u, (*ctx).GetU32(0)); // 003ED1DC sw zero, 0x2c(s0)
        }
        (*ctx).SetS32(1, 1065353216); // 003ED1E8 lui at, 0x3f80
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1)); // 003ED1EC mtc1 at, $f0
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // 003ED1F0 move v0, s0
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 104u, (*ctx).GetU32(18)); // 003ED1F4 sw s2, 0x68(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 172u, (*ctx).GetU32(17)); // 003ED1F8 sw s1, 0xac(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 60u, (*ctx).GetU32(17)); // 003ED1FC sw s1, 0x3c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 56u, (*ctx).GetU32(17)); // 003ED200 sw s1, 0x38(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 52u, (*ctx).GetU32(17)); // 003ED204 sw s1, 0x34(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 48u, (*ctx).GetU32(17)); // 003ED208 sw s1, 0x30(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 168u, (*ctx).GetU32(17)); // 003ED20C sw s1, 0xa8(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 96u, (*ctx).GetFpuBits(0)); // 003ED210 swc1 $f0, 0x60(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 44u, (*ctx).GetU32(0)); // 003ED214 sw zero, 0x2c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 92u, (*ctx).GetFpuBits(0)); // 003ED218 swc1 $f0, 0x5c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 100u, (*ctx).GetU32(0)); // 003ED21C sw zero, 0x64(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0)); // 003ED220 sw zero, 0x20(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 108u, (*ctx).GetU32(0)); // 003ED224 sw zero, 0x6c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 112u, (*ctx).GetU32(0)); // 003ED228 sw zero, 0x70(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 40u, (*ctx).GetU32(0)); // 003ED22C sw zero, 0x28(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(0)); // 003ED230 sw zero, 0x24(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 124u, (*ctx).GetU32(0)); // 003ED234 sw zero, 0x7c(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 140u, (*ctx).GetU32(0)); // 003ED238 sw zero, 0x8c(s0)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u)); // 003ED23C lq $16, 0x30(sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u)); // 003ED240 lq $17, 0x20(sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u)); // 003ED244 lq $18, 0x10(sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))); // 003ED248 ld ra, 0(sp)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64); // 003ED24C jr ra ; addiu sp, sp, 0x40 [delay slot]
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static void sub_003ED248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ED248U, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-48)); // 003ED248 addiu sp, sp, 0xffd0
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17)); // 003ED24C sq $17, 0x10(sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16)); // 003ED250 sq $16, 0x20(sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31)); // 003ED254 sd ra, 0(sp)
        (*ctx).SetU64(31, 4117088UL); // 003ED258 jal 0x3ED25C
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // 003ED25C move s1, a0
        sub_004037B0(ctx, ram);
        (*ctx).SetU64(31, 4117096UL); // 003ED260 jal 0x3ED264
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // 003ED264 move a0, s1
        sub_004032F0(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u)); // 003ED268 lw v0, 0xc(s1)
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) // 003ED26C beq v0, zero, $+80
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 20u)); // 003ED2B8 lw v0, 0x14(s1)
        }
        else
        {
            (*ctx).SetU64(31, 4117116UL); // 003ED274 jal 0x3ED27C
            sub_003BD250(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u)); // 003ED270 lw a1, 0xc(s1)
            (*ctx).SetU64(31, 4117128UL); // 003ED280 jal 0x3ED288
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // 003ED284 move a0, v0
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(0)); // 003ED28C sw zero, 0xc(s1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 20u)); // 003ED290 lw v0, 0x14(s1)
        }
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) // 003ED294 beq v0, zero, $+80
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u)); // 003ED2E0 lw a0, 0x4c(s1)
        }
        else
        {
            (*ctx).SetU64(31, 4117152UL); // 003ED29C jal 0x3ED2A4
            sub_003BD250(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 20u)); // 003ED298 lw a1, 0x14(s1)
            (*ctx).SetU64(31, 4117164UL); // 003ED2A8 jal 0x3ED2B0
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // 003ED2AC move a0, v0
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 20u, (*ctx).GetU32(0)); // 003ED2B4 sw zero, 0x14(s1)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u)); // 003ED2B8 lw a0, 0x4c(s1)
        }
        bool b1 = (*ctx).GetU64(4) == (*ctx).GetU64(0); // 003ED2BC beq a0, zero, $+144
        (*ctx).SetS32(2, 208); // 003ED2C0 addiu v0, zero, 0xd0
        if (!b1)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4294967280u)); // 003ED350 lw v1, 0xfffffff0(a0)
            long b2 = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(2);
            (*ctx).LO = unchecked((ulong)(int)b2); // 003ED35C mflo a1
            (*ctx).HI = unchecked((ulong)(int)(b2 >> 32)); // 003ED358 mult v1, v0
            (*ctx).SetS32(5, (int)b2);
            (*ctx).SetS32(16, (*ctx).GetS32(5) + (*ctx).GetS32(4)); // 003ED360 addu s0, a1, a0
            if (!((*ctx).GetU64(4) == (*ctx).GetU64(16))) // 003ED364 beq a0, s0, $+48
            {
                (*ctx).SetS32(16, (*ctx).GetS32(16) + (-208)); // 003ED3BC addiu s0, s0, 0xff30
                while (true)
                {
                    (*ctx).SetS32(5, 2); // 003ED370 addiu a1, zero, 2
                    (*ctx).SetU64(31, 4117220UL); // 003ED374 jal 0x3ED37C
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + 172); // 003ED378 addiu a0, s0, 0xac
                    sub_00124A28(ctx, ram);
                    (*ctx).SetU64(31, 4117228UL); // 003ED380 jal 0x3ED384
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + 156); // 003ED384 addiu a0, s0, 0x9c
                    sub_003DD8C0(ctx, ram);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 140u)); // 003ED388 lw a0, 0x8c(s0)
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) // 003ED38C beq a0, zero, $+12
                    {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u)); // 003ED398 lw a0, 0x4c(s1)
                    }
                    else
                    {
                        (*ctx).SetU64(31, 4117248UL); // 003ED394 jal 0x3ED39C
                        sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 140u, (*ctx).GetU32(0)); // 003ED3A0 sw zero, 0x8c(s0)
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u)); // 003ED398 lw a0, 0x4c(s1)
                    }
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(16)) // 003ED3A4 beq a0, s0, $-60
                    {
                        break;
                    }
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + (-208)); // 003ED3BC addiu s0, s0, 0xff30
                }
            }
            (*ctx).SetU64(31, 4117272UL); // 003ED3CC jal 0x3ED27C
            (*ctx).SetS32(4, (*ctx).GetS32(4) + (-16)); // 003ED3C8 addiu a0, a0, 0xfff0
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 76u, (*ctx).GetU32(0)); // 003ED3D0 sw zero, 0x4c(s1)
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 120u)); // 003ED2F0 lw v0, 0x78(s1)
        bool b3 = (*ctx).GetU64(2) == (*ctx).GetU64(0); // 003ED2F4 beq v0, zero, $+48
        (*ctx).SetS32(2, -1); // 003ED318 addiu v0, zero, 0xffff
        if (!b3)
        {
            (*ctx).SetU64(31, 4117296UL); // 003ED2F8 jal 0x3ED2FC
            sub_003BD250(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 120u)); // 003ED2F4 lw a1, 0x78(s1)
            (*ctx).SetU64(31, 4117308UL); // 003ED300 jal 0x3ED308
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // 003ED304 move a0, v0
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 120u, (*ctx).GetU32(0)); // 003ED30C sw zero, 0x78(s1)
            (*ctx).SetS32(2, -1); // 003ED310 addiu v0, zero, 0xffff
        }
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 44u)); // 003ED31C lw a0, 0x2c(s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(2)); // 003ED320 sw v0, 8(s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 116u, (*ctx).GetU32(0)); // 003ED324 sw zero, 0x74(s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 64u, (*ctx).GetU32(0)); // 003ED328 sw zero, 0x40(s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 68u, (*ctx).GetU32(0)); // 003ED32C sw zero, 0x44(s1)
        bool b4 = (*ctx).GetU64(4) == (*ctx).GetU64(0); // 003ED330 beq a0, zero, $+24
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 72u, (*ctx).GetU32(0)); // 003ED334 sw zero, 0x48(s1)
        if (!b4)
        {
            (*ctx).SetU64(31, 4117352UL); // 003ED340 jal 0x3ED348
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 44u, (*ctx).GetU32(0)); // 003ED33C sw zero, 0x2c(s1)
        }
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 44u, (*ctx).GetU32(0)); // 003ED348 sw zero, 0x2c(s1)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u)); // 003ED3D8 lq $16, 0x20(sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u)); // 003ED3DC lq $17, 0x10(sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))); // 003ED3E0 ld ra, 0(sp)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48); // 003ED3E4 jr ra ; addiu sp, sp, 0x30 [delay slot]
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
