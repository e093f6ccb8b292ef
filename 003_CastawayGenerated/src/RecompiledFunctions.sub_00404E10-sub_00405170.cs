using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls a routine through the table of the object in register 4, unless register 4 is zero.
    /// For object O, the word at O is table T; the signed halfword at T+48 is added to O to form
    /// the new register 4, the word at T+52 is the target, and register 5 is set to 3. When
    /// register 4 is zero nothing is called, and register 2 keeps the caller's value.
    /// </summary>
    public static unsafe void sub_00404E10(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x00404E10, ctx, ram)) return;
        // Opens a 16-byte guest stack frame. The return address is kept at its bottom because the
        // indirect call overwrites register 31.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // Register 6 keeps the object pointer, since register 4 is rebuilt from the table offset
        // before the call. Adding register 0, which reads as zero, makes this a plain copy.
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // The zero test is taken before the return address is stored, but the store runs on both
        // paths, so the reload after the if is always matched.
        var b0_beq = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b0_beq)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            // The offset is sign-extended, so an entry of -8 would move the pointer 8 bytes back
            // from the object.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
            var target1_jr = ctx->GetU32(3);
            // This is the value the callee sees in register 31 during the indirect call.
            ctx->SetU64(31, 0x00404E38);
            // The target was already taken from register 3, so rebuilding register 4 here cannot
            // change which routine runs.
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target1_jr, ctx, ram);
        }
        // Reloads register 31, pops the 16 bytes and returns to that address.
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns a fixed address in register 2: 6029312 (0x5C0000) minus 27720 gives 0x5B93B8.
    /// </summary>
    public static unsafe void sub_00404E48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404E48, ctx, ram)) return;
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -27720));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00404E58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404E58, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // The uint sum wraps modulo 2^32, so 4294939588 acts as -27708. The address read is
        // 0x5B93C4, 12 bytes past the one sub_00404E48 returns.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939588));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00404E68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404E68, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // 4294939592 wraps to -27704, so this reads the word 16 bytes past sub_00404E48's address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939592));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00404E78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404E78, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // 4294939596 wraps to -27700, 20 bytes past that address. There is no (short) cast here,
        // so register 2 gets the halfword zero-extended, from 0 to 65535.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294939596));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes 44 in register 4 to sub_003C03B0, then moves that call's register-2 result into
    /// register 4 and calls sub_004054F0. Whatever that call leaves in register 2 is the result.
    /// The first result is passed on as is, with no zero test.
    /// </summary>
    public static unsafe void sub_00404EA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404EA8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00404EB8);
        ctx->SetS32(4, 44);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00404EC0);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_004054F0(ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards registers 4 to 7 unchanged to sub_004054F0. Its only other effect is saving and
    /// restoring the return address around the call.
    /// </summary>
    public static unsafe void sub_00404ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404ED0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00404EE0);
        sub_004054F0(ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_00404ED0, but sets register 5 to 2 before calling sub_00405548; register 4
    /// passes through.
    /// </summary>
    public static unsafe void sub_00404EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404EF0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00404F00);
        ctx->SetS32(5, 2);
        sub_00405548(ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same guarded table call as sub_00404E10, with register 5 set to 3.
    /// </summary>
    public static unsafe void sub_00404F10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404F10, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        var b0_beq = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b0_beq)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
            var target1_jr = ctx->GetU32(3);
            ctx->SetU64(31, 0x00404F38);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target1_jr, ctx, ram);
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0x5C0000 - 27880 = 0x5B9318.
    /// </summary>
    public static unsafe void sub_00404F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404F48, ctx, ram)) return;
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -27880));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00404F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404F58, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // 4294939428 wraps to -27868, so this reads the word 12 bytes past sub_00404F48's address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939428));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00404F68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404F68, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // Reads the word 16 bytes past sub_00404F48's address (-27864).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939432));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00404F78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404F78, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // Reads the halfword 20 bytes past that address (-27860), zero-extended.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294939436));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_00404EA8, with size 56 and sub_00405790 as the second call.
    /// </summary>
    public static unsafe void sub_00404FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404FA8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00404FB8);
        ctx->SetS32(4, 56);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00404FC0);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00405790(ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards registers 4 to 7 unchanged to sub_00405790.
    /// </summary>
    public static unsafe void sub_00404FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404FD0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00404FE0);
        sub_00405790(ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets register 5 to 2 and calls sub_004057F8; register 4 passes through.
    /// </summary>
    public static unsafe void sub_00404FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00404FF0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00405000);
        ctx->SetS32(5, 2);
        sub_004057F8(ctx, ram);
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same guarded table call as sub_00404E10, with register 5 set to 3.
    /// </summary>
    public static unsafe void sub_00405010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405010, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        var b0_beq = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b0_beq)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
            var target1_jr = ctx->GetU32(3);
            ctx->SetU64(31, 0x00405038);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target1_jr, ctx, ram);
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0x5C0000 - 27840 = 0x5B9340.
    /// </summary>
    public static unsafe void sub_00405048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405048, ctx, ram)) return;
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -27840));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00405058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405058, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // 4294939468 wraps to -27828, so this reads the word 12 bytes past sub_00405048's address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939468));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00405068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405068, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // Reads the word 16 bytes past sub_00405048's address (-27824).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939472));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00405078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405078, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // Reads the halfword 20 bytes past that address (-27820), zero-extended.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294939476));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies four fields of the register-4 object (words at +4 and +8, halfwords at +12 and +14)
    /// into stack slots. For each field it calls the routine from the register-5 object's table,
    /// found via the word at +24, with the offset at +56 and the target at +60. Each call gets
    /// register 4 as that adjusted object, register 5 as the slot address, and register 6 as the
    /// byte count: 4, 4, 2, 2.
    /// </summary>
    public static unsafe void sub_004050B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004050B0, ctx, ram)) return;
        // Opens a 96-byte frame: registers 16 and 17 are saved as full 128-bit values at +80 and
        // +64, and the return address at +48. The scratch slots at +32, +36, +0 and +16 each hold
        // one field during its call.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Registers 16 and 17 hold the two object pointers across all four calls, because
        // registers 4 to 6 are rebuilt before each one.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
        // The table pointer and entry are reread before every call, so each call uses whatever
        // word sits at +24 of the register-5 object at that moment.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        // The field is copied into its slot before the call, so the callee gets a pointer to a
        // filled 4-byte value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(7));
        var target1_jr = ctx->GetU32(2);
        ctx->SetU64(31, 0x004050EC);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target1_jr, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 36));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(7));
        var target2_jr = ctx->GetU32(2);
        ctx->SetU64(31, 0x00405110);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target2_jr, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        // The third slot is the frame base itself, sp + 0, which reaches register 5 by adding
        // register 0.
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // The halfword is loaded zero-extended and stored back as 16 bits, so the slot holds the
        // same two bytes as the field.
        ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetS32(6, 2);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        var target3_jr = ctx->GetU32(2);
        ctx->SetU64(31, 0x00405134);
        // The slot is written after the target is fetched but before CallIndirect, so it is filled
        // when the callee runs.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(7));
        RuntimeDispatcher.CallIndirect(target3_jr, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
        ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 14));
        ctx->SetS32(6, 2);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        var target4_jr = ctx->GetU32(2);
        ctx->SetU64(31, 0x00405158);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, (ushort)ctx->GetU32(7));
        RuntimeDispatcher.CallIndirect(target4_jr, ctx, ram);
        // Restores registers 16, 17 and 31 and pops 96 bytes. Register 2 is whatever the last
        // indirect call left there.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Acts only when the halfword at 0x5C0000 + 4294939558 is zero; the sum wraps to 0x5C0000 -
    /// 27738 = 0x5B93A6. It then calls the register-5 object's table routine four times, using the
    /// same +48/+52 entry as sub_00404E10. Register 5 points straight into the register-4 object at
    /// +4, +8, +12 and +14, with register 6 set to 4, 4, 2, 2.
    /// </summary>
    public static unsafe void sub_00405170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405170, ctx, ram)) return;
        // Opens a 48-byte frame: registers 16 and 17 as 128-bit values at +32 and +16, and the
        // return address at +0. No scratch slots are needed because the callee gets pointers into
        // the object itself.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 6029312);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294939558));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // b0_bne is true when the halfword is nonzero, so the body runs only for zero. The full
        // 64-bit register is compared, and since the load was zero-extended, any set bit skips the
        // calls.
        var b0_bne = !(ctx->GetU64(3) == ctx->GetU64(0));
        // The return address is stored on both paths, which matches the unconditional reload after
        // the if.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b0_bne)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            // Unlike sub_004050B0, register 5 points at the field in place, so anything the callee
            // writes through it lands in the register-4 object.
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            var target1_jr = ctx->GetU32(2);
            ctx->SetU64(31, 0x004051B0);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target1_jr, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 8));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            var target2_jr = ctx->GetU32(2);
            ctx->SetU64(31, 0x004051CC);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target2_jr, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 12));
            ctx->SetS32(6, 2);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            var target3_jr = ctx->GetU32(2);
            ctx->SetU64(31, 0x004051E8);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target3_jr, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 14));
            ctx->SetS32(6, 2);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            var target4_jr = ctx->GetU32(2);
            ctx->SetU64(31, 0x00405204);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target4_jr, ctx, ram);
        }
        // Restores registers 16, 17 and 31 and pops 48 bytes. On the skip path, register 2 still
        // holds 6029312 set at the start.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
