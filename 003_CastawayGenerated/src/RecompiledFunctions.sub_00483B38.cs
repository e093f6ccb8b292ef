using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function sub_00483B38.</summary>
    public static void sub_00483B38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so no
        // saved register is touched.
        if (RuntimeDispatcher.CheckEntry(0x483B38, ctx, ram)) return;
        // The 0x80-byte frame holds r16–r22 and r31 at the offsets used below; the restores near
        // the end must use the same offsets.
        ctx->SetS32(29, (int)((uint)(int)(ctx->GetS32(29) + -128)));  // addiu r29, r29, -0x80
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x60U, ctx->GetU64(22));  // sd r22, 0x60(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50U, ctx->GetU64(21));  // sd r21, 0x50(r29)
        // r21 is the output callback, r22 and r17 are passed to it unchanged on every call, and
        // r16 holds the value being scaled.
        ctx->SetU64(22, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // or r22, r5, r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40U, ctx->GetU64(20));  // sd r20, 0x40(r29)
        ctx->SetU64(21, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));  // or r21, r4, r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetU64(18));  // sd r18, 0x20(r29)
        // r20 counts written characters and r18 holds the exponent; both start at zero.
        ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // or r20, r0, r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetU64(17));  // sd r17, 0x10(r29)
        ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // or r18, r0, r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));  // sd r16, 0x0(r29)
        ctx->SetU64(17, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));  // or r17, r6, r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x70U, ctx->GetU64(31));  // sd r31, 0x70(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetU64(19));  // sd r19, 0x30(r29)
        // The word at r17 is read first: when it is zero nothing is written and 0 is returned.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw r2, 0x0(r17)
        bool branchTaken_00483BB4 = !(ctx->GetU64(2) == (ctx->GetU64(0)));  // bne r2, r0
        ctx->SetU64(16, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));  // or r16, r7, r0
        if (!branchTaken_00483BB4) {
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // or r2, r0, r0
        } else {
        ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // or r19, r0, r0
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // or r4, r16, r0
        ctx->SetU64(31, 0x00483B94UL);  // jal 0x357E58
        ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // or r5, r19, r0
        RecompiledFunctions.sub_00357E58(ctx, ram);
        // Only the sign of sub_00357E58's result is used; a negative result here means the value
        // is below zero.
        bool branchTaken_00483C58 = ctx->GetS64(2) >= 0L;  // bgez r2
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // or r5, r16, r0
        if (!branchTaken_00483C58) {
        ctx->SetU64(31, 0x00483BA4UL);  // jal 0x3578C8
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // or r4, r19, r0
        // The value is replaced by the result of sub_003578C8 with zero as its first operand, and
        // the one written sign is counted in r20.
        RecompiledFunctions.sub_003578C8(ctx, ram);
        ctx->SetS32(20, (int)1);  // addiu r20, r0, 0x1
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // or r16, r2, r0
        ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));  // or r4, r22, r0
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // or r5, r17, r0
        uint funcTarget_00483C74 = ctx->GetU32(21);  // jalr r31, r21
        ctx->SetU64(31, 0x00483BBCUL);
        // 45 is the ASCII code of '-', passed as the callback's third argument.
        ctx->SetS32(6, (int)45);  // addiu r6, r0, 0x2d
        RuntimeDispatcher.CallIndirect(funcTarget_00483C74, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw r3, 0x0(r17)
        // The word at r17 is lowered by one for the sign just written.
        ctx->SetS32(3, (int)((uint)(int)(ctx->GetS32(3) + -1)));  // addiu r3, r3, -0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (ctx->GetU32(3)));  // sw r3, 0x0(r17)
        }
        ctx->SetS32(1, (int)0x00510000);  // lui r1, 0x510
        ctx->SetU64(5, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(1) + 0xFFFF9C08U));  // ld r5, -0x63f8(r1)
        ctx->SetU64(31, 0x00483BD8UL);  // jal 0x357E58
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // or r4, r16, r0
        RecompiledFunctions.sub_00357E58(ctx, ram);
        bool branchTaken_00483C98 = ctx->GetS64(2) >= 0L;  // bgez r2
        // r19 changes from zero to the base of the format addresses used after scaling.
        ctx->SetS32(19, (int)0x00510000);  // lui r19, 0x510
        if (!branchTaken_00483C98) {
        for (;;) {
        ctx->SetS32(1, (int)0x00510000);  // lui r1, 0x510
        ctx->SetU64(5, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(1) + 0xFFFF9C10U));  // ld r5, -0x63f0(r1)
        ctx->SetU64(31, 0x00483C0CUL);  // jal 0x357E58
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // or r4, r16, r0
        RecompiledFunctions.sub_00357E58(ctx, ram);
        bool scaleUp = ctx->GetS64(2) < 0L;  // bltz r2
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // or r4, r16, r0
        if (!scaleUp) break;
        // The multiplier is built in a register by ori and a 47-bit shift, not loaded from memory.
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) | 32840UL));  // ori r5, r0, 0x8048
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) << 47));  // dsll r5, r5, 47
        ctx->SetU64(31, 0x00483BF8UL);  // jal 0x357930
        // Each multiply step lowers the exponent by one, so r18 ends at minus the number of steps
        // taken.
        ctx->SetS32(18, (int)((uint)(int)(ctx->GetS32(18) + -1)));  // addiu r18, r18, -0x1
        RecompiledFunctions.sub_00357930(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // or r16, r2, r0
        }
        } else {
        // The second path compares against a constant built by shift; the loop runs only while the
        // value is not below it.
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) | 65472UL));  // ori r5, r0, 0xffc0
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) << 46));  // dsll r5, r5, 46
        ctx->SetU64(31, 0x00483C2CUL);  // jal 0x357E58
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // or r4, r16, r0
        RecompiledFunctions.sub_00357E58(ctx, ram);
        bool branchTaken_00483D08 = ctx->GetS64(2) < 0L;  // bltz r2
        ctx->SetS32(19, (int)0x00510000);  // lui r19, 0x510
        if (!branchTaken_00483D08) {
        for (;;) {
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) | 65472UL));  // ori r5, r0, 0xffc0
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) << 46));  // dsll r5, r5, 46
        ctx->SetU64(31, 0x00483C64UL);  // jal 0x357E58
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // or r4, r16, r0
        RecompiledFunctions.sub_00357E58(ctx, ram);
        bool scaleDown = ctx->GetS64(2) >= 0L;  // bgez r2
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // or r4, r16, r0
        if (!scaleDown) break;
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) | 32840UL));  // ori r5, r0, 0x8048
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) << 47));  // dsll r5, r5, 47
        ctx->SetU64(31, 0x00483C50UL);  // jal 0x357BD8
        // Each divide step raises the exponent by one.
        ctx->SetS32(18, (int)((uint)(int)(ctx->GetS32(18) + 1)));  // addiu r18, r18, 0x1
        RecompiledFunctions.sub_00357BD8(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // or r16, r2, r0
        }
        }
        }
        ctx->SetS32(1, (int)0x00510000);  // lui r1, 0x510
        // After scaling, the value is multiplied once more by the constant at this address, and
        // the result goes through sub_0048B378 and then sub_00483AA8.
        ctx->SetU64(5, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(1) + 0xFFFF9C18U));  // ld r5, -0x63e8(r1)
        ctx->SetU64(31, 0x00483C7CUL);  // jal 0x357930
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));  // or r4, r16, r0
        RecompiledFunctions.sub_00357930(ctx, ram);
        ctx->SetU64(31, 0x00483C84UL);  // jal 0x48B378
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // or r4, r2, r0
        RecompiledFunctions.sub_0048B378(ctx, ram);
        ctx->SetU64(31, 0x00483C8CUL);  // jal 0x483AA8
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // or r4, r2, r0
        RecompiledFunctions.sub_00483AA8(ctx, ram);
        // This format address is 0x510000 - 0x6410; the two exponent formats below lie 8 and 16
        // bytes above it.
        ctx->SetS32(7, (int)((uint)(int)(ctx->GetS32(19) + -25616)));  // addiu r7, r19, -0x6410
        ctx->SetU64(8, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // or r8, r2, r0
        ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));  // or r4, r21, r0
        ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));  // or r5, r22, r0
        ctx->SetU64(31, 0x00483CA4UL);  // jal 0x484AD0
        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // or r6, r17, r0
        RecompiledFunctions.sub_00484AD0(ctx, ram);
        // The sign of the exponent picks the format: a non-negative exponent uses -0x6408, a
        // negative one uses -0x6400.
        bool branchTaken_00483DA8 = ctx->GetS64(18) < 0L;  // bltz r18
        // The digit count is added to r20 before the branch, so both exponent paths start from the
        // same total.
        ctx->SetS32(20, (int)((uint)(int)(ctx->GetS32(20) + ctx->GetS32(2))));  // addu r20, r20, r2
        if (!branchTaken_00483DA8) {
        ctx->SetS32(7, (int)0x00510000);  // lui r7, 0x510
        ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));  // or r4, r21, r0
        ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));  // or r5, r22, r0
        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // or r6, r17, r0
        ctx->SetS32(7, (int)((uint)(int)(ctx->GetS32(7) + -25608)));  // addiu r7, r7, -0x6408
        } else {
        ctx->SetS32(7, (int)0x00510000);  // lui r7, 0x510
        ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));  // or r4, r21, r0
        ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));  // or r5, r22, r0
        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // or r6, r17, r0
        ctx->SetS32(7, (int)((uint)(int)(ctx->GetS32(7) + -25600)));  // addiu r7, r7, -0x6400
        }
        ctx->SetU64(31, 0x00483CE0UL);  // jal 0x484AD0
        ctx->SetU64(8, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));  // or r8, r18, r0
        RecompiledFunctions.sub_00484AD0(ctx, ram);
        // The return value is the sum of all three counts; for example, a negative value with a
        // digit write of 5 and an exponent write of 3 returns 1 + 5 + 3 = 9.
        ctx->SetS32(20, (int)((uint)(int)(ctx->GetS32(20) + ctx->GetS32(2))));  // addu r20, r20, r2
        ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));  // or r2, r20, r0
        }
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x70U)));  // ld r31, 0x70(r29)
        ctx->SetU64(22, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x60U)));  // ld r22, 0x60(r29)
        ctx->SetU64(21, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50U)));  // ld r21, 0x50(r29)
        ctx->SetU64(20, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40U)));  // ld r20, 0x40(r29)
        ctx->SetU64(19, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30U)));  // ld r19, 0x30(r29)
        ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20U)));  // ld r18, 0x20(r29)
        ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10U)));  // ld r17, 0x10(r29)
        ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0U)));  // ld r16, 0x0(r29)
        ctx->SetS32(29, (int)((uint)(int)(ctx->GetS32(29) + 128)));  // addiu r29, r29, 0x80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
