/*
 * Resets the object in register 4: it clears the byte at offset 55 and the word at offset 4,
 * writes a fixed float bit pattern to offset 0, and calls sub_00411190. It then makes an indirect
 * call through a record found from register 2 after that call. If that call returns nonzero, it
 * calls sub_00479FD0 with the bytes at offsets 52 and 53 and the address of offset 55. Only when
 * that returns exactly 1 does it copy the six bytes at offsets 55–60 into offsets 61–66.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
#pragma warning disable CS1591
#pragma warning disable CS0162
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // ---------------------------------------------------
        // sub_00463D50
        // ---------------------------------------------------
        public static unsafe void sub_00463D50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4603216, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -48);

            // The constant and the OR below are combined in register 1 and moved as raw bits into
            // float register 0; the value is written to offset 0 of the object without any float
            // arithmetic.
            ctx->SetS32(1, -1068957696);

            ctx->SetU64(1, ctx->GetU64(1) | 3670);

            ctx->SetFpuBits(0, ctx->GetU32(1));

            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));

            ctx->SetS32(2, 4849664);

            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));

            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            Write8(ctx, ram, ctx->GetU32(16) + 55, (byte)ctx->GetU32(0));

            ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(16) + 52));

            // sub_00411190 gets the word at offset 1664 from the address in register 2 as its
            // first argument and the byte at offset 52 as its second.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 1664));

            Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));

            ctx->SetU64(31, 0x00463D8C);
            Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
            sub_00411190(ctx, ram);

            // Register 2 is used as it stands after sub_00411190 returns, not as the constant
            // loaded before the call.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 520));

            // The signed 16-bit value at offset 24 of the record is added to register 2 to form
            // register 4, and the word at offset 28 is the call target.
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 24));

            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 28));

            uint __target = ctx->GetU32(5);
            ctx->SetU64(31, 0x00463DA0);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            // CallIndirect runs whatever address was read from offset 28; a zero result skips the
            // rest and the function returns that value.
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);

            bool __branch2 = (ctx->GetU64(2) == ctx->GetU64(0));

            // Register 17 is the address of offset 55; it is the buffer for sub_00479FD0 and the
            // copy source.
            ctx->SetS32(17, ctx->GetS32(16) + 55);
            if (!__branch2)
            {
                ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(16) + 52));

                ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(16) + 53));

                ctx->SetU64(31, 0x00463DB8);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00479FD0(ctx, ram);

                ctx->SetS32(3, 1);

                // Only a result of exactly 1 starts the copy, in the same direction as
                // sub_00463B30: from offset 55 to offset 61.
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetS32(4, ctx->GetS32(16) + 61);

                    ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(17));

                    ctx->SetU64(2, ctx->GetU64(2) | 6);

                    ctx->SetU64(2, ctx->GetU64(2) & 3);

                    // The combined address test picks a single-word copy or a byte copy with a
                    // count of 6.
                    bool __branch4 = (ctx->GetU64(2) != ctx->GetU64(0));

                    ctx->SetS32(3, 6);
                    if (!__branch4)
                    {
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));

                        ctx->SetS32(3, 1);

                        bool __branch5;
                        do
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 0));

                            ctx->SetS32(3, ctx->GetS32(3) + -1);

                            ctx->SetS32(6, ctx->GetS32(6) + 4);

                            Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));

                            __branch5 = (ctx->GetU64(3) != ctx->GetU64(0));

                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                        } while (__branch5);
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));

                        bool __branch7;
                        do
                        {
                            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(6) + 0));

                            ctx->SetS32(3, ctx->GetS32(3) + -1);

                            ctx->SetS32(6, ctx->GetS32(6) + 1);

                            // Each pass copies one byte and advances both pointers, so six passes
                            // fill offsets 61..66.
                            Write8(ctx, ram, ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));

                            __branch7 = (ctx->GetU64(3) != ctx->GetU64(0));

                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        } while (__branch7);
                    }
                }
            }

            // Registers 16 and 17, the return address and the stack are restored on every path,
            // including when the indirect call returned zero.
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
