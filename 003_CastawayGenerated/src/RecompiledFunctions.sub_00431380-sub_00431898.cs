/*
 * Each method carries out one PS2 routine, named by its address, on a CpuContext register file and
 * the emulated RAM. Under the MIPS calling convention, arguments arrive in registers 4–7, results
 * leave in register 2, register 29 is the stack pointer, 31 the return address, and register 0
 * reads as zero. Every method first asks CheckEntry about its address and stops there if it
 * returns true; otherwise it ends by handing register 31 to OnReturn. Non-leaf routines open a
 * stack frame, save register 31 and any of registers 16–17 they use, set register 31 to a resume
 * address before each direct call, and restore them all before returning. Several routines share
 * object layouts: sub_004315A8 and sub_004315C8 fill a 20-byte record whose word at +4
 * sub_00431620 releases, sub_004317E8 sets a flag at +172 that sub_00431768 checks and clears, and
 * sub_00431898 and sub_00431878 convert between a 36-byte slot index and its address.
 */
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>PS2 0x00431380</summary>
    public static void sub_00431380(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431380, ctx, ram)) return;

        // Returns coprocessor 0 register 9, the MIPS Count register, as a sign-extended 32-bit
        // value in register 2.
        ctx->SetS32(2, unchecked((int)ctx->Cop0[9]));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431410</summary>
    public static void sub_00431410(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431410, ctx, ram)) return;

        // Opens a 16-byte frame whose only use is keeping register 31 across the call below.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5242880);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 5242880 + 16824 = 5259704 is stored at a0+96 through register 3, a copy of a0, so a0
        // reaches sub_00406838 unchanged.
        ctx->SetS32(2, ctx->GetS32(2) + 16824);
        // The callee passes register 31 to its own OnReturn, so it must hold the resume address
        // before the call and be reloaded from the frame afterwards.
        ctx->SetU64(31, 0x0043142CUL);
        Write32(ctx, ram, ctx->GetU32(3) + 96u, ctx->GetU32(2));
        sub_00406838(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431440</summary>
    public static void sub_00431440(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431440, ctx, ram)) return;

        // Returns zero: adding register 0 to itself is the MIPS way to clear a register.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431448</summary>
    public static void sub_00431448(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431448, ctx, ram)) return;

        // Does no work beyond the entry check and the return.
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431488</summary>
    public static void sub_00431488(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431488, ctx, ram)) return;

        // Puts the all-zero bit pattern, +0.0f, into FPU register 0 as the float result.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431498</summary>
    public static void sub_00431498(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431498, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x004314A8UL);
        // The callee works on the part of the a0 object at offset 736; whatever it leaves in
        // register 2 is returned unchanged.
        ctx->SetS32(4, ctx->GetS32(4) + 736);
        sub_00438810(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x004314B8</summary>
    public static void sub_004314B8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x004314B8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x004314C8UL);
        // Same forwarding as sub_00431498, with a0 moved by 736, but to sub_00438750.
        ctx->SetS32(4, ctx->GetS32(4) + 736);
        sub_00438750(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431510</summary>
    public static void sub_00431510(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431510, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431518</summary>
    public static void sub_00431518(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431518, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431520</summary>
    public static void sub_00431520(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431520, ctx, ram)) return;

        // Returns the constant 1; sub_00431588 below does the same.
        ctx->SetS32(2, 1);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431528</summary>
    public static void sub_00431528(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431528, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431530</summary>
    public static void sub_00431530(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431530, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431560</summary>
    public static void sub_00431560(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431560, ctx, ram)) return;

        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431568</summary>
    public static void sub_00431568(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431568, ctx, ram)) return;

        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431588</summary>
    public static void sub_00431588(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431588, ctx, ram)) return;

        ctx->SetS32(2, 1);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431590</summary>
    public static void sub_00431590(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431590, ctx, ram)) return;

        // Returns -1, all bits set.
        ctx->SetS32(2, -1);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x004315A8</summary>
    public static void sub_004315A8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x004315A8, ctx, ram)) return;

        // Fills a 20-byte record at a0: +0 = a1, +4 = 0, +8 = -1, +12 = a2, +16 = 0.
        ctx->SetS32(3, -1);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        // Returns the record address itself in register 2.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(6));
        Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x004315C8</summary>
    public static void sub_004315C8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x004315C8, ctx, ram)) return;

        // The 48-byte frame holds register 31 at +0, register 17 at +16 and register 16 at +32,
        // each 16-byte slot taking a full 128-bit register.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // a0 and a2 are moved into registers 16 and 17 because argument registers need not survive
        // sub_00412B08.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x004315ECUL);
        // sub_00412B08 gets the caller's a1 and the constant 1; its result in register 2 becomes
        // word +0 of the record.
        ctx->SetS32(5, 1);
        sub_00412B08(ctx, ram);
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // The other fields match sub_004315A8: +8 = -1, +12 = the saved a2, +4 and +16 = 0, and
        // the record address is returned.
        ctx->SetS32(2, -1);
        Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
        Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431620</summary>
    public static void sub_00431620(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431620, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero word at +4 means there is nothing to release, and only the frame is undone.
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00431644UL);
            sub_004525B8(ctx, ram);
            // The word is cleared only after sub_004525B8 has received it, so a second call finds
            // zero and does nothing.
            Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431658</summary>
    public static void sub_00431658(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431658, ctx, ram)) return;

        // 1065353216 is 0x3F800000, the IEEE 754 bit pattern of 1.0f; it passes through register 1
        // into FPU register 0 so it can be stored three times.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Resulting layout: +0, +20 and +24 hold 0, while +8, +12 and +16 hold 1.0f; +4 is left
        // untouched.
        Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431680</summary>
    public static void sub_00431680(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431680, ctx, ram)) return;

        // 5242880 + 14480 = 5257360 is written to word +0 of a0 whether or not the call below
        // happens.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + 14480);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only bit 0 of a1 decides whether sub_003C0480 runs; a0 still holds the object address at
        // that point.
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool ne_11 = ctx->GetU64(5) != ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (ne_11)
        {
            ctx->SetU64(31, 0x004316A4UL);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x004316B0</summary>
    public static void sub_004316B0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x004316B0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Registers 17 and 16 keep a0 and a1 across the calls; 5257104 (5242880 + 14224) goes to
        // +36 and 5257136 (5242880 + 14256) to +0.
        ctx->SetS32(2, 5242880);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(3, 5242880);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 14224);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, ctx->GetS32(3) + 14256);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(17) + 1920);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        ctx->SetU64(31, 0x004316ECUL);
        ctx->SetS32(5, 2);
        // sub_003DC558 is applied to the part at +1920 with a1 = 2.
        sub_003DC558(ctx, ram);
        // Five sub_003DC908 calls follow on +136, +112, +88, +64 and +40, 24 bytes apart and in
        // descending order, each with a1 = 2; register 4 is recomputed from register 17 each time
        // because callees may change it.
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        ctx->SetU64(31, 0x004316F8UL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 112);
        ctx->SetU64(31, 0x00431704UL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 88);
        ctx->SetU64(31, 0x00431710UL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 64);
        ctx->SetU64(31, 0x0043171CUL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 40);
        ctx->SetU64(31, 0x00431728UL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 4);
        ctx->SetU64(31, 0x00431734UL);
        // sub_003E2148 handles the part at +4 with a1 = 0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003E2148(ctx, ram);
        // Word +0 is then overwritten with 5257360, and the saved bit 0 of a1 decides the
        // sub_003C0480 call, the same ending as sub_00431680.
        ctx->SetS32(2, 5242880);
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        ctx->SetS32(2, ctx->GetS32(2) + 14480);
        bool ne_12 = ctx->GetU64(16) != ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (ne_12)
        {
            ctx->SetU64(31, 0x00431750UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431768</summary>
    public static void sub_00431768(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431768, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at +172 is the flag sub_004317E8 sets; when it is zero, only the frame is
        // undone.
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 172u)));
        bool eq_13 = ctx->GetU64(2) == ctx->GetU64(0);
        // a1 = 1 is set on both paths, but it is used only as the second argument of the indirect
        // call below.
        ctx->SetS32(5, 1);
        if (!eq_13)
        {
            // Word +0 of the object points to a table: the signed halfword at table+40 is added to
            // the object address to form the first argument, and the word at table+44 is the
            // function called.
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetS32(16, 5832704);
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 40u));
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + 44u)));
            uint target_1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x004317A0UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            CallIndirect(target_1, ctx, ram);
            // 5832704 + 28660 = 5861364 is a global word; when it is zero, the two calls on it are
            // skipped.
            ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 28660u)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(16, ctx->GetS32(17) + 4);
            }
            else
            {
                ctx->SetU64(31, 0x004317B4UL);
                sub_004823B0(ctx, ram);
                ctx->SetU64(31, 0x004317BCUL);
                // The global is read again because register 4 is an argument register that
                // sub_004823B0 need not preserve.
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 28660u)));
                sub_00482370(ctx, ram);
                // Register 16 is reused to hold object+4, which then survives both calls below.
                ctx->SetS32(16, ctx->GetS32(17) + 4);
            }
            ctx->SetU64(31, 0x004317C8UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E2470(ctx, ram);
            ctx->SetU64(31, 0x004317D0UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E0CD0(ctx, ram);
            // The flag is cleared last, so later calls do nothing until sub_004317E8 sets it
            // again.
            Write32(ctx, ram, ctx->GetU32(17) + 172u, ctx->GetU32(0));
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x004317E8</summary>
    public static void sub_004317E8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x004317E8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 1);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(5, 256);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(16) + 1920);
        // The +172 flag is set to 1 before any other work; sub_00431768 keys its teardown on it.
        Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(2));
        ctx->SetU64(31, 0x00431814UL);
        ctx->SetS32(17, ctx->GetS32(16) + 4);
        // sub_003DC5C0 gets object+1920 and 256; register 17 keeps object+4 for the calls below.
        sub_003DC5C0(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, ctx->GetS32(16) + 160);
        // 4849664 + 1656 = 4851320 holds a pointer to another object, dispatched like sub_00431768
        // but through table offsets +32 and +36, with a1 = this object+160.
        ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 1656u)));
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 32u));
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + 36u)));
        uint target_2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00431834UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        CallIndirect(target_2, ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 8288);
        ctx->SetS32(5, 94);
        // 5242880 + 8288 = 5251168 is stored at object+4+28, that is object+32.
        Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(2));
        ctx->SetS32(6, 16384);
        ctx->SetU64(31, 0x00431854UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_003E2200 gets object+4, 94, 16384 and 0; a nonzero result in register 2 leads to
        // sub_003E23D0 on the same address.
        sub_003E2200(ctx, ram);
        bool eq_14 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!eq_14)
        {
            ctx->SetU64(31, 0x00431864UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003E23D0(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431878</summary>
    public static void sub_00431878(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431878, ctx, ram)) return;

        // Inverts sub_00431898: given base a0 and address a1, it returns the slot index. Example:
        // a1 = a0 + 328 gives a difference of 328 - 220 = 108.
        ctx->SetS32(2, ctx->GetS32(5) + -220);
        ctx->SetS32(3, 954400768);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        // The constant is 0x38E38E39; 9 × 0x38E38E39 = 0x200000001, so it is the inverse of 9
        // modulo 2^32.
        ctx->SetU64(3, ctx->GetU64(3) | 36409UL);
        long product_18 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = unchecked((ulong)(int)product_18);
        ctx->HI = unchecked((ulong)(int)(product_18 >> 32));
        // Only the low word of the product is kept. For a difference of 36k it equals 4k, so 108 ×
        // 0x38E38E39 ≡ 12.
        ctx->SetS32(2, (int)product_18);
        // 12 >> 2 = 3, and masking to 255 yields slot index 3. LO and HI above still get the
        // product, as a multiply sets them.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetU64(2) & 255UL);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00431898</summary>
    public static void sub_00431898(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00431898, ctx, ram)) return;

        // Returns a0 + 220 + 36 × (a1 & 255). For example, a1 = 3 gives a0 + 328. Only the low
        // byte counts, so 259 gives the same address, and offsets run from 220 to 9400.
        ctx->SetU64(2, ctx->GetU64(5) & 255UL);
        ctx->SetS32(3, 36);
        long product_19 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = unchecked((ulong)(int)product_19);
        ctx->HI = unchecked((ulong)(int)(product_19 >> 32));
        ctx->SetS32(2, (int)product_19);
        ctx->SetS32(2, ctx->GetS32(2) + 220);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        OnReturn(ctx, ctx->GetU32(31));
    }
}
