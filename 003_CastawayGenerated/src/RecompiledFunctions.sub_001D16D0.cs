using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each method here takes the emulated register file and the guest RAM base, and reads and writes
/// guest memory only through Ps2Memory using 32-bit guest addresses.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inserts one 168-byte record into a growable array. a0 points to the array header: begin at
    /// +0, end at +4, capacity end at +8. a1 is the insert position and a2 points to the record to
    /// copy in. s0–s7 are saved as 128-bit quads and ra as 64 bits in a 160-byte frame, and sp+0
    /// serves as a one-word scratch slot. Register 0 reads as zero, and a pair of 32-bit RotateLeft
    /// calls turns a full 64 bits, so each such line is a plain move.
    /// </summary>
    public static unsafe void sub_001D16D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry, nothing below runs: no frame is pushed and no
        // memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x001D16D0, ctx, ram)) return;
        // 001d16d0: addiu $sp, $sp, -0xa0
        ctx->SetS32(29, ((ctx->GetS32(29) + -160)));
        // 001d16d4: sq $s2, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // 001d16d8: sq $s4, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        // 001d16dc: addu $s2, $a1, $zero
        ctx->SetU64(18, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(5) + ctx->GetU64(0))), 32), 32));
        // 001d16e0: sq $s5, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        // 001d16e4: sq $s0, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // 001d16e8: addu $s5, $a0, $zero
        ctx->SetU64(21, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(4) + ctx->GetU64(0))), 32), 32));
        // 001d16ec: sq $s1, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        // 001d16f0: sq $s3, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        // 001d16f4: sq $s6, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        // 001d16f8: sq $s7, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        // 001d16fc: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // 001d1700: lw $a0, 4($s5)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        // 001d1704: lw $v0, 8($s5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));
        // 001d1708: beq $a0, $v0, 0x1d1780
        bool _l_001d16d0 = ctx->GetU64(4) == ctx->GetU64(2);
        // 001d170c: addu $s4, $a2, $zero
        ctx->SetU64(20, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(6) + ctx->GetU64(0))), 32), 32));
        // There is spare room when end differs from capacity end, so records are shifted in place.
        // Otherwise a larger buffer is built.
        if (!_l_001d16d0)
        {
        // 001d1710: sltu $v0, $s4, $s2
        ctx->SetU64(2, (ctx->GetU64(20) < ctx->GetU64(18) ? 1UL : 0UL));
        // 001d1714: bne $v0, $zero, 0x1d174c
        bool _l_001d16e0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 001d1718: addu $s3, $s4, $zero
        ctx->SetU64(19, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(20) + ctx->GetU64(0))), 32), 32));
        // The record being inserted may live inside this same array. s3 tracks where its bytes
        // will be once the tail has moved up by one slot.
        if (!_l_001d16e0)
        {
        // 001d171c: sltu $v0, $s4, $a0
        ctx->SetU64(2, (ctx->GetU64(20) < ctx->GetU64(4) ? 1UL : 0UL));
        // 001d1720: addiu $s3, $s4, 0xa8
        ctx->SetS32(19, ((ctx->GetS32(20) + 168)));
        // 001d1724: beql $v0, $zero, 0x1d174c
        bool _l_001d1704 = ctx->GetU64(2) == 0;
        // beql runs its delay slot only when the branch is taken. So if the value pointer lies at
        // or past end, s3 goes back to the pointer itself. If pos <= value < end, s3 stays at
        // value+168. For example, pos 0x1000, value 0x10A8 and end 0x1150 give s3 = 0x1150, where
        // that record sits after the shift.
        if (_l_001d1704)
        {
        // 001d1728: addu $s3, $s4, $zero
        ctx->SetU64(19, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(20) + ctx->GetU64(0))), 32), 32));
        }
        }
        // 001d172c: jal 0x1d9a70
        ctx->SetU64(31, 0x001d1730u);
        // addiu $a1, $a0, -0xa8
        ctx->SetS32(5, ((ctx->GetS32(4) + -168)));
        // Copy-constructs the last record (end-168) into the free slot at end. Every later move is
        // then an assignment between live records.
        sub_001D9A70(ctx, ram);
        // 001d1730: lw $v1, 4($s5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        // 001d1734: addiu $s0, $v1, -0xa8
        ctx->SetS32(16, ((ctx->GetS32(3) + -168)));
        // 001d1738: beq $s0, $s2, 0x1d174c
        bool _l_001d1718 = ctx->GetU64(16) == ctx->GetU64(18);
        // 001d173c: addu $s1, $v1, $zero
        ctx->SetU64(17, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(3) + ctx->GetU64(0))), 32), 32));
        // If end-168 is already the insert position, the slot at pos is the only one left to fill
        // and the shift loop is skipped. The do-while below would otherwise run once past pos.
        if (!_l_001d1718)
        {
        bool _l_001d16e8;
        // Walks backwards so each source is read before it is overwritten. Record end-336 goes to
        // end-168, and so on down until pos has been copied to pos+168.
        do {
        // 001d1740: addiu $s1, $s1, -0xa8
        ctx->SetS32(17, ((ctx->GetS32(17) + -168)));
        // 001d1744: addiu $s0, $s0, -0xa8
        ctx->SetS32(16, ((ctx->GetS32(16) + -168)));
        // 001d1748: addu $a0, $s1, $zero
        ctx->SetU64(4, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(17) + ctx->GetU64(0))), 32), 32));
        // 001d174c: jal 0x1d1b80
        ctx->SetU64(31, 0x001d1754u);
        // 001d1750: addu $a1, $s0, $zero
        ctx->SetU64(5, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(16) + ctx->GetU64(0))), 32), 32));
        // Runs before the inline byte copy. The inline copy covers offsets 16 through 167, so
        // offsets 0–15 and the two bytes after the 16-bit fields at 144 and 156 are not written by
        // it. The destination's word at +16, read after this call, is held at sp+0 and written
        // back once the 8-byte copy of offsets 16–47 has overwritten it. The moved record
        // therefore keeps its own +16 word.
        sub_001D1B80(ctx, ram);
        // 001d1754: lw $v1, 0x10($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        // 001d1758: sw $v1, 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        // 001d176c: ldl $v0, 0x17($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23);
        // 001d1770: ldr $v0, 0x10($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16);
        // 001d1774: ldl $v1, 0x1f($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 31);
        // 001d1778: ldr $v1, 0x18($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 24);
        // 001d177c: ldl $a0, 0x27($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 39);
        // 001d1780: ldr $a0, 0x20($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 32);
        // 001d1784: ldl $a1, 0x2f($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 47);
        // 001d1788: ldr $a1, 0x28($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 40);
        // 001d178c: sdl $v0, 0x17($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 23);
        // 001d1790: sdr $v0, 0x10($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 16);
        // 001d1794: sdl $v1, 0x1f($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 31);
        // 001d1798: sdr $v1, 0x18($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 24);
        // 001d179c: sdl $a0, 0x27($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 39);
        // 001d17a0: sdr $a0, 0x20($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 32);
        // 001d17a4: sdl $a1, 0x2f($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 47);
        // 001d17a8: sdr $a1, 0x28($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 40);
        // 001d17ac: ldl $v0, 0x37($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 55);
        // 001d17b0: ldr $v0, 0x30($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 48);
        // 001d17b4: ldl $v1, 0x3f($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 63);
        // 001d17b8: ldr $v1, 0x38($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 56);
        // 001d17bc: ldl $a0, 0x47($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 71);
        // 001d17c0: ldr $a0, 0x40($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 64);
        // 001d17c4: lw $a1, 0x48($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
        // 001d17c8: sdl $v0, 0x37($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 55);
        // 001d17cc: sdr $v0, 0x30($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 48);
        // 001d17d0: sdl $v1, 0x3f($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 63);
        // 001d17d4: sdr $v1, 0x38($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 56);
        // 001d17d8: sdl $a0, 0x47($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 71);
        // 001d17dc: sdr $a0, 0x40($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 64);
        // 001d17e0: sw $a1, 0x48($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(5));
        // 001d17ec: lw $v0, 0($sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // 001d17f0: sw $v0, 0x10($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
        // 001d17f4: lw $v1, 0x4c($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
        // 001d17f8: sw $v1, 0x4c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(3));
        // 001d17fc: lw $v0, 0x50($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        // 001d1800: sw $v0, 0x50($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80, ctx->GetU32(2));
        // 001d1804: lw $v1, 0x54($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
        // 001d1808: sw $v1, 0x54($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84, ctx->GetU32(3));
        // 001d180c: lw $v0, 0x58($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
        // 001d1810: sw $v0, 0x58($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88, ctx->GetU32(2));
        // 001d1814: lw $v1, 0x5c($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92));
        // 001d1818: sw $v1, 0x5c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetU32(3));
        // 001d181c: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        // 001d1820: sw $v0, 0x60($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96, ctx->GetU32(2));
        // 001d1834: ldl $a2, 0x6b($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 107);
        // 001d1838: ldr $a2, 0x64($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 100);
        // 001d183c: sdl $a2, 0x6b($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 107);
        // 001d1840: sdr $a2, 0x64($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 100);
        // 001d1844: lw $v0, 0x6c($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
        // 001d1848: sw $v0, 0x6c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 108, ctx->GetU32(2));
        // 001d184c: ldl $a1, 0x77($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 119);
        // 001d1850: ldr $a1, 0x70($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 112);
        // 001d1854: sdl $a1, 0x77($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 119);
        // 001d1858: sdr $a1, 0x70($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 112);
        // 001d185c: lw $v0, 0x78($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120));
        // 001d1860: sw $v0, 0x78($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120, ctx->GetU32(2));
        // 001d1864: lw $v1, 0x7c($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
        // 001d1868: sw $v1, 0x7c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124, ctx->GetU32(3));
        // 001d186c: lw $v0, 0x80($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128));
        // 001d1870: sw $v0, 0x80($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 128, ctx->GetU32(2));
        // 001d1874: lw $v1, 0x84($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132));
        // 001d1878: sw $v1, 0x84($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(3));
        // 001d187c: lw $v0, 0x88($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136));
        // 001d1880: sw $v0, 0x88($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136, ctx->GetU32(2));
        // 001d1884: lw $v1, 0x8c($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
        // 001d1888: sw $v1, 0x8c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(3));
        // 001d188c: lhu $v0, 0x90($s0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 144));
        // 001d1890: sh $v0, 0x90($s1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 144, (ushort)ctx->GetU32(2));
        // 001d1894: lw $v1, 0x94($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
        // 001d1898: sw $v1, 0x94($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148, ctx->GetU32(3));
        // 001d189c: lw $v0, 0x98($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
        // 001d18a0: sw $v0, 0x98($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152, ctx->GetU32(2));
        // 001d18a4: lhu $v1, 0x9c($s0)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 156));
        // 001d18a8: sh $v1, 0x9c($s1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 156, (ushort)ctx->GetU32(3));
        // 001d18ac: lw $v0, 0xa0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
        // 001d18b0: sw $v0, 0xa0($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160, ctx->GetU32(2));
        // 001d18b4: lw $v1, 0xa4($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
        // 001d18b8: sw $v1, 0xa4($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164, ctx->GetU32(3));
        // 001d18bc: bne $s0, $s2, 0x1d1740
        _l_001d16e8 = ctx->GetU64(16) == ctx->GetU64(18);
        } while (!_l_001d16e8);
        }
        // 001d18c0: addu $a0, $s2, $zero
        ctx->SetU64(4, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(18) + ctx->GetU64(0))), 32), 32));
        // 001d18c4: jal 0x1d1b80
        ctx->SetU64(31, 0x001d18a4u);
        // 001d18c8: addu $a1, $s3, $zero
        ctx->SetU64(5, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(19) + ctx->GetU64(0))), 32), 32));
        // Assigns the value (at s3) into the opened slot at pos with the same copy pattern and the
        // same restore of the destination's +16 word. Only after this is end advanced by 168.
        sub_001D1B80(ctx, ram);
        // 001d18cc: lw $v1, 0x10($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
        // 001d18d0: sw $v1, 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        // 001d18e4: ldl $a0, 0x17($s3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 23);
        // 001d18e8: ldr $a0, 0x10($s3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 16);
        // 001d18ec: ldl $a1, 0x1f($s3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 31);
        // 001d18f0: ldr $a1, 0x18($s3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 24);
        // 001d18f4: ldl $a2, 0x27($s3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 39);
        // 001d18f8: ldr $a2, 0x20($s3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 32);
        // 001d18fc: ldl $v0, 0x2f($s3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 47);
        // 001d1900: ldr $v0, 0x28($s3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 40);
        // 001d1904: sdl $a0, 0x17($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 23);
        // 001d1908: sdr $a0, 0x10($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 16);
        // 001d190c: sdl $a1, 0x1f($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 31);
        // 001d1910: sdr $a1, 0x18($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 24);
        // 001d1914: sdl $a2, 0x27($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 39);
        // 001d1918: sdr $a2, 0x20($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 32);
        // 001d191c: sdl $v0, 0x2f($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 47);
        // 001d1920: sdr $v0, 0x28($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 40);
        // 001d1924: ldl $a0, 0x37($s3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 55);
        // 001d1928: ldr $a0, 0x30($s3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 48);
        // 001d192c: ldl $a1, 0x3f($s3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 63);
        // 001d1930: ldr $a1, 0x38($s3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 56);
        // 001d1934: ldl $a2, 0x47($s3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 71);
        // 001d1938: ldr $a2, 0x40($s3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 64);
        // 001d193c: lw $v0, 0x48($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 72));
        // 001d1940: sdl $a0, 0x37($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 55);
        // 001d1944: sdr $a0, 0x30($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 48);
        // 001d1948: sdl $a1, 0x3f($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 63);
        // 001d194c: sdr $a1, 0x38($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 56);
        // 001d1950: sdl $a2, 0x47($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 71);
        // 001d1954: sdr $a2, 0x40($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 64);
        // 001d1958: sw $v0, 0x48($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 72, ctx->GetU32(2));
        // 001d1960: sw $v1, 0x10($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(3));
        // 001d1964: lw $v0, 0x4c($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76));
        // 001d1968: sw $v0, 0x4c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 76, ctx->GetU32(2));
        // 001d196c: lw $v1, 0x50($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
        // 001d1970: sw $v1, 0x50($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetU32(3));
        // 001d1974: lw $v0, 0x54($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84));
        // 001d1978: sw $v0, 0x54($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetU32(2));
        // 001d197c: lw $v1, 0x58($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88));
        // 001d1980: sw $v1, 0x58($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88, ctx->GetU32(3));
        // 001d1984: lw $v0, 0x5c($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92));
        // 001d1988: sw $v0, 0x5c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92, ctx->GetU32(2));
        // 001d198c: lw $v1, 0x60($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
        // 001d1990: sw $v1, 0x60($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96, ctx->GetU32(3));
        // 001d19a4: ldl $v1, 0x6b($s3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 107);
        // 001d19a8: ldr $v1, 0x64($s3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 100);
        // 001d19ac: sdl $v1, 0x6b($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 107);
        // 001d19b0: sdr $v1, 0x64($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 100);
        // 001d19b4: lw $v0, 0x6c($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 108));
        // 001d19b8: sw $v0, 0x6c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 108, ctx->GetU32(2));
        // 001d19bc: ldl $v0, 0x77($s3)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 119);
        // 001d19c0: ldr $v0, 0x70($s3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 112);
        // 001d19c4: sdl $v0, 0x77($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 119);
        // 001d19c8: sdr $v0, 0x70($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 112);
        // 001d19cc: lw $v0, 0x78($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 120));
        // 001d19d0: sw $v0, 0x78($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 120, ctx->GetU32(2));
        // 001d19d4: lw $v1, 0x7c($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
        // 001d19d8: sw $v1, 0x7c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 124, ctx->GetU32(3));
        // 001d19dc: lw $v0, 0x80($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 128));
        // 001d19e0: sw $v0, 0x80($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 128, ctx->GetU32(2));
        // 001d19e4: lw $v1, 0x84($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 132));
        // 001d19e8: sw $v1, 0x84($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132, ctx->GetU32(3));
        // 001d19ec: lw $v0, 0x88($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136));
        // 001d19f0: sw $v0, 0x88($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136, ctx->GetU32(2));
        // 001d19f4: lw $v1, 0x8c($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140));
        // 001d19f8: sw $v1, 0x8c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 140, ctx->GetU32(3));
        // 001d19fc: lhu $v0, 0x90($s3)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 144));
        // 001d1a00: sh $v0, 0x90($s2)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 144, (ushort)ctx->GetU32(2));
        // 001d1a04: lw $v1, 0x94($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 148));
        // 001d1a08: sw $v1, 0x94($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 148, ctx->GetU32(3));
        // 001d1a0c: lw $v0, 0x98($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152));
        // 001d1a10: sw $v0, 0x98($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 152, ctx->GetU32(2));
        // 001d1a14: lhu $v1, 0x9c($s3)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 156));
        // 001d1a18: sh $v1, 0x9c($s2)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 156, (ushort)ctx->GetU32(3));
        // 001d1a1c: lw $v0, 0xa0($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160));
        // 001d1a20: sw $v0, 0xa0($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 160, ctx->GetU32(2));
        // 001d1a24: lw $v1, 0xa4($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 164));
        // 001d1a28: sw $v1, 0xa4($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 164, ctx->GetU32(3));
        // 001d1a2c: lw $v0, 0x4($s5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        // 001d1a30: addiu $v0, $v0, 0xa8
        ctx->SetS32(2, ((ctx->GetS32(2) + 168)));
        // 001d1a38: sw $v0, 0x4($s5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetU32(2));
        }
        else
        {
        // 001d1a40: lw $v0, 0($s5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        // 001d1a44: lui $v1, 0x3cf3
        ctx->SetS32(3, 1022558208);
        // 001d1a48: ori $v1, $v1, 0xcf3d
        ctx->SetU64(3, (ctx->GetU64(3) | 53053));
        // 001d1a4c: addiu $s7, $zero, 1
        ctx->SetS32(23, ((0 + 1)));
        // 001d1a50: subu $v0, $a0, $v0
        ctx->SetS32(2, (ctx->GetS32(4) - ctx->GetS32(2)));
        // 001d1a58: mult $v0, $v1
        long _m_001d1a58 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        // Mirrors mult: LO takes the low 32 bits of the signed 64-bit product and HI the high 32,
        // each sign-extended to 64 bits.
        ctx->LO = unchecked((ulong)(int)_m_001d1a58);
        ctx->HI = (ulong)(int)(_m_001d1a58 >> 32);
        // 001d1a5c: mflo $v0
        ctx->SetS32(2, (int)ctx->LO);
        // 001d1a60: sra $v0, $v0, 3
        ctx->SetS32(2, (ctx->GetS32(2) >> 3));
        // 001d1a64: sll $v1, $v0, 1
        ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
        // 001d1a6c: bnel $v0, $zero, 0x1d1a78
        bool _l_001d1a4c = ctx->GetU64(2) != 0;
        // The new capacity is twice the current count, or 1 for an empty array: 3 records give 6,
        // 0 give 1. The count comes from the byte span: the multiply keeps the low 32 bits, and 21
        // * 0x3CF3CF3D wraps to 1, so it divides the span by 21 exactly. The arithmetic shift by 3
        // then divides by 8. Example: 336 bytes give 16, then 2.
        if (_l_001d1a4c)
        {
        // 001d1a70: addu $s7, $v1, $zero
        ctx->SetU64(23, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(3) + ctx->GetU64(0))), 32), 32));
        }
        // 001d1a78: beq $s7, $zero, 0x1d1ac4
        bool _l_001d1a58 = ctx->GetU64(23) == ctx->GetU64(0);
        // 001d1a7c: addiu $a0, $zero, 0xa8
        ctx->SetS32(4, ((0 + 168)));
        // s7 records of 168 bytes are requested. If s7 is zero, the new begin is zero and nothing
        // is requested.
        if (!_l_001d1a58)
        {
        // 001d1a80: lui $a1, 0x4b
        ctx->SetS32(5, 4915200);
        // 001d1a84: mult $s7, $a0
        long _m_001d1a84 = (long)ctx->GetS32(23) * (long)ctx->GetS32(4);
        ctx->LO = unchecked((ulong)(int)_m_001d1a84);
        ctx->HI = (ulong)(int)(_m_001d1a84 >> 32);
        // 001d1a90: lui $t0, 0x4b
        ctx->SetS32(8, 4915200);
        // 001d1a8c: addiu $a1, $a1, 0x4a90
        ctx->SetS32(5, ((ctx->GetS32(5) + 19088)));
        // 001d1a94: addiu $t0, $t0, 0x4a98
        ctx->SetS32(8, ((ctx->GetS32(8) + 19096)));
        // 001d1a98: addu $a2, $zero, $zero
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 001d1a9c: addu $a3, $zero, $zero
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 001d1aa0: mflo $a0
        ctx->SetU64(4, ctx->LO);
        // 001d1aa4: jal 0x3c0748
        ctx->SetU64(31, 0x001d1a44u);
        // 001d1aa8: addiu $t1, $zero, 0xd1
        ctx->SetS32(9, ((0 + 209)));
        // a0 carries the byte size s7*168, and the returned v0 becomes the new buffer s6. The
        // remaining argument registers are passed as set above.
        sub_003C0748(ctx, ram);
        // 001d1ab0: addu $s6, $v0, $zero
        ctx->SetU64(22, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(2) + ctx->GetU64(0))), 32), 32));
        }
        else
        {
        // 001d1ab4: addu $s6, $zero, $zero
        ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // 001d1ab8: lw $s1, 0($s5)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        // 001d1abc: addu $s3, $s2, $zero
        ctx->SetU64(19, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(18) + ctx->GetU64(0))), 32), 32));
        // 001d1b04: beq $s1, $s2, 0x1d1b14
        bool _l_001d1ae8 = ctx->GetU64(17) == ctx->GetU64(18);
        // 001d1b08: addu $s0, $s6, $zero
        ctx->SetU64(16, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(22) + ctx->GetU64(0))), 32), 32));
        // With pos equal to begin there is nothing before the insert point to copy. The check
        // guards the do-while, which always runs at least once.
        if (!_l_001d1ae8)
        {
        bool _l_001d1b04;
        do {
        // 001d1b10: addu $a0, $s0, $zero
        ctx->SetU64(4, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(16) + ctx->GetU64(0))), 32), 32));
        // 001d1b14: jal 0x1d9a70
        ctx->SetU64(31, 0x001d1a6cu);
        // 001d1b18: addu $a1, $s1, $zero
        ctx->SetU64(5, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(17) + ctx->GetU64(0))), 32), 32));
        sub_001D9A70(ctx, ram);
        // 001d1b1c: addiu $s1, $s1, 0xa8
        ctx->SetS32(17, ((ctx->GetS32(17) + 168)));
        // 001d1b20: addiu $s0, $s0, 0xa8
        ctx->SetS32(16, ((ctx->GetS32(16) + 168)));
        // 001d1b24: bne $s1, $s3, 0x1d1b14
        _l_001d1b04 = ctx->GetU64(17) == ctx->GetU64(19);
        } while (!_l_001d1b04);
        }
        // 001d1b28: addu $a0, $s0, $zero
        ctx->SetU64(4, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(16) + ctx->GetU64(0))), 32), 32));
        // 001d1b2c: addu $a1, $s4, $zero
        ctx->SetU64(5, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(20) + ctx->GetU64(0))), 32), 32));
        // 001d1b30: jal 0x1d9a70
        ctx->SetU64(31, 0x001d1a88u);
        // 001d1b34: addu $s1, $s2, $zero
        ctx->SetU64(17, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(18) + ctx->GetU64(0))), 32), 32));
        // The new record is constructed from a2 while the old buffer is still intact, so a value
        // pointer into the old array still reads valid data. s1 starts the copy of the records
        // from pos onward.
        sub_001D9A70(ctx, ram);
        // 001d1b38: lw $s2, 4($s5)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        // 001d1b3c: addiu $s0, $s0, 0xa8
        ctx->SetS32(16, ((ctx->GetS32(16) + 168)));
        // 001d1b4c: beq $s1, $s2, 0x1d1b5c
        bool _l_001d1b2c = ctx->GetU64(17) == ctx->GetU64(18);
        // Inserting at end leaves no trailing records to copy, so this loop is skipped.
        if (!_l_001d1b2c)
        {
        bool _l_001d1b64;
        do {
        // 001d1b50: addu $a0, $s0, $zero
        ctx->SetU64(4, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(16) + ctx->GetU64(0))), 32), 32));
        // 001d1b54: jal 0x1d9a70
        ctx->SetU64(31, 0x001d1aa4u);
        // 001d1b58: addu $a1, $s1, $zero
        ctx->SetU64(5, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(17) + ctx->GetU64(0))), 32), 32));
        sub_001D9A70(ctx, ram);
        // 001d1b5c: addiu $s1, $s1, 0xa8
        ctx->SetS32(17, ((ctx->GetS32(17) + 168)));
        // 001d1b60: addiu $s0, $s0, 0xa8
        ctx->SetS32(16, ((ctx->GetS32(16) + 168)));
        // 001d1b64: bne $s1, $s2, 0x1d1b54
        _l_001d1b64 = ctx->GetU64(17) == ctx->GetU64(18);
        } while (!_l_001d1b64);
        }
        // 001d1b68: lw $a0, 0($s5)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        // 001d1b6c: lw $s2, 4($s5)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        // 001d1b70: sltu $v0, $a0, $s2
        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(18) ? 1UL : 0UL));
        // 001d1b74: beq $v0, $zero, 0x1d1b88
        bool _l_001d1b5c = ctx->GetU64(2) == ctx->GetU64(0);
        // 001d1b78: lui $v0, 0x4c
        ctx->SetS32(2, 4980736);
        // Runs only when the old array held at least one record (begin < end). Each old record is
        // visited once, and s3 is written to its +16 word.
        if (!_l_001d1b5c)
        {
        // 001d1b7c: addiu $s3, $v0, -0x7fe0
        ctx->SetS32(19, ((ctx->GetS32(2) + -32736)));
        // 001d1b80: lw $v1, 0($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        while (true)
        {
        // 001d1b84: addiu $s1, $a0, 0xa8
        ctx->SetS32(17, ((ctx->GetS32(4) + 168)));
        // 001d1b88: lw $a1, 4($a0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        // 001d1b8c: sltu $v0, $v1, $a1
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL));
        // 001d1b90: beq $v0, $zero, 0x1d1ba8
        bool _l_001d1b70 = ctx->GetU64(2) == ctx->GetU64(0);
        // 001d1b94: sw $s3, 0x10($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(19));
        if (!_l_001d1b70)
        {
        // 001d1b98: addiu $v1, $v1, 0x10
        ctx->SetS32(3, ((ctx->GetS32(3) + 16)));
        while (true)
        {
        // 001d1b9c: sltu $v0, $v1, $a1
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        // addiu $v1, $v1, 0x10
        ctx->SetS32(3, ((ctx->GetS32(3) + 16)));
        }
        }
        // 001d1ba8: lw $a0, 0($a0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // 001d1bac: beq $a0, $zero, 0x1d1b90
        bool _l_001d1b8c = ctx->GetU64(4) == ctx->GetU64(0);
        // An old record's word at +0 is passed to sub_003C0540 only when it is non-zero. Either
        // way the walk continues at the next record, s1.
        if (_l_001d1b8c)
        {
        // 001d1bb4: addu $a0, $s1, $zero
        ctx->SetU64(4, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(17) + ctx->GetU64(0))), 32), 32));
        }
        else
        {
        // 001d1bb8: jal 0x3c0540
        ctx->SetU64(31, 0x001d1b14u);
        sub_003C0540(ctx, ram);
        // 001d1bbc: addu $a0, $s1, $zero
        ctx->SetU64(4, ulong.RotateLeft(ulong.RotateLeft(unchecked((ctx->GetU64(17) + ctx->GetU64(0))), 32), 32));
        }
        // 001d1bc0: sltu $v0, $a0, $s2
        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(18) ? 1UL : 0UL));
        // 001d1bc4: bne $v0, $zero, 0x1d1b84
        bool _l_001d1ba4 = ctx->GetU64(2) == ctx->GetU64(0);
        // Stops once the next record address reaches the old end re-read into s2.
        if (_l_001d1ba4) break;
        // 001d1bc8: lw $v1, 0($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        // 001d1bcc: lw $a0, 0($s5)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        }
        // 001d1bd4: beq $a0, $zero, 0x1d1be8
        bool _l_001d1bb4 = ctx->GetU64(4) == ctx->GetU64(0);
        // 001d1bd0: addiu $v0, $zero, 0xa8
        ctx->SetS32(2, ((0 + 168)));
        // The old block is handed to sub_003C0540 only if begin was non-zero. A header that never
        // had storage skips the call.
        if (!_l_001d1bb4)
        {
        // 001d1bd8: jal 0x3c0540
        ctx->SetU64(31, 0x001d1b38u);
        sub_003C0540(ctx, ram);
        // 001d1bdc: addiu $v0, $zero, 0xa8
        ctx->SetS32(2, ((0 + 168)));
        }
        // 001d1be8: sw $s0, 4($s5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetU32(16));
        // 001d1bf8: mult $s7, $v0
        long _m_001d1bf8 = (long)ctx->GetS32(23) * (long)ctx->GetS32(2);
        // The header is rewritten with end = s0, the slot after the last copied record: the new
        // begin plus (count+1)*168. Capacity end = begin + s7*168; for example, begin 0x200000
        // with s7 = 6 gives 0x2003F0.
        ctx->LO = unchecked((ulong)(int)_m_001d1bf8);
        ctx->HI = (ulong)(int)(_m_001d1bf8 >> 32);
        // 001d1bfc: mflo $v1
        ctx->SetS32(3, (int)ctx->LO);
        // 001d1c04: sw $s6, 0($s5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(22));
        // 001d1c08: addu $v0, $v1, $s6
        ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(22)));
        // 001d1c0c: sw $v0, 8($s5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8, ctx->GetU32(2));
        }

        // 001d1c10: lq $s0, 0x90($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // 001d1c14: lq $s1, 0x80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // 001d1c18: lq $s2, 0x70($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // 001d1c1c: lq $s3, 0x60($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // 001d1c20: lq $s4, 0x50($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // 001d1c24: lq $s5, 0x40($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 001d1c28: lq $s6, 0x30($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 001d1c2c: lq $s7, 0x20($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 001d1c30: ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // 001d1c34: jr $ra
        // 001d1c38: addiu $sp, $sp, 0xa0
        ctx->SetS32(29, ((ctx->GetS32(29) + 160)));
        // sp is back to its value on entry and ra has been restored from the frame, so the
        // dispatcher resumes the caller at that address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
