/*
 * Stores the value from register 5 at object offset 124, sets offset 132 to 1 and clears offset
 * 136. It then decides from object state whether to call sub_0026EE78 with mode 2, and finally
 * creates the value at offset 120 if it is still zero. The word reached through the pointer at
 * offset 60 selects the path, and it counts as -1 when that pointer is zero: a zero word goes
 * straight to the offset-120 check, otherwise words 168 and 164 of the structure at offset 128
 * decide. The offset-120 value is built by sub_003BD250, sub_003BFC60 and sub_00338608 in turn,
 * the last receiving offset 124 and the original register 6 value.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0026A170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x26A170, ctx, ram)) goto ret;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 1);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 17 keeps the third argument until sub_00338608 needs it, since the intermediate
        // calls reuse register 6.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(16) + 124, ctx->GetU32(5));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 60));
        Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(0));
        // The default of -1 makes a zero pointer at offset 60 behave like a nonzero word, sending
        // control to the offset-128 checks rather than straight to L8.
        ctx->SetS32(2, -1);
        if (ctx->GetU64(3) == ctx->GetU64(0)) goto L0;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
    L0:
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L11;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 120));
        if (true) goto L8;
    L11:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 128));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L2;
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 168));
    L2:
        bool noEntry = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(3, 4784128);
        if (noEntry) goto L5L4;
        // When offset 168 of the offset-128 structure is nonzero, offset 132 is cleared again and
        // sub_0026EE78 always runs. Before that, sub_002FBC88 is called only if word 128 of the
        // structure addressed by the global at 4784128+10500 is nonzero.
        Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 10500));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 128));
        if (ctx->GetU64(4) != ctx->GetU64(0)) goto L4;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (true) goto L1;
    L4:
        ctx->SetU64(31, 2531812ul);
        sub_002FBC88(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (true) goto L1;
    L5L4:
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L6;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (true) goto L7L6;
    L6:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 164));
    L7L6:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L9;
    L1:
        ctx->SetU64(31, 2531848ul);
        ctx->SetS32(5, 2);
        sub_0026EE78(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(16) + 60);
        if (ctx->GetU64(3) == ctx->GetU64(0)) goto L9;
        Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
    L9:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 120));
    L8:
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L10;
        ctx->SetU64(31, 2531888ul);
        sub_003BD250(ctx, ram);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 1040);
        ctx->SetU64(31, 2531912ul);
        ctx->SetS32(6, 16);
        // Receives the sub_003BD250 result along with 1040, 16 and two zero arguments; its own
        // result then becomes the first argument of sub_00338608.
        sub_003BFC60(ctx, ram);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 124));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2531928ul);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00338608(ctx, ram);
        Write32(ctx, ram, ctx->GetU32(16) + 120, ctx->GetU32(2));
    L10:
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    ret:
        return;
    }
}
