using System.Numerics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Runs the routine whose address is in the name. $4 on entry points to a state structure,
        /// which is kept in $16 throughout. It opens an 80-byte stack frame and saves $16-$19 as
        /// full 128-bit quadwords at +0x10..+0x40 and $31 as a doubleword at +0. All five are
        /// reloaded from those slots before the frame is released, so every offset must match
        /// between the saves and the restores. Fields used: +0x620 is the buffer start, +0x624 the
        /// write pointer, +0x628 and +0x62C are set on reset, and +0x5F8/+0x5FC record a block
        /// position and the value 164.
        /// </summary>
        public static unsafe void sub_004212E8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports the entry as handled, nothing below runs: no frame is
            // opened and no register or memory is changed.
            if (RuntimeDispatcher.CheckEntry(0x004212E8, ctx, ram)) return;
            // @004212E8: addiu $29, $29, -0x50
            ctx->SetS32(29, (int)ctx->GetU32(29) + -80);
            // @004212EC: sq $16, 0x40($29)
            Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // @004212F0: sq $17, 0x30($29)
            Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // @004212F4: daddu $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) + (ulong)(long)
                (0));
            // @004212F8: sq $18, 0x20($29)
            Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u, ctx->GetVec(18));
            // @004212FC: sq $19, 0x10($29)
            Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u, ctx->GetVec(19));
            // @00421300: sd $31, 0x0($29)
            Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u, ctx->GetU64(31));
            // @00421304: lw $2, 0x200($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 512u));
            // @00421308: andi $2, $2, 0x20
            ctx->SetU64(2, ctx->GetU64(2) & 32ul);
            // @0042130C: beql $2, $0, 0x42131c
            if (ctx->GetU64(2) == (ulong)(long)
                (0))
            {
                // @00421310: lw $2, 0x200($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                    (uint)(int)ctx->GetU32(16) + 512u));
            }
            else
            {
            // @00421314: jal 0x420158
            {
                // $31 gets 0x42131C, the address after the delay slot. The delay-slot load of
                // +0x200 on the other path is a branch-likely slot, so it runs only when bit 0x20
                // is clear. On this path the reload comes after the call, so the next test sees
                // whatever sub_00420158 left in +0x200. That test checks the whole word, not just
                // bit 0x20.
                ctx->SetU64(31, (uint)(int)4330268ul);
                // @00421318: daddu $5, $0, $0
                ctx->SetU64(5, ctx->GetU64(0) + (ulong)(long)
                    (0));
                // $5 is zeroed before the call because the jal delay slot executes first.
                sub_00420158(ctx, ram);
            }
                // @0042131C: lw $2, 0x200($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                    (uint)(int)ctx->GetU32(16) + 512u));
            }
            // @00421324: beql $2, $0, 0x421338
            if (ctx->GetU64(2) == (ulong)(long)
                (0))
            {
                // @00421328: lw $2, 0x624($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                    (uint)(int)ctx->GetU32(16) + 1572u));
            }
            else
            {
            // @0042132C: jal 0x41fee8
            ctx->SetU64(31, (uint)(int)4330292ul);
            // @00421330: daddu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)
                (0));
            // Called with $4 equal to $16, and only when the word at +0x200 is nonzero. +0x624 is
            // reloaded afterwards on both paths because the call may move it.
            sub_0041FEE8(ctx, ram);
            // @00421334: lw $2, 0x624($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            }
            // @00421338: lw $3, 0x620($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1568u));
            // @0042133C: subu $2, $2, $3
            ctx->SetS32(2, (int)(ctx->GetU32(2)) - (int)(ctx->GetU32(3)));
            // @00421340: addiu $2, $2, 0x550
            ctx->SetS32(2, (int)ctx->GetU32(2) + 1360);
            // @00421344: slti $2, $2, 0x3fd1
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337L ? 1 : 0));
            // @00421348: bne $2, $0, 0x421360
            if (!(ctx->GetU64(2) == (ulong)(long)(0)))
            {
                // @0042134C: lw $3, 0x624($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                    (uint)(int)ctx->GetU32(16) + 1572u));
            }
            else
            {
            // @00421350: jal 0x41d198
            ctx->SetU64(31, (uint)(int)4330328ul);
            // @00421354: daddu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)
                (0));
            // The space check above flushes when (pointer - start) + 1360 >= 16337, which means
            // fewer than 1360 free bytes below the 16336-byte mark. 1360 is the 1344-byte block
            // written next plus the 16-byte quadword after it. Example: with 12288 bytes used,
            // 13648 < 16337, so there is no flush. With 15000 bytes used, 16360 does not pass the
            // check and the buffer is flushed.
            sub_0041D198(ctx, ram);
            // @00421358: lui $2, 0x7000
            ctx->SetS32(2, (int)0x70000000);
            // @0042135C: addiu $3, $0, 0x1
            ctx->SetS32(3, (int)0 + 1);
            // After a flush, the start and the write pointer are both set to 0x70000000, +0x628 to
            // 16368 and +0x62C to 1. $4 holds the 16368 that is stored to +0x628 below.
            ctx->SetS32(4, 16368);
            // @00421368: sw $3, 0x62c($16)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1580u, (uint)ctx->GetU32(3));
            // @0042136C: sw $2, 0x620($16)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1568u, (uint)ctx->GetU32(2));
            // @00421370: sw $4, 0x628($16)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1576u, (uint)ctx->GetU32(4));
            // @00421374: sw $2, 0x624($16)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u, (uint)ctx->GetU32(2));
            // @00421378: lw $3, 0x624($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            }
            // @0042137C: lui $2, 0x1000
            ctx->SetS32(2, (int)0x10000000);
            // @00421380: ori $2, $2, 0x53
            ctx->SetU64(2, ctx->GetU64(2) | 83ul);
            // @00421384: lui $4, 0x6c53
            ctx->SetS32(4, (int)0x6c530000);
            // @00421388: sw $2, 0x0($3)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(3) + 0u, (uint)ctx->GetU32(2));
            // @0042138C: ori $4, $4, 0x8000
            ctx->SetU64(4, ctx->GetU64(4) | 32768ul);
            // @00421390: ori $5, $0, 0x8000
            ctx->SetU64(5, ctx->GetU64(0) | 32768ul);
            // @00421394: dsll $5, $5, 45
            ctx->SetU64(5, ctx->GetU64(5) << 45);
            // @00421398: ori $5, $5, 0x8052
            ctx->SetU64(5, ctx->GetU64(5) | 32850ul);
            // @0042139C: addiu $6, $0, 0xe
            ctx->SetS32(6, (int)0 + 14);
            // @004213A0: lw $2, 0x624($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @004213A4: addiu $7, $0, 0x156
            ctx->SetS32(7, (int)0 + 342);
            // @004213A8: ori $8, $0, 0xfe00
            ctx->SetU64(8, ctx->GetU64(0) | 65024ul);
            // @004213AC: dsll $8, $8, 30
            ctx->SetU64(8, ctx->GetU64(8) << 30);
            // @004213B0: ori $8, $8, 0x8080
            ctx->SetU64(8, ctx->GetU64(8) | 32896ul);
            // @004213B4: dsll $8, $8, 16
            ctx->SetU64(8, ctx->GetU64(8) << 16);
            // @004213B8: ori $8, $8, 0x8080
            ctx->SetU64(8, ctx->GetU64(8) | 32896ul);
            // @004213BC: addiu $9, $0, 0x1
            ctx->SetS32(9, (int)0 + 1);
            // @004213C0: sw $0, 0x4($2)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(2) + 4u, (uint)ctx->GetU32(0));
            // @004213C4: lui $19, 0x8
            ctx->SetS32(19, (int)0x80000);
            // @004213C8: addiu $24, $0, 0x3
            ctx->SetS32(24, (int)0 + 3);
            // @004213CC: lui $18, 0x7200
            ctx->SetS32(18, (int)0x72000000);
            // @004213D0: lw $2, 0x624($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @004213D4: addiu $15, $0, 0x5
            ctx->SetS32(15, (int)0 + 5);
            // @004213D8: lui $25, 0x1c08
            ctx->SetS32(25, (int)0x1c080000);
            // @004213DC: ori $17, $0, 0x8e00
            ctx->SetU64(17, ctx->GetU64(0) | 36352ul);
            // @004213E0: dsll $17, $17, 16
            ctx->SetU64(17, ctx->GetU64(17) << 16);
            // @004213E4: sw $0, 0x8($2)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(2) + 8u, (uint)ctx->GetU32(0));
            // @004213E8: addiu $14, $0, 0x13
            ctx->SetS32(14, (int)0 + 19);
            // @004213EC: addiu $2, $0, 0xa4
            ctx->SetS32(2, (int)0 + 164);
            // @004213F0: addiu $13, $0, 0x6e00
            ctx->SetS32(13, (int)0 + 28160);
            // @004213F4: lw $3, 0x624($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @004213F8: addiu $12, $0, 0x6c00
            ctx->SetS32(12, (int)0 + 27648);
            // @004213FC: addiu $11, $0, 0x208
            ctx->SetS32(11, (int)0 + 520);
            // @00421400: addiu $10, $0, 0x8
            ctx->SetS32(10, (int)0 + 8);
            // @00421404: sw $4, 0xc($3)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(3) + 12u, (uint)ctx->GetU32(4));
            // @00421408: sw $2, 0x5fc($16)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1532u, (uint)ctx->GetU32(2));
            // @0042140C: lw $4, 0x624($16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @00421410: addiu $2, $4, 0x10
            ctx->SetS32(2, (int)ctx->GetU32(4) + 16);
            // @00421414: addiu $3, $4, 0x540
            ctx->SetS32(3, (int)ctx->GetU32(4) + 1344);
            // @00421418: sw $2, 0x5f8($16)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1528u, (uint)ctx->GetU32(2));
            // @0042141C: sw $3, 0x624($16)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u, (uint)ctx->GetU32(3));
            // @00421420: sd $5, 0x10($4)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(4) + 16u, ctx->GetU64(5));
            // @00421424: lw $3, 0x5f8($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1528u));
            // @00421428: sd $6, 0x8($3)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(3) + 8u, ctx->GetU64(6));
            // @0042142C: lw $2, 0x5f8($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1528u));
            // @00421430: sd $7, 0x10($2)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(2) + 16u, ctx->GetU64(7));
            // @00421434: addiu $5, $2, 0x30
            ctx->SetS32(5, (int)ctx->GetU32(2) + 48);
            // @00421438: sd $8, 0x20($2)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(2) + 32u, ctx->GetU64(8));
            // @0042143C: sd $9, 0x28($2)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(2) + 40u, ctx->GetU64(9));
            // @00421440: sd $0, 0x18($2)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(2) + 24u, ctx->GetU64(0));
            // $14 counts from 19 down to -1, so the body runs 20 times and writes eight
            // doublewords (64 bytes) each time, 1280 bytes in all. With the 64 bytes already
            // written from the old pointer (a 16-byte header and 48 bytes of setup), that makes
            // 1344 (0x540). This is exactly how far +0x624 was advanced before the block was
            // filled, so the loop count and the advance must change together. Each pass adds 512
            // to $10-$13 before they are ORed with the fixed high parts in $19, $18, $25 and $17.
            // The last $5 increment is the bgez delay slot, so it runs on every pass, including
            // the final one.
            do
            {
            // @00421444: or $2, $10, $19
            ctx->SetU64(2, ctx->GetU64(10) | ctx->GetU64(19));
            // @00421448: or $3, $12, $18
            ctx->SetU64(3, ctx->GetU64(12) | ctx->GetU64(18));
            // @0042144C: sd $2, 0x0($5)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(5) + 0u, ctx->GetU64(2));
            // @00421450: or $4, $11, $25
            ctx->SetU64(4, ctx->GetU64(11) | ctx->GetU64(25));
            // @00421454: addiu $5, $5, 0x8
            ctx->SetS32(5, (int)ctx->GetU32(5) + 8);
            // @00421458: or $2, $13, $17
            ctx->SetU64(2, ctx->GetU64(13) | ctx->GetU64(17));
            // @0042145C: sd $24, 0x0($5)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(5) + 0u, ctx->GetU64(24));
            // @00421460: addiu $13, $13, 0x200
            ctx->SetS32(13, (int)ctx->GetU32(13) + 512);
            // @00421464: addiu $5, $5, 0x8
            ctx->SetS32(5, (int)ctx->GetU32(5) + 8);
            // @00421468: addiu $12, $12, 0x200
            ctx->SetS32(12, (int)ctx->GetU32(12) + 512);
            // @0042146C: sd $3, 0x0($5)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(5) + 0u, ctx->GetU64(3));
            // @00421470: addiu $11, $11, 0x200
            ctx->SetS32(11, (int)ctx->GetU32(11) + 512);
            // @00421474: addiu $5, $5, 0x8
            ctx->SetS32(5, (int)ctx->GetU32(5) + 8);
            // @00421478: addiu $10, $10, 0x200
            ctx->SetS32(10, (int)ctx->GetU32(10) + 512);
            // @0042147C: sd $15, 0x0($5)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(5) + 0u, ctx->GetU64(15));
            // @00421480: addiu $14, $14, -0x1
            ctx->SetS32(14, (int)ctx->GetU32(14) + -1);
            // @00421484: addiu $5, $5, 0x8
            ctx->SetS32(5, (int)ctx->GetU32(5) + 8);
            // @00421488: sd $4, 0x0($5)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(5) + 0u, ctx->GetU64(4));
            // @0042148C: addiu $5, $5, 0x8
            ctx->SetS32(5, (int)ctx->GetU32(5) + 8);
            // @00421490: sd $24, 0x0($5)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(5) + 0u, ctx->GetU64(24));
            // @00421494: addiu $5, $5, 0x8
            ctx->SetS32(5, (int)ctx->GetU32(5) + 8);
            // @00421498: sd $2, 0x0($5)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(5) + 0u, ctx->GetU64(2));
            // @0042149C: addiu $5, $5, 0x8
            ctx->SetS32(5, (int)ctx->GetU32(5) + 8);
            // @004214A0: sd $15, 0x0($5)
            Ps2Memory.Write64(ctx, ram, 
                (uint)(int)ctx->GetU32(5) + 0u, ctx->GetU64(15));
            // @004214A4: bgez $14, 0x421444
            ctx->SetS32(5, (int)ctx->GetU32(5) + 8);
            } while (!(ctx->GetS64(14) < 0L));
            // @004214A8: lw $3, 0x624($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @004214AC: lui $2, 0x4a
            ctx->SetS32(2, (int)0x4a0000);
            // @004214B0: lw $5, 0x40b0($2)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(2) + 16560u));
            // @004214B4: lui $17, 0x1000
            ctx->SetS32(17, (int)0x10000000);
            // @004214B8: sw $17, 0x0($3)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(3) + 0u, (uint)ctx->GetU32(17));
            // @004214BC: lui $4, 0x1400
            ctx->SetS32(4, (int)0x14000000);
            // @004214C0: srl $5, $5, 3
            ctx->SetS32(5, (int)(ctx->GetU32(5) >> 3));
            // @004214C4: lw $3, 0x624($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @004214C8: or $5, $5, $4
            ctx->SetU64(5, ctx->GetU64(5) | (ulong)(long)
                (ctx->GetS64(4)));
            // @004214CC: sw $0, 0x4($3)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(3) + 4u, (uint)ctx->GetU32(0));
            // @004214D0: lw $2, 0x624($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @004214D4: sw $0, 0x8($2)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(2) + 8u, (uint)ctx->GetU32(0));
            // @004214D8: lw $4, 0x624($16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @004214DC: sw $5, 0xc($4)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(4) + 12u, (uint)ctx->GetU32(5));
            // @004214E0: lw $3, 0x624($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @004214E4: lw $2, 0x620($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1568u));
            // @004214E8: addiu $3, $3, 0x10
            ctx->SetS32(3, (int)ctx->GetU32(3) + 16);
            // @004214EC: subu $2, $3, $2
            ctx->SetS32(2, (int)(ctx->GetU32(3)) - (int)(ctx->GetU32(2)));
            // @004214F0: addiu $2, $2, 0x10
            ctx->SetS32(2, (int)ctx->GetU32(2) + 16);
            // @004214F4: slti $2, $2, 0x3fd1
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337L ? 1 : 0));
            // @004214F8: sw $3, 0x624($16)
            // @004214FC: bne $2, $0, 0x421514
            bool c = !(ctx->GetU64(2) == (ulong)(long)(0));
            // The pointer past this quadword is stored before the branch, on both paths. The flush
            // helper below receives $16 in $4, so this store must stay ahead of it.
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u, (uint)ctx->GetU32(3));
            // This check flushes when (new pointer - start) + 16 >= 16337, which keeps room for
            // the closing 16-byte quadword written after the branch. Example: if the pointer is
            // 16320 bytes past the start, 16336 < 16337 and there is no flush. At 16321 bytes past
            // the start, 16337 fails the check and the buffer is flushed.
            if (!c)
            {
                // @00421500: jal 0x41d198
                ctx->SetU64(31, (uint)(int)4330760ul);
                // @00421504: daddu $4, $16, $0
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)
                    (0));
                // This is the same flush and reset as the first one. After it the pointer is back
                // at the start, and the closing quadword is written there.
                sub_0041D198(ctx, ram);
                // @00421508: lui $2, 0x7000
                ctx->SetS32(2, (int)0x70000000);
                // @0042150C: addiu $3, $0, 0x1
                ctx->SetS32(3, (int)0 + 1);
                // Same reset values as before: the start and the pointer become 0x70000000, +0x628
                // becomes 16368 and +0x62C becomes 1. $17 still holds 0x10000000 here. It is
                // written as the first word of the closing quadword before its saved value is
                // reloaded, so that reload must stay after the store.
                ctx->SetS32(4, 16368);
                // @0042151C: sw $3, 0x62c($16)
                Ps2Memory.Write32(ctx, ram, 
                    (uint)(int)ctx->GetU32(16) + 1580u, (uint)ctx->GetU32(3));
                // @00421520: sw $2, 0x620($16)
                Ps2Memory.Write32(ctx, ram, 
                    (uint)(int)ctx->GetU32(16) + 1568u, (uint)ctx->GetU32(2));
                // @00421524: sw $4, 0x628($16)
                Ps2Memory.Write32(ctx, ram, 
                    (uint)(int)ctx->GetU32(16) + 1576u, (uint)ctx->GetU32(4));
                // @00421528: sw $2, 0x624($16)
                Ps2Memory.Write32(ctx, ram, 
                    (uint)(int)ctx->GetU32(16) + 1572u, (uint)ctx->GetU32(2));
            }
            // @0042152C: lw $3, 0x624($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @00421530: lui $4, 0x11000000 >> 16
            ctx->SetS32(4, (int)285212672);
            // @00421534: lq $18, 0x20($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, 
                (uint)(int)ctx->GetU32(29) + 32u));
            // @00421538: sw $17, 0x0($3)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(3) + 0u, (uint)ctx->GetU32(17));
            // @0042153C: lq $17, 0x30($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, 
                (uint)(int)ctx->GetU32(29) + 48u));
            // @00421540: lw $2, 0x624($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @00421544: lq $19, 0x10($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, 
                (uint)(int)ctx->GetU32(29) + 16u));
            // @00421548: sw $0, 0x4($2)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(2) + 4u, (uint)ctx->GetU32(0));
            // @0042154C: ld $31, 0x0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, 
                (uint)(int)ctx->GetU32(29) + 0u));
            // @00421550: lw $3, 0x624($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u));
            // @00421554: addiu $2, $3, 0x10
            ctx->SetS32(2, (int)ctx->GetU32(3) + 16);
            // @00421558: sw $2, 0x624($16)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(16) + 1572u, (uint)ctx->GetU32(2));
            // @0042155C: lq $16, 0x40($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, 
                (uint)(int)ctx->GetU32(29) + 64u));
            // @00421560: sw $4, 0x8($3)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(3) + 8u, (uint)ctx->GetU32(4));
            // @00421564: sw $0, 0xc($3)
            Ps2Memory.Write32(ctx, ram, 
                (uint)(int)ctx->GetU32(3) + 12u, (uint)ctx->GetU32(0));
            // @00421568: addiu $29, $29, 0x50
            ctx->SetS32(29, (int)ctx->GetU32(29) + 80);
            // @0042156C: jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
