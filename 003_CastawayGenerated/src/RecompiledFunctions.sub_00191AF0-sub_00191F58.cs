/*
 * Small routines over a register file (CpuContext) and a flat guest memory buffer: each body first
 * asks RuntimeDispatcher.CheckEntry whether to run, then moves values between numbered registers
 * and memory through Ps2Memory, and ends by passing register 31 to RuntimeDispatcher.OnReturn.
 * Registers follow the MIPS convention that the mnemonic comments imply: 29 is the stack pointer,
 * 31 the return address, 4 and 5 the first arguments, 2 the result, and 0 reads as zero. Several
 * routines write fixed addresses into offsets 0 and 24 of the object in register 4 and then call
 * sub_00193000 or sub_0017C688. Others call sub_003C03B0 and pass its result to a second call,
 * make a null-checked call through a function pointer read from an object's table, or return a
 * constant or a value at a fixed address. Each routine that calls another saves register 31 in a
 * 16- or 32-byte stack frame first and reloads it before OnReturn, because every call site
 * overwrites it.
 */
namespace Castaway.Generated;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    // sub_00191AF0 @ 0x191af0
    public static unsafe void sub_00191AF0(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true, the routine returns at once and touches no register or
        // memory below; every routine here starts with the same check.
        if (RuntimeDispatcher.CheckEntry(0x00191af0u, ctx, ram)) {
            return;
        }
        // Opens a 16-byte scratch frame; the three zero words stored next fill its bytes 0..11.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));  // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));  // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // sw
        // The ldl at +7 and the ldr at +0 together load the doubleword at sp..sp+7 into register
        // 2, and the lw loads sp+8. Because those bytes were just zeroed, registers 2 and 3 both
        // end as 0.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);  // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));  // ldr
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));  // lw
        // The sdl/sdr pair writes bytes 0..7 at the address in register 5, and the sw writes bytes
        // 8..11, so the net effect is 12 zero bytes at that address.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);  // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));  // sdr
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));  // sw
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191B28 @ 0x191b28..0x191b2c
    public static unsafe void sub_00191B28(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191b28u, ctx, ram)) {
            return;
        }
        // Returns in register 2 the 32-bit word at offset 140 of the object whose address is in
        // register 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));  // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191B30 @ 0x191b30..0x191b44
    public static unsafe void sub_00191B30(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191b30u, ctx, ram)) {
            return;
        }
        // Copying register 0's bits into FPU register 0 returns the float +0.0f, since an all-zero
        // bit pattern is positive zero in IEEE 754.
        ctx->SetFpuBits(0, ctx->GetU32(0));  // mtc1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191B50 @ 0x191b50..0x191b70
    public static unsafe void sub_00191B50(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191b50u, ctx, ram)) {
            return;
        }
        // Register 31 is saved at sp+0 before the call overwrites it and is reloaded afterwards,
        // so OnReturn goes back to this routine's caller.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Each constant is built as a high part plus an offset: 4915200 + 13568 = 4928768
        // (0x4B3500) for register 2, and 4915200 + 11936 = 4927136 (0x4B2EA0) for register 3.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetS32(2, ctx->GetS32(2) + 13568);
        ctx->SetS32(3, ctx->GetS32(3) + 11936);
        // Both words are stored into the object at register 4 (offsets 24 and 0) before
        // sub_00193000 runs, so the callee sees them; registers 4 and 5 reach it unchanged from
        // the caller.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));  // sw
        // 1645428 is 0x191B74, the guest address handed to sub_00193000 as its return address.
        ctx->SetU64(31, 1645428ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));  // sw
        sub_00193000(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191B80 @ 0x191b80..0x191ba8
    public static unsafe void sub_00191B80(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191b80u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetU64(31, 1645456ul);
        // sub_003C03B0 is called with 212 in register 4, and its result in register 2 is then
        // copied into register 4 as the argument of sub_00193530.
        ctx->SetS32(4, 212);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1645464ul);
        // A daddu with register 0 is a plain 64-bit copy, so if sub_003C03B0 returned 0,
        // sub_00193530 receives 0.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // daddu
        sub_00193530(ctx, ram);
        // Register 2 is not changed after the second call, so the caller gets sub_00193530's
        // result.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191BA8 @ 0x191ba8..0x191bc8
    public static unsafe void sub_00191BA8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191ba8u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetU64(31, 1645496ul);
        // This routine only forwards the call: registers 4 onward reach sub_00193530 as the caller
        // left them, and only register 31 and the stack pointer are saved and restored around it.
        sub_00193530(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191BC8 @ 0x191bc8..0x191bfc
    public static unsafe void sub_00191BC8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191bc8u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetS32(2, ctx->GetS32(2) + 13568);
        ctx->SetS32(3, ctx->GetS32(3) + 11936);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));  // sw
        // The stores match sub_00191B50, but register 5 is set to 2 before sub_00193000, replacing
        // whatever the caller passed as the second argument.
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 1645552ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));  // sw
        sub_00193000(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191C00 @ 0x191c00..0x191c38
    public static unsafe void sub_00191C00(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191c00u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 6 keeps the object address for the steps below, because register 4 is later
        // rewritten with the adjusted pointer.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // daddu
        // A null object (register 4 == 0) skips the lookup and the call. The routine then only
        // restores register 31 and returns, leaving register 2 as the caller had it.
        bool bEq = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        if (!bEq) {
            // Register 2 gets the table address held in the object's first word. The halfword at
            // table+48 is a signed offset, and the word at table+52 is the call target.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw
            ctx->SetS32(5, 3);
            // The (short) cast sign-extends the halfword, so 0xFFF8 becomes -8. With register 6 =
            // 0x1000, the callee gets register 4 = 0xFF8 and register 5 = 3.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));  // lh
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));  // lw
            uint t9 = ctx->GetU32(3);
            ctx->SetU64(31, 1645608ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // CallIndirect dispatches on the address read from table+52, and whatever it leaves in
            // register 2 is what the caller sees.
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191C38 @ 0x191c38..0x191c48
    public static unsafe void sub_00191C38(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191c38u, ctx, ram)) {
            return;
        }
        // Returns the constant address 6029312 - 32640 = 5996672 (0x5B8080) in register 2 without
        // reading memory.
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -32640);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191C48 @ 0x191c48..0x191c5c
    public static unsafe void sub_00191C48(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191c48u, ctx, ram)) {
            return;
        }
        ctx->SetS32(3, 6029312);
        // The offset is a uint, so the sum wraps modulo 2^32: 6029312 + 4294934668 = 5996684
        // (0x5B808C), and the word there is loaded into register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294934668u));  // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191C58 @ 0x191c58..0x191c6c
    public static unsafe void sub_00191C58(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191c58u, ctx, ram)) {
            return;
        }
        ctx->SetS32(3, 6029312);
        // The same wraparound gives 6029312 - 32624 = 5996688 (0x5B8090).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294934672u));  // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191C68 @ 0x191c68..0x191c7c
    public static unsafe void sub_00191C68(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191c68u, ctx, ram)) {
            return;
        }
        ctx->SetS32(3, 6029312);
        // Reads the halfword at 6029312 - 32620 = 5996692 (0x5B8094). The (uint) cast of the lhu
        // result zero-extends it, so 0xFFFF yields 65535, not -1.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294934676u));  // lhu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191C98 @ 0x191c98..0x191ca0
    public static unsafe void sub_00191C98(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191c98u, ctx, ram)) {
            return;
        }
        // Returns the fixed value 3 in register 2; sub_00191E10 does the same with 2.
        ctx->SetS32(2, 3);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191CA0 @ 0x191ca0..0x191cc0
    public static unsafe void sub_00191CA0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191ca0u, ctx, ram)) {
            return;
        }
        // Copies 12 bytes from offsets 176..187 of the object at register 4 to the buffer at
        // register 5. The ldl at +183 and the ldr at +176 load bytes 176..183, and the lw loads
        // bytes 184..187.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 183u);  // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 176u);  // ldr
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 184u));  // lw
        // The stores mirror the loads: sdl/sdr write destination bytes 0..7 and the sw writes
        // bytes 8..11, leaving registers 2 and 3 holding the copied data.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);  // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));  // sdr
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));  // sw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191CC0 @ 0x191cc0..0x191cc8
    public static unsafe void sub_00191CC0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191cc0u, ctx, ram)) {
            return;
        }
        // Loads the raw 32-bit pattern at offset 204 of the object in register 4 into FPU register
        // 0 with no integer-to-float conversion.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 204u));  // lwc1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191CC8 @ 0x191cc8..0x191cf4
    public static unsafe void sub_00191CC8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191cc8u, ctx, ram)) {
            return;
        }
        // These are the same steps and constants as sub_00191B50: 0x4B3500 at offset 24, 0x4B2EA0
        // at offset 0, then sub_00193000 with the caller's registers 4 and 5.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetS32(2, ctx->GetS32(2) + 13568);
        ctx->SetS32(3, ctx->GetS32(3) + 11936);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));  // sw
        ctx->SetU64(31, 1645804ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));  // sw
        sub_00193000(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191CF8 @ 0x191cf8..0x191d20
    public static unsafe void sub_00191CF8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191cf8u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetU64(31, 1645832ul);
        // This works like sub_00191B80, but passes 188 to sub_003C03B0 and makes sub_00192B70 the
        // follow-up call on its result.
        ctx->SetS32(4, 188);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1645840ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // daddu
        sub_00192B70(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191D20 @ 0x191d20..0x191d40
    public static unsafe void sub_00191D20(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191d20u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetU64(31, 1645872ul);
        // Forwards all argument registers unchanged to sub_00192B70; only register 31 and the
        // stack pointer are preserved around the call.
        sub_00192B70(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191D40 @ 0x191d40..0x191d78
    public static unsafe void sub_00191D40(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191d40u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetS32(2, ctx->GetS32(2) + 13568);
        ctx->SetS32(3, ctx->GetS32(3) + 11936);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));  // sw
        // This matches sub_00191BC8: register 5 is forced to 2 before sub_00193000.
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 1645928ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));  // sw
        sub_00193000(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191D78 @ 0x191d78..0x191db0
    public static unsafe void sub_00191D78(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191d78u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // This is the same null-checked indirect call as sub_00191C00, with the pointer adjustment
        // from table+48, the target from table+52, and register 5 set to 3.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // daddu
        bool bEq = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        if (!bEq) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));  // lh
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));  // lw
            uint t9 = ctx->GetU32(3);
            ctx->SetU64(31, 1645984ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191DB0 @ 0x191db0..0x191dc0
    public static unsafe void sub_00191DB0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191db0u, ctx, ram)) {
            return;
        }
        ctx->SetS32(2, 6029312);
        // Returns 6029312 - 32760 = 5996552 (0x5B8008) in register 2.
        ctx->SetS32(2, ctx->GetS32(2) + -32760);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191DC0 @ 0x191dc0..0x191dd4
    public static unsafe void sub_00191DC0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191dc0u, ctx, ram)) {
            return;
        }
        ctx->SetS32(3, 6029312);
        // The wrapped sum is 6029312 - 32748 = 5996564 (0x5B8014), and the word there is returned.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294934548u));  // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191DD0 @ 0x191dd0..0x191de4
    public static unsafe void sub_00191DD0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191dd0u, ctx, ram)) {
            return;
        }
        ctx->SetS32(3, 6029312);
        // Reads the word at 6029312 - 32744 = 5996568 (0x5B8018).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294934552u));  // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191DE0 @ 0x191de0..0x191df4
    public static unsafe void sub_00191DE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191de0u, ctx, ram)) {
            return;
        }
        ctx->SetS32(3, 6029312);
        // Returns the zero-extended halfword at 6029312 - 32740 = 5996572 (0x5B801C).
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294934556u));  // lhu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191E10 @ 0x191e10..0x191e18
    public static unsafe void sub_00191E10(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191e10u, ctx, ram)) {
            return;
        }
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191E18 @ 0x191e18..0x191e48
    public static unsafe void sub_00191E18(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191e18u, ctx, ram)) {
            return;
        }
        // This is identical to sub_00191B50, including both stored constants and the unchanged
        // arguments to sub_00193000.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetS32(2, ctx->GetS32(2) + 13568);
        ctx->SetS32(3, ctx->GetS32(3) + 11936);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));  // sw
        ctx->SetU64(31, 1646140ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));  // sw
        sub_00193000(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191E48 @ 0x191e48..0x191e98
    public static unsafe void sub_00191E48(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191e48u, ctx, ram)) {
            return;
        }
        // A 32-byte frame holds register 31 at sp+0 and all 128 bits of register 16 at sp+16.
        // Register 16 keeps the new object across two calls, so the caller's full value must be
        // restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));  // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetU64(31, 1646172ul);
        // sub_003C03B0 is called with 176. Its register-2 result is kept in register 16 and also
        // passed in register 4 to sub_0017C688.
        ctx->SetS32(4, 176);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // daddu
        ctx->SetU64(31, 1646184ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // daddu
        sub_0017C688(ctx, ram);
        // After sub_0017C688 returns, offset 24 gets 0x4B3500 and offset 0 gets 4915200 + 10752 =
        // 4925952 (0x4B2A00). Because these stores come after the call, they replace whatever that
        // call left at those two offsets.
        ctx->SetS32(3, 4915200);
        ctx->SetS32(4, 4915200);
        ctx->SetS32(3, ctx->GetS32(3) + 13568);
        ctx->SetS32(4, ctx->GetS32(4) + 10752);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));  // sw
        // Register 2 is set to the object address before register 16 is restored, so the routine
        // returns the pointer that sub_003C03B0 produced.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));  // daddu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));  // sw
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191E98 @ 0x191e98..0x191ed8
    public static unsafe void sub_00191E98(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191e98u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 16 carries the caller's register 4 across sub_0017C688, which also gets
        // register 4 unchanged. The 128-bit save and restore keep the caller's full register 16.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));  // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetU64(31, 1646252ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // daddu
        sub_0017C688(ctx, ram);
        // The post-call stores are the same as in sub_00191E48, but register 2 serves as scratch
        // here, so it ends holding 0x4B2A00 rather than the object address.
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(3) + 13568);
        ctx->SetS32(2, ctx->GetS32(2) + 10752);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));  // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));  // sw
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191ED8 @ 0x191ed8..0x191f10
    public static unsafe void sub_00191ED8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191ed8u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        ctx->SetS32(2, ctx->GetS32(2) + 13568);
        ctx->SetS32(3, ctx->GetS32(3) + 11936);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));  // sw
        // This matches sub_00191BC8: both constants are stored, then register 5 is forced to 2
        // before sub_00193000.
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 1646336ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));  // sw
        sub_00193000(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191F10 @ 0x191f10..0x191f48
    public static unsafe void sub_00191F10(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191f10u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // This repeats the null-checked indirect call of sub_00191C00: nothing happens for a zero
        // register 4; otherwise register 5 is set to 3 and register 4 is shifted by the signed
        // halfword at table+48.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // daddu
        bool bEq = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd
        if (!bEq) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));  // lh
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));  // lw
            uint t9 = ctx->GetU32(3);
            ctx->SetU64(31, 1646392ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191F48 @ 0x191f48..0x191f58
    public static unsafe void sub_00191F48(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191f48u, ctx, ram)) {
            return;
        }
        ctx->SetS32(2, 5963776);
        // Returns 5963776 + 32736 = 5996512 (0x5B7FE0), just below the addresses used by
        // sub_00191DB0 through sub_00191DE0.
        ctx->SetS32(2, ctx->GetS32(2) + 32736);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00191F58 @ 0x191f58..0x191f6c
    public static unsafe void sub_00191F58(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00191f58u, ctx, ram)) {
            return;
        }
        ctx->SetS32(3, 5963776);
        // Loads the word at 5963776 + 32748 = 5996524 (0x5B7FEC); the offset here is positive and
        // small, so no wraparound is involved.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32748u));  // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
