/*
 * Resizes a three-word record whose address arrives in register 4: a buffer pointer at offset 0, a
 * count at offset 4 and a capacity at offset 8. The requested count comes in register 5, and an
 * optional capacity comes in register 6. If the capacity differs from the stored one, a buffer of
 * 8 bytes per element is obtained through sub_003BD250 and sub_003BFB58. The kept elements are
 * copied into it, and any old buffer is passed to sub_003BFF60. A zero capacity releases the
 * buffer and zeroes all three fields. Callee-saved registers live in a 128-byte stack frame for
 * the whole body and are restored before returning through the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_004309F8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped and no
        // stack or register state is changed here.
        if (RuntimeDispatcher.CheckEntry(0x4309F8, ctx, ram))
            return;
        // Opens a 128-byte frame. Registers 16 to 22 are saved as 128-bit values at offsets 16 to
        // 112 and the return address at offset 0, and the same offsets are read back at the end,
        // so each pair must stay matched.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        // Adding register 0, the MIPS zero register, is a plain copy. Register 17 keeps the record
        // pointer and register 18 the requested count across the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        // Register 19 is the wanted capacity. It defaults to the requested count, but a nonzero
        // register 6 replaces it: count 5 with register 6 at 16 gives capacity 16.
        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(21) ? 1 : 0));
        bool bcond1 = ctx->GetU64(2) == ctx->GetU64(0);
        if (ctx->GetU64(6) != 0)
        {
            ctx->SetU64(19, ctx->GetU64(6));
        }
        if (!bcond1)
        {
            // Shrinking case: counts from old minus new minus one down to -1 without touching
            // memory, so it only leaves registers 3 and 2 at -1. For example, old 10 and new 4
            // runs register 3 from 5 to -1.
            ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(18));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            while (true)
            {
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + -1);
            }
        }
        // A zero capacity goes to the else branch, which releases the buffer and clears the
        // record.
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
            bool bcond3 = ctx->GetU64(2) != ctx->GetU64(19);
            // Byte size of the new buffer at 8 bytes per element: capacity 16 gives 128.
            ctx->SetS32(16, (int)(ctx->GetU32(19)) << 3);
            if (!bcond3)
            {
                // The stored capacity already matches, so only the count changes and no calls are
                // made.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(18));
                ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
            }
            else
            {
                ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
                // The shift pair clears the upper 32 bits of the size. The later pair sign-extends
                // it into argument register 5.
                ctx->SetU64(16, ctx->GetU64(16) << 32);
                // Before each call, register 31 is loaded with an address just past the call site,
                // within this routine's range.
                ctx->SetU64(31, 4393652);
                ctx->SetU64(16, ctx->GetU64(16) >> 32);
                // The result in register 2 becomes the first argument of sub_003BFB58, with the
                // byte size in register 5 and zero in register 6. A nonzero result in register 20
                // is taken as the new buffer.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) << 32);
                ctx->SetS64(5, ctx->GetS64(5) >> 32);
                ctx->SetU64(31, 4393672);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                    // With no old buffer, nothing is copied or released, and only the capacity is
                    // stored before the pointer and count are written below.
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(19));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
                        // The element count to copy is the smaller of the stored and requested
                        // counts: old 3 and new 5 copies 3, while old 7 and new 2 copies 2.
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0)
                        {
                            ctx->SetU64(4, ctx->GetU64(18));
                        }
                        bool bcond = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + -1);
                        if (!bcond)
                        {
                            ctx->SetS32(3, -1);
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            bool more;
                            do
                            {
                                more = ctx->GetU64(2) != ctx->GetU64(3);
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                            }
                            while (more);
                        }
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                        bool bcond5 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + -1);
                        if (!bcond5)
                        {
                            ctx->SetS32(4, -1);
                            bool moreCopy;
                            do
                            {
                                // Each pass moves one 8-byte element with left and right load and
                                // store pairs, so neither buffer needs 8-byte alignment. Register
                                // 2 counts down to the -1 held in register 4.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 7));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(3) + 7));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + 8);
                                moreCopy = ctx->GetU64(2) != ctx->GetU64(4);
                                ctx->SetS32(3, ctx->GetS32(3) + 8);
                            }
                            while (moreCopy);
                        }
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                        ctx->SetS32(2, -1);
                        // The old buffer pointer is reread into register 16 so it can be handed to
                        // sub_003BFF60 in register 5 after sub_003BD250 returns.
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        bool moreOld;
                        do
                        {
                            moreOld = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                        }
                        while (moreOld);
                        ctx->SetU64(31, 4393856);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 4393868);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(19));
                    }
                    // The pointer and count are written only after a new buffer was obtained. If
                    // sub_003BFB58 returned zero, all three fields stay unchanged.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(20));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(18));
                }
            }
        }
        else
        {
            // With zero capacity, the old pointer goes to sub_003BFF60 in the same way as after a
            // copy, and then the pointer, count and capacity are all set to zero.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
            ctx->SetU64(31, 4393588);
            ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4393600);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(0));
        }
        // Register 22 is set on every path that reaches here and is nonzero when the count grew.
        // In that case, another count from new minus old minus one down to -1 runs without memory
        // access.
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        }
        else
        {
            ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(21));
            ctx->SetS32(2, -1);
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            while (true)
            {
                if (ctx->GetU64(5) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(5, ctx->GetS32(5) + -1);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        }
        // Reads the saved registers back from the offsets used at entry, then pops the frame and
        // passes the restored return address to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
