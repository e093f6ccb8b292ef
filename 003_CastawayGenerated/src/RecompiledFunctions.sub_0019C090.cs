/*
 * Sets up an object from register 4, with flags in register 5, through a fixed sequence of calls.
 * Registers 16–18 and the return address are saved in a 64-byte frame. The object is kept in 16
 * and the flags in 18. The code writes 0x4B4640 (4915200+17984) to object+28. If the word at
 * object+68 is nonzero, it calls sub_003BD250 and passes that result and the word to sub_003BFF60.
 * Then it writes 0x4B49F0, calls sub_0019E388 and sub_0019BF20 on the object, and calls
 * sub_003C0480 only when flag bit 0 is set.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C090, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 17984);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 68u));
        // A zero word at object+68 skips both sub_003BD250 and sub_003BFF60.
        bool sub_0019c090_branch_125 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 28u, ctx->GetU32(2));
        if (!sub_0019c090_branch_125) {
            ctx->SetU64(31, 0x19c0c8u);
            sub_003BD250(ctx, ram);
            // sub_003BFF60 receives sub_003BD250's register-2 result as its first argument and the
            // object+68 word as its second.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x19c0d4u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        ctx->SetS32(2, 4915200);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 18928);
        ctx->SetU64(31, 0x19c0e8u);
        // This overwrites the value stored earlier, so object+28 holds 0x4B49F0 (4915200+18928)
        // whichever branch ran. sub_0019BFF8, sub_0019C050 and sub_0019C130 read this offset as a
        // pointer.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 28u, ctx->GetU32(2));
        sub_0019E388(ctx, ram);
        ctx->SetU64(31, 0x19c0f0u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0019BF20(ctx, ram);
        // Only bit 0 of the saved register-5 value counts, so flags 3 call sub_003C0480 and flags
        // 2 do not.
        ctx->SetU64(2, ctx->GetU64(18) & 1ul);
        bool sub_0019c090_branch_166 = ctx->GetU64(2) == ctx->GetU64(0);
        if (sub_0019c090_branch_166) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u)); } else {
            ctx->SetU64(31, 0x19c104u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
