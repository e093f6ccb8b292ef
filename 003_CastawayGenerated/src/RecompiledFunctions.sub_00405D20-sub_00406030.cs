using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00405d20
    /// <summary>
    /// sub_00405D20 - PS2 function at 0x00405d20.
    /// Block: bb_00405D20.
    /// </summary>
    public static unsafe void sub_00405D20(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405D20 ---
        // [00405d20] addiu $29, $29, 0xfff0
        if(RuntimeDispatcher.CheckEntry(0x00405D20u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-16)));
        // [00405d24] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // [00405d28] jal 0x3c03b0
        ctx->SetU64(31, 4218160UL);
        // [00405d2c] addiu $4, $0, 0x64
        ctx->SetS32(4, ((int)(100)));
        sub_003C03B0(ctx, ram);

        // --- Block bb_00405D30 ---
        // [00405d30] jal 0x4067b8
        ctx->SetU64(31, 4218168UL);
        // [00405d34] daddu $4, $2, $0
        ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        sub_004067B8(ctx, ram);

        // --- Block bb_00405D38 ---
        // [00405d38] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00405d3c] jr $31
        // [00405d40] addiu $29, $29, 0x10
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00405d48
    /// <summary>
    /// sub_00405D48 - PS2 function at 0x00405d48.
    /// Block: bb_00405D48.
    /// </summary>
    public static unsafe void sub_00405D48(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405D48 ---
        // [00405d48] addiu $29, $29, 0xfff0
        if(RuntimeDispatcher.CheckEntry(0x00405D48u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-16)));
        // [00405d4c] daddu $6, $5, $0
        ctx->SetU64(6, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        bool b_0 = (ctx->GetU64(6) == ctx->GetU64(0));
        // [00405d50] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // [00405d54] beq $6, $0, 0x405d70
        if(!b_0) {

            // --- Block bb_00405D58 ---
        // [00405d58] lw $2, 0x60($6)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + unchecked((uint)(int)(96))))))));
            // [00405d5c] addiu $5, $0, 0x3
            ctx->SetS32(5, ((int)(3)));
            // [00405d60] lh $4, 0x8($2)
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(8)))))))));
            // [00405d64] lw $3, 0xc($2)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(12))))))));
            ctx->SetU64(31, 4218224UL);
            // [00405d68] jalr $3
            // [00405d6c] addu $4, $6, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(6) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(((uint)(ctx->GetU32(3))), ctx, ram);
        }

        // --- Block bb_00405D70 ---
        // [00405d70] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00405d74] jr $31
        // [00405d78] addiu $29, $29, 0x10
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00405d80
    /// <summary>
    /// sub_00405D80 - PS2 function at 0x00405d80.
    /// Block: bb_00405D80.
    /// </summary>
    public static unsafe void sub_00405D80(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405D80 ---
        // [00405d80] addiu $29, $29, 0xffc0
        if(RuntimeDispatcher.CheckEntry(0x00405D80u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-64)));
        // [00405d84] sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16)))), ctx->GetVec(18));
        // [00405d88] sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(32)))), ctx->GetVec(17));
        // [00405d8c] sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(48)))), ctx->GetVec(16));
        // [00405d90] daddu $17, $5, $0
        ctx->SetU64(17, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // [00405d94] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // [00405d98] daddu $18, $4, $0
        ctx->SetU64(18, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // [00405d9c] lw $3, 0x0($18)
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18)))))));
        // [00405da0] lh $4, 0x1e0($3)
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(480)))))))));
        ctx->SetU64(31, 4218288UL);
        // [00405da4] jalr $2
        // [00405da8] lw $2, 0x1e4($3)
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(484))))))));
        // [00405dac] addu $4, $18, $4
        ctx->SetS32(4, ((int)(ctx->GetS32(18) + ctx->GetS32(4))));
        uint target_1 = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);

        // --- Block 0x00405db0 ---
        // [00405db0] daddu $16, $2, $0
        ctx->SetU64(16, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        bool b_2 = (ctx->GetU64(16) == ctx->GetU64(0));
        // [00405db4] daddu $5, $17, $0
        ctx->SetU64(5, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        // [00405db8] beq $16, $0, 0x405dd8
        if(!b_2) {

            // --- Block bb_00405DBC ---
        // [00405dbc] lw $2, 0x60($16)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(int)(96))))))));
            // [00405dc0] lh $4, 0x2b0($2)
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(688)))))))));
            ctx->SetU64(31, 4218320UL);
            // [00405dc4] jalr $3
            // [00405dc8] lw $3, 0x2b4($2)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(692))))))));
            // [00405dcc] addu $4, $16, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + ctx->GetS32(4))));
            uint target_3 = ctx->GetU32(3);
            RuntimeDispatcher.CallIndirect(target_3, ctx, ram);

            // --- Block 0x00405dd0 ---
            // [00405dd0] bne $17, $0, 0x405dd8
            if(ctx->GetU64(17) == ctx->GetU64(0)) {

                // --- Block bb_00405DD4 ---
                // [00405dd4] sw $16, 0x2b4($18)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + unchecked((uint)(int)(692)))), ctx->GetU32(16));
            }
        }

        // --- Block bb_00405DD8 ---
        // [00405dd8] daddu $2, $16, $0
        ctx->SetU64(2, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        // [00405ddc] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00405de0] lq $16, 0x30($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(48))))));
        // [00405de4] lq $17, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(32))))));
        // [00405de8] jr $31
        // [00405dec] lq $18, 0x10($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16))))));
        // [00405df0] addiu $29, $29, 0x40
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00405df8
    /// <summary>
    /// sub_00405DF8 - PS2 function at 0x00405df8.
    /// Block: bb_00405DF8.
    /// </summary>
    public static unsafe void sub_00405DF8(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405DF8 ---
        // [00405df8] addiu $29, $29, 0xffc0
        if(RuntimeDispatcher.CheckEntry(0x00405DF8u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-64)));
        // [00405dfc] sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16)))), ctx->GetVec(18));
        // [00405e00] sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(32)))), ctx->GetVec(17));
        // [00405e04] sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(48)))), ctx->GetVec(16));
        // [00405e08] daddu $16, $5, $0
        ctx->SetU64(16, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // [00405e0c] daddu $17, $4, $0
        ctx->SetU64(17, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // [00405e10] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        bool b_4 = (ctx->GetU64(16) == ctx->GetU64(0));
        // [00405e14] daddu $2, $0, $0
        ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        // [00405e18] beq $16, $0, 0x405e88
        if(!b_4) {

            // --- Block bb_00405E1C ---
        // [00405e1c] lw $2, 0x60($16)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(int)(96))))))));
            // [00405e20] lh $4, 0x2b8($2)
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(696)))))))));
            // [00405e24] lw $3, 0x2bc($2)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(700))))))));
            uint target_5 = ctx->GetU32(3);
            ctx->SetU64(31, 4218416UL);
            // [00405e28] jalr $3
            // [00405e2c] addu $4, $16, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_5, ctx, ram);

            // --- Block 0x00405e30 ---
            ctx->SetU64(31, 4218424UL);
            // [00405e30] jal 0x3f5820
            // [00405e34] lw $4, 0x0($16)
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
            sub_003F5820(ctx, ram);

            // --- Block bb_00405E38 ---
        // [00405e38] lw $2, 0x0($17)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))));
            // [00405e3c] daddu $5, $16, $0
            ctx->SetU64(5, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // [00405e40] lw $18, 0x0($16)
            ctx->SetS32(18, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
            // [00405e44] lw $16, 0xc($16)
            ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(int)(12))))))));
            // [00405e48] lh $4, 0x1e8($2)
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(488)))))))));
            // [00405e4c] lw $3, 0x1ec($2)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(492))))))));
            // [00405e50] daddu $6, $16, $0
            ctx->SetU64(6, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 4218460UL);
            // [00405e54] jalr $3
            // [00405e58] addu $4, $17, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            uint target_7 = ctx->GetU32(3);
            RuntimeDispatcher.CallIndirect(target_7, ctx, ram);

            // --- Block 0x00405e5c ---
            // [00405e5c] bne $16, $0, 0x405e88
            bool b_8 = !((ctx->GetU64(16) == ctx->GetU64(0)));
            // [00405e60] daddu $2, $18, $0
            ctx->SetU64(2, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
            if(!b_8) {

            // --- Block bb_00405E64 ---
        // [00405e64] lw $2, 0x0($17)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))));
            // [00405e68] daddu $5, $18, $0
            ctx->SetU64(5, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
            // [00405e6c] addiu $6, $0, 0x1
            ctx->SetS32(6, ((int)(1)));
            // [00405e70] lh $4, 0xb0($2)
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(176)))))))));
            // [00405e74] lw $3, 0xb4($2)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(180))))))));
            uint target_9 = ctx->GetU32(3);
            ctx->SetU64(31, 4218496UL);
            // [00405e78] jalr $3
            // [00405e7c] addu $4, $17, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_9, ctx, ram);

            // --- Block 0x00405e80 ---
            // [00405e80] sw $0, 0x2b4($17)
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + unchecked((uint)(int)(692)))), ctx->GetU32(0));
            // [00405e84] daddu $2, $0, $0
            ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        }

        // --- Block bb_00405E88 ---
        // [00405e88] lq $16, 0x30($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(48))))));
        // [00405e8c] lq $17, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(32))))));
        // [00405e90] lq $18, 0x10($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16))))));
        // [00405e94] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00405e98] jr $31
        // [00405e9c] addiu $29, $29, 0x40
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00405ea0
    /// <summary>
    /// sub_00405EA0 - PS2 function at 0x00405ea0.
    /// Block: bb_00405EA0.
    /// </summary>
    public static unsafe void sub_00405EA0(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405EA0 ---
        // [00405ea0] addiu $29, $29, 0xfff0
        if(RuntimeDispatcher.CheckEntry(0x00405EA0u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-16)));
        // [00405ea4] lui $2, 0x4a
        ctx->SetS32(2, ((int)(4849664)));
        // [00405ea8] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // [00405eac] lw $7, 0x3fa0($2)
        ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(16288))))))));
        // [00405eb0] lw $2, 0x20($7)
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(7) + unchecked((uint)(int)(32))))))));
        // [00405eb4] lh $4, 0x28($2)
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(40)))))))));
        // [00405eb8] lw $3, 0x2c($2)
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(44))))))));
        uint target_10 = ctx->GetU32(3);
        ctx->SetU64(31, 4218564UL);
        // [00405ebc] jalr $3
        // [00405ec0] addu $4, $7, $4
        ctx->SetS32(4, ((int)(ctx->GetS32(7) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(target_10, ctx, ram);

        // --- Block bb_00405EC4 ---
        // [00405ec4] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00405ec8] jr $31
        // [00405ecc] addiu $29, $29, 0x10
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00405ed0
    /// <summary>
    /// sub_00405ED0 - PS2 function at 0x00405ed0.
    /// Block: bb_00405ED0.
    /// </summary>
    public static unsafe void sub_00405ED0(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405ED0 ---
        // [00405ed0] addiu $29, $29, 0xfff0
        if(RuntimeDispatcher.CheckEntry(0x00405ED0u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-16)));
        // [00405ed4] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // [00405ed8] lw $3, 0x0($4)
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4)))))));
        // [00405edc] lh $6, 0x1d0($3)
        ctx->SetS32(6, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(464)))))))));
        // [00405ee0] lw $2, 0x1d4($3)
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(468))))))));
        uint target_11 = ctx->GetU32(2);
        ctx->SetU64(31, 4218604UL);
        // [00405ee4] jalr $2
        // [00405ee8] addu $4, $4, $6
        ctx->SetS32(4, ((int)(ctx->GetS32(4) + ctx->GetS32(6))));
        RuntimeDispatcher.CallIndirect(target_11, ctx, ram);

        // --- Block bb_00405EEC ---
        // [00405eec] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00405ef0] jr $31
        // [00405ef4] addiu $29, $29, 0x10
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00405ef8
    /// <summary>
    /// sub_00405EF8 - PS2 function at 0x00405ef8.
    /// Block: bb_00405EF8.
    /// </summary>
    public static unsafe void sub_00405EF8(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405EF8 ---
        // [00405ef8] addiu $29, $29, 0xfff0
        if(RuntimeDispatcher.CheckEntry(0x00405EF8u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-16)));
        bool b_12 = (ctx->GetU64(5) == ctx->GetU64(0));
        // [00405efc] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // [00405f00] beq $5, $0, 0x405f10
        if(!b_12) {

            // --- Block 0x00405f04 ---
        // [00405f04] addiu $6, $0, 0x1
            ctx->SetS32(6, ((int)(1)));
            ctx->SetU64(31, 4218636UL);
            // [00405f08] jal 0x405f18
            sub_00405F18(ctx, ram);
        }

        // --- Block bb_00405F10 ---
        // [00405f10] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00405f14] jr $31
        // [00405f18] addiu $29, $29, 0x10
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00405f18
    /// <summary>
    /// sub_00405F18 - PS2 function at 0x00405f18.
    /// Block: bb_00405F18.
    /// </summary>
    public static unsafe void sub_00405F18(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405F18 ---
        // [00405f18] addiu $29, $29, 0xfff0
        if(RuntimeDispatcher.CheckEntry(0x00405F18u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-16)));
        // [00405f1c] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // [00405f20] lw $2, 0x0($4)
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4)))))));
        // [00405f24] lh $3, 0x1d8($2)
        ctx->SetS32(3, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(472)))))))));
        // [00405f28] lw $7, 0x1dc($2)
        ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(476))))))));
        uint target_13 = ctx->GetU32(7);
        ctx->SetU64(31, 4218676UL);
        // [00405f2c] jalr $7
        // [00405f30] addu $4, $4, $3
        ctx->SetS32(4, ((int)(ctx->GetS32(4) + ctx->GetS32(3))));
        RuntimeDispatcher.CallIndirect(target_13, ctx, ram);

        // --- Block bb_00405F34 ---
        // [00405f34] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00405f38] jr $31
        // [00405f3c] addiu $29, $29, 0x10
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00405f40
    /// <summary>
    /// sub_00405F40 - PS2 function at 0x00405f40.
    /// Block: bb_00405F40.
    /// </summary>
    public static unsafe void sub_00405F40(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405F40 ---
        // [00405f40] addiu $29, $29, 0xffc0
        if(RuntimeDispatcher.CheckEntry(0x00405F40u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-64)));
        // [00405f44] sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16)))), ctx->GetVec(18));
        // [00405f48] sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(32)))), ctx->GetVec(17));
        // [00405f4c] sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(48)))), ctx->GetVec(16));
        // [00405f50] daddu $17, $4, $0
        ctx->SetU64(17, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // [00405f54] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // [00405f58] daddu $18, $5, $0
        ctx->SetU64(18, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // [00405f5c] lw $3, 0x0($17)
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))));
        // [00405f60] lh $4, 0x1f0($3)
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(496)))))))));
        ctx->SetU64(31, 4218736UL);
        // [00405f64] jalr $2
        // [00405f68] lw $2, 0x1f4($3)
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(500))))))));
        // [00405f6c] addu $4, $17, $4
        ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
        uint target_14 = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(target_14, ctx, ram);

        // --- Block 0x00405f70 ---
        // [00405f70] daddu $16, $2, $0
        ctx->SetU64(16, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        bool b_15 = (ctx->GetU64(16) == ctx->GetU64(0));
        bool b_17 = false;
        // [00405f74] daddu $5, $18, $0
        ctx->SetU64(5, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        // [00405f78] beq $16, $0, 0x405fbc
        if(!b_15) {

            // --- Block bb_00405F7C ---
        // [00405f7c] lw $2, 0x34($17)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + unchecked((uint)(int)(52))))))));
            // [00405f80] addiu $2, $2, 0x1
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + ((int)(1)))));
            // [00405f84] sw $2, 0x34($17)
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + unchecked((uint)(int)(52)))), ctx->GetU32(2));
            // [00405f88] lw $3, 0x24($16)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(int)(36))))))));
            // [00405f8c] lh $4, 0x78($3)
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(120)))))))));
            // [00405f90] lw $2, 0x7c($3)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(124))))))));
            uint target_16 = ctx->GetU32(2);
            ctx->SetU64(31, 4218780UL);
            // [00405f94] jalr $2
            // [00405f98] addu $4, $16, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_16, ctx, ram);

            // --- Block 0x00405f9c ---
            // [00405f9c] bne $2, $0, 0x405fc0
            b_17 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // [00405fa0] daddu $2, $16, $0
            ctx->SetU64(2, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            if(!b_17) {

            // --- Block bb_00405FA4 ---
        // [00405fa4] lw $2, 0x0($17)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))));
            // [00405fa8] daddu $5, $16, $0
            ctx->SetU64(5, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // [00405fac] lh $4, 0xd0($2)
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(208)))))))));
            // [00405fb0] lw $3, 0xd4($2)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(212))))))));
            uint target_18 = ctx->GetU32(3);
            ctx->SetU64(31, 4218812UL);
            // [00405fb4] jalr $3
            // [00405fb8] addu $4, $17, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_18, ctx, ram);
        }
        }

        // --- Block bb_00405FBC ---
        if(!b_17) {
        // [00405fbc] daddu $2, $0, $0
        ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        // [00405fc0] lq $16, 0x30($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(48))))));
        // [00405fc4] lq $17, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(32))))));
        // [00405fc8] lq $18, 0x10($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16))))));
        // [00405fcc] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00405fd0] jr $31
        // [00405fd4] addiu $29, $29, 0x40
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00405fd8
    /// <summary>
    /// sub_00405FD8 - PS2 function at 0x00405fd8.
    /// Block: bb_00405FD8.
    /// Indirect call sites: 1.
    /// </summary>
    public static unsafe void sub_00405FD8(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00405FD8 ---
        // [00405fd8] addiu $29, $29, 0xffe0
        if(RuntimeDispatcher.CheckEntry(0x00405FD8u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-32)));
        // [00405fdc] sq $16, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16)))), ctx->GetVec(16));
        // [00405fe0] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        bool b_19 = (ctx->GetU64(5) == ctx->GetU64(0));
        // [00405fe4] beq $5, $0, 0x40601c
        // [00405fe8] daddu $16, $4, $0
        ctx->SetU64(16, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        if(!b_19) {

            // --- Block bb_00405FEC ---
        // [00405fec] lui $2, 0x4a
            ctx->SetS32(2, ((int)(4849664)));

            // --- Block bb_00405FF0 ---
        // [00405ff0] lw $3, 0x3f3c($2)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(16188))))))));
            // [00405ff4] bne $3, $0, 0x405ffc
            if(ctx->GetU64(3) == ctx->GetU64(0)) {

                // --- Block bb_00405FF8 ---
        // [00405ff8] lq $16, 0x10($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16))))));
            }
            else {

                // --- Block bb_00405FFC ---
        // [00405ffc] lw $2, 0x0($16)
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
                // [00406000] lh $4, 0x1f8($2)
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(504)))))))));
                // [00406004] lw $3, 0x1fc($2)
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(508))))))));
                uint target_20 = ctx->GetU32(3);
                ctx->SetU64(31, 4218896UL);
                // [00406008] jalr $3
                // [0040600c] addu $4, $16, $4
                ctx->SetS32(4, ((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(target_20, ctx, ram);

                // --- Block 0x00406010 ---
                // [00406010] lw $2, 0x34($16)
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(int)(52))))))));
                // [00406014] addiu $2, $2, 0xffff
                ctx->SetS32(2, ((int)(ctx->GetS32(2) + ((int)(-1)))));
                // [00406018] sw $2, 0x34($16)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(int)(52)))), ctx->GetU32(2));
            }
        }
        // --- Block bb_0040601C ---
        // [0040601c] lq $16, 0x10($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16))))));
        // [00406020] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [00406024] jr $31
        // [00406028] addiu $29, $29, 0x20
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // 0x00406030
    /// <summary>
    /// sub_00406030 - PS2 function at 0x00406030.
    /// Block: bb_00406030.
    /// Indirect call sites: 3.
    /// </summary>
    public static unsafe void sub_00406030(CpuContext* ctx, byte* ram)
    {
        // --- Block bb_00406030 ---
        // [00406030] addiu $29, $29, 0xffc0
        if(RuntimeDispatcher.CheckEntry(0x00406030u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(-64)));
        // [00406034] sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16)))), ctx->GetVec(18));
        // [00406038] sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(32)))), ctx->GetVec(17));
        // [0040603c] sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(48)))), ctx->GetVec(16));
        // [00406040] daddu $17, $4, $0
        ctx->SetU64(17, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // [00406044] sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // [00406048] daddu $18, $5, $0
        ctx->SetU64(18, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // [0040604c] lw $3, 0x0($17)
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))));
        // [00406050] lh $4, 0x200($3)
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(512)))))))));
        ctx->SetU64(31, 4218976UL);
        // [00406054] jalr $2
        // [00406058] lw $2, 0x204($3)
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(516))))))));
        // [0040605c] addu $4, $17, $4
        ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
        uint target_21 = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(target_21, ctx, ram);

        // --- Block 0x00406060 ---
        // [00406060] daddu $16, $2, $0
        ctx->SetU64(16, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        bool b_22 = (ctx->GetU64(16) == ctx->GetU64(0));
        bool b_24 = false;
        // [00406064] daddu $5, $18, $0
        ctx->SetU64(5, ((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        // [00406068] beq $16, $0, 0x4060ac
        if(!b_22) {

            // --- Block bb_0040606C ---
        // [0040606c] lw $2, 0x38($17)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + unchecked((uint)(int)(56))))))));
            // [00406070] addiu $2, $2, 0x1
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + ((int)(1)))));
            // [00406074] sw $2, 0x38($17)
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + unchecked((uint)(int)(56)))), ctx->GetU32(2));
            // [00406078] lw $3, 0x4c($16)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(int)(76))))))));
            // [0040607c] lh $4, 0x20($3)
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(32)))))))));
            // [00406080] lw $2, 0x24($3)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + unchecked((uint)(int)(36))))))));
            uint target_23 = ctx->GetU32(2);
            ctx->SetU64(31, 4219020UL);
            // [00406084] jalr $2
            // [00406088] addu $4, $16, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_23, ctx, ram);

            // --- Block 0x0040608c ---
            // [0040608c] bne $2, $0, 0x4060b0
            b_24 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // [00406090] daddu $2, $16, $0
            ctx->SetU64(2, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            if(!b_24) {

            // --- Block bb_00406094 ---
        // [00406094] lw $2, 0x0($17)
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))));
            // [00406098] daddu $5, $16, $0
            ctx->SetU64(5, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // [0040609c] lh $4, 0x120($2)
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(288)))))))));
            // [004060a0] lw $3, 0x124($2)
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(int)(292))))))));
            uint target_25 = ctx->GetU32(3);
            ctx->SetU64(31, 4219052UL);
            // [004060a4] jalr $3
            // [004060a8] addu $4, $17, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_25, ctx, ram);
        }
        }

        // --- Block bb_004060ac ---
        if(!b_24) {
        // [004060ac] daddu $2, $0, $0
        ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        // [004060b0] lq $16, 0x30($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(48))))));
        // [004060b4] lq $17, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(32))))));
        // [004060b8] lq $18, 0x10($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(int)(16))))));
        // [004060bc] ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // [004060c0] jr $31
        // [004060c4] addiu $29, $29, 0x40
        ctx->SetS32(29, ((int)(ctx->GetS32(29))) + ((int)(64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
