using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Frame is 0x130 bytes. $16-$23 and $30 are saved as 128-bit quadwords and $ra as 64 bits, all
    /// restored before return. $4 is kept in $20 and $5 in $19. The result returned in $2 is the
    /// $21 flag, 1 or 0.
    /// </summary>
    public static unsafe void sub_00126FE0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the whole body is skipped, including
        // the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x00126FE0, ctx, ram)) return;
    /* 00126fe0 addiu $29, $29, -0x130 */
    ctx->SetS32(29, ctx->GetS32(29) + -304);
    /* 00126fe4 addiu $2, $0, 0x40 */
    ctx->SetS32(2, (int)(0 + 64));
    /* 00126fe8 sq $16, 0x120($29) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(16));
    /* 00126fec sq $19, 0xf0($29) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(19));
    /* 00126ff0 addiu $16, $0, 0x20 */
    ctx->SetS32(16, (int)(0 + 32));
    /* 00126ff4 sq $20, 0xe0($29) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(20));
    /* 00126ff8 daddu $19, $5, $0 */
    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
    /* 00126ffc sq $21, 0xd0($29) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(21));
    /* 00127000 daddu $20, $4, $0 */
    ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
    /* 00127004 addiu $21, $0, 0x1 */
    ctx->SetS32(21, (int)(0 + 1));
    /* 00127008 sq $17, 0x110($29) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(17));
    /* 0012700c sq $18, 0x100($29) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(18));
    /* 00127010 daddu $4, $29, $0 */
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    /* 00127014 sq $22, 0xc0($29) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(22));
    /* 00127018 addiu $5, $0, 0x1 */
    ctx->SetS32(5, (int)(0 + 1));
    /* 0012701c sq $23, 0xb0($29) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(23));
    /* 00127020 daddu $18, $0, $0 */
    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
    /* 00127024 sq $30, 0xa0($29) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(30));
    /* 00127028 sd $ra, 0x90($29) */
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));
    /* 0012702c lui $30, 0x4b */
    ctx->SetS32(30, (int)unchecked((int)(0 | 4915200u)));
    /* 00127030 sh $2, 0x10($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, (ushort)ctx->GetU32(2));
    /* 00127034 sw $0, 0x0($29) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
    /* 00127038 sw $0, 0x4($29) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
    /* 0012703c sw $0, 0x8($29) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
    /* 00127040 sh $2, 0x12($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18, (ushort)ctx->GetU32(2));
    /* 00127044 sb $21, 0x18($29) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 24, (byte)ctx->GetU32(21));
    /* 00127048 sb $0, 0x19($29) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 25, (byte)ctx->GetU32(0));
    /* 0012704c sb $16, 0x1a($29) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 26, (byte)ctx->GetU32(16));
    /* 00127050 sb $0, 0x1b($29) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 27, (byte)ctx->GetU32(0));
    /* 00127054 sh $0, 0x14($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20, (ushort)ctx->GetU32(0));
    /* 00127058 sh $0, 0x16($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22, (ushort)ctx->GetU32(0));
    /* 0012705c jal 0x149950 */
    ctx->SetU64(31, 0x127064UL);
    /* 00127060 sw $0, 0x1c($29) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
    // The store to sp+0x1C sits in the jal delay slot, so it happens before the call. sub_00149950
    // receives the fully built record at sp+0x00 in $4.
    sub_00149950(ctx, ram);
    /* 00127064 addiu $4, $29, 0x20 */
    ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
    /* 00127068 jal 0x1472b0 */
    ctx->SetU64(31, 0x127070UL);
    /* 0012706c daddu $23, $4, $0 */
    ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
    // $23 = sp+0x20 is set in the delay slot and kept in a saved register. The same record goes to
    // sub_00147350 in the loop and to sub_00147308 at the end.
    sub_001472B0(ctx, ram);
    /* 00127070 jal 0x3de498 */
    ctx->SetU64(31, 0x127078UL);
    /* 00127074 addiu $4, $29, 0x40 */
    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
    // Record at sp+0x40 is prepared once here and released once after the loop. Afterwards fields
    // are addressed from $3 = sp+0x44; byte 0x46 becomes 2, 0x56 becomes 32 ($16 still holds 32)
    // and 0x57 becomes 8.
    sub_003DE498(ctx, ram);
    /* 00127078 addiu $3, $29, 0x44 */
    ctx->SetS32(3, (int)(ctx->GetS32(29) + 68));
    /* 0012707c sb $0, 0x44($29) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 68, (byte)ctx->GetU32(0));
    /* 00127080 sb $0, 0x45($29) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 69, (byte)ctx->GetU32(0));
    /* 00127084 addiu $2, $0, 0x2 */
    ctx->SetS32(2, (int)(0 + 2));
    /* 00127088 sb $2, 0x2($3) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 2, (byte)ctx->GetU32(2));
    /* 0012708c addiu $4, $0, 0x8 */
    ctx->SetS32(4, (int)(0 + 8));
    /* 00127090 sh $0, 0x48($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 72, (ushort)ctx->GetU32(0));
    /* 00127094 addiu $17, $29, 0x80 */
    ctx->SetS32(17, (int)(ctx->GetS32(29) + 128));
    /* 00127098 sh $0, 0x4a($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 74, (ushort)ctx->GetU32(0));
    /* 0012709c daddu $22, $17, $0 */
    ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
    /* 001270a0 sb $0, 0x4c($29) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 76, (byte)ctx->GetU32(0));
    /* 001270a4 sh $0, 0x4e($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 78, (ushort)ctx->GetU32(0));
    /* 001270a8 sh $0, 0x50($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 80, (ushort)ctx->GetU32(0));
    /* 001270ac sh $0, 0x52($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 82, (ushort)ctx->GetU32(0));
    /* 001270b0 sh $0, 0x54($29) */
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 84, (ushort)ctx->GetU32(0));
    /* 001270b4 sb $4, 0x13($3) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 19, (byte)ctx->GetU32(4));
    /* 001270b8 sb $16, 0x12($3) */
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 18, (byte)ctx->GetU32(16));
    /* 001270bc sw $0, 0x58($29) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(0));
    /* 001270c0 sw $0, 0x5c($29) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(0));
    /* 001270c4 sw $0, 0x60($29) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
    // $18 counts slots 0 to 3. After each pass $18 = ($18 + 1) & 0xFF, and the loop repeats while
    // $18 < 4, so the body always runs exactly four times.
    do
    {
        /* 001270c8 jal 0x3de498 */
        ctx->SetU64(31, 0x1270d0UL);
        /* 001270cc addiu $4, $29, 0x80 */
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 128));
        // Record at sp+0x80 ($17 and $22) is re-prepared every pass. Each path releases it before
        // the next pass, keeping prepare and release calls balanced.
        sub_003DE498(ctx, ram);
        /* 001270d0 lw $6, 0xc($20) */
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
        /* 001270d4 lui $2, 0x4b */
        ctx->SetS32(2, (int)unchecked((int)(0 | 4915200u)));
        /* 001270d8 addiu $4, $29, 0x80 */
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 128));
        /* 001270dc jal 0x3d1fb8 */
        ctx->SetU64(31, 0x1270e4UL);
        /* 001270e0 addiu $5, $2, -0x6c58 */
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -27736));
        // $5 is built as 0x004B0000 + (-0x6C58) = 0x004A93A8. $6 is the word at $20+0xC, where $20
        // is the routine's first argument.
        sub_003D1FB8(ctx, ram);
        /* 001270e4 lw $3, 0x330($19) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816));
        /* 001270e8 addiu $4, $29, 0x70 */
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 112));
        /* 001270ec lw $6, 0x80($29) */
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        /* 001270f0 daddu $7, $18, $0 */
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        /* 001270f4 lh $5, 0x180($3) */
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384));
        /* 001270f8 lw $2, 0x184($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 388));
        // The jump target is captured before the delay-slot instruction runs, matching MIPS, where
        // the register is read before the slot executes. The table comes from the word at
        // $19+0x330. The signed halfword at 0x180 adjusts $19 into $5, and the word at 0x184 is
        // the target. $4 = sp+0x70, $6 = word at sp+0x80, $7 = slot index.
        uint slotTarget = ctx->GetU32(2);
        /* 001270fc jalr $2 */
        ctx->SetU64(31, 0x127104UL);
        /* 00127100 addu $5, $19, $5 */
        ctx->SetS32(5, (int)(ctx->GetS32(19) + ctx->GetS32(5)));
        RuntimeDispatcher.CallIndirect(slotTarget, ctx, ram);
        /* 00127104 lw $5, 0x80($29) */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        /* 00127108 jal 0x3de4a8 */
        ctx->SetU64(31, 0x127110UL);
        /* 0012710c daddu $4, $22, $0 */
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        // Release takes the record address in $4 and its first word in $5. The record is prepared
        // again right after for the second half of the pass.
        sub_003DE4A8(ctx, ram);
        /* 00127110 jal 0x3de498 */
        ctx->SetU64(31, 0x127118UL);
        /* 00127114 daddu $4, $22, $0 */
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_003DE498(ctx, ram);
        /* 00127118 lui $2, 0x59 */
        ctx->SetS32(2, (int)unchecked((int)(0 | 5832704u)));
        /* 0012711c addiu $5, $0, 0x18 */
        ctx->SetS32(5, (int)(0 + 24));
        /* 00127120 addiu $6, $0, 0x8 */
        ctx->SetS32(6, (int)(0 + 8));
        /* 00127124 jal 0x412c50 */
        ctx->SetU64(31, 0x12712cUL);
        /* 00127128 addiu $4, $2, 0x1bf0 */
        ctx->SetS32(4, (int)(ctx->GetS32(2) + 7152));
        // $4 = 0x00591BF0, $5 = 24 and $6 = 8. The result is passed straight to sub_00456030,
        // whose result is kept in $16 for the rest of the pass and may be zero.
        sub_00412C50(ctx, ram);
        /* 0012712c jal 0x456030 */
        ctx->SetU64(31, 0x127134UL);
        /* 00127130 daddu $4, $2, $0 */
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00456030(ctx, ram);
        /* 00127134 daddu $16, $2, $0 */
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        /* 00127138 daddu $5, $29, $0 */
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        /* 0012713c lui $2, 0x4a */
        ctx->SetS32(2, (int)unchecked((int)(0 | 4849664u)));
        /* 00127140 lw $6, 0x728($2) */
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832));
        /* 00127144 lw $3, 0x0($6) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
        /* 00127148 lh $4, 0xc8($3) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200));
        /* 0012714c lw $2, 0xcc($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204));
        // Table pointer is read through the global word at 0x004A0728. The signed halfword at 0xC8
        // offsets $6 into $4, and the word at 0xCC is the target. $5 = sp, the record passed to
        // sub_00149950.
        uint lookupTarget = ctx->GetU32(2);
        /* 00127150 jalr $2 */
        ctx->SetU64(31, 0x127158UL);
        /* 00127154 addu $4, $6, $4 */
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        // A nonzero $2 selects the update path below.
        RuntimeDispatcher.CallIndirect(lookupTarget, ctx, ram);
        /* 00127158 bne $2, $0, 0x12719c */
        bool found = ctx->GetU64(2) != ctx->GetU64(0);
        /* 0012715c daddu $5, $2, $0 */
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // The delay slot copies the result into $5 on both paths. A zero result takes this path
        // and skips the packed-field update entirely.
        if (!found)
        {
            /* 00127160 beq $16, $0, 0x12717c */
            bool noObject = ctx->GetU64(16) == ctx->GetU64(0);
            /* 00127164 addiu $5, $0, 0x3 */
            ctx->SetS32(5, (int)(0 + 3));
            // The beq delay slot sets $5 = 3 either way, so it is the argument when the indirect
            // call runs. When $16 is zero, no call is made on it.
            if (!noObject)
            {
                /* 00127168 lw $2, 0x0($16) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                /* 0012716c lh $4, 0x30($2) */
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
                /* 00127170 lw $3, 0x34($2) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                uint objectTarget = ctx->GetU32(3);
                /* 00127174 jalr $3 */
                ctx->SetU64(31, 0x12717cUL);
                /* 00127178 addu $4, $16, $4 */
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(objectTarget, ctx, ram);
            }
            /* 0012717c lw $5, 0x80($29) */
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
            /* 00127180 jal 0x3de4a8 */
            ctx->SetU64(31, 0x127188UL);
            /* 00127184 daddu $4, $17, $0 */
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Both loop records, sp+0x80 and sp+0x70, are released here, just as on the other
            // path.
            sub_003DE4A8(ctx, ram);
            /* 00127188 lw $5, 0x70($29) */
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
            /* 0012718c jal 0x3de4a8 */
            ctx->SetU64(31, 0x127194UL);
            /* 00127190 addiu $4, $29, 0x70 */
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 112));
            // The branch's delay slot computes $2 = $18 + 1, so both paths reach the shared
            // counter update with the same value. This path leaves $21 unchanged.
            sub_003DE4A8(ctx, ram);
            /* 00127194 b 0x127274 */
            /* 00127198 addiu $2, $18, 0x1 */
            ctx->SetS32(2, (int)(ctx->GetS32(18) + 1));
        }
        else
        {
            /* 0012719c jal 0x456100 */
            ctx->SetU64(31, 0x1271a4UL);
            /* 001271a0 daddu $4, $16, $0 */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Called with $16 before the stack record fields are read back for the packed-field
            // update.
            sub_00456100(ctx, ram);
            /* 001271a4 lhu $4, 0x12($29) */
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18));
            /* 001271a8 lui $10, 0xff */
            ctx->SetS32(10, (int)unchecked((int)(0 | 16711680u)));
            /* 001271ac lhu $3, 0x10($29) */
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
            /* 001271b0 ori $10, $10, 0xffff */
            ctx->SetU64(10, ctx->GetU64(10) | 65535UL);
            /* 001271b4 lbu $5, 0x1a($29) */
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 26));
            /* 001271b8 lui $6, 0xff00 */
            ctx->SetS32(6, (int)unchecked((int)(0 | 4278190080u)));
            /* 001271bc mult $3, $3, $4 */
            long product1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
            // MIPS mult also writes LO and HI, so both are set from the 64-bit product (HI from
            // its upper 32 bits) as well as the destination register. Later code that reads LO or
            // HI depends on this even though this routine only uses $3.
            ctx->LO = (ulong)(int)product1;
            ctx->HI = (ulong)(int)(product1 >> 32);
            ctx->SetS32(3, (int)product1);
            /* 001271c0 lbu $2, 0x1b($29) */
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 27));
            /* 001271c4 lhu $9, 0x14($29) */
            ctx->SetZ32(9, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20));
            /* 001271c8 srl $5, $5, 3 */
            ctx->SetS32(5, (int)(ctx->GetU32(5) >> 3));
            /* 001271cc srl $2, $2, 3 */
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 3));
            /* 001271d0 lw $8, 0x10($16) */
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            /* 001271d4 mult $9, $9, $2 */
            long product2 = (long)ctx->GetS32(9) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product2;
            ctx->HI = (ulong)(int)(product2 >> 32);
            ctx->SetS32(9, (int)product2);
            /* 001271d8 daddu $4, $23, $0 */
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            /* 001271dc mult $3, $3, $5 */
            long product3 = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)product3;
            ctx->HI = (ulong)(int)(product3 >> 32);
            // Low 24 bits of the field word at $16+0x10 are rebuilt as hw@0x10 * hw@0x12 *
            // (byte@0x1a >> 3) + hw@0x14 * (byte@0x1b >> 3), masked with $10 = 0x00FFFFFF. The top
            // byte is kept via $6 = 0xFF000000. With the setup values 64, 64, 32, 0, 0 this is
            // 64*64*4 + 0 = 16384 = 0x004000.
            ctx->SetS32(3, (int)product3);
            /* 001271e0 and $8, $8, $6 */
            ctx->SetU64(8, ctx->GetU64(8) & ctx->GetU64(6));
            /* 001271e4 daddu $5, $16, $0 */
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            /* 001271e8 daddu $6, $18, $0 */
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            /* 001271ec daddu $7, $19, $0 */
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            /* 001271f0 addu $3, $3, $9 */
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(9)));
            /* 001271f4 and $3, $3, $10 */
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(10));
            /* 001271f8 or $8, $8, $3 */
            ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(3));
            /* 001271fc jal 0x147350 */
            ctx->SetU64(31, 0x127204UL);
            /* 00127200 sw $8, 0x10($16) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(8));
            // The packed word is stored in the jal delay slot, so sub_00147350 already sees the
            // new value. Its arguments are $4 = sp+0x20, $5 = $16, $6 = slot index $18 and $7 =
            // $19.
            sub_00147350(ctx, ram);
            /* 00127204 lw $6, 0x60($20) */
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
            /* 00127208 daddu $4, $17, $0 */
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            /* 0012720c lw $7, 0x70($29) */
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
            /* 00127210 jal 0x3d1fb8 */
            ctx->SetU64(31, 0x127218UL);
            /* 00127214 addiu $5, $30, -0x6c70 */
            ctx->SetS32(5, (int)(ctx->GetS32(30) + -27760));
            // $30 was loaded with 0x004B0000 in the prologue and survives calls because it is
            // saved. 0x004B0000 - 0x6C70 = 0x004A9390. $6 is the word at $20+0x60 and $7 is the
            // word at sp+0x70.
            sub_003D1FB8(ctx, ram);
            /* 00127218 jal 0x3de700 */
            ctx->SetU64(31, 0x127220UL);
            /* 0012721c daddu $4, $17, $0 */
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DE700(ctx, ram);
            /* 00127220 beq $21, $0, 0x12724c */
            bool alreadyFailed = ctx->GetU64(21) == ctx->GetU64(0);
            /* 00127224 daddu $2, $0, $0 */
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // $21 starts at 1 and acts as a sticky result flag. Once it is 0, sub_004600D0 is no
            // longer called and $2 stays 0, so $21 remains 0 for the rest of the loop.
            if (!alreadyFailed)
            {
                /* 00127228 lw $5, 0x80($29) */
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
                /* 0012722c addiu $4, $29, 0x40 */
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                /* 00127230 lw $6, 0x14($16) */
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                /* 00127234 addiu $7, $0, 0x1 */
                ctx->SetS32(7, (int)(0 + 1));
                /* 00127238 daddu $8, $0, $0 */
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                /* 0012723c daddu $9, $0, $0 */
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                /* 00127240 jal 0x4600d0 */
                ctx->SetU64(31, 0x127248UL);
                /* 00127244 daddu $10, $0, $0 */
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                // sltu collapses the helper's result to 1 when nonzero and 0 otherwise. That value
                // becomes the new $21.
                sub_004600D0(ctx, ram);
                /* 00127248 sltu $2, $0, $2 */
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
            }
            /* 0012724c daddu $4, $16, $0 */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            /* 00127250 jal 0x4525b8 */
            ctx->SetU64(31, 0x127258UL);
            /* 00127254 daddu $21, $2, $0 */
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            // The delay slot stores the new flag in $21 before the call. It holds 0 when the flag
            // was already cleared.
            sub_004525B8(ctx, ram);
            /* 00127258 lw $5, 0x80($29) */
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
            /* 0012725c jal 0x3de4a8 */
            ctx->SetU64(31, 0x127264UL);
            /* 00127260 daddu $4, $17, $0 */
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
            /* 00127264 lw $5, 0x70($29) */
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
            /* 00127268 jal 0x3de4a8 */
            ctx->SetU64(31, 0x127270UL);
            /* 0012726c addiu $4, $29, 0x70 */
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 112));
            sub_003DE4A8(ctx, ram);
            /* 00127270 addiu $2, $18, 0x1 */
            ctx->SetS32(2, (int)(ctx->GetS32(18) + 1));
        }
        /* 00127274 andi $18, $2, 0xff */
        ctx->SetU64(18, ctx->GetU64(2) & 255UL);
        /* 00127278 sltiu $3, $18, 0x4 */
        ctx->SetU64(3, ctx->GetU64(18) < 4UL ? 1UL : 0UL);
        /* 0012727c bne $3, $0, 0x1270c8 */
    } while (ctx->GetU64(3) != ctx->GetU64(0));
    /* 00127284 lw $5, 0x40($29) */
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
    /* 00127288 jal 0x3de4a8 */
    ctx->SetU64(31, 0x127290UL);
    /* 0012728c addiu $4, $29, 0x40 */
    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
    // Releases the sp+0x40 record prepared before the loop.
    sub_003DE4A8(ctx, ram);
    /* 00127290 daddu $4, $23, $0 */
    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
    /* 00127294 jal 0x147308 */
    ctx->SetU64(31, 0x12729cUL);
    /* 00127298 addiu $5, $0, 0x2 */
    ctx->SetS32(5, 2);
    // $5 = 2 is set in the delay slot. This is the closing call on the sp+0x20 record that
    // sub_001472B0 received.
    sub_00147308(ctx, ram);
    /* 0012729c daddu $2, $21, $0 */
    ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
    /* 001272a0 lq $16, 0x120($29) */
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
    /* 001272a4 lq $17, 0x110($29) */
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
    /* 001272a8 lq $18, 0x100($29) */
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
    /* 001272ac lq $19, 0xf0($29) */
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
    /* 001272b0 lq $20, 0xe0($29) */
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
    /* 001272b4 lq $21, 0xd0($29) */
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
    /* 001272b8 lq $22, 0xc0($29) */
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
    /* 001272bc lq $23, 0xb0($29) */
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
    /* 001272c0 lq $30, 0xa0($29) */
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
    /* 001272c4 ld $31, 0x90($29) */
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
    /* 001272c8 jr $31 */
    /* 001272cc addiu $29, $29, 0x130 */
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 304));
    // Stack pointer is restored in the jr delay slot before control returns to the address in the
    // reloaded $31.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
