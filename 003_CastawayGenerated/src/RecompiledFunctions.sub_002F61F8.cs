/*
 * Compares a new value from register 5 with the word at offset 176 of the object whose address is
 * in register 4. When they differ, it stores the new value there and takes one of two paths,
 * chosen by whether the value is below 18. The lower path also writes the value at offset 172,
 * calls sub_002FB548 and reads a table word indexed by that call's result. The other path writes
 * -1 at offset 172 and calls sub_00279D80. Both paths call sub_0027A1D0 only when the object's
 * words at offsets 0 and 28 are nonzero, and then call sub_00306610. A 32-byte frame below
 * register 29 preserves registers 16 and 31 across these calls.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs from ctx registers 4 and 5 and reports results only through ctx and ram.
    /// Apart from the early CheckEntry exit, control leaves through RuntimeDispatcher.OnReturn.
    /// </summary>
    public static unsafe void sub_002F61F8(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher check is at the top of this function.
        if (RuntimeDispatcher.CheckEntry(0x002f61f8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176));
        // b is captured before register 2 is overwritten on the next step, so the test still sees
        // the word loaded from offset 176. When the two are equal, nothing is written and only the
        // frame is unwound.
        bool b = ctx->GetU64(2) == ctx->GetU64(
            3
        );
        // This is an unsigned 64-bit compare: a value of 17 gives 1, and a value of 18 gives 0.
        ctx->SetU64(2, ctx->GetU64(3) < 18 ? 1u : 0);
        if (!(b))
        {
            bool c = ctx->GetU64(2) == ctx->GetU64(
                0
            );
            // The new value is stored at offset 176 before the branch, so both paths record it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, ctx->GetU32(3));
            if (!(c))
            {
                ctx->SetU64(31, 0x2f6228);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetU32(3));
                sub_002FB548(ctx, ram);
                ctx->SetS32(3, 5046272);
                // Register 2 now holds whatever sub_002FB548 left, not the below-18 flag. It is
                // scaled by 4 and added to 5046272 + 11152, so a result of 3 reads the word at
                // 5057436.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + 11152);
                ctx->SetS32(4, 5046272);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                bool d = ctx->GetU64(2) == ctx->GetU64(
                    0
                );
                ctx->SetS32(5, ctx->GetS32(4) + 22968);
                if (!(d))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                    ctx->SetS32(2, 5308416);
                    // sub_0027A1D0 runs only when the words at offsets 0 and 28 are both nonzero.
                    // It uses register 5, which was set to 5046272 + 22968 just before.
                    if (ctx->GetU64(4) != ctx->GetU64(
                        0
                    ))
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                        ctx->SetU64(31, 0x2f6264);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                    ctx->SetS32(2, 5308416);
                }
                else
                {
                    // Both arms load 5308416 into register 2, so the following read at 5308416 +
                    // 20124 uses the same base whichever arm ran.
                    ctx->SetS32(2, 5308416);
                }
                ctx->SetS32(5, 5046272);
                ctx->SetS32(9, 5046272);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20124));
                ctx->SetS32(5, ctx->GetS32(5) + 23088);
                ctx->SetS32(9, ctx->GetS32(9) + 18848);
                // Register 6 is overwritten here, after the table word may have been passed to
                // sub_0027A1D0.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2f628c);
                ctx->SetS32(8, 1);
                sub_00306610(ctx, ram);
            }
            else
            {
                // For values of 18 or above, offset 172 gets -1 instead of the value, and
                // sub_00279D80's register 2 result is copied into register 6.
                ctx->SetS32(2, -1);
                ctx->SetU64(31, 0x2f62a0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetU32(2));
                sub_00279D80(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                ctx->SetS32(2, 5046272);
                bool g = ctx->GetU64(3) == ctx->GetU64(
                    0
                );
                ctx->SetS32(5, ctx->GetS32(2) + 22968);
                if (!(g))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                    ctx->SetS32(2, 5308416);
                    if (ctx->GetU64(4) != ctx->GetU64(
                        0
                    ))
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                        ctx->SetU64(31, 0x2f62cc);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                    ctx->SetS32(2, 5308416);
                }
                else
                {
                    ctx->SetS32(2, 5308416);
                }
                ctx->SetS32(5, 5046272);
                ctx->SetS32(9, 5046272);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20124));
                ctx->SetS32(5, ctx->GetS32(5) + 23088);
                // This is the only difference from the other path's final call: register 9 is
                // 5046272 + 18872 instead of + 18848.
                ctx->SetS32(9, ctx->GetS32(9) + 18872);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2f62f4);
                ctx->SetS32(8, 1);
                sub_00306610(ctx, ram);
            }
        }

        // Restores registers 16 and 31 from the frame, so OnReturn receives the register 31 value
        // held on entry despite the writes before each call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
