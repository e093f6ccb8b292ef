/*
 * Clears the pointer at +0x10 as sub_00280DC8 does, then runs sub_00280F08 twice over the
 * structure in register 4 with the list address from register 5, first in mode 2 and then in mode
 * 3. Between the two passes it stores the result of sub_003BFB58 at both +0x10 and +0x14. After
 * the second pass it hands +0x10 and fixed values to sub_00306610, and finally clears +0x10 again
 * through sub_003BD250 and sub_003BFF60.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2: 0x280e28</summary>
    public static unsafe void sub_00280E28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x280e28, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isEmpty)
        {
            ctx->SetU64(31, 0x280e50);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
            ctx->SetU64(31, 0x280e5c);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(0));
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x280e70);
        // Mode 2 makes sub_00280F08 zero the word at +0xc before its work, so the value read back
        // at +0xc below is whatever that pass left there.
        ctx->SetS32(6, 0x2);
        sub_00280F08(ctx, ram);
        ctx->SetU64(31, 0x280e78);
        sub_003BD250(ctx, ram);
        // That value plus one goes in register 5, with register 6 zero and the result of
        // sub_003BD250 in register 4. For example, 7 at +0xc passes 8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x280e8c);
        ctx->SetS32(5, ctx->GetS32(5) + 0x1);
        sub_003BFB58(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14, ctx->GetU32(2));
        ctx->SetS32(6, 0x3);
        ctx->SetU64(31, 0x280ea4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(2));
        sub_00280F08(ctx, ram);
        // Register 4 gets the word at 0x52570c, and registers 5, 9 and 11 get 0x4c0450, 0x4c5248
        // and 0x4c0868, each built from 0x4c0000 plus an offset. Registers 6 and 7 are zero,
        // register 8 is 3, and register 10 is the pointer at +0x10.
        ctx->SetS32(2, 0x520000);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x570c));
        ctx->SetS32(5, 0x4c0000);
        ctx->SetS32(9, 0x4c0000);
        ctx->SetS32(11, 0x4c0000);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, 0x3);
        ctx->SetS32(9, ctx->GetS32(9) + 0x5248);
        ctx->SetS32(11, ctx->GetS32(11) + 0x868);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x280ed8);
        ctx->SetS32(5, ctx->GetS32(5) + 0x450);
        sub_00306610(ctx, ram);
        ctx->SetU64(31, 0x280ee0);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
        ctx->SetU64(31, 0x280eec);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
