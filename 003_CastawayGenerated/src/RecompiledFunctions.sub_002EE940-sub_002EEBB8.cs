/*
 * Three guest routines run against a CpuContext register file and a byte RAM image, using
 * MIPS-style conventions: r29 is the stack pointer, r31 the return address, values pass in r4–r7
 * and come back in r2. sub_002EE940 walks a linked list reached from the object in r5. For each
 * qualifying element it builds a position, optionally turned by a quarter or half turn about a
 * centre, and hands the element to sub_002EEBB8 along with stack locals it sets up and finishes.
 * sub_002EEBB8 resolves objects through table-driven indirect calls, divides one argument by a
 * looked-up halfword, and returns 1. sub_002EEBB0 is a second entry that moves sp up by 0x70 and
 * then runs sub_002EEBB8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads r4 (saved at sp+0x40 and passed unchanged to each sub_002EEBB8 call), r5 as the object
    /// whose list is walked, r6 for sub_00248AD0, and r7 as a mode whose bits 1–2 pick the mapping
    /// and which is also added to each element's +4 word. Returns 1 after a full run, or 0 when r5
    /// is null or its word at +0x40 is zero.
    /// </summary>
    public static unsafe void sub_002EE940(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, and
        // r2 is left as it was.
        if (RuntimeDispatcher.CheckEntry(0x002EE940, ctx, ram)) return;
        // 0xFFFFFF10 is -240, so this reserves a 0xF0-byte frame; the add of 0xF0 in the epilogue
        // must stay in step with it and with every save offset below.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFF10)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(21));
        // Arguments are copied into callee-saved registers (r16 = r6, r21 = r7, r23 = r5) because
        // the later calls reuse r4–r7; adding r0, which reads as zero, is a plain move.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(23));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0u, ctx->GetVec(17));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU64(31));
        // A null r5 argument goes to the else branch, which returns 0 without touching the list or
        // the locals.
        bool _cond0 = (ctx->GetU64(23) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU32(4));
        if (!_cond0)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x40u))    /* lw r2, 0x40(r23) */;
        bool _cond1 = (ctx->GetU64(2) == ctx->GetU64(0));
        // r2 is zeroed after the test has read it, so a zero word at +0x40 reaches the epilogue
        // with a 0 result.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond1)
        {
        ctx->SetU64(31, 0x002EE994UL);
        // Three locals at sp, sp+0x10 and sp+0x20 are set up here; each later gets a sub_00248BE0
        // call with r5 = 2 in reverse order after the loop.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248AC0(ctx, ram);
        ctx->SetU64(31, 0x002EE99CUL);
        ctx->SetS32(4, (ctx->GetS32(29) + 0x10));
        sub_00248AC0(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(29) + 0x20));
        ctx->SetU64(31, 0x002EE9A8UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248AD0(ctx, ram);
        // The word at 0x00514BB0 + 0x30 holds 1 for the duration of the list walk and is written
        // back to 0 after it.
        ctx->SetS32(3, unchecked((int)0x00510000u));
        ctx->SetS32(2, 1);
        ctx->SetS32(3, (ctx->GetS32(3) + 0x4BB0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x30u, ctx->GetU32(2));
        // Clears the byte at sp+0x22, which lies inside the local that sub_00248AD0 just filled.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x22u, (byte)ctx->GetU32(0));
        // r22 is the current link: its word at +0 is the element (r17) and its word at +8 the next
        // link. An empty list skips the loop but still runs the cleanup after it.
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x18u))    /* lw r22, 0x18(r23) */;
        bool _cond2 = (ctx->GetU64(22) == ctx->GetU64(0));
        ctx->SetS32(30, (ctx->GetS32(29) + 0x30));
        if (!_cond2)
        {
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0u))    /* lw r17, 0x0(r22) */;
        while (true)
        {
        // Elements whose word at +8 is zero are skipped; for the rest, that word becomes r7 for
        // sub_002EEBB8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u))    /* lw r2, 0x8(r17) */;
        bool _cond3 = (ctx->GetU64(2) == ctx->GetU64(0));
        // With bits 1 and 2 of r21 both clear, the values from sub_00248DB8 and sub_00248DC0 go
        // into the sp+0x10 local unchanged.
        ctx->SetU64(2, ctx->GetU64(21) & 6UL);
        if (!_cond3)
        {
        // These words at +0x44 and +0x48 of the r5 object are only used by the mapping branch.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x44u))    /* lw r5, 0x44(r23) */;
        bool _cond4 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x48u))    /* lw r4, 0x48(r23) */;
        if (!_cond4)
        {
        ctx->SetU64(31, 0x002EE9F0UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EE9FCUL);
        ctx->SetS32(4, (ctx->GetS32(29) + 0x10));
        sub_00248DE8(ctx, ram);
        ctx->SetU64(31, 0x002EEA04UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EEA10UL);
        ctx->SetS32(4, (ctx->GetS32(29) + 0x10));
        sub_00248DF8(ctx, ram);
        ctx->SetS32(6, (ctx->GetS32(29) + 0x20));
        }
        else
        {
        // Halves r5 and r4 rounding toward zero: adding the sign bit before the arithmetic shift
        // turns -7 into -6 >> 1 = -3, where a bare shift would give -4. r19 and r20 form the
        // centre.
        ctx->SetS32(2, (int)((uint)ctx->GetU32(5) >> 31) /* srl r2, r5, 31 */);
        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) >> 31) /* srl r3, r4, 31 */);
        ctx->SetS32(3, (ctx->GetS32(4) + ctx->GetS32(3)));
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2)));
        ctx->SetS32(20, ctx->GetS32(3) >> 1    /* sra r20, r3, 1 */);
        ctx->SetS32(19, ctx->GetS32(2) >> 1    /* sra r19, r2, 1 */);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EEA3CUL);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        // r16 and r3 are the two element values relative to the centre (dx, dy); r18 stays 0
        // unless a case below sets it.
        ctx->SetS32(16, (ctx->GetS32(2) - ctx->GetS32(19)));
        ctx->SetU64(31, 0x002EEA48UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(3, (ctx->GetS32(2) - ctx->GetS32(20)));
        ctx->SetS32(2, 4);
        // r21 = 4 gives (-dx, -dy), 2 gives (-dy, dx) and 6 gives (dy, -dx). Any other value with
        // bit 1 or 2 set, such as 3 or 7, leaves both at 0 and so yields the centre itself. The
        // r21 < 5 test is unsigned.
        bool _cond6 = (ctx->GetU64(21) == ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond6)
        {
        ctx->SetU64(2, (ctx->GetU64(21) < 5UL) ? 1UL : 0UL);
        bool _cond7 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 2);
        if (!_cond7)
        {
        if ((ctx->GetU64(21) == ctx->GetU64(2)))
        {
        ctx->SetS32(5, (ctx->GetS32(0) - ctx->GetS32(3)));
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        }
        }
        else
        {
        ctx->SetS32(2, 6);
        if ((ctx->GetU64(21) == ctx->GetU64(2)))
        {
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(18, (ctx->GetS32(0) - ctx->GetS32(16)));
        }
        }
        }
        else
        {
        ctx->SetS32(5, (ctx->GetS32(0) - ctx->GetS32(16)));
        ctx->SetS32(18, (ctx->GetS32(0) - ctx->GetS32(3)));
        }
        // Adds the centre back. With mode 2, words 640 and 448 (centre 320, 224) and values 400
        // and 300: dx = 80, dy = 76, so r5 = -76 + 320 = 244 and r18 + r20 = 80 + 224 = 304.
        ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(19)));
        ctx->SetU64(31, 0x002EEAA8UL);
        ctx->SetS32(4, (ctx->GetS32(29) + 0x10));
        sub_00248DE8(ctx, ram);
        ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(20)));
        ctx->SetU64(31, 0x002EEAB4UL);
        ctx->SetS32(4, (ctx->GetS32(29) + 0x10));
        sub_00248DF8(ctx, ram);
        ctx->SetS32(6, (ctx->GetS32(29) + 0x20));
        }
        // sub_00248D10 gets the scratch at sp+0x30 in r4, sp+0x10 in r5 and sp+0x20 in r6, with r6
        // set on both branches. Then sub_00248C08 gets sp and the scratch, and the scratch is
        // finished with r5 = 2 before each element's call.
        ctx->SetS32(5, (ctx->GetS32(29) + 0x10));
        ctx->SetU64(31, 0x002EEAC4UL);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EEAD0UL);
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        sub_00248C08(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EEADCUL);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // Arguments for sub_002EEBB8: r4 is the caller's r4 reloaded from sp+0x40, r5 the local at
        // sp, r6 the element's +4 word plus the mode, and r7 its nonzero +8 word.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))    /* lw r6, 0x4(r17) */;
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40u))    /* lw r4, 0x40(r29) */;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u))    /* lw r7, 0x8(r17) */;
        ctx->SetU64(31, 0x002EEAF4UL);
        ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(21)));
        sub_002EEBB8(ctx, ram);
        }
        // Advances to the next link; a zero link ends the walk.
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u))    /* lw r22, 0x8(r22) */;
        if ((ctx->GetU64(22) == ctx->GetU64(0))) break;
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0u))    /* lw r17, 0x0(r22) */;
        }
        }
        ctx->SetS32(3, unchecked((int)0x00510000u));
        ctx->SetS32(2, (ctx->GetS32(3) + 0x4BB0));
        ctx->SetS32(3, unchecked((int)0x00510000u));
        // 4294944416u is -22880 as an unsigned 32-bit value, so this wrapping add reads the word
        // 22880 bytes below 0x00510000.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944416u)) /* lw r4, -22880(r3) */;
        ctx->SetS32(3, unchecked((int)0x00510000u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x30u, ctx->GetU32(0));
        ctx->SetU64(31, 0x002EEB20UL);
        // r16 = 0x00514D30 sits in a callee-saved register so it is still available for the +0x178
        // lookup and sub_0034B0D8 after the two calls.
        ctx->SetS32(16, (ctx->GetS32(3) + 0x4D30));
        sub_001E4998(ctx, ram);
        ctx->SetS32(2, unchecked((int)0x00510000u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EEB30UL);
        // The same word is read again because r4 is not relied on across sub_001E4998.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u)) /* lw r4, -22880(r2) */;
        sub_001C64E8(ctx, ram);
        // sub_0034D250 runs, with r5 = 0, only when the +4 word of the object pointed to from
        // +0x178 is nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376u))    /* lw r2, 0x178(r16) */;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u))    /* lw r4, 0x4(r2) */;
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, 0x002EEB48UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034D250(ctx, ram);
        }
        ctx->SetU64(31, 0x002EEB50UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0034B0D8(ctx, ram);
        // Finishes the locals at sp+0x20, sp+0x10 and sp in that order, each with r5 = 2, then
        // sets the 1 result.
        ctx->SetS32(4, (ctx->GetS32(29) + 0x20));
        ctx->SetU64(31, 0x002EEB5CUL);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(29) + 0x10));
        ctx->SetU64(31, 0x002EEB68UL);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EEB74UL);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, 1);
        }
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores every saved register from the prologue's offsets and pops the 0xF0 frame before
        // handing r31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0u))   /* lq r16, 0xE0(r29) */;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0u))   /* lq r17, 0xD0(r29) */;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0u))   /* lq r18, 0xC0(r29) */;
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0u))   /* lq r19, 0xB0(r29) */;
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u))   /* lq r20, 0xA0(r29) */;
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u))   /* lq r21, 0x90(r29) */;
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u))   /* lq r22, 0x80(r29) */;
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u))   /* lq r23, 0x70(r29) */;
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u))   /* lq r30, 0x60(r29) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetS32(29, (ctx->GetS32(29) + 0xF0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Raises sp by 0x70 and then runs sub_002EEBB8, whose 0x90-byte frame therefore starts 0x20
    /// below the incoming sp. Its epilogue undoes only the 0x90, so sp is 0x70 higher on return,
    /// and the CheckEntry for 0x002EEBB8 runs as well.
    /// </summary>
    public static unsafe void sub_002EEBB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EEBB0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + 0x70));
        sub_002EEBB8(ctx, ram); return;
    }

    /// <summary>
    /// The incoming r4 is replaced by sp. r5 feeds sub_00248D78, r6 is the dividend and r7 goes to
    /// sub_00178338. The local at sp is opened by sub_00179608 and closed by sub_00179620 with r5 =
    /// 2 on every path through the body, which then returns 1.
    /// </summary>
    public static unsafe void sub_002EEBB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EEBB8, ctx, ram)) return;
        // 0xFFFFFF70 is -144, a 0x90-byte frame matched by the add of 0x90 at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFF70)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        ctx->SetU64(31, 0x002EEBE8UL);
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00179608(ctx, ram);
        ctx->SetU64(31, 0x002EEBF0UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00178338(ctx, ram);
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero signed halfword at +0x14 of the object pointed to from +0xE8 skips straight to
        // the closing sub_00179620 call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0xE8u))    /* lw r2, 0xE8(r9) */;
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x14u)) /* lh r3, 0x14(r2) */;
        if ((ctx->GetU64(3) == ctx->GetU64(0)))
        {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        }
        else
        {
        // Table call: the table pointer sits at +0x50 of the object. Its signed halfword at +0x18
        // is added to the object pointer to form r4, and its word at +0x1C is the target. r31
        // holds the following address, as a real call would leave it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x50u))    /* lw r3, 0x50(r9) */;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u)) /* lh r4, 0x18(r3) */;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu))    /* lw r2, 0x1C(r3) */;
        uint jr_target = ctx->GetU32(2);
        ctx->SetU64(31, 0x002EEC18UL);
        ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        // The result's word at +0x140 becomes r18 when nonzero; otherwise the result itself does.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 320u))    /* lw r18, 0x140(r2) */;
        ctx->SetS32(5, 23);
        if (ctx->GetU64(18) == 0) ctx->SetU64(18, ctx->GetU64(2));
        // Same pattern on r18's table: the halfword at +0x120 adjusts r18 into r16, and r17 is
        // left at that entry so its +4 word (table offset +0x124) is the next target.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u))    /* lw r17, 0x50(r18) */;
        ctx->SetS32(4, (ctx->GetS32(18) + 132));
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 288u)) /* lh r16, 0x120(r17) */;
        ctx->SetS32(17, (ctx->GetS32(17) + 288));
        ctx->SetU64(31, 0x002EEC3CUL);
        ctx->SetS32(16, (ctx->GetS32(18) + ctx->GetS32(16)));
        // sub_00215868 receives r18 + 132 and r5 = 23; the signed halfword at the address it
        // returns is the divisor.
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))    /* lh r3, 0x0(r2) */;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Signed division into LO (quotient) and HI (remainder), with defined results where C#
        // would fail. A zero divisor gives LO = 1 for a negative dividend, else -1, with HI =
        // dividend. int.MinValue / -1, which would throw OverflowException, gives LO =
        // 0xFFFFFFFF80000000 and HI = 0. Example: -7 / 2 gives LO = -3, HI = -1.
        int _a = ctx->GetS32(19);
        int _b = ctx->GetS32(3);
        if (_b == 0) { ctx->LO = (_a < 0) ? unchecked((ulong)(long)1L) : unchecked((ulong)(long)-1L); ctx->HI = (ulong)_a; }
        else if (_a == int.MinValue && _b == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
        else { ctx->LO = (ulong)(_a / _b); ctx->HI = (ulong)(_a % _b); }
        // The zero-divisor break fires only after LO and HI are written, so if Break returns,
        // execution continues with those values.
        if ((ctx->GetU64(3) == ctx->GetU64(0))) RuntimeDispatcher.Break(ctx, ram, 0x0000007);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))    /* lw r2, 0x4(r17) */;
        // The quotient goes in r5 for the call through the +0x124 entry, with r4 = r16, the
        // adjusted r18.
        ctx->SetU64(5, ctx->LO);
        uint jr_target1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002EEC60UL);
        RuntimeDispatcher.CallIndirect(jr_target1, ctx, ram);
        // sp+0x20 is filled by sub_00248D78 from the caller's r5, then passed in r5 with r6 = 1
        // and r7 = r8 = 0 to the call through +0x150/+0x154 of r18's table.
        ctx->SetS32(16, (ctx->GetS32(29) + 0x20));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EEC70UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248D78(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u))    /* lw r3, 0x50(r18) */;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 336u)) /* lh r4, 0x150(r3) */;
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 340u))    /* lw r2, 0x154(r3) */;
        uint jr_target2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002EEC94UL);
        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jr_target2, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EECA0UL);
        ctx->SetS32(5, 1);
        sub_00253C98(ctx, ram);
        ctx->SetS32(2, unchecked((int)0x00510000u));
        // The extra call runs only when the word at 0x00514C70 is nonzero; r4 is set to sp first
        // so the closing call gets it on either path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19568u)) /* lw r3, 0x4C70(r2) */;
        bool _cond0 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!_cond0)
        {
        ctx->SetU64(31, 0x002EECB8UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Uses the object returned by sub_002142E8. Its table supplies the adjustment at +0x50 and
        // the target at +0x54. r5 is the +12 word of the object pointed to from +0xEC, r6 its own
        // signed halfword at +0xC0, r7 = 508 and r8 = 0.
        sub_002142E8(ctx, ram);
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(7, 508);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x50u))    /* lw r3, 0x50(r9) */;
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 236u))    /* lw r6, 0xEC(r9) */;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x50u)) /* lh r4, 0x50(r3) */;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));    /* lw r5, 0xC(r6) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x54u))    /* lw r2, 0x54(r3) */;
        uint jr_target3 = ctx->GetU32(2);
        ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(4)));
        ctx->SetU64(31, 0x002EECE4UL);
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 0xC0u)) /* lh r6, 0xC0(r9) */;
        RuntimeDispatcher.CallIndirect(jr_target3, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        }
        }
        ctx->SetU64(31, 0x002EECF0UL);
        ctx->SetS32(5, 2);
        // Closes the local at sp with r5 = 2, then restores the saved registers and returns 1 in
        // r2.
        sub_00179620(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u))   /* lq r16, 0x80(r29) */;
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u))   /* lq r17, 0x70(r29) */;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u))   /* lq r18, 0x60(r29) */;
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u))   /* lq r19, 0x50(r29) */;
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u))   /* lq r20, 0x40(r29) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x90));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

}
