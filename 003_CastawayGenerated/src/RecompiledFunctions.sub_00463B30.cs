/*
 * Copies the six bytes at offsets 55–60 of the object in register 4 into offsets 61–66. It then
 * clears the bytes at 55 and 56 and calls sub_00479FD0 with the bytes at offsets 52 and 53 and the
 * address of offset 55. sub_00463BC0 copies in the opposite direction, from offset 61 back to 55.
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
        // sub_00463B30
        // Range: 0x00463B30 - 0x00463BC0
        // ---------------------------------------------------
        public static unsafe void sub_00463B30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4602672, ctx, ram)) return;

            // Register 7 keeps the object base because register 4 becomes the moving destination
            // pointer.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));

            ctx->SetS32(29, ctx->GetS32(29) + -16);

            ctx->SetS32(4, ctx->GetS32(7) + 61);

            ctx->SetS32(6, ctx->GetS32(7) + 55);

            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(6));

            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            // The test ORs both addresses with the constant 6 and keeps the two low bits; the
            // result selects either a word-copy loop that runs once or a byte-copy loop with a
            // count of 6.
            ctx->SetU64(2, ctx->GetU64(2) | 6);

            ctx->SetU64(2, ctx->GetU64(2) & 3);

            bool __branch1 = (ctx->GetU64(2) != ctx->GetU64(0));

            ctx->SetS32(5, 6);
            if (!__branch1)
            {
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));

                ctx->SetS32(5, 1);

                bool __branch2;
                do
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));

                    // Each loop is a do-while: the count is decremented before the store and
                    // checked after it, so the body always runs at least once.
                    ctx->SetS32(5, ctx->GetS32(5) + -1);

                    ctx->SetS32(3, ctx->GetS32(3) + 4);

                    Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));

                    __branch2 = (ctx->GetU64(5) != ctx->GetU64(0));

                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                } while (__branch2);

                ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(7) + 53));
            }
            else
            {
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));

                bool __branch4;
                do
                {
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0));

                    ctx->SetS32(5, ctx->GetS32(5) + -1);

                    ctx->SetS32(3, ctx->GetS32(3) + 1);

                    Write8(ctx, ram, ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));

                    // With a starting count of 6, this loop copies offsets 55..60 to 61..66 and
                    // then stops.
                    __branch4 = (ctx->GetU64(5) != ctx->GetU64(0));

                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                } while (__branch4);

                ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(7) + 53));
            }

            ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(7) + 52));

            // Register 6 still points at offset 55, because the loops advance register 3 and not
            // register 6; sub_00479FD0 therefore receives the address of the bytes cleared here.
            Write8(ctx, ram, ctx->GetU32(7) + 55, (byte)ctx->GetU32(0));

            ctx->SetU64(31, 0x00463BB4);
            Write8(ctx, ram, ctx->GetU32(7) + 56, (byte)ctx->GetU32(0));
            sub_00479FD0(ctx, ram);

            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));

            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS1591
