/*
 * These methods run MIPS-style code on a CpuContext (ctx) and guest memory (ram). Most take an
 * object pointer in register 4, read and write its fields at fixed byte offsets, and call other
 * generated methods or table targets. Each method first asks RuntimeDispatcher.CheckEntry whether
 * to skip its body, and finishes by passing register 31 to OnReturn. sub_0011D380 initialises the
 * fields that later methods use: the flag word at +1708, the pointers at +144, +148 and +1716, the
 * float pair at +424/+428, and the word at +180. sub_0011D578 then steps through a fixed sequence
 * of calls on the same object.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Initialises the object in register 4, with a second pointer in register 5 stored at +144. It
    /// clears many fields, stores results of two calls, makes two table-dispatched calls and
    /// returns 1 in register 2.
    /// </summary>
    public static void sub_0011D380(CpuContext* ctx, byte* ram) {
        // If CheckEntry returns true, the method returns before building a frame, so no register
        // or memory state is touched.
        if (RuntimeDispatcher.CheckEntry(0x0011D380u, ctx, ram)) return;
        // Builds a 32-byte frame by lowering register 29. Register 31 is saved at offset 0 and the
        // full 128 bits of register 16 at offset 16, and both are restored in the same slots
        // before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(2, ctx->GetU64(2) | 65534ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Adding register 0 (the MIPS zero register) copies the object pointer into register 16.
        // Register 16 is kept across the calls because callees may change the argument registers.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(5));
        ctx->SetS32(6, ctx->GetS32(5) + 1436);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        // Register 4 = 28 is the only argument set for sub_003C03B0. The stores between here and
        // the call use register 16, so they do not disturb it.
        ctx->SetS32(4, 28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1712u, ctx->GetU32(0));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
        // The word at offset 20 of the register-5 object becomes the pointer at +148.
        // sub_0011D4A8, sub_0011D668 and sub_0011D6A0 all follow this pointer later.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(6));
        // Register 31 is loaded with a return address before every call, because the callee's own
        // OnReturn consumes that value. The caller's original value was already saved on the
        // stack.
        ctx->SetU64(31, 0x0011D3C4ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(2));
        sub_003C03B0(ctx, ram);
        // The result of sub_003C03B0 becomes sub_00122FF8's first argument, with the object as its
        // second argument. sub_00122FF8's result in register 2 is stored at +1724.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011D3D0ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00122FF8(ctx, ram);
        // Raw 32-bit patterns are moved into FPU registers without any integer-to-float
        // conversion. f0 is stored at +1656, and f1 at both +432 and +424.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, 2);
        ctx->SetS32(1, -971243520);
        ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1724u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1656u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 432u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 424u, ctx->GetFpuBits(1));
        // Table dispatch: the object's first word points to a table. The signed halfword at
        // table+272 is added to the object pointer to form register 4, and the word at table+276
        // is the target. The target is taken into a local before register 31 is overwritten.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 452u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 456u, ctx->GetU32(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 272u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 276u));
        var firstTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x0011D424ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 528u, (ushort)ctx->GetU32(0));
        // Register 5 is set to the object for the second table call. The field clears in between
        // use register 16, so they do not depend on what the first call left in other registers.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 548u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1620u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1624u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1628u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1637u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1638u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(0));
        // The second call dispatches through the table of the object at +1716, using a halfword
        // offset at +8 and a target at +12. Register 6 is the +148 pointer plus 924, the same
        // offset that sub_0011D6A0 passes to sub_00403FA0.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1716u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
        ctx->SetS32(6, ctx->GetS32(6) + 924);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        var secondTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x0011D46Cul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Register 2 = 1 is set after the last call, so the method always returns 1 whatever the
        // callees returned.
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards its arguments unchanged to sub_00121D88. It only saves and restores register 31
    /// around that call.
    /// </summary>
    public static void sub_0011D480(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D480u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0011D490ul);
        sub_00121D88(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once with no effect.
    /// </summary>
    public static void sub_0011D4A0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D4A0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decides the word at +1904 of the linked object L (the +148 pointer). It returns 2 when
    /// L+1948 is zero or when +1904 is set to 1, and returns 1 when +1904 is cleared.
    /// </summary>
    public static void sub_0011D4A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D4A8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1948u));
        // When L+1948 is zero, the method returns 2 and leaves L+1904 untouched.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, 2);
        } else {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 236u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
            bool storeFlag;
            // A nonzero word at offset 192 of the object reached through +144 and then +236 clears
            // L+1904 and returns 1.
            if (ctx->GetU64(3) != ctx->GetU64(0)) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1904u, ctx->GetU32(0));
                storeFlag = false;
            } else {
                // The signed halfword at offset 1356 of the +144 object is compared with the word
                // at +476. If they differ, the method sets L+1904 to 1 and returns 2 without
                // calling sub_00348D30.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 1356u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 476u));
                if (ctx->GetU64(2) != ctx->GetU64(3)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                    ctx->SetS32(3, 1);
                    storeFlag = true;
                } else {
                    // sub_00348D30 receives L in register 4 and the +144 object in register 5. A
                    // nonzero result again sets L+1904 to 1.
                    ctx->SetU64(31, 0x0011D4F8ul);
                    sub_00348D30(ctx, ram);
                    bool found = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                    if (found) {
                        ctx->SetS32(3, 1);
                        storeFlag = true;
                    } else {
                        // On a zero result, L+1896 is compared with -1. Any other value stores 1
                        // and returns 2, while -1 clears L+1904 and returns 1.
                        ctx->SetS32(3, -1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1896u));
                        storeFlag = ctx->GetU64(2) != ctx->GetU64(3);
                        ctx->SetS32(3, 1);
                        if (!storeFlag) {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1904u, ctx->GetU32(0));
                        }
                    }
                }
            }
            if (storeFlag) {
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1904u, ctx->GetU32(3));
            } else {
                ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the pointer held at +2176 and then clears that field.
    /// </summary>
    public static void sub_0011D538(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D538u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2176u));
        // Offset 112 of the referenced object is written with 0. The field is then read again, and
        // only a nonzero pointer is passed to sub_003453A0, with 3 in register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 112u, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2176u));
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
            ctx->SetU64(31, 0x0011D564ul);
            ctx->SetS32(5, 3);
            sub_003453A0(ctx, ram);
        }
        // +2176 is cleared on both paths, so a later call finds zero there and does not call
        // sub_003453A0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2176u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs a fixed sequence of steps on the object in register 4. The two pending-flag bits at
    /// +1708 are handled between sub_001031D0 and sub_00103370.
    /// </summary>
    public static void sub_0011D578(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D578u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0011D58Cul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 4 still holds the caller's object, so sub_0011D668 receives it directly. Every
        // later call reloads register 4 from register 16, because callees may change it.
        sub_0011D668(ctx, ram);
        ctx->SetU64(31, 0x0011D594ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001032D0(ctx, ram);
        ctx->SetU64(31, 0x0011D59Cul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0011D6A0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1716u));
        ctx->SetU64(31, 0x0011D5A8ul);
        // sub_00121C38 is given the object at +1716 and the word at +196 instead of the object
        // itself.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        sub_00121C38(ctx, ram);
        ctx->SetU64(31, 0x0011D5B0ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001031D0(ctx, ram);
        // Bit 16 (65536) is tested first. When it is set, sub_0010BA00 is called with the object
        // and object+1596. The flag word is then re-read, since the callee may have changed it,
        // and the mask 0xFFFEFFFF clears only bit 16.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        ctx->SetS32(3, 65536);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool firstClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!firstClear) {
            ctx->SetU64(31, 0x0011D5CCul);
            ctx->SetS32(5, ctx->GetS32(16) + 1596);
            sub_0010BA00(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetS32(2, -131072);
            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        // Bit 17 (131072) is handled the same way with object+1608, and the mask 0xFFFDFFFF clears
        // only bit 17. For example, flags of 0x00030000 run both calls and end as 0.
        ctx->SetS32(3, 131072);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool secondClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!secondClear) {
            ctx->SetU64(31, 0x0011D5FCul);
            ctx->SetS32(5, ctx->GetS32(16) + 1608);
            sub_0010BA00(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetS32(2, -196608);
            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
        }
        ctx->SetU64(31, 0x0011D618ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00103370(ctx, ram);
        // A zero word at +156 clears +444, which sub_0011D380 also clears at initialisation.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444u, ctx->GetU32(0));
        }
        // Six more calls follow in fixed order, each given only the object pointer.
        ctx->SetU64(31, 0x0011D62Cul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010C1D8(ctx, ram);
        ctx->SetU64(31, 0x0011D634ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00107400(ctx, ram);
        ctx->SetU64(31, 0x0011D63Cul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010E5A8(ctx, ram);
        ctx->SetU64(31, 0x0011D644ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010C4B0(ctx, ram);
        ctx->SetU64(31, 0x0011D64Cul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010C7D0(ctx, ram);
        ctx->SetU64(31, 0x0011D654ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001204B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// This is a leaf method: it builds no frame and leaves register 31 unchanged.
    /// </summary>
    public static void sub_0011D668(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D668u, ctx, ram)) return;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1632u));
        ctx->SetS32(2, 1);
        // Only an exact value of 1 at +1632 triggers the work. That value is cleared so the work
        // runs once per setting.
        if (ctx->GetU64(5) == ctx->GetU64(2)) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1632u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1356u));
            if (ctx->GetU64(3) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 148u));
                // Register 5 still holds 1 from the comparison, so 1 is written to offset 1912 of
                // the +148 object. This only happens when the halfword at offset 1356 of the +144
                // object is nonzero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1912u, ctx->GetU32(5));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Treats +428 as the last seen copy of the float at +424 and calls sub_00403FA0 only when the
    /// two differ.
    /// </summary>
    public static void sub_0011D6A0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D6A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 428u));
        // The comparison is a floating-point equality, not a bit comparison. When sub_00403FA0
        // runs, f12 still holds the +424 value, and register 4 is the +148 pointer plus 924.
        ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0], ref ctx->F[12]);
        if (!ctx->Cop1Condition) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetU64(31, 0x0011D6D4ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_00403FA0(ctx, ram);
        }
        // +428 is overwritten with +424 on both paths. For example, with 2.0 at +424 and 1.0 at
        // +428 the call happens once, and a repeat call with +424 still 2.0 skips it.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 428u, ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Acts on bit 20 of +1708 only when the word at +188 is also nonzero. If the bit is set but
    /// +188 is zero, both stay as they are.
    /// </summary>
    public static void sub_0011D6F0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D6F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 1048576);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
            ctx->SetS32(6, 1);
            if (ctx->GetU64(5) != ctx->GetU64(0)) {
                // Register 4 becomes 5767168 + 21856 = 5789024. sub_0040DE70 also gets the +188
                // word in register 5 and 1 in register 6.
                ctx->SetS32(4, 5767168);
                ctx->SetU64(31, 0x0011D72Cul);
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                sub_0040DE70(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                // -1114112 OR 65535 gives ...FFEFFFFF, so the AND clears only bit 20 (1048576).
                // The bit is cleared together with +188 after the call returns.
                ctx->SetS32(2, -1114112);
                ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(0));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once with no effect.
    /// </summary>
    public static void sub_0011D758(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D758u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets +180 to 1; sub_0011D380 resets this field to 0.
    /// </summary>
    public static void sub_0011D760(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D760u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 180u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls through the object's table using a signed halfword at table+56 added to the object
    /// pointer and the target at table+60. Register 5 also carries the target address into the
    /// callee.
    /// </summary>
    public static void sub_0011D770(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D770u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
        var target = ctx->GetU32(5);
        ctx->SetU64(31, 0x0011D78Cul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0011D798(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0011D798u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
