/*
 * Scans a table of 8-byte entries for the one whose first word the comparison routine sub_0047C808
 * matches against a key, stopping early at an entry that matches a fixed end address. The second
 * word of the chosen entry picks one of several checks through a jump table. Each check inspects
 * the word at offset 8 of the object passed as first argument, using sub_003E0188, sub_0047C808,
 * sub_0047CBB0 or sub_0047CA6C, and the outcome, 1 or 0, is returned in register 2. Two short
 * methods store a fixed address into a field of the object in register 4 and call sub_003C0480
 * only when bit 0 of register 5 is set, and the last forwards its argument to sub_003078A8
 * together with a word read from a fixed global location.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in register 4 and the key in register 5, and leaves 1 or 0 in
    /// register 2. Register 20 serves twice: during the scan it flags a match, and afterwards it
    /// holds the result, preset to 1, which the selected check may clear to 0.
    /// </summary>
    public static unsafe void sub_00279540(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the method returns at once, before the
        // stack pointer or any register changes.
        if (RuntimeDispatcher.CheckEntry(0x00279540, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        // Reserves a 160-byte frame below register 29 and saves registers 16 to 23 and 30 as
        // 128-bit values, plus register 31 at offset 0. The restore block at the end reads them
        // back from the same offsets, so any new save slot must fit inside the frame and be
        // restored there too.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(30));
        (*ctx).SetS32(30, 4980736);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(17));
        (*ctx).SetS32(2, (*ctx).GetS32(30) + 2944);
        // Interleaved setup: register 16 keeps the object pointer and register 21 keeps the key,
        // because every call overwrites the argument registers. Register 18 starts at -1 so the
        // first loop pass gives index 0, and registers 19 (end reached) and 20 (match found) start
        // cleared.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(19));
        (*ctx).SetS32(17, (*ctx).GetS32(2) + -8);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(21));
        (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(22));
        (*ctx).SetU64(21, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(23));
        (*ctx).SetS32(18, -1);
        // Register 17 was set 8 bytes below the table at 0x4C0000 + 2944 and is raised by 8 just
        // below, so the first loop pass reads the first entry.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(23, 4980736);
        (*ctx).SetS32(22, 1);
        (*ctx).SetS32(17, (*ctx).GetS32(17) + 8);

        // Each pass tests the entry against the fixed address 0x4C0000 + 2928 before testing it
        // against the key, so that entry stops the scan even without a match; in that case its own
        // second word drives the dispatch below.
        while (true)
        {
            (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            (*ctx).SetU64(31, 0x002795A8);
            (*ctx).SetS32(5, (*ctx).GetS32(23) + 2928);
            // Before each call, register 31 is loaded with the address after it, the value the
            // functions in this file hand to RuntimeDispatcher.OnReturn. Results come back in
            // register 2, and a zero result is treated as equal.
            sub_0047C808(ctx, ram);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(19, 1);
            }
            else
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetU64(31, 0x002795C0);
                (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                // The key comparison runs only for entries that are not the end entry; a zero
                // result copies the 1 held in register 22 into the match flag.
                sub_0047C808(ctx, ram);
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetU64(20, (*ctx).GetU64(22));
                }
            }
            // Register 3 gets the entry's byte offset, index times 8, before the break so the code
            // after the loop can use it; for example, the fourth entry, index 3, gives offset 24.
            bool matched = (*ctx).GetU64(20) != (*ctx).GetU64(0);
            (*ctx).SetS32(3, (int)(*ctx).GetU32(18) << 3);
            // With neither flag set, register 17 moves to the next 8-byte entry. The loop has no
            // other bound, so the table must contain a matching entry or the end entry.
            if (matched || (*ctx).GetU64(19) != (*ctx).GetU64(0)) break;
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 8);
        }

        (*ctx).SetS32(2, (*ctx).GetS32(30) + 2944);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
        (*ctx).SetU64(3, (ulong)(((*ctx).GetU64(4) < 26UL ? 1 : 0)));
        (*ctx).SetS32(20, 1);
        // The second word of the chosen entry, at table start plus offset plus 4, was compared
        // unsigned with 26. Values of 26 or more, including those that are negative as signed
        // numbers, go straight to returning 0; otherwise register 20 is already 1.
        if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) goto loc_00279930;
        (*ctx).SetS32(2, 4980736);
        (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 21168);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        // The index selects a 4-byte target from the table at 0x4C0000 + 21168, so index 5 reads
        // the word 21188 bytes past that base. Each target is the address of one of the labels
        // below.
        switch ((*ctx).GetU32(4))
        {
            case 0x0027960C: goto loc_0027960C;
            case 0x00279660: goto loc_00279660;
            case 0x00279674: goto loc_00279674;
            case 0x002796C0: goto loc_002796C0;
            case 0x002797D4: goto loc_002797D4;
            case 0x00279820: goto loc_00279820;
            case 0x00279858: goto loc_00279858;
            case 0x00279890: goto loc_00279890;
            case 0x002798A0: goto loc_002798A0;
            case 0x002798D8: goto loc_002798D8;
            case 0x00279930: goto loc_00279930;
            case 0x00279934: goto loc_00279934;
            // A target that matches no label is passed to RuntimeDispatcher.JumpIndirect, and the
            // method returns without running the restore block here.
            default: RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram); return;
        }

        // Converts the signed integer returned by sub_003E0188 to float and compares it with zero,
        // taken from register 0's bits.
        loc_0027960C:
        (*ctx).SetU64(31, 0x00279614);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        sub_003E0188(ctx, ram);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(2));
        (*ctx).F[1] = CvtSW((int)(*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
        (*ctx).Cop1Condition = CompareLt((*ctx).F[1], (*ctx).F[0]);
        (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // Register 2 was set to the result just before this branch, so a negative value returns 1.
        if ((*ctx).Cop1Condition) goto loc_00279938;
        (*ctx).SetS32(1, 1203961856);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 20480UL);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = CompareLt((*ctx).F[0], (*ctx).F[1]);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        // Otherwise the value is compared with the float constant assembled in register 1 from two
        // halves. A value not above the constant returns 1 through the label that skips reloading
        // register 16, since it was reloaded just above; only a larger value clears the result to
        // 0.
        if (!(*ctx).Cop1Condition) goto loc_0027993C;
        (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        goto loc_00279934;

        // Returns 1 only when sub_003E0188 returns 0 or 1 as an unsigned value; 2 or more clears
        // register 20.
        loc_00279660:
        (*ctx).SetU64(31, 0x00279668);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        sub_003E0188(ctx, ram);
        (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(2) < 2UL ? 1 : 0)));
        if ((*ctx).GetU64(2) == 0) (*ctx).SetU64(20, (*ctx).GetU64(0));
        goto loc_00279934;

        // Makes three sub_0047CBB0 calls on the object's word against fixed addresses, with counts
        // 5, 3 and 7 in register 6. The first zero result returns 1, and only three nonzero
        // results return 0.
        loc_00279674:
        (*ctx).SetS32(5, 4980736);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -40);
        (*ctx).SetU64(31, 0x00279688);
        (*ctx).SetS32(6, 5);
        sub_0047CBB0(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        // Register 5 is reset to 0x4C0000 before the branch, so the next address can be built with
        // one addition.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 256);
        (*ctx).SetU64(31, 0x002796A0);
        (*ctx).SetS32(6, 3);
        sub_0047CBB0(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 21096);
        (*ctx).SetU64(31, 0x002796B8);
        (*ctx).SetS32(6, 7);
        sub_0047CBB0(ctx, ram);
        if ((*ctx).GetU64(2) != 0) (*ctx).SetU64(20, (*ctx).GetU64(0));
        goto loc_00279934;

        // Compares the object's word with thirteen fixed addresses in turn and hands a fourteenth
        // to the shared tail at loc_00279920. A zero result at any step returns 1, and only
        // fourteen nonzero results return 0. Each address is 0x4C0000 plus the offset added to
        // register 5.
        loc_002796C0:
        (*ctx).SetS32(5, 4980736);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x002796D0);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 21104);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x002796E4);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 5680);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x002796F8);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 11480);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x0027970C);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 11536);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x00279720);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 6152);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x00279734);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 11416);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x00279748);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 21112);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x0027975C);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 11568);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x00279770);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 14504);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x00279784);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 14536);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x00279798);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 6192);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x002797AC);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 6216);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x002797C0);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 6088);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 6120);
        // The last comparison's arguments are left in registers 4 and 5 for the shared tail to
        // use.
        goto loc_00279920;

        // Uses sub_0047CBB0 with count 2 against three fixed addresses. A zero from either of the
        // first two calls returns 1; the third call's result is not tested, so every path through
        // this case returns 1.
        loc_002797D4:
        (*ctx).SetS32(5, 4980736);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 3576);
        (*ctx).SetU64(31, 0x002797E8);
        (*ctx).SetS32(6, 2);
        sub_0047CBB0(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 16432);
        (*ctx).SetU64(31, 0x00279800);
        (*ctx).SetS32(6, 2);
        sub_0047CBB0(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 5864);
        (*ctx).SetU64(31, 0x00279818);
        (*ctx).SetS32(6, 2);
        sub_0047CBB0(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        goto loc_00279938;

        // A nonzero sub_0047CBB0 result for the address 0x4C0000 + 1272 returns 0. Otherwise the
        // result is 1 only when sub_0047CA6C returns 10.
        loc_00279820:
        (*ctx).SetS32(5, 4980736);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 1272);
        (*ctx).SetU64(31, 0x00279834);
        (*ctx).SetS32(6, 2);
        sub_0047CBB0(ctx, ram);
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto loc_00279934;
        }
        (*ctx).SetU64(31, 0x00279844);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        sub_0047CA6C(ctx, ram);
        (*ctx).SetS32(3, 10);
        bool isType10 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
        (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        if (isType10) goto loc_00279938;
        (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        goto loc_00279934;

        // Same as the case above, except that sub_0047CA6C must return 4.
        loc_00279858:
        (*ctx).SetS32(5, 4980736);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 1272);
        (*ctx).SetU64(31, 0x0027986C);
        (*ctx).SetS32(6, 2);
        sub_0047CBB0(ctx, ram);
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto loc_00279934;
        }
        (*ctx).SetU64(31, 0x0027987C);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        sub_0047CA6C(ctx, ram);
        (*ctx).SetS32(3, 4);
        bool isType4 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
        (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        if (isType4) goto loc_00279938;
        (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        goto loc_00279934;

        // The result of sub_003E0188 is not examined; this case returns 1 whatever the call gives
        // back.
        loc_00279890:
        (*ctx).SetU64(31, 0x00279898);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        sub_003E0188(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        goto loc_00279938;

        // Makes three comparisons, the last through the shared tail; any zero result returns 1.
        loc_002798A0:
        (*ctx).SetS32(5, 4980736);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x002798B0);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 4824);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x002798C4);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 5760);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 5208);
        goto loc_00279920;

        // Makes four comparisons, the last through the shared tail; any zero result returns 1.
        loc_002798D8:
        (*ctx).SetS32(5, 4980736);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x002798E8);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 21128);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x002798FC);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 21136);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(31, 0x00279910);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 21144);
        sub_0047C808(ctx, ram);
        (*ctx).SetS32(5, 4980736);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto loc_00279934;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 21160);

        // Shared tail: runs the final comparison the case set up and clears the result only when
        // that comparison is nonzero.
        loc_00279920:
        (*ctx).SetU64(31, 0x00279928);
        sub_0047C808(ctx, ram);
        if ((*ctx).GetU64(2) != 0) (*ctx).SetU64(20, (*ctx).GetU64(0));
        goto loc_00279934;

        // Reached for indices of 26 and above, and as a jump-table target; returns 0.
        loc_00279930:
        (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // Copies the result into register 2, then falls through both restore labels.
        loc_00279934:
        (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));

        // Reloads register 16; the float check's early exit jumps past this point because it has
        // already reloaded that register.
        loc_00279938:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));

        // Restores the saved registers from the offsets used at entry, releases the 160 bytes and
        // continues at the saved return address.
        loc_0027993C:
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Stores the fixed address 0x4C0000 + 22000 into the word at offset 36 of the object in
    /// register 4, then calls sub_003C0480 on the same object only when bit 0 of register 5 is set.
    /// The store happens in both cases, and register 5 reaches the callee reduced to that bit, so
    /// it is 1.
    /// </summary>
    public static unsafe void sub_00279A38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00279A38, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 4980736);
        // Register 31 is the only register saved, because the method makes at most one call and
        // keeps nothing in other saved registers.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 22000);
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1UL);
        bool skipCall = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 36u, (*ctx).GetU32(2));
        if (!skipCall)
        {
            (*ctx).SetU64(31, 0x00279A5C);
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Same pattern as the method above, but stores the address 0x4C0000 + 21952 at offset 20 of
    /// the object; bit 0 of register 5 again decides whether sub_003C0480 is called.
    /// </summary>
    public static unsafe void sub_00279A78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00279A78, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 21952);
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1UL);
        bool skipCall = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 20u, (*ctx).GetU32(2));
        if (!skipCall)
        {
            (*ctx).SetU64(31, 0x00279A9C);
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Passes its argument on as the second argument of sub_003078A8, with the word at 0x510000 +
    /// 20124 as the first. Register 2 is left holding whatever that call returns.
    /// </summary>
    public static unsafe void sub_00279AB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00279AB8, ctx, ram)) return;
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, 5308416);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20124u));
        // The 16-byte frame exists only to preserve register 31 across the call.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x00279AD4);
        sub_003078A8(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
