/*
 * Runs one PS2 routine against the shared CPU register context and emulated RAM, using register 29
 * as the stack pointer and register 31 as the return address. It keeps its argument object in
 * register 17 and finds a 32-byte entry in a table indexed by the object's first word. That
 * entry's word at offset 20 is released through two calls and reset to -1, and its word at offset
 * 4 is set back to the word at offset 0. The routine then calls further routines depending on the
 * object's word at offset 544 and on global words, and finally returns through the dispatcher.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001659C8(CpuContext* ctx, byte* ram)
    {
        // 1464776 is the routine's own address, 0x1659C8, in decimal; when the check returns true,
        // nothing below runs and no register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(1464776u, ctx, ram)) return;
        // Opens a 64-byte frame: registers 16, 17 and 18 go to offsets 48, 32 and 16 as 128-bit
        // values and register 31 to offset 0, and all four are reloaded from there at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8332u));
        // Register 0 reads as zero, so this copies the argument from register 4 into register 17,
        // which the calls below leave for this routine's use.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // The test is captured before the store on the next line, which runs whether or not the
        // call is made.
        var branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branchTaken)
        {
            // Register 31 is loaded with the address the call returns to, here the entry plus 44.
            ctx->SetU64(31, 1464820ul);
            sub_0017B868(ctx, ram);
        }
        ctx->SetS32(3, 4784128);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8160u));
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        var branchTaken1 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 2 is zeroed first, so it stays zero when the table pointer in register 3 is
        // zero.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchTaken1)
        {
            // Entries are 32 bytes apart: an index of 3 gives offset 96 from the table start.
            ctx->SetS32(2, (int)ctx->GetU32(4) << 5);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        }
        var branchTaken2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8160u));
        if (!branchTaken2)
        {
            ctx->SetU64(31, 1464872ul);
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 1464880ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00346758(ctx, ram);
            var branchTaken3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8160u));
            if (!branchTaken3)
            {
                ctx->SetU64(31, 1464896ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003460E0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8160u));
            }
        }
        // Register 18 holds -1, the value compared against offset 20 and written back there after
        // the two calls.
        ctx->SetS32(18, -1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 5);
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        var branchTaken4 = ctx->GetU64(3) == ctx->GetU64(18);
        ctx->SetS32(2, 4849664);
        if (!branchTaken4)
        {
            ctx->SetU64(31, 1464940ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1664u));
            sub_004111C0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetU64(31, 1464952ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00462E08(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(18));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(3) ? 1ul : 0ul);
        ctx->SetS32(5, ctx->GetS32(3) - ctx->GetS32(4));
        var branchTaken5 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 now holds the argument plus 100, which becomes the second argument of
        // sub_00280418.
        ctx->SetS32(18, ctx->GetS32(17) + 100);
        if (!branchTaken5)
        {
            ctx->SetS32(4, ctx->GetS32(4) + 12);
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(3) ? 1ul : 0ul);
                var branchTaken6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 12);
                if (branchTaken6)
                    break;
            }
        }
        // Register 5 held end minus start, so this gives the start again: with start 1000 and end
        // 1036, 1036 - 36 = 1000.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 544u));
        var branchTaken7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);
        if (!branchTaken7)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1465044ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8164u));
            sub_0015A078(ctx, ram);
            var branchTaken8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_00151968 runs only when sub_0015A078 returned non-zero, and it receives that
            // result as its first argument.
            if (!branchTaken8)
            {
                ctx->SetS32(5, -1693712384);
                ctx->SetU64(31, 1465064ul);
                ctx->SetU64(5, ctx->GetU64(5) | 25741ul);
                sub_00151968(ctx, ram);
            }
        }
        ctx->SetU64(31, 1465072ul);
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 4915200);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1465092ul);
        // The third argument is 4915200 + 1936 = 4917136.
        ctx->SetS32(6, ctx->GetS32(6) + 1936);
        sub_00280418(ctx, ram);
        ctx->SetS32(2, 5308416);
        // The offset wraps as a 32-bit unsigned add: 5308416 + 4294944416 gives 5308416 - 22880 =
        // 5285536.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        var branchTaken9 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 is reloaded here and again after sub_001E4948, so it holds the saved value
        // on either path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (!branchTaken9)
        {
            ctx->SetU64(31, 1465116ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E4948(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control leaves through the dispatcher with the reloaded return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
