/*
 * Returns 1 or 0 in register 2 after a chain of lookups on the record in the first argument.
 * sub_00143B20 yields a base and sub_00143B90 an index, which together select a 24-byte element,
 * and the word at offset 12 of that element must have bit 128 set. Then sub_00129D30 is called
 * with the same record fields sub_0024EB18 uses, and the word 4 bytes before the pointer at offset
 * 8 of its result decides the answer. A null at any step returns 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0024EB68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2419560u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2419584UL);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00143B20(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool jumpCondition0 = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 2 is cleared before the branch so that a null from sub_00143B20 reaches the
        // null test below and returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!jumpCondition0)
        {
            ctx->SetU64(31, 2419604UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            sub_00143B90(ctx, ram);
            ctx->SetS32(3, 24);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // The element address is the word at the start of the sub_00143B20 result plus the
            // index times 24, so index 2 lands 48 bytes past it. Only the product's low 32 bits
            // are used, and LO and HI receive its two halves.
            long __mulResult0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)__mulResult0;
            ctx->HI = (ulong)(int)(__mulResult0 >> 32);
            ctx->SetS32(2, (int)__mulResult0);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            // Only bit 128 of the word at offset 12 is tested; register 2 is zeroed first so that
            // a clear bit returns 0.
            ctx->SetU64(2, ctx->GetU64(2) & 128UL);
            bool jumpCondition1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!jumpCondition1)
            {
                ctx->SetZ32(6, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->SetU64(31, 2419660UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                sub_00129D30(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    bool jumpCondition2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!jumpCondition2)
                    {
                        // The offset 4294967292 wraps to -4 in 32-bit address arithmetic, so this
                        // reads the word just before the pointer; a null pointer leaves register 3
                        // at 0.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                    }
                    ctx->SetS32(2, 1);
                    // This is a signed test of 1 < value: a value of 2 returns 1, while 1, 0 or
                    // any negative value returns 0.
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
