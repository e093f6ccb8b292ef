/*
 * Small routines that run against a CPU state held in ctx and a RAM block in ram, using the MIPS
 * register roles: 29 is the stack pointer, 31 the return address, 4 and 5 the first arguments, 2
 * the result, and 0 always reads as zero. Each method first lets RuntimeDispatcher.CheckEntry
 * claim the call by the routine's address, then works only on those numbered registers and on
 * memory, and ends by handing register 31 to OnReturn. Most are empty stubs, return a constant or
 * zero, or read a field at a fixed offset from an argument or from a fixed address. A few push a
 * 16-byte frame to keep register 31 across direct calls into routines defined elsewhere. Two take
 * a table pointer from the object's first word and call through it with
 * RuntimeDispatcher.CallIndirect.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00191330 @ 0x191330
    public static unsafe void sub_00191330(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before any register or memory
        // change, so every effect below, including the final OnReturn, happens only when it
        // returns false; the same guard opens every method here.
        if (RuntimeDispatcher.CheckEntry(0x0019_1330u, ctx, ram))
        {
            return;
        }

        // Opens a 16-byte stack frame on register 29, whose doubleword at offset 0 keeps register
        // 31, because the indirect call below overwrites register 31 with its resume address; the
        // matching +16 after the call must stay paired with this -16.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        // Register 6 keeps a copy of the incoming pointer because register 4 is reloaded with a
        // halfword below before the final pointer is built from both; comparing with register 0,
        // which is zero, makes the next test a null check.
        ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        bool t0 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u)), ctx->GetU64(31));
        // With a zero pointer nothing is called, and the method only restores register 31, pops
        // its frame and returns.
        if (!(t0))
        {
            // The object's first word is used as the address of a table: the halfword at
            // table+0x30 is an offset to apply to the object pointer and the word at table+0x34 is
            // the routine to call.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(6) + 0x0u))))));
            // Register 5 is set to 3, so the routine reached through the table always gets 3 as
            // its second argument from here.
            ctx->SetS32(5, 3);
            // The (short) cast sign-extends, so a halfword of 0xFFF8 yields -8 and 0x0010 yields
            // +16.
            ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0x30u)))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0x34u))))));
            uint t9 = ctx->GetU32(3);
            // Register 31 is set to the address just after the call so the callee returns here,
            // before the frame is undone.
            ctx->SetU64(31, 0x0019_1358u);
            // Adds the copied pointer in register 6 to the offset: for an object at 0x00200000 and
            // an offset of -8, register 4 becomes 0x001FFFF8 as the callee's first argument.
            ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
            // The target comes from memory and is only known at run time, so it goes through
            // CallIndirect with its address rather than a direct method call.
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        }

        // Restores register 31 from the frame before releasing it, so OnReturn gets the caller's
        // return address and not the resume address set above.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191368 @ 0x191368
    public static unsafe void sub_00191368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1368u, ctx, ram))
        {
            return;
        }

        // Register 2 gets 0x5C0000 here and the next line adds -32520 (0x7F08), so the value
        // returned is 0x5B80F8; the next three methods read at fixed offsets from that address.
        ctx->SetS32(2, unchecked((int)(6029312u)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -32520));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191378 @ 0x191378
    public static unsafe void sub_00191378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1378u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, unchecked((int)(6029312u)));
        // 4294934788 is -32508 as a 32-bit offset, so the unchecked uint sum with 0x5C0000 wraps
        // to 0x5B8104, which is 12 bytes past the address sub_00191368 returns; the word found
        // there is the result.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294934788u))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191388 @ 0x191388
    public static unsafe void sub_00191388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1388u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, unchecked((int)(6029312u)));
        // 4294934792 wraps to -32504, so the word returned is read at 0x5B8108, 16 bytes past the
        // address sub_00191368 returns.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294934792u))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191398 @ 0x191398
    public static unsafe void sub_00191398(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1398u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, unchecked((int)(6029312u)));
        // Reads the halfword at 0x5B810C, 20 bytes past that address; the ushort cast zero-extends
        // it, so 0xFFFF is returned as 65535, unlike the sign-extending halfword read in
        // sub_00191330.
        ctx->SetZ32(2, (ushort)(Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294934796u)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001913A8 @ 0x1913a8
    public static unsafe void sub_001913A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_13A8u, ctx, ram))
        {
            return;
        }

        // Register 2 becomes 0x4B0000 here and 0x4B36E0 after the addition two lines down; that
        // value goes into the first word of the object in register 4.
        ctx->SetS32(2, unchecked((int)(4915200u)));
        // Same 16-byte frame as sub_00191330, needed because the conditional call below replaces
        // register 31.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 14048));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u)), ctx->GetU64(31));
        // Only bit 0 of the second argument decides the call: a value of 2 masks to 0 and skips
        // it, a value of 3 masks to 1 and makes it; register 5 keeps the masked value while the
        // callee runs.
        ctx->SetU64(5, unchecked(ctx->GetU64(5) & 1u));
        bool t0 = ctx->GetU64(5) == ctx->GetU64(0);
        // The store is made whether or not the call follows, so the object's first word is
        // 0x4B36E0 in both cases; register 4 is left unchanged and is the first argument
        // sub_003C0480 receives.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 0x0u)), ctx->GetU32(2));
        if (!(t0))
        {
            // When bit 0 was clear the result in register 2 stays 0x4B36E0; when the call runs,
            // register 2 holds whatever sub_003C0480 leaves there.
            ctx->SetU64(31, 0x0019_13CCu);
            sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001913D8 @ 0x1913d8
    public static unsafe void sub_001913D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_13D8u, ctx, ram))
        {
            return;
        }

        // Returns without changing any register, so register 2 still holds whatever the caller had
        // in it; the methods up to sub_001913F8 are all such stubs.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001913E0 @ 0x1913e0
    public static unsafe void sub_001913E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_13E0u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001913E8 @ 0x1913e8
    public static unsafe void sub_001913E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_13E8u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001913F0 @ 0x1913f0
    public static unsafe void sub_001913F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_13F0u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001913F8 @ 0x1913f8
    public static unsafe void sub_001913F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_13F8u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191400 @ 0x191400
    public static unsafe void sub_00191400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1400u, ctx, ram))
        {
            return;
        }

        // Register 0 reads as zero, so adding it to itself makes register 2 zero; this method and
        // sub_00191408 both return 0.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191408 @ 0x191408
    public static unsafe void sub_00191408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1408u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191410 @ 0x191410
    public static unsafe void sub_00191410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1410u, ctx, ram))
        {
            return;
        }

        // Frame for keeping register 31 across the two calls below.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u)), ctx->GetU64(31));
        ctx->SetU64(31, 0x0019_1420u);
        // Passes 128 to sub_003C03B0; its result in register 2 then becomes the argument of
        // sub_0017C920, so the two calls must run in this order.
        ctx->SetS32(4, 128);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x0019_1428u);
        // The full 64-bit register 2 is copied into register 4, and the value is handed on as it
        // is, including a zero.
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0017C920(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        // Register 2 as sub_0017C920 left it is what this method returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191438 @ 0x191438
    public static unsafe void sub_00191438(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1438u, ctx, ram))
        {
            return;
        }

        // The argument registers reach sub_0017C920 exactly as the caller set them; the frame
        // exists only to keep register 31 across that call.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u)), ctx->GetU64(31));
        ctx->SetU64(31, 0x0019_1448u);
        sub_0017C920(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191458 @ 0x191458
    public static unsafe void sub_00191458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1458u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u)), ctx->GetU64(31));
        ctx->SetU64(31, 0x0019_1468u);
        // Register 5 is forced to 2 while register 4 passes through, so sub_00193000 always gets 2
        // as its second argument from here.
        ctx->SetS32(5, 2);
        sub_00193000(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191478 @ 0x191478
    public static unsafe void sub_00191478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1478u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        // Same steps as sub_00191330, differing only in the resume address 0x1914A0; a zero
        // pointer in register 4 skips the table call.
        ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        bool t0 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u)), ctx->GetU64(31));
        if (!(t0))
        {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(6) + 0x0u))))));
            ctx->SetS32(5, 3);
            // Sign-extended offset from table+0x30, added to the object pointer in register 6
            // below before the call through the word at table+0x34.
            ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0x30u)))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0x34u))))));
            uint t9 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0019_14A0u);
            ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001914B0 @ 0x1914b0
    public static unsafe void sub_001914B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_14B0u, ctx, ram))
        {
            return;
        }

        // Yields 0x5B0000 + 0x7F18 = 0x5B7F18; the next three methods read at offsets 12, 16 and
        // 20 from it, the same spacing used around 0x5B80F8 above.
        ctx->SetS32(2, unchecked((int)(5963776u)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 32536));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001914C0 @ 0x1914c0
    public static unsafe void sub_001914C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_14C0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, unchecked((int)(5963776u)));
        // 0x5B0000 + 32548 = 0x5B7F24, 12 bytes past the address sub_001914B0 returns; the word
        // there becomes the result.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 32548u))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001914D0 @ 0x1914d0
    public static unsafe void sub_001914D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_14D0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, unchecked((int)(5963776u)));
        // 0x5B0000 + 32552 = 0x5B7F28, 16 bytes past the address sub_001914B0 returns.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 32552u))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001914E0 @ 0x1914e0
    public static unsafe void sub_001914E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_14E0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, unchecked((int)(5963776u)));
        // Halfword at 0x5B0000 + 32556 = 0x5B7F2C, 20 bytes past that address, zero-extended
        // through the ushort cast.
        ctx->SetZ32(2, (ushort)(Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 32556u)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191510 @ 0x191510
    public static unsafe void sub_00191510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1510u, ctx, ram))
        {
            return;
        }

        // Empty stub like those at 0x1913D8; the methods up to sub_00191528 do the same.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191518 @ 0x191518
    public static unsafe void sub_00191518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1518u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191520 @ 0x191520
    public static unsafe void sub_00191520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1520u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191528 @ 0x191528
    public static unsafe void sub_00191528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1528u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191530 @ 0x191530
    public static unsafe void sub_00191530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1530u, ctx, ram))
        {
            return;
        }

        // Returns the constant 1 in register 2.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191538 @ 0x191538
    public static unsafe void sub_00191538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1538u, ctx, ram))
        {
            return;
        }

        // Empty stub; sub_00191540 through sub_00191558 are the same.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191540 @ 0x191540
    public static unsafe void sub_00191540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1540u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191548 @ 0x191548
    public static unsafe void sub_00191548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1548u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191550 @ 0x191550
    public static unsafe void sub_00191550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1550u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191558 @ 0x191558
    public static unsafe void sub_00191558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1558u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191560 @ 0x191560
    public static unsafe void sub_00191560(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1560u, ctx, ram))
        {
            return;
        }

        // Clears the word addressed by register 5 with register 0 and returns 0x4B0000 + 6448 =
        // 0x4B1930; register 4 is not used.
        ctx->SetS32(2, unchecked((int)(4915200u)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 0x0u)), ctx->GetU32(0));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 6448));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191570 @ 0x191570
    public static unsafe void sub_00191570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1570u, ctx, ram))
        {
            return;
        }

        // Returns the constant 50 in register 2.
        ctx->SetS32(2, 50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191578 @ 0x191578
    public static unsafe void sub_00191578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1578u, ctx, ram))
        {
            return;
        }

        // Empty stub, as is sub_001915A0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915A0 @ 0x1915a0
    public static unsafe void sub_001915A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15A0u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915A8 @ 0x1915a8
    public static unsafe void sub_001915A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15A8u, ctx, ram))
        {
            return;
        }

        // Returns register 4 plus 84 with no memory access: an argument of 0x00300000 gives
        // 0x00300054.
        ctx->SetS32(2, unchecked(ctx->GetS32(4) + 84));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915B0 @ 0x1915b0
    public static unsafe void sub_001915B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15B0u, ctx, ram))
        {
            return;
        }

        // Empty stub.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915B8 @ 0x1915b8
    public static unsafe void sub_001915B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15B8u, ctx, ram))
        {
            return;
        }

        // Returns 0, as do sub_001915D0 and sub_001915D8.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915C0 @ 0x1915c0
    public static unsafe void sub_001915C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15C0u, ctx, ram))
        {
            return;
        }

        // Returns the word 28 bytes into the block at register 4; with register 4 at 0x00300000
        // the read is at 0x0030001C.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 28u))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915C8 @ 0x1915c8
    public static unsafe void sub_001915C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15C8u, ctx, ram))
        {
            return;
        }

        // Copies the first argument to the result, so the method returns register 4 unchanged.
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915D0 @ 0x1915d0
    public static unsafe void sub_001915D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15D0u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915D8 @ 0x1915d8
    public static unsafe void sub_001915D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15D8u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915E0 @ 0x1915e0
    public static unsafe void sub_001915E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15E0u, ctx, ram))
        {
            return;
        }

        // Returns the word at offset 116 (0x74) of the block in register 4.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 116u))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915E8 @ 0x1915e8
    public static unsafe void sub_001915E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15E8u, ctx, ram))
        {
            return;
        }

        // Returns 0, as does sub_001915F0.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915F0 @ 0x1915f0
    public static unsafe void sub_001915F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15F0u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001915F8 @ 0x1915f8
    public static unsafe void sub_001915F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_15F8u, ctx, ram))
        {
            return;
        }

        // Zeroes the words at register 5 plus 0, 8 and 4, clearing 12 bytes; the order of the
        // stores does not change the outcome, register 4 is ignored and register 2 is left as it
        // was.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 0x0u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 0x8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 0x4u)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191608 @ 0x191608
    public static unsafe void sub_00191608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1608u, ctx, ram))
        {
            return;
        }

        // Same three stores as sub_001915F8, clearing 12 bytes at register 5.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 0x0u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 0x8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 0x4u)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191618 @ 0x191618
    public static unsafe void sub_00191618(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1618u, ctx, ram))
        {
            return;
        }

        // Frame for keeping register 31 across the call to sub_003DB680.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u)), ctx->GetU64(31));
        ctx->SetU64(31, 0x0019_1628u);
        // Moves the second argument into register 4, so sub_003DB680 receives as its first
        // argument what the caller passed in register 5; register 5 still holds it as well.
        ctx->SetU64(4, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_003DB680(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191638 @ 0x191638
    public static unsafe void sub_00191638(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1638u, ctx, ram))
        {
            return;
        }

        // Returns 0.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191640 @ 0x191640
    public static unsafe void sub_00191640(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1640u, ctx, ram))
        {
            return;
        }

        // Empty stub.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191648 @ 0x191648
    public static unsafe void sub_00191648(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1648u, ctx, ram))
        {
            return;
        }

        // Returns 0.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191650 @ 0x191650
    public static unsafe void sub_00191650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1650u, ctx, ram))
        {
            return;
        }

        // Empty stub, like sub_00191658 and sub_00191660.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191658 @ 0x191658
    public static unsafe void sub_00191658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1658u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191660 @ 0x191660
    public static unsafe void sub_00191660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1660u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191670 @ 0x191670
    public static unsafe void sub_00191670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1670u, ctx, ram))
        {
            return;
        }

        // Returns 0.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191678 @ 0x191678
    public static unsafe void sub_00191678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1678u, ctx, ram))
        {
            return;
        }

        // Empty stub.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00191680 @ 0x191680
    public static unsafe void sub_00191680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_1680u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u)), ctx->GetU64(31));
        ctx->SetU64(31, 0x0019_1690u);
        // Same sequence as sub_00191410, but the value sub_003C03B0 returns for 128 goes to
        // sub_00192DA8 instead of sub_0017C920.
        ctx->SetS32(4, 128);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x0019_1698u);
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00192DA8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_001916A8 @ 0x1916a8
    public static unsafe void sub_001916A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019_16A8u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u)), ctx->GetU64(31));
        ctx->SetU64(31, 0x0019_16B8u);
        // Forwards the caller's argument registers unchanged to sub_00192DA8, the routine
        // sub_00191680 reaches after its first call; register 2 from it is returned.
        sub_00192DA8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x0u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
