/*
 * Eleven PS2 routines that each take the CPU context and RAM, read their arguments from registers
 * 4 to 7 and leave results in register 2 or FPU register 0. Most of them read or fill 32-bit
 * fields of a structure whose address arrives in register 4, at offsets from 0 to 100. Two
 * routines pick a float from one of two RAM tables by a mode word and an index. One dispatches
 * through a jump table held in RAM. Three others build a stack frame and call outside routines,
 * setting register 31 to the address after each call first. Every exit except the indirect jump in
 * sub_001E1908 ends by passing register 31 to RuntimeDispatcher.OnReturn, so callers must set it
 * before calling.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Castaway recompiled PS2 functions.
/// Batch515 (sub_001E1760-sub_001E1B68).
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in f0 the word at a0+4 adjusted by a table entry chosen by the mode at a0+52 and the
    /// index in a1. Mode 0 or below, or mode 4, returns the word unchanged. Mode 2 subtracts and
    /// other even modes add entry a1 of the table at 0x004B66E0. Modes 1 and 3 subtract and other
    /// odd modes add entry a1 of the table at 0x00510568.
    /// </summary>
    public static unsafe void sub_001E1760(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x001E1760u, ctx, ram)) return;
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)52));
        bool r77 = (*ctx).GetS64(6) <= (long)(0);
        (*ctx).SetS32(2, 4);
        if (!r77)
        {
            bool r78 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
            (*ctx).SetU64(2, (*ctx).GetU64(6) & 0x00000001UL);
            if (r78) goto L415;
        }
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)4));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
        // Odd modes go to L416; register 2 is preset to 1 there for the comparison with mode 1.
        L415:
        bool r79 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, 1);
        if (r79) goto L416;
        (*ctx).SetS32(2, 2);
        bool r80 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
        (*ctx).SetS32(2, unchecked((int)0x004B0000));
        if (!r80) goto L419;
        // Even modes other than 2 add the entry: the index is scaled by 4 and the base becomes
        // 0x004B0000 + 26336 = 0x004B66E0, so a1 = 3 reads 0x004B66EC.
        L418:
        (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << (int)(2));
        // The flag is always true, so the jump is unconditional; the base addition still runs
        // before it.
        bool r81 = true;
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)26336));
        if (r81) goto L425;
        // Mode 2 builds the same address but goes to L423, where the entry is negated before the
        // final sum.
        L419:
        (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << (int)(2));
        bool r82 = true;
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)26336));
        if (r82) goto L423;
        // Odd modes: mode 1 jumps to L420 for subtraction, and register 2 is preset to 3 for the
        // next comparison.
        L416:
        bool r83 = (*ctx).GetU64(6) == (*ctx).GetU64(2);
        (*ctx).SetS32(2, 3);
        if (r83) goto L420;
        // Mode 3 falls into L420 and subtracts; any other odd mode goes to L424 and adds.
        L421:
        bool r84 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
        (*ctx).SetS32(2, unchecked((int)0x00510000));
        if (r84) goto L424;
        // The second table base is 0x00510000 + 1384 = 0x00510568.
        L420:
        (*ctx).SetS32(2, unchecked((int)0x00510000));
        (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << (int)(2));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)1384));
        // Subtracting path: f1 receives the negated entry, so the final addition at L426 gives
        // base minus entry.
        L423:
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        bool r85 = true;
        (*ctx).F[(int)(1)] = Ps2Float.Neg((float)(*ctx).F[(int)(0)]);
        if (r85) goto L426;
        // Odd modes other than 1 and 3 use the second table with the entry unnegated.
        L424:
        (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << (int)(2));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)1384));
        // Adding path: the entry goes straight into f1.
        L425:
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        // f0 is reloaded from a0+4 because on the subtracting path it still holds the table entry;
        // the result is left in f0.
        L426:
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)4));
        (*ctx).F[(int)(0)] = Ps2Float.Add((float)(*ctx).F[(int)(0)], (float)(*ctx).F[(int)(1)]);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Same selection as sub_001E1760 with the base word at a0+8 and shifted mode numbers. Negative
    /// modes, mode 2 and mode 6 return the base unchanged. Mode 4 subtracts and other even modes,
    /// including 0, add from the table at 0x004B66E0. Modes 3 and 5 subtract and other odd modes
    /// add from 0x00510568.
    /// </summary>
    public static unsafe void sub_001E17F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E17F0u, ctx, ram)) return;
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)52));
        // Only strictly negative modes leave here, so mode 0 reaches the parity test and is
        // treated as an even mode.
        bool r86 = (*ctx).GetS64(6) < (long)(0);
        (*ctx).SetS32(2, 2);
        if (!r86)
        {
            bool r87 = (*ctx).GetU64(6) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 6);
            if (!r87)
            {
                bool r88 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
                (*ctx).SetU64(2, (*ctx).GetU64(6) & 0x00000001UL);
                if (r88) goto L433;
            }
        }
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)8));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
        // Odd modes go to L434 with register 2 preset to 3.
        L433:
        bool r89 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, 3);
        if (r89) goto L434;
        (*ctx).SetS32(2, 4);
        bool r90 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
        (*ctx).SetS32(2, unchecked((int)0x004B0000));
        if (!r90) goto L437;
        L436:
        (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << (int)(2));
        bool r91 = true;
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)26336));
        if (r91) goto L443;
        L437:
        (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << (int)(2));
        bool r92 = true;
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)26336));
        if (r92) goto L441;
        // Mode 3 jumps to L438; mode 5 falls through to it; other odd modes reach L442.
        L434:
        bool r93 = (*ctx).GetU64(6) == (*ctx).GetU64(2);
        (*ctx).SetS32(2, 5);
        if (r93) goto L438;
        L439:
        bool r94 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
        (*ctx).SetS32(2, unchecked((int)0x00510000));
        if (r94) goto L442;
        L438:
        (*ctx).SetS32(2, unchecked((int)0x00510000));
        (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << (int)(2));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)1384));
        // Subtracting path: f1 = -entry.
        L441:
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        bool r95 = true;
        (*ctx).F[(int)(1)] = Ps2Float.Neg((float)(*ctx).F[(int)(0)]);
        if (r95) goto L444;
        L442:
        (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << (int)(2));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)1384));
        L443:
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        // f0 is reloaded from a0+8 before the sum, since the subtracting path left the entry in
        // it.
        L444:
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)8));
        (*ctx).F[(int)(0)] = Ps2Float.Add((float)(*ctx).F[(int)(0)], (float)(*ctx).F[(int)(1)]);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Initializes the structure at a0 and returns its address in register 2. Offset 0 gets
    /// 0x004C0000 - 32768 = 0x004B8000 and offset 12 gets 50. The words at 8, 16, 20, 24, 28 and 32
    /// and the halfword at 4 are cleared.
    /// </summary>
    public static unsafe void sub_001E1888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1888u, ctx, ram)) return;
        (*ctx).SetS32(2, unchecked((int)0x004C0000));
        (*ctx).SetS32(3, (int)50);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)(-32768)));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)12, (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)0, (*ctx).GetU32(2));
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)24, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)28, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)32, (*ctx).GetU32(0));
        // Only the two bytes at offset 4 are cleared; bytes 6 and 7 are left as they were.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + (uint)(short)4, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)16, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)20, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)8, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Copies fields from the structure at a0 into a different layout at a1 and clears the halfword
    /// at a1+0. Offsets 12, 16, 8 and 20 go to a1+16, +20, +24 and +64. Offsets 24, 28 and 32 pass
    /// through f0 and f1 as raw bits into a1+4, +8 and +12. Registers 2 and 3 and f0 and f1 are
    /// left clobbered.
    /// </summary>
    public static unsafe void sub_001E18C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E18C8u, ctx, ram)) return;
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + (uint)(short)0, (ushort)(*ctx).GetU32(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)12));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)16, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)16));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)20, (*ctx).GetU32(3));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)8));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)24, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)20));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)64, (*ctx).GetU32(3));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)24));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)4, (*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)28));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)8, (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)32));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)12, (*ctx).GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Stores a1 at a0+8, then for a1 below 9 jumps through a nine-entry word table at 0x004B85F0.
    /// The known targets clear the float at a0+32, write one of two constants there, or set a0+8 to
    /// 1 or 5 from a test of that float.
    /// </summary>
    public static unsafe void sub_001E1908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1908u, ctx, ram)) return;
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(5) < (ulong)9 ? 1 : 0));
        bool r101 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // This store comes before the branch, so a0+8 holds a1 even when a1 is out of range; some
        // cases overwrite it.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + (uint)(short)8, (*ctx).GetU32(5));
        if (!r101)
        {
            (*ctx).SetS32(2, unchecked((int)0x004C0000));
            (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << (int)(2));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)(-31248)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // Table entries equal to these five addresses run locally; any other entry goes to
            // RuntimeDispatcher.JumpIndirect and returns without OnReturn.
            switch ((*ctx).GetU32(4))
            {
                case 0x001E1934u:
                    goto L445;
                case 0x001E1964u:
                    goto L446;
                case 0x001E196Cu:
                    goto L447;
                case 0x001E1980u:
                    goto L448;
                case 0x001E1994u:
                    goto L449;
                default:
                    RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram);
                    return;
            }
            // Compares the float at a0+32 with 0.0, loaded as all-zero bits from register 0.
            L445:
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(short)32));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
            (*ctx).Cop1Condition = Ps2Float.CompareEq((float)(*ctx).F[(int)(1)], (float)(*ctx).F[(int)(0)]);
            bool r102 = !(*ctx).Cop1Condition;
            (*ctx).SetS32(2, 5);
            if (r102) goto L450;
            (*ctx).SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + (uint)(short)8, (*ctx).GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
            L450:
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + (uint)(short)8, (*ctx).GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
            // Clears the float at a0+32.
            L446:
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + (uint)(short)32, (*ctx).GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
            // The constant is built in two halves: 0x3F820000 | 0xA3B3 = 0x3F82A3B3. The mask
            // drops the sign extension of (short)41907, which is -23629.
            L447:
            (*ctx).SetS32(1, unchecked((int)0x3F820000));
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (unchecked((ulong)(short)41907) & 0x0000FFFFUL));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + (uint)(short)32, (*ctx).GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
            // Same two-half build: 0x3FD10000 | 0x05EB = 0x3FD105EB, stored as raw bits at a0+32.
            L448:
            (*ctx).SetS32(1, unchecked((int)0x3FD10000));
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (unchecked((ulong)(short)1515) & 0x0000FFFFUL));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + (uint)(short)32, (*ctx).GetFpuBits(0));
        }
        // Reached for a1 of 9 or more, for the table entry naming this address, and by falling out
        // of L448.
        L449:
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Sets up the structure at a0 in two phases around calls and returns its address in register
    /// 2. It writes 0x004B7FE0 to offset 0, a1 to offset 100 and zero to 4, 8 and 12. It then calls
    /// sub_0034AD90 with the word read from 0x0050A6A8 and a1 in registers 5 and 6. It clears more
    /// fields, sets offset 32 to 400 and offsets 60 and 64 to -1, then calls sub_001E1C00 with the
    /// structure.
    /// </summary>
    public static unsafe void sub_001E19A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E19A0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((short)(-32)));
        (*ctx).SetS32(3, unchecked((int)0x00510000));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(short)16, (*ctx).GetVec(16));
        (*ctx).SetS32(2, unchecked((int)0x004B0000));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(short)0, (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + unchecked((uint)(short)(-22872))));
        (*ctx).SetU64(6, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)32736));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)4, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)8, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)12, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)100, (*ctx).GetU32(6));
        (*ctx).SetU64(31, 0x001E19DCUL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)0, (*ctx).GetU32(2));
        sub_0034AD90(ctx, ram);
        (*ctx).SetS32(3, unchecked((int)(-1)));
        (*ctx).SetS32(2, 400);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)24, (*ctx).GetU32(0));
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)28, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)36, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)40, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)48, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)16, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)68, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)96, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)76, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)32, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)64, (*ctx).GetU32(3));
        (*ctx).SetU64(31, 0x001E1A1CUL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)60, (*ctx).GetU32(3));
        sub_001E1C00(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(short)0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(short)16));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((short)32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Writes 1 to the halfword at a1+0 and leaves a1+4, a1+8 and a1+12 holding the words at a0+4,
    /// a0+8 and a0+12, moved as raw bits through f0 and f1.
    /// </summary>
    public static unsafe void sub_001E1A38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1A38u, ctx, ram)) return;
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)76));
        (*ctx).SetS32(2, 1);
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + (uint)(short)0, (ushort)(*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)12, (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)4));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)4, (*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)8));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)8, (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)12));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(short)12, (*ctx).GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Writes 0x004C0000 - 32736 = 0x004B8020 to offset 0 of the structure at a0. If bit 0 of a1 is
    /// set, it then calls sub_003C0480 with a0 unchanged and a1 equal to 1.
    /// </summary>
    public static unsafe void sub_001E1A68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1A68u, ctx, ram)) return;
        (*ctx).SetS32(2, unchecked((int)0x004C0000));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((short)(-16)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((short)(-32736)));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(short)0, (*ctx).GetU64(31));
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 0x00000001UL);
        bool r103 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // This store sits before the branch, so offset 0 is written whether or not the call
        // follows.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)0, (*ctx).GetU32(2));
        if (!r103)
        {
            (*ctx).SetU64(31, 0x001E1A8CUL);
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(short)0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((short)16));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Fills the structure at a0 from a1 at offset 24 and a2 at offset 44, and sets offsets 48 and
    /// 52 by a3. It then calls sub_0034AE40 with the word from 0x0050A6A8 and the structure, sets
    /// offsets 60 and 64 to -1, and returns -1 in register 2.
    /// </summary>
    public static unsafe void sub_001E1A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1A98u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((short)(-32)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(short)16, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(short)0, (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)24, (*ctx).GetU32(5));
        // With a3 nonzero, offset 48 gets a2 - 1 and offset 52 gets -1, so a2 = 10 gives 9 and -1.
        // With a3 zero, offset 48 gets 0 and offset 52 gets 1.
        bool r104 = (*ctx).GetU64(7) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)44, (*ctx).GetU32(6));
        if (!r104)
        {
            (*ctx).SetS32(2, (*ctx).GetS32(6) + unchecked((short)(-1)));
            (*ctx).SetS32(3, unchecked((int)(-1)));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)48, (*ctx).GetU32(2));
            bool r105 = true;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)52, (*ctx).GetU32(3));
            // The flag is always true, which skips the a3-zero stores.
            if (r105) goto L451;
        }
        (*ctx).SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)48, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)52, (*ctx).GetU32(2));
        L451:
        (*ctx).SetS32(2, unchecked((int)0x00510000));
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x001E1AE4UL);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(short)(-22872))));
        sub_0034AE40(ctx, ram);
        (*ctx).SetS32(2, unchecked((int)(-1)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(short)0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)64, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)60, (*ctx).GetU32(2));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(short)16));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((short)32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Fills the structure at a0 with a1 at offset 40, -1 at offset 24, 0 at offset 48 and 1 at
    /// offsets 52 and 44. It calls sub_0034AE40 with the word from 0x0050A6A8 and the structure,
    /// then writes -1 to offsets 64 and 60.
    /// </summary>
    public static unsafe void sub_001E1B00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1B00u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((short)(-48)));
        (*ctx).SetS32(2, unchecked((int)0x00510000));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(short)32, (*ctx).GetVec(16));
        (*ctx).SetS32(3, 1);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(short)16, (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(short)0, (*ctx).GetU64(31));
        (*ctx).SetS32(17, unchecked((int)(-1)));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(short)(-22872))));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)40, (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)24, (*ctx).GetU32(17));
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)48, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)52, (*ctx).GetU32(3));
        (*ctx).SetU64(31, 0x001E1B40UL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)44, (*ctx).GetU32(3));
        sub_0034AE40(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)64, (*ctx).GetU32(17));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(short)60, (*ctx).GetU32(17));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(short)32));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(short)16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(short)0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((short)48));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Stores a1 at a0+28 and a2 at a0+32, sets bit 0x40 in the word at a0+72 and returns the
    /// updated word in register 2.
    /// </summary>
    public static unsafe void sub_001E1B68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E1B68u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)72));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)28, (*ctx).GetU32(5));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (unchecked((ulong)(short)64) & 0x0000FFFFUL));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)32, (*ctx).GetU32(6));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(short)72, (*ctx).GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
