/*
 * Two routines work on an emulated processor state, the CpuContext register file plus a byte RAM
 * image, taking an object pointer in register 4 and a 16-bit code in register 5. Each one
 * sign-extends the code into register 17, keeps the object pointer in register 16, and maps chosen
 * codes or code ranges to calls through a table whose address is the object's first word. Each
 * such call passes the adjusted object pointer in register 4, 2 or 4 in register 5, and a per-code
 * number in register 6. sub_001EFD98 also runs, for codes 300 to 461, a chain of four direct
 * helpers that ends in one more table call. Both use the same 48-byte frame holding registers 31,
 * 17 and 16, restored before RuntimeDispatcher.OnReturn receives register 31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Tests the code in register 17 against ranges and single values in a fixed order. The first
    /// match makes one or two table calls and then returns. Codes 56, 60, 64 and 68 probe a second
    /// table slot first. Every code not matched earlier reaches the 300..461 helper chain.
    /// </summary>
    public static void sub_001EFD98(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the body is skipped and neither
        // registers nor stack are touched.
        if (RuntimeDispatcher.CheckEntry(0x001EFD98, ctx, ram)) return;
        // Frame layout: offset 0 holds register 31 (64 bits), 16 holds the full 128-bit register
        // 17, and 32 holds register 16. The epilogue reads them back from the same offsets.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        // Shifting left 16 and then arithmetically right 16 sign-extends the low half, e.g.
        // 0x0001FFFF becomes 0xFFFF0000 and then -1.
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5)) << 16);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetS32(17, unchecked(ctx->GetS32(5)) >> 16);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // Subtracting the base and comparing unsigned checks a range in one test. Here r17-214 <
        // 17 holds only for 214..230, while 213 gives -1, a huge unsigned value that fails.
        ctx->SetS32(2, unchecked(ctx->GetS32(17)) + -214);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(2, (ctx->GetU64(2) < (ulong)17 ? 1UL : 0UL));
        var condA0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Adding register 0, which reads as zero, copies the object pointer into register 16 so it
        // survives the calls below.
        ctx->SetU64(16, unchecked(ctx->GetU64(4)) + ctx->GetU64(0));
        if (condA0) goto L0;
        // Table call pattern: read the table address from the object's first word, a signed 16-bit
        // adjustment at +80 and a code address at +84, then call that address with the object
        // pointer plus the adjustment in register 4.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 114);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 80u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 84u))));
        uint calleePc2031000A0;
        calleePc2031000A0 = ctx->GetU32(2);
        ctx->SetU64(31, 2031068u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000A0, ctx, ram);
        // The table is read again and arguments 5 and 6 set again, because the first call may have
        // overwritten registers 2 to 6. Codes 214..230 therefore issue 114 and then 1010.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 1010);
        goto L1;
    L0:
        ctx->SetS32(2, 108);
        var condB0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        // The difference r17-12 is computed before the branch and is used only on the L2 path.
        ctx->SetS32(2, unchecked(ctx->GetS32(17)) + -12);
        if (!condB0) goto L2;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 231);
        goto L3;
    L2:
        ctx->SetU64(2, (ctx->GetU64(2) < (ulong)8 ? 1UL : 0UL));
        var condC0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 set here still holds 2 on the L4 path, which does not set it again.
        ctx->SetS32(5, 2);
        if (condC0) goto L4;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(6, 222);
        goto L3;
    L4:
        ctx->SetS32(2, unchecked(ctx->GetS32(17)) + -73);
        ctx->SetU64(2, (ctx->GetU64(2) < (ulong)13 ? 1UL : 0UL));
        var condD0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, 223);
        if (condD0) goto L5;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        goto L3;
    L5:
        ctx->SetS32(2, unchecked(ctx->GetS32(17)) + -389);
        ctx->SetU64(2, (ctx->GetU64(2) < (ulong)4 ? 1UL : 0UL));
        var condE0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 2);
        if (condE0) goto L6;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(6, 623);
        goto L3;
    L6:
        ctx->SetS32(2, 21);
        // The comparison uses 21, and register 2 is then reloaded with 22 for the next test at L7.
        var condF0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 22);
        if (!condF0) goto L7;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 111);
        goto L3;
    L7:
        var condG0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 50);
        if (!condG0) goto L8;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 111);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 80u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 84u))));
        uint calleePc2031000B0;
        calleePc2031000B0 = ctx->GetU32(2);
        ctx->SetU64(31, 2031256u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000B0, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 1006);
    // Shared second call for codes 214..230 and 22, using register 3 as the table address.
    L1:
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 80u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 84u))));
        uint calleePc2031000C0;
        calleePc2031000C0 = ctx->GetU32(2);
        ctx->SetU64(31, 2031284u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000C0, ctx, ram);
        // Register 16 is restored on each branch before joining L9, where register 17 and register
        // 31 are restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        goto L9;
    L8:
        var condH0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 56);
        if (!condH0) goto L10;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 622);
    // Shared single call for codes 108, 12..19, 73..85, 389..392, 21 and 50. It expects the table
    // address in register 2 and has already loaded registers 5 and 6.
    L3:
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000D0;
        calleePc2031000D0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031328u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000D0, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        goto L9;
    L10:
        var condI0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 60);
        if (condI0) goto L13;
        var condJ0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 64);
        if (condJ0) goto L13;
        var condK0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 68);
        if (condK0) goto L13;
        var condL0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        // r17-300 is computed in advance for the range test at L14.
        ctx->SetS32(2, unchecked(ctx->GetS32(17)) + -300);
        if (!condL0) goto L14;
    L13:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 612);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u))));
        uint calleePc2031000E0;
        calleePc2031000E0 = ctx->GetU32(2);
        ctx->SetU64(31, 2031396u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000E0, ctx, ram);
        // A nonzero result skips straight to L14. A zero result triggers a second probe of the
        // same slot with arguments 4 and 27.
        var condM0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked(ctx->GetS32(17)) + -300);
        if (!condM0) goto L14;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 4);
        ctx->SetS32(6, 27);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u))));
        uint calleePc2031000F0;
        calleePc2031000F0 = ctx->GetU32(2);
        ctx->SetU64(31, 2031432u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000F0, ctx, ram);
        // If the second probe returns nonzero, the +80 slot is called with 2 and 612. If it
        // returns zero, L16 calls it with 4 and 27.
        var condN0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 2);
        if (condN0) goto L16;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(6, 612);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc20310001A0;
        calleePc20310001A0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031464u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc20310001A0, ctx, ram);
        // Register 2 is recomputed because the call may have overwritten it before the L14 test.
        ctx->SetS32(2, unchecked(ctx->GetS32(17)) + -300);
        goto L14;
    L16:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 4);
        ctx->SetS32(6, 27);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000H0;
        calleePc2031000H0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031500u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000H0, ctx, ram);
        ctx->SetS32(2, unchecked(ctx->GetS32(17)) + -300);
    L14:
        ctx->SetU64(2, (ctx->GetU64(2) < (ulong)162 ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L15;
        ctx->SetU64(31, 2031524u);
        // The result of sub_001DDD08 becomes register 4 for sub_001B3E98, and the code goes in
        // register 5. A zero return from sub_001B3E98, or from sub_0024DFE8 next, ends the chain.
        sub_001DDD08(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(2)) + ctx->GetU64(0));
        ctx->SetU64(31, 2031536u);
        ctx->SetU64(5, unchecked(ctx->GetU64(17)) + ctx->GetU64(0));
        sub_001B3E98(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L15;
        ctx->SetU64(31, 2031552u);
        // The result of sub_001B3E98 is used as an address. Its signed halfword at +8 is the
        // argument to sub_0024DFE8.
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
        sub_0024DFE8(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L15;
        ctx->SetU64(31, 2031568u);
        // The word at +4 of the result of sub_0024DFE8 is passed to sub_00129F90.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u))));
        sub_00129F90(ctx, ram);
        ctx->SetS32(3, 30);
        // Only a return value of exactly 30 leads to the final table call with 224.
        if (ctx->GetU64(2) != (ulong)ctx->GetU64(3)) goto L15;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 224);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000I0;
        calleePc2031000I0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031608u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000I0, ctx, ram);
    L15:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
    L9:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Unlike sub_001EFD98, the tests form a chain rather than an else-if: a match makes its table
    /// call and then control continues to the next comparison. Codes map as 123 to 1001, 111 to
    /// 1004, 154 to 1002, 143 to 1003, 153 to 1005, 302 to 413, 300 to 321, and 217, 258, 266 or
    /// 270 to 323.
    /// </summary>
    public static void sub_001F0010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001F0010, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        // Sign-extension as in sub_001EFD98, so a register 5 value of 0x0001FFFF yields code -1.
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5)) << 16);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // The first comparison constant, 123, is loaded while the frame is still being set up.
        ctx->SetS32(2, 123);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4)) + ctx->GetU64(0));
        ctx->SetS32(17, unchecked(ctx->GetS32(5)) >> 16);
        var condA0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        if (!condA0) goto L0;
        // Code 123 makes a table call through the +80 adjustment and +84 address, with 2 and 1001.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 1001);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000J0;
        calleePc2031000J0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031696u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000J0, ctx, ram);
    L0:
        ctx->SetS32(2, 111);
        var condB0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        // The next constant is loaded before the branch so the untaken path reaches L1 ready to
        // compare.
        ctx->SetS32(2, 154);
        if (!condB0) goto L1;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 1004);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000K0;
        calleePc2031000K0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031736u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000K0, ctx, ram);
        // Reloaded after the call because the callee may have overwritten register 2. The same
        // applies to each later reload of the next constant.
        ctx->SetS32(2, 154);
    L1:
        var condC0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 143);
        if (!condC0) goto L2;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 1002);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000L0;
        calleePc2031000L0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031776u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000L0, ctx, ram);
        ctx->SetS32(2, 143);
    L2:
        var condD0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 153);
        if (!condD0) goto L3;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 1003);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000M0;
        calleePc2031000M0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031816u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000M0, ctx, ram);
        ctx->SetS32(2, 153);
    L3:
        var condE0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 302);
        if (!condE0) goto L4;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 1005);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000N0;
        calleePc2031000N0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031856u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000N0, ctx, ram);
        ctx->SetS32(2, 302);
    L4:
        var condF0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 300);
        if (!condF0) goto L5;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 413);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000O0;
        calleePc2031000O0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031896u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000O0, ctx, ram);
        ctx->SetS32(2, 300);
    L5:
        var condG0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 217);
        if (!condG0) goto L6;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 321);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000P0;
        calleePc2031000P0 = ctx->GetU32(3);
        ctx->SetU64(31, 2031936u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000P0, ctx, ram);
        ctx->SetS32(2, 217);
    L6:
        var condH0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 258);
        if (condH0) goto L7;
        var condI0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 266);
        if (condI0) goto L7;
        var condJ0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        ctx->SetS32(2, 270);
        if (condJ0) goto L7;
        var condK0 = ctx->GetU64(17) == (ulong)ctx->GetU64(2);
        if (condK0) goto L7;
        // No match among the last four: register 16 is restored here, because L11 restores only
        // register 17, register 31 and the stack pointer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        goto L11;
    L7:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 323);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 80u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 84u))));
        uint calleePc2031000Q0;
        calleePc2031000Q0 = ctx->GetU32(3);
        ctx->SetU64(31, 2032000u);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(calleePc2031000Q0, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
    L11:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
