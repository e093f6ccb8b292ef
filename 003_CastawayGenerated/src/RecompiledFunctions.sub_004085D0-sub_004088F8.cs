/*
 * Four routines that run against a CpuContext register file and a byte* ram image, moving values
 * between numbered registers and memory through Ps2Memory and handing calls and returns to
 * RuntimeDispatcher. Register 29 serves as the stack pointer, register 31 holds the return
 * address, and register 0 serves as a zero source for copies and comparisons. The first three
 * share one shape. They save registers in a frame and call through a table reached from the object
 * in register 4 at offset 96. They fill the buffer that the second call leaves in register 2 with
 * a tag byte, copied argument words and the float argument, then make a third table call and
 * restore. The fourth picks one of two table entries by whether register 5 is zero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4, five pointer arguments in registers 5 to 9 and a float in FPU
    /// register 12, and builds a 60-byte record in the buffer returned by the second table call.
    /// </summary>
    public static unsafe void sub_004085D0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is pushed and no
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x004085D0, ctx, ram)) return;
        // Opens a 128-byte frame: registers 16 to 21 as 128-bit slots at offsets 96 down to 16,
        // register 31 at 0 and FPU register 20 at 112, all restored from the same offsets at the
        // end.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // Saves and argument copies are interleaved, but each register is stored before it is
        // overwritten; for example, register 16 is saved above and only then receives the object
        // from register 4. Registers 16 to 21 keep the arguments because they are restored for the
        // caller, so this method can rely on them across its calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        // FPU register 20 is saved before it takes the float argument from register 12, so the
        // value survives all three calls and the caller still gets its own register 20 back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        // Registers 5 and 6 are zeroed as the extra arguments of the first table call.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Table call pattern: the word at object+96 is a table pointer, and the signed halfword at
        // table+712 is added to the object to form the register 4 argument. For example, an object
        // at 0x1000 with halfword -8 passes 0xFF8. The word at table+716 is the call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 712));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 716));
        // The target is copied into a local before registers 31 and 4 are rewritten, and the
        // dispatcher is then called with that address.
        uint r7 = ctx->GetU32(7);
        // Register 31 receives the address just after this call site, so the callee's return
        // resumes here.
        ctx->SetU64(31, (ulong)0x0040862CL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r7, ctx, ram);
        // The table pointer is loaded again from register 16 instead of being reused from register
        // 2, which the first call may have replaced.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        // The second call uses the table entry at 704/708 with 8 in register 5.
        ctx->SetS32(5, 8);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));
        uint r8 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x00408644L);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r8, ctx, ram);
        // The second call's result in register 2 is used as the record's base address, and the
        // byte 33 is stored at offset 0.
        ctx->SetS32(3, 33);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
        // Each argument pointer is read as 32-bit words and copied in order. Registers 18, 19, 20
        // and 21 give two words each to offsets 8, 16, 24 and 32. Register 17 gives four words to
        // offsets 40 to 52.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        // The saved float goes to offset 56; writing it before offset 52 has no effect on the
        // result because the addresses do not overlap.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetFpuBits(1));
        // The third call uses the table entry at 720/724 on the same object; only register 4 is
        // set for it here.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));
        uint r24 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)0x004086C4L);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r24, ctx, ram);
        // Restores registers 16 to 21, 31 and FPU 20 from the frame, drops the 128 bytes and
        // returns through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence and frame as sub_004085D0, with a different argument mapping. Register 7 goes
    /// to register 17, the four-word block at offsets 40 to 52, while registers 8 and 9 go to
    /// registers 20 and 21, the pairs at offsets 24 and 32. Only the return addresses placed in
    /// register 31 differ otherwise.
    /// </summary>
    public static unsafe void sub_004086F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004086F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Register 17 takes argument register 7 here rather than register 9, which changes which
        // source fills offsets 40 to 52.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The same three table entries are used: 712/716 with zeros in registers 5 and 6, 704/708
        // with 8, then 720/724.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 712));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 716));
        uint r7 = ctx->GetU32(7);
        ctx->SetU64(31, (ulong)0x0040874CL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r7, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetS32(5, 8);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));
        uint r8 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x00408764L);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r8, ctx, ram);
        ctx->SetS32(3, 33);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetFpuBits(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));
        uint r24 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)0x004087E4L);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r24, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A smaller variant: a 96-byte frame saves only registers 16 to 19, with FPU register 20 at
    /// offset 80. It uses 6 as the second call's argument and tag 41, and builds a 44-byte record
    /// from three argument pointers and the float.
    /// </summary>
    public static unsafe void sub_00408810(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00408810, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(20));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The table pointer goes into register 3 here, and the first call's target comes from
        // register 2; the same 712/716 entry is used as in the other methods.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));
        uint r7 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x0040885CL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r7, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        // Register 5 is 6 for the 704/708 call, rather than 8 as in the two larger records.
        ctx->SetS32(5, 6);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));
        uint r8 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x00408874L);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r8, ctx, ram);
        // Tag 41 is stored at offset 0 of the returned buffer.
        ctx->SetS32(3, 41);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
        // Registers 18 and 19 give two words each to offsets 8 and 16. Register 17 gives four
        // words to offsets 24 to 36, and the saved float goes to offset 40.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetFpuBits(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));
        uint r24 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)0x004088D4L);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r24, ctx, ram);
        // Restores from the 96-byte layout; offsets must match the saves at entry or the caller's
        // registers would be corrupted.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes one table call on the object in register 4; whether register 5 is zero chooses both
    /// the table entry and how registers 5 and 6 are formed.
    /// </summary>
    public static unsafe void sub_004088F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004088F8, ctx, ram)) return;
        // The 16-byte frame holds only register 31, since no saved registers are used.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Registers 4, 6 and 7 are copied to 8, 10 and 9 because the branches overwrite 4, 6 and 7
        // before testing the original values.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(10, ctx->GetU64(6) + ctx->GetU64(0));
        // Compares all 64 bits of register 5 with register 0, before the branches overwrite
        // register 5.
        bool r5IsZero = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
        if (!r5IsZero)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96));
            // Register 5 is loaded from the word at 4849664 + 1832 and increased by 64 below.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832));
            ctx->SetS32(7, 1);
            // Uses the table entry at 288/292, with register 4 adjusted by the signed halfword as
            // in the other methods.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 288));
            ctx->SetS32(6, 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 292));
            // Register 6 starts at 4 but becomes 1, copied from register 7, when the original
            // register 6 (kept in 10) is zero. For example, arguments with register 6 equal to 0
            // pass 1, and any other value passes 4.
            if (ctx->GetU64(10) == 0UL) ctx->SetU64(6, ctx->GetU64(7));
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            ctx->SetS32(5, ctx->GetS32(5) + 64);
            uint r2 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)0x00408940L);
            // Register 8 is cleared only after it has supplied the object for register 4, so it
            // goes to the callee as zero.
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(r2, ctx, ram);
            // Register 31 was replaced by the call-site address, so the caller's return address is
            // reloaded from the frame.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            // This branch uses the table entry at 312/316, reading the table pointer into register
            // 6.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96));
            ctx->SetS32(3, 128);
            ctx->SetS32(5, 256);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 312));
            // Register 5 starts at 256 and becomes 128, copied from register 3, when the original
            // register 7 (kept in 9) is zero.
            if (ctx->GetU64(9) == 0UL) ctx->SetU64(5, ctx->GetU64(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 316));
            uint r48 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)0x00408968L);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r48, ctx, ram);
            // Reloads the caller's return address for the same reason as in the other branch.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        // Both branches meet here to drop the 16-byte frame and return through register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
