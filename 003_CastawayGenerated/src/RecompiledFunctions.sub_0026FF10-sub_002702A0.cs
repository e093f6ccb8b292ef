/*
 * A group of static routines that work on emulated MIPS state: general and floating-point
 * registers in the context, and memory in the RAM block. Nearly every routine has the same shape.
 * It checks entry with RuntimeDispatcher, lowers register 29 (the stack pointer) to make a frame,
 * and saves register 31 and any of registers 16–18 it uses. It loads register 31 with a fixed
 * return address before each call, then restores everything and passes the restored register 31 to
 * OnReturn. Several routines end by calling sub_0026EDC8 with the word at offset 8 of the object
 * in register 4, floating-point register 12 cleared to 0.0f, and a small code of 1, 2 or 3 in
 * register 5.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions translated to C#.
/// Each function corresponds to a region of the original MIPS binary.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from MIPS at 0x0026FF10.</summary>
    public static unsafe void sub_0026FF10(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the stack adjustment,
        // so no frame is pushed or popped on that path.
        if (RuntimeDispatcher.CheckEntry(0x0026FF10, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetS32(2, 4784128);
        // The 32-byte frame holds the full 128-bit register 16 at offset 16 and register 31 at
        // offset 0. This frees register 16 to keep the incoming object pointer across calls; both
        // are read back just before OnReturn.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2555692);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 10500));
        // Register 4 holds the word read from 4794628 (4784128 + 10500). A zero result in register
        // 2 skips all the remaining work.
        sub_00270428(ctx, ram);
        {
            // The condition is captured before the next line because that line sits in the branch
            // delay slot, so register 3 is set whichever way the branch goes.
            bool __delay = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, 5308416);
            if (!__delay)
            {
                (*ctx).SetS32(2, 5308416);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 19532));
                (*ctx).SetS32(5, 1);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384u));
                // The word at 5327948 (5308416 + 19532) is used as a pointer, and its field at +40
                // is set to 1. Register 3 came from a wrapped 32-bit address: 5308416 + 4294944384
                // wraps to 5285504.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 40u, (*ctx).GetU32(5));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 152u, (*ctx).GetU32(0));
                (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 90u));
                // The halfword at +94 is cleared. The halfword at +90 is then read zero-extended,
                // has bit 0 ORed in, and only its low 16 bits are stored back, so its other bits
                // are kept.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 94u, (ushort)(*ctx).GetU32(0));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)1);
                (*ctx).SetU64(31, 2555744);
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 90u, (ushort)(*ctx).GetU32(2));
                // Register 4 still holds the pointer from 5327948 and register 5 still holds 1,
                // since nothing between their setting and this call changed them.
                sub_0034E330(ctx, ram);
                (*ctx).SetS32(2, 5308416);
                (*ctx).SetU64(31, 2555756);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944388u));
                // The argument is the word at 5285508, because 5308416 + 4294944388 wraps in
                // 32-bit unsigned arithmetic.
                sub_002224E0(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
                (*ctx).SetU64(31, 2555772);
                (*ctx).SetS32(5, 1);
                // Register 16 still holds the incoming object, so register 4 gets its word at +8.
                // Floating-point register 12 gets the bits of register 0, which is 0.0f, and
                // register 5 gets 1.
                sub_0026EDC8(ctx, ram);
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x0026FF90.</summary>
    public static unsafe void sub_0026FF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FF90, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // This 16-byte frame saves only register 31, because the call overwrites it.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2555808);
        (*ctx).SetS32(4, 2);
        // Register 4 is 2. Register 2 is not touched after the call, so whatever the callee leaves
        // there is also what this routine returns.
        sub_00270900(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x0026FFB0.</summary>
    public static unsafe void sub_0026FFB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FFB0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2555848);
        (*ctx).SetS32(4, 2);
        // The result of calling sub_00270940 with 2 is copied into register 3, and that copy
        // chooses among three outcomes.
        sub_00270940(ctx, ram);
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        {
            // A zero result skips everything. The test is taken before the delay-slot line
            // replaces register 2 with the result minus 2.
            bool __delay = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(3) + -2);
            if (!__delay)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(2) < 2UL ? 1UL : 0UL);
                {
                    // Comparing the result minus 2 as unsigned against 2 selects only results 2
                    // and 3. For example, 3 gives 1, which is below 2. Result 1 gives -1, which is
                    // huge as an unsigned value, and 5 gives 3, so both go to the else path.
                    // Register 5 is set to 1 in the delay slot on both paths.
                    bool delayTaken21 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(5, 1);
                    if (!delayTaken21)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                        (*ctx).SetU64(31, 2555884);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8));
                        // Two loads give register 4 the word at +8 of the word at +8 of the
                        // object, and register 5 is 1.
                        sub_0026EE40(ctx, ram);
                    }
                    else
                    {
                        (*ctx).SetS32(2, 1);
                        // Only a result of exactly 1 reaches sub_0026EDC8 with code 2. Other
                        // values, such as 4 or 7, fall through and do nothing.
                        if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                        {
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
                            (*ctx).SetU64(31, 2555920);
                            (*ctx).SetS32(5, 2);
                            sub_0026EDC8(ctx, ram);
                        }
                    }
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270020.</summary>
    public static unsafe void sub_00270020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270020, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(5, 3);
        (*ctx).SetU64(31, 2555960);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8));
        // Register 4 is replaced by the word at +8 of the incoming object. With register 5 at 3
        // and floating-point register 12 at 0.0f, this matches the shared call pattern.
        sub_0026EDC8(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270048.</summary>
    public static unsafe void sub_00270048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270048, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // Raises register 29 by 32 and then enters sub_00270050, which lowers it by 48, so its
        // frame sits 16 bytes below the caller's. There is no OnReturn here; the one in
        // sub_00270050 is the only one.
        sub_00270050(ctx, ram);
    }

    /// <summary>Recompiled from MIPS at 0x00270050.</summary>
    public static unsafe void sub_00270050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270050, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // The 48-byte frame saves registers 16 and 17 as 128-bit values at offsets 32 and 16, and
        // register 31 at 0. Register 16 then holds the base 5308416 and register 17 holds the
        // incoming object.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetS32(16, 5308416);
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 2288));
        {
            // The pointer read from 5310704 is tested before the delay slot adds 36. A null
            // pointer skips both calls, while a nonzero one is passed as pointer + 36.
            bool __delay = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 36);
            if (!__delay)
            {
                (*ctx).SetU64(31, 2556028);
                (*ctx).SetS32(5, 32);
                // Called with (pointer + 36, 32).
                sub_00246F48(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 2288));
                (*ctx).SetS32(5, 32);
                (*ctx).SetU64(31, 2556044);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 36);
                // The pointer is reloaded and the 36 added again because argument registers are
                // not kept across calls under the MIPS calling convention. sub_00246F58 then gets
                // the same pair.
                sub_00246F58(ctx, ram);
            }
        }
        (*ctx).SetS32(2, 5308416);
        (*ctx).SetS32(5, 3);
        (*ctx).SetU64(31, 2556060);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944404u));
        // Runs whatever the pointer test gave, with register 4 set to the word at 5285524 (5308416
        // + 4294944404 wrapped) and register 5 set to 3.
        sub_00249FB8(ctx, ram);
        // Register 17 is callee-saved, so it still holds the incoming object here; its fields at
        // +12 and +28 are cleared.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(0));
        (*ctx).SetS32(4, 5308416);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 28u, (*ctx).GetU32(0));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 19376);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2556088);
        (*ctx).SetS32(6, 27);
        // The arguments are 5327792 (5308416 + 19376), 0 (register 0 plus register 0) and 27.
        sub_00328A40(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x002700D0.</summary>
    public static unsafe void sub_002700D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002700D0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2556136);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 60);
        // The first call gets the address object + 60, and the second gets the object itself,
        // reloaded from register 16.
        sub_0026F148(ctx, ram);
        (*ctx).SetU64(31, 2556144);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00264408(ctx, ram);
        (*ctx).SetU64(31, 2556152);
        // sub_00270290 only performs the entry check and return notification.
        sub_00270290(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270108.</summary>
    public static unsafe void sub_00270108(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270108, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2556200);
        // Clears the word at 5327920 (5308416 + 19504) before the call. Register 5 is zero and
        // register 4 is still the incoming object.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 19504u, (*ctx).GetU32(0));
        sub_0026EE78(ctx, ram);
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        {
            // Register 2 becomes object + 60 in the delay slot. A nonzero result is stored at +4
            // of that block (object + 64) and the word at +16 (object + 76) is cleared. A zero
            // result leaves both alone.
            bool __delay = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(16) + 60);
            if (!__delay)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetU32(3));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16u, (*ctx).GetU32(0));
            }
        }
        (*ctx).SetS32(2, 5308416);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20224u));
        {
            // The word at 5328640 is tested, and register 16 is restored in the delay slot on both
            // paths. A nonzero value is passed as register 4 to sub_00346220, and register 16 is
            // read again afterwards.
            bool __delay = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            if (!__delay)
            {
                (*ctx).SetU64(31, 2556244);
                sub_00346220(ctx, ram);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            }
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270168.</summary>
    public static unsafe void sub_00270168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270168, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2556280);
        // This routine is a thin wrapper. The argument registers pass through unchanged, and the
        // frame exists only to keep register 31 across the call.
        sub_00264268(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270188.</summary>
    public static unsafe void sub_00270188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270188, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 116));
        {
            // The word at +116 of the object is tested. Register 31 is restored in the delay slot,
            // so a zero value returns at once. A nonzero value calls sub_0026F1C8 with object + 60
            // and restores register 31 again, since the call overwrote it.
            bool delayTaken57 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            if (!delayTaken57)
            {
                (*ctx).SetU64(31, 2556324);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 60);
                sub_0026F1C8(ctx, ram);
                (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            }
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x002701B8.</summary>
    public static unsafe void sub_002701B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002701B8, ctx, ram)) return;
        // The body only checks entry and reports return; registers and memory are left unchanged.
        // The same holds for sub_00270278 through sub_00270298.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x002701C0.</summary>
    public static unsafe void sub_002701C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002701C0, ctx, ram)) return;
        (*ctx).SetS32(3, 1);
        {
            // The test of register 5 comes first. The store of 1 to +12 of the object in register
            // 4 is in the delay slot, so it happens even when register 5 is zero.
            bool __delay = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 12u, (*ctx).GetU32(3));
            if (!__delay)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 672));
                // With a nonzero second pointer, this sets +688 to 1, sets bit 0 of +672, sets the
                // object's +40 to 1 and sets +700 to 1. sub_002701F0 clears that same bit 0.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 688u, (*ctx).GetU32(3));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (ulong)1);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 672u, (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 40u, (*ctx).GetU32(3));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 700u, (*ctx).GetU32(3));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x002701F0.</summary>
    public static unsafe void sub_002701F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002701F0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // The 64-byte frame saves registers 16, 17 and 18 as 128-bit values, plus register 31.
        // Register 16 takes the second argument, register 17 the result (starting at 0), and
        // register 18 the third argument.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        {
            // A zero register 16 leaves register 17 at 0, so the routine returns 0 without making
            // any call.
            bool delayTaken69 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            if (!delayTaken69)
            {
                (*ctx).SetS32(2, 5308416);
                (*ctx).SetU64(31, 2556448);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944388u));
                // Register 4 is the word at 5285508. The unsigned test 0 < result then turns any
                // nonzero return into 1.
                sub_002550D8(ctx, ram);
                (*ctx).SetU64(17, (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1UL : 0UL);
            }
        }
        {
            // Only a result of 1 continues. ANDing with -2, which has every bit set except bit 0,
            // clears just that bit of +672; for example, 5 becomes 4.
            bool delayTaken70 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5308416);
            if (!delayTaken70)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20120));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 672));
                (*ctx).SetS32(3, -2);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
                (*ctx).SetU64(31, 2556488);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 672u, (*ctx).GetU32(2));
                // Register 4 holds the object from register 16.
                sub_0030F970(ctx, ram);
                {
                    bool delayTaken71 = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    // A nonzero third argument is passed in register 4 with register 5 set to -1;
                    // a zero one skips the call.
                    if (!delayTaken71)
                    {
                        (*ctx).SetU64(31, 2556504);
                        (*ctx).SetS32(5, -1);
                        sub_0030E020(ctx, ram);
                    }
                }
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // Register 2 was copied from register 17 before the restores, so the result is 1 only when
        // both the second argument and the sub_002550D8 result were nonzero.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270278.</summary>
    public static unsafe void sub_00270278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270278, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270280.</summary>
    public static unsafe void sub_00270280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270280, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270288.</summary>
    public static unsafe void sub_00270288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270288, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270290.</summary>
    public static unsafe void sub_00270290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270290, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x00270298.</summary>
    public static unsafe void sub_00270298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00270298, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from MIPS at 0x002702A0.</summary>
    public static unsafe void sub_002702A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002702A0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2556600);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        // Register 4 is the word at +8 of the object, and the returned register 2 is then turned
        // into a float.
        sub_00270498(ctx, ram);
        {
            // A register 2 that is non-negative as a 64-bit value is converted directly. A
            // negative one is shifted right by 1 as unsigned, has its dropped low bit ORed back
            // in, is converted and is then added to itself. For example, 4294967294 becomes
            // 2147483647, about 2147483648.0, and doubles to about 4294967296.0.
            bool __delay = (*ctx).GetS64(2) < 0L;
            (*ctx).SetS32(3, (int)((*ctx).GetU32(2) >> 1));
            if (!__delay)
            {
                (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
                (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (ulong)1);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
                (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
                (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[0]);
            }
        }
        (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[12]);
        // The value is compared with 0.0f from floating-point register 12. If they are equal, only
        // register 16 is restored; otherwise sub_0026EDC8 gets the word at +8 of the object and
        // code 2, with register 12 still 0.0f.
        if ((*ctx).Cop1Condition)
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }
        else
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            (*ctx).SetU64(31, 2556688);
            (*ctx).SetS32(5, 2);
            sub_0026EDC8(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
