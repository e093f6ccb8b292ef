/*
 * Reads fields 45, 46 and 47 of the object's 0x84 sub-block and subtracts each from a signed
 * halfword of a global record (at 0x48, 0x46 and 0x3A), keeping each difference to 16 signed bits.
 * A negative third difference borrows 1 from the second. A negative second difference then borrows
 * 1 from the first and has 12 added. The first difference is written as field 18, and first × 12 +
 * second as field 48, both through sub_00215D90.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0020FEB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0020FEB0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        ctx->SetS32(2, (int)(5308416));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));
        ctx->SetS32(5, (int)(45));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 20 keeps the 0x84 sub-block address across all three reads and both writes,
        // because register 4 is reloaded before each call.
        ctx->SetS32(20, (int)(ctx->GetS32(4) + 0x84));
        // The global record pointer comes from a fixed address formed by the constant in register
        // 2 plus a negative offset.
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA680u)));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
        ctx->SetU64(31, 0x0020FEE8u);
        ctx->SetS32(16, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x48u)));
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(17, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x46u)));
        ctx->SetS32(5, (int)(46));
        // Field 45 is read zero-extended and subtracted from the record's halfword at 0x48, giving
        // the first difference in register 19.
        ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(3)));
        ctx->SetS32(16, (int)(ctx->GetU32(16) << 16));
        ctx->SetU64(31, 0x0020FF08u);
        ctx->SetS32(19, (int)(ctx->GetS32(16) >> 16));
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(16, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x3Au)));
        ctx->SetS32(5, (int)(47));
        ctx->SetS32(17, (int)(ctx->GetS32(17) - ctx->GetS32(3)));
        ctx->SetS32(17, (int)(ctx->GetU32(17) << 16));
        ctx->SetU64(31, 0x0020FF28u);
        ctx->SetS32(17, (int)(ctx->GetS32(17) >> 16));
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(3)));
        ctx->SetS32(16, (int)(ctx->GetU32(16) << 16));
        // Only the sign of the third difference is used; after the shift its sign bit sits in bit
        // 31.
        bool branch_16 = ctx->GetS64(16) >= 0L;
        // When the third difference is negative, the second difference is decremented and
        // truncated back to 16 bits.
        ctx->SetS32(2, (int)((uint)ctx->GetS32(17) + -1));
        if (!branch_16)
        {
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            ctx->SetS32(17, (int)(ctx->GetS32(2) >> 16));
        }
        if (ctx->GetS64(17) >= 0L)
        {
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        }
        else
        {
            // Example: first 3, second 0, third negative: second becomes -1 and then 11, and first
            // becomes 2.
            ctx->SetS32(2, (int)(ctx->GetS32(17) + 12));
            ctx->SetS32(3, (int)(ctx->GetS32(19) + -1));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 16));
            ctx->SetS32(17, (int)(ctx->GetS32(2) >> 16));
            ctx->SetS32(19, (int)(ctx->GetS32(3) >> 16));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        }
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0020FF74u);
        ctx->SetS32(5, (int)(18));
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, (int)(12));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        { long _p_8 = (long)ctx->GetS32(19) * (long)ctx->GetS32(6); ctx->LO = (ulong)(int)_p_8; ctx->HI = (ulong)(int)(_p_8 >> 32); ctx->SetS32(2, (int)_p_8); }
        ctx->SetS32(5, (int)(48));
        // Continuing the example, 2 × 12 + 11 = 35 is written as field 48; the sum is truncated to
        // signed 16 bits first.
        ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        ctx->SetU64(31, 0x0020FF94u);
        ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));
        sub_00215D90(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
