/*
 * Three routines that share one kind of object: a table of 48-byte slots whose base address is the
 * word at offset 12, a slot count at offset 28 and a tally word at offset 16, with all arguments
 * and results passed through numbered CpuContext registers and guest memory in ram. sub_00245090
 * turns the value sub_00262AF0 leaves in register 2 into a remainder, then walks a begin/end array
 * of entry pointers, taking each entry's byte at offset 27 off that remainder until one entry's
 * byte covers it. It hands that entry to sub_00245240 and returns sub_00245240's result.
 * sub_00245240 claims the first slot for which sub_00245B30 returns 0, raises the tally and
 * returns the slot's address. sub_00245180 visits every slot, lowering the tally for each slot it
 * releases, and returns 1 unless sub_00245908 fails on some slot. Each routine returns at once
 * when CheckEntry says so; otherwise it saves the registers it reuses below register 29 and
 * finishes through RuntimeDispatcher.OnReturn with register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Address: 0x00245090
    public static void sub_00245090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245090, ctx, ram)) return;
        // Opens a 64-byte frame. Registers 16, 17 and 18 are saved at offsets 48, 32 and 16 and
        // register 31 at offset 0, and L4 reads back from the same offsets.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        // Register 16 keeps the third argument, register 17 the second (a pointer to a begin/end
        // word pair) and register 18 the first, so all three outlive the calls below.
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Register 2 is 1 when register 16 is below 100 as a signed value. If register 16 is 100
        // or more, or register 7 is nonzero, the remainder is taken by register 16; otherwise it
        // is taken by 100.
        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < (long)(0x0000000000000064UL)) ? 1 : 0));
        bool cond64 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        if (cond64 || !(ctx->GetU64(7) == ctx->GetU64(0)))
        {
            bool cond65 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // With register 16 at 0, the call and the division are skipped. Register 3 stays 0,
            // the test at L0 gives 0 < 0, which is false, and the walk at L3 takes the first entry
            // if the array is not empty, since no byte is below 0.
            if (cond65) goto L0;
            ctx->SetU64(31, 0x002450D0UL);
            sub_00262AF0(ctx, ram);
            // This is an unsigned division of sub_00262AF0's register 2 by register 16, and only
            // HI, the remainder, is kept.
            uint dividend0 = ctx->GetU32(2);
            uint divisor0 = ctx->GetU32(16);
            // A zero divisor sets LO to all ones and HI to the dividend, and Break is then raised
            // with code 7. The check above already keeps register 16 nonzero here.
            if (divisor0 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend0; }
            else { ctx->LO = (ulong)(int)(dividend0 / divisor0); ctx->HI = (ulong)(int)(dividend0 % divisor0); }
            if (ctx->GetU64(16) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, (uint)7);
            ctx->SetU64(3, (ulong)(ctx->HI));
            if (true)
            {
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? 1 : 0));
                goto L1;
            }
        }
        ctx->SetU64(31, 0x002450F0UL);
        sub_00262AF0(ctx, ram);
        // This is the path where register 16 is below 100 and register 7 is zero. The remainder by
        // 100 lands in 0 to 99; for example, 137 gives 37 in registers 3 and 4.
        ctx->SetS32(3, (int)(100));
        uint dividend1 = ctx->GetU32(2);
        uint divisor1 = ctx->GetU32(3);
        if (divisor1 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend1; }
        else { ctx->LO = (ulong)(int)(dividend1 / divisor1); ctx->HI = (ulong)(int)(dividend1 % divisor1); }
        if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, (uint)7);
        ctx->SetU64(4, (ulong)(ctx->HI));
        ctx->SetU64(3, (ulong)(ctx->HI));
        // Example: with register 16 at 50, a remainder of 60 sets register 2 to 1, so L1 returns 0
        // without walking; a remainder of 37 sets it to 0 and the walk at L3 runs.
        L0:
        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? 1 : 0));
        L1:
        bool cond66 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is cleared after cond66 is captured, so the path that skips the walk returns
        // 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (cond66) goto L3;
        bool cond67 = true;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (cond67) goto L4;
        L2:
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00245128UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        sub_00245240(ctx, ram);
        bool cond68 = true;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (cond68) goto L4;
        L3:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17))));
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            bool cond69;
            do
            {
                // Each step loads an entry pointer and its zero-extended byte at offset 27, and it
                // stops at the first entry whose byte is not below what is left in register 3.
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
                ctx->SetZ32(6, ((uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7) + 27)))));
                ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(3)) ? 1 : 0));
                bool cond70 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                if (cond70) goto L2;
                cond69 = !(ctx->GetU64(5) == ctx->GetU64(4));
                // The byte is subtracted only after the loop test, so only entries that are passed
                // over use it up. Example: a remainder of 37 with bytes 20 then 30 leaves 17 after
                // the first entry, and since 30 is not below 17, the second entry is chosen.
                ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(6)));
            }
            while (cond69);
            // Running off the end of the array without a match returns 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // Register 16 is reloaded on each path just before jumping here. This exit then restores
        // registers 17, 18 and 31 and releases the 64-byte frame.
        L4:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Address: 0x00245180
    public static void sub_00245180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245180, ctx, ram)) return;
        // This opens an 80-byte frame with registers 16 to 19 at offsets 64, 48, 32 and 16 and
        // register 31 at 0. Register 16 keeps the object pointer passed in register 4.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // A zero base word at offset 12 ends the method with result 1; otherwise the slot count at
        // offset 28 is loaded.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
        }
        else
        {
            bool cond71 = true;
            ctx->SetS32(2, (int)(1));
            if (cond71) goto L1;
        }
        // Register 19 holds the result: it starts at 1 and is cleared only when sub_00245908
        // returns 0. Register 18 is the slot index and register 17 the current slot's byte offset.
        ctx->SetS32(19, (int)(1));
        bool cond72 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // A count of zero or less skips the loop and returns 1.
        if (!cond72)
        {
            ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            bool cond73;
            do
            {
                // The base is reread from offset 12 before every call, so each call uses the
                // stored value; the slot address is base + index × 48.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
                ctx->SetU64(31, 0x002451CCUL);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                sub_00245B30(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                }
                else
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
                    ctx->SetU64(31, 0x002451E0UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                    // When sub_00245B30 returns nonzero for a slot, sub_00245908 is tried on it. A
                    // zero from sub_00245908 sets the result to 0, but the walk still goes on to
                    // the remaining slots.
                    sub_00245908(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
                    }
                    else
                    {
                        bool cond74 = true;
                        ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (cond74) goto L0;
                    }
                    // sub_002458D0 receives the slot with 0 in register 5, and the word at offset
                    // 16 then drops by one, the reverse of what sub_00245240 does when it claims a
                    // slot.
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x002451FCUL);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                    sub_002458D0(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(2));
                    L0:
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                }
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
                cond73 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Index and offset advance together; for example, index 2 sits at offset 96.
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 48));
            }
            while (cond73);
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Address: 0x00245240
    public static void sub_00245240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245240, ctx, ram)) return;
        // This uses the same 80-byte frame layout as sub_00245180. Register 16 keeps the object,
        // and register 19 keeps the second argument for sub_002458D0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
        // A count at offset 28 of zero or less skips the search and returns 0.
        bool cond75 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (!cond75)
        {
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            bool cond76;
            do
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
                ctx->SetU64(31, 0x0024527CUL);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(18)));
                // The search stops at the first slot for which sub_00245B30 returns 0; a nonzero
                // result moves on to the next slot.
                sub_00245B30(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                }
                else
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x00245294UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(18)));
                    // The found slot is passed to sub_002458D0 with the saved second argument, and
                    // the word at offset 16 is then raised by one.
                    sub_002458D0(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                    // The result is the slot's address, base + offset. For example, the third slot
                    // of a table based at 0x1000 is 0x1000 + 96 = 0x1060.
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(18)));
                    bool cond77 = true;
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(3));
                    if (cond77) goto L0;
                }
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                cond76 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 48));
            }
            while (cond76);
        }
        // No slot qualified, so the result is 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
