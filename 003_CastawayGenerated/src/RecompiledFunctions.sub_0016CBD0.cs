/*
 * Runs the same call chain as sub_0016CA90 on the object in register 4, passing its +396 and +32
 * field addresses to sub_00153DF0 and then to sub_0016CCB8. It makes no sub_0034AB58 call, so
 * sub_0016CCB8's fourth argument is zero. Only when sub_0016CCB8 returns 1 does it store 400 at
 * +512, store sub_0017B800's result at +532 and make the same four trailing calls. Register 2
 * returns sub_0016CCB8's result, and the 80-byte frame holds the return address and registers
 * 16–19.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Address: 0x0016cbd0
    public static unsafe void sub_0016CBD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0016CBD0, ctx, ram)) return;
        // The frame holds the return address at offset 0 and registers 19, 18, 17 and 16 at
        // offsets 16, 32, 48 and 64.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 18 holds the object for the whole function, and registers 16 and 17 hold its
        // +396 and +32 addresses, which both sub_00153DF0 and sub_0016CCB8 receive.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(19, 5308416);  // lui 0x0051
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294944416UL)));
        ctx->SetS32(16, ctx->GetS32(18) + 396);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0016cc04UL);
        ctx->SetS32(17, ctx->GetS32(18) + 32);
        sub_001E4848(ctx, ram);
        ctx->SetU64(31, 0x0016cc0cUL);
        sub_00346710(ctx, ram);
        ctx->SetU64(31, 0x0016cc14UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00346758(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016cc28UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00153DF0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // Register 8 is 1 exactly when sub_00153DF0 returned zero; it is taken straight from
        // register 2 before the next call replaces that register.
        ctx->SetU64(8, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016cc40UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0016CCB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        // The test against 1 must come before the copy into register 2. Any other result skips the
        // body and is returned as is.
        var skipBody = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (!skipBody)
        {
            ctx->SetS32(2, 400);
            ctx->SetS32(5, ctx->GetS32(18) + 452);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0016cc64UL);
            // The body stores 400 here, where sub_0016CA90 stores 401, and it fills +532 from
            // sub_0017B800 rather than from a computed product.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 512u, ctx->GetU32(2));
            // sub_0017B800 receives the object and its +452 field address.
            sub_0017B800(ctx, ram);
            ctx->SetS32(3, 5308416);  // lui 0x0051
            // Register 2 now holds sub_0017B800's return value; the constant loaded into register
            // 3 just before serves only the next read.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 532u, ctx->GetU32(2));
            ctx->SetU64(31, 0x0016cc74UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944408UL)));
            sub_001B8DC8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294944416UL)));
            ctx->SetU64(31, 0x0016cc80UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001C64E8(ctx, ram);
            ctx->SetS32(4, 5308416);  // lui 0x0051
            ctx->SetU64(31, 0x0016cc8cUL);
            // This is the same base-plus-19760 address that sub_0016CA90 passes to sub_0034B0D8.
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0034B0D8(ctx, ram);
            ctx->SetS32(2, 5308416);  // lui 0x0051
            ctx->SetU64(31, 0x0016cc98UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944436UL)));
            sub_001F5058(ctx, ram);
            // On the body path the function returns 1, the value kept in register 16.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // The return address is reloaded from offset 0 before the frame is released, and OnReturn
        // receives it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
