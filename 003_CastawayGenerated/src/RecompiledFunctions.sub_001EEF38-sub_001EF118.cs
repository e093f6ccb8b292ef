using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>AUTO-GENERATED. Do not edit.</summary>
public static partial class RecompiledFunctions
{
    // sub_001EEF38 @ 0x001EEF38
    public static unsafe void sub_001EEF38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001EEF38u, ctx, ram)) return;
        // ADDIU $29, $29, 0xFF70
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // SQ $16, 0x80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // SQ $18, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // DADDU $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // SQ $17, 0x70($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        // DADDU $18, $5, $0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // SQ $19, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        // ADDIU $4, $16, 0x18
        ctx->SetS32(4, ctx->GetS32(16) + 24);
        // SD $31, 0x40($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // LW $3, 0x18($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        // LW $2, 0x10($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        // SW $3, 0x10($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        // BEQ $3, $2
        bool _b001EEF98 = ctx->GetU64(3) == ctx->GetU64(2);
        // SW $3, 0x0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
        if (!_b001EEF98)
        {
            // BEQ $3, $4
            bool _b001EEFA8 = ctx->GetU64(3) == ctx->GetU64(4);
            // SW $4, 0x20($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(4));
            if (!_b001EEFA8)
            {
                // DADDU $17, $4, $0
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                // LUI $19, 0x0059
                ctx->SetS32(19, 5832704);
                bool _bLoop;
                do
                {
                    // LW $2, 0x10($29)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    // LW $4, 0x0($29)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    // LW $3, 0x0($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    // SW $3, 0x10($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
                    // LW $2, 0x8($4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                    // BNE $2, $18
                    bool _b001EEFF0 = !(ctx->GetU64(2) == ctx->GetU64(18));
                    // ADDIU $5, $4, 0x8
                    ctx->SetS32(5, ctx->GetS32(4) + 8);
                    if (!_b001EEFF0)
                    {
                        // LW $5, 0x4($5)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                        // ADDIU $4, $19, 0x180
                        ctx->SetS32(4, ctx->GetS32(19) + 384);
                        // JAL 0x0040de70
                        ctx->SetU64(31, 0x001EEFACUL);
                        // ADDIU $6, $0, 0x1
                        ctx->SetS32(6, 1);
                        sub_0040DE70(ctx, ram);
                        // LW $2, 0x0($29)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        // SW $2, 0x30($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
                        // LW $3, 0x0($2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                        // SW $3, 0x30($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
                        // LW $4, 0x4($3)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        // LW $3, 0x4($4)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        // LW $2, 0x0($4)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                        // SW $2, 0x0($3)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
                        // LW $3, 0x0($4)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                        // LW $2, 0x4($4)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        // SW $2, 0x4($3)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                        // BEQ $4, $0
                        bool _b001EF048 = ctx->GetU64(4) == ctx->GetU64(0);
                        // LW $2, 0x30($29)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                        if (!_b001EF048)
                        {
                            // JAL 0x003c0540
                            ctx->SetU64(31, 0x001EEFE8UL);
                            sub_003C0540(ctx, ram);
                            // LW $2, 0x30($29)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                        }
                        // SW $2, 0x20($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                    }
                    // LW $3, 0x10($29)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    // LW $2, 0x10($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    // BEQ $3, $2
                    bool _b001EF070 = ctx->GetU64(3) == ctx->GetU64(2);
                    // SW $3, 0x0($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
                    if (_b001EF070) break;
                    // BNE $3, $17
                    _bLoop = !(ctx->GetU64(3) == ctx->GetU64(17));
                    // SW $17, 0x20($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(17));
                } while (_bLoop);
            }
        }
        // ADDIU $2, $16, 0x18
        ctx->SetS32(2, ctx->GetS32(16) + 24);
        // LQ $17, 0x70($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // SW $2, 0x10($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
        // LQ $16, 0x80($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // LQ $18, 0x60($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // LQ $19, 0x50($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // LD $31, 0x40($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        // SW $2, 0x20($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
        // ADDIU $29, $29, 0x90
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // JR $31
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    // sub_001EF030 @ 0x001EF030
    public static unsafe void sub_001EF030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001EF030u, ctx, ram)) return;
        // ADDIU $29, $29, 0xFF80
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // ADDIU $2, $0, 0x1
        ctx->SetS32(2, 1);
        // SQ $16, 0x70($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // SQ $17, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // DADDU $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // SQ $18, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // ADDIU $5, $16, 0x18
        ctx->SetS32(5, ctx->GetS32(16) + 24);
        // SD $31, 0x40($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // SW $2, 0x14($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2));
        // LW $4, 0x18($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        // LW $3, 0x10($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        // SW $4, 0x10($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
        // BEQ $4, $3
        bool _b001EF088 = ctx->GetU64(4) == ctx->GetU64(3);
        // SW $4, 0x0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(4));
        if (!_b001EF088)
        {
            // SW $5, 0x20($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(5));
            // BEQ $4, $5
            bool _b001EF0A0 = ctx->GetU64(4) == ctx->GetU64(5);
            // DADDU $17, $5, $0
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!_b001EF0A0)
            {
                // LUI $18, 0x0059
                ctx->SetS32(18, 5832704);
                bool _bLoop;
                do
                {
                    // LW $3, 0x10($29)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    // ADDIU $4, $18, 0x180
                    ctx->SetS32(4, ctx->GetS32(18) + 384);
                    // LW $7, 0x0($29)
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    // ADDIU $6, $0, 0x1
                    ctx->SetS32(6, 1);
                    // LW $2, 0x0($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    // SW $2, 0x10($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                    // JAL 0x0040de70
                    ctx->SetU64(31, 0x001EF098UL);
                    // LW $5, 0xc($7)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12));
                    sub_0040DE70(ctx, ram);
                    // LW $2, 0x0($29)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    // SW $2, 0x30($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
                    // LW $3, 0x0($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    // SW $3, 0x30($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
                    // LW $4, 0x4($3)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    // LW $3, 0x4($4)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    // LW $2, 0x0($4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                    // SW $2, 0x0($3)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
                    // LW $3, 0x0($4)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                    // LW $2, 0x4($4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    // SW $2, 0x4($3)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                    // BEQ $4, $0
                    bool _b001EF128 = ctx->GetU64(4) == ctx->GetU64(0);
                    // LW $2, 0x30($29)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    if (!_b001EF128)
                    {
                        // JAL 0x003c0540
                        ctx->SetU64(31, 0x001EF0D4UL);
                        sub_003C0540(ctx, ram);
                        // LW $2, 0x30($29)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    }
                    // LW $4, 0x10($29)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    // LW $3, 0x10($16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    // SW $2, 0x20($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                    // BEQ $4, $3
                    bool _b001EF150 = ctx->GetU64(4) == ctx->GetU64(3);
                    // SW $4, 0x0($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(4));
                    if (_b001EF150) break;
                    // BNE $4, $17
                    _bLoop = !(ctx->GetU64(4) == ctx->GetU64(17));
                    // SW $17, 0x20($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(17));
                } while (_bLoop);
            }
        }
        // ADDIU $2, $16, 0x18
        ctx->SetS32(2, ctx->GetS32(16) + 24);
        // LQ $17, 0x60($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // SW $2, 0x10($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
        // LQ $16, 0x70($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // LQ $18, 0x50($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // LD $31, 0x40($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        // SW $2, 0x20($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
        // ADDIU $29, $29, 0x80
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // JR $31
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

    // sub_001EF118 @ 0x001EF118
    public static unsafe void sub_001EF118(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001EF118u, ctx, ram)) return;
        // ADDIU $29, $29, 0xFF40
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // SQ $17, 0x90($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        // SQ $16, 0xa0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // DADDU $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // SQ $18, 0x80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        // ADDIU $3, $17, 0x18
        ctx->SetS32(3, ctx->GetS32(17) + 24);
        // SQ $19, 0x70($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // SQ $20, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        // SQ $21, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        // SD $31, 0x40($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // SWC1 $f21, 0xb8($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184, ctx->GetFpuBits(21));
        // SWC1 $f20, 0xb0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        // LW $2, 0x18($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
        // SW $3, 0x20($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
        // SW $2, 0x10($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        // BEQ $2, $3
        bool _b001EF18C = ctx->GetU64(2) == ctx->GetU64(3);
        // SW $2, 0x0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        if (!_b001EF18C)
        {
            // DADDU $20, $3, $0
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            // LUI $21, 0x0059
            ctx->SetS32(21, 5832704);
            bool _bLoop;
            do
            {
                // LW $2, 0x10($29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                // ADDIU $4, $21, 0x180
                ctx->SetS32(4, ctx->GetS32(21) + 384);
                // LW $6, 0x0($29)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                // LW $3, 0x0($2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                // SW $3, 0x10($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
                // JAL 0x0040d9c0
                ctx->SetU64(31, 0x001EF184UL);
                // LW $5, 0xc($6)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                sub_0040D9C0(ctx, ram);
                // DADDU $16, $2, $0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // BEQ $16, $0
                bool _b001EF1D8 = ctx->GetU64(16) == ctx->GetU64(0);
                // LW $2, 0x10($29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                if (!_b001EF1D8)
                {
                    // LW $4, 0x0($29)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    // SW $2, 0x10($17)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
                    // ADDIU $3, $4, 0x8
                    ctx->SetS32(3, ctx->GetS32(4) + 8);
                    // LUI $1, 0x3a83
                    ctx->SetS32(1, 981663744);
                    // ORI $1, $1, 0x126f
                    ctx->SetU64(1, ctx->GetU64(1) | 4719UL);
                    // MTC1 $1, $f1  # 0.001
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // LW $2, 0xc($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    // LW $18, 0x8($4)
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                    // LWC1 $f21, 0x8($3)
                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    // ADDIU $2, $2, 0x190
                    ctx->SetS32(2, ctx->GetS32(2) + 400);
                    // LW $19, 0x10($3)
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                    // MTC1 $2, $f0
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    // CVT.S.W $f0, $f0
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    // SW $4, 0x30($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(4));
                    // LW $3, 0x0($4)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                    // MUL.S $f20, $f0, $f1
                    ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    // SW $3, 0x30($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
                    // LW $4, 0x4($3)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    // LW $3, 0x4($4)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    // LW $2, 0x0($4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                    // SW $2, 0x0($3)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
                    // LW $3, 0x0($4)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                    // LW $2, 0x4($4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    // SW $2, 0x4($3)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                    // BEQ $4, $0
                    bool _b001EF258 = ctx->GetU64(4) == ctx->GetU64(0);
                    // LW $2, 0x30($29)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    if (!_b001EF258)
                    {
                        // JAL 0x003c0540
                        ctx->SetU64(31, 0x001EF204UL);
                        sub_003C0540(ctx, ram);
                        // LW $2, 0x30($29)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    }
                    // LUI $3, 0x0051
                    ctx->SetS32(3, 5308416);
                    // ADD.S $f12, $f21, $f20
                    ctx->F[12] = Ps2Float.Add(ctx->F[21], ctx->F[20]);
                    // LW $4, 0x8f0($3)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 2288));
                    // SW $2, 0x20($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                    // DADDU $7, $18, $0
                    ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                    // DADDU $9, $19, $0
                    ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
                    // DADDU $6, $0, $0
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // LHU $5, 0x16($16)
                    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 22));
                    // DADDU $8, $16, $0
                    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                    // JAL 0x001ea458
                    ctx->SetU64(31, 0x001EF234UL);
                    // ANDI $5, $5, 0x1f
                    ctx->SetU64(5, ctx->GetU64(5) & 31UL);
                    sub_001EA458(ctx, ram);
                    // JAL 0x004525b8
                    ctx->SetU64(31, 0x001EF23CUL);
                    // DADDU $4, $16, $0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_004525B8(ctx, ram);
                }
                // LW $2, 0x10($29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                // SW $20, 0x20($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(20));
                // BNE $2, $20
                _bLoop = !(ctx->GetU64(2) == ctx->GetU64(20));
                // SW $2, 0x0($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
            } while (_bLoop);
        }
        // LW $2, 0x0($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        // BEQ $2, $0
        bool _b001EF2C4 = ctx->GetU64(2) == ctx->GetU64(0);
        // LQ $16, 0xa0($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        if (!_b001EF2C4)
        {
            // LW $2, 0x8($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            // BEQ $2, $0
            bool _b001EF2D4 = ctx->GetU64(2) == ctx->GetU64(0);
            // LUI $2, 0x0049
            ctx->SetS32(2, 4784128);
            if (!_b001EF2D4)
            {
                // LUI $16, 0x0051
                ctx->SetS32(16, 5308416);
                // LW $3, 0x246c($2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9324));
                // BEQ $3, $0
                bool _b001EF2E8 = ctx->GetU64(3) == ctx->GetU64(0);
                // LW $4, 0x8f0($16)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2288));
                if (!_b001EF2E8)
                {
                    // JAL 0x001ec6b8
                    ctx->SetU64(31, 0x001EF27CUL);
                    // ADDIU $4, $4, 0x24
                    ctx->SetS32(4, ctx->GetS32(4) + 36);
                    sub_001EC6B8(ctx, ram);
                }
                // LW $2, 0xc($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                // BNE $2, $0
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // LQ $16, 0xa0($29)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                }
                else
                {
                    // LW $6, 0x8f0($16)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2288));
                    // DADDU $5, $0, $0
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // LW $2, 0x70($6)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 112));
                    // LH $4, 0x10($2)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                    // LW $3, 0x14($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    // DADDU $25, $3, $0
                    uint _t001EF328 = ctx->GetU32(3);
                    // JALR $25
                    ctx->SetU64(31, 0x001EF2A4UL);
                    // ADDU $4, $6, $4
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t001EF328, ctx, ram);
                    // LW $5, 0x4($17)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    // LW $2, 0x0($5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    // LH $4, 0x18($2)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
                    // LW $3, 0x1c($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                    // DADDU $25, $3, $0
                    uint _t001EF364 = ctx->GetU32(3);
                    // JALR $25
                    ctx->SetU64(31, 0x001EF2BCUL);
                    // ADDU $4, $5, $4
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t001EF364, ctx, ram);
                    // LQ $16, 0xa0($29)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                }
            }
        }
        // LQ $17, 0x90($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // LQ $18, 0x80($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // LQ $19, 0x70($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // LQ $20, 0x60($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // LQ $21, 0x50($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // LD $31, 0x40($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        // LWC1 $f21, 0xb8($29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));
        // LWC1 $f20, 0xb0($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
        // ADDIU $29, $29, 0xc0
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // JR $31
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }

}
