/*
 * Runs one PS2 routine against a shared CpuContext register file and guest RAM. It gets a value
 * from sub_00159B48 and, if that value is non-zero, uses it as a base address: it makes six
 * constant-argument calls on it, builds a 60-byte record on the stack and appends that record to a
 * list whose header sits at base + 108. Registers 29 and 31 act as stack pointer and return
 * target, and registers 16 and 17 are restored before the routine returns. Register 2 returns 0
 * when the first call yields zero and 1 otherwise.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function: 0x001559B0
    /// </summary>
    public static unsafe void sub_001559B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this address, the whole body is skipped before any
        // frame is reserved.
        if (RuntimeDispatcher.CheckEntry(0x001559B0u, ctx, ram)) return;
        // Reserves a 112-byte frame. Offsets 0 to 59 hold the record, 64 holds register 31, and 80
        // and 96 hold the 128-bit registers 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU64(31));
        // Register 31 is overwritten before each call with the value the callee hands to OnReturn,
        // so the incoming value is saved first.
        ctx->SetU64(31, 1399240UL);
        // Keeps the second argument in register 17 because register 5 is reused for arguments.
        // Adding register 0, read as zero, is how plain copies are written.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00159B48(ctx, ram);
        // The call's result in register 2 becomes the base in register 16 and the first argument
        // in register 4.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 4 is reset to the base before each call because the callee may change it.
            // Register 5 is built in two steps: the SetS32 constant carries the high 16 bits (its
            // low half is zero), and the OR adds the low 16 bits.
            ctx->SetS32(5, -707723264);
            ctx->SetU64(31, 1399272UL);
            ctx->SetU64(5, ctx->GetU64(5) | 32328UL);
            sub_001510C8(ctx, ram);
            ctx->SetS32(5, -1050214400);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1399288UL);
            ctx->SetU64(5, ctx->GetU64(5) | 50249UL);
            sub_001510C8(ctx, ram);
            ctx->SetS32(5, 1704001536);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1399304UL);
            ctx->SetU64(5, ctx->GetU64(5) | 43216UL);
            sub_001510C8(ctx, ram);
            ctx->SetS32(5, -2071658496);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1399320UL);
            ctx->SetU64(5, ctx->GetU64(5) | 13842UL);
            sub_00151660(ctx, ram);
            ctx->SetS32(5, 994639872);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1399336UL);
            ctx->SetU64(5, ctx->GetU64(5) | 19820UL);
            sub_00151660(ctx, ram);
            ctx->SetS32(5, -367460352);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1399352UL);
            ctx->SetU64(5, ctx->GetU64(5) | 1515UL);
            sub_00151660(ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, 1441792);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Register 2 ends as 1441792 - 27632 = 1414160, which is stored at record offset 40.
            ctx->SetS32(2, ctx->GetS32(2) + -27632);
            ctx->SetS32(6, ctx->GetS32(17) + 8);
            ctx->SetS32(5, 1);
            ctx->SetS32(3, 8192);
            // Fills the record word by word. Offset 4 gets 8192, 20 gets the second argument plus
            // 8, 36 gets the FPU bits, 44 gets the word read above and 48 gets 1. Every other word
            // is zeroed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(16) + 108);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40U, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44U, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52U, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56U, ctx->GetU32(0));
            // The header word at +4 is treated as the end pointer and the word at +8 as the limit.
            // The unsigned compare chooses the in-place append while end is below limit.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Base + 112 is header + 4. The old end goes to register 3 as the destination, and
                // the stored end advances by 60 bytes, one record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112U));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 60);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112U, ctx->GetU32(2));
                // Copies record bytes 0 to 31 as four 8-byte left/right pairs, which work at any
                // alignment.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8U);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16U);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 31U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 24U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 15U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 8U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 23U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 16U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 31U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 24U);
                // Copies bytes 32 to 55 as three more pairs and bytes 56 to 59 as one word, 60
                // bytes in all.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32U);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 47U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 40U);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48U);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56U));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 39U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 32U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 47U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 40U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 55U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 48U);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56U, ctx->GetU32(6));
            }
            else
            {
                // When there is no room, passes the header in register 4 and the record address in
                // register 6 to sub_00172DC8.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1399620UL);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00172DC8(ctx, ram);
            }
            // Adding 4294967236 wraps in 32 bits to subtracting 60. This zeroes the first word of
            // the 60-byte slot just below the new end, and register 2 returns 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294967236U, ctx->GetU32(0));
        }
        // Restores registers 16, 17 and 31 and releases the 112-byte frame before returning
        // through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
