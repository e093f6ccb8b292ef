using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// [RECOMP v1] addr=0x001AD320 size=0x00000320
    /// </summary>
    public static void sub_001AD320(CpuContext* ctx, byte* ram)
    {
        // Pushes a 160-byte frame and saves $16 to $19, $31 and $f20 at offsets 64 and up. Offsets
        // 0 to 63 form a buffer passed by address to later calls. When CheckEntry returns true
        // none of this runs and no frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x001AD320, ctx, ram)) return;
        // 0x001AD320: addiu $29, $29, -160
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        // 0x001AD324: sq $17, 112($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // 0x001AD328: sq $16, 128($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // 0x001AD32C: addu $17, $4, $0
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x001AD330: sq $18, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        // 0x001AD334: addu $16, $6, $0
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        // 0x001AD338: sq $19, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        // 0x001AD33C: addu $18, $5, $0
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // 0x001AD340: sd $31, 64($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // 0x001AD344: jal 0x001DD710
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD34C));
        // 0x001AD348: swc1 $f20, 144($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
        // jal sets $31 to the address after the delay slot. The delay-slot store is emitted first
        // because the processor runs it before the callee, and every call below keeps that order.
        sub_001DD710(ctx, ram);
        // 0x001AD34C: beql $2, $0, 0x001AD620
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // 0x001AD350: addiu $2, $0, 2
            ctx->SetS32(2, 2);
            // Branch-likely, so 2 is loaded only when sub_001DD710 returned zero. That exit still
            // restores every saved register.
            goto L_001AD620;
        }
        // 0x001AD354: lw $4, 180($17)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u)));
        // 0x001AD35C: jal 0x00255750
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD364));
        // 0x001AD360: lh $5, 4($18)
        ctx->SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u)));
        // $5 is loaded sign-extended from the half at 4($18) in the delay slot, so it must stay
        // ahead of the call. The result moves to $19, which survives the later calls.
        sub_00255750(ctx, ram);
        // 0x001AD364: addu $19, $2, $0
        ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // 0x001AD368: lw $2, 8($18)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u)));
        // 0x001AD36C: beql $2, $0, 0x001AD39C
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // 0x001AD370: lui $1, 0x3F80
            ctx->SetS32(1, (int)unchecked(1065353216u));
            // A zero word at 8($18) leaves $1 holding 0x3F800000, the single-precision bit pattern
            // of 1.0, which becomes $f20. A nonzero word takes the short path through sub_00121018
            // and sub_001AA008.
            goto L_001AD39C;
        }
        // 0x001AD374: jal 0x00121018
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD37C));
        // 0x001AD378: lw $4, 1520($17)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520u)));
        sub_00121018(ctx, ram);
        // 0x001AD37C: addu $4, $17, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // 0x001AD380: addu $5, $19, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        // 0x001AD384: addiu $7, $18, 8
        ctx->SetS32(7, (int)(((int)ctx->GetS32(18)) + 8));
        // 0x001AD388: jal 0x001AA008
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD390));
        // 0x001AD38C: addu $6, $0, $0
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Short path: sub_001AA008 gets $17, $19, 0 and $18 plus 8, and its $2 becomes this
        // routine's result.
        sub_001AA008(ctx, ram);
        // 0x001AD390: b 0x001AD624
        // 0x001AD394: lq $16, 128($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // The delay slot has already reloaded $16, so the jump lands past the L_001AD620 reload
        // and does not repeat it.
        goto L_001AD624;
