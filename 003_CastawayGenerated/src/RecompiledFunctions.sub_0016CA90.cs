/*
 * Runs a step on the object whose address arrives in register 4. It gets a value through a chain
 * of three calls that starts from a global word. That value goes to sub_00153DF0 together with the
 * object's +396 and +32 field addresses. The zero test of sub_00153DF0's result, a value from
 * sub_0034AB58 and the object then go to sub_0016CCB8. Only when sub_0016CCB8 returns 1 does the
 * function store 401 and a scaled absolute difference into the object and make four further calls.
 * On both paths register 2 returns sub_0016CCB8's result, and registers 16–22 plus the return
 * address are saved in a 128-byte frame and restored at the end.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Address: 0x0016ca90
    public static unsafe void sub_0016CA90(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports the entry as handled, the function returns before any frame is
        // built, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0016CA90, ctx, ram)) return;
        // Register 29 serves as the stack pointer. The 128-byte frame holds the return address at
        // offset 0 and seven 128-bit saved registers at offsets 16 through 112, which are reloaded
        // from the same slots at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 5308416);  // lui 0x0051
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // Register 0 always reads as zero, so adding it to itself clears a register and adding it
        // to another register is a plain copy; this pattern is used throughout.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 20 keeps the incoming object address for the whole function, and registers 18
        // and 19 receive its +32 and +396 field addresses.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        // The large constant wraps in the uint cast and acts as a negative offset: 4294944416 is
        // 2^32 minus 22880, so the read address is 5308416 minus 22880.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416UL)));
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetS32(17, 5308416);  // lui 0x0051
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(20) + 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetS32(19, ctx->GetS32(20) + 396);
        // The caller's return address is saved before register 31 is overwritten for the first
        // call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 is set to the address just after that call, and the callee
        // passes it to RuntimeDispatcher.OnReturn. The register write placed between this line and
        // the call still happens before the call runs.
        ctx->SetU64(31, 0x0016cadcUL);
        ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001E4848(ctx, ram);
        ctx->SetU64(31, 0x0016cae4UL);
        sub_00346710(ctx, ram);
        ctx->SetU64(31, 0x0016caecUL);
        // sub_00346710's result in register 2 is the only argument to sub_00346758, and that
        // call's result in turn becomes the first argument of sub_00153DF0.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00346758(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016cb00UL);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00153DF0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 440UL)));
        // sub_00153DF0's result is kept in register 16 so it survives the next call. Register 8
        // later becomes 1 exactly when this result is zero (unsigned less than 1).
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016cb10UL);
        // Register 17 still holds the upper-half constant, so this argument is that base plus
        // 19760; the body later passes the same address to sub_0034B0D8 through register 21.
        ctx->SetS32(4, ctx->GetS32(17) + 19760);
        sub_0034AB58(ctx, ram);
        ctx->SetU64(8, ctx->GetU64(16) < 1UL ? 1UL : 0UL);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016cb28UL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0016CCB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        // The comparison against 1 must happen before register 2 is overwritten with the result.
        // Any other result, including 0, skips the body and is returned unchanged.
        var skipBody = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (!skipBody)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 444UL)));
            ctx->SetS32(3, -1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 500UL)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 492UL)));
            // Both differences of the words at +444 and +500 are formed. When the first is
            // negative, the second replaces it, which yields the absolute difference: 10 and 25
            // give -15, so 15 is used.
            ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(5) ? 1UL : 0UL);
            // The null test on the word at +492 is taken first, so the pointer is dereferenced
            // only when it is non-zero; a null pointer makes the stored value 0.
            var pointerIsNull = ctx->GetU64(6) == ctx->GetU64(0);
            if (ctx->GetU64(3) == 0UL)
            {
                ctx->SetU64(5, ctx->GetU64(2));
            }
            if (!pointerIsNull)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                // The signed 64-bit product fills LO and HI, but only its low 32 bits reach
                // register 5, so an overflowing product wraps.
                long __mulResult1 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(long)(int)__mulResult1;
                ctx->HI = (ulong)(long)(int)(__mulResult1 >> 32);
                ctx->SetS32(5, (int)__mulResult1);  // mflo
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(2, 5308416);  // lui 0x0051
            ctx->SetS32(3, 401);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944408UL)));
            // 401 goes to the object's +512 field, and the product (or 0) goes to +532.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 512UL), ctx->GetU32(3));
            ctx->SetU64(31, 0x0016cb84UL);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 532UL), ctx->GetU32(5));
            sub_001B8DC8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4294944416UL)));
            ctx->SetU64(31, 0x0016cb90UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001C64E8(ctx, ram);
            ctx->SetU64(31, 0x0016cb98UL);
            ctx->SetS32(4, ctx->GetS32(21) + 19760);
            sub_0034B0D8(ctx, ram);
            ctx->SetS32(2, 5308416);  // lui 0x0051
            ctx->SetU64(31, 0x0016cba4UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944436UL)));
            sub_001F5058(ctx, ram);
            // On the body path the function returns register 16, which holds 1 here.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // The saved registers are reloaded from their own slots, and register 31 is reloaded
        // before the frame is released and control passes to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
