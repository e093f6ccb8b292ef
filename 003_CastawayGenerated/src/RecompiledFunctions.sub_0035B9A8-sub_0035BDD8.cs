using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated function implementations from MIPS-to-C# recompiler.
/// DO NOT EDIT MANUALLY.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // Function at 0x0035B9A8
    public static unsafe void sub_0035B9A8(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035B9A8, ctx, ram)) return;

        // 0035B9A8: addiu $29, $29, -16
        ctx->SetS32(29, (ctx->GetS32(29) + -16));

        // 0035B9AC: daddu $3, $4, $0
        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));

        // 0035B9B0: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));

        // 0035B9B4: beq $3, $0, 0x0035B9E8
        bool __cmp0 = ctx->GetU64(3) == ctx->GetU64(0);

        // Delay slot 0035B9B8: daddu $2, $0, $0
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));

        if (!__cmp0)
        {
            // 0035B9BC: lw $2, 4($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));

            // 0035B9C0: lui $5, 0x36
            ctx->SetS32(5, unchecked((int)3538944));

            // 0035B9C4: lui $8, 0x36
            ctx->SetS32(8, unchecked((int)3538944));

            // 0035B9C8: addiu $5, $5, -15928
            ctx->SetS32(5, (ctx->GetS32(5) + -15928));

            // 0035B9CC: lh $7, 0($2)
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0)));

            // 0035B9D0: addiu $8, $8, -19336
            ctx->SetS32(8, (ctx->GetS32(8) + -19336));

            // 0035B9D4: lw $4, 4($2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));

            // 0035B9D8: daddu $9, $3, $0
            ctx->SetU64(9, (ctx->GetU64(3) + ctx->GetU64(0)));

            // 0035B9DC: addu $7, $3, $7
            ctx->SetS32(7, (ctx->GetS32(3) + ctx->GetS32(7)));

            // 0035B9E0: jal 0x0035BAC0
            ctx->SetU64(31, 0x0035B9E8UL);

            // Delay slot 0035B9E4: addiu $6, $0, 1
            ctx->SetS32(6, unchecked((int)((ushort)1)));
            sub_0035BAC0(ctx, ram);
        }

        // 0035B9E8: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));

        // 0035B9EC: sltu $2, $0, $2
        ctx->SetU64(2, ((ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)));

        // Delay slot 0035B9F4: addiu $29, $29, 16
        ctx->SetS32(29, (ctx->GetS32(29) + 16));

        // 0035B9F0: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035B9F8
    public static unsafe void sub_0035B9F8(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035B9F8, ctx, ram)) return;

        // 0035B9F8: beq $4, $0, 0x0035BA10
        bool __cmp0 = ctx->GetU64(4) == ctx->GetU64(0);

        // Delay slot 0035B9FC: lui $2, 0x4e
        ctx->SetS32(2, unchecked((int)5111808));

        if (!__cmp0)
        {
            // 0035BA00: sw $6, 8($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), (uint)ctx->GetU32(6));

            // 0035BA04: addiu $2, $2, -13496
            ctx->SetS32(2, (ctx->GetS32(2) + -13496));

            // 0035BA08: sw $5, 0($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), (uint)ctx->GetU32(5));

            // 0035BA0C: sw $2, 4($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), (uint)ctx->GetU32(2));
        }

        // 0035BA10: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BA18
    public static unsafe void sub_0035BA18(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BA18, ctx, ram)) return;

        // 0035BA18: beq $4, $0, 0x0035BA34
        bool __cmp0 = ctx->GetU64(4) == ctx->GetU64(0);

        // Delay slot 0035BA1C: lui $2, 0x4e
        ctx->SetS32(2, unchecked((int)5111808));

        if (!__cmp0)
        {
            // 0035BA20: sw $6, 12($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12), (uint)ctx->GetU32(6));

            // 0035BA24: addiu $2, $2, -13512
            ctx->SetS32(2, (ctx->GetS32(2) + -13512));

            // 0035BA28: sw $5, 0($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), (uint)ctx->GetU32(5));

            // 0035BA2C: sw $2, 4($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), (uint)ctx->GetU32(2));

            // 0035BA30: sw $7, 8($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), (uint)ctx->GetU32(7));
        }

        // 0035BA34: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BA40
    public static unsafe void sub_0035BA40(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BA40, ctx, ram)) return;

        // 0035BA40: beq $4, $0, 0x0035BA54
        bool __cmp0 = ctx->GetU64(4) == ctx->GetU64(0);

        // Delay slot 0035BA44: lui $2, 0x4e
        ctx->SetS32(2, unchecked((int)5111808));

        if (!__cmp0)
        {
            // 0035BA48: sw $5, 0($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), (uint)ctx->GetU32(5));

            // 0035BA4C: addiu $2, $2, -13544
            ctx->SetS32(2, (ctx->GetS32(2) + -13544));

            // 0035BA50: sw $2, 4($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), (uint)ctx->GetU32(2));
        }

        // 0035BA54: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BA60
    public static unsafe void sub_0035BA60(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BA60, ctx, ram)) return;

        // 0035BA60: beq $4, $0, 0x0035BA74
        bool __cmp0 = ctx->GetU64(4) == ctx->GetU64(0);

        // Delay slot 0035BA64: lui $2, 0x4e
        ctx->SetS32(2, unchecked((int)5111808));

        if (!__cmp0)
        {
            // 0035BA68: sw $5, 0($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), (uint)ctx->GetU32(5));

            // 0035BA6C: addiu $2, $2, -13560
            ctx->SetS32(2, (ctx->GetS32(2) + -13560));

            // 0035BA70: sw $2, 4($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), (uint)ctx->GetU32(2));
        }

        // 0035BA74: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BA80
    public static unsafe void sub_0035BA80(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BA80, ctx, ram)) return;

        // 0035BA80: beq $4, $0, 0x0035BA94
        bool __cmp0 = ctx->GetU64(4) == ctx->GetU64(0);

        // Delay slot 0035BA84: lui $2, 0x4e
        ctx->SetS32(2, unchecked((int)5111808));

        if (!__cmp0)
        {
            // 0035BA88: sw $5, 0($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), (uint)ctx->GetU32(5));

            // 0035BA8C: addiu $2, $2, -13576
            ctx->SetS32(2, (ctx->GetS32(2) + -13576));

            // 0035BA90: sw $2, 4($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), (uint)ctx->GetU32(2));
        }

        // 0035BA94: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BAA0
    public static unsafe void sub_0035BAA0(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BAA0, ctx, ram)) return;

        // 0035BAA0: beq $4, $0, 0x0035BAB4
        bool __cmp0 = ctx->GetU64(4) == ctx->GetU64(0);

        // Delay slot 0035BAA4: lui $2, 0x4e
        ctx->SetS32(2, unchecked((int)5111808));

        if (!__cmp0)
        {
            // 0035BAA8: sw $5, 0($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), (uint)ctx->GetU32(5));

            // 0035BAAC: addiu $2, $2, -13592
            ctx->SetS32(2, (ctx->GetS32(2) + -13592));

            // 0035BAB0: sw $2, 4($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), (uint)ctx->GetU32(2));
        }

        // 0035BAB4: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BAC0
    public static unsafe void sub_0035BAC0(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BAC0, ctx, ram)) return;

        // 0035BAC0: addiu $29, $29, -144
        ctx->SetS32(29, (ctx->GetS32(29) + -144));

        // 0035BAC4: sd $23, 112($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU64(23));

        // 0035BAC8: sd $22, 96($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU64(22));

        // 0035BACC: daddu $23, $9, $0
        ctx->SetU64(23, (ctx->GetU64(9) + ctx->GetU64(0)));

        // 0035BAD0: sd $21, 80($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU64(21));

        // 0035BAD4: daddu $22, $7, $0
        ctx->SetU64(22, (ctx->GetU64(7) + ctx->GetU64(0)));

        // 0035BAD8: sd $20, 64($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU64(20));

        // 0035BADC: daddu $21, $6, $0
        ctx->SetU64(21, (ctx->GetU64(6) + ctx->GetU64(0)));

        // 0035BAE0: sd $19, 48($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(19));

        // 0035BAE4: daddu $20, $5, $0
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));

        // 0035BAE8: sd $18, 32($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(18));

        // 0035BAEC: sd $17, 16($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(17));

        // 0035BAF0: sd $16, 0($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(16));

        // 0035BAF4: sd $31, 128($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetU64(31));

        // 0035BAF8: jalr $31, $4
        uint __jalr_target0 = ctx->GetU32(4);
        ctx->SetU64(31, 0x0035BB00UL);

        // Delay slot 0035BAFC
        ctx->SetU64(19, (ctx->GetU64(8) + ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(__jalr_target0, ctx, ram);

        // 0035BB00: daddu $17, $2, $0
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));

        // 0035BB04: lw $16, 4($17)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4)));

        // 0035BB08: lh $2, 16($16)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 16)));

        // 0035BB0C: addiu $16, $16, 16
        ctx->SetS32(16, (ctx->GetS32(16) + 16));

        // 0035BB10: jalr $31, $20
        uint __jalr_target1 = ctx->GetU32(20);
        ctx->SetU64(31, 0x0035BB18UL);

        // Delay slot 0035BB14
        ctx->SetS32(17, (ctx->GetS32(17) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(__jalr_target1, ctx, ram);

        // 0035BB18: jalr $31, $19
        uint __jalr_target2 = ctx->GetU32(19);
        ctx->SetU64(31, 0x0035BB20UL);

        // Delay slot 0035BB1C
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(__jalr_target2, ctx, ram);

        // 0035BB20: lw $3, 4($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));

        // 0035BB24: daddu $4, $17, $0
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));

        // 0035BB28: daddu $5, $18, $0
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));

        // 0035BB2C: daddu $6, $21, $0
        ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));

        // 0035BB30: daddu $7, $22, $0
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));

        // 0035BB34: daddu $9, $23, $0
        ctx->SetU64(9, (ctx->GetU64(23) + ctx->GetU64(0)));

        // 0035BB38: jalr $31, $3
        uint __jalr_target3 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0035BB40UL);

        // Delay slot 0035BB3C
        ctx->SetU64(8, (ctx->GetU64(2) + ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(__jalr_target3, ctx, ram);

        // 0035BB40: ld $31, 128($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 128)));

        // 0035BB44: ld $23, 112($29)
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112)));

        // 0035BB48: ld $22, 96($29)
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96)));

        // 0035BB4C: ld $21, 80($29)
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80)));

        // 0035BB50: ld $20, 64($29)
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64)));

        // 0035BB54: ld $19, 48($29)
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48)));

        // 0035BB58: ld $18, 32($29)
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));

        // 0035BB5C: ld $17, 16($29)
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));

        // 0035BB60: ld $16, 0($29)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));

        // Delay slot 0035BB68: addiu $29, $29, 144
        ctx->SetS32(29, (ctx->GetS32(29) + 144));

        // 0035BB64: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BB70
    public static unsafe void sub_0035BB70(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BB70, ctx, ram)) return;

        // 0035BB70: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BB74: lw $2, -16736($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16736))));

        // 0035BB78: bne $2, $0, 0x0035BB9C
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BB7C: addiu $5, $4, -16736
        ctx->SetS32(5, (ctx->GetS32(4) + -16736));

        if (!__cmp0)
        {
            // 0035BB80: beq $5, $0, 0x0035BB9C
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BB84: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BB88: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BB8C: addiu $3, $3, -13728
                ctx->SetS32(3, (ctx->GetS32(3) + -13728));

                // 0035BB90: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BB94: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BB98: sw $3, -16736($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16736)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BB9C: addiu $2, $4, -16736
        ctx->SetS32(2, (ctx->GetS32(4) + -16736));

        // 0035BBA0: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BBA8
    public static unsafe void sub_0035BBA8(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BBA8, ctx, ram)) return;

        // 0035BBA8: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BBAC: lw $2, -16728($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16728))));

        // 0035BBB0: bne $2, $0, 0x0035BBD4
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BBB4: addiu $5, $4, -16728
        ctx->SetS32(5, (ctx->GetS32(4) + -16728));

        if (!__cmp0)
        {
            // 0035BBB8: beq $5, $0, 0x0035BBD4
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BBBC: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BBC0: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BBC4: addiu $3, $3, -13720
                ctx->SetS32(3, (ctx->GetS32(3) + -13720));

                // 0035BBC8: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BBCC: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BBD0: sw $3, -16728($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16728)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BBD4: addiu $2, $4, -16728
        ctx->SetS32(2, (ctx->GetS32(4) + -16728));

        // 0035BBD8: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BBE0
    public static unsafe void sub_0035BBE0(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BBE0, ctx, ram)) return;

        // 0035BBE0: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BBE4: lw $2, -16720($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16720))));

        // 0035BBE8: bne $2, $0, 0x0035BC0C
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BBEC: addiu $5, $4, -16720
        ctx->SetS32(5, (ctx->GetS32(4) + -16720));

        if (!__cmp0)
        {
            // 0035BBF0: beq $5, $0, 0x0035BC0C
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BBF4: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BBF8: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BBFC: addiu $3, $3, -13712
                ctx->SetS32(3, (ctx->GetS32(3) + -13712));

                // 0035BC00: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BC04: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BC08: sw $3, -16720($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16720)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BC0C: addiu $2, $4, -16720
        ctx->SetS32(2, (ctx->GetS32(4) + -16720));

        // 0035BC10: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BC18
    public static unsafe void sub_0035BC18(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BC18, ctx, ram)) return;

        // 0035BC18: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BC1C: lw $2, -16712($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16712))));

        // 0035BC20: bne $2, $0, 0x0035BC44
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BC24: addiu $5, $4, -16712
        ctx->SetS32(5, (ctx->GetS32(4) + -16712));

        if (!__cmp0)
        {
            // 0035BC28: beq $5, $0, 0x0035BC44
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BC2C: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BC30: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BC34: addiu $3, $3, -13704
                ctx->SetS32(3, (ctx->GetS32(3) + -13704));

                // 0035BC38: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BC3C: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BC40: sw $3, -16712($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16712)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BC44: addiu $2, $4, -16712
        ctx->SetS32(2, (ctx->GetS32(4) + -16712));

        // 0035BC48: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BC50
    public static unsafe void sub_0035BC50(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BC50, ctx, ram)) return;

        // 0035BC50: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BC54: lw $2, -16704($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16704))));

        // 0035BC58: bne $2, $0, 0x0035BC7C
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BC5C: addiu $5, $4, -16704
        ctx->SetS32(5, (ctx->GetS32(4) + -16704));

        if (!__cmp0)
        {
            // 0035BC60: beq $5, $0, 0x0035BC7C
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BC64: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BC68: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BC6C: addiu $3, $3, -13696
                ctx->SetS32(3, (ctx->GetS32(3) + -13696));

                // 0035BC70: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BC74: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BC78: sw $3, -16704($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16704)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BC7C: addiu $2, $4, -16704
        ctx->SetS32(2, (ctx->GetS32(4) + -16704));

        // 0035BC80: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BC88
    public static unsafe void sub_0035BC88(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BC88, ctx, ram)) return;

        // 0035BC88: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BC8C: lw $2, -16696($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16696))));

        // 0035BC90: bne $2, $0, 0x0035BCB4
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BC94: addiu $5, $4, -16696
        ctx->SetS32(5, (ctx->GetS32(4) + -16696));

        if (!__cmp0)
        {
            // 0035BC98: beq $5, $0, 0x0035BCB4
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BC9C: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BCA0: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BCA4: addiu $3, $3, -13688
                ctx->SetS32(3, (ctx->GetS32(3) + -13688));

                // 0035BCA8: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BCAC: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BCB0: sw $3, -16696($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16696)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BCB4: addiu $2, $4, -16696
        ctx->SetS32(2, (ctx->GetS32(4) + -16696));

        // 0035BCB8: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BCC0
    public static unsafe void sub_0035BCC0(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BCC0, ctx, ram)) return;

        // 0035BCC0: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BCC4: lw $2, -16688($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16688))));

        // 0035BCC8: bne $2, $0, 0x0035BCEC
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BCCC: addiu $5, $4, -16688
        ctx->SetS32(5, (ctx->GetS32(4) + -16688));

        if (!__cmp0)
        {
            // 0035BCD0: beq $5, $0, 0x0035BCEC
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BCD4: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BCD8: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BCDC: addiu $3, $3, -13680
                ctx->SetS32(3, (ctx->GetS32(3) + -13680));

                // 0035BCE0: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BCE4: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BCE8: sw $3, -16688($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16688)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BCEC: addiu $2, $4, -16688
        ctx->SetS32(2, (ctx->GetS32(4) + -16688));

        // 0035BCF0: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BCF8
    public static unsafe void sub_0035BCF8(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BCF8, ctx, ram)) return;

        // 0035BCF8: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BCFC: lw $2, -16680($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16680))));

        // 0035BD00: bne $2, $0, 0x0035BD24
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BD04: addiu $5, $4, -16680
        ctx->SetS32(5, (ctx->GetS32(4) + -16680));

        if (!__cmp0)
        {
            // 0035BD08: beq $5, $0, 0x0035BD24
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BD0C: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BD10: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BD14: addiu $3, $3, -13672
                ctx->SetS32(3, (ctx->GetS32(3) + -13672));

                // 0035BD18: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BD1C: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BD20: sw $3, -16680($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16680)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BD24: addiu $2, $4, -16680
        ctx->SetS32(2, (ctx->GetS32(4) + -16680));

        // 0035BD28: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BD30
    public static unsafe void sub_0035BD30(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BD30, ctx, ram)) return;

        // 0035BD30: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BD34: lw $2, -16672($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16672))));

        // 0035BD38: bne $2, $0, 0x0035BD5C
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BD3C: addiu $5, $4, -16672
        ctx->SetS32(5, (ctx->GetS32(4) + -16672));

        if (!__cmp0)
        {
            // 0035BD40: beq $5, $0, 0x0035BD5C
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BD44: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BD48: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BD4C: addiu $3, $3, -13664
                ctx->SetS32(3, (ctx->GetS32(3) + -13664));

                // 0035BD50: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BD54: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BD58: sw $3, -16672($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16672)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BD5C: addiu $2, $4, -16672
        ctx->SetS32(2, (ctx->GetS32(4) + -16672));

        // 0035BD60: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BD68
    public static unsafe void sub_0035BD68(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BD68, ctx, ram)) return;

        // 0035BD68: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BD6C: lw $2, -16664($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16664))));

        // 0035BD70: bne $2, $0, 0x0035BD94
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BD74: addiu $5, $4, -16664
        ctx->SetS32(5, (ctx->GetS32(4) + -16664));

        if (!__cmp0)
        {
            // 0035BD78: beq $5, $0, 0x0035BD94
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BD7C: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BD80: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BD84: addiu $3, $3, -13656
                ctx->SetS32(3, (ctx->GetS32(3) + -13656));

                // 0035BD88: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BD8C: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BD90: sw $3, -16664($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16664)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BD94: addiu $2, $4, -16664
        ctx->SetS32(2, (ctx->GetS32(4) + -16664));

        // 0035BD98: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BDA0
    public static unsafe void sub_0035BDA0(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BDA0, ctx, ram)) return;

        // 0035BDA0: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BDA4: lw $2, -16656($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16656))));

        // 0035BDA8: bne $2, $0, 0x0035BDCC
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BDAC: addiu $5, $4, -16656
        ctx->SetS32(5, (ctx->GetS32(4) + -16656));

        if (!__cmp0)
        {
            // 0035BDB0: beq $5, $0, 0x0035BDCC
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BDB4: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BDB8: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BDBC: addiu $3, $3, -13648
                ctx->SetS32(3, (ctx->GetS32(3) + -13648));

                // 0035BDC0: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BDC4: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BDC8: sw $3, -16656($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16656)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BDCC: addiu $2, $4, -16656
        ctx->SetS32(2, (ctx->GetS32(4) + -16656));

        // 0035BDD0: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // Function at 0x0035BDD8
    public static unsafe void sub_0035BDD8(CpuContext* ctx, byte* ram)
    {
        // Check for thunk interception (HLE)
        if (RuntimeDispatcher.CheckEntry(0x0035BDD8, ctx, ram)) return;

        // 0035BDD8: lui $4, 0x4a
        ctx->SetS32(4, unchecked((int)4849664));

        // 0035BDDC: lw $2, -16648($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + -16648))));

        // 0035BDE0: bne $2, $0, 0x0035BE04
        bool __cmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // Delay slot 0035BDE4: addiu $5, $4, -16648
        ctx->SetS32(5, (ctx->GetS32(4) + -16648));

        if (!__cmp0)
        {
            // 0035BDE8: beq $5, $0, 0x0035BE04
            bool __cmp2 = ctx->GetU64(5) == ctx->GetU64(0);

            // Delay slot 0035BDEC: lui $3, 0x4e
            ctx->SetS32(3, unchecked((int)5111808));

            if (!__cmp2)
            {
                // 0035BDF0: lui $2, 0x4e
                ctx->SetS32(2, unchecked((int)5111808));

                // 0035BDF4: addiu $3, $3, -13640
                ctx->SetS32(3, (ctx->GetS32(3) + -13640));

                // 0035BDF8: addiu $2, $2, -13528
                ctx->SetS32(2, (ctx->GetS32(2) + -13528));

                // 0035BDFC: sw $2, 4($5)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(2));

                // 0035BE00: sw $3, -16648($4)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4) + -16648)), (uint)ctx->GetU32(3));
            }
        }

        // 0035BE04: addiu $2, $4, -16648
        ctx->SetS32(2, (ctx->GetS32(4) + -16648));

        // 0035BE08: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