L_001AD39C:
        // 0x001AD39C: mtc1 $1, $f20
        ctx->SetFpuBits(20, (uint)ctx->GetU32(1));
        // 0x001AD3A0: jal 0x001E15F0
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD3A8));
        // 0x001AD3A4: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_001E15F0(ctx, ram);
        // 0x001AD3A8: addiu $3, $0, 1
        ctx->SetS32(3, 1);
        // 0x001AD3AC: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD3B0: sw $3, 16($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, (uint)ctx->GetU32(3));
        // 0x001AD3B4: mov.s $f12, $f20
        ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
        // 0x001AD3B8: mov.s $f13, $f20
        ctx->SetFpuBits(13, (uint)ctx->GetFpuBits(20));
        // 0x001AD3BC: jal 0x001E1728
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD3C4));
        // 0x001AD3C0: mov.s $f14, $f20
        ctx->SetFpuBits(14, (uint)ctx->GetFpuBits(20));
        // Called with 1 stored at 16($29) and $f12, $f13 and $f14 all equal to $f20. The $f14 copy
        // sits in the delay slot.
        sub_001E1728(ctx, ram);
        // 0x001AD3C4: lbu $2, 6($16)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6u));
        // 0x001AD3C8: addiu $4, $0, -16385
        ctx->SetS32(4, -16385);
        // 0x001AD3CC: lw $3, 28($29)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u)));
        // 0x001AD3D0: srl $2, $2, 1
        ctx->SetS32(2, (int)((int)((uint)((int)ctx->GetU32(2)) >> 1)));
        // 0x001AD3D4: and $3, $3, $4
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(4)));
        // 0x001AD3D8: xori $2, $2, 1
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ (ulong)1));
        // 0x001AD3DC: andi $2, $2, 1
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & (ulong)1));
        // 0x001AD3E0: beq $2, $0, 0x001AD3F0
        bool branchLikely_13 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x001AD3E4: sw $3, 28($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, (uint)ctx->GetU32(3));
        // The branch is tested before the delay-slot store, so 28($29) always gets the word with
        // bit 14 cleared (mask 0xFFFFBFFF from -16385). Bit 14 is then set only when bit 1 of byte
        // 6 of the $16 record is clear, because xori 1 inverts it.
        if (branchLikely_13)
        {
            goto L_001AD3F0;
        }
        // 0x001AD3E8: ori $2, $3, 16384
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) | (ulong)16384));
        // 0x001AD3EC: sw $2, 28($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, (uint)ctx->GetU32(2));
L_001AD3F0:
        // 0x001AD3F0: lw $2, 28($29)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u)));
        // 0x001AD3F4: lui $3, 0xFFFF
        ctx->SetS32(3, -65536);
        // 0x001AD3F8: lbu $4, 6($16)
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6u));
        // 0x001AD3FC: ori $3, $3, 32767
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | (ulong)32767));
        // 0x001AD400: and $2, $2, $3
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
        // 0x001AD404: srl $4, $4, 2
        ctx->SetS32(4, (int)((int)((uint)((int)ctx->GetU32(4)) >> 2)));
        // 0x001AD408: andi $4, $4, 1
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) & (ulong)1));
        // 0x001AD40C: beq $4, $0, 0x001AD41C
        bool branchLikely_14 = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x001AD410: sw $2, 28($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, (uint)ctx->GetU32(2));
        // Same pattern for bit 15. The mask 0xFFFF7FFF comes from lui 0xFFFF and ori 0x7FFF, and
        // bit 15 is set only when bit 2 of byte 6 is set, with no inversion.
        if (branchLikely_14)
        {
            goto L_001AD41C;
        }
        // 0x001AD414: ori $2, $2, 32768
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | (ulong)32768));
        // 0x001AD418: sw $2, 28($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, (uint)ctx->GetU32(2));
