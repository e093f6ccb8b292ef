/*
 * Configures an object, passed in register 5 and kept in 16, through five table-dispatched calls,
 * then makes one more table call for each 32-byte record of a second object, passed in register 4
 * and kept in 21. The record count is the word at offset 964 of the second object. If that word is
 * zero on entry, no calls are made and the saved registers are simply restored. The loop keeps its
 * counter and its record cursors in callee-saved registers, so they survive each call.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // PS2 0x0041CF00
    public static unsafe void sub_0041CF00(CpuContext* ctx, byte* ram)
    {
        // dispatch guard for function entry
        if (RuntimeDispatcher.CheckEntry(4312832u, ctx, ram)) return;
        // Reserves 192 bytes and saves registers 16–21 as 128-bit values, register 31 at sp+64,
        // and f20 at sp+176, because f20 holds a constant across the loop's calls.
        ctx->SetS32(29, (ctx->GetS32(29) + -192));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)160u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)80u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)144u), ctx->GetVec(17));
        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)128u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)112u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)96u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)64u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + (uint)176u), ctx->GetFpuBits(20));
        // Reads the record count. The test on register 2 happens after register 16 is copied from
        // register 5, so register 16 is set on either path.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)964u)));
        var v0_4 = ctx->GetU64(2) == (ulong)(0);
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!v0_4)
        {
            // Dispatch reads a signed 16-bit adjustment and a target from the table at offset 96
            // of the object in 16. Entry 296/300 is called with registers 5 and 6 zero. Register
            // 20 is zeroed here as the loop counter.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)96u)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)296)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)300u)));
            var t0_r_3 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)4312916u);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0_r_3, ctx, ram);
            // Entry 472/476 is called with registers 5–8 set to 1, 3, 1, 0.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)96u)));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 3);
            ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)472)))));
            ctx->SetS32(7, 1);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)476u)));
            var t0_r_4 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)4312952u);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0_r_4, ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)96u)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // f12 holds the bits of 0.5 for entry 480/484, with registers 5–7 set to 0, 5, 0.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(6, 5);
            ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)480)))));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)484u)));
            var t0_r_5 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)4312992u);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0_r_5, ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)96u)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // With f12 reset to 0.0, entry 552/556 is called with registers 5–9 set to 0, 1, 0, 1,
            // 0. Its target is read into register 10.
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)552)))));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)556u)));
            ctx->SetS32(8, 1);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            var t0_r_6 = ctx->GetU32(10);
            ctx->SetU64(31, (ulong)4313036u);
            ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(t0_r_6, ctx, ram);
            // Entry 328/332 is called with 64 and 0; here the table pointer is in register 2 and
            // the target in register 3.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)96u)));
            ctx->SetS32(5, 64);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + (uint)328)))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)332u)));
            var t0_r_7 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)4313064u);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0_r_7, ctx, ram);
            // The count is read again after the setup calls. The comparison is signed, so a zero
            // or negative count skips the loop.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)964u)));
            var v0_0_11 = (ctx->GetS64(2) <= 0L);
            ctx->SetS32(19, ctx->GetS32(29) + (int)(16));
            if (!v0_0_11)
            {
                // f20 gets the bits of 1.0. Register 18 points at offset 992 and register 17 at
                // offset 976 of the second object; both advance 32 bytes per record.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(18, ctx->GetS32(21) + (int)(992));
                ctx->SetS32(17, ctx->GetS32(21) + (int)(976));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)96u)));
                do
                {
                    // For each record, register 9 is the 976-based cursor and f12 is the float at
                    // the 992-based cursor. Registers 5–8 point at sp, sp+16, sp+32 and sp+48.
                    // Each pass rewrites those blocks with 0,0 / 1.0,1.0 / 0,0 / 0,0 before
                    // calling entry 408/412.
                    ctx->SetU64(9, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)0u));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + (uint)408)))));
                    ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0u, ctx->GetU32(0));
                    ctx->SetS32(7, ctx->GetS32(29) + (int)(32));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4u, ctx->GetU32(0));
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16u, ctx->GetFpuBits(20));
                    ctx->SetS32(8, ctx->GetS32(29) + (int)(48));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)4u, ctx->GetFpuBits(20));
                    // The counter and both cursors advance before the call. This pass's inputs are
                    // already in registers 9 and f12, so record i uses offsets 976+32i and
                    // 992+32i.
                    ctx->SetS32(20, (ctx->GetS32(20) + (int)(1)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)32u, ctx->GetU32(0));
                    ctx->SetS32(18, ctx->GetS32(18) + (int)(32));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)36u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)52u, ctx->GetU32(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)412u)));
                    var t0_r_9 = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)4313180u);
                    ctx->SetS32(17, ctx->GetS32(17) + (int)(32));
                    RuntimeDispatcher.CallIndirect(t0_r_9, ctx, ram);
                    // The count is reread after every call, and the loop continues while counter <
                    // count. Example: a count of 3 runs three passes, over records at offsets 976,
                    // 1008 and 1040.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)964u)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == (ulong)(0)) break;
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)96u)));
                }
                while (true);
            }
        }
        // Restores registers 16–21, register 31 and f20 from their slots, then releases the 192
        // bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)64u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)176u));
        ctx->SetS32(29, (ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
