/*
 * Two routines run against an emulated MIPS register file (CpuContext) and a flat RAM buffer.
 * Register 29 serves as the stack pointer, 31 as the return address, 4 and 5 as arguments and 2 as
 * the result. sub_001E81F0 finds a record through a global handle and its first argument, then
 * uses its second argument, 0 to 20, as an index into a jump table of handlers; most handlers read
 * a signed 16-bit field from a block the record points to and divide it by ten. sub_001E8468
 * decrements a counter kept in RAM, and once it reaches zero or below calls a virtual method on
 * every non-null entry of a global pointer list, empties that list and hands its old buffer to
 * sub_003C0540. It then passes its first argument to sub_003C0480 when bit 0 of its second
 * argument is set.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 a value chosen by the selector in register 5 for the object in
    /// register 4, or 0 when the lookup, the record or the selector fails.
    /// </summary>
    public static void sub_001E81F0(CpuContext* ctx, byte* ram)
    {
        const uint FUNC_ENTRY = 0x001E81F0u;
        // When CheckEntry reports true, the body is skipped before any frame is pushed, so nothing
        // needs restoring.
        if (RuntimeDispatcher.CheckEntry(FUNC_ENTRY, ctx, ram)) { return; }
        // Opens a 64-byte frame: the return address sits at sp+0, and registers 18, 17 and 16 take
        // 16 bytes each at sp+16, +32 and +48.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        // The first argument is copied to register 3 because register 4 is overwritten by the
        // global load below before it is passed on as the second argument.
        ctx->SetU64(3, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        ctx->SetS32(2, 5308416);
        // The selector is kept in callee-saved register 18 so it survives both calls below.
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944388u)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 31 holds the return address that the callee hands back through
        // RuntimeDispatcher.OnReturn; every call site below sets its own value first.
        ctx->SetU64(31, 1999388ul);
        ctx->SetU64(5, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
        sub_00255750(ctx, ram);
        ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        // The lookup result in register 17 is the owner; a null owner ends the method with result
        // 0, which register 2 receives on the next line whichever way the branch goes.
        bool ownerIsNull = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ownerIsNull) { goto L_RESTORE_S0; }
        // Virtual call on the owner: the table pointer sits at owner+80, a signed this-adjustment
        // at table+16 and the function address at table+20.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 80u)));
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u)));
        uint callTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1999420ul);
        // The adjustment is added to the owner pointer to form the receiver passed in register 4.
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // The record returned by the virtual call goes into register 16 and is used by the
        // handlers below.
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        bool recordIsNull = ctx->GetU64(16) == ctx->GetU64(0);
        // Unsigned compare, so only selectors 0 to 20 pass; for example, 21 gives 0 and -1, seen
        // as a huge unsigned value, also gives 0, and both lead to a zero result.
        ctx->SetU64(2, (ctx->GetU64(18) < 21ul ? 1UL : 0UL));
        if (recordIsNull) { goto L_ZERO_RESULT; }
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // Loads the block pointer at record+1424 before the range branch; the field handlers read
        // their halfwords from it through register 6.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 1424u)));
        if (outOfRange) { goto L_ZERO_RESULT; }
        // Table address is a fixed base plus selector*4, so selector 3 reads the fourth 32-bit
        // word of the table.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)(ctx->GetU32(18) << 2)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -29264));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
        { uint jumpTarget = ctx->GetU32(4); switch (jumpTarget)
        {
            case 1999468u: goto L_001E826C;
            case 1999508u: goto L_001E8294;
            case 1999532u: goto L_001E82AC;
            case 1999548u: goto L_001E82BC;
            case 1999564u: goto L_001E82CC;
            case 1999580u: goto L_001E82DC;
            case 1999596u: goto L_001E82EC;
            case 1999612u: goto L_001E82FC;
            case 1999628u: goto L_001E830C;
            case 1999644u: goto L_001E831C;
            case 1999660u: goto L_001E832C;
            case 1999676u: goto L_001E833C;
            case 1999692u: goto L_001E834C;
            case 1999708u: goto L_001E835C;
            case 1999776u: goto L_001E83A0;
            case 1999828u: goto L_001E83D4;
            case 1999844u: goto L_001E83E4;
            case 1999860u: goto L_001E83F4;
            case 1999876u: goto L_001E8404;
            case 1999892u: goto L_001E8414;
            case 1999908u: goto L_001E8424;
            // A table word that matches no local label is handed to JumpIndirect, and the method
            // returns at once without running its own epilogue.
            default: RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram); return;
        } }
L_001E826C:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        // For this selector, a nonzero result from sub_001DD520 makes the method return 2;
        // otherwise the result of sub_001DD590 on the same record is returned unchanged.
        ctx->SetU64(31, 1999484ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001DD520(ctx, ram);
        {
            bool isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 2);
            if (isSet) { goto L_RESTORE_S0; }
        }
        ctx->SetU64(31, 1999500ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001DD590(ctx, ram);
        // This path jumps past L_RESTORE_S0, so register 16 is restored here before the shared
        // epilogue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        goto L_EPILOGUE;
L_001E8294:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetU64(31, 1999524ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // Returns whatever sub_001DD5D8 leaves in register 2 for the record.
        sub_001DD5D8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        goto L_EPILOGUE;
L_001E82AC:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        // Each field handler sign-extends a halfword at its own offset in the block from
        // record+1424 and falls into the shared divide by ten.
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 126u))));
        goto L_DIVIDE_BY_TEN;
L_001E82BC:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 124u))));
        goto L_DIVIDE_BY_TEN;
L_001E82CC:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 136u))));
        goto L_DIVIDE_BY_TEN;
L_001E82DC:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 128u))));
        goto L_DIVIDE_BY_TEN;
L_001E82EC:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 130u))));
        goto L_DIVIDE_BY_TEN;
L_001E82FC:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 132u))));
        goto L_DIVIDE_BY_TEN;
L_001E830C:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 134u))));
        goto L_DIVIDE_BY_TEN;
L_001E831C:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 138u))));
        goto L_DIVIDE_BY_TEN;
L_001E832C:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 140u))));
        goto L_DIVIDE_BY_TEN;
L_001E833C:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 142u))));
        goto L_DIVIDE_BY_TEN;
L_001E834C:;
        // This selector ignores the record and returns the sign-extended halfword at offset 56 of
        // an object reached through a global pointer.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944384u)));
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 56u))));
        goto L_RESTORE_S0;
L_001E835C:;
        {
            bool isNull = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            // Result 100 is the fallback for this selector; a zero from sub_001DFEA0 below also
            // yields 100.
            if (isNull) { ctx->SetS32(2, 100); goto L_RESTORE_S0; }
        }
        // Calls sub_00215868 with owner+132 and the constant 29; the halfword at the address it
        // returns is zero-extended, unlike the sign-extended field reads, and passed with a global
        // pointer to sub_001DFEA0.
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + 132));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944408u)));
        ctx->SetU64(31, 1999732ul);
        ctx->SetS32(5, 29);
        sub_00215868(ctx, ram);
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2))));
        ctx->SetU64(31, 1999744ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001DFEA0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(2, 100); goto L_RESTORE_S0; }
        ctx->SetU64(31, 1999760ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        // A nonzero result from sub_001DFEA0 is passed to sub_001DFF78, whose register 2 becomes
        // the return value.
        sub_001DFF78(ctx, ram);
        // Register 16 was overwritten with the global pointer above, so it is reloaded from the
        // frame before the epilogue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        goto L_EPILOGUE;
L_001E83A0:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 4 gets the record as the first argument of sub_001DCA68 before the null
            // branch; a null record leads to a zero result.
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (isNull) { goto L_ZERO_RESULT; }
        }
        ctx->SetU64(31, 1999792ul);
        ctx->SetS32(5, 3);
        // sub_001DCA68 is called with the record and 3 and leaves a float in F0.
        sub_001DCA68(ctx, ram);
        // A 32-bit constant is built in register 1 from an upper part and a lower OR, then moved
        // bit for bit into F1.
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, unchecked(ctx->GetU64(1) | 52429ul));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // F0 times F1 is converted to a 32-bit integer by Ps2Float.CvtWS, and that integer becomes
        // the result.
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        goto L_EPILOGUE;
L_001E83D4:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        // Same field pattern as the handlers above, reading offsets 110 to 120 in steps of two.
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 110u))));
        goto L_DIVIDE_BY_TEN;
L_001E83E4:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 112u))));
        goto L_DIVIDE_BY_TEN;
L_001E83F4:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 114u))));
        goto L_DIVIDE_BY_TEN;
L_001E8404:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 116u))));
        goto L_DIVIDE_BY_TEN;
L_001E8414:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 118u))));
        goto L_DIVIDE_BY_TEN;
L_001E8424:;
        {
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (isNull) { goto L_RESTORE_S0; }
        }
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 120u))));
L_DIVIDE_BY_TEN:;
        // Divisor is fixed at ten, so the Break call and the zero and overflow branches below do
        // not run for this divisor.
        ctx->SetZ32(3, 0xAu);
        if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
        { int dividend = ctx->GetS32(2); int divisor = ctx->GetS32(3); if (divisor == 0) { ctx->LO = unchecked((ulong)(dividend < 0 ? 1L : -1L)); ctx->HI = unchecked((ulong)dividend); } else if (dividend == int.MinValue && divisor == -1) { ctx->LO = 18446744071562067968ul; ctx->HI = 0ul; } else { ctx->LO = unchecked((ulong)(dividend / divisor)); ctx->HI = unchecked((ulong)(dividend % divisor)); } }
        // Only the quotient in LO is returned; C# division truncates toward zero, so a field of 57
        // gives 5 and -57 gives -5.
        ctx->SetU64(2, ctx->LO);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        goto L_EPILOGUE;
// Entry for failures: clears register 2, then falls through into the full restore.
L_ZERO_RESULT:;
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
// Paths that have not yet restored register 16 enter here; paths that did enter at L_EPILOGUE
// instead.
L_RESTORE_S0:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
L_EPILOGUE:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        // Pops the 64-byte frame and returns to the address reloaded into register 31.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and flags in register 5; it decrements a shared counter, may
    /// flush a global pointer list and may release the object. It returns nothing in register 2.
    /// </summary>
    public static void sub_001E8468(CpuContext* ctx, byte* ram)
    {
        const uint FUNC_ENTRY = 0x001E8468u;
        if (RuntimeDispatcher.CheckEntry(FUNC_ENTRY, ctx, ram)) { return; }
        // Opens a 192-byte frame: registers 16 to 23 are saved as 128-bit values at sp+64 to
        // sp+176, the return address at sp+48, and sp+0 to sp+8 hold a copy of the list header.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -192));
        ctx->SetS32(2, 4784128);
        // The counter word sits at a fixed global base plus 9308; that base is kept in register 23
        // so the counter can be cleared after the calls.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 9308u)));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(21));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -15312));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(22));
        ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(23));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -1));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(16));
        ctx->SetU64(23, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(17));
        ctx->SetU64(22, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetU64(31));
        // Stores a fixed address into the object's first word before anything else happens.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21)), ctx->GetU32(3));
        // The decision uses the decremented value: a counter of 3 becomes 2 and skips the flush,
        // while 1 becomes 0 and 0 becomes -1, and both of those flush.
        bool stillPending = ctx->GetS64(6) > 0L;
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 9308u), ctx->GetU32(6));
        if (!stillPending)
        {
            ctx->SetS32(2, 5308416);
            // The list header at base+1880 holds a begin pointer, an end pointer at +4 and a third
            // word at +8; the entry count is (end - begin) >> 2.
            ctx->SetS32(5, unchecked(ctx->GetS32(2) + 1880));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 1880u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) - ctx->GetS32(4)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) >> 2));
            bool listIsEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            if (!listIsEmpty)
            {
                bool noEntries = ctx->GetS64(3) <= 0L;
                // Register 16 is the entry index, starting at 0.
                ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!noEntries)
                {
                    // Header address and base are copied into callee-saved registers 20 and 19 so
                    // the indirect calls cannot clobber them.
                    ctx->SetU64(20, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
                    ctx->SetU64(19, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1880u)));
                    bool moreEntries;
                    do
                    {
                        // The byte offset i*4 is kept in callee-saved register 17 so the same slot
                        // can be cleared after the call.
                        ctx->SetS32(17, unchecked((int)(ctx->GetU32(16) << 2)));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))));
                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            // A null slot is skipped and only the end pointer is fetched for the
                            // bound check.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u)));
                        }
                        else
                        {
                            // Virtual call on a non-null entry: the table is read from the entry's
                            // first word, the this-adjustment is the signed halfword at table+24
                            // and the target is at table+28.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5))));
                            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u)));
                            uint callTarget = ctx->GetU32(2);
                            ctx->SetU64(31, 2000152ul);
                            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                            // Begin is read again after the call, and the slot is cleared through
                            // that fresh pointer.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 1880u)));
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(17)));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u)));
                        }
                        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                        // Begin and end are re-read on each pass, so the bound follows any change
                        // the called code makes to the list; the loop stops once the index reaches
                        // the current count.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 1880u)));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(3)));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 2));
                        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL));
                        moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 1880u)));
                    } while (moreEntries);
                }
                // Runs whenever the count was nonzero, even when negative: the three header words
                // are copied to sp+0..8 and then zeroed in the global header.
                ctx->SetS32(3, unchecked(ctx->GetS32(18) + 1880));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 1880u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 1880u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4u), ctx->GetU32(0));
                ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(5) ? 1UL : 0UL));
                bool rangeIsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                if (!rangeIsEmpty)
                {
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 4));
                    bool moreSlots;
                    do
                    {
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(5) ? 1UL : 0UL));
                        moreSlots = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 4));
                    } while (moreSlots);
                }
                // The old begin pointer, saved at sp+0, goes to sub_003C0540 only when it is
                // non-null.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 2000300ul);
                    sub_003C0540(ctx, ram);
                }
            }
            // Resets the counter to 0 on every flush path, so a counter that went to -1 is stored
            // as 0.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(23) + 9308u), ctx->GetU32(0));
        }
        // Bit 0 of the second argument decides whether the object is passed to sub_003C0480.
        ctx->SetU64(2, ctx->GetU64(22) & 1ul);
        bool skipRelease = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is reloaded before the branch and again after the call, so it holds the
        // saved value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        if (!skipRelease)
        {
            ctx->SetU64(31, 2000324ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        // Pops the 192-byte frame after all eight saved registers and the return address are
        // restored.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