L_001AD41C:
        // 0x001AD41C: lbu $2, 2($16)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2u));
        // 0x001AD420: addu $5, $2, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // 0x001AD424: addiu $2, $2, 2
        ctx->SetS32(2, (int)(((int)ctx->GetS32(2)) + 2));
        // 0x001AD428: sll $2, $2, 24
        ctx->SetS32(2, (int)((int)((uint)((int)ctx->GetU32(2)) << 24)));
        // 0x001AD42C: sra $4, $2, 24
        ctx->SetS32(4, (int)(ctx->GetS32(2) >> 24));
        // 0x001AD430: sltiu $3, $4, 10
        ctx->SetU64(3, (ulong)((ulong)((ctx->GetU64(4) < (ulong)10) ? 1 : 0)));
        // 0x001AD434: beq $3, $0, 0x001AD554
        bool branchLikely_16 = ctx->GetU64(3) == ctx->GetU64(0);
        // 0x001AD438: lui $2, 0x4B
        ctx->SetS32(2, (int)unchecked(4915200u));
        // Byte 2 of the $16 record plus 2 is narrowed to a signed byte by the sll/sra pair. It is
        // then compared unsigned against 10, so only stored values that read as -2 through 7 pick
        // a table entry. Example: 0xFE gives 256, low byte 0, entry 0. 0x07 gives 9, the last
        // entry. 0x08 gives 10 and 0x80 gives -126, which is huge as unsigned, so both take the
        // L_001AD554 path. The test reads $3 before the delay-slot lui, which only writes $2.
        if (branchLikely_16)
        {
            goto L_001AD554;
        }
        // 0x001AD43C: sll $3, $4, 2
        ctx->SetS32(3, (int)((int)((uint)((int)ctx->GetU32(4)) << 2)));
        // 0x001AD440: addiu $2, $2, 23792
        ctx->SetS32(2, (int)(((int)ctx->GetS32(2)) + 23792));
        // 0x001AD444: addu $3, $3, $2
        ctx->SetS32(3, (int)(((int)ctx->GetS32(3)) + ((int)ctx->GetS32(2))));
        // 0x001AD448: lw $4, 0($3)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // 0x001AD44C: jr $4
        switch (ctx->GetU32(4))
        {
            // The table at 0x004B5CF0 (0x004B0000 plus 0x5CF0) holds four-byte code addresses,
            // indexed by the value above times 4. Each case must name a label inside this routine,
            // and a new table target needs a case here or it falls to the dispatcher below.
            case 0x001AD454:
                goto L_001AD454;
            case 0x001AD468:
                goto L_001AD468;
            case 0x001AD4BC:
                goto L_001AD4BC;
            case 0x001AD4D4:
                goto L_001AD4D4;
            case 0x001AD4F4:
                goto L_001AD4F4;
            case 0x001AD514:
                goto L_001AD514;
            case 0x001AD534:
                goto L_001AD534;
            default:
                // An address with no case hands control to the dispatcher and this routine returns
                // at once, without the epilogue. $29 still points at the 160-byte frame and the
                // saved registers are not reloaded here.
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
        }
// Clears the low 8 bits of the word at 28($29) (mask 0xFFFFFF00). It rejoins at L_001AD59C, which
// loads byte 3 itself, while the other entries load it in their delay slot.
L_001AD454:
        // 0x001AD454: lw $2, 28($29)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u)));
        // 0x001AD458: addiu $3, $0, -256
        ctx->SetS32(3, -256);
        // 0x001AD45C: and $2, $2, $3
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
        // 0x001AD460: b 0x001AD59C
        // 0x001AD464: sw $2, 28($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, (uint)ctx->GetU32(2));
        goto L_001AD59C;
// Calls sub_001E16D8 with $5 set to 0, 2, 4 and 6 in turn. It then calls sub_001E1728 with $f12 =
// 1.0, $f13 = 2.0 (0x40000000), and $f14 copied from $f12.
L_001AD468:
        // 0x001AD468: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD46C: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD474));
        // 0x001AD470: addu $5, $0, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001E16D8(ctx, ram);
        // 0x001AD474: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD478: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD480));
        // 0x001AD47C: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        sub_001E16D8(ctx, ram);
        // 0x001AD480: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD484: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD48C));
        // 0x001AD488: addiu $5, $0, 4
        ctx->SetS32(5, 4);
        sub_001E16D8(ctx, ram);
        // 0x001AD48C: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD490: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD498));
        // 0x001AD494: addiu $5, $0, 6
        ctx->SetS32(5, 6);
        sub_001E16D8(ctx, ram);
        // 0x001AD498: lui $1, 0x3F80
        ctx->SetS32(1, (int)unchecked(1065353216u));
        // 0x001AD49C: mtc1 $1, $f12
        ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
        // 0x001AD4A0: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD4A4: lui $1, 0x4000
        ctx->SetS32(1, (int)unchecked(1073741824u));
        // 0x001AD4A8: mtc1 $1, $f13
        ctx->SetFpuBits(13, (uint)ctx->GetU32(1));
        // 0x001AD4AC: jal 0x001E1728
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD4B4));
        // 0x001AD4B0: mov.s $f14, $f12
        ctx->SetFpuBits(14, (uint)ctx->GetFpuBits(12));
        sub_001E1728(ctx, ram);
        // 0x001AD4B4: b 0x001AD5A0
        // 0x001AD4B8: lb $3, 3($16)
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
        goto L_001AD5A0;
