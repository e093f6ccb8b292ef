using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a 0x1C-byte record at sp and copies it to the pointer in a0. Layout: 0x00 size 0x1C,
    /// 0x04 index, 0x08 flag byte, 0x09 status, 0x0A-0x0B packed bits, and 0x0C/0x10/0x14/0x18
    /// taken from entry+0x20/+0x00/+0x28/+0x2C. The a0 pointer is returned in v0.
    /// </summary>
    public static void sub_0042F8C8(CpuContext* ctx, byte* ram)
    {
        // A handled entry returns before the frame is set up, leaving sp and the saved registers
        // untouched.
        if (RuntimeDispatcher.CheckEntry(0x0042F8C8u, ctx, ram)) return;
        // 0042F8C8 addiu $sp, $sp, 0xffffff40
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -0xc0));
        // 0042F8C8 sq $s0, 0xb0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0xB0u, ctx->GetVec(16));
        // 0042F8CC sq $s1, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0xA0u, ctx->GetVec(17));
        // 0042F8D0 addu $s0, $a2, $zero
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(6) + ctx->GetU64(0)));
        // 0042F8D4 sq $s2, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x90u, ctx->GetVec(18));
        // 0042F8D8 addu $s1, $a1, $zero
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
        // 0042F8DC sq $s3, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x80u, ctx->GetVec(19));
        // 0042F8E0 addu $s2, $a0, $zero
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(4) + ctx->GetU64(0)));
        // 0042F8E4 sd $ra, 0x70($sp)
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x70u, ctx->GetU64(31));
        // 0042F8E8 addu $s3, $a3, $zero
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(7) + ctx->GetU64(0)));
        // 0042F8EC addu $a0, $sp, $zero
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + ctx->GetU64(0)));
        // 0042F8F0 addu $a1, $zero, $zero
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0)));
        // 0042F8F4 jal memset + 0x0047C480 (+0)
        ctx->SetU64(31, (ulong)(0x0042F900));
        // a2 = 0x1C is the record length, so memset clears sp+0 through 0x1B. Fields not written
        // afterwards read as zero.
        ctx->SetS32(6, (int)(0x1cu));
        sub_0047C480(ctx, ram);
        // 0042F8F8 addiu $v1, $zero, 0x001c
        ctx->SetS32(3, (int)(int)(0x1c)); // Delay slot
        // 0042F8FC addiu $v0, $zero, 0x0001
        ctx->SetS32(2, (int)(int)(0x1)); // Delay slot
        // 0042F900 sw $v1, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)ctx->GetU32(3));
        // 0042F900 sb $v0, 0x8($sp)
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29) + 0x8u, (byte)ctx->GetU32(2));
        // 0042F900 sw $s0, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0x4u, (uint)ctx->GetU32(16));
        bool scaleIndex = false;
        // The index in a2 is used only when it is non-zero and below the count at table+0x1C
        // (unsigned). Zero or out of range leaves s0 at 0 and takes the no-entry path.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // 0042F908 lw $v0, 0x1c($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x1Cu)); // Delay slot
            // 0042F908 sltu $v0, $s0, $v0
            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0)); // Delay slot
            scaleIndex = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0042F910 addiu $v0, $zero, 0x0104
            ctx->SetS32(2, (int)(int)(0x104)); // Delay slot
        }
        if (scaleIndex)
        {
            // 0042F918 lw $v1, 0x18($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x18u));
            // 0042F91C mult $s0, $v0
            {
                // The entry address is the table base (word at table+0x18) plus index*0x104, so
                // index 3 gives base+0x30C. Only LO is used, so a product wider than 32 bits
                // wraps.
                long product = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
            }
            // 0042F924 mflo $v0
            ctx->SetS32(2, (int)ctx->LO);
            // 0042F928 addu $s0, $v1, $v0
            ctx->SetS32(16, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
        }
        else
        {
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0))); // Delay slot
        }
        // 0042F958 addiu $v0, $zero, 0xfffffffc
        ctx->SetS32(2, (int)(int)(-4)); // Delay slot
        // With no entry, status byte 9 gets 0xFC, the low byte of -4. The other record fields keep
        // the values written before the index check.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            // 0042F918 sb $v0, 0x9($sp)
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29) + 0x9u, (byte)ctx->GetU32(2));
        }
        else
        {
            // 0042F960 addiu $a0, $s0, 0x00bc
            ctx->SetS32(4, (int)((int)ctx->GetS32(16) + 188));
            // Both helper calls take a0 = entry+0xBC and depend on the same a3 value kept in s3,
            // so they are made as a pair or not at all. The first one also gets a1 = -1.
            if (!(ctx->GetU64(19) == ctx->GetU64(0)))
            {
                // 0042F964 lui $a1, 0xffff
                ctx->SetS32(5, (int)(int)(-65536)); // Delay slot
                // 0042F964 jal memcmp + 0x003DC988 (+0)
                ctx->SetU64(31, (ulong)(0x0042F960));
                ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 0xffffu)); // Delay slot
                sub_003DC988(ctx, ram);
            }
            // 0042F96C lw $v0, 0x3c($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x3Cu));
            // A zero word at entry+0x3C sets status 0 and skips the field copy, leaving flag byte
            // 1 and the packed fields cleared.
            bool hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0042F978 lbu $v0, 0x8($sp)
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(29) + 0x8u)); // Delay slot
            if (!hasEntry)
            {
                // 0042F980 sb $zero, 0x9($sp)
                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29) + 0x9u, (byte)ctx->GetU32(0)); // Delay slot
            }
            else
            {
                // 0042F984 lui $a1, 0xffc0
                ctx->SetS32(5, (int)(int)(-4194304)); // Delay slot
                // These are the masks for the doubleword at sp+8, low 32 bits shown. a1 is
                // 0xFFC0FFFF and clears bits 16-21. a2 is 0xBFFFFFFF<<1|1 = 0x7FFFFFFF and clears
                // bit 31. a3 is 0x803FFFFF and clears bits 22-30. Each field is cleared with its
                // mask before the new bits are ORed in.
                ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 0xffffu)); // Delay slot
                // 0042F978 lui $a2, 0xbfff
                ctx->SetS32(6, (int)(int)(-1073807360)); // Delay slot
                // 0042F970 ori $a2, $a2, 0xffff
                ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 0xffffu)); // Delay slot
                // 0042F974 sll $a2, $a2, 1
                ctx->SetU64(6, (ulong)(ctx->GetU64(6) << 1)); // Delay slot
                ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 1u)); // Delay slot
                // -2143354880 is 0x803F0000, so with the low 16 bits set it keeps every bit except
                // 22-30.
                ctx->SetS32(7, (int)(int)(-2143354880)); // Delay slot
                // 0042F984 ori $a3, $a3, 0xffff
                ctx->SetU64(7, (ulong)(ctx->GetU64(7) | 0xffffu)); // Delay slot
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 0x10u)); // Delay slot
                ctx->SetS32(8, (int)(int)(-1)); // Delay slot
                // Byte 8 is first written as 0x01|0x10 = 0x11. It is then ORed with 0xEE and
                // rewritten as 0xFF before the doubleword is reloaded, so the 64-bit read sees
                // 0xFF.
                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29) + 0x8u, (byte)ctx->GetU32(2));
                // 0042F994 ori $v0, $v0, 0x00ee
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 0xeeu)); // Delay slot
                // 0042F994 lw $a0, 0x0($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                // 0042F998 sb $v0, 0x8($sp)
                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29) + 0x8u, (byte)ctx->GetU32(2));
                // 0042F998 sw $a0, 0x10($sp)
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, (uint)ctx->GetU32(4));
                // 0042F998 ld $v1, 0x8($sp)
                ctx->SetU64(3, (ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x8u));
                // The low 6 bits of the halfword at entry+0x1E go to bits 16-21 of the doubleword,
                // which is record byte 0x0A.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(16) + 0x1Eu));
                // 0042F99C and $v1, $v1, $a1
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(5))); // Delay slot
                // 0042F9A0 andi $v0, $v0, 0x003f
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x3fu)); // Delay slot
                // 0042F9A4 sll $v0, $v0, 16
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 16)); // Delay slot
                // 0042F9A8 or $v1, $v1, $v0
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(2))); // Delay slot
                // 0042FA04 sd $v1, 0x8($sp)
                Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x8u, (ulong)ctx->GetU64(3));
                // 0042FA08 and $v1, $v1, $a2
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(6))); // Delay slot
                // 0042FA0C lw $v0, 0x1c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x1Cu));
                // Bit 31 of the word at entry+0x1C goes to bit 31 of the doubleword. The steps
                // after it copy bits 22-30 of the same word to the same positions.
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 31));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1ul));
                // 0042FA04 sll $v0, $v0, 31
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 31)); // Delay slot
                // 0042FA04 or $v1, $v1, $v0
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(2))); // Delay slot
                // 0042FA04 sd $v1, 0x8($sp)
                Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x8u, (ulong)ctx->GetU64(3));
                // 0042FA10 and $v1, $v1, $a3
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(7))); // Delay slot
                // 0042FA14 lw $v0, 0x1c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x1Cu));
                // 0042FA14 srl $v0, $v0, 22
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 22));
                // 0042FA14 andi $v0, $v0, 0x01ff
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0x1ffu));
                // 0042FA14 sll $v0, $v0, 22
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 22)); // Delay slot
                // 0042FA18 or $v1, $v1, $v0
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(2))); // Delay slot
                // 0042FA1C sd $v1, 0x8($sp)
                Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x8u, (ulong)ctx->GetU64(3));
                // 0042FA1C lw $v0, 0x20($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x20u));
                // 0042FA20 sw $v0, 0xc($sp)
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0xCu, (uint)ctx->GetU32(2));
                // 0042FA24 lw $v1, 0x28($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x28u));
                // 0042FA24 sw $v1, 0x14($sp)
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0x14u, (uint)ctx->GetU32(3));
                // 0042FA28 lw $v0, 0x2c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x2Cu));
                // 0042FA28 sw $v0, 0x18($sp)
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0x18u, (uint)ctx->GetU32(2));
                // 0042FA2C lw $a0, 0x4($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0x4u));
                // Register 8 holds -1. An entry word at +4 equal to -1 skips the lookup and leaves
                // status byte 9 at 0 from the earlier clear.
                if (!(ctx->GetU64(4) == ctx->GetU64(8)))
                {
                    // 0042FA34 jal ChangeFileExtension + 0x00468558 (+0)
                    ctx->SetU64(31, (ulong)(0x0042FA30));
                    // 0042FA34 addiu $a1, $sp, 0x0020
                    ctx->SetS32(5, (int)((int)ctx->GetS32(29) + 0x20)); // Delay slot
                    // This fills a buffer at sp+0x20, inside the frame after the record and below
                    // the saved ra at 0x70. Byte 0x11 of that buffer selects status 2 when
                    // non-zero, else 1.
                    sub_00468558(ctx, ram);

                    // 0042FA3C lbu $v1, 0x31($sp)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(29) + 0x31u)); // Delay slot
                    bool isSet = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // 0042FA40 addiu $v0, $zero, 0x0002
                    ctx->SetS32(2, (int)(int)(0x2)); // Delay slot
                    if (!isSet)
                    {
                        // 0042FA44 addiu $v0, $zero, 0x0001
                        ctx->SetS32(2, (int)(int)(0x1)); // Delay slot
                    }
                    // 0042FA48 sb $v0, 0x9($sp)
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29) + 0x9u, (byte)ctx->GetU32(2));
                }
            }
            if (!(ctx->GetU64(19) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, (ulong)(0x0042FA54));
                // 0042FA7C addiu $a0, $s0, 0x00bc
                ctx->SetS32(4, (int)((int)ctx->GetS32(16) + 188)); // Delay slot
                // 0042FA80 jal memcmp + 0x003DC9A8 (+0)
                sub_003DC9A8(ctx, ram);
            }
        }
        // This copies the record to the caller's pointer kept in s2. Three doublewords go through
        // left/right pairs, which work at any alignment, then the word at 0x18 follows: 3*8+4 = 28
        // = 0x1C.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 0x7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(29) + 0xFu);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29) + 0x8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(29) + 0x17u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29) + 0x10u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 0x18u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(18) + 0x7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(18));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(18) + 0xFu);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(18) + 0x8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(18) + 0x17u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(18) + 0x10u);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 0x18u, (uint)ctx->GetU32(5));
        // 0042FAF8 addu $v0, $s2, $zero
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(18) + ctx->GetU64(0)));
        // 0042FAF8 lq $s0, 0xb0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0xB0u));
        // 0042FAFC lq $s1, 0xa0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0xA0u));
        // 0042FB00 lq $s2, 0x90($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x90u));
        // 0042FB04 lq $s3, 0x80($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x80u));
        // 0042FB08 ld $ra, 0x70($sp)
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x70u));
        // 0042FB0C jr $ra
        // 0042FB10 addiu $sp, $sp, 0xc0
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 0xc0));
        // v0 holds the output pointer and ra has been reloaded from the frame, so dispatch
        // continues at the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
