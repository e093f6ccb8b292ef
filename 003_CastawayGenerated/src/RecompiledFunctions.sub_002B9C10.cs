/*
 * Makes one indirect call described by a 12-byte record at r4, copied to r6. The signed halfword
 * index at +2 is in r7, and the base word at +8 is in r8. A negative index means the word at +4 is
 * the callee's address and the halfword at +0 is the adjustment. Otherwise the halfword at +4
 * offsets the base to reach a table pointer, and the indexed 8-byte entry supplies a second
 * adjustment and the callee. r4 is set to base plus the summed adjustment for the call, and r31 is
 * kept at sp+16 in the 32-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002B9C10(CpuContext* ctx, byte* ram)
    {
        // A true result from the entry check skips the routine entirely.
        if (RuntimeDispatcher.CheckEntry(0x002B9C10, ctx, ram)) return;

        // [002B9C10] addiu
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // [002B9C14] daddu
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // [002B9C18] sd
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // [002B9C1C] lh
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        // [002B9C20] bltz
        bool blt0 = ctx->GetS64(7) < 0L;
        // [002B9C28] lw
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        // The table entry is located at table + index*8 - 8, so index 1 with table 0x2000 gives r3
        // = 0x2008 and reads bytes 0x2000..0x2007. An index of 0 would read the 8 bytes just
        // before the table. The ldl/ldr pair tolerates misalignment, and the stack copy lets the
        // word at entry+4 and the halfword at entry+0 be read separately.
        if (!blt0)
        {
            // [002B9C24] lh
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // [002B9C30] sll
            ctx->SetS32(3, (int)((uint)ctx->GetU32(7) << 3));
            // [002B9C34] addu
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            // [002B9C38] lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // [002B9C3C] addu
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // [002B9C40] ldl
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            // [002B9C44] ldr
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // [002B9C4C] sdl
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            // [002B9C50] sdr
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // [002B9C54] lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            // [002B9C2C] lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        // [002B9C5C] bltz
        bool blt1 = ctx->GetS64(7) < 0L;
        // [002B9C60] lh
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        // This tests the same unchanged r7, so both branches agree. The delay-slot lh has already
        // put the record's adjustment in r4.
        if (!blt1)
        {
            // [002B9C64] lh
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            // [002B9C6C] addu
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // [002B9C68] move
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // [002B9C70] jalr
        uint funcAddr = ctx->GetU32(3);
        // The return address skips the delay slot, and r4 is finalised there before CallIndirect
        // transfers control.
        ctx->SetU64(31, 2858104uL);
        // [002B9C74] addu
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
        // [002B9C7C] ld
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // [002B9C80] addiu
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // [002B9C84] jr
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
