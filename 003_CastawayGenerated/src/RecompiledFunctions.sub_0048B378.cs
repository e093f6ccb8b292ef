/*
 * Runs one routine against a saved register file and emulated RAM, passing arguments and results
 * through registers 2, 4 and 5 and keeping registers 16 to 18 and 31 in a 64-byte stack frame. An
 * incoming value in register 4 goes to sub_00357E58 with a zero second argument. A negative result
 * makes the routine return 0. Otherwise it runs a chain of helper calls, compares the outcome
 * against zero a second time, and adds or subtracts a 32-bit helper result to produce the value in
 * register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0048B378(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true, the whole body is skipped, including the frame
            // setup, so no registers are saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x0048B378, ctx, ram)) return;
            // Register 29 serves as the stack pointer. Each save below must be matched by the
            // restores at the end, at the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(17));
            // Keeps the incoming argument in register 17 so that it survives the calls that
            // follow.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU64(18));
            // Register 31 is loaded with the address after the call before every call, and
            // OnReturn later uses it.
            ctx->SetU64(31, 0x0048B398);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
            sub_00357E58(ctx, ram);
            bool branchCondition = ctx->GetS64(2) < 0L;
            // Register 2 is cleared after its sign has been tested. On the negative path this 0 is
            // the value returned.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCondition)
            {
                ctx->SetU64(5, ctx->GetU64(0) | 0x0000F7C0);
                // Shifts the 16-bit constant into bits 46 to 61 of the second argument.
                ctx->SetU64(5, ctx->GetU64(5) << 0x2E);
                ctx->SetU64(31, 0x0048B3B0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00357930(ctx, ram);
                ctx->SetU64(31, 0x0048B3B8);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00357FF8(ctx, ram);
                // Moves the low 32 bits of the result into the upper half, so the sign test below
                // checks bit 31. For example, 0x80000000 becomes 0x8000000000000000, which is
                // negative and takes the else branch.
                ctx->SetU64(16, ctx->GetU64(2) << 0x20);
                bool branchCondition1 = ctx->GetS64(16) < 0L;
                ctx->SetU64(2, ctx->GetU64(16) & 0x00000001);
                if (!branchCondition1)
                {
                    ctx->SetU64(31, 0x0048B3CC);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003573C0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }
                else
                {
                    // Halves the shifted value, then passes the helper's result as both arguments
                    // to sub_00357870.
                    ctx->SetU64(4, ctx->GetU64(16) >> 0x01);
                    ctx->SetU64(31, 0x0048B3E0);
                    ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(4));
                    sub_003573C0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0048B3EC);
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    sub_00357870(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x0048B3F8);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003578C8(ctx, ram);
                // Register 18 holds zero and acts as the second argument for the next comparison.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0048B40C);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00357E58(ctx, ram);
                bool branchCondition3 = ctx->GetS64(2) >= 0L;
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!branchCondition3)
                {
                    ctx->SetU64(31, 0x0048B41C);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003578C8(ctx, ram);
                    ctx->SetU64(31, 0x0048B424);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00357FF8(ctx, ram);
                    // Shifting left and then right by 32 zero-extends the low word. For example,
                    // 0xFFFFFFFF00000005 becomes 5.
                    ctx->SetU64(2, ctx->GetU64(2) << 0x20);
                    ctx->SetU64(2, ctx->GetU64(2) >> 0x20);
                    ctx->SetU64(16, ctx->GetU64(16) - ctx->GetU64(2));
                }
                else
                {
                    ctx->SetU64(31, 0x0048B43C);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00357FF8(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) << 0x20);
                    ctx->SetU64(2, ctx->GetU64(2) >> 0x20);
                    ctx->SetU64(16, ctx->GetU64(16) + ctx->GetU64(2));
                }
                // The adjusted register 16 becomes the return value.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            // Restores the saved registers from the same offsets used at entry, then releases the
            // 64 bytes.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
