/*
 * Copies one record into another in emulated memory: the destination pointer arrives in register 4
 * and the source in register 5, and both are kept in registers 16 and 17 for the whole body. When
 * the source is non-zero, any pointer already at destination+0x18 is passed to sub_0040DFA0 and
 * then replaced by the source. Two helpers then receive destination+0x20 and destination+0x2C with
 * a count byte, and a loop fills the destination's word tables from the source. Registers 16, 17
 * and 31 are saved in a 0x30-byte stack frame and restored before returning.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: 004473c8
    public static unsafe void sub_004473C8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports true for this address, nothing here runs, not even the stack
        // adjustment.
        if (RuntimeDispatcher.CheckEntry(0x004473C8u, ctx, ram)) return;
        // 004473c8
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        // Registers 16 and 17 are saved in full, 128 bits each, because the body overwrites them.
        // They are read back from these same offsets at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // A null source skips the whole body, leaving the destination untouched.
        bool branch_338 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        if (!branch_338)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18u));
            bool branch_340 = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 6 = 1 and register 5 = the previous pointer become the call's further
            // arguments.
            ctx->SetS32(6, 1);
            if (!branch_340)
            {
                // The first argument is built in two steps: 0x00590000 plus -0x18F0 gives
                // 0x0058E710.
                ctx->SetS32(4, 0x00590000);
                ctx->SetU64(31, 0x004473fcul);
                ctx->SetS32(4, ctx->GetS32(4) + -0x18f0);
                sub_0040DFA0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18u, ctx->GetU32(0));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18u, ctx->GetU32(17));
            ctx->SetS32(4, ctx->GetS32(16) + 0x20);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14u, ctx->GetU32(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // The byte handed to sub_0044DAD0 is read through the pointer at source+0x14, since
            // destination+0x14 has just been cleared.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14u));
            ctx->SetU64(31, 0x0044741cul);
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            sub_0044DAD0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x14u));
            // If destination+0x14 is zero, the byte is read through the pointer at
            // destination+0x18 at its +0x14 field instead. If that pointer is also zero, the
            // address read stays 0.
            bool branch_342 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(16) + 0x2c);
            if (!branch_342)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18u));
                bool branch_343 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branch_343)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
                }
            }
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x00447444ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004021D8(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 6 is the index, starting at 0. Each pass recomputes the limit byte the same
            // way as above and stops once the unsigned index is no longer below it.
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x14u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18u));
                    bool branch_345 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branch_345)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(2, (uint)(ctx->GetU64(6) < ctx->GetU64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));

                // The index is scaled to a word offset, so index 2 touches offset 8 in both
                // tables.
                ctx->SetS32(5, (int)(ctx->GetU32(6) << 2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0u, ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool branch_344 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(6) + 0x1);
                // Only a non-zero copied word has its +8 field stored into the destination+0x2C
                // table at the same offset. A zero entry leaves that slot unchanged.
                if (!branch_344)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x2cu));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0u, ctx->GetU32(3));
                }
            }
            // The words at offsets 0x38, 0x3C and 0x40 are copied across after the loop.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x38u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x38u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x3cu));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x3cu, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x40u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x40u, ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u) /* ($s0) */);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u) /* ($s1) */);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u) /* ($ra) */);
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        // The stack is back at its entry value when control passes to the dispatcher with the
        // restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
