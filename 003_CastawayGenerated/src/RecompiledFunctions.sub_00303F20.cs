/*
 * Takes an object pointer in register 4, derives a new value from its offset-8 word through a
 * chain of helper calls, and stores it back at offset 8. It then calls sub_00440560 for the
 * objects referenced at offsets 12 and 16 when they qualify. It also copies 8 bytes produced by
 * sub_00453510 into the object at offset 0x24. Registers 16 to 18 and 31 are kept in an 80-byte
 * stack frame and restored before returning.
 */
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00303F20(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When the entry check returns true the body is skipped, so no frame is pushed and no
            // registers change.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00303F20, ctx, ram)) return;
            // Frame layout: 128-bit saves at 64, 48 and 32, the return address at 16, and bytes 0
            // to 7 as the buffer that sub_00453510 fills.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            // Adding register 0, which reads as zero, makes this a copy; the object pointer moves
            // to register 17 because register 4 is reused for call arguments.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(18, (int)0x004A0000);
            ctx->SetU64(31, 0x00303F44);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x00303F4C);
            // Register 2 holds the result of sub_003DFC40; a result of 10 gives 12 here.
            ctx->SetS32(16, (int)((int)ctx->GetS32(2) + (int)0x00000002));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Shifting left by one doubles register 16, so 12 becomes 24 as the second argument.
            ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
            ctx->SetU64(31, 0x00303F5C);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008));
            ctx->SetU64(31, 0x00303F6C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(5, (int)0x004D0000);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00303F7C);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 0x00006e80));
            sub_003DFE60(ctx, ram);
            ctx->SetU64(31, 0x00303F84);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008));
            ctx->SetU64(31, 0x00303F90);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            // Offset 12 is read before the store below, which replaces the offset-8 word passed to
            // the three calls above.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000c));
            bool condz0x1e = ctx->GetU64(3) == ctx->GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
            // sub_00440560 runs if the offset-12 pointer is non-null and its first word is
            // non-zero, or, failing that, its word at offset 12 is non-zero.
            if (!condz0x1e)
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool condz0x1f = (!(ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, (int)0x004A0000);
                bool condz0x21 = false;
                if (!condz0x1f)
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000000c));
                    condz0x21 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)0x004A0000);
                }
                if (!condz0x21)
                {
                    ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000024));
                    // 0x004A0000 plus 0xFFFFA728 wraps in 32-bit arithmetic to 0x0049A728.
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa728));
                    ctx->SetS32(5, (int)0x00000001);
                    // 0x3F800000 is the single-precision bit pattern of 1.0, passed as the second
                    // float argument.
                    ctx->SetS32(1, (int)0x3f800000);
                    ctx->SetFpuBits(13, ctx->GetU32(1));
                    ctx->SetU64(31, 0x00303FD0);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00440560(ctx, ram);
                }
            }
            // Register 18 holds 0x004A0000 on every path, so this reads the same word at
            // 0x0049A728 as the branch above.
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xffffa728));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008));
            ctx->SetS32(7, (int)0x00000001);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00303FEC);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00453510(ctx, ram);
            // The left/right pairs copy stack bytes 0 to 7 to object offsets 0x24 to 0x2B without
            // needing 8-byte alignment at either address.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000007);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000000);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 0x0000002b);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 0x00000024);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000010));
            // For offset 16 there is no fallback check: both the pointer and its first word must
            // be non-zero.
            bool condz0x33 = (!(ctx->GetU64(3) == ctx->GetU64(0)));
            // Register 16 is restored before the branch and again after its call, so it ends with
            // its saved value on both paths.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (condz0x33)
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool condz0x34 = (!(ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xffffa728));
                if (condz0x34)
                {
                    ctx->SetS32(5, (int)0x00000001);
                    ctx->SetS32(1, (int)0x3f800000);
                    ctx->SetFpuBits(13, ctx->GetU32(1));
                    ctx->SetU64(31, 0x00304028);
                    ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000024));
                    sub_00440560(ctx, ram);
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                }
            }
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            // Releases the 80 bytes reserved on entry before returning to the restored address.
            ctx->SetS32(29, (int)ctx->GetS32(29) + (int)0x00000050);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
