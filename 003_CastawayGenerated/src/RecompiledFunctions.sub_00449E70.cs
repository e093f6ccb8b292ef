/*
 * Reads a 32-byte header and the data after it from the source pointer passed in register 5, and
 * passes that data in runs to sub_00463750 together with destination pointers obtained from an
 * object. It builds a 208-byte stack frame, saves the callee-saved registers, copies the header to
 * the bottom of the frame, and rewrites a packed size word at offset 16 of the structure passed in
 * register 4. It takes the object pointer stored at offset 20 of that structure. When that pointer
 * is zero, it gets one through a table call on a global object and stores it there. The object's
 * table entries supply a destination pointer and the strides for the row runs, an optional
 * trailing run and a closing call, before the saved registers are restored and control returns
 * through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register conventions follow the code: register 29 is the stack pointer, register 31 the
        /// return address, register 0 reads as zero (adding it is a plain move), registers 4 to 7
        /// carry call arguments and register 2 carries a call's result.
        /// </summary>
        public static unsafe void sub_00449E70(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry address, the body is skipped
            // entirely.
            if (RuntimeDispatcher.CheckEntry(0x00449E70u, ctx, ram)) return;
    // Opens a 208-byte frame; the same amount is added back just before returning.
    ctx->SetS32(29, ctx->GetS32(29) + -208);
    ctx->SetS32(3, 64);
    // Saves the 128-bit callee-saved registers 16 to 23 and 30 in the upper part of the frame,
    // with register 31 at sp+48, so the body can use them freely.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(23));
    ctx->SetS32(2, 32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(30));
    ctx->SetS32(6, 1);
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 26U, (byte)ctx->GetU32(2));
    // Register 30 keeps the structure pointer (first argument) and register 23 the source pointer
    // (second argument) across every call below.
    ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18U, (ushort)ctx->GetU32(3));
    ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16U, (ushort)ctx->GetU32(3));
    ctx->SetS32(9, -1);
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 24U, (byte)ctx->GetU32(6));
    ctx->SetS32(8, 16711680);
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 27U, (byte)ctx->GetU32(0));
    // Register 8 becomes 0xFF0000 | 0xFFFF = 0x00FFFFFF, the mask for the low 24 bits of the size
    // word.
    ctx->SetU64(8, ctx->GetU64(8) | 65535UL);
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20U, (ushort)ctx->GetU32(0));
    // Register 10 is 0xFF000000, the mask that keeps only the top byte of the size word.
    ctx->SetS32(10, -16777216);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(16));
    ctx->SetS32(6, 5242880);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(17));
    // Register 6 ends as 5242880 + 18640 = 5261520, which is stored at sp+28 after the header
    // copy.
    ctx->SetS32(6, ctx->GetS32(6) + 18640);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(21));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(22));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28U, (uint)ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, (uint)ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, (uint)ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, (uint)ctx->GetU32(0));
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 25U, (byte)ctx->GetU32(0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22U, (ushort)ctx->GetU32(0));
    // Unaligned left/right doubleword pairs copy the 32 header bytes from the source into
    // sp+0..31, so the source needs no alignment; this copy replaces whatever was stored at those
    // offsets just before.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(23) + 7U);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(23) + 0U);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(23) + 15U);
    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(23) + 8U);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 23U);
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 16U);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(23) + 31U);
    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(23) + 24U);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0U);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15U);
    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8U);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23U);
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16U);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 31U);
    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 24U);
    ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18U));
    // Moves the source pointer past the header, so later runs start at the data.
    ctx->SetS32(23, ctx->GetS32(23) + 32);
    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16U));
    ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 26U));
    // Each multiply also fills LO and HI the way the emulated multiply instruction does: LO gets
    // the low 32 bits and HI the high 32 bits, both sign-extended, while the destination register
    // gets the low word.
    long LoHi = ((long)(int)ctx->GetS32(3)) * ((long)(int)ctx->GetS32(4));
    ctx->LO = (ulong)((int)(LoHi & 0xFFFFFFFF));
    ctx->HI = (ulong)((int)(LoHi >> 32));
    ctx->SetS32(3, (int)(LoHi & 0xFFFFFFFF));
    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20U));
    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 27U));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 16U));
    long Lo = ((long)(int)ctx->GetS32(2)) * ((long)(int)ctx->GetS32(4));
    ctx->LO = (ulong)((int)(Lo & 0xFFFFFFFF));
    ctx->HI = (ulong)((int)(Lo >> 32));
    ctx->SetS32(2, (int)(Lo & 0xFFFFFFFF));
    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20U));
    // Register 3 now holds sp+16 × sp+18 × sp+26 and register 2 holds sp+20 × sp+27, both read
    // from the header.
    long Lo2 = ((long)(int)ctx->GetS32(3)) * ((long)(int)ctx->GetS32(7));
    ctx->LO = (ulong)((int)(Lo2 & 0xFFFFFFFF));
    ctx->HI = (ulong)((int)(Lo2 >> 32));
    ctx->SetS32(3, (int)(Lo2 & 0xFFFFFFFF));
    // Keeps only the top byte of the word at offset 16 of the structure.
    ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(10));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28U, (uint)ctx->GetU32(6));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
    // Register 9 is -1, so this sets 1 when the total is non-negative; adding 7 only for negative
    // totals makes the following shift a signed divide by 8 that truncates toward zero (-9 gives
    // -2 >> 3 = -1).
    ctx->SetU64(9, ctx->GetS64(9) < ctx->GetS64(3) ? 1UL : 0UL);
    ctx->SetS32(2, ctx->GetS32(3) + 7);
    if (ctx->GetU64(9) != 0)
    {
ctx->SetU64(2, ctx->GetU64(3));
}
    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
    // Example: 64 × 64 × 32 + 0 = 131072 becomes 16384, masked to 24 bits and merged under the
    // kept top byte, then written back to offset 16.
    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(8));
    ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
    // Offset 20 of the structure holds the object pointer; the nonzero and zero cases each end
    // with register 6 holding that slot's value.
    bool cond1 = ctx->GetU64(11) != ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 16U, (uint)ctx->GetU32(5));
    if (cond1)
    {
// A table call: the object's word at offset 36 points to a table whose entry holds a signed 16-bit
// adjustment added to the object pointer (passed in register 4) followed by the target address;
// here the frame address is passed in register 5.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 36U));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120U)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124U));
        uint lcand = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 0x00449FA8);
        ctx->SetS32(4, ctx->GetS32(11) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(lcand, ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20U));
    }
    else
    {
    // With no object yet, the same kind of table call is made on the object read from the fixed
    // global at 4849664 + 1832, and its result is stored into offset 20.
    ctx->SetS32(2, 4849664);
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832U));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0U));
    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200U)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204U));
    uint lcand1 = (uint)ctx->GetU32(2);
    ctx->SetU64(31, 0x00449FD0);
    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(lcand1, ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 20U, (uint)ctx->GetU32(2));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20U));
    }
    // Register 5 = 2 is the argument to the first table call on the object; if offset 20 is still
    // zero everything up to the epilogue is skipped.
    bool cond3 = ctx->GetU64(6) != ctx->GetU64(0);
    ctx->SetS32(5, 2);
    if (cond3)
    {
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36U));
        // Register 22 is the loop index, starting at zero.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56U)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60U));
        uint lcand2 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 0x00449FF8);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(lcand2, ctx, ram);
        // Stores the addresses sp+32 and sp+36 at sp+40 and sp+44 so they can be passed as output
        // pointers to the table call in the loop.
        ctx->SetS32(2, (int)ctx->GetS32(29) + 32);
        ctx->SetS32(3, (int)ctx->GetS32(29) + 36);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40U, (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44U, (uint)ctx->GetU32(3));
        // Register 20 gets the header halfword at sp+16 and register 16 the one at sp+18.
        ctx->SetZ32(20, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18U));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20U));
        while (true)
        {
        // Calls entry 64/68 with the index, &sp+32 and &sp+36; the returned destination pointer
        // goes to register 18 and the value written to sp+32 becomes the destination stride in
        // register 19.
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 36U));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44U));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64U)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68U));
        uint lcand3 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 0x0044A038);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(lcand3, ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, -1);
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 26U));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));
        // Source stride = ceil(sp+16 × sp+26 / 8) for non-negative products: 64 × 32 = 2048 gives
        // (2048 + 7) >> 3 = 256, and 12 gives 19 >> 3 = 2.
        long Lo3 = ((long)(int)ctx->GetS32(20)) * ((long)(int)ctx->GetS32(2));
        ctx->LO = (ulong)((int)(Lo3 & 0xFFFFFFFF));
        ctx->HI = (ulong)((int)(Lo3 >> 32));
        ctx->SetS32(2, (int)(Lo3 & 0xFFFFFFFF));
        ctx->SetS32(4, ctx->GetS32(2) + 7);
        ctx->SetS32(2, ctx->GetS32(2) + 14);
        ctx->SetU64(3, ctx->GetS64(5) < ctx->GetS64(4) ? 1UL : 0UL);
        if (ctx->GetU64(3) != 0)
        {
ctx->SetU64(2, ctx->GetU64(4));
}
        ctx->SetS32(17, (int)(ctx->GetS32(2) >> 3));
        // Equal strides mean the rows are contiguous on both sides and one run covers them all.
        bool cond4 = ctx->GetU64(17) != ctx->GetU64(19);
        // Halves the width for a later pass; register 21 likewise takes half the row count.
        ctx->SetS32(20, (int)(ctx->GetS32(20) >> 1));
        if (!cond4)
        {
        // Single run of destination stride × row count bytes (256 × 64 = 16384 in the example),
        // with destination, source and length in registers 4, 5 and 6; the source then advances by
        // that length.
        long Lo5 = ((long)(int)ctx->GetS32(19)) * ((long)(int)ctx->GetS32(16));
        ctx->LO = (ulong)((int)(Lo5 & 0xFFFFFFFF));
        ctx->HI = (ulong)((int)(Lo5 >> 32));
        ctx->SetS32(2, (int)(Lo5 & 0xFFFFFFFF));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(21, (int)(ctx->GetS32(16) >> 1));
        ctx->SetS32(22, ctx->GetS32(22) + 1);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0044A088);
        ctx->SetS32(23, ctx->GetS32(23) + ctx->GetS32(2));
        sub_00463750(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
        }
        else
        {
        ctx->SetS32(22, ctx->GetS32(22) + 1);
        // With a zero or negative row count no rows are passed.
        bool cond6 = ctx->GetS64(16) <= 0;
        ctx->SetS32(21, (int)(ctx->GetS32(16) >> 1));
        if (!cond6)
        {
bool cond7;
// One run per row: the source advances by the source stride and the destination by the destination
// stride, and register 16 counts down to zero.
do
{
ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0044A0B4);
            ctx->SetS32(23, ctx->GetS32(23) + ctx->GetS32(17));
            sub_00463750(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            cond7 = ctx->GetU64(16) != ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(19));
        } while (cond7);
        }
        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
        }
        // Register 22 starts at 0 and each pass adds 1, so this test ends the loop after its first
        // pass.
        if (ctx->GetS64(22) > 0) break;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20U));
        }
        // The header byte at sp+25 decides whether the trailing step runs.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 25U));
        bool cond8 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20U));
        if (cond8)
        {
// Table entry 72/76 returns a destination pointer; a zero result skips the trailing run.
ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36U));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72U)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76U));
            uint lcand4 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x0044A0EC);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(lcand4, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            bool cond9 = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20U));
            if (cond9)
            {
ctx->SetS32(2, -1);
                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 27U));
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                // Trailing run length is (sp+20 × sp+27 + 7) >> 3 for non-negative products, taken
                // from the current source position; this shift is logical rather than arithmetic.
                long Lo6 = ((long)(int)ctx->GetS32(6)) * ((long)(int)ctx->GetS32(7));
                ctx->LO = (ulong)((int)(Lo6 & 0xFFFFFFFF));
                ctx->HI = (ulong)((int)(Lo6 >> 32));
                ctx->SetS32(6, (int)(Lo6 & 0xFFFFFFFF));
                ctx->SetS32(3, ctx->GetS32(6) + 7);
                ctx->SetS32(6, ctx->GetS32(6) + 14);
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                if (ctx->GetU64(2) != 0)
                {
ctx->SetU64(6, ctx->GetU64(3));
}
                ctx->SetU64(31, 0x0044A120);
                ctx->SetS32(6, (int)(((uint)ctx->GetU32(6)) >> 3));
                sub_00463750(ctx, ram);
            }
            // Reloads the object pointer because register 5 was overwritten by the calls above.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20U));
        }
        // Closing table call, entry 112/116, on the object; here register 2 holds the table and
        // register 3 the target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36U));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112U)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116U));
        uint lcand5 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 0x0044A138);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(lcand5, ctx, ram);
    }
    // Restores the saved registers from the same offsets they were written to, in any of the paths
    // through the body.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
    ctx->SetS32(29, ctx->GetS32(29) + 208);
    // Leaves through the dispatcher with the restored return address rather than by a plain
    // return.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
