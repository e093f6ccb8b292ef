using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in r2 when r4 and r5 hold the same address, or when sub_0047C808 returns 0 for the
    /// two words they point to; otherwise returns 0. r16 and r31 are saved in a 32-byte frame and
    /// restored before return.
    /// </summary>
    public static unsafe void sub_0035AE18(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035AE18
        // Address range: 0x0035ae18 - 0x0035ae58
        if (RuntimeDispatcher.CheckEntry(0x0035ae18u, ctx, ram)) return;
        // 0x0035ae18: addiu r29, r29, -0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 0x0035ae1c: sd r16, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        // 0x0035ae20: sd r31, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // 0x0035ae24: beq r5, r4, 0x35ae40
        ulong rs = (*ctx).GetU64(5);
        ulong rt = (*ctx).GetU64(4);
        // The comparison is captured before the delay-slot instruction, which runs whether or not
        // the branch is taken. That is why r16 is cleared on both paths.
        bool condition = rs == rt;
        // 0x0035ae28: addu r16, r0, r0
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Only differing addresses are dereferenced. Equal addresses return 1 without a memory
        // read or a call.
        if (!condition)
        {
            // 0x0035ae2c: lw r4, 0x0(r4)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            // 0x0035ae30: jal 0x47c808
            (*ctx).SetU64(31, 0x0035ae38ul);
            // 0x0035ae34: lw r5, 0x0(r5)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            // r5 is loaded in the jal delay slot, so it is replaced by its pointed-to word before
            // the call, as r4 was. The callee receives the two words, not the addresses.
            sub_0047C808(ctx, ram);
            // 0x0035ae38: bne r2, r0, 0x35ae48
            ulong rs2 = (*ctx).GetU64(2);
            ulong rt2 = (*ctx).GetU64(0);
            // condition is reused: true now means the callee returned 0, which falls through to
            // the block that sets 1. A nonzero result takes the bne to the epilogue with r2 = r16
            // = 0 from its delay slot.
            condition = rs2 == rt2;
            // 0x0035ae3c: addu r2, r16, r0
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        }
        // Reached for equal addresses or for a zero result from sub_0047C808.
        if (condition)
        {
            // 0x0035ae40: addiu r16, r0, 0x1
            (*ctx).SetS32(16, 1);
            // 0x0035ae44: addu r2, r16, r0
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        }
        // 0x0035ae48: ld r31, 0x10(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0035ae4c: ld r16, 0x0(r29)
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0035ae50: jr r31
        // 0x0035ae54: addiu r29, r29, 0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // The stack adjustment was the jr delay slot, so r29 is restored before OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// If r4 is nonzero, this stores r5, 0x4DC950 (0x4E0000 - 0x36B0), r6 and r7 at offsets 0, 4, 8
    /// and 12 of r4. A zero r4 writes nothing and leaves r2 = 0x4E0000, because the lui is in the
    /// branch delay slot and runs on both paths.
    /// </summary>
    public static unsafe void sub_0035AE58(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035AE58
        // Address range: 0x0035ae58 - 0x0035ae80
        if (RuntimeDispatcher.CheckEntry(0x0035ae58u, ctx, ram)) return;
        // 0x0035ae58: beq r4, r0, 0x35ae74
        ulong rs = (*ctx).GetU64(4);
        ulong rt = (*ctx).GetU64(0);
        bool condition = rs == rt;
        // 0x0035ae5c: lui r2, 0x4e
        (*ctx).SetS32(2, 5111808);
        if (!condition)
        {
            // 0x0035ae60: sw r7, 0xc(r4)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 12u, (*ctx).GetU32(7));
            // 0x0035ae64: addiu r2, r2, -0x36b0
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -14000);
            // 0x0035ae68: sw r5, 0x0(r4)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
            // 0x0035ae6c: sw r2, 0x4(r4)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(2));
            // 0x0035ae70: sw r6, 0x8(r4)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(6));
        }
        // 0x0035ae74: jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// The same pattern with three words: when r4 is nonzero, offsets 0, 4 and 8 get r5, 0x4DC968
    /// (0x4E0000 - 0x3698) and r6. A zero r4 writes nothing.
    /// </summary>
    public static unsafe void sub_0035AE80(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035AE80
        // Address range: 0x0035ae80 - 0x0035aea0
        if (RuntimeDispatcher.CheckEntry(0x0035ae80u, ctx, ram)) return;
        // 0x0035ae80: beq r4, r0, 0x35ae98
        ulong rs = (*ctx).GetU64(4);
        ulong rt = (*ctx).GetU64(0);
        bool condition = rs == rt;
        // 0x0035ae84: lui r2, 0x4e
        (*ctx).SetS32(2, 5111808);
        if (!condition)
        {
            // 0x0035ae88: sw r6, 0x8(r4)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(6));
            // 0x0035ae8c: addiu r2, r2, -0x3698
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -13976);
            // 0x0035ae90: sw r5, 0x0(r4)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
            // 0x0035ae94: sw r2, 0x4(r4)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(2));
        }
        // 0x0035ae98: jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Two-word form: when r4 is nonzero, offsets 0 and 4 get r5 and 0x4DC980 (0x4E0000 - 0x3680).
    /// </summary>
    public static unsafe void sub_0035AEA0(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035AEA0
        // Address range: 0x0035aea0 - 0x0035aec0
        if (RuntimeDispatcher.CheckEntry(0x0035aea0u, ctx, ram)) return;
        // 0x0035aea0: beq r4, r0, 0x35aeb4
        ulong rs = (*ctx).GetU64(4);
        ulong rt = (*ctx).GetU64(0);
        bool condition = rs == rt;
        // 0x0035aea4: lui r2, 0x4e
        (*ctx).SetS32(2, 5111808);
        if (!condition)
        {
            // 0x0035aea8: sw r5, 0x0(r4)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
            // 0x0035aeac: addiu r2, r2, -0x3680
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -13952);
            // 0x0035aeb0: sw r2, 0x4(r4)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(2));
        }
        // 0x0035aeb4: jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns r7 when sub_0035AE18 reports a match for r4 and r5, and 0 otherwise.
    /// </summary>
    public static unsafe void sub_0035AEC0(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035AEC0
        // Address range: 0x0035aec0 - 0x0035aef0
        if (RuntimeDispatcher.CheckEntry(0x0035aec0u, ctx, ram)) return;
        // 0x0035aec0: addiu r29, r29, -0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 0x0035aec4: sd r16, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        // 0x0035aec8: sd r31, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // 0x0035aecc: jal 0x35ae18
        (*ctx).SetU64(31, 0x0035aed4ul);
        // 0x0035aed0: addu r16, r7, r0
        (*ctx).SetU64(16, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // r7 was copied into r16 in the jal delay slot, so it is taken before the callee runs and
        // is carried across the call in r16. r16's own value is saved at sp+0.
        sub_0035AE18(ctx, ram);
        // 0x0035aed4: bne r2, r0, 0x35aedc
        ulong b = (*ctx).GetU64(0);
        ulong rs = (*ctx).GetU64(2);
        // A zero result clears r16, which makes the return value 0.
        if (rs == b)
        {
            // 0x0035aed8: addu r16, r0, r0
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        // 0x0035aedc: ld r31, 0x10(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0035aee0: addu r2, r16, r0
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 0x0035aee4: ld r16, 0x0(r29)
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0035aee8: jr r31
        // 0x0035aeec: addiu r29, r29, 0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// If sub_0035AE18 matches r4 and r5, this returns r7 unchanged. Otherwise it calls through the
    /// object at r4+8, passing r5 to r9 as they arrived, and returns that call's r2.
    /// </summary>
    public static unsafe void sub_0035AEF0(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035AEF0
        // Address range: 0x0035aef0 - 0x0035af88
        if (RuntimeDispatcher.CheckEntry(0x0035aef0u, ctx, ram)) return;
        // 0x0035aef0: addiu r29, r29, -0x70
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // 0x0035aef4: sd r17, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(17));
        // 0x0035aef8: sd r16, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        // 0x0035aefc: addu r17, r5, r0
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x0035af00: sd r21, 0x50(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(21));
        // 0x0035af04: addu r16, r4, r0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x0035af08: sd r20, 0x40(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(20));
        // 0x0035af0c: addu r21, r9, r0
        (*ctx).SetU64(21, (*ctx).GetU64(9) + (*ctx).GetU64(0));
        // 0x0035af10: sd r19, 0x30(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(19));
        // 0x0035af14: addu r20, r8, r0
        (*ctx).SetU64(20, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        // 0x0035af18: sd r18, 0x20(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(18));
        // 0x0035af1c: addu r19, r6, r0
        (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // 0x0035af20: sd r31, 0x60(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU64(31));
        // 0x0035af24: jal 0x35ae18
        (*ctx).SetU64(31, 0x0035af2cul);
        // 0x0035af28: addu r18, r7, r0
        (*ctx).SetU64(18, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // r4 to r9 were copied into r16 to r21 (r7 into r18 in the delay slot). The indirect call
        // below reloads its arguments from those copies rather than from registers the call may
        // have overwritten.
        sub_0035AE18(ctx, ram);
        // 0x0035af2c: bne r2, r0, 0x35af60
        ulong b = (*ctx).GetU64(0);
        ulong rs = (*ctx).GetU64(2);
        // Taken before the delay slot writes r2 = r18. On a match that value, the original r7, is
        // what is returned.
        bool condition = rs != b;
        // 0x0035af30: addu r2, r18, r0
        (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        if (!condition)
        {
            // 0x0035af34: lw r10, 0x8(r16)
            (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            // 0x0035af38: addu r5, r17, r0
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // 0x0035af3c: addu r6, r19, r0
            (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // 0x0035af40: addu r7, r18, r0
            (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // 0x0035af44: lw r3, 0x4(r10)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 4u));
            // 0x0035af48: addu r8, r20, r0
            (*ctx).SetU64(8, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // 0x0035af4c: addu r9, r21, r0
            (*ctx).SetU64(9, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            // 0x0035af50: lh r4, 0x10(r3)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            // 0x0035af54: lw r2, 0x14(r3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            // Dispatch rule: r10 is the object whose address is at r4+8, and the word at r10+4 is
            // a table address. The table's signed halfword at +0x10 is added to r10 to form r4,
            // and its word at +0x14 is the target. E.g. halfword -8 with r10 = 0x1000 gives r4 =
            // 0xFF8. The target is captured before the delay-slot add, as jalr reads r2 first.
            uint t9 = (*ctx).GetU32(2);
            // 0x0035af58: jalr r31, r2
            (*ctx).SetU64(31, 0x0035af60ul);
            // 0x0035af5c: addu r4, r10, r4
            (*ctx).SetS32(4, (*ctx).GetS32(10) + (*ctx).GetS32(4));
            // The callee's r2 becomes this routine's result, replacing the earlier r2 = r18.
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        }
        // 0x0035af60: ld r31, 0x60(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 96u));
        // 0x0035af64: ld r21, 0x50(r29)
        (*ctx).SetU64(21, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
        // 0x0035af68: ld r20, 0x40(r29)
        (*ctx).SetU64(20, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 0x0035af6c: ld r19, 0x30(r29)
        (*ctx).SetU64(19, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x0035af70: ld r18, 0x20(r29)
        (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x0035af74: ld r17, 0x10(r29)
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0035af78: ld r16, 0x0(r29)
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0035af7c: jr r31
        // 0x0035af80: addiu r29, r29, 0x70
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// If sub_0035AE18 matches r4 and r5, this returns the original r7. Otherwise it walks the
    /// count at r4+12 of 8-byte entries, starting at the word at r4+8, and calls through each used
    /// entry's object. It returns the one nonzero result the calls agree on, or 0. r7 is kept at
    /// sp+0 and the loop index at sp+4.
    /// </summary>
    public static unsafe void sub_0035AF88(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035AF88
        // Address range: 0x0035af88 - 0x0035b160
        if (RuntimeDispatcher.CheckEntry(0x0035af88u, ctx, ram)) return;
        // 0x0035af88: addiu r29, r29, -0xb0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -176);
        // 0x0035af8c: sd r20, 0x50(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(20));
        // 0x0035af90: sd r18, 0x30(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(18));
        // 0x0035af94: addu r20, r5, r0
        (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x0035af98: sd r30, 0x90(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetU64(30));
        // 0x0035af9c: addu r18, r4, r0
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x0035afa0: sd r23, 0x80(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetU64(23));
        // 0x0035afa4: addu r30, r6, r0
        (*ctx).SetU64(30, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // 0x0035afa8: sd r21, 0x60(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU64(21));
        // 0x0035afac: addu r23, r9, r0
        (*ctx).SetU64(23, (*ctx).GetU64(9) + (*ctx).GetU64(0));
        // 0x0035afb0: sd r31, 0xa0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetU64(31));
        // 0x0035afb4: addu r21, r8, r0
        (*ctx).SetU64(21, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        // 0x0035afb8: sd r22, 0x70(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetU64(22));
        // 0x0035afbc: sd r19, 0x40(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(19));
        // 0x0035afc0: sd r17, 0x20(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(17));
        // 0x0035afc4: sd r16, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(16));
        // 0x0035afc8: jal 0x35ae18
        (*ctx).SetU64(31, 0x0035afd0ul);
        // 0x0035afcc: sw r7, 0x0(r29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(7));
        // r7 was stored at sp+0 in the jal delay slot, before the call. It is both the base for
        // entry offsets and the return value on a match.
        sub_0035AE18(ctx, ram);
        // 0x0035afd0: bne r2, r0, 0x35b130
        ulong b = (*ctx).GetU64(0);
        ulong rs = (*ctx).GetU64(2);
        // Taken before the delay-slot load replaces r2 with the stored r7. Testing after it would
        // branch on r7 instead of the result of sub_0035AE18.
        bool condition = rs != b;
        // 0x0035afd4: lw r2, 0x0(r29)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        if (!condition)
        {
            // Set on every path that must return 0. It both ends the loop and skips the final r2 =
            // r19.
            bool returnZero = false;
            // lw r5, 0xc(r18)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12u));
            // addu r19, r0, r0
            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // beq r5, r0
            ulong rs2 = (*ctx).GetU64(5);
            ulong rt = (*ctx).GetU64(0);
            // A count of 0 skips the loop, and r19, still 0, is returned.
            bool condition2 = rs2 == rt;
            // sw r0, 0x4(r29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(0));
            if (!condition2)
            {
                // addu r22, r0, r0
                (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // r22 is the byte offset of the current entry (index * 8). The index itself is
                // kept at sp+4 and compared unsigned against the count in r5.
                bool condition9;
                do
                {
                    // beq r30, r0
                    ulong rs3 = (*ctx).GetU64(30);
                    ulong rt2 = (*ctx).GetU64(0);
                    bool condition3 = rs3 == rt2;
                    // addiu r4, r0, 0x1
                    (*ctx).SetS32(4, 1);
                    bool skipCall = false;
                    // When r6 (kept in r30) is nonzero, only entries whose word at +4 has 01 as
                    // its top two bits are used. When r6 is zero every entry is used. E.g.
                    // 0x60000010 >> 30 is 1 and is used; 0x80000010 is skipped.
                    if (!condition3)
                    {
                        // lw r10, 0x8(r18)
                        (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                        // addu r3, r22, r10
                        (*ctx).SetS32(3, (*ctx).GetS32(22) + (*ctx).GetS32(10));
                        // lw r2, 0x4(r3)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                        // sra r2, r2, 0x1e
                        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) >>> 30);
                        // bne r2, r4
                        ulong rs5 = (*ctx).GetU64(2);
                        ulong rt4 = (*ctx).GetU64(4);
                        bool condition5 = rs5 != rt4;
                        // lw r2, 0x4(r29)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                        // A skipped entry still advances the index. r2 already holds the index
                        // from the delay-slot load, and r5 still holds the count, since no call
                        // was made.
                        skipCall = condition5;
                        if (!condition5)
                        {
                            // addu r10, r22, r10
                            (*ctx).SetS32(10, (*ctx).GetS32(22) + (*ctx).GetS32(10));
                        }
                    }
                    else
                    {
                        // lw r10, 0x8(r18)
                        (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                        // addu r10, r22, r10
                        (*ctx).SetS32(10, (*ctx).GetS32(22) + (*ctx).GetS32(10));
                    }
                    // The entry word at +4 splits into a 29-bit offset (mask 0x1FFFFFFF) and bit
                    // 29, an indirection flag. The r7 passed on is the stored r7 plus that offset,
                    // or the word at that address when bit 29 is set. E.g. entry word 0x60000010
                    // with stored r7 0x1000: offset 0x10, bit 29 set, so r7 = the word at 0x1010.
                    if (!skipCall)
                    {
                        // lui r2, 0x1fff
                        (*ctx).SetS32(2, 536805376);
                        // lw r3, 0x4(r10)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 4u));
                        // ori r2, r2, 0xffff
                        (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535ul);
                        // lw r4, 0x0(r29)
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                        // and r2, r3, r2
                        (*ctx).SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                        // srl r3, r3, 0x1d
                        (*ctx).SetS32(3, (int)(*ctx).GetU32(3) >>> 29);
                        // andi r3, r3, 0x1
                        (*ctx).SetU64(3, (*ctx).GetU64(3) & 1ul);
                        // beq r3, r0
                        ulong rt6 = (*ctx).GetU64(0);
                        ulong rs6 = (*ctx).GetU64(3);
                        bool condition6 = rs6 == rt6;
                        // addu r16, r4, r2
                        (*ctx).SetS32(16, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                        if (!condition6)
                        {
                            // lw r16, 0x0(r16)
                            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                        }
                        // lw r10, 0x0(r10)
                        (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10)));
                        // addu r7, r16, r0
                        (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // addu r5, r20, r0
                        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                        // addu r6, r30, r0
                        (*ctx).SetU64(6, (*ctx).GetU64(30) + (*ctx).GetU64(0));
                        // lw r3, 0x4(r10)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 4u));
                        // addu r8, r21, r0
                        (*ctx).SetU64(8, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                        // addu r9, r23, r0
                        (*ctx).SetU64(9, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                        // lh r4, 0x10(r3)
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
                        // lw r2, 0x14(r3)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                        // This is the same dispatch as in sub_0035AEF0, through the object whose
                        // address is the entry's word at +0. r5, r6, r8 and r9 are the original
                        // arguments.
                        uint t9_2 = (*ctx).GetU32(2);
                        // jalr r31, r2
                        (*ctx).SetU64(31, 0x0035b074ul);
                        // addu r4, r10, r4
                        (*ctx).SetS32(4, (*ctx).GetS32(10) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(t9_2, ctx, ram);
                        // addu r16, r2, r0
                        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        // beq r16, r0
                        ulong b2 = (*ctx).GetU64(0);
                        ulong rs7 = (*ctx).GetU64(16);
                        // A zero result is ignored and the loop goes on.
                        bool condition7 = rs7 == b2;
                        if (!condition7)
                        {
                            // bne r19, r0
                            ulong rs8 = (*ctx).GetU64(19);
                            ulong rt7 = (*ctx).GetU64(0);
                            bool condition8 = rs8 != rt7;
                            // The first nonzero result is recorded in r19. Later results equal to
                            // it need no further work.
                            if (!condition8)
                            {
                                // addu r19, r16, r0
                                (*ctx).SetU64(19, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            }
                            else
                            {
                                // beq r19, r16
                                ulong b3 = (*ctx).GetU64(16);
                                ulong rs9 = (*ctx).GetU64(19);
                                // The results disagree. This returns 0 unless r8 (kept in r21) is
                                // nonzero and the two calls below settle it.
                                if (rs9 != b3)
                                {
                                    // beq r21, r0
                                    ulong rs10 = (*ctx).GetU64(21);
                                    ulong rt8 = (*ctx).GetU64(0);
                                    bool condition10 = rs10 == rt8;
                                    // addu r5, r21, r0
                                    (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                                    returnZero = true;
                                    // Each result is passed through the object at the original r5
                                    // (kept in r20) with r5 = r21, r6 = 1, r7 = the result and r8
                                    // = r9 = 0. The output for r19 goes to r17; the output for r16
                                    // stays in r2.
                                    if (!condition10)
                                    {
                                        // lw r3, 0x4(r20)
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
                                        // addiu r6, r0, 0x1
                                        (*ctx).SetS32(6, 1);
                                        // addu r7, r19, r0
                                        (*ctx).SetU64(7, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                                        // lh r4, 0x10(r3)
                                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
                                        // addu r8, r0, r0
                                        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        // lw r2, 0x14(r3)
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                                        // addu r9, r0, r0
                                        (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        uint t9_3 = (*ctx).GetU32(2);
                                        // jalr r31, r2
                                        (*ctx).SetU64(31, 0x0035b0c4ul);
                                        // addu r4, r20, r4
                                        (*ctx).SetS32(4, (*ctx).GetS32(20) + (*ctx).GetS32(4));
                                        RuntimeDispatcher.CallIndirect(t9_3, ctx, ram);
                                        // lw r3, 0x4(r20)
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
                                        // addu r17, r2, r0
                                        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                        // addu r5, r21, r0
                                        (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                                        // addiu r6, r0, 0x1
                                        (*ctx).SetS32(6, 1);
                                        // lh r4, 0x10(r3)
                                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
                                        // addu r7, r16, r0
                                        (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                        // lw r2, 0x14(r3)
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                                        // addu r8, r0, r0
                                        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        // addu r4, r20, r4
                                        (*ctx).SetS32(4, (*ctx).GetS32(20) + (*ctx).GetS32(4));
                                        uint t9_4 = (*ctx).GetU32(2);
                                        // jalr r31, r2
                                        (*ctx).SetU64(31, 0x0035b0f0ul);
                                        // addu r9, r0, r0
                                        (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        RuntimeDispatcher.CallIndirect(t9_4, ctx, ram);
                                        // beq r17, r2
                                        ulong b4 = (*ctx).GetU64(2);
                                        ulong rs11 = (*ctx).GetU64(17);
                                        // Equal outputs return 0. Otherwise the result whose
                                        // output equals r9 (kept in r23) is kept: if r17 matches,
                                        // r19 stays; if r2 matches, r19 becomes r16. If neither
                                        // matches, the routine returns 0.
                                        if (rs11 != b4)
                                        {
                                            // beq r17, r23
                                            ulong b5 = (*ctx).GetU64(23);
                                            ulong rs12 = (*ctx).GetU64(17);
                                            if (rs12 == b5)
                                            {
                                                returnZero = false;
                                            }
                                            else
                                            {
                                                // beq r2, r23
                                                ulong b6 = (*ctx).GetU64(23);
                                                ulong rs13 = (*ctx).GetU64(2);
                                                bool condition11 = rs13 == b6;
                                                // addu r19, r16, r0
                                                (*ctx).SetU64(19, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                                // r19 = r16 ran in the delay slot. It has no effect
                                                // when this path returns 0.
                                                returnZero = !condition11;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (returnZero)
                        {
                            // addu r2, r0, r0
                            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            // Leaving here skips the index write and the count reload; r2 = 0 is
                            // the return value.
                            break;
                        }
                        // lw r5, 0xc(r18)
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12u));
                        // lw r2, 0x4(r29)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                    }
                    // addiu r2, r2, 0x1
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    // sw r2, 0x4(r29)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(2));
                    // sltu r2, r2, r5
                    ulong rs14 = (*ctx).GetU64(2);
                    // The count and index were reloaded after the call, because r5 and r2 were
                    // used for it. The count is reread from r4+12 each time, so a callee's change
                    // to it is seen.
                    ulong rt9 = (*ctx).GetU64(5);
                    (*ctx).SetU64(2, (ulong)(rs14 < rt9 ? 1 : 0));
                    // bne r2, r0
                    ulong b7 = (*ctx).GetU64(0);
                    ulong rs15 = (*ctx).GetU64(2);
                    // r22 += 8 is the bne delay slot and also runs on exit. The value is not used
                    // after the loop.
                    condition9 = rs15 != b7;
                    // addiu r22, r22, 0x8
                    (*ctx).SetS32(22, (*ctx).GetS32(22) + 8);
                } while (condition9);
            }
            // r19 is 0 when the count is 0 or every call returned 0.
            if (!returnZero)
            {
                // addu r2, r19, r0
                (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            }
        }
        // 0x0035b130: ld r31, 0xa0(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 160u));
        // 0x0035b134: ld r30, 0x90(r29)
        (*ctx).SetU64(30, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 144u));
        // 0x0035b138: ld r23, 0x80(r29)
        (*ctx).SetU64(23, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 128u));
        // 0x0035b13c: ld r22, 0x70(r29)
        (*ctx).SetU64(22, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 112u));
        // 0x0035b140: ld r21, 0x60(r29)
        (*ctx).SetU64(21, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 96u));
        // 0x0035b144: ld r20, 0x50(r29)
        (*ctx).SetU64(20, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
        // 0x0035b148: ld r19, 0x40(r29)
        (*ctx).SetU64(19, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 0x0035b14c: ld r18, 0x30(r29)
        (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x0035b150: ld r17, 0x20(r29)
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x0035b154: ld r16, 0x10(r29)
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0035b158: jr r31
        // 0x0035b15c: addiu r29, r29, 0xb0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same stores as sub_0035AE58, but with no test of r4, and it returns r4.
    /// </summary>
    public static unsafe void sub_0035B160(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035B160
        // Address range: 0x0035b160 - 0x0035b180
        if (RuntimeDispatcher.CheckEntry(0x0035b160u, ctx, ram)) return;
        // 0x0035b160: lui r2, 0x4e
        (*ctx).SetS32(2, 5111808);
        // 0x0035b164: sw r5, 0x0(r4)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
        // 0x0035b168: addiu r2, r2, -0x36b0
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -14000);
        // 0x0035b16c: sw r6, 0x8(r4)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(6));
        // 0x0035b170: sw r2, 0x4(r4)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(2));
        // 0x0035b174: addu r2, r4, r0
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x0035b178: jr r31
        // 0x0035b17c: sw r7, 0xc(r4)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 12u, (*ctx).GetU32(7));
        // The offset-12 store was the jr delay slot, so it completes before OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the address 0x5B9158 (0x5C0000 - 0x6EA8) and fills the block there on first use. A
    /// zero word at that address marks it as not yet filled. After sub_0035B298 runs, sub_0035AE80
    /// writes 0x4DC9D8 to word 0, which is nonzero, so later calls skip both calls.
    /// </summary>
    public static unsafe void sub_0035B180(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035B180
        // Address range: 0x0035b180 - 0x0035b1d0
        if (RuntimeDispatcher.CheckEntry(0x0035b180u, ctx, ram)) return;
        // 0x0035b180: addiu r29, r29, -0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 0x0035b184: lui r3, 0x5c
        (*ctx).SetS32(3, 6029312);
        // 0x0035b188: sd r16, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        // 0x0035b18c: lw r2, -0x6ea8(r3)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294938968u));
        // 0x0035b190: addiu r16, r3, -0x6ea8
        (*ctx).SetS32(16, (*ctx).GetS32(3) + -28328);
        // 0x0035b194: bne r2, r0, 0x35b1bc
        ulong b = (*ctx).GetU64(0);
        // The offset 4294938968u is 2^32 - 0x6EA8. uint addition wraps, so the load reads 0x5C0000
        // - 0x6EA8, the same address that is kept in r16.
        ulong rs = (*ctx).GetU64(2);
        // r31 is saved in the delay slot, so it is saved on both paths.
        bool condition = rs != b;
        // 0x0035b198: sd r31, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        if (!condition)
        {
            // 0x0035b19c: jal 0x35b298
            (*ctx).SetU64(31, 0x0035b1a4ul);
            // r16 carries the block address across both calls and is also the return value.
            sub_0035B298(ctx, ram);
            // 0x0035b1a4: lui r5, 0x4e
            (*ctx).SetS32(5, 5111808);
            // 0x0035b1a8: lui r6, 0x5c
            (*ctx).SetS32(6, 6029312);
            // 0x0035b1ac: addiu r5, r5, -0x3628
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -13864);
            // 0x0035b1b0: addiu r6, r6, -0x6e98
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -28312);
            // 0x0035b1b4: jal 0x35ae80
            (*ctx).SetU64(31, 0x0035b1bcul);
            // 0x0035b1b8: addu r4, r16, r0
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // The arguments are r4 = 0x5B9158, r5 = 0x4DC9D8 (0x4E0000 - 0x3628) and r6 =
            // 0x5B9168, which is 0x10 past the block. r4 is nonzero, so all three words are
            // written.
            sub_0035AE80(ctx, ram);
        }
        // 0x0035b1bc: addu r2, r16, r0
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 0x0035b1c0: ld r31, 0x10(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0035b1c4: ld r16, 0x0(r29)
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0035b1c8: jr r31
        // 0x0035b1cc: addiu r29, r29, 0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Passes r4 to r9 unchanged to sub_0035ADE8 and returns its r2. Only r31 is saved, because jal
    /// overwrites it.
    /// </summary>
    public static unsafe void sub_0035B1D0(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035B1D0
        // Address range: 0x0035b1d0 - 0x0035b1f0
        if (RuntimeDispatcher.CheckEntry(0x0035b1d0u, ctx, ram)) return;
        // 0x0035b1d0: addiu r29, r29, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x0035b1d4: sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x0035b1d8: jal 0x35ade8
        (*ctx).SetU64(31, 0x0035b1e0ul);
        sub_0035ADE8(ctx, ram);
        // 0x0035b1e0: ld r31, 0x0(r29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0035b1e4: jr r31
        // 0x0035b1e8: addiu r29, r29, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same stores as sub_0035AE80, but with no test of r4, and it returns r4.
    /// </summary>
    public static unsafe void sub_0035B1F0(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0035B1F0
        // Address range: 0x0035b1f0 - 0x0035b218
        if (RuntimeDispatcher.CheckEntry(0x0035b1f0u, ctx, ram)) return;
        // 0x0035b1f0: lui r2, 0x4e
        (*ctx).SetS32(2, 5111808);
        // 0x0035b1f4: sw r5, 0x0(r4)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
        // 0x0035b1f8: addiu r2, r2, -0x3698
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -13976);
        // 0x0035b1fc: sw r6, 0x8(r4)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(6));
        // 0x0035b200: sw r2, 0x4(r4)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(2));
        // addu r2, r4, r0
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
