/*
 * Implements eight routines over a MIPS-style register file in ctx and guest memory in ram. They
 * use register 29 as the stack pointer, 31 as the return address, 4 and 5 as the first two
 * arguments and 2 as the result. Each routine first asks RuntimeDispatcher.CheckEntry whether to
 * run, then builds a frame and saves what it clobbers. It ends by freeing the frame and handing
 * the saved return address to RuntimeDispatcher.OnReturn. Before every call, register 31 is loaded
 * with the address after the call site, so it must be reloaded from the stack afterwards. Five
 * routines resolve a call target and first argument from a record at arg0 and go through
 * CallIndirect; the rest guard calls or pass a pointer returned by sub_00344028 through a chain of
 * calls.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_0027A1D0 only when the words at arg0+0 and arg0+0x1c are both nonzero, with r4 =
    /// word at +0x1c, r5 = 0x004CDE28, r7 = word at +0x7c and r8 = 0. The r6 value depends on the
    /// second argument: nonzero selects low word 0x7FC7440D and zero selects 0xD69F7A5C. If either
    /// guard fails, nothing is called and control goes straight to the epilogue.
    /// </summary>
    public static unsafe void sub_002C0BB0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so no
        // stack or register changes are made here.
        if (RuntimeDispatcher.CheckEntry(0x002C0BB0, ctx, ram))
            return;

        // Reserves 16 bytes and saves the return address at sp+0, because the call below
        // overwrites register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        // The second argument is tested here, before register 5 is reused for 0x004D0000 - 0x21d8
        // = 0x004CDE28.
        bool bc = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (bc) goto addr_2c0c34_tramp_6;
        ctx->SetS32(2, 0x004D0000);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00u));
        bool beq37 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -0x21d8);
        if (beq37)
            goto addr_2c0c84;
        
        // A zero word at arg0+0x1c also skips the call; otherwise that word becomes the callee's
        // first argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1cu));
        bool beq46 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, 0x7FC70000);
        if (beq46)
            goto addr_2c0c84;
        
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x7cu));
        // Register 4 is replaced only after the +0x7c load, since that load still addresses
        // through the original arg0.
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 0x440dul);
        // The callee receives the address after this call site in register 31 and hands it back
        // through OnReturn.
        ctx->SetU64(31, 0x002c0bec);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        // return_addr is always 1, so after this call register 31 is restored and control jumps to
        // the epilogue, never entering the zero-argument path.
        int return_addr = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (return_addr != 0)
            goto addr_2c0c84_tramp_10;
        
        // Reached only when the second argument was zero; it repeats both null checks but selects
        // a different register 6 value.
        addr_2c0c34_tramp_6:
        ctx->SetS32(2, 0x004D0000);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00u));
        bool bne75 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -0x21d8);
        if (bne75)
            goto addr_2c0c34_tramp_7;
        
        goto addr_2c0c84;
        addr_2c0c34_tramp_7:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1cu));
        bool beq84 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 31 is restored ahead of the branch, so the early exit can jump past the common
        // restore at addr_2c0c84.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (beq84)
            goto addr_2c0c84_tramp_10;
        
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x7cu));
        // As an int this gives low word 0xD69F0000; OR with 0x7a5c then makes 0xD69F7A5C.
        ctx->SetS32(6, -0x29610000);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 0x7a5cul);
        ctx->SetU64(31, 0x002c0c28);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        // Each path restores register 31 once, either here or just before jumping to
        // addr_2c0c84_tramp_10.
        addr_2c0c84:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        addr_2c0c84_tramp_10:
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a record at arg0: signed halfword offset at +0, signed halfword index at +2, halfword
    /// at +4 and base word at +8. A negative index calls the word at arg0+4 with r4 = base +
    /// offset. Otherwise, the word at base + (signed halfword at +4) is a table of 8-byte entries.
    /// The entry ending at table + index*8 supplies the target from its second word and an extra
    /// signed halfword added to the offset.
    /// </summary>
    public static unsafe void sub_002C0C38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C0C38, ctx, ram))
            return;

        // In the 32-byte frame the return address sits at sp+0x10, and sp+0..sp+7 holds the copied
        // table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        // The (short) cast sign-extends, so a stored 0xFFFF reads as -1 and takes the negative
        // path.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2u));
        // bgez is true for a negative index, which selects the direct path at addr_2c0c68.
        bool bgez = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8u));
        if (bgez)
            goto addr_2c0c68;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4u));
        // Entries are 8 bytes, so r3 becomes index*8 + table once the table word is loaded.
        ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        // The unaligned left/right pair loads the 8 bytes from r3-8 to r3-1. For example, index 2
        // with table T copies T+8..T+15, and index 1 reads the first entry.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
        // The entry is copied to sp+0..sp+7 so its halves can be read separately: the word at sp+4
        // and the signed halfword at sp+0.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0u);
        // return_addr is always 1, so the table path never loads the target from arg0+4.
        int return_addr = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        if (return_addr != 0)
            goto addr_2c0c68_tramp_7;
        
        addr_2c0c68:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));
        addr_2c0c68_tramp_7:
        bool bgez90 = ctx->GetS64(7) < 0L;
        // Register 4 is reloaded from arg0+0 because the table path used it for the table address.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x0u));
        if (bgez90)
            goto addr_2c0c80;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0u));
        // b91 is always true, so the table path skips addr_2c0c80.
        bool b91 = true;
        // For example, an entry halfword of 4 and an arg0 halfword of -2 give offset 2.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        if (b91)
            goto addr_2c0c98;
        
        addr_2c0c80:
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        addr_2c0c98:
        uint __target__68 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002c0ca0);
        // The callee's first argument is the base word from arg0+8 plus the offset.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(__target__68, ctx, ram);
        // Register 31 was set to 0x002c0ca0 for the call, so it is reloaded from sp+0x10 before
        // the frame is freed.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same record walk and indirect call as sub_002C0C38, with arg0 in register 7, the index in 8
    /// and the base word in 9.
    /// </summary>
    public static unsafe void sub_002C0CB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C0CB0, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x2u));
        // A negative index in register 8 leads to the direct target at arg0+4.
        bool bgez = ctx->GetS64(8) < 0L;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x8u));
        if (bgez)
            goto addr_2c0ce0;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x4u));
        ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0u);
        int return_addr = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        if (return_addr != 0)
            goto addr_2c0ce0_tramp_7;
        
        addr_2c0ce0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4u));
        addr_2c0ce0_tramp_7:
        bool bgez90 = ctx->GetS64(8) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x0u));
        if (bgez90)
            goto addr_2c0cf8;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0u));
        bool b91 = true;
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        if (b91)
            goto addr_2c0d10;
        
        addr_2c0cf8:
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        addr_2c0d10:
        uint __target__68 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002c0d18);
        // The first argument again equals base plus offset, here from register 9.
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(__target__68, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Matches sub_002C0C38 register for register: arg0 in 6, index in 7, base in 8. Only the entry
    /// and call-site addresses differ.
    /// </summary>
    public static unsafe void sub_002C0D28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C0D28, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2u));
        bool bgez = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8u));
        if (bgez)
            goto addr_2c0d58;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4u));
        ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        // As in the other copies, the loaded entry is the one ending just below index*8 + table.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0u);
        int return_addr = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        if (return_addr != 0)
            goto addr_2c0d58_tramp_7;
        
        addr_2c0d58:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));
        addr_2c0d58_tramp_7:
        bool bgez90 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x0u));
        if (bgez90)
            goto addr_2c0d70;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0u));
        bool b91 = true;
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        if (b91)
            goto addr_2c0d88;
        
        addr_2c0d70:
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        addr_2c0d88:
        uint __target__68 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002c0d90);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(__target__68, ctx, ram);
        // Reloads the return address saved at sp+0x10 before the 32-byte frame is released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same record-call pattern, but arg0 is moved into register 5, so the callee sees arg0 in
    /// register 5 instead of the caller's second argument.
    /// </summary>
    public static unsafe void sub_002C0DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C0DA0, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2u));
        bool bgez = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u));
        if (bgez)
            goto addr_2c0dd0;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4u));
        // Scales the index in register 6 by 8 to reach its table entry.
        ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0u);
        int return_addr = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        if (return_addr != 0)
            goto addr_2c0dd0_tramp_7;
        
        addr_2c0dd0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u));
        addr_2c0dd0_tramp_7:
        bool bgez90 = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x0u));
        if (bgez90)
            goto addr_2c0de8;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0u));
        bool b91 = true;
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        if (b91)
            goto addr_2c0df8;
        
        addr_2c0de8:
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        addr_2c0df8:
        uint __target__68 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002c0e08);
        // The first argument is the base in register 7 plus the offset.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(__target__68, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same registers as sub_002C0C38 (arg0 in 6, index in 7, base in 8), so register 5
    /// reaches the callee unchanged.
    /// </summary>
    public static unsafe void sub_002C0E18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C0E18, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2u));
        bool bgez = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8u));
        if (bgez)
            goto addr_2c0e48;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4u));
        // The index in register 7 is scaled by 8 here.
        ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0u);
        int return_addr = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        if (return_addr != 0)
            goto addr_2c0e48_tramp_7;
        
        addr_2c0e48:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));
        addr_2c0e48_tramp_7:
        bool bgez90 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x0u));
        if (bgez90)
            goto addr_2c0e60;
        
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0u));
        bool b91 = true;
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        if (b91)
            goto addr_2c0e78;
        
        addr_2c0e60:
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        addr_2c0e78:
        uint __target__68 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002c0e80);
        // The callee gets base plus offset in register 4.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(__target__68, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00344028 with 0x20, keeps its result p and zeroes the byte at p. It then calls
    /// sub_0047C808 with 0x004CDFC0 and the second argument. Only if that returns zero does it
    /// store 1 at arg0+0x88 and call sub_0047C954 with p and 0x004C9640. It always calls
    /// sub_0047CA6C with p and returns p in register 2.
    /// </summary>
    public static unsafe void sub_002C0E90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C0E90, ctx, ram))
            return;

        // The 64-byte frame holds ra at sp+0 and registers 18, 17 and 16 as 128-bit values at
        // 0x10, 0x20 and 0x30, since they carry arg0, p and the second argument across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x002c0eb4);
        // The second argument is copied to register 16 so it is still available as sub_0047C808's
        // second argument.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 0x004D0000);
        // Register 0 supplies the stored value, so the first byte at p becomes zero.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x0u, (byte)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + -0x2040);
        ctx->SetU64(31, 0x002c0ecc);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // The result is tested before register 2 is set to 1; that 1 is what the zero path stores
        // at arg0+0x88.
        bool bne130 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (bne130)
            goto addr_2c0f10;
        
        ctx->SetS32(5, 0x004D0000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x88u, ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(5) + -0x69c0);
        ctx->SetU64(31, 0x002c0ee8);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047C954(ctx, ram);
        // Both paths join here; p is passed once more and then returned.
        addr_2c0f10:
        ctx->SetU64(31, 0x002c0ef0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // Registers are restored from the slots written at entry, so the caller sees 16-18
        // unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Like sub_002C0E90, but calls sub_00344028 with 0x2000 and zeroes a halfword at p.
    /// sub_0047C808 is tried with 0x004CE018, then with 0x004CE008. The first call to return zero
    /// selects arg0+0xa0 or arg0+0xa4 for sub_00261C50, whose result goes with p to sub_003DFCA0;
    /// if neither returns zero, that step is skipped. A fixed chain on p follows, then a second
    /// pointer q is obtained, and q is returned.
    /// </summary>
    public static unsafe void sub_002C0F10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C0F10, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 0x2000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x002c0f34);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 0x004D0000);
        // Clears the halfword at p using register 0.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0x0u, (ushort)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + -0x1fe8);
        ctx->SetU64(31, 0x002c0f4c);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        bool bne127 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 4 is set before the branch: the nonzero path subtracts 0x1ff8 from it, while
        // the zero path overwrites it with arg0+0xa0.
        ctx->SetS32(4, 0x004D0000);
        if (bne127)
            goto addr_2c0ff0;
        
        ctx->SetU64(31, 0x002c0f5c);
        // First match: arg0+0xa0 goes to sub_00261C50, whose result becomes the second argument
        // beside p.
        ctx->SetS32(4, ctx->GetS32(18) + 0xa0);
        sub_00261C50(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002c0f68);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        goto addr_2c1014;
        addr_2c0ff0:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002c0f7c);
        ctx->SetS32(4, ctx->GetS32(4) + -0x1ff8);
        sub_0047C808(ctx, ram);
        bool bne141 = ctx->GetU64(2) != ctx->GetU64(0);
        // A nonzero result here means neither check matched, so the sub_00261C50 step is skipped.
        if (bne141)
            goto addr_2c1014;
        
        ctx->SetU64(31, 0x002c0f8c);
        ctx->SetS32(4, ctx->GetS32(18) + 0xa4);
        sub_00261C50(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002c0f98);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        // Common tail reached from all three outcomes; every call in it takes p in register 4.
        addr_2c1014:
        ctx->SetU64(31, 0x002c0fa0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x002c0fa8);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 0x002c0fb0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x002c0fb8);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The last sub_003DFC40 result plus one, doubled, is the argument to sub_00344028; for
        // example, a result of 5 gives 12.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x002c0fc4);
        ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
        sub_00344028(ctx, ram);
        // q goes into register 16, whose earlier contents, the second argument, are no longer
        // needed.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002c0fd4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_003DFCA0 now receives q first and p second, the reverse of the earlier order.
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 0x002c0fdc);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00344060(ctx, ram);
        // q is the return value; p goes only to sub_00344060 and is not returned.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
