/*
 * Returns 1 if any nonzero entry among the first N words of the pointer array at offset 196 of the
 * object in register 4 makes sub_00145410 return nonzero, and 0 otherwise. N is the word at
 * 4784128+10180. The scan stops at the first such entry, and zero entries are skipped without a
 * call. Each tested entry is passed in register 4. Registers 16 to 20 and 31 are kept in a 96-byte
 * frame.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002931E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002931E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x50, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x40, ctx->GetVec(17));
        ctx->SetU64(16, 0 + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x30, ctx->GetVec(18));
        ctx->SetU64(17, 0 + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + 0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10180));
        ctx->SetU64(20, ctx->GetU64(2) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(19));
        // Only a bound of exactly zero skips the loop here, and the bound test further down is
        // unsigned.
        var t1 = (ctx->GetU64(3) == 0 + 0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(t1))
        {
            // Register 19 holds the constant 1, which is copied into the result on a hit.
            ctx->SetS32(19, 1);
            // The array base is loaded here and again at the end of every pass, rather than being
            // held across the call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
            do
            {
                // The element address is the base plus the index times 4. For example, index 3
                // reads base+12.
                ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                var t2 = (ctx->GetU64(4) == 0 + 0);
                // The bound is loaded before the branch, so a zero entry falls straight through to
                // the bound test with it already in register 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10180));
                if (!(t2))
                {
                    ctx->SetU64(31, (ulong)2699844);
                    sub_00145410(ctx, ram);
                    // Register 2 is sub_00145410's result at this point, and any nonzero value
                    // records a hit as 1.
                    if (ctx->GetU64(2) != 0) ctx->SetU64(16, ctx->GetU64(19));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10180));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                // This comparison is unsigned, so a word with its top bit set acts as a very large
                // bound.
                ctx->SetU64(2, ((ulong)ctx->GetU64(17) < (ulong)ctx->GetU64(2)) ? 1UL : 0UL);
                var t3 = (ctx->GetU64(2) == 0 + 0);
                // The result is copied into register 2 before either exit, so both jumps to L0
                // return it.
                ctx->SetU64(2, ctx->GetU64(16) + 0);
                if (t3) goto L0;
                // The scan stops as soon as a hit is recorded. For example, entries 0, p and q
                // return 1 after p's call without ever calling for q.
                if (!(ctx->GetU64(16) == 0 + 0)) goto L0;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
            } while (true);
        }
        ctx->SetU64(2, ctx->GetU64(16) + 0);
        L0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x40));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x50));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x30));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
