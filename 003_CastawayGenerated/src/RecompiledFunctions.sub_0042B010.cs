using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function: sub_0042B010
    /// Entry: 0x0042B010
    /// </summary>
    public static unsafe void sub_0042B010(CpuContext* ctx, byte* ram)
    {
        // Check if we need to redirect to a recompiled/hook version
        if (RuntimeDispatcher.CheckEntry(0x0042B010u, ctx, ram))
            return;

        // 0x0042B010: addiu $29, $29, -0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 0x0042B014: lui $2, 0xFFFF
        (*ctx).SetS32(2, -65536);
        // 0x0042B018: sq $16, 0x20($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        // 0x0042B01C: ori $2, $2, 0xFFE7
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 65511ul);
        // 0x0042B020: sq $17, 0x10($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        // 0x0042B024: addu $16, $5, $0
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x0042B028: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x0042B02C: addu $17, $4, $0
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x0042B030: lw $3, 0x30($17)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
        // 0x0042B034: lw $4, 0x74($16)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 116u));
        // 0x0042B038: lwc1 $f0, 0x14($3)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
        // 0x0042B03C: and $4, $4, $2
        (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(2));
        // 0x0042B040: lhu $5, 0x100($16)
        (*ctx).SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 256u));
        // 0x0042B044: swc1 $f0, 0x214($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 532u, (*ctx).GetFpuBits(0));
        // 0x0042B048: lw $2, 0x30($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
        // 0x0042B04C: lhu $3, 0xC($2)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 12u));
        // 0x0042B050: sw $4, 0x74($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 116u, (*ctx).GetU32(4));
        // 0x0042B054: sw $3, 0x1E4($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 484u, (*ctx).GetU32(3));
        // 0x0042B058: lw $2, 0x6C($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
        // 0x0042B05C: lbu $3, 0x5($2)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 5u));
        // 0x0042B060: or $4, $4, $3
        (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(3));
        // 0x0042B064: sw $4, 0x74($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 116u, (*ctx).GetU32(4));
        // 0x0042B068: lw $2, 0x6C($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
        // 0x0042B06C: lbu $3, 0x0($2)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 0u));
        // 0x0042B070: sw $3, 0xC0($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 192u, (*ctx).GetU32(3));
        // 0x0042B074: lw $2, 0x30($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
        // 0x0042B078: lbu $3, 0x18($2)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 24u));
        // 0x0042B07C: sw $3, 0xC4($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 196u, (*ctx).GetU32(3));
        // 0x0042B080: lw $2, 0x30($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
        // 0x0042B084: lbu $3, 0x18($2)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 24u));
        // 0x0042B088: bne $5, $0, 0x0042B0A0
        bool bc0 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
        // 0x0042B08C: sb $3, 0x226($16)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 550u, (byte)(*ctx).GetU32(3));
        // The branch condition is captured before the delay-slot store at 0x226 runs, matching
        // MIPS order. Word 0x104 is written when entry halfword 0x100 is nonzero, or when entry
        // word 0xC equals exactly 1.
        bool skip0 = false;
        if (!bc0)
        {
            // 0x0042B090: lw $3, 0xC($16)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
            // 0x0042B094: addiu $2, $0, 0x1
            (*ctx).SetS32(2, 1);
            // 0x0042B098: bne $3, $2, 0x0042B0B0
            if (!((*ctx).GetU64(3) == (*ctx).GetU64(2)))
            {
                // 0x0042B09C: lw $3, 0x6C($17)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
                // The delay-slot load leaves $3 pointing at the source's 0x6C record. The halfword
                // read at $3+2 after this block depends on that on every path.
                skip0 = true;
            }
        }
        // When word 0xC equals 1 the delay-slot load is not translated. The block reloads $3
        // itself at 0x42B0AC, so $3 ends up the same.
        if (!skip0)
        {
            // 0x0042B0A0: lw $2, 0x6C($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
            // 0x0042B0A4: lbu $3, 0x7($2)
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 7u));
            // 0x0042B0A8: sw $3, 0x104($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 260u, (*ctx).GetU32(3));
            // 0x0042B0AC: lw $3, 0x6C($17)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
        }
        // 0x0042B0B0: lhu $2, 0x204($16)
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 516u));
        // 0x0042B0B4: lhu $4, 0x2($3)
        (*ctx).SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 2u));
        // 0x0042B0B8: lw $5, 0x1E4($16)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 484u));
        // 0x0042B0BC: or $2, $4, $2
        (*ctx).SetU64(2, (*ctx).GetU64(4) | (*ctx).GetU64(2));
        // 0x0042B0C0: sh $4, 0x224($16)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 548u, (ushort)(*ctx).GetU32(4));
        // 0x0042B0C4: sh $2, 0xD0($16)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 208u, (ushort)(*ctx).GetU32(2));
        // 0x0042B0C8: andi $5, $5, 0x40
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 64ul);
        // 0x0042B0CC: lw $2, 0x6C($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
        // 0x0042B0D0: lbu $3, 0x4($2)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 4u));
        // 0x0042B0D4: bne $5, $0, 0x0042B0F0
        bool bc1 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
        // 0x0042B0D8: sh $3, 0xD2($16)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 210u, (ushort)(*ctx).GetU32(3));
        // Bit 34 at 0x70 ends up set when word 0x1E4 (just copied from the source record's
        // halfword 0xC) has 0x40. It is also set when byte 0xE of the record at source+0x30 has
        // 0x4. Otherwise it is cleared.
        bool clear1 = false;
        if (!bc1)
        {
            // 0x0042B0DC: lw $3, 0x30($17)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
            // 0x0042B0E0: lbu $2, 0xE($3)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 14u));
            // 0x0042B0E4: andi $2, $2, 0x4
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 4ul);
            // 0x0042B0E8: beql $2, $0, 0x0042B104
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                // 0x0042B0EC: ld $2, 0x70($16)
                (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 112u));
                // Branch-likely: the delay-slot load of 0x70 runs only on this taken path. The
                // other path reloads it at 0x42B0F0, so $2 holds word 0x70 on both paths.
                clear1 = true;
            }
        }
        // Bit 34 of the 64-bit word at 0x70 is set here (0x8000 << 19 = 0x4_0000_0000) or cleared
        // in the else branch. The else mask builds as 0xFFFFFFFF_BFFF0000, then | 0xFFFF, then <<
        // 4 and | 0xF, giving 0xFFFFFFFB_FFFFFFFF. That only leaves the upper word intact if
        // SetS32 sign-extends the negative constant, as MIPS lui does.
        if (!clear1)
        {
            // 0x0042B0F0: ld $2, 0x70($16)
            (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 112u));
            // 0x0042B0F4: ori $3, $0, 0x8000
            (*ctx).SetU64(3, (*ctx).GetU64(0) | 32768ul);
            // 0x0042B0F8: dsll $3, $3, 19
            (*ctx).SetU64(3, (*ctx).GetU64(3) << 19);
            // 0x0042B100: or $2, $2, $3
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
        }
        else
        {
            // 0x0042B104: lui $3, 0xBFFF
            (*ctx).SetS32(3, -1073807360);
            // 0x0042B108: ori $3, $3, 0xFFFF
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535ul);
            // 0x0042B10C: dsll $3, $3, 4
            (*ctx).SetU64(3, (*ctx).GetU64(3) << 4);
            // 0x0042B110: ori $3, $3, 0xF
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 15ul);
            // 0x0042B114: and $2, $2, $3
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
        }
        // 0x0042B118: sd $2, 0x70($16)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 112u, (*ctx).GetU64(2));
        // 0x0042B11C: lw $6, 0x60($16)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
        // 0x0042B120: addu $5, $0, $0
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 0x0042B124: lw $2, 0x30($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
        // 0x0042B128: lh $4, 0x1C8($6)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 456u));
        // 0x0042B12C: lwc1 $f12, 0x14($2)
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
        // 0x0042B130: lw $3, 0x1CC($6)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 460u));
        // 0x0042B134: jalr $3
        (*ctx).SetU64(31, 0x0042B13Cul);
        // 0x0042B138: addu $4, $16, $4
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        // The handler table is reached through entry word 0x60. The signed halfword at +0x1C8
        // offsets the entry pointer passed in a0, and the word at +0x1CC is the target. a1 = 0
        // selects the first entry, and f12 is the float from source+0x30 +0x14, the same value
        // stored at 0x214. $31 and a0 are set first because MIPS runs the delay slot before the
        // jump.
        RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
        // 0x0042B13C: lw $2, 0x200($16)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 512u));
        // 0x0042B140: addu $5, $0, $0
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 0x0042B144: addu $4, $17, $0
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 0x0042B148: ori $2, $2, 0x1
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 1ul);
        // 0x0042B14C: jal 0x00409AA8
        (*ctx).SetU64(31, 0x0042B154ul);
        // 0x0042B150: sw $2, 0x200($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 512u, (*ctx).GetU32(2));
        // Bit 0 of entry word 0x200 is stored in the delay slot, so it is already set when
        // sub_00409AA8 runs with a0 = source and a1 = 0.
        sub_00409AA8(ctx, ram);
        // 0x0042B154: addu $5, $2, $0
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // 0x0042B158: beq $5, $0, 0x0042B174
        bool bc2 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // 0x0042B15C: addu $6, $0, $0
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The second handler (+0x128 offset, +0x12C target) runs only when sub_00409AA8 returned
        // nonzero. That result is passed as a1, with a2 = 0 already set in the delay slot.
        if (!bc2)
        {
            // 0x0042B160: lw $2, 0x60($16)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
            // 0x0042B164: lh $4, 0x128($2)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 296u));
            // 0x0042B168: lw $3, 0x12C($2)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 300u));
            // 0x0042B16C: jalr $3
            (*ctx).SetU64(31, 0x0042B174ul);
            // 0x0042B170: addu $4, $16, $4
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
        }
        // 0x0042B174: lw $2, 0x4($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        // 0x0042B178: lui $3, 0x800
        (*ctx).SetS32(3, 134217728);
        // 0x0042B17C: and $2, $2, $3
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
        // 0x0042B180: beq $2, $0, 0x0042B1A0
        bool bc3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // 0x0042B184: addu $4, $17, $0
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // Source word 4 is tested against 0x08000000. When that bit is set, sub_0042B9F8(source,
        // entry, 0, 0) replaces the write of word 0x1EC.
        bool skip3 = false;
        if (!bc3)
        {
            // 0x0042B188: addu $5, $16, $0
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // 0x0042B18C: addu $6, $0, $0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0x0042B190: jal 0x0042B9F8
            (*ctx).SetU64(31, 0x0042B198ul);
            // 0x0042B194: addu $7, $0, $0
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // On return, $2 gets source halfword 0x50 exactly as the other path does, so the 0x20
            // test below sees the same value either way.
            sub_0042B9F8(ctx, ram);
            // 0x0042B19C: lhu $2, 0x50($17)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17) + 80u));
            skip3 = true;
        }
        // Word 0x1EC takes source 0x6C record byte 6 only when source word 4 bit 0x08000000 is
        // clear.
        if (!skip3)
        {
            // 0x0042B1A0: lw $2, 0x6C($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
            // 0x0042B1A4: lbu $3, 0x6($2)
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 6u));
            // 0x0042B1A8: sw $3, 0x1EC($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 492u, (*ctx).GetU32(3));
            // 0x0042B1AC: lhu $2, 0x50($17)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17) + 80u));
        }
        // 0x0042B1B0: andi $2, $2, 0x20
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 32ul);
        // 0x0042B1B4: beq $2, $0, 0x0042B34C
        bool bc4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // 0x0042B1B8: addiu $5, $16, 0xA0
        (*ctx).SetS32(5, (*ctx).GetS32(16) + 160);
        // Set once $16 has been restored from the stack. From then on $16 is no longer the entry
        // pointer, so no entry field may be written through it.
        bool restored16 = false;
        // The second entry is filled only when source halfword 0x50 has bit 0x20. Most of its
        // fields sit 0xA0 past the first entry's: 0x74→0x114, 0xC0→0x160, 0x104→0x1A4, 0xD0→0x170,
        // 0x70→0x110. Bytes 0x226 and 0x224 use a 0xC shift instead (0x232, 0x230), and
        // 0x1E4/0x214 become 0x1E8/0x218. Word 0x114 gets the same 0x…FFE7 mask, clearing bits 3
        // and 4 before the byte at 0xD is ORed in. For example, 0x1F becomes 0x07, and with byte
        // 0x08 the result is 0x0F.
        if (!bc4)
        {
            // 0x0042B1BC: lw $2, 0x30($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
            // 0x0042B1C0: lui $4, 0xFFFF
            (*ctx).SetS32(4, -65536);
            // 0x0042B1C4: addiu $6, $16, 0xC
            (*ctx).SetS32(6, (*ctx).GetS32(16) + 12);
            // 0x0042B1C8: lwc1 $f0, 0x4C($2)
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 76u));
            // 0x0042B1CC: ori $4, $4, 0xFFE7
            (*ctx).SetU64(4, (*ctx).GetU64(4) | 65511ul);
            // 0x0042B1D0: addu $7, $5, $0
            (*ctx).SetU64(7, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // 0x0042B1D4: swc1 $f0, 0x218($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 536u, (*ctx).GetFpuBits(0));
            // 0x0042B1D8: lw $2, 0x30($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
            // 0x0042B1DC: lhu $3, 0x44($2)
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 68u));
            // 0x0042B1E0: sw $3, 0x1E8($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 488u, (*ctx).GetU32(3));
            // 0x0042B1E4: lw $2, 0x74($5)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 116u));
            // 0x0042B1E8: and $2, $2, $4
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
            // 0x0042B1EC: sw $2, 0x74($5)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 116u, (*ctx).GetU32(2));
            // 0x0042B1F0: lw $3, 0x6C($17)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
            // 0x0042B1F4: lbu $4, 0xD($3)
            (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 13u));
            // 0x0042B1F8: or $2, $2, $4
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(4));
            // 0x0042B1FC: sw $2, 0x74($5)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 116u, (*ctx).GetU32(2));
            // 0x0042B200: lw $3, 0x6C($17)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
            // 0x0042B204: lbu $2, 0x8($3)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 8u));
            // 0x0042B208: sw $2, 0xC0($5)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 192u, (*ctx).GetU32(2));
            // 0x0042B20C: lw $3, 0x30($17)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
            // 0x0042B210: lbu $2, 0x50($3)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 80u));
            // 0x0042B214: sw $2, 0xC4($5)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 196u, (*ctx).GetU32(2));
            // 0x0042B218: lw $3, 0x30($17)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
            // 0x0042B21C: lbu $2, 0x50($3)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 80u));
            // 0x0042B220: sb $2, 0x226($6)
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(6) + 550u, (byte)(*ctx).GetU32(2));
            // 0x0042B224: lhu $3, 0x100($5)
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 256u));
            // 0x0042B228: bne $3, $0, 0x0042B240
            bool bc5 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            // 0x0042B22C: addu $8, $6, $0
            (*ctx).SetU64(8, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            // This follows the first block but uses halfword 0x100 of the second entry (0x1A0).
            // The fallback test still reads word 0xC of the first entry ($16+12) against 1.
            bool skip5 = false;
            if (!bc5)
            {
                // 0x0042B230: lw $3, 0xC($16)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                // 0x0042B234: addiu $2, $0, 0x1
                (*ctx).SetS32(2, 1);
                // 0x0042B238: bne $3, $2, 0x0042B250
                if (!((*ctx).GetU64(3) == (*ctx).GetU64(2)))
                {
                    // 0x0042B23C: lw $3, 0x6C($17)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
                    // The delay-slot load leaves $3 at the source's 0x6C record for the halfword
                    // read at +0xA below.
                    skip5 = true;
                }
            }
            // Writes 0x1A4 from source 0x6C record byte 0xF, then reloads $3 so both paths leave
            // it at the same record.
            if (!skip5)
            {
                // 0x0042B240: lw $2, 0x6C($17)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
                // 0x0042B244: lbu $3, 0xF($2)
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 15u));
                // 0x0042B248: sw $3, 0x104($7)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 260u, (*ctx).GetU32(3));
                // 0x0042B24C: lw $3, 0x6C($17)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
            }
            // 0x0042B250: lhu $2, 0xA($3)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 10u));
            // 0x0042B254: sh $2, 0x224($8)
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(8) + 548u, (ushort)(*ctx).GetU32(2));
            // 0x0042B258: lhu $3, 0x204($16)
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 516u));
            // 0x0042B25C: or $2, $2, $3
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            // 0x0042B260: sh $2, 0xD0($7)
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(7) + 208u, (ushort)(*ctx).GetU32(2));
            // 0x0042B264: lw $3, 0x6C($17)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
            // 0x0042B268: lbu $4, 0xC($3)
            (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 12u));
            // 0x0042B26C: sh $4, 0xD2($7)
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(7) + 210u, (ushort)(*ctx).GetU32(4));
            // 0x0042B270: lw $2, 0x1E8($16)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 488u));
            // 0x0042B274: andi $2, $2, 0x40
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 64ul);
            // Bit 34 of 0x110 is set when word 0x1E8 has 0x40, or when byte 0x46 of the
            // source+0x30 record has 0x4. Otherwise it is cleared with the same
            // 0xFFFFFFFB_FFFFFFFF mask.
            bool clear6 = false;
            // 0x0042B278: bnel $2, $0, 0x0042B294
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                // 0x0042B27C: ld $2, 0x110($16)
                (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 272u));
            }
            else
            {
                // 0x0042B280: lw $3, 0x30($17)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
                // 0x0042B284: lbu $2, 0x46($3)
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 70u));
                // 0x0042B288: andi $2, $2, 0x4
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 4ul);
                // 0x0042B28C: beq $2, $0, 0x0042B2A4
                clear6 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // 0x0042B290: ld $2, 0x110($16)
                (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 272u));
            }
            // Word 0x110 was loaded on both arms, by the likely-branch delay slot or by the load
            // at 0x42B290, so $2 is valid here.
            if (!clear6)
            {
                // 0x0042B294: ori $3, $0, 0x8000
                (*ctx).SetU64(3, (*ctx).GetU64(0) | 32768ul);
                // 0x0042B298: dsll $3, $3, 19
                (*ctx).SetU64(3, (*ctx).GetU64(3) << 19);
                // 0x0042B2A0: or $2, $2, $3
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            }
            else
            {
                // 0x0042B2A4: lui $3, 0xBFFF
                (*ctx).SetS32(3, -1073807360);
                // 0x0042B2A8: ori $3, $3, 0xFFFF
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535ul);
                // 0x0042B2AC: dsll $3, $3, 4
                (*ctx).SetU64(3, (*ctx).GetU64(3) << 4);
                // 0x0042B2B0: ori $3, $3, 0xF
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 15ul);
                // 0x0042B2B4: and $2, $2, $3
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
            }
            // 0x0042B2B8: sd $2, 0x110($16)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 272u, (*ctx).GetU64(2));
            // 0x0042B2BC: lw $6, 0x60($16)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
            // 0x0042B2C0: addiu $5, $0, 0x1
            (*ctx).SetS32(5, 1);
            // 0x0042B2C4: lw $2, 0x30($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
            // 0x0042B2C8: lh $4, 0x1C8($6)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 456u));
            // 0x0042B2CC: lwc1 $f12, 0x4C($2)
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 76u));
            // 0x0042B2D0: lw $3, 0x1CC($6)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 460u));
            // 0x0042B2D4: jalr $3
            (*ctx).SetU64(31, 0x0042B2DCul);
            // 0x0042B2D8: addu $4, $16, $4
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // Same handler slot as the first call, but a1 = 1 and f12 comes from +0x4C of the
            // source+0x30 record, the value stored at 0x218.
            RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
            // 0x0042B2DC: lw $2, 0x200($16)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 512u));
            // 0x0042B2E0: addiu $5, $0, 0x1
            (*ctx).SetS32(5, 1);
            // 0x0042B2E4: addu $4, $17, $0
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // 0x0042B2E8: ori $2, $2, 0x2
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 2ul);
            // 0x0042B2EC: jal 0x00409AA8
            (*ctx).SetU64(31, 0x0042B2F4ul);
            // 0x0042B2F0: sw $2, 0x200($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 512u, (*ctx).GetU32(2));
            // Bit 1 of word 0x200 is set before the call, so after both blocks the word has 0x3.
            // sub_00409AA8 gets a0 = source and a1 = 1.
            sub_00409AA8(ctx, ram);
            // 0x0042B2F4: addu $5, $2, $0
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x0042B2F8: beq $5, $0, 0x0042B314
            bool bc7 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            // 0x0042B2FC: addiu $6, $0, 0x1
            (*ctx).SetS32(6, 1);
            // The second handler runs only on a nonzero result, with a2 = 1 to match the second
            // entry.
            if (!bc7)
            {
                // 0x0042B300: lw $2, 0x60($16)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
                // 0x0042B304: lh $4, 0x128($2)
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 296u));
                // 0x0042B308: lw $3, 0x12C($2)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 300u));
                // 0x0042B30C: jalr $3
                (*ctx).SetU64(31, 0x0042B314ul);
                // 0x0042B310: addu $4, $16, $4
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
            }
            // 0x0042B314: lw $2, 0x4($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            // 0x0042B318: lui $3, 0x800
            (*ctx).SetS32(3, 134217728);
            // 0x0042B31C: and $2, $2, $3
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
            // 0x0042B320: beq $2, $0, 0x0042B340
            bool bc8 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x0042B324: addu $4, $17, $0
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // sub_0042B9F8 gets (source, entry, 1, 1) here, against (…, 0, 0) for the first entry.
            if (!bc8)
            {
                // 0x0042B328: addu $5, $16, $0
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // 0x0042B32C: addiu $6, $0, 0x1
                (*ctx).SetS32(6, 1);
                // 0x0042B330: jal 0x0042B9F8
                (*ctx).SetU64(31, 0x0042B338ul);
                // 0x0042B334: addiu $7, $0, 0x1
                (*ctx).SetS32(7, 1);
                sub_0042B9F8(ctx, ram);
                // 0x0042B33C: lq $16, 0x20($29)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
                // The delay-slot load on the early-exit path restored $16, so the 0x1F0 write and
                // the shared restore below must both be skipped.
                restored16 = true;
            }
            // Word 0x1F0 takes source 0x6C record byte 0xE only when source word 4 bit 0x08000000
            // is clear.
            if (!restored16)
            {
                // 0x0042B340: lw $2, 0x6C($17)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 108u));
                // 0x0042B344: lbu $3, 0xE($2)
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 14u));
                // 0x0042B348: sw $3, 0x1F0($16)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 496u, (*ctx).GetU32(3));
            }
        }
        // Every path restores $16 exactly once. It is saved at sp+0x20 along with $17 and $31
        // because the calls above may change it.
        if (!restored16)
        {
            // 0x0042B34C: lq $16, 0x20($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        // 0x0042B350: lq $17, 0x10($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0042B354: ld $31, 0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0042B35C: addiu $29, $29, 0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // 0x0042B358: jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
