/*
 * Returns in register 2 the address of an 8-byte slot in the 100-slot ring at +272 of the object,
 * with index (word at +1072 + register 5) mod 100. For example, with 95 at +1072 and an offset of
 * 10, the index is 5 and the result is obj+312.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x003569d8 - 0x00356a08
    /// </summary>
    public static unsafe void sub_003569D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003569D8u, ctx, ram)) return;

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1072u));
        ctx->SetS32(6, 100);
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        {
            int __num = ctx->GetS32(3);
            int __den = ctx->GetS32(6);
            if (__den == 0)
            {
                ctx->LO = (ulong)(__num < 0 ? 1L : -1L);
                ctx->HI = (ulong)__num;
            }
            else if (__num == int.MinValue && __den == -1)
            {
                ctx->LO = 0xFFFF_FFFF_8000_0000UL;
                ctx->HI = 0UL;
            }
            else
            {
                ctx->LO = (ulong)(__num / __den);
                ctx->HI = (ulong)(__num % __den);
            }
        }
        // Only the remainder is used, and C# % keeps the sign of the numerator, so a negative sum
        // gives a negative index.
        ctx->SetU64(2, ctx->HI);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
        ctx->SetS32(2, ctx->GetS32(2) + 272);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
