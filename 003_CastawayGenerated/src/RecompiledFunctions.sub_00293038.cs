/*
 * Counts how many indices, from 0 up to but not including the word at 4784128+10180 (0x4927C4),
 * make sub_001249A0 return nonzero, and returns that count in register 2. Each call gets register
 * 4 set to the incoming register 4 plus 256, and register 5 set to the index modulo that word.
 * Registers 16 to 19 and 31 are saved in an 80-byte stack frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00293038(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole body is
        // skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00293038, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x40, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x30, ctx->GetVec(17));
        ctx->SetU64(16, 0 + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(19));
        ctx->SetU64(17, 0 + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10180));
        ctx->SetU64(19, ctx->GetU64(4) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(18));
        // The word is compared as a sign-extended value, so zero or a negative bound skips the
        // loop and the count stays 0.
        var t1 = (ctx->GetS64(2) <= (0L));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(t1))
        {
            ctx->SetU64(18, ctx->GetU64(3) + 0);
            bool t2;
            do
            {
                // The bound is read from memory again on every pass and also serves as the divisor
                // below.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
                ctx->SetS32(4, ctx->GetS32(19) + 256);
                var x24 = ctx->GetU32(17);
                var x2 = ctx->GetU32(2);
                // This is unsigned division. A zero divisor leaves LO all ones and HI equal to the
                // dividend instead of throwing, and the next line then calls Break with code 7.
                // While the index stays below the bound, HI equals the index; for example, index 2
                // with bound 3 gives HI 2.
                if (x2 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)x24; }
                else { ctx->LO = (ulong)(int)(x24 / x2); ctx->HI = (ulong)(int)(x24 % x2); }
                if (ctx->GetU64(2) == 0 + 0) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(5, ctx->HI);
                // This is the callee's return address, which points back into this function just
                // after the call.
                ctx->SetU64(31, (ulong)2699408);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                sub_001249A0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
                ctx->SetS32(3, ctx->GetS32(16) + 1);
                ctx->SetU64(4, (ctx->GetS64(17) < (long)ctx->GetS64(4)) ? 1UL : 0UL);
                t2 = (!(ctx->GetU64(4) == 0 + 0));
                // Register 2 still holds the callee's result here, so register 16 advances only on
                // nonzero results. For example, bound 3 with results 1, 0, 1 yields 2.
                if (ctx->GetU64(2) != 0) ctx->SetU64(16, ctx->GetU64(3));
            } while (t2);
        }
        ctx->SetU64(2, ctx->GetU64(16) + 0);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x30));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x40));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
