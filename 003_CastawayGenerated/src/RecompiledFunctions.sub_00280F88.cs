/*
 * Consumes up to two words from a list whose cursor is kept at +4 of the structure in register 4.
 * The work done on each word depends on the mode in register 5. Each step first calls sub_0047CBB0
 * with the current word, 0x4c5260 and 1, and a zero result stops the walk. Each consumed word is
 * copied to +8, and the cursor advances by 4 bytes. Reaching the limit of two sets the word at +0
 * to 2. The word at the final cursor is returned in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2: 0x280f88</summary>
    public static unsafe void sub_00280F88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x280f88, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x50);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 18 counts consumed words from zero, and register 19 holds 0x4c0000, the base of
        // the address passed to sub_0047CBB0 on each step.
        ctx->SetS32(19, 0x4c0000);
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
            ctx->SetS32(5, ctx->GetS32(19) + 0x5260);
            ctx->SetS32(6, 0x1);
            ctx->SetU64(31, 0x28102c);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_0047CBB0(ctx, ram);
            // sub_0047CBB0 is called before the count test, so it also runs on the step that ends
            // the walk. Words are consumed at counts 0 and 1, and the loop exits at 2, so three
            // accepted words leave the third unconsumed.
            bool finished = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetS64(18) < 0x2L ? 1UL : 0UL);
            if (finished || ctx->GetU64(3) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));

            ctx->SetS32(3, 0x2);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // In mode 2, the result of sub_0047CA6C on the word is added to the total at +0xc.
            bool isModeTwo = ctx->GetU64(17) == ctx->GetU64(3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(5));
            if (isModeTwo)
            {
                ctx->SetU64(31, 0x280fd0);
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
            }
            else
            {
                // In mode 3, sub_0047C954 is called with the pointer at +0x14 and the word, and
                // +0x14 then advances by what sub_0047CA6C returns for the word. Any other mode
                // only advances the cursor.
                ctx->SetS32(2, 0x3);
                if (!(ctx->GetU64(17) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                }
                else
                {
                    ctx->SetU64(31, 0x280ff4);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x14));
                    sub_0047C954(ctx, ram);
                    ctx->SetU64(31, 0x280ffc);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x14));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                }
            }
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            ctx->SetS32(2, ctx->GetS32(2) + 0x4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(2));
        }
        // Register 3 still holds the count test. Nonzero means a zero from sub_0047CBB0 stopped
        // the walk before the limit. Zero means the count had reached two, which sets +0 to 2.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
        }
        else
        {
            ctx->SetS32(2, 0x2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        // The returned word is the one at the advanced cursor, that is, the first word not
        // consumed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
