/*
 * Implements seven guest routines as C# methods over a register context and a flat guest memory.
 * Each first asks RuntimeDispatcher.CheckEntry whether to run, and each ends by handing the return
 * address in register 31 to RuntimeDispatcher.OnReturn. The larger routines build a stack frame
 * through register 29 and save the registers they must preserve and register 31. Arguments arrive
 * in registers 4 to 6 (a0 to a2 below), results leave in register 2, and register 0 is read as
 * zero. Most work is calls through a per-object table whose pointer sits at +0x20 of a0: an entry
 * pairs a signed 16-bit adjustment, added to the object pointer to form the callee's a0, with a
 * call target four bytes later.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// When a2 is at least 3 as a signed 64-bit value, runs one sub_001B7348 call and six
    /// sub_001DEF78 calls on a1. Under two field checks it then makes one table call on a0. Below 3
    /// it only builds and tears down the frame.
    /// </summary>
    public static void sub_00147698(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry makes the method return before the frame is touched, so
        // this method changes no register or memory in that case.
        if (RuntimeDispatcher.CheckEntry(0x147698, ctx, ram)) return;
        // Reserves 0x30 bytes: the 128-bit registers 16 and 17 go at +0x20 and +0x10 and the
        // return address at +0. The epilogue reads the same offsets, so both ends must stay in
        // step.
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        ctx->SetU64(6, (ctx->GetS64(6) < 3) ? 1UL : 0UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        // Registers 16 and 17 keep a0 and a1 across the calls below, because registers 4 to 6 are
        // reloaded before every call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 31 must be saved here, before the first call overwrites it with a return
        // address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 6 now holds 1 when a2 was below 3. Example: a2 = 2 gives 1, so the body is
        // skipped; a2 = 3 gives 0 and the body runs; negative values also skip.
        var isBelowThree = ctx->GetU64(6) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isBelowThree)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            // Before each call, register 31 is loaded with the address just after the call site,
            // which the callee hands to OnReturn. Arguments here are a0 = the second argument, a1
            // = obj+4 and a2 = 1.
            ctx->SetU64(31, 0x1476C8);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            // Six sub_001DEF78 calls follow, identical except for a1, which walks offsets 24 to 29
            // (0x18 to 0x1D) of the first argument one byte apart.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 24);
            ctx->SetU64(31, 0x1476D8);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 25);
            ctx->SetU64(31, 0x1476E8);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 26);
            ctx->SetU64(31, 0x1476F8);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 27);
            ctx->SetU64(31, 0x147708);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 28);
            ctx->SetU64(31, 0x147718);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 29);
            ctx->SetU64(31, 0x147728);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            // The table call runs only when the word at +0xC of the second argument is zero and
            // the word at +0x8 of the first argument is non-zero; otherwise control falls to the
            // epilogue.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xc));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                    // Passes as a1 the byte at +0x18, the same address given to the first
                    // sub_001DEF78 call.
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0x18));
                    // Table entry 0x60/0x64: the target is copied out of register 3 before
                    // registers 31 and 4 are set for the call.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x60));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x64));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x147758);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
            }
        }
        // The restore order is free, but register 29 must be raised last because every load here
        // is relative to it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies fields from the object in a1 (register 17) into the object in a0 (register 16). The
    /// word at +0x4, the bytes at +0x19 to +0x1D and the word at +0x14 are copied directly. The
    /// byte at +0x18 is instead passed as a1 to the destination's table entry at 0x60/0x64. A
    /// second table call, through the entry at 0x1D0/0x1D4, finishes the routine.
    /// </summary>
    public static void sub_00147770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x147770, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
        // The +0x4 word is copied before the first table call, so that callee already sees the new
        // value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(2));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x60));
        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x18));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x64));
        uint firstTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x1477A8);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // Each byte is moved with a zero-extended load and an 8-bit store, alternating registers 2
        // and 3.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x19));
        // The destination's table pointer is read again into register 5 because the first indirect
        // call may have changed register 3.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x19, (byte)ctx->GetU32(3));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x1a));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x1a, (byte)ctx->GetU32(2));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x1b));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x1b, (byte)ctx->GetU32(3));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x1c));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x1c, (byte)ctx->GetU32(2));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x1d));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x1d, (byte)ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14, ctx->GetU32(2));
        // The entry at 0x1D0/0x1D4 is used the same way: its halfword plus the destination pointer
        // gives a0.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x1d0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x1d4));
        uint secondTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x1477EC);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 only when three things hold: the words at +0x8 and +0xC of a0 are
    /// non-zero, and six table calls all return non-zero. The calls go through entries 0x28/0x2C to
    /// 0x50/0x54 in 8-byte steps. The first zero result stops the chain and 0 is returned. Example:
    /// results 1, 5, 0 return 0 and leave the last three entries uncalled.
    /// </summary>
    public static void sub_00147810(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x147810, ctx, ram)) return;
        // The 0x50-byte frame holds registers 16 to 19 from +0x40 down to +0x10 and the return
        // address at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -0x50);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
        var isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 19 is the result. It stays 0 on every early exit and is set only after the
        // sixth call.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isZero)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
            isZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!isZero)
            {
                // The first call needs no reload of a1 and a2, since registers 5 and 6 still hold
                // the incoming arguments.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x28));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2c));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x147860);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                isZero = ctx->GetU64(2) == ctx->GetU64(0);
                // Before each later call, a1 is reloaded from register 18 and a2 from register 17,
                // as the previous callee may have changed them.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                if (!isZero)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x30));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x34));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x147880);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    isZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!isZero)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x38));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3c));
                        target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x1478A0);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        isZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!isZero)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x40));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x44));
                            target = ctx->GetU32(2);
                            ctx->SetU64(31, 0x1478C0);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            isZero = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            if (!isZero)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x48));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4c));
                                target = ctx->GetU32(2);
                                ctx->SetU64(31, 0x1478E0);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                isZero = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                if (!isZero)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54));
                                    target = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x147900);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                    // The unsigned test 0 < result maps any non-zero result to 1
                                    // (7 gives 1) and 0 to 0.
                                    ctx->SetU64(19, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
                                }
                            }
                        }
                    }
                }
            }
        }
        // The result is copied into register 2 before the epilogue, covering the early exits as
        // well.
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls the table entry at 0x20/0x24 of the object in a0 with a1 = 1 and a2 = 0, adjusting a0
    /// by the entry's halfword. Whatever the callee leaves in register 2 is returned unchanged, and
    /// only the return address is saved, in a 16-byte frame.
    /// </summary>
    public static void sub_00147928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x147928, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        ctx->SetS32(5, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x20));
        // Register 7 holds the adjustment only briefly, so a0 is not overwritten before the table
        // entry is read.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x14794C);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the byte index at +0x18 of the object in a0, then refreshes +0x10 and +0x4 from it; the
    /// word at +0x8 points to a word holding an array base. If the byte already at +0x18 is below a
    /// bound (signed), the argument byte is stored. Otherwise sub_001249A0 is called with obj+4 and
    /// 0, its result goes as a1 to the table entry 0x180/0x184, and that call's result is stored.
    /// The entry at base + index * 0x18 goes to +0x10, and that entry's word at +0xC goes to +0x4.
    /// </summary>
    public static void sub_00147958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x147958, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        // Only the low byte of a1 is kept, matching the 8-bit store below.
        ctx->SetU64(5, ctx->GetU64(5) & 0xff);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x18));
        if (!isEmpty)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
        else
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // Compares the byte currently stored with the bound. With bound 5, a stored 3 gives 1 and
        // the argument is written; a stored 5, or any byte with bound 0, goes to the else branch.
        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
        if (ctx->GetU64(2) != ctx->GetU64(0))
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 0x18, (byte)ctx->GetU32(5));
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x20));
            ctx->SetS32(4, ctx->GetS32(18) + 0x4);
            // The argument byte in register 5 is overwritten here, so this branch stores the
            // indirect call's result rather than the argument.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x180));
            // Register 16 now points at the table entry 0x180 and register 17 at the adjusted
            // object; both survive sub_001249A0 for the indirect call.
            ctx->SetS32(16, ctx->GetS32(16) + 0x180);
            ctx->SetU64(31, 0x1479B8);
            ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
            sub_001249A0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x1479C8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 0x18, (byte)ctx->GetU32(5));
        }
        ctx->SetS32(5, 0x18);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x18));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
        // The index is zero-extended from a byte, so the product is at most 255 * 0x18 = 0x17E8.
        // Example: index 3 gives 0x48, with LO = 0x48 and HI = 0.
        long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
        ctx->LO = (ulong)((int)product);
        ctx->HI = (ulong)(int)((product) >> 0x20);
        ctx->SetS32(2, (int)product);
        // Registers 16, 17 and 31 are restored early, since the final stores use only registers
        // 18, 3 and 2. Register 18 comes back last because it still addresses the object.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // The entry pointer stored at +0x10 is what sub_00147A10 returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x10, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x4, ctx->GetU32(2));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at +0x10 of a0, where sub_00147958 stores the entry pointer.
    /// No frame is built, since nothing is called.
    /// </summary>
    public static void sub_00147A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x147A10, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x10));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at +0xC of a0 in register 2, without building a frame.
    /// </summary>
    public static void sub_00147A18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x147A18, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xc));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
