/*
 * Hands off and clears fields of the object whose address arrives in register 4, with a flag word
 * in register 5. It first writes a fixed word at object+132. It then calls through the table
 * reached from the pointer at +28, with argument 3. Unless +8 is zero, it calls sub_0040DE70 or
 * sub_004525B8 depending on +20, and calls sub_0040DE70 again when +128 is zero. Next it passes
 * +16 to sub_00403390 and sub_00403270 and passes +36 to sub_003BFF60, clearing both fields. Last,
 * it calls sub_003C0480 on the object when bit 0 of the flag is set.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034FBF8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped, including the
        // return through register 31.
        if (RuntimeDispatcher.CheckEntry(0x34FBF8, ctx, ram))
        {
            return;
        }

        // Opens a 64-byte frame: 128-bit registers 16, 17 and 18 go to offsets 48, 32 and 16, and
        // register 31 goes to offset 0, all restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 5111808 plus -23880 gives 5087928, the word stored at object+132; sub_0034FED0 stores
        // 5087880 at the same offset.
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -23880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 16 holds the object address and register 18 the flag word for the rest of the
        // routine; both were saved in the frame and are relied on across the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        // A zero word at +28 skips the call; otherwise that pointer's first word leads to a table
        // whose signed 16-bit value at +48 is added to the pointer to form argument 4, with the
        // target taken from +52.
        bool noOwner = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!noOwner)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            uint target = ctx->GetU32(3);
            // Register 31 is set to the point the callee returns to, as before each call below.
            ctx->SetU64(31, 3472448ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            // A null +20 leads to sub_0040DE70 with 5816128 (5832704 - 16576), the word at +44 and
            // 1; a non-null +20 is passed in register 4 to sub_004525B8.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 5832704);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                ctx->SetS32(4, ctx->GetS32(4) + -16576);
                ctx->SetU64(31, 3472504ul);
                ctx->SetS32(6, 1);
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
            }
            else
            {
                ctx->SetU64(31, 3472480ul);
                sub_004525B8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
            }

            // A zero +128 leads to sub_0040DE70 with 5789024 (5767168 + 21856), the word at +52
            // and 1; sub_0034FD18 passes the same pairs to sub_0040D9C0.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            }
            else
            {
                ctx->SetS32(4, 5767168);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                ctx->SetU64(31, 3472536ul);
                ctx->SetS32(6, 1);
                sub_0040DE70(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            }
        }

        // A non-null +16 goes to sub_00403390; if +16 is still non-null afterwards, it also goes
        // to sub_00403270 with 3, and either way +16 ends as zero.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        }
        else
        {
            ctx->SetU64(31, 3472556ul);
            sub_00403390(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 3472576ul);
                ctx->SetS32(5, 3);
                sub_00403270(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            }
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        }

        bool noResource = ctx->GetU64(17) == ctx->GetU64(0);
        // Bit 0 of the flag is taken here for the path with no calls and recomputed after the
        // calls, because they replace register 2.
        ctx->SetU64(2, ctx->GetU64(18) & 1ul);
        // A non-null +36 becomes argument 5 of sub_003BFF60, with sub_003BD250's result as
        // argument 4, and the field is then cleared.
        if (!noResource)
        {
            ctx->SetU64(31, 3472600ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3472612ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(18) & 1ul);
        }

        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        else
        {
            ctx->SetU64(31, 3472636ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
