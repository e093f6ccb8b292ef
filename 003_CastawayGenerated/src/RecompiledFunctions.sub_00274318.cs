using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 MIPS functions.
/// Each method corresponds to one recompiled PS2 function.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>sub_00274318 — 0x00274318</summary>
    public static unsafe void sub_00274318(CpuContext* ctx, byte* ram)
    {
        // On entry $4 holds the object pointer. It is kept in $16 and handed back in $2. When
        // RuntimeDispatcher.CheckEntry returns true, the method returns before touching the stack
        // or any register. The frame is 0x70 bytes: sp+0x00..0x0F is a 16-byte staging slot,
        // sp+0x10 and sp+0x20 hold 8-byte records, and $31 sits at sp+0x30. $18, $17 and $16 are
        // saved as full 128-bit values at sp+0x40, 0x50 and 0x60, so their upper halves survive.
        // By the end every word from obj+0x00 through obj+0x84 has been written. obj+0x84 ends as
        // 0x4C0000 + 0x54A8 = 0x4C54A8, because the second store there replaces 0x4BF770.
        if (RuntimeDispatcher.CheckEntry(0x00274318u, ctx, ram)) return;

        // 00274318: addiu $29,$29,-0x70
        ctx->SetS32(29, (int)((long)(int)ctx->GetU32(29) + -112));
        // 0027431C: lui $2,0x4c
        ctx->SetS32(2, (int)(0x4C << 16));  // 004C0000
        // 00274320: sq $16,0x60($29)
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // 00274324: addiu $2,$2,-0x890
        ctx->SetS32(2, (int)((long)(int)ctx->GetU32(2) + -2192));
        // 00274328: sq $17,0x50($29)
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // 0027432C: daddu $16,$4,$zero
        ctx->SetU64(16, (ulong)((long)(ctx->GetU64(4) + (ulong)(long)(int)0)));
        // 00274330: sq $18,0x40($29)
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 00274334: lui $3,0x4c
        ctx->SetS32(3, (int)(0x4C << 16));  // 004C0000
        // 00274338: sd $31,0x30($29)
        Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // 0027433C: lui $4,0x4c
        ctx->SetS32(4, (int)(0x4C << 16));  // 004C0000
        // 00274340: sw $2,0x84($16)
        Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // 00274344: addiu $3,$3,0x54a8
        ctx->SetS32(3, (int)((long)(int)ctx->GetU32(3) + 21672));
        // 00274348: lui $2,0x28
        ctx->SetS32(2, (int)(0x28 << 16));  // 00280000
        // 0027434C: addiu $17,$29,0x10
        ctx->SetS32(17, (int)((long)(int)ctx->GetU32(29) + 16));
        // 00274350: addiu $18,$2,-0x40e8
        ctx->SetS32(18, (int)((long)(int)ctx->GetU32(2) + -16616));
        // 00274354: addiu $7,$4,-0x60
        ctx->SetS32(7, (int)((long)(int)ctx->GetU32(4) + -96));
        // 00274358: ldl $2,0x7($7)
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
        // 0027435C: ldr $2,0x0($7)
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        // 00274360: sdl $2,0x17($29)
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        // 00274364: sdr $2,0x10($29)
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        // 00274368: sw $3,0x84($16)
        Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        // 0027436C: sw $0,0x0($16)
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        // 00274370: sw $0,0x4($16)
        Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        // 00274374: sw $0,0x8($16)
        Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        // 00274378: sw $0,0xc($16)
        Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        // 0027437C: sw $0,0x10($16)
        Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        // 00274380: sw $0,0x14($16)
        Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        // 00274384: sw $0,0x18($16)
        Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        // 00274388: sw $0,0x30($16)
        Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        // 0027438C: sw $0,0x28($16)
        Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        // 00274390: sw $0,0x40($16)
        Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        // 00274394: sw $0,0x38($16)
        Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        // 00274398: sw $0,0x50($16)
        Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
        // 0027439C: sw $0,0x48($16)
        Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
        // 002743A0: sw $0,0x60($16)
        Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
        // 002743A4: sw $0,0x58($16)
        Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
        // 002743A8: sw $0,0x70($16)
        Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
        // 002743AC: sw $0,0x68($16)
        Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
        // 002743B0: sw $0,0x78($16)
        Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(0));
        // 002743B4: sw $0,0x80($16)
        Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
        // 002743B8: beq $16,$zero,0x2743d8
        bool isNull1 = ctx->GetU64(16) == (ulong)(long)(int)ctx->GetU64(0);
        // 002743BC: sw $16,0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // The null test on $16 is captured before the delay-slot store to sp+8, because on MIPS
        // that store runs on both paths. Each of the five passes builds the 16-byte slot at sp+0.
        // Bytes 0..7 come from sub_00463750; when $16 is null, only word 0 is zeroed and bytes
        // 4..7 stay as they were. Bytes 8..11 hold the object pointer and bytes 12..15 hold $18.
        // Here $18 = 0x280000 - 0x40E8 = 0x27BF18, and the next pass copies this slot into
        // obj+0x28..0x37.
        if (!isNull1)
        {
            // 002743C0: daddu $4,$29,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(29) + (ulong)(long)(int)0)));
            // 002743C4: daddu $5,$17,$zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(17) + (ulong)(long)(int)0)));
            // 002743C8: jal 0x463750
            ctx->SetU64(31, 0x2743D0);
            // 002743CC: addiu $6,$zero,0x8
            ctx->SetS32(6, (int)((long)0 + 8));
            // The delay-slot move $6 = 8 is placed ahead of the call because on MIPS it executes
            // before the callee, and $31 already points past it. Arguments are $4 = sp, $5 =
            // sp+0x10 (the record from 0x4C0000 - 0x60 = 0x4BFFA0) and $6 = 8. The sw that follows
            // is the delay slot of the branch back, so it runs after the call.
            sub_00463750(ctx, ram);
            // 002743D0: b 0x2743e0
            // 002743D4: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // 002743D8: sw $0,0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002743DC: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // 002743E0: lui $2,0x28
        ctx->SetS32(2, (int)(0x28 << 16));  // 00280000
        // 002743E4: lui $3,0x4c
        ctx->SetS32(3, (int)(0x4C << 16));  // 004C0000
        // 002743E8: addiu $18,$2,-0x4070
        ctx->SetS32(18, (int)((long)(int)ctx->GetU32(2) + -16496));
        // 002743EC: ldl $8,0x7($29)
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        // 002743F0: ldr $8,0x0($29)
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        // 002743F4: ldl $4,0xf($29)
        LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        // 002743F8: ldr $4,0x8($29)
        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        // 002743FC: sdl $8,0x2f($16)
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 47u);
        // 00274400: sdr $8,0x28($16)
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 40u);
        // 00274404: sdl $4,0x37($16)
        StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 55u);
        // 00274408: sdr $4,0x30($16)
        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 48u);
        // 0027440C: addiu $5,$29,0x20
        ctx->SetS32(5, (int)((long)(int)ctx->GetU32(29) + 32));
        // 00274410: addiu $6,$3,-0x58
        ctx->SetS32(6, (int)((long)(int)ctx->GetU32(3) + -88));
        // 00274414: ldl $8,0x7($6)
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
        // 00274418: ldr $8,0x0($6)
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        // 0027441C: sdl $8,0x27($29)
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
        // 00274420: sdr $8,0x20($29)
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
        // 00274424: beq $16,$zero,0x274440
        bool isNull2 = ctx->GetU64(16) == (ulong)(long)(int)ctx->GetU64(0);
        // 00274428: sw $16,0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // Second pass; slot 1 is already in obj+0x28..0x37. $18 = 0x280000 - 0x4070 = 0x27BF90.
        // Across the five passes these values step by 0x78 (0x27BF18, 0x27BF90, 0x27C008,
        // 0x27C080, 0x27C0F8) and end up at byte 12 of obj+0x28, 0x38, 0x48, 0x58 and 0x68.
        if (!isNull2)
        {
            // 0027442C: daddu $4,$29,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(29) + (ulong)(long)(int)0)));
            // 00274430: jal 0x463750
            ctx->SetU64(31, 0x274438);
            // 00274434: addiu $6,$zero,0x8
            ctx->SetS32(6, (int)((long)0 + 8));
            // Unlike the other four calls, $5 is not reloaded from $17 here. It still holds
            // sp+0x20 from 0027440C, where the record from 0x4BFFA8 was placed. So this call gets
            // sp+0x20, while sp+0x10 still holds the record from 0x4BFFA0.
            sub_00463750(ctx, ram);
            // 00274438: b 0x274448
            // 0027443C: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // 00274440: sw $0,0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 00274444: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // 00274448: lui $2,0x28
        ctx->SetS32(2, (int)(0x28 << 16));  // 00280000
        // 0027444C: lui $3,0x4c
        ctx->SetS32(3, (int)(0x4C << 16));  // 004C0000
        // 00274450: addiu $18,$2,-0x3ff8
        ctx->SetS32(18, (int)((long)(int)ctx->GetU32(2) + -16376));
        // 00274454: ldl $7,0x7($29)
        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        // 00274458: ldr $7,0x0($29)
        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        // 0027445C: ldl $8,0xf($29)
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
        // 00274460: ldr $8,0x8($29)
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
        // 00274464: sdl $7,0x3f($16)
        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 63u);
        // 00274468: sdr $7,0x38($16)
        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 56u);
        // 0027446C: sdl $8,0x47($16)
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 71u);
        // 00274470: sdr $8,0x40($16)
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 64u);
        // 00274474: addiu $2,$3,-0x50
        ctx->SetS32(2, (int)((long)(int)ctx->GetU32(3) + -80));
        // 00274478: ldl $6,0x7($2)
        LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
        // 0027447C: ldr $6,0x0($2)
        LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        // 00274480: sdl $6,0x17($29)
        StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        // 00274484: sdr $6,0x10($29)
        StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        // 00274488: beq $16,$zero,0x2744a8
        bool isNull3 = ctx->GetU64(16) == (ulong)(long)(int)ctx->GetU64(0);
        // 0027448C: sw $16,0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // Third pass, staging the record from 0x4BFFB0, with $18 = 0x280000 - 0x3FF8 = 0x27C008;
        // slot 2 is now in obj+0x38..0x47. The records read at 0x4BFFA0, A8, B0, B8 and C0 are
        // consecutive 8-byte entries.
        if (!isNull3)
        {
            // 00274490: daddu $4,$29,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(29) + (ulong)(long)(int)0)));
            // 00274494: daddu $5,$17,$zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(17) + (ulong)(long)(int)0)));
            // 00274498: jal 0x463750
            ctx->SetU64(31, 0x2744A0);
            // 0027449C: addiu $6,$zero,0x8
            ctx->SetS32(6, (int)((long)0 + 8));
            sub_00463750(ctx, ram);
            // 002744A0: b 0x2744b0
            // 002744A4: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // 002744A8: sw $0,0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002744AC: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // 002744B0: lui $2,0x28
        ctx->SetS32(2, (int)(0x28 << 16));  // 00280000
        // 002744B4: lui $3,0x4c
        ctx->SetS32(3, (int)(0x4C << 16));  // 004C0000
        // 002744B8: addiu $18,$2,-0x3f80
        ctx->SetS32(18, (int)((long)(int)ctx->GetU32(2) + -16256));
        // 002744BC: ldl $4,0x7($29)
        LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        // 002744C0: ldr $4,0x0($29)
        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        // 002744C4: ldl $5,0xf($29)
        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        // 002744C8: ldr $5,0x8($29)
        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        // 002744CC: sdl $4,0x4f($16)
        StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 79u);
        // 002744D0: sdr $4,0x48($16)
        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 72u);
        // 002744D4: sdl $5,0x57($16)
        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 87u);
        // 002744D8: sdr $5,0x50($16)
        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 80u);
        // 002744DC: addiu $5,$3,-0x48
        ctx->SetS32(5, (int)((long)(int)ctx->GetU32(3) + -72));
        // 002744E0: ldl $8,0x7($5)
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
        // 002744E4: ldr $8,0x0($5)
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        // 002744E8: sdl $8,0x17($29)
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        // 002744EC: sdr $8,0x10($29)
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        // 002744F0: beq $16,$zero,0x274510
        bool isNull4 = ctx->GetU64(16) == (ulong)(long)(int)ctx->GetU64(0);
        // 002744F4: sw $16,0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // Fourth pass, staging the record from 0x4BFFB8, with $18 = 0x280000 - 0x3F80 = 0x27C080;
        // slot 3 is now in obj+0x48..0x57.
        if (!isNull4)
        {
            // 002744F8: daddu $4,$29,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(29) + (ulong)(long)(int)0)));
            // 002744FC: daddu $5,$17,$zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(17) + (ulong)(long)(int)0)));
            // 00274500: jal 0x463750
            ctx->SetU64(31, 0x274508);
            // 00274504: addiu $6,$zero,0x8
            ctx->SetS32(6, (int)((long)0 + 8));
            sub_00463750(ctx, ram);
            // 00274508: b 0x274518
            // 0027450C: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // 00274510: sw $0,0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 00274514: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // 00274518: lui $3,0x4c
        ctx->SetS32(3, (int)(0x4C << 16));  // 004C0000
        // 0027451C: lui $2,0x28
        ctx->SetS32(2, (int)(0x28 << 16));  // 00280000
        // 00274520: ldl $6,0x7($29)
        LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        // 00274524: ldr $6,0x0($29)
        LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        // 00274528: ldl $7,0xf($29)
        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        // 0027452C: ldr $7,0x8($29)
        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
        // 00274530: sdl $6,0x5f($16)
        StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 95u);
        // 00274534: sdr $6,0x58($16)
        StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 88u);
        // 00274538: sdl $7,0x67($16)
        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 103u);
        // 0027453C: sdr $7,0x60($16)
        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 96u);
        // 00274540: addiu $18,$2,-0x3f08
        ctx->SetS32(18, (int)((long)(int)ctx->GetU32(2) + -16136));
        // 00274544: addiu $8,$3,-0x40
        ctx->SetS32(8, (int)((long)(int)ctx->GetU32(3) + -64));
        // 00274548: ldl $5,0x7($8)
        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
        // 0027454C: ldr $5,0x0($8)
        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        // 00274550: sdl $5,0x17($29)
        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        // 00274554: sdr $5,0x10($29)
        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        // 00274558: beq $16,$zero,0x274578
        bool isNull5 = ctx->GetU64(16) == (ulong)(long)(int)ctx->GetU64(0);
        // 0027455C: sw $16,0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // Fifth pass, staging the record from 0x4BFFC0, with $18 = 0x280000 - 0x3F08 = 0x27C0F8.
        // Its slot is copied to obj+0x68..0x77 right after. obj+0x7C then receives 0x4C0000 - 0x38
        // = 0x4BFFC8, the address just past the last record.
        if (!isNull5)
        {
            // 00274560: daddu $5,$17,$zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetU64(17) + (ulong)(long)(int)0)));
            // 00274564: daddu $4,$29,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(29) + (ulong)(long)(int)0)));
            // 00274568: jal 0x463750
            ctx->SetU64(31, 0x274570);
            // 0027456C: addiu $6,$zero,0x8
            ctx->SetS32(6, (int)((long)0 + 8));
            // $5 is set before $4 here; the arguments match the other calls: sp, sp+0x10, 8.
            sub_00463750(ctx, ram);
            // 00274570: b 0x274580
            // 00274574: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // 00274578: sw $0,0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 0027457C: sw $18,0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // 00274580: lui $2,0x4c
        ctx->SetS32(2, (int)(0x4C << 16));  // 004C0000
        // 00274584: lui $17,0x49
        ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        // 00274588: addiu $2,$2,-0x38
        ctx->SetS32(2, (int)((long)(int)ctx->GetU32(2) + -56));
        // 0027458C: ldl $3,0x7($29)
        LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        // 00274590: ldr $3,0x0($29)
        LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        // 00274594: ldl $4,0xf($29)
        LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        // 00274598: ldr $4,0x8($29)
        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        // 0027459C: sdl $3,0x6f($16)
        StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111u);
        // 002745A0: sdr $3,0x68($16)
        StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104u);
        // 002745A4: sdl $4,0x77($16)
        StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119u);
        // 002745A8: sdr $4,0x70($16)
        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112u);
        // 002745AC: sw $2,0x7c($16)
        Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
        // 002745B0: lw $3,0x2930($17)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        // 002745B4: bnel $3,$zero,0x2745d8
        if (!(ctx->GetU64(3) == (ulong)(long)(int)ctx->GetU64(0)))
        {
            // 002745B8: lui $17,0x49
            ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        }
        else
        {
            // 002745BC: jal 0x3c03b0
            ctx->SetU64(31, 0x2745C4);
            // 002745C0: addiu $4,$zero,0x10
            ctx->SetS32(4, (int)((long)0 + 16));
            // Reached only when the word at 0x490000 + 0x2930 = 0x492930 is zero. The branch above
            // is branch-likely (bnel), so its delay-slot lui runs only when the branch is taken.
            // That is why the lui sits inside the if, and why this path repeats it at 002745D4.
            // sub_003C03B0 gets $4 = 16, and its $2 result is passed straight to sub_0027B220.
            sub_003C03B0(ctx, ram);
            // 002745C4: jal 0x27b220
            ctx->SetU64(31, 0x2745CC);
            // 002745C8: daddu $4,$2,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + (ulong)(long)(int)0)));
            // $2 from sub_0027B220 is stored at 0x492930 and reread into $3, so both paths hand
            // obj+0x04 whatever the global holds. If it returns zero, the global stays zero and
            // the next run of this routine repeats the creation.
            sub_0027B220(ctx, ram);
            // 002745CC: sw $2,0x2930($17)
            Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
            // 002745D0: lw $3,0x2930($17)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 10544u));
            // 002745D4: lui $17,0x49
            ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        }
        // 002745D8: lw $2,0x2934($17)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        // 002745DC: bnez $2,0x2745f8
        bool exists2 = !(ctx->GetU64(2) == (ulong)(long)(int)ctx->GetU64(0));
        // 002745E0: sw $3,0x4($16)
        Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        // The store of the first cached pointer into obj+0x04 is the delay slot of this bnez, so
        // it happens before the test of 0x492934 on both paths. Each helper follows one pattern:
        // reuse a nonzero global, otherwise call sub_003C03B0 with a constant in $4, then a second
        // routine, store the result, reread it and place it in the next field. Global, $4 and
        // field: 0x492930/16/+0x04, 0x492934/16/+0x08, 0x492938/16/+0x0C, 0x492F40/16/+0x10,
        // 0x492940/16/+0x14, 0x492F44/16/+0x18, 0x492918/20/+0x1C, 0x49291C/32/+0x20,
        // 0x49292C/140/+0x24.
        if (!exists2)
        {
            // 002745E4: jal 0x3c03b0
            ctx->SetU64(31, 0x2745EC);
            // 002745E8: addiu $4,$zero,0x10
            ctx->SetS32(4, (int)((long)0 + 16));
            sub_003C03B0(ctx, ram);
            // 002745EC: jal 0x27b500
            ctx->SetU64(31, 0x2745F4);
            // 002745F0: daddu $4,$2,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + (ulong)(long)(int)0)));
            // The result is stored at 0x492934, then read back and written to obj+0x08 in the
            // delay slot of the next test.
            sub_0027B500(ctx, ram);
            // 002745F4: sw $2,0x2934($17)
            Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
        }
        // 002745F8: lw $3,0x2934($17)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        // 002745FC: lui $17,0x49
        ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        // 00274600: lw $2,0x2938($17)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        // 00274604: bnez $2,0x274620
        bool exists3 = !(ctx->GetU64(2) == (ulong)(long)(int)ctx->GetU64(0));
        // 00274608: sw $3,0x8($16)
        Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if (!exists3)
        {
            // 0027460C: jal 0x3c03b0
            ctx->SetU64(31, 0x274614);
            // 00274610: addiu $4,$zero,0x10
            ctx->SetS32(4, (int)((long)0 + 16));
            sub_003C03B0(ctx, ram);
            // 00274614: jal 0x27b8d8
            ctx->SetU64(31, 0x27461C);
            // 00274618: daddu $4,$2,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + (ulong)(long)(int)0)));
            // The result is stored at 0x492938 and ends up in obj+0x0C.
            sub_0027B8D8(ctx, ram);
            // 0027461C: sw $2,0x2938($17)
            Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
        }
        // 00274620: lw $3,0x2938($17)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        // 00274624: lui $17,0x49
        ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        // 00274628: lw $2,0x2f40($17)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        // 0027462C: bnez $2,0x274648
        bool exists4 = !(ctx->GetU64(2) == (ulong)(long)(int)ctx->GetU64(0));
        // 00274630: sw $3,0xc($16)
        Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        if (!exists4)
        {
            // 00274634: jal 0x3c03b0
            ctx->SetU64(31, 0x27463C);
            // 00274638: addiu $4,$zero,0x10
            ctx->SetS32(4, (int)((long)0 + 16));
            sub_003C03B0(ctx, ram);
            // 0027463C: jal 0x280568
            ctx->SetU64(31, 0x274644);
            // 00274640: daddu $4,$2,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + (ulong)(long)(int)0)));
            // 0x490000 + 0x2F40 = 0x492F40 lies apart from the 0x4929xx words, but its value still
            // goes to the next field, obj+0x10.
            sub_00280568(ctx, ram);
            // 00274644: sw $2,0x2f40($17)
            Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
        }
        // 00274648: lw $3,0x2f40($17)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        // 0027464C: lui $17,0x49
        ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        // 00274650: lw $2,0x2940($17)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        // 00274654: bnez $2,0x274670
        bool exists5 = !(ctx->GetU64(2) == (ulong)(long)(int)ctx->GetU64(0));
        // 00274658: sw $3,0x10($16)
        Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        if (!exists5)
        {
            // 0027465C: jal 0x3c03b0
            ctx->SetU64(31, 0x274664);
            // 00274660: addiu $4,$zero,0x10
            ctx->SetS32(4, (int)((long)0 + 16));
            sub_003C03B0(ctx, ram);
            // 00274664: jal 0x27c2a8
            ctx->SetU64(31, 0x27466C);
            // 00274668: daddu $4,$2,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + (ulong)(long)(int)0)));
            // The result is stored at 0x492940 and ends up in obj+0x14.
            sub_0027C2A8(ctx, ram);
            // 0027466C: sw $2,0x2940($17)
            Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
        }
        // 00274670: lw $3,0x2940($17)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        // 00274674: lui $17,0x49
        ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        // 00274678: lw $2,0x2f44($17)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        // 0027467C: bnez $2,0x274698
        bool exists6 = !(ctx->GetU64(2) == (ulong)(long)(int)ctx->GetU64(0));
        // 00274680: sw $3,0x14($16)
        Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        if (!exists6)
        {
            // 00274684: jal 0x3c03b0
            ctx->SetU64(31, 0x27468C);
            // 00274688: addiu $4,$zero,0x10
            ctx->SetS32(4, (int)((long)0 + 16));
            sub_003C03B0(ctx, ram);
            // 0027468C: jal 0x280950
            ctx->SetU64(31, 0x274694);
            // 00274690: daddu $4,$2,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + (ulong)(long)(int)0)));
            // The result is stored at 0x492F44 and ends up in obj+0x18.
            sub_00280950(ctx, ram);
            // 00274694: sw $2,0x2f44($17)
            Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
        }
        // 00274698: lw $3,0x2f44($17)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        // 0027469C: lui $17,0x49
        ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        // 002746A0: lw $2,0x2918($17)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        // 002746A4: bnez $2,0x2746c0
        bool exists7 = !(ctx->GetU64(2) == (ulong)(long)(int)ctx->GetU64(0));
        // 002746A8: sw $3,0x18($16)
        Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        if (!exists7)
        {
            // 002746AC: jal 0x3c03b0
            ctx->SetU64(31, 0x2746B4);
            // 002746B0: addiu $4,$zero,0x14
            ctx->SetS32(4, (int)((long)0 + 20));
            // $4 is 20 here, not 16.
            sub_003C03B0(ctx, ram);
            // 002746B4: jal 0x27a020
            ctx->SetU64(31, 0x2746BC);
            // 002746B8: daddu $4,$2,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + (ulong)(long)(int)0)));
            sub_0027A020(ctx, ram);
            // 002746BC: sw $2,0x2918($17)
            Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
        }
        // 002746C0: lw $3,0x2918($17)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        // 002746C4: lui $17,0x49
        ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        // 002746C8: lw $2,0x291c($17)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        // 002746CC: bnez $2,0x2746e8
        bool exists8 = !(ctx->GetU64(2) == (ulong)(long)(int)ctx->GetU64(0));
        // 002746D0: sw $3,0x1c($16)
        Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        if (!exists8)
        {
            // 002746D4: jal 0x3c03b0
            ctx->SetU64(31, 0x2746DC);
            // 002746D8: addiu $4,$zero,0x20
            ctx->SetS32(4, (int)((long)0 + 32));
            // $4 is 32 here.
            sub_003C03B0(ctx, ram);
            // 002746DC: jal 0x272b68
            ctx->SetU64(31, 0x2746E4);
            // 002746E0: daddu $4,$2,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + (ulong)(long)(int)0)));
            sub_00272B68(ctx, ram);
            // 002746E4: sw $2,0x291c($17)
            Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
        }
        // 002746E8: lw $3,0x291c($17)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        // 002746EC: lui $17,0x49
        ctx->SetS32(17, (int)(0x49 << 16));  // 00490000
        // 002746F0: lw $2,0x292c($17)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        // 002746F4: bnez $2,0x274710
        bool exists9 = !(ctx->GetU64(2) == (ulong)(long)(int)ctx->GetU64(0));
        // 002746F8: sw $3,0x20($16)
        Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        if (!exists9)
        {
            // 002746FC: jal 0x3c03b0
            ctx->SetU64(31, 0x274704);
            // 00274700: addiu $4,$zero,0x8c
            ctx->SetS32(4, (int)((long)0 + 140));
            // $4 is 140 here, the largest of the nine constants.
            sub_003C03B0(ctx, ram);
            // 00274704: jal 0x273678
            ctx->SetU64(31, 0x27470C);
            // 00274708: daddu $4,$2,$zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + (ulong)(long)(int)0)));
            // The result is stored at 0x49292C, read into $6 and written to obj+0x24 before the
            // setup calls.
            sub_00273678(ctx, ram);
            // 0027470C: sw $2,0x292c($17)
            Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
        }
        // 00274710: lw $6,0x292c($17)
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        // 00274714: lui $2,0x4c
        ctx->SetS32(2, (int)(0x4C << 16));  // 004C0000
        // 00274718: addiu $3,$zero,0x1
        ctx->SetS32(3, (int)((long)0 + 1));
        // 0027471C: addiu $17,$2,-0x28
        ctx->SetS32(17, (int)((long)(int)ctx->GetU32(2) + -40));
        // 00274720: sw $6,0x24($16)
        Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(6));
        // 00274724: daddu $5,$17,$zero
        ctx->SetU64(5, (ulong)((long)(ctx->GetU64(17) + (ulong)(long)(int)0)));
        // 00274728: lw $4,0x4($16)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // 0027472C: addiu $6,$16,0x28
        ctx->SetS32(6, (int)((long)(int)ctx->GetU32(16) + 40));
        // 00274730: jal 0x27b380
        ctx->SetU64(31, 0x274738);
        // 00274734: sw $3,0x0($16)
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // obj+0x00 is set to 1 in the delay slot, so it already holds 1 when sub_0027B380 starts.
        // Arguments are $4 = the helper in obj+0x04 (cached at 0x492930), $5 = 0x4C0000 - 0x28 =
        // 0x4BFFD8 and $6 = obj+0x28, the first staged slot.
        sub_0027B380(ctx, ram);
        // 00274738: lw $3,0x0($16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
        // 0027473C: beq $3,$zero,0x274750
        bool isFlagClear = ctx->GetU64(3) == (ulong)(long)(int)ctx->GetU64(0);
        // 00274740: daddu $5,$17,$zero
        ctx->SetU64(5, (ulong)((long)(ctx->GetU64(17) + (ulong)(long)(int)0)));
        // The second setup step runs only if obj+0x00 is still nonzero after sub_0027B380, and
        // that word is reread from memory. $5 = 0x4BFFD8 is copied from $17 in the delay slot, so
        // it is set on both paths.
        if (!isFlagClear)
        {
            // 00274744: lw $4,0x8($16)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
            // 00274748: jal 0x27b660
            ctx->SetU64(31, 0x274750);
            // 0027474C: addiu $6,$16,0x38
            ctx->SetS32(6, (int)((long)(int)ctx->GetU32(16) + 56));
            // Arguments are $4 = the helper in obj+0x08 (cached at 0x492934), $5 = 0x4BFFD8 and $6
            // = obj+0x38, the second staged slot.
            sub_0027B660(ctx, ram);
        }
        // 00274750: daddu $2,$16,$zero
        ctx->SetU64(2, (ulong)((long)(ctx->GetU64(16) + (ulong)(long)(int)0)));
        // 00274754: lq $17,0x50($29)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 00274758: lq $16,0x60($29)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // 0027475C: lq $18,0x40($29)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 00274760: ld $31,0x30($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // 00274764: jr $31
        // 00274768: addiu $29,$29,0x70
        ctx->SetS32(29, (int)((long)(int)ctx->GetU32(29) + 112));
        // $2 holds the object pointer on return. $16-$18 are restored as full 128-bit values, and
        // sp is raised by 0x70 in the jr delay slot before control passes to the dispatcher with
        // the reloaded $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
