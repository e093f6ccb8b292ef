/*
 * Returns 1 only when every index below the word at 4784128+10180 makes sub_001249A0 return
 * nonzero, and 0 otherwise. It first counts nonzero results exactly as sub_00293038 does, then
 * compares that count with the word. Each call gets register 4 set to the incoming register 4 plus
 * 256, and register 5 set to the index modulo the word. Registers 16 to 20 and 31 are kept in a
 * 96-byte frame.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002930C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002930C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x50, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x40, ctx->GetVec(17));
        ctx->SetU64(16, 0 + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(19));
        ctx->SetU64(17, 0 + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + 0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10180));
        // Register 20 survives the calls, so the 4784128 base is still available for the re-read
        // after the loop.
        ctx->SetU64(20, ctx->GetU64(2) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x30, ctx->GetVec(18));
        // A zero or negative bound, read as signed, skips the loop, and the count stays 0.
        var t1 = (ctx->GetS64(3) <= (0L));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(t1))
        {
            ctx->SetU64(18, ctx->GetU64(20) + 0);
            bool t2;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
                ctx->SetS32(4, ctx->GetS32(19) + 256);
                var x24 = ctx->GetU32(17);
                var x2 = ctx->GetU32(2);
                // If the divisor is zero, HI keeps the dividend and the following line calls Break
                // with code 7. Otherwise HI is the index modulo the bound.
                if (x2 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)x24; }
                else { ctx->LO = (ulong)(int)(x24 / x2); ctx->HI = (ulong)(int)(x24 % x2); }
                if (ctx->GetU64(2) == 0 + 0) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(5, ctx->HI);
                // This return address points back into this function, just past the call.
                ctx->SetU64(31, (ulong)2699560);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                sub_001249A0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
                ctx->SetS32(3, ctx->GetS32(16) + 1);
                ctx->SetU64(4, (ctx->GetS64(17) < (long)ctx->GetS64(4)) ? 1UL : 0UL);
                t2 = (!(ctx->GetU64(4) == 0 + 0));
                // The count in register 16 grows only when register 2, the callee's result, is
                // nonzero.
                if (ctx->GetU64(2) != 0) ctx->SetU64(16, ctx->GetU64(3));
            } while (t2);
        }
        // The word is re-read after the loop, so the comparison uses its value at exit.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10180));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x40));
        // The XOR is zero exactly when the count equals the word, and the unsigned test against 1
        // turns that into 1 or 0. For example, a word of 4 with four nonzero results gives 1. A
        // word of 0 also gives 1, while a negative word gives 0.
        ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x30));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x50));
        ctx->SetU64(2, ((ulong)ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
