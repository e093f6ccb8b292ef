/*
 * Maps two bits of a 16-bit value, fetched with key 13 from the object's member at +132, to a
 * code. When the code is nonzero and a value fetched with key 1 is nonzero, the code and half of
 * that value go to sub_001E30E0, whose result is returned. Otherwise the code itself is returned
 * in register 2. sub_00253CF8 enters the same body after adding 48 to register 29.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00253CF8, 8 bytes
    public static unsafe void sub_00253CF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440440u, ctx, ram)) {
            return;
        }
        // This +48 and the -48 at the start of sub_00253D00 cancel, so that frame begins at the
        // register 29 value received here; this entry has no OnReturn of its own and relies on
        // sub_00253D00 to return.
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        sub_00253D00(ctx, ram);
    }

    // 0x00253D00, 192 bytes
    public static unsafe void sub_00253D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440448u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(5, 13);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2440480ul);
        ctx->SetS32(4, (ctx->GetS32(16) + 132));
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, 1);
        // Only bits 0 and 2 are kept, so register 3 is 0, 1, 4 or 5; 1 yields code 2, 4 yields
        // code 8, and 0 or 5 leave the code in register 17 at zero.
        ctx->SetU64(3, (ctx->GetU64(3) & 5ul));
        bool condEq23_12_1 = ctx->GetU64(3).Equals(ctx->GetU64(2));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!condEq23_12_1)
        {
            // Reaching here means the masked value is not 1, so a value below 2 can only be 0.
            ctx->SetU64(2, (ctx->GetS64(3) < 2L) ? 1ul : 0ul);
            bool branchTaken25_31_1 = !ctx->GetU64(2).Equals(ctx->GetU64(0));
            ctx->SetS32(2, 4);
            if (!branchTaken25_31_1)
            {
                bool condEq26_29_1 = ctx->GetU64(3).Equals(ctx->GetU64(2));
                if (condEq26_29_1)
                {
                    ctx->SetS32(17, 8);
                }
            }
        }
        else
        {
            ctx->SetS32(17, 2);
        }
        bool branchTaken31_26_1 = ctx->GetU64(17).Equals(ctx->GetU64(0));
        // Register 16 switches from the object to its member address, which both key-1 fetches
        // below reuse.
        ctx->SetS32(16, (ctx->GetS32(16) + 132));
        if (!branchTaken31_26_1)
        {
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 2440552ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            bool branchTaken33_21_1 = ctx->GetU64(3).Equals(ctx->GetU64(0));
            // Register 2 takes the code so that a zero key-1 value returns the code unchanged.
            ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!branchTaken33_21_1)
            {
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 2440576ul);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00215868(ctx, ram);
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // Shifting left then arithmetically right by 16 sign-extends the halfword, and
                // adding its sign bit before the shift right by 1 rounds the halving toward zero:
                // 0xFFFB is -5, becomes -4, then -2, where a bare shift would give -3.
                ctx->SetS32(5, ((int)ctx->GetU32(5) << 16));
                ctx->SetS32(2, ((int)ctx->GetU32(5) >>> 31));
                ctx->SetS32(5, (ctx->GetS32(5) >> 16));
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
                ctx->SetU64(31, 2440608ul);
                ctx->SetS32(5, (ctx->GetS32(5) >> 1));
                sub_001E30E0(ctx, ram);
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
        }
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
