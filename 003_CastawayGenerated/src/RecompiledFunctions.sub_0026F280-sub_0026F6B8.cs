/*
 * Each routine runs against a CpuContext register file and a flat RAM block. It first lets
 * RuntimeDispatcher.CheckEntry decide whether to skip the body, and it ends by handing register 31
 * to RuntimeDispatcher.OnReturn. Register 29 works as the stack pointer: a routine that calls
 * others lowers it, spills register 31 and the registers it reuses, and restores them before
 * returning. sub_0026F280 gets a pointer from sub_003C03B0, zeroes three words there and stores
 * the pointer in a global word. sub_0026F2B8, sub_0026F330 and sub_0026F3A8 read that word back
 * and walk the pointer array it describes, calling through a table reached from each element. The
 * routines from sub_0026F4E0 on write a table address into offset 24 of the object in register 4,
 * the same offset the walkers read, and some then call one more routine.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_0026F280(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body, including the return through OnReturn, is
        // skipped; every routine here opens with this check.
        if (RuntimeDispatcher.CheckEntry(2552448u, ctx, ram)) return;
        // Opens a 48-byte frame; the matching +48 before the return gives register 29 back to the
        // caller unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Passes 16 in register 4 as the argument to sub_003C03B0.
        ctx->SetS32(4, 16);
        // Saves register 16 because it is used below to hold the global base across the call.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u,ctx->GetVec(16));
        // Spills register 31 because the call below overwrites it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u,ctx->GetU64(31));
        // The callee finishes by passing register 31 to OnReturn, so before each call it is set to
        // the address that follows this call site.
        ctx->SetU64(31, 2552472ul);
        // This relies on sub_003C03B0 leaving register 16 unchanged, so the base is still there
        // for the store after the call.
        ctx->SetS32(16, 5308416);
        sub_003C03B0(ctx, ram);
        // Stores the pointer returned in register 2 into the global word. The offset constant
        // wraps in 32-bit unsigned addition, so the slot lies 22792 bytes below 5308416; the
        // walkers below read this same slot.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294944504u,ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // Register 31 is reloaded from the frame, so OnReturn gets the caller's address and not
        // the one set for sub_003C03B0.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // Writes zero, from register 0, into the first three words at the returned pointer; with
        // word 0 and word 4 both zero, a walker sees begin equal to end and makes no calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2),ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u,ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u,ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls one table entry for each element of the array described by the global header, passing
    /// the float in FPU register 12 to every call.
    /// </summary>
    public static unsafe void sub_0026F2B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552504u, ctx, ram)) return;
        // 64-byte frame: register 31 at offset 0, registers 17 and 16 at 16 and 32, FPU register
        // 20 at 48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u,ctx->GetVec(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u,ctx->GetFpuBits(20));
        // Loads the header pointer that sub_0026F280 stored.
        ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504u))));
        // Keeps the float argument in FPU register 20, which this routine saves and restores,
        // because each callee may change register 12.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u,ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        // A zero header pointer skips straight to the epilogue.
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
        // Word 0 of the header is where the cursor starts and word 4 is the end; equal values mean
        // an empty array and no calls.
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))));
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
        // Register 5 holds the current element pointer, loaded here for the first pass and at the
        // bottom of each later pass.
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
        while (true)
        {
        // Reloaded before every call so each element receives the same float.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // The cursor moves to the next slot before the call, so after the call register 16 already
        // points past the current element when the end test runs.
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        // Offset 24 of each element holds a table address; the routines from sub_0026F4E0 on write
        // this field.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u))));
        // Uses the table entry at offset 40: a sign-extended 16-bit adjustment, with the call
        // target at offset 44.
        ctx->SetS32(4, ((short)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u))));
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 2552588ul);
        // Register 4 gets the element plus the adjustment; for example, element 4096 with halfword
        // -8 gives 4088.
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        // The end word is re-read after every call, so a callee that changes it changes where the
        // walk stops.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))));
        if (ctx->GetU64(16) == ctx->GetU64(2)) { break; }
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
        }
        }

        }

        // The epilogue runs on the null, empty and looped paths alike.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same walk as sub_0026F2B8, but it uses the table entry at offsets 48 and 52 and passes the
    /// caller's register 4 to every call in register 5.
    /// </summary>
    public static unsafe void sub_0026F330(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552624u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u,ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u,ctx->GetVec(18));
        ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504u))));
        // Register 18 keeps the caller's register 4, because register 4 is overwritten with each
        // adjusted element pointer.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u,ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))));
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
        while (true)
        {
        // Register 5 is set again from register 18 on every pass, so each call gets the same value
        // even if a previous callee changed register 5.
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u))));
        // Sign-extended 16-bit adjustment at table offset 48; the call target comes from offset
        // 52.
        ctx->SetS32(4, ((short)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u))));
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 2552708ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        // As in sub_0026F2B8, the end word is re-read after each call.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))));
        if (ctx->GetU64(16) == ctx->GetU64(2)) { break; }
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
        }
        }

        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0026F330 except that the table entry sits at offsets 56 and 60.
    /// </summary>
    public static unsafe void sub_0026F3A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552744u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u,ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u,ctx->GetVec(18));
        ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944504u))));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u,ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))));
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
        while (true)
        {
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u))));
        ctx->SetS32(4, ((short)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u))));
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 2552828ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        // The end word is re-read after each call, so a callee that changes it changes where the
        // walk stops.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))));
        if (ctx->GetU64(16) == ctx->GetU64(2)) { break; }
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
        }
        }

        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once without changing any register.
    /// </summary>
    public static unsafe void sub_0026F420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552864u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets register 2, the register sub_0026F280 reads its callee's result from, to zero and
    /// returns.
    /// </summary>
    public static unsafe void sub_0026F428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552872u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0026F428: returns zero in register 2.
    /// </summary>
    public static unsafe void sub_0026F430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552880u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Empty body that returns at once.
    /// </summary>
    public static unsafe void sub_0026F438(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552888u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Empty body that returns at once.
    /// </summary>
    public static unsafe void sub_0026F440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552896u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Empty body that returns at once.
    /// </summary>
    public static unsafe void sub_0026F450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552912u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_0026B728 with register 4 and the other argument registers unchanged, using a
    /// 16-byte frame that holds only register 31.
    /// </summary>
    public static unsafe void sub_0026F480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552960u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetU64(31, 2552976ul);
        sub_0026B728(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 32 and then runs sub_0026F4A8, which leaves that change in place, so
    /// register 29 ends 32 higher than on entry.
    /// </summary>
    public static unsafe void sub_0026F4A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2552992u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
    sub_0026F4A8(ctx, ram); return;}

    /// <summary>
    /// Same body as sub_0026F480: calls sub_0026B728 inside a 16-byte frame.
    /// </summary>
    public static unsafe void sub_0026F4A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553000u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetU64(31, 2553016ul);
        sub_0026B728(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the table address 4980736 - 2264 = 4978472 at offset 24 of the object in register 4,
    /// then calls sub_0026F3C0480 only when bit 0 of register 5 is set, with register 4 still
    /// pointing at the object.
    /// </summary>
    public static unsafe void sub_0026F4E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553056u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        // Only bit 0 of register 5 decides the call; the other bits are ignored.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        // Written before the test, so the field is set even when no call follows.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u,ctx->GetU32(2));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, 2553092ul);
        sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0026F4E0: writes 4978472 at offset 24, then calls sub_003C0480 if bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026F510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553104u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u,ctx->GetU32(2));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, 2553140ul);
        sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0026F4E0: writes 4978472 at offset 24, then calls sub_003C0480 if bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026F540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553152u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u,ctx->GetU32(2));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, 2553188ul);
        sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0026F4E0: writes 4978472 at offset 24, then calls sub_003C0480 if bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026F570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553200u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u,ctx->GetU32(2));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, 2553236ul);
        sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0026F4E0: writes 4978472 at offset 24, then calls sub_003C0480 if bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026F5A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553248u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u,ctx->GetU32(2));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, 2553284ul);
        sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0026F4E0: writes 4978472 at offset 24, then calls sub_003C0480 if bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026F5D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553296u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u,ctx->GetU32(2));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, 2553332ul);
        sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0026F4E0: writes 4978472 at offset 24, then calls sub_003C0480 if bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026F600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553344u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u,ctx->GetU32(2));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, 2553380ul);
        sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 32 and then runs sub_0026F638, which leaves that change in place.
    /// </summary>
    public static unsafe void sub_0026F630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553392u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
    sub_0026F638(ctx, ram); return;}

    /// <summary>
    /// Stores 4980736 - 3288 = 4977448 at offset 24 of the object in register 4, then always calls
    /// sub_0026B728 with that object.
    /// </summary>
    public static unsafe void sub_0026F638(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553400u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        // The store goes through a copy in register 3, so register 4 stays intact as the argument
        // for sub_0026B728.
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -3288);
        ctx->SetU64(31, 2553428ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u,ctx->GetU32(2));
        sub_0026B728(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0026F4E0: writes 4978472 at offset 24, then calls sub_003C0480 if bit 0 of
    /// register 5 is set.
    /// </summary>
    public static unsafe void sub_0026F688(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553480u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u,ctx->GetU32(2));
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, 2553516ul);
        sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the word at offset 16 of the object in register 4, then continues into sub_0026F6C0
    /// with the argument registers unchanged.
    /// </summary>
    public static unsafe void sub_0026F6B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2553528u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u,ctx->GetU32(0));
    sub_0026F6C0(ctx, ram); return;}

}
