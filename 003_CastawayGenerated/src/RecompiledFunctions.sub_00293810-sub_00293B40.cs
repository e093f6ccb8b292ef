/*
 * Eight routines working on emulated PlayStation 2 machine state. Each takes the CPU register
 * context and the RAM buffer and follows MIPS register roles: 29 is the stack pointer, 31 the
 * return address, 4–7 the arguments, 2 the result and 0 zero. Each completed body ends by passing
 * register 31 to RuntimeDispatcher.OnReturn. The first five run one indirect-call sequence: they
 * read a small descriptor at register 4, take a target either directly or from a table of 8-byte
 * entries, rebuild the first argument and call through RuntimeDispatcher.CallIndirect.
 * sub_00293A68 fills a 17-slot word array at a fixed address from repeated calls, and sub_00293AE0
 * walks the same array, hands each non-zero slot to another routine and zeroes it. sub_00293B40
 * runs a chain of calls gated on two results and creates one value once, caching it in a fixed
 * memory slot.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_00293810 @ 0x00293810
    public static void sub_00293810(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the stack adjustment,
        // so this routine touches no registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x293810, ctx, ram)) return;
        // Opens a 32-byte frame: bytes 0–7 receive a copied table entry, and the return address is
        // saved at offset 16 because the indirect call below overwrites register 31.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Register 6 keeps the descriptor address from register 4, since register 4 is rebuilt as
        // the target's first argument.
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The signed halfword at descriptor+2 chooses the path; it is sign-extended, so the 64-bit
        // test is just the sign of that halfword (raw values 0x8000–0xFFFF count as negative).
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)));
        var isNegative = (ctx->GetS64(7) < 0);
        // The word at descriptor+8 is the base from which the target's first argument is built on
        // both paths.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!isNegative)
        {
            // Non-negative path: the word at base + halfword(descriptor+4) is a table address, and
            // the entry used sits at table + index*8 - 8, so index 3 reads table+16.
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // The left/right pair reads the 8 bytes from entry-8 to entry-1 without needing
            // alignment; adding 0xFFFFFFFF and 0xFFFFFFF8 wraps to minus 1 and minus 8 in 32-bit
            // arithmetic.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            // The entry is copied into the frame so its halfword at offset 0 and word at offset 4
            // can be read with ordinary aligned loads.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The word at entry+4 becomes the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            // Negative index: the target is the word at descriptor+4 itself, and no table is read.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        // Register 7 has not changed since the first test, so this repeats that result and keeps
        // the two branch pairs in step.
        var isNegativeAgain = (ctx->GetS64(7) < 0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!isNegativeAgain)
        {
            // The offset is the entry's signed halfword plus the descriptor's signed halfword at
            // +0; for example, 8 from the entry and -4 from the descriptor give 4.
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            // On the negative path, only the descriptor's halfword at +0 forms the offset.
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // The target is taken from register 3 before the call setup reuses registers.
        var target = ctx->GetU32(3);
        // Register 31 gets 0x293878, the address just past this routine's call, so the target's
        // return comes back to this routine's epilogue.
        ctx->SetU64(31, 2701432UL);
        // The target's first argument is the base word plus the computed offset.
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The saved return address is reloaded before the frame is released, reversing the
        // prologue.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293888 @ 0x00293888
    public static void sub_00293888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x293888, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Same sequence as sub_00293810 with registers shifted up by one: descriptor address in 7,
        // index in 8, base in 9. Registers 5 and 6 therefore reach the target unchanged, while
        // register 7 does not.
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2)));
        var isNegative = (ctx->GetS64(8) < 0);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        if (!isNegative)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4)));
            ctx->SetS32(3, (int)(ctx->GetU32(8) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        }
        var isNegativeAgain = (ctx->GetS64(8) < 0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))));
        if (!isNegativeAgain)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        var target = ctx->GetU32(3);
        // The return address here is 0x2938F0, just past this routine's call.
        ctx->SetU64(31, 2701552UL);
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293900 @ 0x00293900
    public static void sub_00293900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x293900, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Register for register the same as sub_00293810; only the entry check and the return
        // address (0x293968) differ.
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)));
        var isNegative = (ctx->GetS64(7) < 0);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!isNegative)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        var isNegativeAgain = (ctx->GetS64(7) < 0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!isNegativeAgain)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        var target = ctx->GetU32(3);
        ctx->SetU64(31, 2701672UL);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293978 @ 0x00293978
    public static void sub_00293978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x293978, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Same sequence with the descriptor in register 5, the index in 6 and the base in 7, so
        // the target receives the descriptor address in register 5 and registers 6 and 7 are
        // overwritten.
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2)));
        var isNegative = (ctx->GetS64(6) < 0);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!isNegative)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)));
            ctx->SetS32(3, (int)(ctx->GetU32(6) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        }
        var isNegativeAgain = (ctx->GetS64(6) < 0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
        if (!isNegativeAgain)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        var target = ctx->GetU32(3);
        // The return address here is 0x2939E0, just past this routine's call.
        ctx->SetU64(31, 2701792UL);
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002939F0 @ 0x002939F0
    public static void sub_002939F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2939F0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Identical in registers to sub_00293810 and sub_00293900; the return address set below is
        // 0x293A58.
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)));
        var isNegative = (ctx->GetS64(7) < 0);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!isNegative)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        var isNegativeAgain = (ctx->GetS64(7) < 0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!isNegativeAgain)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        var target = ctx->GetU32(3);
        ctx->SetU64(31, 2701912UL);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293A68 @ 0x00293A68
    public static void sub_00293A68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x293A68, ctx, ram)) return;
        // The 80-byte frame holds the full 128-bit registers 16–19 at offsets 16 to 64 and the
        // return address at 0, because the loop keeps its state in those registers across each
        // call.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Register 16 counts down from 16, and the loop continues while it stays at or above 0, so
        // the body runs 17 times and writes 68 bytes.
        ctx->SetS32(16, 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // Register 17 walks the source words from 4980736+24264, and register 18 walks the
        // destination from 4849664-26872, the same array that sub_00293AE0 clears.
        ctx->SetS32(17, (int)(ctx->GetS32(3) + 24264));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -26872));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 19 stays fixed, so every call gets the same first argument, 5832704-6384.
        ctx->SetS32(19, 5832704);
        bool loopAgain;
        do
        {
            // Each call gets a fixed first argument, the next source word as the second, and zero
            // in registers 6 and 7.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, (int)(ctx->GetS32(19) + -6384));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 2701996UL);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004127D8(ctx, ram);
            ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
            // The call's result in register 2 goes into the current slot, and both cursors advance
            // by 4 together.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
            // The test uses the decremented count: after the 17th pass it is -1 and the loop ends.
            loopAgain = (ctx->GetS64(16) >= 0);
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 4));
        } while (loopAgain);
        // All four saved registers come back from their slots, then the return address, before the
        // frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293AE0 @ 0x00293AE0
    public static void sub_00293AE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x293AE0, ctx, ram)) return;
        // The 48-byte frame saves registers 16 and 17 and the return address; 16 becomes the slot
        // cursor and 17 the pass count.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(16, (int)(ctx->GetS32(2) + -26872));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The count starts at 16 and is tested after decrementing, so there are 17 passes over the
        // same 17 words that sub_00293A68 fills.
        ctx->SetS32(17, 16);
        bool loopAgain;
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
            // Zero slots are skipped without a call, so running this on an already cleared array
            // makes no calls.
            var isNull = (ctx->GetU64(2) == ctx->GetU64(0));
            // The slot value is copied to register 4 on both paths but is used only when it is
            // non-zero.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (!isNull)
            {
                ctx->SetU64(31, 2702104UL);
                sub_004525B8(ctx, ram);
                // The slot is zeroed only after the call returns, using register 0 as the stored
                // value.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            }
            loopAgain = (ctx->GetS64(17) >= 0);
            // The cursor advances after the test, on both paths.
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
        } while (loopAgain);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00293B40 @ 0x00293B40
    public static void sub_00293B40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x293B40, ctx, ram)) return;
        // Registers 16 and 17 and the return address are saved; register 17 then holds the object
        // pointer from register 4 across every call below.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        ctx->SetS32(5, 10);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2702176UL);
        // The first call gets object+196 and 10, and its result in register 2 decides whether
        // anything else happens.
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 196));
        sub_001249A0(ctx, ram);
        var isZero = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 is restored here because the zero path goes straight to the epilogue; the
        // non-zero path overwrites 16 and restores it again further down.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!isZero)
        {
            // The word at object+916 is a second gate: when it is zero, no further calls are made.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 916));
            var flagClear = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 holds 4784128, the base for the slot at +10540 that is read and written
            // below.
            ctx->SetS32(16, 4784128);
            if (!flagClear)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
                // A non-zero slot is reused. A zero slot triggers creation: sub_003C03B0 is called
                // with 140, its result goes to sub_00273678, and that result is stored in the
                // slot. A zero result leaves the slot empty, so the next call tries creation
                // again.
                var notCached = (ctx->GetU64(2) == ctx->GetU64(0));
                if (!notCached)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
                }
                else
                {
                    ctx->SetU64(31, 2702216UL);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2702224UL);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
                    // The slot is re-read after the store, so register 4 ends up holding the slot
                    // value on both paths.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
                }
                // The second argument, 488046592 ORed with 11246, is the same on every call; the
                // first argument is the slot value.
                ctx->SetS32(5, 488046592);
                ctx->SetU64(31, 2702244UL);
                ctx->SetU64(5, ctx->GetU64(5) | 11246UL);
                sub_002737C8(ctx, ram);
                ctx->SetU64(31, 2702252UL);
                // The last call receives the original object pointer kept in register 17.
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_0028D148(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        // Register 17 is restored on every path, followed by the return address and the frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
