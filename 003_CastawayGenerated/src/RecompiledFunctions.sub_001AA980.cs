/*
 * Checks the object passed in register 4 and returns a status in register 2: 7, 2, 16 or 1. After
 * sub_001DCA20 and the sub_001AEAD0 test, it compares two signed halfwords read through
 * sub_00215868 with 29 in register 5. Equal values end with one sub_001DD9B8 call and status 1.
 * Unequal values run sub_001AD640 and report its outcome either through the pointers passed in
 * registers 5 and 6 or through the field at offset 140. Every path past the entry check restores
 * registers 16–20 and 31 from the 96-byte frame at L0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_001AA980 @ 0x001AA980 - 0x001AAAC4 (324 bytes)
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_001AA980(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher ends the method before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x001AA980u, ctx, ram)) return;

        // The 96-byte frame holds registers 16–20 at offsets 16–80 and the return address at 0,
        // and L0 reloads them from the same offsets; the arguments move to registers 17, 20 and
        // 19.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x001AA9ACu);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // sub_001DCA20 gets the argument still in register 4, and its result is kept in register
        // 18.
        sub_001DCA20(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001AA9B8u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001AEAD0(ctx, ram);
        // When sub_001AEAD0 returns nonzero, the call through the table of the object at offset
        // 1520 runs; a nonzero result from it stores 4 at offset 140 of register 18 and returns 7.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76U));
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140U));
            uint tmp337726 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001AA9D8u);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp337726, ctx, ram);
            bool tmp337729 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 4);
            if (!tmp337729)
            {
                ctx->SetS32(2, 7);
                const int __delaySlot_337731_4 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 140U, ctx->GetU32(3));
                if (__delaySlot_337731_4 != 0)
                {
                    goto L0;
                }
            }

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76U));
        }

        // Both paths arrive with the word at offset 76 of register 18 in register 4; the field 132
        // bytes into that object and the one in the argument object are read as signed halfwords
        // and compared.
        ctx->SetS32(5, 29);
        ctx->SetU64(31, 0x001AA9FCu);
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        sub_00215868(ctx, ram);
        ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, ctx->GetS32(17) + 132);
        ctx->SetU64(31, 0x001AAA0Cu);
        ctx->SetS32(5, 29);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(16) == ctx->GetU64(3))
        {
            // When the values are equal, the signed halfword at offset 156 of register 18 becomes
            // the third argument to sub_001DD9B8, called with 32, and the method returns 1.
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 156U));
        }
        else
        {
            // When they differ, a nonzero word at offset 108 of register 18 triggers the call
            // through the table at offset 80 (adjustment at 168, target at 172). Only a zero
            // result from that call leads to sub_001B6640, which gets the word at offset 180, the
            // argument object and that word.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 108U));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80U));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172U));
                uint tmp337740 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001AAA38u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(tmp337740, ctx, ram);
                bool tmp337743 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!tmp337743)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180U));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001AAA50u);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001B6640(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }

            // sub_001AD640 takes the argument object and register 18.
            ctx->SetU64(31, 0x001AAA5Cu);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001AD640(ctx, ram);
            bool tmp337765 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // A nonzero result calls sub_001DD9B8 with 32 and 0, writes 3 as 64 bits through the
            // register 19 pointer and 1 through the register 20 pointer, and returns 2.
            if (!tmp337765)
            {
                ctx->SetS32(5, 32);
                ctx->SetU64(31, 0x001AAA70u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DD9B8(ctx, ram);
                ctx->SetS32(2, 3);
                ctx->SetS32(3, 1);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(19), ctx->GetU64(2));
                ctx->SetS32(2, 2);
                const int __delaySlot_337767_4 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(3));
                if (__delaySlot_337767_4 != 0)
                {
                    goto L0;
                }
            }

            // A zero result stores 2 at offset 140 of register 18 and returns 16.
            ctx->SetS32(3, 2);
            ctx->SetS32(2, 16);
            const int __delaySlot_337771_4 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 140U, ctx->GetU32(3));
            if (__delaySlot_337771_4 != 0)
            {
                goto L0;
            }
        }

        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001AAAA4u);
        ctx->SetS32(5, 32);
        sub_001DD9B8(ctx, ram);
        ctx->SetS32(2, 1);

    // Reloads the saved registers and releases the frame, then returns through the dispatcher to
    // the address in register 31.
    L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U))
            ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U))
            ;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U))
            ;
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U))
            ;
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U))
            ;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))
            ;
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
