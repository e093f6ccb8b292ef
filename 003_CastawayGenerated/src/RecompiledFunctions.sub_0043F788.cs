/*
 * Runs a MIPS-style routine over a CpuContext register file and emulated RAM, following the usual
 * convention: register 29 is the stack pointer, 4 to 7 carry arguments, 2 carries the result, and
 * 16 to 21 are preserved across calls. The routine picks or fetches an object, then calls a method
 * found through the object held in register 5 at offsets 88 and 92. If that call returns nonzero,
 * it may patch a 24-bit field at offset 16 of the result and hand it to sub_004126C8. It returns
 * that result in register 2, or 0 when the lookup fails.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// On entry, register 4 is kept in 18, 5 in 17, 6 in 20 and 7 in 16, and registers 8 and 9 are
    /// spilled to stack slots 0 and 4.
    /// </summary>
    public static void sub_0043F788(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, none of the body
        // runs.
        if (RuntimeDispatcher.CheckEntry(0x0043F788, ctx, ram)) return;
        // Reserves 128 bytes of stack. Saved registers go at offsets 32 to 127, the return address
        // at 16, and scratch words at 0, 4 and 8.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetU64(20, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        ctx->SetU64(21, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(8));
        // Register 16 (the caller's register 7) chooses the path. When it is nonzero it is used
        // directly; when it is zero a replacement is looked up and may fail.
        var branchTaken_0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        do
        {
            if (!branchTaken_0)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
                ctx->SetS32(2, 24);
                // The word at offset 60 of register 17's object is compared with 24, and the
                // outcome picks which of two table entries to call.
                var branchTaken_1 = !(ctx->GetU64(3) == ctx->GetU64(2));
                // Every indirect call reads a pointer at offset 40 of an object. That pointer
                // leads to pairs of a 16-bit signed adjustment added to the object address (passed
                // in register 4) and a 32-bit call target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                if (!branchTaken_1)
                {
                    // On this path the argument is the caller's original register 8, and register
                    // 6 is 0.
                    ctx->SetU64(5, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
                    ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                    var target_0 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043F7F4);
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target_0, ctx, ram);
                }
                else
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
                    var target_1 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043F80C);
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
                    // The indirect call's result plus the caller's register 9, read back from
                    // stack offset 4, becomes register 21.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetS32(21, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                }
            }
            else
            {
                // The two constants added together form the single argument to sub_00439C28.
                ctx->SetS32(4, 5832704);
                ctx->SetU64(31, 0x0043F824);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 28304));
                sub_00439C28(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0043F838);
                // Passes stack offsets 0 and 4 as output addresses, using OR rather than add.
                // Later code reads both slots back as the values sub_0040D4C8 left there.
                ctx->SetU64(7, ctx->GetU64(29) | (ulong)((uint)(int)4u));
                sub_0040D4C8(ctx, ram);
                // A zero result from sub_0040D4C8 ends the routine with 0 in register 2.
                var branchTaken_4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (branchTaken_4) break;
                // Register 17's object supplies a pointer at offset 3380, whose entry at 48/52
                // returns the object kept in register 16. A zero from that call also ends the
                // routine with 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3380));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
                var target_2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043F854);
                ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target_2, ctx, ram);
                ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                var branchTaken_5 = ctx->GetU64(16) == ctx->GetU64(0);
                if (branchTaken_5)
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                // The stack slot at offset 0 filled by sub_0040D4C8 is passed as the second
                // argument.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                var target_3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043F880);
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target_3, ctx, ram);
            }
            // Register 19 holds register 18 plus 4, and sub_003DF2E8 is called with it before and
            // after the main call.
            ctx->SetS32(19, unchecked(ctx->GetS32(18) + 4));
            ctx->SetU64(31, 0x0043F88C);
            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003DF2E8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3380));
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetU64(7, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            // The main call passes register 17's object (adjusted), register 16, the stack word at
            // offset 4 and register 20. Its result, kept in register 18, is what the routine
            // returns.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92));
            var target_4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0043F8AC);
            ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target_4, ctx, ram);
            ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            // The word at offset 8 was zeroed at entry, and sub_003DA0A8 runs only when it is
            // nonzero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            var branchTaken_7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5439488);
            if (!branchTaken_7)
            {
                ctx->SetU64(5, ctx->GetU64(29) | (ulong)((uint)(int)8u));
                ctx->SetU64(31, 0x0043F8C8);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 4528));
                sub_003DA0A8(ctx, ram);
            }
            ctx->SetU64(31, 0x0043F8D0);
            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003DF2E8(ctx, ram);
            var branchTaken_8 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(4, 16711680);
            var branchTaken_10 = false;
            if (!branchTaken_8)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                // 16711680 is 0xFF0000, and ORing in 65535 gives the mask 0x00FFFFFF for the low
                // 24 bits.
                ctx->SetU64(4, ctx->GetU64(4) | (ulong)((uint)(int)65535u));
                ctx->SetU64(2, unchecked(ctx->GetU64(5) & ctx->GetU64(4)));
                var branchTaken_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(6, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                // Only when the low 24 bits of the word at offset 16 are all zero is it rewritten.
                // The top byte is kept (mask -16777216, 0xFF000000) and the low 24 bits of stack
                // word 4 are merged in. For example, 0x12000000 with 0x00ABCDEF gives 0x12ABCDEF.
                if (!branchTaken_9)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetS32(2, -16777216);
                    ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(2));
                }
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0043F914);
                // sub_004126C8 receives register 17, the result, register 20 and the constant 1.
                // sub_004126C0 follows only when register 21 is zero.
                ctx->SetS32(7, 1);
                sub_004126C8(ctx, ram);
                branchTaken_10 = !(ctx->GetU64(21) == ctx->GetU64(0));
                if (!branchTaken_10)
                {
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0043F928);
                    ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_004126C0(ctx, ram);
                }
            }
            // With register 21 zero, the routine returns register 18 here, whether it is zero or
            // not.
            if (!branchTaken_10)
            {
                var branchTaken_11 = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetU64(2, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                if (branchTaken_11) break;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            var target_5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0043F944);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target_5, ctx, ram);
            // The tail calls register 16's entry at 48/52 again. When its result differs from
            // register 21, it calls entry 40/44 with register 21 as the second argument and 0 as
            // the third.
            var branchTaken_12 = ctx->GetU64(2) == ctx->GetU64(21);
            ctx->SetU64(5, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
            if (!branchTaken_12)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                var target_6 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043F964);
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target_6, ctx, ram);
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        } while (false);
        // Restores every saved register and the return address from the slots written at entry,
        // then releases the 128 bytes before returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
