/*
 * Reads object records through an emulated CPU context and RAM, using the MIPS register
 * conventions: r29 is the stack pointer, r31 the return address, r4 (a0) the first argument, r2
 * the result and r0 zero. Seven routines read a record passed in a0 and make an indirect call. If
 * the halfword index at +2 is non-negative, the call target and a pointer adjustment come from an
 * 8-byte entry in a table reached through the record; otherwise they come from the record itself.
 * Of the remaining routines, one steps a state word at +0x134 of the object in a0, one forwards
 * that object shifted by 0x88 to sub_002BB5E0, and one returns the word at +0x120. Every routine
 * starts by asking RuntimeDispatcher.CheckEntry whether to run and ends by passing r31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions. MUSHROOM_HEAD_WITH_EXPLOSION.ELF
/// 13 functions, 673 bytes.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls through the record at a0. Word +8 is a base pointer, halfword +2 an index and halfword
    /// +0 an adjustment, while +4 holds either a halfword table offset or, for a negative index,
    /// the call target itself. Example: index 3, base 0x1000 and halfword +4 = 0x10 read table
    /// pointer T from 0x1010. The routine then copies the bytes at T+16..T+23, calls the word at
    /// T+20 and passes a0 = 0x1000 + halfword at T+16 + halfword at +0.
    /// </summary>
    public static unsafe void sub_002E7000(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the stack adjustment,
        // so no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002E7000u, ctx, ram)) return;
        // Reserves a 32-byte frame: sp+0..7 is scratch space for the table entry and sp+16 holds
        // the caller's r31.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Keeps a copy of a0 in r6 (adding r0 adds zero) because r4 is reused first for the table
        // pointer and then for the outgoing argument.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // r31 has to be saved here because it is overwritten with the link value just before the
        // indirect call.
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(6) + 2U));
        // The sign of the index picks the path; both later tests read the same r7, so the two
        // branches always agree.
        bool b259 = ctx->GetS64(7) < 0L;
        // The base pointer is loaded on both paths because the outgoing argument is always built
        // from it.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 8U));
        if (!b259)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(6) + 4U));
            // Each table entry is 8 bytes, so the index is scaled by 8.
            ctx->SetS32(3, ctx->GetS32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            // The table pointer is read from base + the halfword offset at +4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // This unaligned 8-byte load reads the entry ending at table + index*8, that is,
            // offsets index*8-8 through index*8-1. Index 0 therefore reads the 8 bytes just before
            // the table pointer.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFFFU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFF8U);
            // The entry is spilled to sp+0..7 so that its halfword at sp+0 and its word at sp+4
            // can be read separately below.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The jump below is always taken, so the negative-index load of the direct target is
            // skipped on this path.
            int i260 = 1;
            // The call target is the upper word of the copied entry.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4U));
            if (i260 != 0) goto L0;
        }
        // Negative index: the word at +4 of the record is the call target itself.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 4U));
        L0:;
        bool b261 = ctx->GetS64(7) < 0L;
        // The halfword at +0 is the adjustment shared by both paths.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!b261)
        {
            // The entry's low halfword is added to the record's adjustment; for example, 8 at sp+0
            // and -4 at +0 give r2 = 4.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            int i262 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (i262 != 0) goto L1;
        }
        // Without a table entry, the adjustment is the record's halfword alone.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        L1:;
        // The target is captured before r4 is replaced with the outgoing argument.
        uint addr263 = ctx->GetU32(3);
        // Link value handed to the callee; the caller's return address is reloaded from sp+16
        // after the call.
        ctx->SetU64(31, 3043432UL);
        // Outgoing a0 is base + adjustment.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(addr263, ctx, ram);
        // The frame is torn down only after the callee returns, because the saved r31 lives in it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same steps as sub_002E7000, with r7, r8 and r9 in place of r6, r7 and r8; only the link
    /// value in r31 differs.
    /// </summary>
    public static unsafe void sub_002E7078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7078u, ctx, ram)) return;
        // As in sub_002E7000, sp+16 holds r31 and sp+0..7 holds the copied table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(7) + 2U));
        bool b275 = ctx->GetS64(8) < 0L;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 8U));
        if (!b275)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(7) + 4U));
            ctx->SetS32(3, ctx->GetS32(8) << 3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFFFU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFF8U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            int i276 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4U));
            if (i276 != 0) goto L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 4U));
        L0:;
        bool b277 = ctx->GetS64(8) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
        if (!b277)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            int i278 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (i278 != 0) goto L1;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        L1:;
        uint addr279 = ctx->GetU32(3);
        // Each routine of this group sets its own link value; it is replaced by the saved r31
        // before OnReturn.
        ctx->SetU64(31, 3043552UL);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(addr279, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_002E7000 register for register; only the link value in r31 differs.
    /// </summary>
    public static unsafe void sub_002E70F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E70F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(6) + 2U));
        bool b291 = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 8U));
        if (!b291)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(6) + 4U));
            ctx->SetS32(3, ctx->GetS32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFFFU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFF8U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            int i292 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4U));
            if (i292 != 0) goto L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 4U));
        L0:;
        bool b293 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!b293)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(29)));
            int i294 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (i294 != 0) goto L1;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        L1:;
        uint addr295 = ctx->GetU32(3);
        // Link value for the callee; the saved caller address is reloaded below.
        ctx->SetU64(31, 3043672UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(addr295, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_002E7000, with r5, r6 and r7 holding the record copy, the index and the base;
    /// only the link value differs.
    /// </summary>
    public static unsafe void sub_002E7168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7168u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + 2U));
        bool b307 = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 8U));
        if (!b307)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + 4U));
            ctx->SetS32(3, ctx->GetS32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFFFU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFF8U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            int i308 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4U));
            if (i308 != 0) goto L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 4U));
        L0:;
        bool b309 = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!b309)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(29)));
            int i310 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (i310 != 0) goto L1;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        L1:;
        uint addr311 = ctx->GetU32(3);
        // Link value for the callee; the saved caller address is reloaded below.
        ctx->SetU64(31, 3043792UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(addr311, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_002E7000 register for register; only the link value in r31 differs.
    /// </summary>
    public static unsafe void sub_002E71E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E71E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(6) + 2U));
        bool b323 = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 8U));
        if (!b323)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(6) + 4U));
            ctx->SetS32(3, ctx->GetS32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFFFU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFF8U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            int i324 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4U));
            if (i324 != 0) goto L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 4U));
        L0:;
        bool b325 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!b325)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(29)));
            int i326 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (i326 != 0) goto L1;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        L1:;
        uint addr327 = ctx->GetU32(3);
        ctx->SetU64(31, 3043912UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(addr327, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_002E7000 register for register; only the link value in r31 differs.
    /// </summary>
    public static unsafe void sub_002E7258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7258u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(6) + 2U));
        bool b339 = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 8U));
        if (!b339)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(6) + 4U));
            ctx->SetS32(3, ctx->GetS32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFFFU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFF8U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            int i340 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4U));
            if (i340 != 0) goto L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 4U));
        L0:;
        bool b341 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!b341)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(29)));
            int i342 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (i342 != 0) goto L1;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        L1:;
        uint addr343 = ctx->GetU32(3);
        // Link value for the callee; the saved caller address is reloaded below.
        ctx->SetU64(31, 3044032UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(addr343, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Indexed call like sub_002E7000, but relative to base+0x88. The table pointer is read from
    /// base + halfword +4 + 0x88, and the outgoing a0 is base + adjustment + 0x88. The exception is
    /// when base + adjustment is zero: then a0 stays zero.
    /// </summary>
    public static unsafe void sub_002E72D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E72D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + 2U));
        bool b355 = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 8U));
        if (!b355)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(5) + 4U));
            ctx->SetS32(3, ctx->GetS32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            // This is the one place where the table lookup carries the extra 0x88 offset that the
            // other routines of the group lack.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 0x00000088U));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFFFU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3) + 0xFFFFFFF8U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            int i356 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4U));
            if (i356 != 0) goto L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 4U));
        L0:;
        bool b357 = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!b357)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            int i358 = 1;
            // Unlike the other routines, the base is added here, so r2 holds the adjusted pointer
            // before the 0x88 shift is applied.
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            if (i358 != 0) goto L1;
        }
        // Negative index: the adjusted pointer is base + halfword +0.
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(4));
        L1:;
        // Moves the adjusted pointer to the part at +0x88.
        ctx->SetS32(4, ctx->GetS32(2) + 0x00000088);
        uint addr359 = ctx->GetU32(3);
        ctx->SetU64(31, 3044160UL);
        // A zero adjusted pointer gives a zero argument rather than 0x88; for example, base 0x2000
        // with adjustment -0x2000 passes a0 = 0.
        if (ctx->GetU64(2) == 0UL)
        {
        ctx->SetU64(4, ctx->GetU64(0));
        }
        RuntimeDispatcher.CallIndirect(addr359, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Advances a state word at a0+0x134: 14 becomes 15 and 17 becomes 18, and each of these also
    /// writes 1 to +0x138. State 14 additionally clears +0x154. State 0 writes a fixed bit pattern
    /// to +0x170 through FPU register 0, and any other value returns without writing.
    /// </summary>
    public static unsafe void sub_002E7350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7350u, ctx, ram)) return;
        // Reads the state word; r2 is set to 14 only for the equality test on the next line.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 0x00000134U));
        ctx->SetS32(2, (int)14U);
        bool b368 = ctx->GetU64(3) == ctx->GetU64(2);
        // r2 becomes 1 for states below 15 (signed compare), splitting the values other than 14
        // into a low and a high range.
        ctx->SetU64(2, ctx->GetS64(3) < 15L ? 1U : 0U);
        if (!b368)
        {
            // States 15 and above: r2 is set to 17, so only state 17 leads to a write.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)17U);
            }
            else
            {
                // States below 15 other than 14: only 0 leads to a write; for example, -1 or 5
                // returns with nothing stored.
                if (ctx->GetU64(3) == ctx->GetU64(0)) goto L0;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // r3 is set to 18 before the branch so that L1 stores it as the new state.
            bool b369 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(3, (int)18U);
            if (b369) goto L1;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
            L0:;
            // The bit pattern goes through r1 into FPU register 0 and is stored from there, so r1
            // and f0 are left changed for the caller.
            ctx->SetS32(1, (int)1065353216U);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x00000170U, ctx->GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        else
        {
            // State 14 stores 15 as the new state, and r2 holds 1 on return.
            ctx->SetS32(3, (int)15U);
            ctx->SetS32(2, (int)1U);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 312U, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 308U, ctx->GetU32(3));
            // r0 supplies the zero written to +0x154.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 340U, ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        L1:;
        // State 17 path: the flag at +0x138 is set to 1 and the state becomes 18.
        ctx->SetS32(2, (int)1U);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x00000138U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 0x00000134U, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_002BB5E0 directly with a0 advanced by 0x88, the same offset sub_002E72D0 applies;
    /// the 16-byte frame holds only the saved r31 at sp+0.
    /// </summary>
    public static unsafe void sub_002E73C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E73C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Link value for the direct call; it is overwritten by the reload after the call.
        ctx->SetU64(31, 3044304UL);
        ctx->SetS32(4, ctx->GetS32(4) + 0x00000088);
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in r2 the word at a0+0x120 without building a frame or calling anything.
    /// </summary>
    public static unsafe void sub_002E73E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E73E0u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 0x00000120U));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
