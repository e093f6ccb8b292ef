/*
 * Drives a sequence of calls on the object whose address arrives in register 4, which is kept in
 * register 16. It writes results through the addresses passed in registers 6, 7 and 8, and leaves
 * 0, 1 or 2 in register 2. After clearing the word at +0x12C and calling sub_00475C18, it
 * alternates calls to sub_00473820 and sub_00475AB0 until a stop condition holds. It then takes a
 * value from sub_00473820 called with 32. Values outside 257..431 go to sub_00471078 and yield 2.
 * Otherwise sub_00473738 and sub_004732D8 supply the outputs, yielding 1 if +0x12C has become
 * nonzero and 0 if not.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Mmi;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00474B08 (0x00474B08)
    public static unsafe void sub_00474B08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00474B08u, ctx, ram)) return;

        // The 96-byte frame saves registers 16 to 20 and 31. All of them are overwritten below (31
        // by every call setup) and are restored just before OnReturn.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-96)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x40u), ctx->GetU64(20));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x30u), ctx->GetU64(19));
        ctx->SetU64(20, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u), ctx->GetU64(18));
        ctx->SetU64(19, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x50u), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        // The word at +0x12C is zeroed before any callee runs. Its value when read near the end
        // depends only on what the calls in between store there.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x12Cu), ctx->GetU32(0));
        ctx->SetU64(31, 4672320u & 0xFFFFFFFF);
        ctx->SetS32(18, 1);
        sub_00475C18(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));

        while (true)
        {
            // This loop ends when sub_00473820 called with 24 returns 1, the value held in
            // register 18 here, or when the word at +0x878 is nonzero. Otherwise sub_00475AB0 is
            // called with 8 and the check repeats.
            ctx->SetU64(31, 4672348u & 0xFFFFFFFF);
            ctx->SetS32(5, 24);
            sub_00473820(ctx, ram);
            bool b8 = ctx->GetU64(2) != ctx->GetU64(18);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!(b8))
                break;

            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x878u))));
            bool b9 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!(b9))
                break;

            ctx->SetU64(31, 4672336u & 0xFFFFFFFF);
            ctx->SetS32(5, 8);
            sub_00475AB0(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        }

        ctx->SetU64(31, 4672376u & 0xFFFFFFFF);
        ctx->SetS32(5, 32);
        sub_00473820(ctx, ram);
        // Register 18 keeps this result for the range check and for the final computation.
        ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + (-257)));
        // Subtracting 257 and comparing unsigned against 175 accepts 257 through 431 in a single
        // test. 431 gives 174 and passes, and 432 gives 175 and fails. 256 gives -1, which is huge
        // as an unsigned 64-bit value and also fails.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 175u) ? 1 : 0));
        bool b10 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, 5308416);
        if (!(b10))
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // An out-of-range value is passed to sub_00471078 together with an address built from
            // two constants, and the method then leaves 2 in register 2.
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + (-29560)));
            ctx->SetU64(31, 4672412u & 0xFFFFFFFF);
            ctx->SetU64(6, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00471078(ctx, ram);
            ctx->SetS32(2, 2);
        }
        else
        {
            ctx->SetU64(31, 4672428u & 0xFFFFFFFF);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00475C10(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 4672440u & 0xFFFFFFFF);
            ctx->SetS32(5, 5);
            sub_00473738(ctx, ram);
            // The result of sub_00473738 called with 5 is stored at +0x1C4.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x1C4u), ctx->GetU32(2));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 4672456u & 0xFFFFFFFF);
            ctx->SetS32(5, 1);
            sub_00473738(ctx, ram);
            // If sub_00473738 called with 1 returns nonzero, one more call with 1 follows, then
            // sub_00475AB0 with 7. After that, sub_00475AB0 with 8 repeats for as long as
            // sub_00473738 with 1 keeps returning nonzero.
            bool b12 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (b12)
            {
                ctx->SetU64(31, 4672472u & 0xFFFFFFFF);
                ctx->SetS32(5, 1);
                sub_00473738(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 4672484u & 0xFFFFFFFF);
                ctx->SetS32(5, 7);
                sub_00475AB0(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));

                while (true)
                {
                    ctx->SetU64(31, 4672516u & 0xFFFFFFFF);
                    ctx->SetS32(5, 1);
                    sub_00473738(ctx, ram);
                    bool b14 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    if (!(b14))
                        break;

                    ctx->SetU64(31, 4672504u & 0xFFFFFFFF);
                    ctx->SetS32(5, 8);
                    sub_00475AB0(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                }
            }

            ctx->SetU64(31, 4672532u & 0xFFFFFFFF);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_004732D8(ctx, ram);
            // The result of sub_004732D8 is written to the word at the incoming register 7 address
            // and is kept in register 6 for the computation below.
            ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(6));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x12Cu))));
            bool b15 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 5308416);
            // A nonzero word at +0x12C leads to sub_00471020 with a constant-built address, and
            // register 2 is then set to 1.
            if (!(b15))
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 4672564u & 0xFFFFFFFF);
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + (-29520)));
                sub_00471020(ctx, ram);
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x13Cu))));
                ctx->SetU64(3, unchecked(ctx->GetU64(18) & 255u));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + (-1)));
                ctx->SetS32(4, 1);
                // The stored result is (low byte of the range-checked value - 1) * word at +0x13C
                // + sub_004732D8 result - 1. For example, 259 has low byte 3; with 16 at +0x13C
                // and 100 from sub_004732D8, the word written at the incoming register 6 address
                // is 2*16+100-1 = 131. Only the product's low 32 bits feed the sum, although LO
                // and HI receive both halves.
                long ds2 = unchecked(((long)ctx->GetS32(3)) * ((long)ctx->GetS32(2)));
                ctx->LO = unchecked((ulong)(int)ds2); ctx->HI = unchecked((ulong)(int)(ds2 >> 32));
                ctx->SetS32(5, unchecked((int)ds2));
                // Register 2 is set to 0 here.
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(3, unchecked(ctx->GetS32(5) + ctx->GetS32(6)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + (-1)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(20)), ctx->GetU32(3));
                // The word at the incoming register 7 address ends up 1, replacing the value
                // stored above. The word at +0x1C0 is also set to 1.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19)), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x1C0u), ctx->GetU32(4));
                // Eight consecutive words at the incoming register 8 address, offsets 0 through
                // 0x1C, are cleared. None of them overlap, so the order of the stores has no
                // effect.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 0x8u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 0x14u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 0x10u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 0x4u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 0x1Cu), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 0x18u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 0xCu), ctx->GetU32(0));
            }
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x50u)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x40u)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x30u)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
