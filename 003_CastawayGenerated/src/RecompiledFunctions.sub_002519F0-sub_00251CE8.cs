/*
 * Guest routines run against a CpuContext register file and a flat RAM using MIPS register roles:
 * r4-r7 carry arguments, r2 the result, r29 the stack pointer and r31 the return address. Routines
 * that make calls save r31 and whichever of r16-r20 they use in a stack frame, then restore them
 * before handing control to RuntimeDispatcher.OnReturn. Several steps call through a table reached
 * from an object's first word: a signed 16-bit offset added to the object address becomes r4, and
 * the paired word is the CallIndirect target. sub_00251BC8 is the largest consumer. It
 * range-checks a key against a limit read from RAM, calls sub_00252978 and sub_00251CE8 (which
 * forwards to sub_00251D18 with pointers into a block), then searches a pointer array for an
 * element whose table call returns that key and records the outcome in a caller-supplied block.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    // func_start 0x002519F0 - 0x00251A28
    public static unsafe void sub_002519F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x002519F0u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);

        // r16 is saved as a full 128-bit value because the routine reuses it to hold the r5
        // argument across the call below; r16 is callee-saved, so it must come back unchanged.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
        // Both paths end with r2 holding the word at r5+32; a nonzero word at +36 only decides
        // whether sub_00205928 runs first.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32));
        }
        else
        {
            /* jal 0x00205928 */
            (*ctx).SetU64(31, 0x00251a14ul);
            // sub_00205928 receives r4 and r5 exactly as this routine got them, plus r2 holding
            // the +36 word; the +32 word is read only after it returns, so any change it makes is
            // seen.
            sub_00205928(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32));
        }

        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // r31 has just been restored from the frame, so control returns to this routine's caller
        // and not to the address set before the inner call.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // func_start 0x00251A28 - 0x00251AE8
    public static unsafe void sub_00251A28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251A28u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);

        // Frame layout: r16-r19 at +64, +48, +32 and +16, and r31 at +0; the restore block reads
        // the same offsets, so both must change together.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(19));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 216));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 220));
        (*ctx).SetU64(31, 0x00251a5cul);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        // First table call: entry at +216/+220 of the table, with r4 = object + signed half. Its
        // r2 result is copied into callee-saved r17 so it survives the later calls.
        RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 192));
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // A zero word at r4_arg+192 skips the second call, leaving the result as first-call result
        // + word at object+28.
        bool isNull = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));
        if (!isNull)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 184));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 188));
            (*ctx).SetU64(31, 0x00251a80ul);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // Second table call uses the entry at +184/+188; r3 is reloaded afterwards because the
            // call may clobber it.
            RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 192));
            // The second call's result is compared with the word at r4_arg+192; only equality
            // switches to the recomputed sum below.
            bool matches = (*ctx).GetU64(2) == (*ctx).GetU64(3);
            (*ctx).SetS32(2, (*ctx).GetS32(17) + (*ctx).GetS32(18));
            // Adding 4294944384u to the 32-bit address wraps, acting as a subtraction of 22912.
            // Trace: word176 = 10, float = 1.5, word180 = 2, word172 = 3 gives r18 = 2 + 15 + 3 =
            // 20.
            if (matches)
            {
                (*ctx).SetS32(2, 5308416); /* lui */
                (*ctx).SetS32(3, 5308416); /* lui */
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384u)); //lw(s32)
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 2408)); //lwc1
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 176)); //lwc1
                (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0)); //cvt.s.w
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 180)); //lw(s32)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 172)); //lw(s32)
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]); //mul.s
                (*ctx).SetFpuBits(1, (uint)Ps2Float.CvtWS((*ctx).F[0])); //cvt.w.s
                (*ctx).SetS32(2, (int)(*ctx).GetFpuBits(1)); //mfc1
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2)); //addu(s32)
                (*ctx).SetU64(31, 0x00251ac4ul);
                (*ctx).SetS32(18, (*ctx).GetS32(3) + (*ctx).GetS32(5));
                // Called with r4 = the pointer loaded from the global slot and r5 = its +172 word;
                // r18 was set just before and survives because it is callee-saved, and the result
                // replaces r17.
                sub_001E0E90(ctx, ram);
                (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
        }

        (*ctx).SetS32(2, (*ctx).GetS32(17) + (*ctx).GetS32(18));

        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // Result is r17 + r18: either first-call result + object+28 word, or sub_001E0E90 result +
        // the scaled sum.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // func_start 0x00251AE8 - 0x00251AF0
    public static unsafe void sub_00251AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251AE8u, ctx, ram)) return;

        (*ctx).SetS32(2, (*ctx).GetS32(4) + 344);
        // Leaf routine with no frame: returns the address r4 + 344 without reading memory; r4 =
        // 0x1000 gives 0x1158.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // func_start 0x00251AF0 - 0x00251B28
    public static unsafe void sub_00251AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251AF0u, ctx, ram)) return;

        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 40));
        (*ctx).SetS32(5, 10000);
        (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 42));
        (*ctx).LO = (*ctx).GetU64(2);
        // LO is seeded with the +40 half before Madd on r3 and r5, so the multiply-add accumulates
        // onto it; with madd semantics, halves 3 (+40) and 12 (+42) give 12 × 10000 + 3 = 120003
        // in r2.
        Ps2Mmi.Madd(ctx, 0, 3, 5);
        (*ctx).SetU64(2, (*ctx).LO);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // func_start 0x00251B28 - 0x00251BC0
    public static unsafe void sub_00251B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251B28u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);

        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // The key in r6 is tested as a signed 64-bit value, so zero and any negative key go
        // straight to the -1 result.
        bool nonPositive = (*ctx).GetS64(5) <= 0L;
        (*ctx).SetU64(17, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        bool inRange = false;
        if (!nonPositive)
        {
            (*ctx).SetS32(3, 4784128); /* lui */
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 10172)); //lw(s32)
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(5) ? 1 : 0)); //slt(s64, s64)
            // slt gives 1 when the limit is below the key, so inRange means 1 ≤ key ≤ limit; with
            // limit 100, key 100 passes and 101 returns -1.
            inRange = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        }

        if (inRange)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 196));
            (*ctx).SetU64(31, 0x00251b74ul);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // First of three table calls on the object (entry +192/+196); r5 still holds the key
            // copied from r6.
            RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 328));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 332));
            (*ctx).SetU64(31, 0x00251b8cul);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // Second call (entry +328/+332) receives the original r7 argument, kept in
            // callee-saved r17 across the first call.
            RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 360));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 364));
            (*ctx).SetU64(31, 0x00251ba4ul);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // Third call (entry +360/+364) gets the constant 1 in r5; afterwards the routine
            // returns 0 regardless of the call results.
            RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetS32(2, -1);
        }

        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // func_start 0x00251BC0 - 0x00251BC8
    public static unsafe void sub_00251BC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251BC0u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + 880);
        // sub_00251BC8 ends with OnReturn itself, so nothing follows; its frame lands 880 bytes
        // higher, and r29 stays 880 above its value at this entry after it returns.
        sub_00251BC8(ctx, ram);
    }

    // func_start 0x00251BC8 - 0x00251CE8
    public static unsafe void sub_00251BC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251BC8u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);

        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Argument roles: r19 = r4 (owner), r16 = r5, r17 = r6 (the key), r18 = r7 (output block).
        // A key ≤ 0 returns 0 without any call.
        bool nonPositive = (*ctx).GetS64(17) <= 0L;
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        bool proceed = false;
        if (!nonPositive)
        {
            (*ctx).SetS32(3, 4784128); /* lui */
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 10172)); //lw(s32)
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(17) ? 1 : 0)); //slt(s64, s64)
            // Same limit word as sub_00251B28; a key above it returns 0, set at the next step.
            bool tooLarge = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!tooLarge)
            {
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x00251c18ul);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // sub_00252978 gets r4 = original r5 and r5 = the key; its result is not examined.
                sub_00252978(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x00251c28ul);
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // sub_00251CE8 gets r4 = owner, r5 = original r5, r6 = output block; a zero result
                // ends the routine with 0.
                sub_00251CE8(ctx, ram);
                // r3 is set to owner+176 regardless, but it is only used on the proceed path as
                // the address of the list's start/end pair.
                proceed = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(3, (*ctx).GetS32(19) + 176);
            }
        }

        if (!proceed)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 176));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
            // owner+176 holds a start pointer and owner+180 an end pointer; equal pointers mean an
            // empty array and no match.
            bool empty = (*ctx).GetU64(16) == (*ctx).GetU64(2);
            (*ctx).SetU64(20, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            bool matched = false;
            if (!empty)
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
                // Walks 4-byte slots from start to end, calling each element's table entry at
                // +184/+188 and comparing its r2 with the key in r17.
                while (true)
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 184));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 188));
                    (*ctx).SetU64(31, 0x00251c64ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);
                    // On a match r5 is reloaded from the current slot, because the call clobbered
                    // it; r16 still points at that slot.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(17))
                    {
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
                        matched = true;
                        break;
                    }

                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                    // The end pointer is re-read from owner+180 each pass, so the bound tracks any
                    // change a call makes to it.
                    if ((*ctx).GetU64(16) == (*ctx).GetU64(2))
                    {
                        break;
                    }

                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
                }
            }

            // Exhausting the array without a match leaves r5 zeroed, which selects the -1 branch
            // below.
            if (!matched)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }

            // r2 = -1 is the value stored to output+16 when no element matched.
            bool noEntry = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, -1);
            if (!noEntry)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 168));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 172));
                (*ctx).SetU64(31, 0x00251c9cul);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // The element's +168/+172 table call result goes to output+16 and is also passed
                // as r5 to sub_00205BE0; the copy is taken before the call overwrites r2.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 16, (*ctx).GetU32(2));
                (*ctx).SetU64(31, 0x00251cb0ul);
                (*ctx).SetS32(6, (*ctx).GetS32(18) + 20);
                // sub_00205BE0 gets r4 = owner, r5 = that result, r6 = output+20.
                sub_00205BE0(ctx, ram);
                // output+296 always receives the key, whether or not an element matched; both
                // paths then return 1.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 296, (*ctx).GetU32(17));
            }
            else
            {
                // Unmatched path: output+16 gets -1 and output+296 the key, with no calls made.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 16, (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 296, (*ctx).GetU32(17));
            }

            (*ctx).SetS32(2, 1);
        }

        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // func_start 0x00251CE8 - 0x00251D18
    public static unsafe void sub_00251CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00251CE8u, ctx, ram)) return;

        (*ctx).SetU64(8, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(9, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, (*ctx).GetS32(8) + 12);
        (*ctx).SetS32(7, (*ctx).GetS32(8) + 4);
        // The block pointer from r6 is copied to r9 before r8 is advanced, so base 0x2000 yields
        // r9 = 0x2000, r7 = 0x2004, r8 = 0x2008, r6 = 0x200C; r4 and r5 pass through unchanged.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x00251d08ul);
        (*ctx).SetS32(8, (*ctx).GetS32(8) + 8);
        // sub_00251D18's r2 is left untouched, so it becomes this routine's result, which
        // sub_00251BC8 tests for zero.
        sub_00251D18(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
