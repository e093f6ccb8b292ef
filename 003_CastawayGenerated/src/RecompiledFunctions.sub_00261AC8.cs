/*
 * Clamps two pairs of values and passes them, with register 4, to sub_0025E520. Register 6 is
 * lowered to sub_00261F98's result for register 4 minus register 5. Register 9 is lowered to
 * sub_00261F98's result for register 7 minus register 8. Each clamp happens only when the unsigned
 * comparison finds the difference smaller. sub_0025E520 then gets register 4, the first clamped
 * value, register 5, the word reached through register 7 plus twice register 8, and the second
 * clamped value. Register 4 is returned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00261AC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00261AC8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(19));
            // Registers 4 to 9 are moved into callee-saved registers 16–21 before the first call,
            // because the calls overwrite the argument registers.
            ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(17));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x00261B0Cu); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            ctx->SetU64(31, 0x00261B14u); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            // Worked example: a result of 10 with register 20 at 3 gives 7. If register 17 is 9,
            // then 7 < 9 and register 22 becomes 7, while a limit of 4 stays 4. A negative
            // difference sign-extends to a huge unsigned value, so the limit is kept.
            ctx->SetS32(2, (int)((int)((long)((long)ctx->GetS32(2) - (long)ctx->GetS32(20)))));
            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(17)) ? 1 : 0));
            bool firstShorter = ctx->GetU64(2) != (ctx->GetU64(0));
            ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
            if (firstShorter)
            {
                ctx->SetU64(31, 0x00261B2Cu); // sub_00261F98
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                ctx->SetS32(22, (int)((int)((long)((long)ctx->GetS32(2) - (long)ctx->GetS32(20)))));
            }
            ctx->SetU64(31, 0x00261B38u); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            // The same clamp applies to the second pair. Register 17 ends as register 21, or as
            // register 16's result minus register 18, whichever the unsigned test picks.
            ctx->SetS32(2, (int)((int)((long)((long)ctx->GetS32(2) - (long)ctx->GetS32(18)))));
            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(21)) ? 1 : 0));
            bool secondShorter = ctx->GetU64(2) != (ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
            if (secondShorter)
            {
                ctx->SetU64(31, 0x00261B50u); // sub_00261F98
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                ctx->SetS32(17, (int)((int)((long)((long)ctx->GetS32(2) - (long)ctx->GetS32(18)))));
            }
            ctx->SetU64(31, 0x00261B5Cu); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            // A zero result leaves the base address at zero instead of following two pointers from
            // register 16.
            if (ctx->GetU64(2) != (ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            }
            else
            {
                ctx->SetU64(2, (ctx->GetU64(0)) + ctx->GetU64(0));
            }
            // Example: a base of 0x2000 with register 18 at 6 gives 0x200C for register 7. The
            // shift and add keep only 32 bits.
            ctx->SetS32(7, (int)((uint)ctx->GetU32(18) << 1));
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(7, (int)((long)((long)ctx->GetS32(2) + (long)ctx->GetS32(7))));
            // Register 6 gets the unclamped register 20, while registers 5 and 8 carry the two
            // clamped values.
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00261B88u); // sub_0025E520
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0025E520(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            // The return address is read back before the 128-byte frame is released, and each
            // restore uses the offset its save used at entry.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // EE: JR $ra
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