// $5 still holds byte 2 of the $16 record zero-extended. The sll/sra pair passes it sign-extended,
// so 0xFE arrives as -2.
L_001AD4BC:
        // 0x001AD4BC: sll $5, $5, 24
        ctx->SetS32(5, (int)((int)((uint)((int)ctx->GetU32(5)) << 24)));
        // 0x001AD4C0: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD4C4: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD4CC));
        // 0x001AD4C8: sra $5, $5, 24
        ctx->SetS32(5, (int)(ctx->GetS32(5) >> 24));
        sub_001E16D8(ctx, ram);
        // 0x001AD4CC: b 0x001AD5A0
        // 0x001AD4D0: lb $3, 3($16)
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
        goto L_001AD5A0;
// These four entries each call sub_001E16D8 twice, with $5 pairs (0, 2), (2, 4), (4, 6) and (6,
// 0), then jump to L_001AD5A0.
L_001AD4D4:
        // 0x001AD4D4: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD4D8: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD4E0));
        // 0x001AD4DC: addu $5, $0, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001E16D8(ctx, ram);
        // 0x001AD4E0: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD4E4: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD4EC));
        // 0x001AD4E8: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        sub_001E16D8(ctx, ram);
        // 0x001AD4EC: b 0x001AD5A0
        // 0x001AD4F0: lb $3, 3($16)
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
        goto L_001AD5A0;
L_001AD4F4:
        // 0x001AD4F4: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD4F8: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD500));
        // 0x001AD4FC: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        sub_001E16D8(ctx, ram);
        // 0x001AD500: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD504: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD50C));
        // 0x001AD508: addiu $5, $0, 4
        ctx->SetS32(5, 4);
        sub_001E16D8(ctx, ram);
        // 0x001AD50C: b 0x001AD5A0
        // 0x001AD510: lb $3, 3($16)
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
        goto L_001AD5A0;
L_001AD514:
        // 0x001AD514: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD518: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD520));
        // 0x001AD51C: addiu $5, $0, 4
        ctx->SetS32(5, 4);
        sub_001E16D8(ctx, ram);
        // 0x001AD520: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD524: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD52C));
        // 0x001AD528: addiu $5, $0, 6
        ctx->SetS32(5, 6);
        sub_001E16D8(ctx, ram);
        // 0x001AD52C: b 0x001AD5A0
        // 0x001AD530: lb $3, 3($16)
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
        goto L_001AD5A0;
L_001AD534:
        // 0x001AD534: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD538: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD540));
        // 0x001AD53C: addiu $5, $0, 6
        ctx->SetS32(5, 6);
        sub_001E16D8(ctx, ram);
        // 0x001AD540: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD544: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD54C));
        // 0x001AD548: addu $5, $0, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001E16D8(ctx, ram);
        // 0x001AD54C: b 0x001AD5A0
        // 0x001AD550: lb $3, 3($16)
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
        goto L_001AD5A0;
// Out-of-range index: all four sub_001E16D8 calls, then sub_001E1728 with $f12 from $f20. $f20 is
// 1.0 on this path, so the arguments match the L_001AD468 entry.
L_001AD554:
        // 0x001AD554: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD558: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD560));
        // 0x001AD55C: addu $5, $0, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001E16D8(ctx, ram);
        // 0x001AD560: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD564: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD56C));
        // 0x001AD568: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        sub_001E16D8(ctx, ram);
        // 0x001AD56C: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD570: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD578));
        // 0x001AD574: addiu $5, $0, 4
        ctx->SetS32(5, 4);
        sub_001E16D8(ctx, ram);
        // 0x001AD578: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD57C: jal 0x001E16D8
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD584));
        // 0x001AD580: addiu $5, $0, 6
        ctx->SetS32(5, 6);
        sub_001E16D8(ctx, ram);
        // 0x001AD584: mov.s $f12, $f20
        ctx->SetFpuBits(12, (uint)ctx->GetFpuBits(20));
        // 0x001AD588: lui $1, 0x4000
        ctx->SetS32(1, (int)unchecked(1073741824u));
        // 0x001AD58C: mtc1 $1, $f13
        ctx->SetFpuBits(13, (uint)ctx->GetU32(1));
        // 0x001AD590: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // 0x001AD594: jal 0x001E1728
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD59C));
        // 0x001AD598: mov.s $f14, $f12
        ctx->SetFpuBits(14, (uint)ctx->GetFpuBits(12));
        sub_001E1728(ctx, ram);
