/*
 * Small PS2 routines written as operations on a MIPS-style register file (CpuContext) and emulated
 * RAM, each guarded on entry by RuntimeDispatcher.CheckEntry. Register 4 holds the incoming record
 * pointer, register 5 a second value, register 2 the result, register 29 the stack pointer,
 * register 31 the return address and register 0 the MIPS zero register. Most routines only load a
 * constant into register 2, or read or write one field of the record at register 4; a few fill
 * four 16-bit fields with fixed values. Five routines store a fixed address at offset 32 of the
 * record and call sub_00147668, saving register 31 on a 16-byte stack frame around the call. Each
 * of those five has a companion entry that first raises the stack pointer by 32 and then runs it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores the 32-bit value in register 5 at offset 40 of the record addressed by register 4;
    /// register 2 is left untouched.
    /// </summary>
    public static unsafe void sub_00141DA0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the body is skipped, so none of the
        // writes below happen.
        if (RuntimeDispatcher.CheckEntry(0x00141DA0u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(5));
        // Resumes at the caller's address held in register 31, as the other leaf routines here do.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the 32-bit field at offset 36 of the record at register 4 into register 2;
    /// sub_00141DB0 is the matching store to the same offset.
    /// </summary>
    public static unsafe void sub_00141DA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141DA8u, ctx, ram)) return;
        // The unchecked int cast keeps the raw bit pattern, so a stored 0xFFFFFFFF comes back as
        // -1 instead of overflowing in a checked context.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at offset 36 of the record at register 4, the field that sub_00141DA8
    /// reads back.
    /// </summary>
    public static unsafe void sub_00141DB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141DB0u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears register 2 by adding the zero register to itself, giving a 64-bit result of 0.
    /// </summary>
    public static unsafe void sub_00141DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141DB8u, ctx, ram)) return;
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores one fixed address at offset 32 of the record at register 4, then calls sub_00147668
    /// with register 4 unchanged; the stack frame holds only the saved return address.
    /// </summary>
    public static unsafe void sub_00141DC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141DC0u, ctx, ram)) return;
        // Opens a 16-byte frame that the matching +16 below closes again before returning.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)-16)));
        // Loads the upper part of the address; adding -6232 below gives 0x004B0000 - 0x1858 =
        // 0x004AE7A8.
        ctx->SetS32(2, 4915200/* 0x004B0000 */);
        // Saves the caller's return address, because register 31 is overwritten before the call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Copies the record pointer into register 3 so the store below can use it while register 2
        // is still being assembled.
        ctx->SetU64(3, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ((short)-6232)));
        // Points register 31 at the address after the call, so sub_00147668 comes back into this
        // routine and not to its caller.
        ctx->SetU64(31, 0x00141DDCul);
        // Must follow the -6232 addition; storing earlier would write the bare 0x004B0000.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        sub_00147668(ctx, ram);
        // Restores the caller's return address from the frame, since the value set above points
        // inside this routine.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine: returns 29 in register 2 with no memory access.
    /// </summary>
    public static unsafe void sub_00141DE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141DE8u, ctx, ram)) return;
        ctx->SetS32(2, 29);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 3 in register 2; sub_00141DF8 has the same body.
    /// </summary>
    public static unsafe void sub_00141DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141DF0u, ctx, ram)) return;
        ctx->SetS32(2, 3);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141DF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141DF8u, ctx, ram)) return;
        ctx->SetS32(2, 3);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 4 in register 2.
    /// </summary>
    public static unsafe void sub_00141E00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E00u, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 2 in register 2.
    /// </summary>
    public static unsafe void sub_00141E08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E08u, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills four consecutive 16-bit fields at register 4 (offset 0 gets 0, offset 2 gets 32,
    /// offset 4 gets 32, offset 6 gets 64), then returns the record pointer in register 2.
    /// </summary>
    public static unsafe void sub_00141E10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E10u, ctx, ram)) return;
        ctx->SetS32(2, 64);
        ctx->SetS32(3, 32);
        // The ushort casts keep only the low 16 bits of each register, which hold 64 and 32
        // exactly.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(2) /* 64 */);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(3) /* 32 */);
        // Register 2 is reused for the return value only after its 64 has been stored at offset 6;
        // moving this line up would write the pointer's low half instead.
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // Register 0 supplies the zero written at offset 0.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(3) /* 32 */);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 5 in register 2.
    /// </summary>
    public static unsafe void sub_00141E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E30u, ctx, ram)) return;
        ctx->SetS32(2, 5);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 by way of the zero register.
    /// </summary>
    public static unsafe void sub_00141E38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E38u, ctx, ram)) return;
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the 32-bit word at the start of the record at register 4 and returns that same
    /// pointer in register 2.
    /// </summary>
    public static unsafe void sub_00141E40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E40u, ctx, ram)) return;
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 32 and then runs sub_00141E58, whose own 16-byte frame is balanced, so
    /// the stack pointer is 32 higher when control reaches register 31. There is no OnReturn here
    /// because sub_00141E58 performs it.
    /// </summary>
    public static unsafe void sub_00141E50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E50u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)32)));
        sub_00141E58(ctx, ram);
    }

    /// <summary>
    /// Same shape as sub_00141DC0, but it stores a different fixed address and sets its return
    /// point to 0x00141E74.
    /// </summary>
    public static unsafe void sub_00141E58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E58u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)-16)));
        ctx->SetS32(2, 4915200/* 0x004B0000 */);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x004B0000 - 6824 (0x1AA8) gives 0x004AE558, the value stored at offset 32.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ((short)-6824)));
        ctx->SetU64(31, 0x00141E74ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        // The record pointer in register 4 reaches sub_00147668 unchanged, and register 3 holds
        // the same value.
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 30 in register 2.
    /// </summary>
    public static unsafe void sub_00141E80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E80u, ctx, ram)) return;
        ctx->SetS32(2, 30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 4; sub_00141E90 is identical.
    /// </summary>
    public static unsafe void sub_00141E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E88u, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141E90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E90u, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1; the next three routines have the same body.
    /// </summary>
    public static unsafe void sub_00141E98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141E98u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141EA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141EA0u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141EA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141EA8u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141EB0u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the four 16-bit fields at register 4 with 0, 0, 128 and 128 at offsets 0, 2, 4 and 6,
    /// and returns the pointer in register 2. The constant sits in register 3, so register 2 can
    /// take the pointer first.
    /// </summary>
    public static unsafe void sub_00141EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141EB8u, ctx, ram)) return;
        ctx->SetS32(3, 128);
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(3) /* 128 */);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(3) /* 128 */);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 6 in register 2.
    /// </summary>
    public static unsafe void sub_00141ED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141ED8u, ctx, ram)) return;
        ctx->SetS32(2, 6);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 32 before running sub_00141EE8, the same pattern as sub_00141E50.
    /// </summary>
    public static unsafe void sub_00141EE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141EE0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)32)));
        sub_00141EE8(ctx, ram);
    }

    /// <summary>
    /// Stores 0x004AE308 at offset 32 of the record at register 4 and calls sub_00147668, saving
    /// register 31 around the call as sub_00141DC0 does.
    /// </summary>
    public static unsafe void sub_00141EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141EE8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)-16)));
        ctx->SetS32(2, 4915200/* 0x004B0000 */);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x004B0000 - 7416 (0x1CF8) = 0x004AE308.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ((short)-7416)));
        // Return point inside this routine for the call below.
        ctx->SetU64(31, 0x00141F04ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 31 in register 2.
    /// </summary>
    public static unsafe void sub_00141F10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F10u, ctx, ram)) return;
        ctx->SetS32(2, 31);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 5, as does sub_00141F20.
    /// </summary>
    public static unsafe void sub_00141F18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F18u, ctx, ram)) return;
        ctx->SetS32(2, 5);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141F20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F20u, ctx, ram)) return;
        ctx->SetS32(2, 5);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 2 in register 2.
    /// </summary>
    public static unsafe void sub_00141F28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F28u, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1, as does sub_00141F38.
    /// </summary>
    public static unsafe void sub_00141F30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F30u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F38u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 3 in register 2.
    /// </summary>
    public static unsafe void sub_00141F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F40u, ctx, ram)) return;
        ctx->SetS32(2, 3);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same writes as sub_00141EB8: offsets 0 and 2 cleared, offsets 4 and 6 set to 128, and the
    /// pointer returned in register 2.
    /// </summary>
    public static unsafe void sub_00141F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F48u, ctx, ram)) return;
        ctx->SetS32(3, 128);
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(3) /* 128 */);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(3) /* 128 */);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 7 in register 2.
    /// </summary>
    public static unsafe void sub_00141F68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F68u, ctx, ram)) return;
        ctx->SetS32(2, 7);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 32, then continues into sub_00141F78, which performs the return.
    /// </summary>
    public static unsafe void sub_00141F70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F70u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)32)));
        sub_00141F78(ctx, ram);
    }

    /// <summary>
    /// Stores 0x004AE0B8 at offset 32 of the record at register 4 before calling sub_00147668.
    /// </summary>
    public static unsafe void sub_00141F78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141F78u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)-16)));
        ctx->SetS32(2, 4915200/* 0x004B0000 */);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x004B0000 - 8008 (0x1F48) = 0x004AE0B8.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ((short)-8008)));
        ctx->SetU64(31, 0x00141F94ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        sub_00147668(ctx, ram);
        // Reloaded from the frame, since the value set above points inside this routine and not at
        // its caller.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 32 in register 2.
    /// </summary>
    public static unsafe void sub_00141FA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141FA0u, ctx, ram)) return;
        ctx->SetS32(2, 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 6, as does sub_00141FB0.
    /// </summary>
    public static unsafe void sub_00141FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141FA8u, ctx, ram)) return;
        ctx->SetS32(2, 6);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141FB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141FB0u, ctx, ram)) return;
        ctx->SetS32(2, 6);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 4 in register 2.
    /// </summary>
    public static unsafe void sub_00141FB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141FB8u, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1, as does sub_00141FC8.
    /// </summary>
    public static unsafe void sub_00141FC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141FC0u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00141FC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141FC8u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 by way of the zero register.
    /// </summary>
    public static unsafe void sub_00141FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141FD0u, ctx, ram)) return;
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 64, 0, 128 and 64 to the 16-bit fields at offsets 0, 2, 4 and 6 of the record at
    /// register 4, and returns the pointer in register 2.
    /// </summary>
    public static unsafe void sub_00141FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141FD8u, ctx, ram)) return;
        ctx->SetS32(2, 128);
        ctx->SetS32(3, 64);
        // Offset 4 takes register 2's 128 here, before register 2 is replaced by the pointer two
        // lines down.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(2) /* 128 */);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(3) /* 64 */);
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // Register 3 still holds 64, so offsets 0 and 6 share that value.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(3) /* 64 */);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 8 in register 2.
    /// </summary>
    public static unsafe void sub_00141FF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00141FF8u, ctx, ram)) return;
        ctx->SetS32(2, 8);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 32 and runs sub_00142008, which performs the return.
    /// </summary>
    public static unsafe void sub_00142000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142000u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)32)));
        sub_00142008(ctx, ram);
    }

    /// <summary>
    /// Stores 0x004ADE68 at offset 32 of the record at register 4, then calls sub_00147668 with the
    /// same 16-byte frame as the other four such routines.
    /// </summary>
    public static unsafe void sub_00142008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142008u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)-16)));
        ctx->SetS32(2, 4915200/* 0x004B0000 */);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x004B0000 - 8600 (0x2198) = 0x004ADE68; the negative 16-bit immediate carries the
        // result below the 0x004B0000 boundary.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ((short)-8600)));
        ctx->SetU64(31, 0x00142024ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + ((short)16)));
        // Adds back the 16 taken from register 29 at entry before control leaves through register
        // 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 33 in register 2.
    /// </summary>
    public static unsafe void sub_00142030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142030u, ctx, ram)) return;
        ctx->SetS32(2, 33);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 7, as does sub_00142040.
    /// </summary>
    public static unsafe void sub_00142038(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142038u, ctx, ram)) return;
        ctx->SetS32(2, 7);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142040u, ctx, ram)) return;
        ctx->SetS32(2, 7);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 4 in register 2.
    /// </summary>
    public static unsafe void sub_00142048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142048u, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 by way of the zero register.
    /// </summary>
    public static unsafe void sub_00142050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142050u, ctx, ram)) return;
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 2 in register 2.
    /// </summary>
    public static unsafe void sub_00142058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142058u, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 0, 64, 64 and 128 to the 16-bit fields at offsets 0, 2, 4 and 6 of the record at
    /// register 4, and returns the pointer in register 2.
    /// </summary>
    public static unsafe void sub_00142060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142060u, ctx, ram)) return;
        ctx->SetS32(2, 128);
        ctx->SetS32(3, 64);
        // The 128 at offset 6 is stored while register 2 still holds it; register 2 is repurposed
        // for the pointer below.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(2) /* 128 */);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(3) /* 64 */);
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(3) /* 64 */);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 9 in register 2.
    /// </summary>
    public static unsafe void sub_00142080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142080u, ctx, ram)) return;
        ctx->SetS32(2, 9);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 by way of the zero register.
    /// </summary>
    public static unsafe void sub_00142088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142088u, ctx, ram)) return;
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_00141E40: zeroes the first 32-bit word of the record at register 4 and returns
    /// the pointer.
    /// </summary>
    public static unsafe void sub_00142090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00142090u, ctx, ram)) return;
        // The return value is set before the store; both use register 4 unchanged, so this order
        // does not alter the result.
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
