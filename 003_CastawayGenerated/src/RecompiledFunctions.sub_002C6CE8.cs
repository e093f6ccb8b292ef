using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x002C6CE8
    public static void sub_002C6CE8(CpuContext* ctx, byte* ram)
    {
        // Builds the object at $4 in place and returns the same pointer in $2. $5 is stored at
        // obj+0x128, the 8 bytes at $6 go to obj+0x12C, and $7 goes to obj+0x140. $7 is spilled to
        // sp+0x30 because the calls below may overwrite argument registers, and it is read back
        // just before its store. The frame is 0xE0 bytes. $16–$23 and $30 are saved with all 128
        // bits and $31 with 64. If CheckEntry reports true, the method returns before sp moves or
        // any memory is written.
        if (CheckEntry(0x002C6CE8, ctx, ram)) return;

        // 002c6ce8: daddiu $29, $29, -0xe0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -224));
        // 002c6cec: lui $2, 0x4c
        ctx->SetS32(2, 4980736);
        // 002c6cf0: sq $30, 0x50($29)
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(30));
        // 002c6cf4: daddiu $2, $2, -0x890
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -2192));
        // 002c6cf8: daddu $30, $4, $0
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        // 002c6cfc: sq $16, 0xd0($29)
        Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        // 002c6d00: sq $17, 0xc0($29)
        Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        // 002c6d04: lui $3, 0x4d
        ctx->SetS32(3, 5046272);
        // 002c6d08: sq $18, 0xb0($29)
        Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        // 002c6d0c: daddiu $16, $30, 0x88
        ctx->SetS32(16, (int)(ctx->GetS32(30) + 136));
        // 002c6d10: sq $19, 0xa0($29)
        Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        // 002c6d14: daddiu $3, $3, -0x1990
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -6512));
        // 002c6d18: sq $20, 0x90($29)
        Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        // 002c6d1c: daddiu $18, $30, 0xb4
        ctx->SetS32(18, (int)(ctx->GetS32(30) + 180));
        // 002c6d20: sq $21, 0x80($29)
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        // 002c6d24: daddu $4, $18, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 002c6d28: sq $22, 0x70($29)
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22));
        // 002c6d2c: daddiu $19, $30, 0xbc
        ctx->SetS32(19, (int)(ctx->GetS32(30) + 188));
        // 002c6d30: sq $23, 0x60($29)
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(23));
        // 002c6d34: daddu $22, $6, $0
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        // 002c6d38: sd $31, 0x40($29)
        Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // 002c6d3c: daddu $23, $5, $0
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        // 002c6d40: sw $2, 0x84($30)
        Write32(ctx, ram, ctx->GetU32(30) + 132, ctx->GetU32(2));
        // 002c6d44: daddiu $20, $30, 0xc0
        ctx->SetS32(20, (int)(ctx->GetS32(30) + 192));
        // 002c6d48: sw $0, 0x0($30)
        Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(0));
        // 002c6d4c: daddiu $2, $0, 0x1
        ctx->SetS32(2, (int)(ctx->GetS32(0) + 1));
        // 002c6d50: sw $0, 0x4($30)
        Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(0));
        // 002c6d54: daddiu $21, $30, 0xc4
        ctx->SetS32(21, (int)(ctx->GetS32(30) + 196));
        // 002c6d58: sw $0, 0x8($30)
        Write32(ctx, ram, ctx->GetU32(30) + 8, ctx->GetU32(0));
        // 002c6d5c: sw $0, 0xc($30)
        Write32(ctx, ram, ctx->GetU32(30) + 12, ctx->GetU32(0));
        // 002c6d60: sw $0, 0x10($30)
        Write32(ctx, ram, ctx->GetU32(30) + 16, ctx->GetU32(0));
        // 002c6d64: sw $0, 0x14($30)
        Write32(ctx, ram, ctx->GetU32(30) + 20, ctx->GetU32(0));
        // 002c6d68: sw $7, 0x30($29)
        Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(7));
        // 002c6d6c: sw $0, 0x18($30)
        Write32(ctx, ram, ctx->GetU32(30) + 24, ctx->GetU32(0));
        // 002c6d70: sw $0, 0x30($30)
        Write32(ctx, ram, ctx->GetU32(30) + 48, ctx->GetU32(0));
        // 002c6d74: sw $0, 0x28($30)
        Write32(ctx, ram, ctx->GetU32(30) + 40, ctx->GetU32(0));
        // 002c6d78: sw $0, 0x40($30)
        Write32(ctx, ram, ctx->GetU32(30) + 64, ctx->GetU32(0));
        // 002c6d7c: sw $0, 0x38($30)
        Write32(ctx, ram, ctx->GetU32(30) + 56, ctx->GetU32(0));
        // 002c6d80: sw $0, 0x50($30)
        Write32(ctx, ram, ctx->GetU32(30) + 80, ctx->GetU32(0));
        // 002c6d84: sw $0, 0x48($30)
        Write32(ctx, ram, ctx->GetU32(30) + 72, ctx->GetU32(0));
        // 002c6d88: sw $0, 0x60($30)
        Write32(ctx, ram, ctx->GetU32(30) + 96, ctx->GetU32(0));
        // 002c6d8c: sw $0, 0x58($30)
        Write32(ctx, ram, ctx->GetU32(30) + 88, ctx->GetU32(0));
        // 002c6d90: sw $0, 0x70($30)
        Write32(ctx, ram, ctx->GetU32(30) + 112, ctx->GetU32(0));
        // 002c6d94: sw $0, 0x68($30)
        Write32(ctx, ram, ctx->GetU32(30) + 104, ctx->GetU32(0));
        // 002c6d98: sw $0, 0x78($30)
        Write32(ctx, ram, ctx->GetU32(30) + 120, ctx->GetU32(0));
        // 002c6d9c: sw $0, 0x80($30)
        Write32(ctx, ram, ctx->GetU32(30) + 128, ctx->GetU32(0));
        // 002c6da0: sw $3, 0x90($16)
        Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(3));
        // 002c6da4: sw $0, 0x88($30)
        Write32(ctx, ram, ctx->GetU32(30) + 136, ctx->GetU32(0));
        // 002c6da8: daddiu $3, $0, -0x1
        ctx->SetS32(3, (int)(ctx->GetS32(0) + -1));
        // 002c6dac: sw $0, 0x4($16)
        Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        // 002c6db0: sw $3, 0x18($16)
        Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));
        // 002c6db4: sw $0, 0x8($16)
        Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        // 002c6db8: sw $0, 0xc($16)
        Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        // 002c6dbc: sw $0, 0x10($16)
        Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        // 002c6dc0: sw $0, 0x1c($16)
        Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        // 002c6dc4: sw $0, 0x20($16)
        Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        // 002c6dc8: sw $0, 0x24($16)
        Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        // 002c6dcc: sw $0, 0x28($16)
        Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        // 002c6dd0: jal 0x261588
        ctx->SetU64(31, 2911704);
        // 002c6dd4: sw $2, 0x14($16)
        Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2));
        // $4 was set to obj+0xB4 (from $18) near the top. The five sub_00261588 calls take
        // obj+0xB4, +0xB8, +0xBC, +0xC0 and +0xC4 in turn. $18–$21 hold four of these across the
        // calls because they are callee-saved, and +0xB8 is computed in a delay slot. With $16 =
        // obj+0x88, the delay-slot store just above writes 1 to obj+0x9C (0x88 + 0x14) before the
        // first call. Earlier, obj+0xA0 got -1 and obj+0x118 got 0x4CE670 (0x4D0000 - 0x1990).
        sub_00261588(ctx, ram);
        // 002c6dd8: jal 0x261588
        ctx->SetU64(31, 2911712);
        // 002c6ddc: daddiu $4, $30, 0xb8
        ctx->SetS32(4, (int)(ctx->GetS32(30) + 184));
        sub_00261588(ctx, ram);
        // 002c6de0: jal 0x261588
        ctx->SetU64(31, 2911720);
        // 002c6de4: daddu $4, $19, $0
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // 002c6de8: jal 0x261588
        ctx->SetU64(31, 2911728);
        // 002c6dec: daddu $4, $20, $0
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // 002c6df0: jal 0x261588
        ctx->SetU64(31, 2911736);
        // 002c6df4: daddu $4, $21, $0
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // After the fifth call $16 still equals obj+0x88, because it is callee-saved. The stores
        // below therefore clear obj+0xC8..0xDF and the halfwords at obj+0xE0 and obj+0xE2. They
        // also clear every other word from obj+0xE4 to obj+0x10C, and the sixth to eighth records
        // later overwrite that range.
        sub_00261588(ctx, ram);
        // 002c6df8: sh $0, 0x5a($16)
        Write16(ctx, ram, ctx->GetU32(16) + 90, (ushort)ctx->GetU32(0));
        // 002c6dfc: lui $17, 0x4d
        ctx->SetS32(17, 5046272);
        // 002c6e00: sw $0, 0x40($16)
        Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        // 002c6e04: daddiu $17, $17, -0x768
        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1896));
        // 002c6e08: sw $0, 0x44($16)
        Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        // 002c6e0c: daddu $5, $17, $0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 002c6e10: sw $0, 0x48($16)
        Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        // 002c6e14: daddu $4, $18, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 002c6e18: sw $0, 0x4c($16)
        Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        // 002c6e1c: sw $0, 0x50($16)
        Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        // 002c6e20: sw $0, 0x54($16)
        Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
        // 002c6e24: sh $0, 0x58($16)
        Write16(ctx, ram, ctx->GetU32(16) + 88, (ushort)ctx->GetU32(0));
        // 002c6e28: sw $0, 0xec($30)
        Write32(ctx, ram, ctx->GetU32(30) + 236, ctx->GetU32(0));
        // 002c6e2c: sw $0, 0xe4($30)
        Write32(ctx, ram, ctx->GetU32(30) + 228, ctx->GetU32(0));
        // 002c6e30: sw $0, 0xfc($30)
        Write32(ctx, ram, ctx->GetU32(30) + 252, ctx->GetU32(0));
        // 002c6e34: sw $0, 0xf4($30)
        Write32(ctx, ram, ctx->GetU32(30) + 244, ctx->GetU32(0));
        // 002c6e38: sw $0, 0x10c($30)
        Write32(ctx, ram, ctx->GetU32(30) + 268, ctx->GetU32(0));
        // 002c6e3c: jal 0x261738
        ctx->SetU64(31, 2911812);
        // 002c6e40: sw $0, 0x104($30)
        Write32(ctx, ram, ctx->GetU32(30) + 260, ctx->GetU32(0));
        // The four sub_00261738 calls take $4 = obj+0xB4, +0xBC, +0xC0 and +0xC4 in turn, each
        // with $5 = 0x4CF898 (0x4D0000 - 0x768). $17 keeps that address across the calls. $5 is
        // reloaded from $17 before each call because argument registers are not preserved across a
        // call.
        sub_00261738(ctx, ram);
        // 002c6e44: daddu $5, $17, $0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 002c6e48: jal 0x261738
        ctx->SetU64(31, 2911824);
        // 002c6e4c: daddu $4, $19, $0
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002c6e50: daddu $5, $17, $0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 002c6e54: jal 0x261738
        ctx->SetU64(31, 2911836);
        // 002c6e58: daddu $4, $20, $0
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002c6e5c: daddu $5, $17, $0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 002c6e60: jal 0x261738
        ctx->SetU64(31, 2911848);
        // 002c6e64: daddu $4, $21, $0
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // After this last call the fixed pointer fields are set. obj+0x118 = 0x4D3920, obj+0x124 =
        // 0x4D3900 and obj+0x84 = 0x4D3950, replacing the values written to obj+0x84 and obj+0x118
        // earlier. obj+0x128 gets the entry $5 (kept in $23). obj+0x12C..0x133 get the 8 bytes at
        // the entry $6 pointer (kept in $22). That copy uses ldl/ldr and sdl/sdr, so neither
        // address has to be 8-byte aligned. obj+0x134 becomes -1.
        sub_00261738(ctx, ram);
        // 002c6e68: lui $3, 0x4d
        ctx->SetS32(3, 5046272);
        // 002c6e6c: lui $4, 0x4d
        ctx->SetS32(4, 5046272);
        // 002c6e70: lui $5, 0x4d
        ctx->SetS32(5, 5046272);
        // 002c6e74: daddiu $4, $4, 0x3900
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 14592));
        // 002c6e78: daddiu $5, $5, 0x3950
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 14672));
        // 002c6e7c: daddiu $3, $3, 0x3920
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 14624));
        // 002c6e80: sw $3, 0x118($30)
        Write32(ctx, ram, ctx->GetU32(30) + 280, ctx->GetU32(3));
        // 002c6e84: lui $2, 0x2e
        ctx->SetS32(2, 3014656);
        // 002c6e88: sw $4, 0x124($30)
        Write32(ctx, ram, ctx->GetU32(30) + 292, ctx->GetU32(4));
        // 002c6e8c: lui $6, 0x4d
        ctx->SetS32(6, 5046272);
        // 002c6e90: sw $5, 0x84($30)
        Write32(ctx, ram, ctx->GetU32(30) + 132, ctx->GetU32(5));
        // 002c6e94: daddiu $16, $2, 0x1db8
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 7608));
        // 002c6e98: sw $23, 0x128($30)
        Write32(ctx, ram, ctx->GetU32(30) + 296, ctx->GetU32(23));
        // 002c6e9c: daddiu $17, $29, 0x10
        ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));
        // 002c6ea0: ldl $4, 0x7($22)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 7);
        // 002c6ea4: ldr $4, 0x0($22)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(22));
        // 002c6ea8: sdl $4, 0x133($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 307);
        // 002c6eac: sdr $4, 0x12c($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 300);
        // 002c6eb0: daddiu $5, $6, -0x300
        ctx->SetS32(5, (int)(ctx->GetS32(6) + -768));
        // 002c6eb4: ldl $2, 0x7($5)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
        // 002c6eb8: ldr $2, 0x0($5)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        // 002c6ebc: sdl $2, 0x17($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        // 002c6ec0: sdr $2, 0x10($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        // 002c6ec4: daddiu $6, $0, -0x1
        ctx->SetS32(6, (int)(ctx->GetS32(0) + -1));
        // 002c6ec8: sw $6, 0x134($30)
        Write32(ctx, ram, ctx->GetU32(30) + 308, ctx->GetU32(6));
        // 002c6ecc: lw $7, 0x30($29)
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 48));
        // 002c6ed0: sw $0, 0x138($30)
        Write32(ctx, ram, ctx->GetU32(30) + 312, ctx->GetU32(0));
        // 002c6ed4: sw $7, 0x140($30)
        Write32(ctx, ram, ctx->GetU32(30) + 320, ctx->GetU32(7));
        // 002c6ed8: sw $0, 0x13c($30)
        Write32(ctx, ram, ctx->GetU32(30) + 316, ctx->GetU32(0));
        // 002c6edc: sw $0, 0x144($30)
        Write32(ctx, ram, ctx->GetU32(30) + 324, ctx->GetU32(0));
        // 002c6ee0: sw $0, 0x148($30)
        Write32(ctx, ram, ctx->GetU32(30) + 328, ctx->GetU32(0));
        // 002c6ee4: sw $0, 0x14c($30)
        Write32(ctx, ram, ctx->GetU32(30) + 332, ctx->GetU32(0));
        // 002c6ee8: sw $0, 0x154($30)
        Write32(ctx, ram, ctx->GetU32(30) + 340, ctx->GetU32(0));
        // 002c6eec: sw $0, 0x11c($30)
        Write32(ctx, ram, ctx->GetU32(30) + 284, ctx->GetU32(0));
        // 002c6ef0: beqz $30, 0x2c6f10
        bool condition_0 = ctx->GetU64(30) == ctx->GetU64(0);
        // 002c6ef4: sw $30, 0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        // Each of the eight record blocks builds 16 bytes at sp+0x0..0xF and then copies them into
        // the object. Word 2 (sp+0x8) is the object pointer, stored before the test. Word 3
        // (sp+0xC) is a fixed address. When the object pointer is nonzero, sub_00463750 gets $4 =
        // sp, $5 = the 8 bytes staged just above and $6 = 8. When it is zero, the call is skipped
        // and only sp+0x0 is cleared. The sp+0xC store sits in the branch delay slot, so it runs
        // on both paths and appears in each arm. This first record stages the 8 bytes at 0x4CFD00
        // (0x4D0000 - 0x300) into sp+0x10. Its word 3 is 0x2E1DB8 (0x2E0000 + 0x1DB8), and it is
        // copied to obj+0x28..0x37.
        if (!condition_0)
        {
            // 002c6ef8: daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 002c6efc: daddu $5, $17, $0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 002c6f00: jal 0x463750
            ctx->SetU64(31, 2912008);
            // 002c6f04: daddiu $6, $0, 0x8
            ctx->SetS32(6, (int)(ctx->GetS32(0) + 8));
            // $17 holds sp+0x10 through all the record blocks because it is callee-saved. The
            // bytes at sp+0x10 are restaged before each record that uses them.
            sub_00463750(ctx, ram);
            // 002c6f08: beq $0, $0, 0x2c6f18
            // 002c6f0c: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            // 002c6f10: sw $0, 0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002c6f14: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        // 002c6f18: lui $2, 0x2e
        ctx->SetS32(2, 3014656);
        // 002c6f1c: lui $3, 0x4d
        ctx->SetS32(3, 5046272);
        // 002c6f20: daddiu $16, $2, 0x1e30
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 7728));
        // 002c6f24: ldl $8, 0x7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        // 002c6f28: ldr $8, 0x0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        // 002c6f2c: ldl $4, 0xf($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        // 002c6f30: ldr $4, 0x8($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        // 002c6f34: sdl $8, 0x2f($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(30) + 47);
        // 002c6f38: sdr $8, 0x28($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(30) + 40);
        // 002c6f3c: sdl $4, 0x37($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 55);
        // 002c6f40: sdr $4, 0x30($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 48);
        // 002c6f44: daddiu $5, $29, 0x20
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
        // 002c6f48: daddiu $6, $3, -0x2f8
        ctx->SetS32(6, (int)(ctx->GetS32(3) + -760));
        // 002c6f4c: ldl $8, 0x7($6)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
        // 002c6f50: ldr $8, 0x0($6)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        // 002c6f54: sdl $8, 0x27($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
        // 002c6f58: sdr $8, 0x20($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
        // 002c6f5c: beqz $30, 0x2c6f78
        bool condition_2 = ctx->GetU64(30) == ctx->GetU64(0);
        // 002c6f60: sw $30, 0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        // The second record stages 0x4CFD08 into sp+0x20 instead of sp+0x10. Its word 3 is
        // 0x2E1E30, and it is copied to obj+0x38..0x47. The first record was already copied out to
        // obj+0x28, so the stack area can be reused.
        if (!condition_2)
        {
            // 002c6f64: daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 002c6f68: jal 0x463750
            ctx->SetU64(31, 2912112);
            // 002c6f6c: daddiu $6, $0, 0x8
            ctx->SetS32(6, (int)(ctx->GetS32(0) + 8));
            // $5 is not reloaded from $17 here. It still holds sp+0x20 from the staging step,
            // which is where this record's 8 bytes were placed. Moving the staging address means
            // changing this argument too.
            sub_00463750(ctx, ram);
            // 002c6f70: beq $0, $0, 0x2c6f80
            // 002c6f74: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            // 002c6f78: sw $0, 0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002c6f7c: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        // 002c6f80: lui $2, 0x2e
        ctx->SetS32(2, 3014656);
        // 002c6f84: lui $3, 0x4d
        ctx->SetS32(3, 5046272);
        // 002c6f88: daddiu $16, $2, 0x1ea8
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 7848));
        // 002c6f8c: ldl $7, 0x7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        // 002c6f90: ldr $7, 0x0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        // 002c6f94: ldl $8, 0xf($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        // 002c6f98: ldr $8, 0x8($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        // 002c6f9c: sdl $7, 0x3f($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(30) + 63);
        // 002c6fa0: sdr $7, 0x38($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(30) + 56);
        // 002c6fa4: sdl $8, 0x47($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(30) + 71);
        // 002c6fa8: sdr $8, 0x40($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(30) + 64);
        // 002c6fac: daddiu $2, $3, -0x2f0
        ctx->SetS32(2, (int)(ctx->GetS32(3) + -752));
        // 002c6fb0: ldl $6, 0x7($2)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        // 002c6fb4: ldr $6, 0x0($2)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        // 002c6fb8: sdl $6, 0x17($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        // 002c6fbc: sdr $6, 0x10($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        // 002c6fc0: beqz $30, 0x2c6fe0
        bool condition_4 = ctx->GetU64(30) == ctx->GetU64(0);
        // 002c6fc4: sw $30, 0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        // The third record stages 0x4CFD10, uses 0x2E1EA8 as word 3 and is copied to
        // obj+0x48..0x57. Word 3 steps by 0x78 from one record to the next up to the sixth.
        if (!condition_4)
        {
            // 002c6fc8: daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 002c6fcc: daddu $5, $17, $0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 002c6fd0: jal 0x463750
            ctx->SetU64(31, 2912216);
            // 002c6fd4: daddiu $6, $0, 0x8
            ctx->SetS32(6, (int)(ctx->GetS32(0) + 8));
            sub_00463750(ctx, ram);
            // 002c6fd8: beq $0, $0, 0x2c6fe8
            // 002c6fdc: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            // 002c6fe0: sw $0, 0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002c6fe4: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        // 002c6fe8: lui $2, 0x2e
        ctx->SetS32(2, 3014656);
        // 002c6fec: lui $3, 0x4d
        ctx->SetS32(3, 5046272);
        // 002c6ff0: daddu $18, $2, $0
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // 002c6ff4: ldl $4, 0x7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        // 002c6ff8: ldr $4, 0x0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        // 002c6ffc: ldl $5, 0xf($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        // 002c7000: ldr $5, 0x8($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        // 002c7004: sdl $4, 0x4f($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 79);
        // 002c7008: sdr $4, 0x48($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 72);
        // 002c700c: sdl $5, 0x57($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(30) + 87);
        // 002c7010: sdr $5, 0x50($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(30) + 80);
        // 002c7014: daddiu $16, $2, 0x1f20
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 7968));
        // 002c7018: daddiu $5, $3, 0x198
        ctx->SetS32(5, (int)(ctx->GetS32(3) + 408));
        // 002c701c: ldl $8, 0x7($5)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        // 002c7020: ldr $8, 0x0($5)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        // 002c7024: sdl $8, 0x17($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        // 002c7028: sdr $8, 0x10($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        // 002c702c: beqz $30, 0x2c704c
        bool condition_6 = ctx->GetU64(30) == ctx->GetU64(0);
        // 002c7030: sw $30, 0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        // The fourth record stages 0x4D0198 (0x4D0000 + 0x198), uses 0x2E1F20 as word 3 and is
        // copied to obj+0x58..0x67. $18 keeps 0x2E0000 from here on and serves the seventh record.
        // The final test reads this record's words at obj+0x58 and obj+0x60.
        if (!condition_6)
        {
            // 002c7034: daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 002c7038: daddu $5, $17, $0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 002c703c: jal 0x463750
            ctx->SetU64(31, 2912324);
            // 002c7040: daddiu $6, $0, 0x8
            ctx->SetS32(6, (int)(ctx->GetS32(0) + 8));
            sub_00463750(ctx, ram);
            // 002c7044: beq $0, $0, 0x2c7054
            // 002c7048: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            // 002c704c: sw $0, 0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002c7050: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        // 002c7054: lui $3, 0x4d
        ctx->SetS32(3, 5046272);
        // 002c7058: lui $2, 0x2e
        ctx->SetS32(2, 3014656);
        // 002c705c: ldl $6, 0x7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        // 002c7060: ldr $6, 0x0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        // 002c7064: ldl $7, 0xf($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        // 002c7068: ldr $7, 0x8($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        // 002c706c: sdl $6, 0x5f($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(30) + 95);
        // 002c7070: sdr $6, 0x58($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(30) + 88);
        // 002c7074: sdl $7, 0x67($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(30) + 103);
        // 002c7078: sdr $7, 0x60($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(30) + 96);
        // 002c707c: daddiu $16, $2, 0x1f98
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 8088));
        // 002c7080: daddiu $8, $3, -0x588
        ctx->SetS32(8, (int)(ctx->GetS32(3) + -1416));
        // 002c7084: ldl $5, 0x7($8)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        // 002c7088: ldr $5, 0x0($8)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        // 002c708c: sdl $5, 0x17($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        // 002c7090: sdr $5, 0x10($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        // 002c7094: beqz $30, 0x2c70b4
        bool condition_8 = ctx->GetU64(30) == ctx->GetU64(0);
        // 002c7098: sw $30, 0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        // The fifth record stages 0x4CFA78 (0x4D0000 - 0x588), uses 0x2E1F98 as word 3 and is
        // copied to obj+0x68..0x77. Right after it, obj+0x7C gets 0x4D01A0. The same value later
        // goes to obj+0x114 and is passed as $7 at the end.
        if (!condition_8)
        {
            // 002c709c: daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 002c70a0: daddu $5, $17, $0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 002c70a4: jal 0x463750
            ctx->SetU64(31, 2912428);
            // 002c70a8: daddiu $6, $0, 0x8
            ctx->SetS32(6, (int)(ctx->GetS32(0) + 8));
            sub_00463750(ctx, ram);
            // 002c70ac: beq $0, $0, 0x2c70bc
            // 002c70b0: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            // 002c70b4: sw $0, 0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002c70b8: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        // 002c70bc: lui $2, 0x4d
        ctx->SetS32(2, 5046272);
        // 002c70c0: daddu $19, $2, $0
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // 002c70c4: lui $16, 0x49
        ctx->SetS32(16, 4784128);
        // 002c70c8: ldl $3, 0x7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        // 002c70cc: ldr $3, 0x0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        // 002c70d0: ldl $4, 0xf($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        // 002c70d4: ldr $4, 0x8($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        // 002c70d8: sdl $3, 0x6f($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(30) + 111);
        // 002c70dc: sdr $3, 0x68($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(30) + 104);
        // 002c70e0: sdl $4, 0x77($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 119);
        // 002c70e4: sdr $4, 0x70($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 112);
        // 002c70e8: daddiu $2, $2, 0x1a0
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 416));
        // 002c70ec: sw $2, 0x7c($30)
        Write32(ctx, ram, ctx->GetU32(30) + 124, ctx->GetU32(2));
        // 002c70f0: lw $3, 0x2930($16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 10544));
        // 002c70f4: bnezl $3, 0x2c7118
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // 002c70f8: lui $16, 0x49
            ctx->SetS32(16, 4784128);
        }
        else
        {
            // 002c70fc: jal 0x3c03b0
            ctx->SetU64(31, 2912516);
            // 002c7100: daddiu $4, $0, 0x10
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 16));
            // Shared slots are words at 0x490000 + offset, starting with 0x492930, and each is
            // filled on first use. If the word is zero, sub_003C03B0 is called with a number in $4
            // (0x10 here). Its $2 result becomes $4 for the routine that follows, and that
            // routine's $2 is stored in the slot. The slot is then read back, so the object field
            // gets the slot's current value on both paths. A zero result leaves the slot zero, and
            // the next run of this routine repeats the creation. This first test is branch-likely:
            // the lui in its delay slot runs only when the slot is already set, so this path loads
            // $16 itself at its end.
            sub_003C03B0(ctx, ram);
            // 002c7104: jal 0x27b220
            ctx->SetU64(31, 2912524);
            // 002c7108: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // $4 takes sub_003C03B0's result straight from $2, so nothing that changes $2 may run
            // between the two calls.
            sub_0027B220(ctx, ram);
            // 002c710c: sw $2, 0x2930($16)
            Write32(ctx, ram, ctx->GetU32(16) + 10544, ctx->GetU32(2));
            // 002c7110: lw $3, 0x2930($16)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 10544));
            // 002c7114: lui $16, 0x49
            ctx->SetS32(16, 4784128);
        }
        // 002c7118: lw $2, 0x2934($16)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 10548));
        // 002c711c: bnez $2, 0x2c7138
        bool condition_10 = ctx->GetU64(2) != ctx->GetU64(0);
        // 002c7120: sw $3, 0x4($30)
        Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(3));
        // The second slot is 0x492934, created through sub_0027B500 with 0x10. The delay-slot
        // store just above puts the first slot's value in obj+0x04 before this test. The slots
        // fill obj+0x04..0x24 in this order.
        if (!condition_10)
        {
            // 002c7124: jal 0x3c03b0
            ctx->SetU64(31, 2912556);
            // 002c7128: daddiu $4, $0, 0x10
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 16));
            sub_003C03B0(ctx, ram);
            // 002c712c: jal 0x27b500
            ctx->SetU64(31, 2912564);
            // 002c7130: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            // 002c7134: sw $2, 0x2934($16)
            Write32(ctx, ram, ctx->GetU32(16) + 10548, ctx->GetU32(2));
        }
        // 002c7138: lw $3, 0x2934($16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 10548));
        // 002c713c: lui $16, 0x49
        ctx->SetS32(16, 4784128);
        // 002c7140: lw $2, 0x2938($16)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 10552));
        // 002c7144: bnez $2, 0x2c7160
        bool condition_13 = ctx->GetU64(2) != ctx->GetU64(0);
        // 002c7148: sw $3, 0x8($30)
        Write32(ctx, ram, ctx->GetU32(30) + 8, ctx->GetU32(3));
        // The third slot is 0x492938, created through sub_0027B8D8. The second slot's value went
        // to obj+0x08 just above.
        if (!condition_13)
        {
            // 002c714c: jal 0x3c03b0
            ctx->SetU64(31, 2912596);
            // 002c7150: daddiu $4, $0, 0x10
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 16));
            sub_003C03B0(ctx, ram);
            // 002c7154: jal 0x27b8d8
            ctx->SetU64(31, 2912604);
            // 002c7158: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            // 002c715c: sw $2, 0x2938($16)
            Write32(ctx, ram, ctx->GetU32(16) + 10552, ctx->GetU32(2));
        }
        // 002c7160: lw $3, 0x2938($16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 10552));
        // 002c7164: lui $16, 0x49
        ctx->SetS32(16, 4784128);
        // 002c7168: lw $2, 0x2f40($16)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 12096));
        // 002c716c: bnez $2, 0x2c7188
        bool condition_14 = ctx->GetU64(2) != ctx->GetU64(0);
        // 002c7170: sw $3, 0xc($30)
        Write32(ctx, ram, ctx->GetU32(30) + 12, ctx->GetU32(3));
        // The fourth slot is 0x492F40, created through sub_00280568, and obj+0x0C now holds the
        // third. This slot's value, stored in obj+0x10, becomes $4 of the final sub_002806D8 call.
        if (!condition_14)
        {
            // 002c7174: jal 0x3c03b0
            ctx->SetU64(31, 2912636);
            // 002c7178: daddiu $4, $0, 0x10
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 16));
            sub_003C03B0(ctx, ram);
            // 002c717c: jal 0x280568
            ctx->SetU64(31, 2912644);
            // 002c7180: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            // 002c7184: sw $2, 0x2f40($16)
            Write32(ctx, ram, ctx->GetU32(16) + 12096, ctx->GetU32(2));
        }
        // 002c7188: lw $3, 0x2f40($16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 12096));
        // 002c718c: lui $16, 0x49
        ctx->SetS32(16, 4784128);
        // 002c7190: lw $2, 0x2940($16)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 10560));
        // 002c7194: bnez $2, 0x2c71b0
        bool condition_15 = ctx->GetU64(2) != ctx->GetU64(0);
        // 002c7198: sw $3, 0x10($30)
        Write32(ctx, ram, ctx->GetU32(30) + 16, ctx->GetU32(3));
        // The fifth slot is 0x492940, created through sub_0027C2A8, and obj+0x10 now holds the
        // fourth.
        if (!condition_15)
        {
            // 002c719c: jal 0x3c03b0
            ctx->SetU64(31, 2912676);
            // 002c71a0: daddiu $4, $0, 0x10
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 16));
            sub_003C03B0(ctx, ram);
            // 002c71a4: jal 0x27c2a8
            ctx->SetU64(31, 2912684);
            // 002c71a8: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            // 002c71ac: sw $2, 0x2940($16)
            Write32(ctx, ram, ctx->GetU32(16) + 10560, ctx->GetU32(2));
        }
        // 002c71b0: lw $3, 0x2940($16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 10560));
        // 002c71b4: lui $16, 0x49
        ctx->SetS32(16, 4784128);
        // 002c71b8: lw $2, 0x2f44($16)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 12100));
        // 002c71bc: bnez $2, 0x2c71d8
        bool condition_16 = ctx->GetU64(2) != ctx->GetU64(0);
        // 002c71c0: sw $3, 0x14($30)
        Write32(ctx, ram, ctx->GetU32(30) + 20, ctx->GetU32(3));
        // The sixth slot is 0x492F44, created through sub_00280950, and obj+0x14 now holds the
        // fifth.
        if (!condition_16)
        {
            // 002c71c4: jal 0x3c03b0
            ctx->SetU64(31, 2912716);
            // 002c71c8: daddiu $4, $0, 0x10
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 16));
            sub_003C03B0(ctx, ram);
            // 002c71cc: jal 0x280950
            ctx->SetU64(31, 2912724);
            // 002c71d0: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            // 002c71d4: sw $2, 0x2f44($16)
            Write32(ctx, ram, ctx->GetU32(16) + 12100, ctx->GetU32(2));
        }
        // 002c71d8: lw $3, 0x2f44($16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 12100));
        // 002c71dc: lui $16, 0x49
        ctx->SetS32(16, 4784128);
        // 002c71e0: lw $2, 0x2918($16)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 10520));
        // 002c71e4: bnez $2, 0x2c7200
        bool condition_17 = ctx->GetU64(2) != ctx->GetU64(0);
        // 002c71e8: sw $3, 0x18($30)
        Write32(ctx, ram, ctx->GetU32(30) + 24, ctx->GetU32(3));
        // The seventh slot is 0x492918, created through sub_0027A020, and sub_003C03B0 gets 0x14
        // here instead of 0x10. obj+0x18 now holds the sixth.
        if (!condition_17)
        {
            // 002c71ec: jal 0x3c03b0
            ctx->SetU64(31, 2912756);
            // 002c71f0: daddiu $4, $0, 0x14
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 20));
            sub_003C03B0(ctx, ram);
            // 002c71f4: jal 0x27a020
            ctx->SetU64(31, 2912764);
            // 002c71f8: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            // 002c71fc: sw $2, 0x2918($16)
            Write32(ctx, ram, ctx->GetU32(16) + 10520, ctx->GetU32(2));
        }
        // 002c7200: lw $3, 0x2918($16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 10520));
        // 002c7204: lui $16, 0x49
        ctx->SetS32(16, 4784128);
        // 002c7208: lw $2, 0x291c($16)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 10524));
        // 002c720c: bnez $2, 0x2c7228
        bool condition_18 = ctx->GetU64(2) != ctx->GetU64(0);
        // 002c7210: sw $3, 0x1c($30)
        Write32(ctx, ram, ctx->GetU32(30) + 28, ctx->GetU32(3));
        // The eighth slot is 0x49291C, created through sub_00272B68, with 0x20 passed to
        // sub_003C03B0. obj+0x1C now holds the seventh.
        if (!condition_18)
        {
            // 002c7214: jal 0x3c03b0
            ctx->SetU64(31, 2912796);
            // 002c7218: daddiu $4, $0, 0x20
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 32));
            sub_003C03B0(ctx, ram);
            // 002c721c: jal 0x272b68
            ctx->SetU64(31, 2912804);
            // 002c7220: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            // 002c7224: sw $2, 0x291c($16)
            Write32(ctx, ram, ctx->GetU32(16) + 10524, ctx->GetU32(2));
        }
        // 002c7228: lw $3, 0x291c($16)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 10524));
        // 002c722c: lui $16, 0x49
        ctx->SetS32(16, 4784128);
        // 002c7230: lw $2, 0x292c($16)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 10540));
        // 002c7234: bnez $2, 0x2c7250
        bool condition_20 = ctx->GetU64(2) != ctx->GetU64(0);
        // 002c7238: sw $3, 0x20($30)
        Write32(ctx, ram, ctx->GetU32(30) + 32, ctx->GetU32(3));
        // The ninth slot is 0x49292C, created through sub_00273678, with 0x8C passed to
        // sub_003C03B0. obj+0x20 now holds the eighth, and this one goes to obj+0x24 below.
        if (!condition_20)
        {
            // 002c723c: jal 0x3c03b0
            ctx->SetU64(31, 2912836);
            // 002c7240: daddiu $4, $0, 0x8c
            ctx->SetS32(4, (int)(ctx->GetS32(0) + 140));
            sub_003C03B0(ctx, ram);
            // 002c7244: jal 0x273678
            ctx->SetU64(31, 2912844);
            // 002c7248: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            // 002c724c: sw $2, 0x292c($16)
            Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
        }
        // 002c7250: lw $5, 0x292c($16)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 10540));
        // 002c7254: lui $2, 0x2e
        ctx->SetS32(2, 3014656);
        // 002c7258: lui $3, 0x4d
        ctx->SetS32(3, 5046272);
        // 002c725c: daddiu $16, $2, 0x2010
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 8208));
        // 002c7260: daddiu $6, $3, 0x1b0
        ctx->SetS32(6, (int)(ctx->GetS32(3) + 432));
        // 002c7264: ldl $7, 0x7($6)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7);
        // 002c7268: ldr $7, 0x0($6)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(6));
        // 002c726c: sdl $7, 0x17($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        // 002c7270: sdr $7, 0x10($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        // 002c7274: daddiu $4, $0, 0x1
        ctx->SetS32(4, (int)(ctx->GetS32(0) + 1));
        // 002c7278: sw $5, 0x24($30)
        Write32(ctx, ram, ctx->GetU32(30) + 36, ctx->GetU32(5));
        // 002c727c: sw $4, 0x0($30)
        Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(4));
        // 002c7280: beqz $30, 0x2c72a0
        bool condition_21 = ctx->GetU64(30) == ctx->GetU64(0);
        // 002c7284: sw $30, 0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        // The sixth record stages 0x4D01B0, uses 0x2E2010 as word 3 and is copied to
        // obj+0xE4..0xF3. obj+0 was set to 1 just above, only after all nine shared-slot values
        // were stored in obj+0x04..0x24.
        if (!condition_21)
        {
            // 002c7288: daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 002c728c: daddu $5, $17, $0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 002c7290: jal 0x463750
            ctx->SetU64(31, 2912920);
            // 002c7294: daddiu $6, $0, 0x8
            ctx->SetS32(6, (int)(ctx->GetS32(0) + 8));
            sub_00463750(ctx, ram);
            // 002c7298: beq $0, $0, 0x2c72a8
            // 002c729c: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            // 002c72a0: sw $0, 0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002c72a4: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        // 002c72a8: lui $2, 0x4d
        ctx->SetS32(2, 5046272);
        // 002c72ac: daddiu $16, $18, 0x1f20
        ctx->SetS32(16, (int)(ctx->GetS32(18) + 7968));
        // 002c72b0: ldl $7, 0x7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        // 002c72b4: ldr $7, 0x0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        // 002c72b8: ldl $8, 0xf($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        // 002c72bc: ldr $8, 0x8($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        // 002c72c0: sdl $7, 0xeb($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(30) + 235);
        // 002c72c4: sdr $7, 0xe4($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(30) + 228);
        // 002c72c8: sdl $8, 0xf3($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(30) + 243);
        // 002c72cc: sdr $8, 0xec($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(30) + 236);
        // 002c72d0: daddiu $8, $2, 0x1b8
        ctx->SetS32(8, (int)(ctx->GetS32(2) + 440));
        // 002c72d4: ldl $5, 0x7($8)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        // 002c72d8: ldr $5, 0x0($8)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        // 002c72dc: sdl $5, 0x17($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        // 002c72e0: sdr $5, 0x10($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        // 002c72e4: beqz $30, 0x2c7304
        bool condition_23 = ctx->GetU64(30) == ctx->GetU64(0);
        // 002c72e8: sw $30, 0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        // The seventh record stages 0x4D01B8. Its word 3 is $18 + 0x1F20 = 0x2E1F20, the same
        // value as the fourth record. It is copied to obj+0xF4..0x103.
        if (!condition_23)
        {
            // 002c72ec: daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 002c72f0: daddu $5, $17, $0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 002c72f4: jal 0x463750
            ctx->SetU64(31, 2913020);
            // 002c72f8: daddiu $6, $0, 0x8
            ctx->SetS32(6, (int)(ctx->GetS32(0) + 8));
            sub_00463750(ctx, ram);
            // 002c72fc: beq $0, $0, 0x2c730c
            // 002c7300: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            // 002c7304: sw $0, 0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002c7308: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        // 002c730c: lui $2, 0x2e
        ctx->SetS32(2, 3014656);
        // 002c7310: lui $3, 0x4d
        ctx->SetS32(3, 5046272);
        // 002c7314: daddiu $16, $2, 0x2088
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 8328));
        // 002c7318: ldl $4, 0x7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        // 002c731c: ldr $4, 0x0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        // 002c7320: ldl $5, 0xf($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        // 002c7324: ldr $5, 0x8($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        // 002c7328: sdl $4, 0xfb($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 251);
        // 002c732c: sdr $4, 0xf4($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 244);
        // 002c7330: sdl $5, 0x103($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(30) + 259);
        // 002c7334: sdr $5, 0xfc($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(30) + 252);
        // 002c7338: daddiu $5, $3, 0x1c0
        ctx->SetS32(5, (int)(ctx->GetS32(3) + 448));
        // 002c733c: ldl $8, 0x7($5)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        // 002c7340: ldr $8, 0x0($5)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        // 002c7344: sdl $8, 0x17($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        // 002c7348: sdr $8, 0x10($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        // 002c734c: beqz $30, 0x2c736c
        bool condition_25 = ctx->GetU64(30) == ctx->GetU64(0);
        // 002c7350: sw $30, 0x8($29)
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        // The eighth record stages 0x4D01C0, uses 0x2E2088 as word 3 and is copied to
        // obj+0x104..0x113. $4 and $5 are set in the other order here but with the same values as
        // in the other records.
        if (!condition_25)
        {
            // 002c7354: daddu $5, $17, $0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // 002c7358: daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 002c735c: jal 0x463750
            ctx->SetU64(31, 2913124);
            // 002c7360: daddiu $6, $0, 0x8
            ctx->SetS32(6, (int)(ctx->GetS32(0) + 8));
            sub_00463750(ctx, ram);
            // 002c7364: beq $0, $0, 0x2c7374
            // 002c7368: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            // 002c736c: sw $0, 0x0($29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // 002c7370: sw $16, 0xc($29)
            Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        // 002c7374: daddiu $2, $19, 0x1a0
        ctx->SetS32(2, (int)(ctx->GetS32(19) + 416));
        // 002c7378: daddiu $3, $0, 0x3
        ctx->SetS32(3, (int)(ctx->GetS32(0) + 3));
        // 002c737c: ldl $6, 0x7($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        // 002c7380: ldr $6, 0x0($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        // 002c7384: ldl $7, 0xf($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        // 002c7388: ldr $7, 0x8($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        // 002c738c: sdl $6, 0x10b($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(30) + 267);
        // 002c7390: sdr $6, 0x104($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(30) + 260);
        // 002c7394: sdl $7, 0x113($30)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(30) + 275);
        // 002c7398: sdr $7, 0x10c($30)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(30) + 268);
        // 002c739c: sw $2, 0x114($30)
        Write32(ctx, ram, ctx->GetU32(30) + 276, ctx->GetU32(2));
        // 002c73a0: lw $4, 0x0($30)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(30)));
        // 002c73a4: sw $3, 0x90($30)
        Write32(ctx, ram, ctx->GetU32(30) + 144, ctx->GetU32(3));
        // 002c73a8: sw $0, 0x9c($30)
        Write32(ctx, ram, ctx->GetU32(30) + 156, ctx->GetU32(0));
        // 002c73ac: beqz $4, 0x2c73ec
        bool condition_27 = ctx->GetU64(4) == ctx->GetU64(0);
        // 002c73b0: sw $0, 0x98($30)
        Write32(ctx, ram, ctx->GetU32(30) + 152, ctx->GetU32(0));
        // This block runs only if the word at obj+0 is nonzero when read back here; it was set to
        // 1 above. obj+0x90 = 3 and obj+0x98 = obj+0x9C = 0 are written first, on either path.
        if (!condition_27)
        {
            // 002c73b4: daddiu $3, $30, 0x58
            ctx->SetS32(3, (int)(ctx->GetS32(30) + 88));
            // 002c73b8: daddu $4, $0, $0
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // 002c73bc: lw $2, 0x8($3)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
            // 002c73c0: bnez $2, 0x2c73d4
            bool condition_28 = ctx->GetU64(2) != ctx->GetU64(0);
            // 002c73c4: daddu $6, $3, $0
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            // $4 starts at 0 and becomes 1 when the word at obj+0x60 is nonzero. If that word is
            // zero, the word at obj+0x58 decides instead. Both words belong to the fourth record.
            // obj+0x60 was copied from sp+0x8, where the object pointer had been stored.
            if (!condition_28)
            {
                // 002c73c8: lw $2, 0x58($30)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(30) + 88));
                // 002c73cc: beqz $2, 0x2c73d8
                condition_28 = ctx->GetU64(2) != ctx->GetU64(0);
            }
            // condition_28 is reused for the obj+0x58 test, so one block covers both ways of
            // reaching the assignment of 1.
            if (condition_28)
            {
                // 002c73d4: daddiu $4, $0, 0x1
                ctx->SetS32(4, (int)(ctx->GetS32(0) + 1));
            }
            // 002c73d8: beqz $4, 0x2c73ec
            bool condition_29 = ctx->GetU64(4) == ctx->GetU64(0);
            // 002c73dc: daddiu $5, $0, 0x4b
            ctx->SetS32(5, (int)(ctx->GetS32(0) + 75));
            // $5 = 75 is loaded in the delay slot, so it is set whether or not the call happens.
            if (!condition_29)
            {
                // 002c73e0: lw $4, 0x10($30)
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(30) + 16));
                // 002c73e4: jal 0x2806d8
                ctx->SetU64(31, 2913260);
                // 002c73e8: lw $7, 0x7c($30)
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(30) + 124));
                // The arguments are $4 = obj+0x10 (the value from slot 0x492F40), $5 = 75, $6 =
                // obj+0x58 (the fourth record, copied from $3) and $7 = obj+0x7C, which holds
                // 0x4D01A0. $7 is read in the delay slot, so it is loaded before the call.
                sub_002806D8(ctx, ram);
            }
        }
        // 002c73ec: daddu $2, $30, $0
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        // 002c73f0: lq $16, 0xd0($29)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 208));
        // 002c73f4: lq $17, 0xc0($29)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 192));
        // 002c73f8: lq $18, 0xb0($29)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 176));
        // 002c73fc: lq $19, 0xa0($29)
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 160));
        // 002c7400: lq $20, 0x90($29)
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 144));
        // 002c7404: lq $21, 0x80($29)
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 128));
        // 002c7408: lq $22, 0x70($29)
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 112));
        // 002c740c: lq $23, 0x60($29)
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 96));
        // 002c7410: lq $30, 0x50($29)
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 80));
        // 002c7414: ld $31, 0x40($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 64));
        // 002c7418: jr $31
        // 002c741c: daddiu $29, $29, 0xe0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 224));
        // $2 returns the object pointer. The saved registers are reloaded before sp moves back by
        // 0xE0, because their offsets are relative to the lowered sp. OnReturn then hands control
        // to the restored $31.
        OnReturn(ctx, ctx->GetU32(31));
    }
}
