/*
 * Processes the record in the first argument field by field. The third argument is kept in
 * register 16, the first in 17 and the second in 18. Each helper call gets the second argument in
 * register 4 and the field's address in register 5, and most also get 1 in register 6. Fields at
 * offsets 14, 16, 20 to 23, 12 and 8 go through sub_001B71B8, sub_001DEF78 and sub_001B7348. The
 * field at 24 goes through sub_001B7058 without register 6 being reset, and the field at 28 is
 * handled only when the third argument is 123 or more.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0024E9B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and
        // nothing is restored.
        if (RuntimeDispatcher.CheckEntry(2419128u, ctx, ram)) return;
        // Registers 16 to 18 are saved as full 128-bit values and register 31 as 64 bits on an
        // 80-byte frame, because they are overwritten below.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Adding register 0, which this code uses as zero, copies a register.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 14);
        ctx->SetU64(31, 2419176UL);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        // The byte at offset 16 is copied into the stack slot at the frame base, and that slot's
        // address is passed to sub_001DEF78, so the helper works on the copy rather than on the
        // record.
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 16u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 2419200UL);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
        sub_001DEF78(ctx, ram);
        // The copied byte is read back sign-extended and stored as a full 32-bit word at offset
        // 16, which also overwrites bytes 17 to 19; a byte of 0xFF becomes the word 0xFFFFFFFF.
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 20);
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 2419224UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 21);
        ctx->SetU64(31, 2419240UL);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 22);
        ctx->SetU64(31, 2419256UL);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 23);
        ctx->SetU64(31, 2419272UL);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 12);
        ctx->SetU64(31, 2419288UL);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 8);
        ctx->SetU64(31, 2419304UL);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2419316UL);
        ctx->SetS32(5, ctx->GetS32(17) + 24);
        sub_001B7058(ctx, ram);
        // Register 16 becomes 1 when the third argument is below 123 as a signed 64-bit value, and
        // the extra call runs only when it is 0; so 122 skips offset 28 and 123 handles it.
        ctx->SetU64(16, (ctx->GetS64(16) < 123L) ? 1UL : 0UL);
        bool jumpCondition0 = !(ctx->GetU64(16) == ctx->GetU64(0));
        // Register 16 is restored on both paths and again after the extra call, so it holds its
        // saved value on return whichever path runs.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (!jumpCondition0)
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2419340UL);
            ctx->SetS32(5, ctx->GetS32(17) + 28);
            sub_001B7058(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
