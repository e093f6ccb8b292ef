/*
 * Routines that work on a modeled CPU register file (`ctx`) and guest memory (`ram`, accessed
 * through `Ps2Memory`), following the MIPS register convention: register 29 is the stack pointer,
 * 31 the return address, 4 and 5 carry arguments, 2 carries the result, and 0 reads as zero. Every
 * routine first asks `RuntimeDispatcher.CheckEntry` whether to run at all. Routines that make
 * calls save register 31, and any of registers 16/17 they use, in a stack frame and restore them
 * before `OnReturn`. Several routines call through a table reached from an object's first word,
 * and others read fixed global addresses or clamp an index into a global table. `sub_00347490`
 * continues straight into `sub_00347498`, and `sub_00347510` into `sub_003475C8`.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// 0x347420..0x347490
    /// </summary>
    public static void sub_00347420(CpuContext* ctx, byte* ram) {
        // Takes an object pointer in register 4 and keeps it in register 16. It makes two table
        // calls on that object and, between them, decrements a counter at object+3396.
        if (RuntimeDispatcher.CheckEntry(0x00347420u, ctx, ram)) return;
        // 48-byte frame: sp+32 holds the old register 16, sp+16 holds register 31, and sp+0 holds
        // a copy of the object pointer.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(uint)65535);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(16));
        // The object's first word points to a table. The signed halfword at +16 is added to the
        // object pointer to form the call's register 4, and the word at +20 is the call target.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));

        uint __jalr = ctx->GetU32(2);
        // Register 31 is set to the address that follows the call, as a jump-and-link would, so
        // the callee's `OnReturn` receives it.
        ctx->SetU64(31, 0x00347450u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__jalr, ctx, ram);
        // The counter is reloaded after the call because the callee may have changed it.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 3396))));

        ctx->SetS32(3, ctx->GetS32(3) + -1);
        // The zero test is taken on the decremented value before it is stored. For example, 1
        // becomes 0 and clears the word at +3384, while 2 becomes 1 and leaves it unchanged.
        bool __bc0 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 3396), ctx->GetU32(3));
        if (!__bc0) {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 3384), ctx->GetU32(0));
        }

        // The object pointer is read back from the stack copy at sp+0, then the same table pattern
        // runs with offsets +24 (adjustment) and +28 (target).
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28))));

        uint __jalr2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0034747Cu);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__jalr2, ctx, ram);
        // Saved registers are restored from the frame before the 48 bytes are released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347490..0x347498
    /// </summary>
    public static void sub_00347490(CpuContext* ctx, byte* ram) {
        // Releases a 48-byte frame (the size `sub_00347420` allocates) and then runs
        // `sub_00347498` in place, which issues the return.
        if (RuntimeDispatcher.CheckEntry(0x00347490u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_00347498(ctx, ram);
    }

    /// <summary>
    /// 0x347498..0x3474C8
    /// </summary>
    public static void sub_00347498(CpuContext* ctx, byte* ram) {
        // Calls a table entry on an object reached through a fixed global pointer and passes
        // register 5 through to it.
        if (RuntimeDispatcher.CheckEntry(0x00347498u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5963776);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // The offset 4294936180 wraps to -31116, so the word is read from 5963776 - 31116 =
        // 5932660. That word is the object pointer.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294936180u))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0))));
        // The halfword at +56 and the target at +60 come from the object's table, following the
        // same pattern as in `sub_00347420`.
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60))));

        uint __jalr = ctx->GetU32(2);
        ctx->SetU64(31, 0x003474BCu);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__jalr, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x3474C8..0x3474F0
    /// </summary>
    public static void sub_003474C8(CpuContext* ctx, byte* ram) {
        // Calls `sub_0034BC30` with 316 in register 4, then passes its register-2 result as
        // register 4 to `sub_0034B9C8`.
        if (RuntimeDispatcher.CheckEntry(0x003474C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x003474D8u);
        ctx->SetS32(4, 316);
        sub_0034BC30(ctx, ram);
        ctx->SetU64(31, 0x003474E0u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0034B9C8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x3474F0..0x347510
    /// </summary>
    public static void sub_003474F0(CpuContext* ctx, byte* ram) {
        // Forwards all argument registers unchanged to `sub_0034B9C8`; only register 31 is saved
        // around the call.
        if (RuntimeDispatcher.CheckEntry(0x003474F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x00347500u);
        sub_0034B9C8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347510..0x347530
    /// </summary>
    public static void sub_00347510(CpuContext* ctx, byte* ram) {
        // Passes register 4 through to `sub_003475C8` with register 5 = 2. Because 2 & 1 is 0,
        // that routine skips its final `sub_0034BC78` call.
        if (RuntimeDispatcher.CheckEntry(0x00347510u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x00347520u);
        ctx->SetS32(5, 2);
        sub_003475C8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347530..0x347568
    /// </summary>
    public static void sub_00347530(CpuContext* ctx, byte* ram) {
        // Calls a table entry on the object in register 4 with register 5 = 3, using offsets +48
        // (adjustment) and +52 (target).
        if (RuntimeDispatcher.CheckEntry(0x00347530u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // A null object pointer skips the call entirely, and the routine just returns.
        bool __bc0 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (!__bc0) {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0))));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 48))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52))));

            uint __jalr = ctx->GetU32(3);
            ctx->SetU64(31, 0x00347558u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__jalr, ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347568..0x347578
    /// </summary>
    public static void sub_00347568(CpuContext* ctx, byte* ram) {
        // Returns the fixed address 6029312 - 28560 = 6000752 in register 2.
        if (RuntimeDispatcher.CheckEntry(0x00347568u, ctx, ram)) return;
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -28560);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347578..0x347588
    /// </summary>
    public static void sub_00347578(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347578u, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // The offset wraps to -28548, so this returns the word at 6000764, which is 12 bytes past
        // the address `sub_00347568` returns.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294938748u))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347588..0x347598
    /// </summary>
    public static void sub_00347588(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347588u, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // The offset wraps to -28544, so this returns the word at 6000768, which is 16 bytes past
        // the `sub_00347568` address.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294938752u))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347598..0x3475C8
    /// </summary>
    public static void sub_00347598(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347598u, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // The offset wraps to -28540, so this returns the halfword at 6000772, zero-extended
        // rather than sign-extended.
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4294938756u))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x3475C8..0x347630
    /// </summary>
    public static void sub_003475C8(CpuContext* ctx, byte* ram) {
        // Initializes the object in register 4 using a flag word in register 5. It writes two
        // fixed addresses into the object, calls `sub_0034BE10` and `sub_00193000`, and, if flag
        // bit 0 is set, calls `sub_0034BC78`.
        if (RuntimeDispatcher.CheckEntry(0x003475C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5111808);
        // Registers 16 and 17 are saved because they carry the flags and the object pointer across
        // the calls below.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetS32(3, 5111808);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 5111808 - 23728 = 5088080 is stored at object+24, and 5111808 - 23656 = 5088152 is
        // stored at object+0.
        ctx->SetS32(2, ctx->GetS32(2) + -23728);
        ctx->SetS32(3, ctx->GetS32(3) + -23656);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetU32(2));
        ctx->SetU64(31, 0x003475FCu);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(3));
        // Register 4 still holds the object pointer here, so it is the argument.
        sub_0034BE10(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00347608u);
        // `sub_00193000` receives the object in register 4 and 0 in register 5.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00193000(ctx, ram);
        // Only bit 0 of the saved flags matters. For example, 3 calls `sub_0034BC78` and 2 skips
        // it.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        bool __bc0 = ctx->GetU64(16) == ctx->GetU64(0);
        // The flag test must come before this restore, because the restore overwrites register 16.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (!__bc0) {
            ctx->SetU64(31, 0x0034761Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0034BC78(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347630..0x347638
    /// </summary>
    public static void sub_00347630(CpuContext* ctx, byte* ram) {
        // Does nothing but return; no registers or memory are touched.
        if (RuntimeDispatcher.CheckEntry(0x00347630u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347638..0x347640
    /// </summary>
    public static void sub_00347638(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347638u, ctx, ram)) return;
        // Returns the unsigned halfword at object+132.
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 132))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347640..0x347680
    /// </summary>
    public static void sub_00347640(CpuContext* ctx, byte* ram) {
        // Treats register 4 as a 1-based index, converts it to 0-based, and clamps it to the range
        // 0 through count-1. The count comes from the word at 4794300. It returns the word at
        // 4827584 + index*4.
        if (RuntimeDispatcher.CheckEntry(0x00347640u, ctx, ram)) return;
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        // A zero or negative input becomes index 0. For example, an input of 0 gives -1, which is
        // then raised to 0.
        if (ctx->GetS64(4) < 0L) {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10172))));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            // An index past the last entry is capped. For example, an input of 5 with a count of 3
            // gives index 4, which is capped to 2.
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0UL);
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(4, ctx->GetU64(3));
            }
        }

        ctx->SetS32(2, 4849664);
        // Each table entry is 4 bytes, so index 2 reads 4827584 + 8.
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + -22080);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x347680..0x3476C0
    /// </summary>
    public static void sub_00347680(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347680u, ctx, ram)) return;
        // Same clamped lookup as `sub_00347640`, but the 1-based index is read from the word at
        // object+60 instead of from register 4.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 60))));
        ctx->SetS32(4, ctx->GetS32(2) + -1);
        if (ctx->GetS64(4) < 0L) {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10172))));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0UL);
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(4, ctx->GetU64(3));
            }
        }

        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + -22080);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x3476C0..0x3476F0
    /// </summary>
    public static void sub_003476C0(CpuContext* ctx, byte* ram) {
        // Calls `sub_003174E8` with the object in register 4, then stores 1 at object+20. Register
        // 16 holds the object pointer across the call.
        if (RuntimeDispatcher.CheckEntry(0x003476C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x003476D4u);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003174E8(ctx, ram);
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // The store uses register 16 because register 4 may not survive the call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x3476F0..0x347780
    /// </summary>
    public static void sub_003476F0(CpuContext* ctx, byte* ram) {
        // Flips the state word at object+36 and reports the new state to `sub_004641E0`. If the
        // word at object+8 is nonzero, it also passes the state on to `sub_00348658` and to a slot
        // derived from the word at object+28.
        if (RuntimeDispatcher.CheckEntry(0x003476F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 1);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36))));
        // A state of 1 becomes 2; any other value, including 2, becomes 1.
        bool __bc0 = ctx->GetU64(3) == ctx->GetU64(4);
        ctx->SetS32(2, 2);
        if (!__bc0) {
            bool __bc1 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 1);
            if (__bc1) {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(4));
            }
            else {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(2));
            }
        }
        else {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(2));
        }

        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36))));
        ctx->SetS32(4, 5963776);
        // The first argument is the fixed address 5963776 - 30304 = 5933472.
        ctx->SetS32(4, ctx->GetS32(4) + -30304);
        // Register 5 becomes 1 exactly when the new state is 2, since the XOR gives 0 and 0 < 1. A
        // new state of 1 gives 3, which yields 0.
        ctx->SetU64(5, ctx->GetU64(5) ^ 2);
        ctx->SetU64(31, 0x00347744u);
        ctx->SetU64(5, ctx->GetU64(5) < 1UL ? 1UL : 0UL);
        sub_004641E0(ctx, ram);
        // A zero word at object+8 skips the remaining calls and stores.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        else {
            ctx->SetU64(31, 0x00347758u);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36))));
            sub_00348658(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
            // 131072 | 32768 = 163840, so the state is written to (word at object+28) + 163840 +
            // 30360, that is, word+194200.
            ctx->SetS32(3, 131072);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36))));
            ctx->SetU64(3, ctx->GetU64(3) | (ulong)(uint)32768);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 30360), ctx->GetU32(4));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00347780(CpuContext* ctx, byte* ram) {
        // If the word at object+28 is nonzero, it calls `sub_003176B8` with the incoming
        // arguments, then `sub_0031DF00` with the word at object+8 and 0, then `sub_001872E8` with
        // the word at +28 and the original register 5.
        if (RuntimeDispatcher.CheckEntry(0x00347780u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
        bool __bc0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 is copied into register 17 so it survives the first two calls for use in the
        // last one.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!__bc0) {
            ctx->SetU64(31, 0x003477A8u);
            sub_003176B8(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
            ctx->SetU64(31, 0x003477B4u);
            // Register 5 is zeroed for `sub_0031DF00`.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0031DF00(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
            ctx->SetU64(31, 0x003477C0u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001872E8(ctx, ram);
        }

        // Registers 16 and 17 are restored on both paths before the 48-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
