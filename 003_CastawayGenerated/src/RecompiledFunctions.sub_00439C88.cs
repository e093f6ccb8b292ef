using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Looks up the 260-byte element with the index in register 5, using the array at offsets 24
    /// and 28 of the structure in register 4. It returns in register 2 the word at offset 12 of the
    /// record that the element's word at offset 244 points to. sub_003DC988 is called with -1 first
    /// on the structure and then on element+188, and each call is matched by a later sub_003DC9A8
    /// on the same address. If there is no element, or the element's word at offset 60 is zero,
    /// only the structure's pair runs and the result is zero.
    /// </summary>
    public static unsafe void sub_00439C88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x439C88u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x439CB4u);
        // Loading -65536 and then OR-ing in 65535 sets every bit of register 5, giving -1.
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        sub_003DC988(ctx, ram);
        // An index of zero yields no element, just like an out-of-range index.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            // This is an unsigned compare, so a negative index counts as out of range.
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
            var bne0 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 260);
            if (bne0) goto label0;
            var _b = 1;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if ((_b) != 0) goto _afterlabel0;
            label0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            // The element address is base + index*260, cut to 32 bits; with base 0x1000 and index
            // 2 the element is at 0x1208.
            var _mult0 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)_mult0;
            ctx->HI = (ulong)(int)(_mult0 >> 32);
            ctx->SetS32(2, (int)_mult0);
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
            _afterlabel0:;
        }
        if ((ctx->GetU64(16) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
            var bne1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(16) + 188);
            if (bne1) goto label1;
        }
        ctx->SetU64(31, 0x439CFCu);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        var _b0 = 1;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if ((_b0) != 0) goto label2;
        label1:
        ctx->SetS32(5, -65536);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x439D14u);
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        sub_003DC988(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 244u));
        var beq0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // A null pointer at offset 244 leaves the result at zero instead of reading through it.
        if (!beq0) {
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        }
        ctx->SetU64(31, 0x439D2Cu);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_003DC9A8 runs on element+188 before it runs on the structure, the reverse of the
        // sub_003DC988 order.
        sub_003DC9A8(ctx, ram);
        ctx->SetU64(31, 0x439D34u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        label2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
