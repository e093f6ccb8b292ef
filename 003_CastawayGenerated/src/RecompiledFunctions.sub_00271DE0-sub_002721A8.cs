/*
 * Routines that act on a shared register file (ctx) and a flat memory buffer (ram), each passing
 * arguments and results through numbered registers rather than C# parameters. Register 29 serves
 * as the stack pointer and register 31 as the return address, and adding register 0 to a value is
 * how a register copy is written. Most routines save the registers they change in a stack frame,
 * call other routines directly or through addresses read from memory, restore the saved registers
 * and hand control back through RuntimeDispatcher.OnReturn. Several of them read, invoke and clear
 * the word slots at offsets 88 and 92 of the block at 5308416 + 19376 = 5327792.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_00271DE0 @ 0x00271DE0 - 0 :: Size 0xD8
    public static unsafe void sub_00271DE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine exits at once, before it reserves a frame or
        // touches any register or memory.
        if (RuntimeDispatcher.CheckEntry(0x00271DE0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        ctx->SetS32(2, 5963776);
        // Registers 16 to 18 are saved as full 128-bit values and the return address as 64 bits,
        // inside a 64-byte frame that the epilogue releases in the same layout.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 17 keeps the incoming object pointer (argument register 4) across every call
        // below.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The unsigned add wraps, so the address is 5963776 - 31116 = 5932660, where a pointer to
        // a pointer is loaded.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        // A signed 16-bit adjustment at offset 192 and a code address at offset 196 are read from
        // the record that register 3 points to.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
        {
            uint _target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00271E14u);
            // The adjustment is added to the pointer held in register 5 to form the first
            // argument, after the target has already been captured in _target.
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        }
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20820u));
        {
            // The condition must be taken before the next line overwrites register 2 with the
            // field address object + 36.
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetS32(17) + 36));
            if (!_cond)
            {
                // The nonzero case passes 4980736 - 5512 = 4975224 in register 6. Both branches
                // otherwise pass the same arguments to sub_003D6A70 (object + 36 and 64).
                ctx->SetS32(6, 4980736);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + -5512));
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 64);
                ctx->SetU64(31, 0x00271E3Cu);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003D6A70(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            }
            else
            {
                // The zero case passes 4980736 - 5496 = 4975240 in register 6, 16 bytes past the
                // other branch's value.
                ctx->SetS32(16, (int)(ctx->GetS32(17) + 36));
                ctx->SetS32(6, 4980736);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + -5496));
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00271E5Cu);
                ctx->SetS32(5, 64);
                sub_003D6A70(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            }
        }
        ctx->SetU64(31, 0x00271E68u);
        // Register 4 still holds object + 36 here, restored from register 16 after the call in
        // either branch.
        ctx->SetS32(5, 1);
        sub_00412B08(ctx, ram);
        ctx->SetS32(3, 5832704);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // Register 18 gets 5832704 - 30144 = 5802560, the first argument for both sub_00412A50 and
        // sub_00411458.
        ctx->SetS32(18, (int)(ctx->GetS32(3) + -30144));
        // The result of sub_00412B08 is stored at object + 32 before sub_00412A50 runs, and it is
        // also passed to that call in register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 0x00271E80u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00412A50(ctx, ram);
        {
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 is set before the branch, so both paths see 5802560 in it.
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            if (!_cond)
            {
                // On a nonzero result, sub_00411458 is called with 5802560 and object + 36.
                ctx->SetU64(31, 0x00271E90u);
                ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00411458(ctx, ram);
            }
            else
            {
                // On a zero result, the word stored at object + 32 above is cleared again.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        // Control returns to the address that was saved on entry and reloaded into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00271EB8 @ 0x00271EB8 - 0 :: Size 0x8
    public static unsafe void sub_00271EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00271EB8u, ctx, ram)) return;
        // Apart from the entry check, the body only returns to the caller through register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00271EC0 @ 0x00271EC0 - 0 :: Size 0x8
    public static unsafe void sub_00271EC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00271EC0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00271EC8 @ 0x00271EC8 - 0 :: Size 0x28
    public static unsafe void sub_00271EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00271EC8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetS32(4, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00271EDCu);
        // Register 4 becomes 5963776 - 31936 = 5931840, the only argument to sub_00456440.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -31936));
        sub_00456440(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // After the call, the word at 5308416 + 20100 = 5328516 is cleared. This store does not
        // depend on the return address already reloaded into register 31.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20100u, ctx->GetU32(0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00271EF0 @ 0x00271EF0 - 0 :: Size 0x48
    public static unsafe void sub_00271EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00271EF0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 holds 5327792 so that it keeps the slot base across the callback.
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 19376));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
        {
            // A zero word at offset 92 skips the callback, but the slot is still cleared
            // afterward.
            bool _cond = ctx->GetU64(6) == ctx->GetU64(0);
            // Register 5 gets 3 as the second callback argument. It is set on both paths but is
            // read only when the slot is nonzero.
            ctx->SetS32(5, 3);
            if (!_cond)
            {
                // The word at offset 132 of the stored pointer is itself a pointer to a record.
                // That record holds a signed 16-bit adjustment at offset 8 and a code address at
                // offset 12.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                {
                    uint _target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00271F24u);
                    // The first argument is the stored pointer plus that adjustment.
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                }
            }
        }
        // The slot is cleared only after the callback returns, so the callback still sees the
        // pointer in place.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00271F38 @ 0x00271F38 - 0 :: Size 0x70
    public static unsafe void sub_00271F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00271F38u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 19376));
        // Slot 92 is handled first in the same way as in sub_00271EF0, and then slot 88 is
        // handled.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
        {
            bool _cond = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!_cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                {
                    uint _target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00271F6Cu);
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                }
            }
        }
        // The word at offset 88 is loaded before slot 92 is cleared. Register 16 still holds
        // 5327792 because it is saved across the first callback.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
        {
            bool _cond = ctx->GetU64(6) == ctx->GetU64(0);
            // Slot 92 is cleared before the second callback runs, so that callback sees it as
            // zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(0));
            if (!_cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                // Register 5 must be set to 3 again here, because the first callback may have
                // changed it.
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                {
                    uint _target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00271F90u);
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                }
            }
        }
        // Slot 88 is cleared whether or not its callback ran.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00271FA8 @ 0x00271FA8 - 0 :: Size 0x8
    public static unsafe void sub_00271FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00271FA8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00271FB0 @ 0x00271FB0 - 0 :: Size 0x50
    public static unsafe void sub_00271FB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00271FB0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00271FC4u);
        // sub_0026F148 receives the incoming object pointer plus 60.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 60));
        sub_0026F148(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 19376));
        // Once that call returns, slot 92 of the block at 5327792 is invoked with argument 3 and
        // cleared, as in sub_00271EF0.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
        {
            bool _cond = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!_cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                {
                    uint _target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00271FECu);
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                }
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00272000 @ 0x00272000 - 0 :: Size 0x48
    public static unsafe void sub_00272000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272000u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // The object pointer is kept in register 16 and the float argument in register 12 is
        // copied to float register 20. Both are saved registers, so the values outlive the call to
        // sub_00327FF8.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // The caller's float register 20 is saved in the frame at offset 32 and reloaded before
        // returning.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetU64(31, 0x00272024u);
        // sub_00327FF8 receives the block address 5327792, and its result in register 2 decides
        // whether sub_00264268 runs.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 19376));
        sub_00327FF8(ctx, ram);
        {
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!_cond)
            {
                ctx->SetU64(31, 0x00272034u);
                // sub_00264268 gets the original object pointer and float argument back in
                // registers 4 and 12.
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_00264268(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00272048 @ 0x00272048 - 0 :: Size 0x88
    public static unsafe void sub_00272048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272048u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // The second argument (register 5) is kept in register 16 and the first (register 4) in
        // register 18.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(17, (int)(ctx->GetS32(2) + 19376));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 2 still holds 5308416 from the start, so register 19 keeps that base through
        // the calls that overwrite register 2.
        ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0027207Cu);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // sub_00328510 receives the block address 5327792, and its zero or nonzero result chooses
        // whether 1 or 0 is stored at offset 120 of the block.
        sub_00328510(ctx, ram);
        {
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is set to 1 before the branch, and the nonzero path stores that 1.
            ctx->SetS32(2, 1);
            if (!_cond)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120u, ctx->GetU32(2));
                // When the word at offset 116 of the first argument is nonzero, sub_0026F1C8 is
                // called with that argument plus 60 and the kept second argument.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
                {
                    bool _innerCond = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + 60));
                    if (!_innerCond)
                    {
                        ctx->SetU64(31, 0x0027209Cu);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0026F1C8(ctx, ram);
                    }
                }
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120u, ctx->GetU32(0));
            }
        }
        // Both paths end by passing 5308416 + 19376 = 5327792 and the kept second argument to
        // sub_003287B8.
        ctx->SetS32(4, (int)(ctx->GetS32(19) + 19376));
        ctx->SetU64(31, 0x002720B4u);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003287B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002720D0 @ 0x002720D0 - 0 :: Size 0x30
    public static unsafe void sub_002720D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002720D0u, ctx, ram)) return;
        ctx->SetS32(2, 4980736);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // The object at register 4 gets 2 at offset 0 and 4980736 - 3352 = 4977384 at offset 8.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -3352));
        ctx->SetS32(3, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
        // The object pointer itself is returned in register 2.
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00272100 @ 0x00272100 - 0 :: Size 0x48
    public static unsafe void sub_00272100(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272100u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // The constant 4980736 - 2496 = 4978240 is written to offset 8 of the object on both
        // paths, before the bit test.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -2496));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // Only bit 0 of the second argument is tested. For example, 2 skips the calls and 3 takes
        // them.
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) & 1ul));
        {
            bool _cond = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            if (!_cond)
            {
                ctx->SetU64(31, 0x0027212Cu);
                // sub_003BD250 is entered with the object still in register 4 and 1 in register 5.
                // Its result becomes the first argument to sub_003BFF60, with the object as the
                // second.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00272138u);
                ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00272148 @ 0x00272148 - 0 :: Size 0x8
    public static unsafe void sub_00272148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272148u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00272150 @ 0x00272150 - 0 :: Size 0x8
    public static unsafe void sub_00272150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272150u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00272158 @ 0x00272158 - 0 :: Size 0x8
    public static unsafe void sub_00272158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272158u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00272160 @ 0x00272160 - 0 :: Size 0x8
    public static unsafe void sub_00272160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272160u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00272168 @ 0x00272168 - 0 :: Size 0x38
    public static unsafe void sub_00272168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272168u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, 5308416);
        // Register 16 holds 5308416 + 19760 = 5328176 so that the block stays addressable after
        // the call.
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 19760));
        // The word at offset 12 of the argument object is cleared before anything else.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(0));
        ctx->SetU64(31, 0x00272188u);
        // sub_0034D840 receives the word stored at offset 504 of the block.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 504u));
        sub_0034D840(ctx, ram);
        ctx->SetS32(2, 5);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // The block's word at offset 512 is set to 5, and register 2 is left holding 5 when the
        // routine returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002721A0 @ 0x002721A0 - 0 :: Size 0x8
    public static unsafe void sub_002721A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002721A0u, ctx, ram)) return;
        // The stack pointer is raised by 16 and control passes straight into sub_002721A8, which
        // lowers it by 16 again. sub_002721A8 performs the return, so this entry has no epilogue
        // of its own.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        sub_002721A8(ctx, ram);
    }

    // sub_002721A8 @ 0x002721A8 - 0 :: Size 0x30
    public static unsafe void sub_002721A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002721A8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The value 4980736 - 2192 = 4978544 is stored at offset 132 of the object whatever the
        // flag is.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -2192));
        // Only bit 0 of register 5 matters here. When it is set, sub_003C0480 runs with the object
        // still in register 4 and 1 in register 5.
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) & 1ul));
        {
            bool _cond = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132u, ctx->GetU32(2));
            if (!_cond)
            {
                ctx->SetU64(31, 0x002721CCu);
                sub_003C0480(ctx, ram);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
