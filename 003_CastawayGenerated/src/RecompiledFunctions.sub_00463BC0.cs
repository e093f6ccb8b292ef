/*
 * Calls sub_00479FD0 with the bytes at offsets 52 and 53 of the object in register 4 and the
 * address of offset 61. Only when it returns exactly 1 does it copy the six bytes at offsets 61–66
 * back into offsets 55–60. Any other result leaves the object unchanged and stays in register 2 as
 * the return value.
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
        // sub_00463BC0
        // Range: 0x00463BC0 - 0x00463C80
        // ---------------------------------------------------
        public static unsafe void sub_00463BC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4602816, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -48);

            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));

            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));

            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            // Register 17 holds the address of offset 61; it is both the buffer passed to
            // sub_00479FD0 and the copy source.
            ctx->SetS32(17, ctx->GetS32(16) + 61);

            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));

            ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(16) + 52));

            ctx->SetU64(31, 0x00463BE8);
            ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(16) + 53));
            sub_00479FD0(ctx, ram);

            ctx->SetS32(3, 1);
            // The comparison is with exactly 1, so results such as 2 or -1 also skip the copy.
            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            else
            {
                ctx->SetS32(4, ctx->GetS32(16) + 55);

                ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(17));

                // As in sub_00463B30, the two addresses and the constant 6 are combined to pick a
                // word-copy loop with count 1 or a byte-copy loop with count 6.
                ctx->SetU64(2, ctx->GetU64(2) | 6);

                ctx->SetU64(2, ctx->GetU64(2) & 3);

                bool __branch3 = (ctx->GetU64(2) != ctx->GetU64(0));

                ctx->SetS32(3, 6);
                if (!__branch3)
                {
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));

                    ctx->SetS32(3, 1);

                    bool __branch4;
                    do
                    {
                        // The word loop decrements its count before storing and checks it after,
                        // so a count of 1 copies a single word.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 0));

                        ctx->SetS32(3, ctx->GetS32(3) + -1);

                        ctx->SetS32(6, ctx->GetS32(6) + 4);

                        Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));

                        __branch4 = (ctx->GetU64(3) != ctx->GetU64(0));

                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                    } while (__branch4);
                }
                else
                {
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));

                    bool __branch6;
                    do
                    {
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(6) + 0));

                        ctx->SetS32(3, ctx->GetS32(3) + -1);

                        ctx->SetS32(6, ctx->GetS32(6) + 1);

                        // The byte loop copies offsets 61..66 into 55..60, one byte for each of
                        // the six passes.
                        Write8(ctx, ram, ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));

                        __branch6 = (ctx->GetU64(3) != ctx->GetU64(0));

                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                    } while (__branch6);
                }

                // Register 16 is restored in both branches; register 17, the return address and
                // the stack are restored once after them.
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
            }

            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));

            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));

            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS1591
