/*
 * Rebuilds a table owned by the object in r4, held in r17, after storing a1 at +0 and a2 at +4. If
 * a table exists at +12, it is released entry by entry through sub_003C0540, and then its whole
 * block is released. A new table is sized from the quotient of a2 divided by a1 and obtained from
 * sub_003C0418. Each table block starts with a 16-byte header whose first word is the entry count,
 * followed by 16-byte entries; the object keeps the address of the first entry at +12. At the end
 * +8 holds the quotient and +16 holds 1. r16, r17 and r31 are kept in a 64-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001EC820(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped before any state changes.
        if (RuntimeDispatcher.CheckEntry(0x001EC820u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // a1 and a2 are stored before the old table is examined, because the size computation
        // later reads them back from +0 and +4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        bool noTable = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(6));
        if (!noTable)
        {
            // The count sits 16 bytes before the first entry, since the constant wraps to -16.
            // Count times 16 gives the end pointer; a count of 3 with entries at E gives an end of
            // E + 48.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967280u));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
            // A zero count skips the walk and goes straight to releasing the block.
            if (ctx->GetU64(3) == ctx->GetU64(16))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            }
            else
            {
                // Entries are visited from the last back to the first, with r16 stepping down 16
                // bytes on each pass.
                ctx->SetS32(16, ctx->GetS32(16) + -16);
                bool more;
                do
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    else
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    // A nonzero first word of an entry is passed to sub_003C0540. The table start
                    // is re-read from +12 after each entry, and the walk stops once the entry just
                    // handled is the first one.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    else
                    {
                        ctx->SetU64(31, 2017444UL);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    more = ctx->GetU64(2) != ctx->GetU64(16);
                    ctx->SetS32(16, ctx->GetS32(16) + -16);
                }
                while (more);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            }
            ctx->SetU64(31, 2017468UL);
            // a0 backs up 16 bytes to the header, so the whole block including the count goes to
            // sub_003C0540. +12 is then cleared.
            ctx->SetS32(4, ctx->GetS32(4) + -16);
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // A zero divisor at +0 calls Break with code 7 before the division.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        int dividend = ctx->GetS32(2);
        int divisor = ctx->GetS32(3);
        // A zero divisor gives a defined result instead of raising: LO is -1 for a non-negative
        // dividend or 1 for a negative one, and HI is the dividend. For example, dividend 20 gives
        // quotient -1, which leads to a count of 0 below.
        if (divisor == 0)
        {
            ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
            ctx->HI = (ulong)dividend;
        }
        else if (dividend == int.MinValue && divisor == -1)
        {
            // In C#, int.MinValue / -1 throws OverflowException, so LO is set directly to
            // int.MinValue sign-extended and HI to 0.
            ctx->LO = 0xFFFFFFFF80000000UL;
            ctx->HI = 0UL;
        }
        else
        {
            ctx->LO = (ulong)(dividend / divisor);
            ctx->HI = (ulong)(dividend % divisor);
        }
        // The entry count is (quotient + 1) squared, taken from the low 32 bits of the 64-bit
        // product. With 8 at +0 and 20 at +4, the quotient 2 goes to +8 and the count is 9.
        ctx->SetU64(2, ctx->LO);
        ctx->SetS32(16, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        long product = (long)ctx->GetS32(16) * (long)ctx->GetS32(16);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(16, (int)product);
        // The request size is count times 16 plus the 16-byte header, so 9 entries ask for 160
        // bytes.
        ctx->SetS32(4, (int)ctx->GetU32(16) << 4);
        ctx->SetU64(31, 2017520UL);
        ctx->SetS32(4, ctx->GetS32(4) + 16);
        sub_003C0418(ctx, ram);
        // r2 after the call is used as the block address. The count goes in its first word, and
        // entries begin 16 bytes in.
        ctx->SetS32(4, ctx->GetS32(2) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        ctx->SetS32(3, ctx->GetS32(16) + -1);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // Words 0, 4 and 8 of each entry are zeroed once per entry, with r3 counting from count -
        // 1 down to -1. The fourth word is not written, and a count of 0 skips the loop.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(5, -1);
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
            }
            while (ctx->GetU64(3) != ctx->GetU64(5));
        }
        ctx->SetS32(2, 1);
        // +12 gets the first entry's address and +16 gets 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
        // r16, r17 and r31 are restored, the 64-byte frame is popped, and OnReturn receives r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn( ctx, ctx->GetU32(31));
        return;
    }
}
