/*
 * Small routines that work on guest memory through a shared CpuContext and byte* ram, taking
 * arguments in registers 4 to 7, leaving results in register 2 and returning through OnReturn with
 * register 31. Several follow a pointer at offset 32 of an object to a table entry, which holds a
 * signed 16-bit adjustment followed by a 32-bit target. They add the adjustment to the object
 * address to form register 4 and call the target through CallIndirect. Others read or write a
 * field behind the pointer stored at offset 20, yielding zero when that pointer is null. Routines
 * that make calls first lower register 29 and save register 31 and whichever of registers 16 to 18
 * they use, then restore them in reverse before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls the object's table entry at offsets 40/44 with register 5 cleared and register 6 set
    /// to 1; if that returns zero the result is zero, otherwise it is the word at offset 16 of the
    /// object found at offset 16.
    /// </summary>
    public static void sub_00148160(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is built and no
        // registers change here.
        if (RuntimeDispatcher.CheckEntry(0x00148160u, ctx, ram)) return;
        // The object address is moved into register 16 because it is saved in the 32-byte frame
        // and survives the indirect call, while register 4 is overwritten with the adjusted
        // address. The target is captured in _t before registers 31 and 4 change.
        ctx->SetS32(29, ctx->GetS32(29) + -32); ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); ctx->SetS32(6, 1); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u))); ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u)); ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u))); { uint _t = ctx->GetU32(2); ctx->SetU64(31, 1343884ul); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        { bool _c = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); if (_c) goto L0; }
        // Two dependent loads: from the saved object at offset 16, then from that object at offset
        // 16 again, giving the nonzero-path result.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u))); ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u)));
        L0:;
        // Restores register 16 and register 31 from the same slots the prologue used and raises
        // register 29 by exactly 32, so the caller's frame is left as it was.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns zero when the pointer at offset 20 of the object in register 4 is null; otherwise
    /// returns the word at offset 28 of what it points to.
    /// </summary>
    public static void sub_001481B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001481B0u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L0;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        L0:;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores register 5 into offset 28 behind the pointer at offset 20, doing nothing when that
    /// pointer is null; it pairs with the getter above on the same field.
    /// </summary>
    public static void sub_001481D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001481D0u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(5));
        L0:;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same shape as the offset-28 getter, but it reads the word at offset 8 behind the pointer at
    /// offset 20 and returns zero for a null pointer.
    /// </summary>
    public static void sub_001481E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001481E8u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L0;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        L0:;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Writes register 5 to offset 8 behind the pointer at offset 20 when that pointer is non-null,
    /// matching the offset-8 getter.
    /// </summary>
    public static void sub_00148208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00148208u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(5));
        L0:;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object, a byte count in register 5 and a signed byte in register 6. A zero count
    /// yields zero. Otherwise it computes the low byte of call*(count-1)+1+signed, where call is
    /// the value returned by the table entry at 224/228. Example: count 3, call returning 10, byte
    /// 0xFE (-2): 10*2+1 = 21, 21-2 = 19, so it returns 19.
    /// </summary>
    public static void sub_00148220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00148220u, ctx, ram)) return;
        // Both arguments are masked to their low byte before use. The register 6 byte is stored in
        // register 17 before the branch so it survives the call.
        ctx->SetS32(29, ctx->GetS32(29) + -48); ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); ctx->SetU64(16, ctx->GetU64(5) & 255u); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); { bool _c = ctx->GetU64(16) == ctx->GetU64(0); ctx->SetU64(17, ctx->GetU64(6) & 255u); if (_c) goto L0; }
        // The masked count is passed as register 5 to the table entry, and the object address plus
        // the signed 16-bit adjustment becomes register 4.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32u))); ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u)); ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u))); { uint _t = ctx->GetU32(2); ctx->SetU64(31, 1344088ul); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        // The shift left then arithmetic right by 24 sign-extends the saved byte, so 0xFE counts
        // as -2. The multiply keeps the low 32 bits of the 64-bit product in LO and the high bits
        // in HI, and register 2 takes the low word.
        ctx->SetS32(4, ctx->GetS32(16) + -1); ctx->SetS32(3, (int)(ctx->GetU32(17) << 24)); { long _lo = ((long)ctx->GetS32(2)) * ((long)ctx->GetS32(4)); ctx->LO = unchecked((ulong)(int)_lo); ctx->HI = unchecked((ulong)(int)(_lo >> 32)); ctx->SetS32(2, unchecked((int)_lo));} ctx->SetS32(3, ctx->GetS32(3) >> 24); ctx->SetS32(2, ctx->GetS32(2) + 1); ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); ctx->SetU64(2, ctx->GetU64(3) & 255u); goto L1;
        L0:;
        // Reached only when the masked count is zero; register 2 is cleared by adding register 0
        // to itself.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L1:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the low byte of (count-1)/d + 1. Here count is the register 5 byte and d is what the
    /// table entry at 224/228 returns when called with register 5 set to 1. A zero count returns
    /// zero without calling anything. Example: count 10, d 4 gives 9/4 = 2, plus 1, so 3.
    /// </summary>
    public static void sub_00148290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00148290u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); ctx->SetU64(16, ctx->GetU64(5) & 255u); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); if (ctx->GetU64(16) == ctx->GetU64(0)) goto L0;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u))); ctx->SetS32(5, 1); ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u)); ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u))); { uint _t = ctx->GetU32(2); ctx->SetU64(31, 1344192ul); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        // A zero return from the call is routed to Break with code 7 before the division.
        ctx->SetS32(3, ctx->GetS32(16) + -1); if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L1;
        RuntimeDispatcher.Break(ctx, ram, 7u);
        // C# division truncates toward zero, as the quotient example shows. Since count is 1 to
        // 255 here, the dividend is 0 to 254, so the int.MinValue case cannot arise. If Break
        // returns on a zero divisor, the fallback LO is -1, so the result becomes 0.
        L1:;
        { int _n = (int)ctx->GetS32(3); int _d = (int)ctx->GetS32(2); if (_d == 0) { ctx->LO = unchecked((ulong)(_n < 0 ? 1 : -1)); ctx->HI = unchecked((ulong)_n); } else if (_n == int.MinValue && _d == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0; } else { ctx->LO = unchecked((ulong)(_n / _d)); ctx->HI = unchecked((ulong)(_n % _d)); }} ctx->SetU64(3, ctx->LO); ctx->SetS32(3, ctx->GetS32(3) + 1); ctx->SetU64(2, ctx->GetU64(3) & 255u); goto L2;
        L0:;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L2:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same setup and zero-count handling as the quotient routine, but it returns the low byte of
    /// the remainder (count-1) % d. Example: count 10, d 4 gives 9 % 4 = 1.
    /// </summary>
    public static void sub_001482F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001482F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); ctx->SetU64(16, ctx->GetU64(5) & 255u); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); if (ctx->GetU64(16) == ctx->GetU64(0)) goto L0;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u))); ctx->SetS32(5, 1); ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u)); ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u))); { uint _t = ctx->GetU32(2); ctx->SetU64(31, 1344296ul); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        // A zero divisor from the call is sent to Break with code 7, as in the quotient routine.
        ctx->SetS32(3, ctx->GetS32(16) + -1); if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L1;
        RuntimeDispatcher.Break(ctx, ram, 7u);
        // The remainder comes from HI. On a zero divisor, if Break returns, HI is set to the
        // dividend, so the result is count-1.
        L1:;
        { int _n = (int)ctx->GetS32(3); int _d = (int)ctx->GetS32(2); if (_d == 0) { ctx->LO = unchecked((ulong)(_n < 0 ? 1 : -1)); ctx->HI = unchecked((ulong)_n); } else if (_n == int.MinValue && _d == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0; } else { ctx->LO = unchecked((ulong)(_n / _d)); ctx->HI = unchecked((ulong)(_n % _d)); }} ctx->SetU64(4, ctx->HI); ctx->SetU64(2, ctx->GetU64(4) & 255u); goto L2;
        L0:;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L2:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Register 4 is an object, register 5 is passed through as the first argument of every direct
    /// call, and register 6 is a level compared against 3 and 7. Below 3 nothing is called. From 3
    /// up, fields at offsets 4 and 24 to 29 are handed on, along with an optional table call. From
    /// 7 up, offsets 36 and 40 are also handed on. Example: level 5 runs only the first group,
    /// level 7 both, level 2 neither.
    /// </summary>
    public static void sub_00148358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00148358u, ctx, ram)) return;
        // The level goes to register 18 and the register 5 value to register 17, so both survive
        // the calls that follow. The register 5 copy is made before the branch, and the below-3
        // test jumps straight to the final level check.
        ctx->SetS32(29, ctx->GetS32(29) + -64); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); ctx->SetU64(2, ctx->GetS64(18) < 3 ? 1u : 0u); { bool _b = !(ctx->GetU64(2) == ctx->GetU64(0)); ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); if (_b) goto L3; }
        // Each call gets register 4 = the saved register 5 value, register 5 = a field address,
        // and register 6 = 1. Offset 4 goes to one routine, and the single bytes at offsets 24
        // through 29 go to another, in ascending order.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetS32(5, ctx->GetS32(16) + 4); ctx->SetU64(31, 1344400ul); ctx->SetS32(6, 1); sub_001B7348(ctx, ram); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetS32(5, ctx->GetS32(16) + 24); ctx->SetU64(31, 1344416ul); ctx->SetS32(6, 1); sub_001DEF78(ctx, ram); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetS32(5, ctx->GetS32(16) + 25); ctx->SetU64(31, 1344432ul); ctx->SetS32(6, 1); sub_001DEF78(ctx, ram); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetS32(5, ctx->GetS32(16) + 26); ctx->SetU64(31, 1344448ul); ctx->SetS32(6, 1); sub_001DEF78(ctx, ram); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetS32(5, ctx->GetS32(16) + 27); ctx->SetU64(31, 1344464ul); ctx->SetS32(6, 1); sub_001DEF78(ctx, ram); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetS32(5, ctx->GetS32(16) + 28); ctx->SetU64(31, 1344480ul); ctx->SetS32(6, 1); sub_001DEF78(ctx, ram); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetS32(5, ctx->GetS32(16) + 29); ctx->SetU64(31, 1344496ul); ctx->SetS32(6, 1); sub_001DEF78(ctx, ram);
        // A nonzero word at offset 12 of the register 5 object skips the table call. The
        // level-below-7 flag is computed in the same block so it is ready at the merge point
        // whichever branch is taken.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u))); { bool _c = !(ctx->GetU64(2) == ctx->GetU64(0)); ctx->SetU64(2, ctx->GetS64(18) < 7 ? 1u : 0u); if (_c) goto L0; }
        // A zero word at offset 8 of the object also skips the table call, again with the below-7
        // flag already set.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u))); { bool _d = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetU64(2, ctx->GetS64(18) < 7 ? 1u : 0u); if (_d) goto L0; }
        // Calls the object's table entry at 96/100 with the byte at offset 24 as register 5, the
        // same argument the copy routine below passes to that slot.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u))); ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 24u)); ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u)); ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u))); { uint _t = ctx->GetU32(3); ctx->SetU64(31, 1344544ul); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        L3:;
        ctx->SetU64(2, ctx->GetS64(18) < 7 ? 1u : 0u);
        L0:;
        // A set flag (level below 7) goes straight to restoring registers; otherwise the offset-36
        // and offset-40 fields are handed on first. Both paths restore register 16 before the
        // shared tail.
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); goto L2;
        L1:;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetS32(5, ctx->GetS32(16) + 36); ctx->SetU64(31, 1344572ul); ctx->SetS32(6, 1); sub_001B7348(ctx, ram); ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); ctx->SetU64(31, 1344584ul); ctx->SetS32(5, ctx->GetS32(16) + 40); sub_001B7058(ctx, ram); ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        L2:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies state from the object in register 5 into the object in register 4. It copies the word
    /// at offset 4, the bytes at offsets 25 to 29 and the word at offset 20. It also passes the
    /// source byte at offset 24 to the destination's table entry at 96/100. It copies the words at
    /// offsets 36 and 40 only when the source's entry at 104/108 returns 27. Finally it calls the
    /// destination's entry at 464/468.
    /// </summary>
    public static void sub_00148460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00148460u, ctx, ram)) return;
        // Source goes to register 16 and destination to register 17 because register 4 and
        // register 5 are rewritten for each indirect call.
        ctx->SetS32(29, ctx->GetS32(29) + -48); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u))); ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u))); Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2)); ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 96u)); ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 24u)); ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 100u))); { uint _t = ctx->GetU32(3); ctx->SetU64(31, 1344664ul); ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        // The byte copies happen after the first table call, and then the source's own table
        // pointer at offset 32 is used for the second call, with the source as register 4.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 25u)); Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 25u, (byte)ctx->GetU32(2)); ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 26u)); Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 26u, (byte)ctx->GetU32(3)); ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27u)); Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 27u, (byte)ctx->GetU32(2)); ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 28u)); Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 28u, (byte)ctx->GetU32(3)); ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 29u)); Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 29u, (byte)ctx->GetU32(2)); ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u))); Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3)); ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u))); ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 104u)); ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 108u))); { uint _t = ctx->GetU32(2); ctx->SetU64(31, 1344732ul); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        // A return of exactly 27 is required for the two word copies that follow. Any other value
        // leaves offsets 36 and 40 of the destination unchanged.
        ctx->SetS32(3, 27); if (!(ctx->GetU64(2) == ctx->GetU64(3))) goto L0;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(3));
        L0:;
        // The destination's table pointer is read again from offset 32 instead of reusing register
        // 6, because the intervening calls may have overwritten register 6.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 464u)); ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 468u))); { uint _t = ctx->GetU32(3); ctx->SetU64(31, 1344780ul); ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns only the low byte of register 6, zero-extended; register 4 and register 5 are
    /// ignored.
    /// </summary>
    public static void sub_00148520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00148520u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(6) & 255u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the low byte of register 5, so an argument of 0x1FF yields 0xFF.
    /// </summary>
    public static void sub_00148528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00148528u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(5) & 255u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
