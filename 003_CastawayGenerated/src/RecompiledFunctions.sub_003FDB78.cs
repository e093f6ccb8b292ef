/*
 * Checks an object whose address is in register 10 and, when it qualifies, builds nine scaled
 * floats on the stack from a table of 16-bit values and passes them to sub_003FD680. It returns 1
 * in register 2 if that call gives a nonzero result and 0 otherwise. Registers 29 and 31 serve as
 * stack pointer and return address: a 64-byte frame is opened and the return address saved at
 * offset 48. Each path past the entry check reloads that address if needed, pops the frame and
 * hands it to RuntimeDispatcher.OnReturn. Two flags route every early exit through this shared
 * epilogue.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Contains auto-generated static recompiled functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // Function: sub_003FDB78 @ 0x003FDB78
    public static void sub_003FDB78(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the function returns before any register or stack change, so
        // there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(4184952u, ctx, ram))
        {
            return;
        }
        // Both flags start true and branches clear them: clearResult zeroes register 2 at the end,
        // and restoreReturnAddress reloads register 31 from the frame; a branch turns a flag off
        // when it has already done that step itself.
        bool clearResult = true;
        bool restoreReturnAddress = true;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Registers 7 and 8 are copied to 13 and 14 because 7 and 8 are overwritten with stack
        // addresses before the call, and the copies are passed on as registers 5 and 10.
        ctx->SetU64(13, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // A zero address in register 10 skips all the work and returns 0 through the epilogue.
        bool objectIsNull = ctx->GetU64(10) == ctx->GetU64(0);
        ctx->SetU64(14, ctx->GetU64(8) + ctx->GetU64(0));
        if (!objectIsNull)
        {
            // A zero word at offset 44 returns 0; register 2 is zeroed on the next step, so
            // clearResult is turned off on that path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 44u));
            bool fieldIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (fieldIsZero)
            {
                clearResult = false;
            }
            else
            {
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 20u));
                bool childIsNull = ctx->GetU64(10) == ctx->GetU64(0);
                // The return address is reloaded here, before the tests, so the null-child and
                // bit-5 exits turn off the later reload.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
                if (childIsNull)
                {
                    clearResult = false;
                    restoreReturnAddress = false;
                }
                else
                {
                    // Only a word at register 4 plus 16 with bit 4 set and bit 5 clear goes on to
                    // the call; for example 0x10 goes on, 0x30 returns 0 through the zeroing of
                    // register 2 in that branch, and 0x20 or 0 return 0 through the epilogue.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                    ctx->SetS32(3, ctx->GetS32(2) >> 5);
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    bool bit4Clear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(3) & 1ul);
                    if (!bit4Clear)
                    {
                        bool bit5Set = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bit5Set)
                        {
                            clearResult = false;
                            restoreReturnAddress = false;
                        }
                        else
                        {
                            // The table offset is (child value - 2) * 8, built by shifting left by
                            // 2 and then by 1; a child value of 5 gives 24 bytes past the table
                            // base loaded from the address in register 5.
                            ctx->SetS32(2, ctx->GetS32(10) + -2);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(11, 2);
                            ctx->SetS32(7, ctx->GetS32(29) + 12);
                            ctx->SetS32(8, ctx->GetS32(29) + 24);
                            ctx->SetS32(12, -1);
                            ctx->SetS32(11, ctx->GetS32(11) + -1);
                            bool loopContinues;
                            // With register 11 at 1 and register 12 at -1, the test is taken
                            // before each decrement, so the body runs three times (for 1, 0 and
                            // -1) and leaves register 11 at -2; it is set to 1 again before the
                            // call.
                            do
                            {
                                loopContinues = ctx->GetU64(11) != ctx->GetU64(12);
                                ctx->SetS32(11, ctx->GetS32(11) + -1);
                            } while (loopContinues);
                            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
                            // The constant's bits go into F[1] without conversion, and F[1] is the
                            // scale factor for every value below.
                            ctx->SetS32(1, 964689920);
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                            // Call arguments: register 4 takes register 6, register 5 and register
                            // 10 take the saved copies of registers 7 and 8, and register 6 takes
                            // the stack pointer.
                            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                            // Nine signed halfwords at offsets 0, 2, 4, 8, 10, 12, 16, 18 and 20
                            // are each converted to float, scaled by F[1] and stored at stack
                            // offsets 0 to 32; offsets 6 and 14 are skipped, so registers 6, 7 and
                            // 8 point at three groups of three floats.
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                            ctx->SetU64(5, ctx->GetU64(13) + ctx->GetU64(0));
                            ctx->SetU64(10, ctx->GetU64(14) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->SetS32(11, 1);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4u));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 10u));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18u));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            // Register 31 is set before the call to the return address the callee
                            // sees.
                            ctx->SetU64(31, 4185344ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
                            sub_003FD680(ctx, ram);
                            // A nonzero register 2 from sub_003FD680 makes the result 1; zero
                            // leaves clearResult set, which turns the 1 back into 0. The return
                            // address is then reloaded because the call overwrote register 31.
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            bool callSucceeded = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(2, 1);
                            if (callSucceeded)
                            {
                                clearResult = false;
                            }
                        }
                    }
                }
            }
        }
        if (clearResult)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        if (restoreReturnAddress)
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        }
        // The frame is popped only after the reload, because the saved address is read relative to
        // register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
