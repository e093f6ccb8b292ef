/*
 * Three accessors over one object layout: sub_00253EC0 returns the word at +224, and sub_00253EC8
 * stores register 5 there. sub_00253ED0 packs a 3-byte record at the address in register 4 from
 * the words at +196, +200 and +224 of the object in register 5, then returns that address in
 * register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00253EC0, 8 bytes
    public static unsafe void sub_00253EC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440896u, ctx, ram)) {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 224u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00253EC8, 8 bytes
    public static unsafe void sub_00253EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440904u, ctx, ram)) {
            return;
        }
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 224u), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00253ED0
    public static unsafe void sub_00253ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440912u, ctx, ram)) {
            return;
        }
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 196u)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 200u)));
        // Each word is shifted right arithmetically by 4, dividing by 16 and rounding toward
        // negative infinity.
        ctx->SetS32(3, (ctx->GetS32(3) >> 4));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 224u)));
        ctx->SetS32(4, (ctx->GetS32(4) >> 4));
        // Sign-extending the low byte and comparing it with the full value tests whether the value
        // fits in a signed byte; 0x7F0 gives 127 and is kept, while 0x800 gives 128 and the byte
        // is overwritten with 0.
        ctx->SetS32(2, ((int)ctx->GetU32(3) << 24));
        ctx->SetS32(2, (ctx->GetS32(2) >> 24));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(3));
        bool branchTaken21_41_1 = ctx->GetU64(2).Equals(ctx->GetU64(3));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(6) + 1u), (byte)ctx->GetU32(4));
        if (!branchTaken21_41_1)
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(0));
        }
        // The second byte is checked the same way, by reading it back as a signed byte and
        // comparing it with the full value.
        ctx->SetS32(2, ((int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 1u))));
        if (!ctx->GetU64(2).Equals(ctx->GetU64(4)))
        {
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(6) + 1u), (byte)ctx->GetU32(0));
        }
        // The third byte is the low byte of the word at +224, stored without a range check.
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(6) + 2u), (byte)ctx->GetU32(7));
        ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
