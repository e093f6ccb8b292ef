/*
 * Dispatches a call from a 12-byte record whose address arrives in r4 and is kept in r5. r6 holds
 * the signed halfword index at +2, and r7 holds the base word at +8. When the index is negative,
 * the callee comes straight from the word at +4 and the adjustment from the halfword at +0. When
 * the index is not negative, a table reached through base plus the halfword at +4 provides an
 * 8-byte entry with the callee and an extra adjustment. The callee's r4 is the base plus that
 * adjustment, and r31 survives the call at sp+16 of a 32-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002B9C88(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check is true, the routine returns at once with no frame
        // built.
        if (RuntimeDispatcher.CheckEntry(0x002B9C88, ctx, ram)) return;

        // [002B9C88] addiu
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // [002B9C8C] daddu
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // [002B9C90] sd
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // [002B9C94] lh
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        // [002B9C98] bltz
        bool blt0 = ctx->GetS64(6) < 0L;
        // [002B9CA0] lw
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        // Indexed case: r3 = index*8 + table, and the ldl at r3-1 and the ldr at r3-8 fetch the
        // preceding 8 bytes. Index 2 with table 0x400 gives r3 = 0x410 and the bytes 0x408..0x40F.
        // The uint constants wrap to -1 and -8, and the bytes pass through sp+0 so their halves
        // can be read.
        if (!blt0)
        {
            // [002B9C9C] lh
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            // [002B9CA8] sll
            ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 3));
            // [002B9CAC] addu
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            // [002B9CB0] lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // [002B9CB4] addu
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // [002B9CB8] ldl
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            // [002B9CBC] ldr
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // [002B9CC4] sdl
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            // [002B9CC8] sdr
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // [002B9CCC] lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            // [002B9CA4] lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        }
        // [002B9CD4] bltz
        bool blt1 = ctx->GetS64(6) < 0L;
        // [002B9CD8] lh
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        // r6 is unchanged, so this matches the first branch. The entry halfword is added to the
        // record adjustment already in r4.
        if (!blt1)
        {
            // [002B9CDC] lh
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            // [002B9CE4] addu
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // [002B9CE0] move
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // [002B9CE8] jalr
        uint funcAddr = ctx->GetU32(3);
        // This return address lies past the delay-slot addu, which sets r4 before the call.
        ctx->SetU64(31, 2858224uL);
        // [002B9CEC] addu
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
        // [002B9CF4] ld
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // [002B9CF8] addiu
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // [002B9CFC] jr
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
