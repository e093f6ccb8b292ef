/*
 * Either replaces the pointer stored at register 4 with the one stored at register 5, or hands a
 * range to sub_0025E1A0. Register 7 is first lowered to sub_00261F98's result for register 5 minus
 * register 6 when that is smaller. The pointer swap is taken when that clamped value equals
 * sub_00261F98's full result and the word at offset 12 of register 5's block is not -1. The swap
 * decrements offset 12 of the old block and increments it on the new one. Otherwise sub_0025E1A0
 * gets register 4, an address twice register 6 past the word reached through register 5, and the
 * clamped value. Register 4 is returned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00261950(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00261950u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x00261980u); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            ctx->SetU64(31, 0x00261988u); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            // This is an unsigned clamp. A smaller difference replaces register 16, while a
            // negative difference sign-extends to a huge value and leaves register 16 alone.
            // Example: a result of 20 with register 18 at 5 gives 15, which replaces a limit of
            // 30.
            ctx->SetS32(2, (int)((int)((long)((long)ctx->GetS32(2) - (long)ctx->GetS32(18)))));
            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(16)) ? 1 : 0));
            if (ctx->GetU64(2) != (ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x002619A0u); // sub_00261F98
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                ctx->SetS32(16, (int)((int)((long)((long)ctx->GetS32(2) - (long)ctx->GetS32(18)))));
            }
            ctx->SetU64(31, 0x002619ACu); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            // The flag records whether the pointer swap ran. If it stays false, the range path
            // below runs, including when the offset-12 word equals -1.
            bool shared = false;
            if (ctx->GetU64(16) == (ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                // These two steps form -65536 ORed with 65535, which is all ones in the low 32
                // bits: the -1 that the offset-12 word is compared against.
                ctx->SetS32(3, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | (ulong)(long)(int)(ushort)(65535));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12)));
                if (ctx->GetU64(4) != (ctx->GetU64(3)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12)));
                    ctx->SetS32(3, (int)((int)((long)((long)ctx->GetS32(3) + (long)-1))));
                    // The block that register 19 currently points to loses one from its offset-12
                    // word before that pointer is replaced.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 12), ctx->GetU32(3));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12)));
                    // Only when that word reaches zero does the else branch run. It calls
                    // sub_002614F8 on the old block with register 5 set to 2, then sub_003BFF60
                    // with sub_003BD250's result and the old block, which register 16 carries.
                    if (ctx->GetU64(2) != (ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x002619F4u); // sub_002614F8
                        ctx->SetS32(5, 2);
                        sub_002614F8(ctx, ram);
                        ctx->SetU64(31, 0x002619FCu); // sub_003BD250
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00261A08u); // sub_003BFF60
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                    }
                    // Both branches leave register 17's stored pointer in register 3. That pointer
                    // is written to register 19, and its block's offset-12 word is raised by one.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19)), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12)));
                    ctx->SetS32(2, (int)((int)((long)((long)ctx->GetS32(2) + (long)1))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12), ctx->GetU32(2));
                    shared = true;
                }
            }
            if (!shared)
            {
                ctx->SetU64(31, 0x00261A28u); // sub_00261F98
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00261F98(ctx, ram);
                if (ctx->GetU64(2) != (ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                }
                else
                {
                    // On a zero result, the source is not dereferenced, so the address passed on
                    // is just twice register 18.
                    ctx->SetU64(2, (ctx->GetU64(0)) + ctx->GetU64(0));
                }
                ctx->SetS32(5, (int)((uint)ctx->GetU32(18) << 1));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, (int)((long)((long)ctx->GetS32(2) + (long)ctx->GetS32(5))));
                ctx->SetU64(31, 0x00261A4Cu); // sub_0025E1A0
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0025E1A0(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // EE: JR $ra
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
