/*
 * For each index from 0 up to but not including the word at 4784128+10180, it calls sub_001249A0.
 * Register 4 is the incoming register 4 plus 256, and register 5 is the index modulo the word. On
 * a nonzero result, it writes zero to the word at offset 0xF4 of the object whose pointer sits at
 * that index in the array stored at offset 200 of the incoming object. No result is computed, and
 * registers 16 to 18 and 31 are kept in a 64-byte frame.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00293288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293288, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x30, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(17));
        ctx->SetU64(16, 0 + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + 0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10180));
        ctx->SetU64(18, ctx->GetU64(2) + 0);
        // This check is signed, so a bound of zero or below skips all calls and writes.
        var t1 = (ctx->GetS64(3) <= (0L));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(t1))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
            bool t3;
            do
            {
                ctx->SetS32(4, ctx->GetS32(17) + 256);
                var x24 = ctx->GetU32(16);
                var x2 = ctx->GetU32(2);
                if (x2 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)x24; }
                else { ctx->LO = (ulong)(int)(x24 / x2); ctx->HI = (ulong)(int)(x24 % x2); }
                // A zero divisor triggers Break with code 7 after HI is set to the dividend.
                if (ctx->GetU64(2) == 0 + 0) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(5, ctx->HI);
                ctx->SetU64(31, (ulong)2699988);
                sub_001249A0(ctx, ram);
                var t2 = (ctx->GetU64(2) == 0 + 0);
                // The byte offset into the pointer array is the index times 4. For example, index
                // 2 gives offset 8.
                ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                if (!(t2))
                {
                    // The array base at offset 200 is re-read on every hit, not cached.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // Register 0 reads as zero, so this stores 0. The array entry for every index
                    // with a nonzero result must point to a usable object.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0xF4, (uint)(ctx->GetU64(0)));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // This is a signed comparison against the bound, which is re-read after the call.
                ctx->SetU64(2, ((long)ctx->GetS64(16) < (long)ctx->GetS64(2)) ? 1UL : 0UL);
                t3 = (!(ctx->GetU64(2) == 0 + 0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
            } while (t3);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