L_001AD59C:
        // 0x001AD59C: lb $3, 3($16)
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
// $3 holds byte 3 of the $16 record sign-extended. -1 stores -3 at 52($29) and -2 stores -2 there.
// 0 through 7 go to sub_001E1700 sign-extended. Each of these then calls sub_001AA008 with the
// frame buffer. Any other value (8 to 127, or -128 to -3) skips that call and returns 0.
L_001AD5A0:
        // 0x001AD5A0: addiu $2, $0, -1
        ctx->SetS32(2, -1);
        // 0x001AD5A4: beq $3, $2, 0x001AD5D8
        bool branchLikely_39 = ctx->GetU64(3) == ctx->GetU64(2);
        // 0x001AD5A8: lbu $5, 3($16)
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
        if (branchLikely_39)
        {
            // The delay-slot lbu runs before this jump, so $5 holds byte 3 zero-extended on every
            // path from here.
            goto L_001AD5D8;
        }
        // 0x001AD5AC: bgez $3, 0x001AD5C8
        bool branchLikely_40 = ctx->GetS64(3) >= 0L;
        // 0x001AD5B0: slti $2, $3, 8
        ctx->SetU64(2, (ulong)((ulong)((ctx->GetS64(3) < (long)8) ? 1 : 0)));
        // bgez tests $3 before the delay slot writes $2. $2 then holds 1 for 0 to 7 and 0 for 8
        // and up.
        if (branchLikely_40)
        {
            goto L_001AD5C8;
        }
        // 0x001AD5B4: addiu $2, $0, -2
        ctx->SetS32(2, -2);
        // 0x001AD5B8: beql $3, $2, 0x001AD600
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            // 0x001AD5BC: sw $3, 52($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, (uint)ctx->GetU32(3));
            // Branch-likely: -2 is stored at 52($29) only when $3 is -2.
            goto L_001AD600;
        }
        // 0x001AD5C0: b 0x001AD5F8
        // 0x001AD5C4: lui $3, 0x4C
        ctx->SetS32(3, (int)unchecked(4980736u));
        goto L_001AD5F8;
L_001AD5C8:
        // 0x001AD5C8: beq $2, $0, 0x001AD5F4
        bool branchLikely_41 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x001AD5CC: sll $5, $5, 24
        ctx->SetS32(5, (int)((int)((uint)((int)ctx->GetU32(5)) << 24)));
        // The delay-slot sll runs on both paths but is used only on the L_001AD5E4 path, which
        // finishes the sign extension.
        if (branchLikely_41)
        {
            goto L_001AD5F4;
        }
        // 0x001AD5D0: b 0x001AD5E4
        // 0x001AD5D4: addu $4, $29, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        goto L_001AD5E4;
L_001AD5D8:
        // 0x001AD5D8: addiu $2, $0, -3
        ctx->SetS32(2, -3);
        // 0x001AD5DC: b 0x001AD600
        // 0x001AD5E0: sw $2, 52($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, (uint)ctx->GetU32(2));
        goto L_001AD600;
L_001AD5E4:
        // 0x001AD5E4: jal 0x001E1700
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD5EC));
        // 0x001AD5E8: sra $5, $5, 24
        ctx->SetS32(5, (int)(ctx->GetS32(5) >> 24));
        sub_001E1700(ctx, ram);
        // 0x001AD5EC: b 0x001AD604
        // 0x001AD5F0: addu $4, $17, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        goto L_001AD604;
L_001AD5F4:
        // 0x001AD5F4: lui $3, 0x4C
        ctx->SetS32(3, (int)unchecked(4980736u));
L_001AD5F8:
        // 0x001AD5F8: b 0x001AD618
        // 0x001AD5FC: addu $2, $0, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        goto L_001AD618;
L_001AD600:
        // 0x001AD600: addu $4, $17, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
L_001AD604:
        // 0x001AD604: addu $5, $19, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        // 0x001AD608: addiu $7, $18, 8
        ctx->SetS32(7, (int)(((int)ctx->GetS32(18)) + 8));
        // 0x001AD60C: jal 0x001AA008
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD614));
        // 0x001AD610: addu $6, $29, $0
        ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // $6 is the frame buffer here, not 0 as on the short path. $4 was set at L_001AD600 or in
        // a delay slot before the jump to L_001AD604.
        sub_001AA008(ctx, ram);
        // 0x001AD614: lui $3, 0x4C
        ctx->SetS32(3, (int)unchecked(4980736u));
