/*
 * Computes an integer from the structure passed in register 4. When the word at the shared base
 * plus 9000 is zero, it returns the word at base plus 8988 as is. Otherwise it scans ten table
 * entries and keeps the smallest float that those entries index in the structure's area at offset
 * 384. It then scales that minimum by the 8988 word into a result of at least 1. Registers 16–23,
 * 30 and 31 and FPU register 20 are saved in a 176-byte stack frame and restored on both paths
 * before control returns through OnReturn.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001B0238(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry itself, the function exits before touching the
        // stack or any register.
        if (RuntimeDispatcher.CheckEntry(1770040, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9000));
        // Register 17 keeps the incoming register 4 pointer, and register 4 is reloaded from it
        // before each helper call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero word at base plus 9000 takes the short path, which returns the 8988 word
        // unchanged.
        var swCond0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(20));
        if (!swCond0)
        {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // Register 19 walks a table of 32-bit entry codes. Register 18 counts down from 9, and
            // FPU register 20 starts at the constant loaded just above as the running minimum.
            ctx->SetS32(19, ctx->GetS32(2) + -30632);
            ctx->SetS32(30, 13);
            ctx->SetS32(23, 10);
            ctx->SetS32(22, 2);
            ctx->SetS32(21, 12);
            // Each entry code is multiplied by 4 and added to this pointer (incoming structure
            // plus 384) to address one float per code.
            ctx->SetS32(20, ctx->GetS32(17) + 384);
            ctx->SetS32(18, 9);
            bool loopCond;
            do
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                // Code 13 is skipped outright, and only the counter advances.
                if (ctx->GetU64(16) == ctx->GetU64(30))
                {
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                }
                else
                {
                    var skip = false;
                    if (ctx->GetU64(16) == ctx->GetU64(23))
                    {
                        // Register 31 is set to the resume address before the call, the same way
                        // this function returns through register 31.
                        ctx->SetU64(31, 1770172);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001DD428(ctx, ram);
                        // For code 10 the candidate counts only if the helper returns 2.
                        skip = ctx->GetU64(2) != ctx->GetU64(22);
                    }
                    if (!skip)
                    {
                        var swCond1 = ctx->GetU64(16) == ctx->GetU64(21);
                        ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                        var compare = true;
                        if (swCond1)
                        {
                            ctx->SetU64(31, 1770196);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_001DD4D0(ctx, ram);
                            // For code 12 a zero return from the helper drops the candidate.
                            // Register 2 is then rebuilt because the call overwrote it.
                            compare = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                        }
                        if (compare)
                        {
                            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            // Keeps the smaller value: if the minimum is 5.0 and the entry's float
                            // is 3.0, register 20 becomes 3.0.
                            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[20]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                            }
                        }
                    }
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                }
                // The counter is tested after its decrement, so starting at 9 the passes end at 8,
                // 7, … 0, -1, which is ten passes in all.
                loopCond = ctx->GetS64(18) >= 0;
                ctx->SetS32(19, ctx->GetS32(19) + 4);
            } while (loopCond);
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(2, 4784128);
            ctx->SetS32(1, 1000538112);
            ctx->SetU64(1, ctx->GetU64(1) | 55050);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8988));
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
            // The result is (minimum plus a constant), times a constant, times the 8988 word as a
            // float, plus a constant, converted back to an integer.
            ctx->F[20] = Ps2Float.Add(ref ctx->F[20], ref ctx->F[2]);
            ctx->SetS32(1, 1061158912);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(4, 1);
            ctx->F[0] = Ps2Float.Mul(ref ctx->F[20], ref ctx->F[0]);
            ctx->F[20] = Ps2Float.Mul(ref ctx->F[0], ref ctx->F[3]);
            ctx->F[20] = Ps2Float.Add(ref ctx->F[20], ref ctx->F[1]);
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            // If the converted value is 0 or negative, register 2 takes the 1 held in register 4,
            // so this path returns at least 1; a value of -3 becomes 1.
            ctx->SetU64(3, ctx->GetS64(0) < ctx->GetS64(2) ? 1U : 0U);
            if (ctx->GetU64(3) == 0)
                ctx->SetU64(2, ctx->GetU64(4));
        }
        else
        {
            ctx->SetS32(3, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8988));
        }
        // Each saved register is reloaded from the offset it was stored at on entry, and then the
        // frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control continues at the return address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
