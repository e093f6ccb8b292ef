/*
 * Returns 1 in register 2 only when the object passed in register 4 has a nonzero word at offset
 * 0, the low byte of register 5 is 0 or 1, sub_00349648 returns zero and the word at offset 56 of
 * the indexed entry is nonzero. When sub_00349648 returns nonzero, or that entry word is zero, it
 * calls sub_00418088 and returns 0. Every other path returns 0 without further calls.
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
        // sub_00463A20
        // Range: 0x00463A20 - 0x00463AB0
        // ---------------------------------------------------
        public static unsafe void sub_00463A20(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the function returns at once, before the stack or any
            // register is touched.
            if (RuntimeDispatcher.CheckEntry(4602400, ctx, ram)) return;

            // Register 29 drops by 48 and gets the same 48 back before OnReturn; offsets 32 and 16
            // keep the 128-bit registers 16 and 17, and offset 0 keeps return address register 31.
            ctx->SetS32(29, ctx->GetS32(29) + -48);

            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));

            // Only the low byte of the second argument is the index, so 0x105 becomes 5.
            ctx->SetU64(16, ctx->GetU64(5) & 255);

            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));

            // With the xor two lines below, register 2 becomes 1 for an index of 2 or more, which
            // skips straight to the zero result.
            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 2) ? 1 : 0));

            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            ctx->SetU64(2, ctx->GetU64(2) ^ 1);

            bool __branch1 = (ctx->GetU64(2) != ctx->GetU64(0));

            // The base pointer is kept in register 17 because register 4 is reloaded before each
            // call.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            bool __resultSet = false;
            if (!__branch1)
            {
                // A zero word at offset 0 of the object ends the lookup and gives result 0.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));

                bool __branch2 = (ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!__branch2)
                {
                    ctx->SetU64(31, 0x00463A58);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00349648(ctx, ram);

                    bool __branch3 = (ctx->GetU64(2) != ctx->GetU64(0));

                    // Register 2 is cleared before the branch, so a nonzero return from
                    // sub_00349648 reaches the test below as zero and takes the sub_00418088 path.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!__branch3)
                    {
                        ctx->SetS32(2, 68);

                        ctx->LO = (ulong)(int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(2)));
                        ctx->HI = (ulong)(int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(2)) >> 32);
                        // Index times 68, low 32 bits; index 1 gives 68, so the word read below
                        // comes from base + 68 + 56 = base + 124.
                        ctx->SetS32(3, (int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(2)) & 0xFFFFFFFFL));

                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));

                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 56));
                    }

                    bool __branch4 = (ctx->GetU64(2) != ctx->GetU64(0));

                    ctx->SetS32(2, 1);
                    // Only a nonzero entry word keeps the 1 just written as the result.
                    __resultSet = __branch4;
                    if (!__branch4)
                    {
                        ctx->SetS32(5, 68);

                        ctx->SetS32(4, 5832704);

                        ctx->LO = (ulong)(int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(5)));
                        ctx->HI = (ulong)(int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(5)) >> 32);
                        ctx->SetS32(5, (int)(((long)ctx->GetS32(16) * (long)ctx->GetS32(5)) & 0xFFFFFFFFL));

                        ctx->SetS32(4, ctx->GetS32(4) + 19960);

                        ctx->SetS32(5, ctx->GetS32(5) + 8);

                        ctx->SetU64(31, 0x00463A94);
                        // Register 5 becomes base + index*68 + 8, so index 1 passes base + 76 to
                        // sub_00418088.
                        ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(5));
                        sub_00418088(ctx, ram);
                    }
                }
            }

            // Every path that did not keep the 1 returns 0 in register 2.
            if (!__resultSet)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Registers are reloaded from the same stack offsets they were saved to, and register
            // 29 is restored last.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));

            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));

            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));

            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS1591