// Every path here stores 0x004B8020 (0x004C0000 minus 32736) at 0($29). $2 is 0 when the call was
// skipped, else the sub_001AA008 result.
L_001AD618:
        // 0x001AD618: addiu $3, $3, -32736
        ctx->SetS32(3, (int)(((int)ctx->GetS32(3)) + -32736));
        // 0x001AD61C: sw $3, 0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(3));
// Also the exit for the early return of 2, which has not yet reloaded $16.
L_001AD620:
        // 0x001AD620: lq $16, 128($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
L_001AD624:
        // 0x001AD624: lq $17, 112($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // 0x001AD628: lq $18, 96($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // 0x001AD62C: lq $19, 80($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 0x001AD630: ld $31, 64($29)
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        // 0x001AD634: lwc1 $f20, 144($29)
        ctx->SetFpuBits(20, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        // 0x001AD638: jr $31
        // 0x001AD63C: addiu $29, $29, 160
        ctx->SetS32(29, (int)(((int)ctx->GetS32(29)) + 160));
        // $29 is restored in the jr delay slot before control returns through the dispatcher to
        // the address reloaded into $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// [RECOMP v1] addr=0x001AD640 size=0x000000E0
    /// </summary>
    public static void sub_001AD640(CpuContext* ctx, byte* ram)
    {
        // Pushes a 64-byte frame with $31 at 0, $18 at 16, $17 at 32 and $16 at 48. Returns 1 in
        // $2 on success and 0 on any failed step.
        if (RuntimeDispatcher.CheckEntry(0x001AD640, ctx, ram)) return;
        // 0x001AD640: addiu $29, $29, -64
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        // 0x001AD644: sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 0x001AD648: sq $18, 16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 0x001AD64C: sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 0x001AD650: addu $18, $5, $0
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // 0x001AD654: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x001AD658: lw $2, 108($18)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 108u)));
        // 0x001AD65C: bne $2, $0, 0x001AD67C
        bool branchLikely_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 0x001AD660: addu $16, $4, $0
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // The test reads $2 before the delay slot copies $4 into $16. That copy happens on both
        // paths, since every later step uses $16.
        if (branchLikely_6)
        {
            goto L_001AD67C;
        }
        // 0x001AD664: lw $4, 180($16)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u)));
        // 0x001AD668: addu $5, $16, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // 0x001AD66C: jal 0x001DE7A0
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD674));
        // 0x001AD670: lw $6, 76($18)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u)));
        sub_001DE7A0(ctx, ram);
        // 0x001AD674: beq $2, $0, 0x001AD708
        bool branchLikely_11 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x001AD678: addu $2, $0, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // sub_001DE7A0 returning zero ends the routine with 0, which the delay slot has already
        // put in $2.
        if (branchLikely_11)
        {
            goto L_001AD708;
        }
