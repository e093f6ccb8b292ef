/*
 * Reads and writes bit 14 of a 16-bit value whose address sub_00215868 returns for the object's
 * member at +132 with key 8. sub_00253C68 returns that bit as 0 or 1, and sub_00253C98 sets or
 * clears it and passes the new value to sub_00215D90 with the same member and key. Both save
 * register 31, and sub_00253C98 also registers 16 and 17, restoring them before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00253C68, 48 bytes
    public static unsafe void sub_00253C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440296u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, (ctx->GetS32(4) + 132));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2440316ul);
        ctx->SetS32(5, 8);
        sub_00215868(ctx, ram);
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // A logical shift by 14 and a mask of 1 isolate bit 14: a halfword of 0x4000 or 0xC000
        // gives 1, and 0xBFFF gives 0.
        ctx->SetS32(2, ((int)ctx->GetU32(2) >>> 14));
        ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00253C98, 96 bytes
    public static unsafe void sub_00253C98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440344u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // The flag in register 5 and the object in register 4 are copied to registers 16 and 17 so
        // they are still at hand after the call to sub_00215868.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (ctx->GetS32(17) + 132));
        ctx->SetU64(31, 2440380ul);
        ctx->SetS32(5, 8);
        sub_00215868(ctx, ram);
        bool branchTaken20_120_1 = ctx->GetU64(16).Equals(ctx->GetU64(0));
        // The halfword is loaded on both paths, before the flag decides how it is changed.
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        if (!branchTaken20_120_1)
        {
            ctx->SetU64(6, (ctx->GetU64(6) | 16384ul));
        }
        else
        {
            // -16385 has every bit set except bit 14, so the AND clears only that bit; with a
            // nonzero flag, 0x0123 would instead become 0x4123.
            ctx->SetS32(2, -16385);
            ctx->SetU64(6, (ctx->GetU64(6) & ctx->GetU64(2)));
        }
        // The same member address and key 8 are passed again, with the changed value in register 6
        // as the third argument.
        ctx->SetS32(4, (ctx->GetS32(17) + 132));
        ctx->SetU64(31, 2440416ul);
        ctx->SetS32(5, 8);
        sub_00215D90(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
