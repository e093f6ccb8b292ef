/*
 * Returns 1 after calling sub_00418208 when the object in register 4 has a nonzero word at offset
 * 0, the low byte of register 5 is 0 or 1, sub_00349648 returns zero and the word at offset 56 of
 * the indexed entry is nonzero. Every other path returns 0 without calling it. The four float
 * arguments in registers 12–15 are kept in registers 20–23 across sub_00349648 and passed on
 * unchanged. Unlike sub_00463A20, this version checks the word at offset 0 before the index and
 * calls its handler when the entry word is nonzero.
 */
using System;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
#pragma warning disable CS1591
#pragma warning disable CS0162
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // ---------------------------------------------------
        // sub_00463C80
        // Range: 0x00463C80 - 0x00463D50
        // ---------------------------------------------------
        public static unsafe void sub_00463C80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4603008, ctx, ram)) return;

            // The 80-byte frame keeps the return address at 0, vector registers 17 and 16 at 16
            // and 32, and float registers 20–23 at 48, 56, 64 and 72.
            ctx->SetS32(29, ctx->GetS32(29) + -80);

            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));

            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));

            ctx->SetU64(16, ctx->GetU64(5) & 255);

            Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(23));

            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

            Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(22));

            // The argument floats are spread as 12→23, 13→20, 14→21, 15→22, and the mapping is
            // reversed before the handler call, so the handler gets them in their original order.
            ctx->SetFpuBits(23, ctx->GetFpuBits(12));

            Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(21));

            ctx->SetFpuBits(22, ctx->GetFpuBits(15));

            Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));

            ctx->SetFpuBits(21, ctx->GetFpuBits(14));

            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            // A zero word at offset 0 skips every other check and gives result 0.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));

            bool __branch1 = (ctx->GetU64(2) == ctx->GetU64(0));

            ctx->SetFpuBits(20, ctx->GetFpuBits(13));
            bool __callHandler = false;
            if (!__branch1)
            {
                // Register 2 becomes 1 for an index of 2 or more, which ends the function with 0.
                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 2) ? 1 : 0));

                ctx->SetU64(2, ctx->GetU64(2) ^ 1);

                bool __branch2 = (ctx->GetU64(2) != ctx->GetU64(0));

                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!__branch2)
                {
                    ctx->SetU64(31, 0x00463CD8);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // Register 4 still holds the object base here, because it was only copied into
                    // register 17 and not overwritten.
                    sub_00349648(ctx, ram);

                    bool __branch3 = (ctx->GetU64(2) != ctx->GetU64(0));

                    // Clearing register 2 means a nonzero return from sub_00349648 makes the test
                    // below false, so no handler is called.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!__branch3)
                    {
                        ctx->SetS32(2, 68);

                        ctx->LO = (ulong)(int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(2)));
                        ctx->HI = (ulong)(int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(2)) >> 32);
                        // Index times 68; for index 0 the entry word is read at base + 56, and for
                        // index 1 at base + 124.
                        ctx->SetS32(3, (int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(2)) & 0xFFFFFFFFL));

                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));

                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 56));
                    }

                    bool __branch4 = (ctx->GetU64(2) != ctx->GetU64(0));

                    ctx->SetS32(5, 68);
                    // The handler runs only when the entry word is nonzero.
                    __callHandler = __branch4;
                }
            }

            if (__callHandler)
            {
                ctx->SetS32(4, 5832704);

                ctx->LO = (ulong)(int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(5)));
                ctx->HI = (ulong)(int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(5)) >> 32);
                ctx->SetS32(5, (int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(5)) & 0xFFFFFFFFL));

                ctx->SetS32(4, ctx->GetS32(4) + 19960);

                ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                ctx->SetFpuBits(15, ctx->GetFpuBits(22));

                ctx->SetS32(5, ctx->GetS32(5) + 8);

                ctx->SetU64(31, 0x00463D28);
                // Register 5 becomes base + index*68 + 8, for example base + 8 for index 0.
                ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(5));
                sub_00418208(ctx, ram);

                // Result 1 is set after sub_00418208 returns, so its own result is discarded.
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }

            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));

            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));

            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));

            // The float registers are reloaded from the same offsets they were saved to before
            // register 29 is restored.
            ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(29) + 72));

            ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 64));

            ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 56));

            ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 48));

            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS1591