L_001AD67C:
        // 0x001AD67C: lw $4, 180($16)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u)));
        // 0x001AD680: addu $5, $16, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // 0x001AD684: jal 0x001B60C0
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD68C));
        // 0x001AD688: lw $6, 76($18)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u)));
        sub_001B60C0(ctx, ram);
        // 0x001AD68C: addu $17, $2, $0
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // 0x001AD690: beq $17, $0, 0x001AD708
        bool branchLikely_18 = ctx->GetU64(17) == ctx->GetU64(0);
        // 0x001AD694: addu $2, $0, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // A zero from sub_001B60C0 returns 0. A nonzero result is kept in $17, a saved register,
        // because it is needed across the later calls.
        if (branchLikely_18)
        {
            goto L_001AD708;
        }
        // 0x001AD698: jal 0x0019ECD0
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD6A0));
        // 0x001AD69C: lw $4, 236($17)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u)));
        sub_0019ECD0(ctx, ram);
        // 0x001AD6A0: lw $3, 0($2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // 0x001AD6A4: addiu $5, $0, 15
        ctx->SetS32(5, 15);
        // 0x001AD6A8: lh $4, 112($3)
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u)));
        // 0x001AD6AC: lw $6, 116($3)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u)));
        // 0x001AD6B0: jalr $6
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD6B8));
        // 0x001AD6B4: addu $4, $2, $4
        ctx->SetS32(4, (int)(((int)ctx->GetS32(2)) + ((int)ctx->GetS32(4))));
        // The callee address is word 116 of the table whose address is the first word of the
        // object sub_0019ECD0 returned. The delay slot has already set $4 to that object plus the
        // signed half at 112 of the table, and $5 to 15, so these writes must stay ahead of the
        // call.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(6), ctx, ram);
        // 0x001AD6B8: sll $2, $2, 16
        ctx->SetS32(2, (int)((int)((uint)((int)ctx->GetU32(2)) << 16)));
        // 0x001AD6BC: sra $7, $2, 16
        ctx->SetS32(7, (int)(ctx->GetS32(2) >> 16));
        // 0x001AD6C0: beq $7, $0, 0x001AD6EC
        bool branchLikely_29 = ctx->GetU64(7) == ctx->GetU64(0);
        // 0x001AD6C4: addu $5, $17, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // Only the low 16 bits of the result count. They are sign-extended into $7, and zero
        // returns 0. A nonzero value stays in $7 as the fourth argument of the next indirect call.
        if (branchLikely_29)
        {
            goto L_001AD6EC;
        }
        // 0x001AD6C8: lw $3, 80($16)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
        // 0x001AD6CC: addu $6, $0, $0
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // 0x001AD6D0: addu $8, $0, $0
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // 0x001AD6D4: lh $4, 232($3)
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232u)));
        // 0x001AD6D8: lw $2, 236($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u)));
        // 0x001AD6DC: jalr $2
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD6E4));
        // 0x001AD6E0: addu $4, $16, $4
        ctx->SetS32(4, (int)(((int)ctx->GetS32(16)) + ((int)ctx->GetS32(4))));
        // Target and offset come from words 236 and 232 of the table whose address is word 80 of
        // the $16 object. Arguments are $16 plus that offset, $17, 0, the 16-bit value in $7, and
        // 0 in $8.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 0x001AD6E4: bnel $2, $0, 0x001AD6F4
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // 0x001AD6E8: lw $4, 180($16)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u)));
            // Branch-likely: $4 is loaded from 180($16) only when the second indirect call
            // returned nonzero. Zero falls to L_001AD6EC and returns 0.
            goto L_001AD6F4;
        }
L_001AD6EC:
        // 0x001AD6EC: b 0x001AD708
        // 0x001AD6F0: addu $2, $0, $0
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        goto L_001AD708;
L_001AD6F4:
        // 0x001AD6F4: addu $5, $16, $0
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // 0x001AD6F8: jal 0x001B6808
        ctx->SetU64(31, (ulong)unchecked((int)0x001AD700));
        // 0x001AD6FC: addu $6, $17, $0
        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // Reached only when both indirect calls return nonzero. $17 is then stored at 108($18) and
        // 1 is returned, and a later entry with that word nonzero skips the sub_001DE7A0 check.
        sub_001B6808(ctx, ram);
        // 0x001AD700: sw $17, 108($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 108u, (uint)ctx->GetU32(17));
        // 0x001AD704: addiu $2, $0, 1
        ctx->SetS32(2, 1);
// All exits share this epilogue with $2 already set to 0 or 1.
L_001AD708:
        // 0x001AD708: lq $16, 48($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x001AD70C: lq $17, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x001AD710: lq $18, 16($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x001AD714: ld $31, 0($29)
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x001AD718: jr $31
        // 0x001AD71C: addiu $29, $29, 64
        ctx->SetS32(29, (int)(((int)ctx->GetS32(29)) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// [RECOMP v1] addr=0x001AD720
    /// </summary>
    public static void sub_001AD720(CpuContext* ctx, byte* ram)
    {
        // Sign-extends the low 16 bits of $6 (0x0001FFFF becomes -1) and copies $4 into $8 before
        // continuing.
        if (RuntimeDispatcher.CheckEntry(0x001AD720, ctx, ram)) return;
        // 0x001AD720: sll $6, $6, 16
        ctx->SetS32(6, (int)((int)((uint)((int)ctx->GetU32(6)) << 16)));
        // 0x001AD724: addu $8, $4, $0
        ctx->SetU64(8, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x001AD728: sra $6, $6, 16
        ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));
        // The instructions at 0x001AD72C follow these with no jump, so control continues there as
        // a call. $31 is not written, so that routine returns straight to this routine's caller,
        // and no OnReturn is issued here.
        sub_001AD72C(ctx, ram);
    }

}
