/*
 * Runs the MIPS routine at guest address 0x17F018 using the register file in ctx and guest memory
 * in ram; it takes an object pointer in $a0 (kept in r18) and a second pointer in $a1 (kept in
 * r16). After early-out checks on fields of the $a0 object, it refreshes values cached in the $a1
 * object through indirect table calls and fills a parameter block at the bottom of its own stack
 * frame. It then walks [r18+376] records of 16 bytes starting at [r18+372]. Each record either
 * goes to sub_00196AA8 with that block or triggers further table calls. On every path past the
 * entry check, callee-saved registers and $ra are spilled on entry and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx is the guest register file and ram the base of guest memory, and every guest address
    /// goes through Ps2Memory. r16-r23, $sp and $ra come back to the caller with their entry
    /// values, while argument and temporary registers are overwritten freely.
    /// </summary>
    public static unsafe void sub_0017F018(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the whole body is skipped, including the frame setup,
        // so nothing is spilled and this method issues no OnReturn.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x17F018u, ctx, ram)) {
            return;
        }

        // 0017F018: addiu $sp,$sp,0xffffff30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -208);
        // 0017F01C: sq $r16,0xc0($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetVec(16));
        // 0017F020: sq $r18,0xa0($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(18));
        // 0017F024: sq $r17,0xb0($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(17));
        // 0017F028: move $r18,$a0
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0017F02C: sq $r19,0x90($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(19));
        // 0017F030: sq $r20,0x80($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(20));
        // 0017F034: sq $r21,0x70($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(21));
        // 0017F038: sq $r22,0x60($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(22));
        // 0017F03C: sq $r23,0x50($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(23));
        // 0017F040: sd $ra,0x40($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 380u));
        // MIPS runs the instruction after a branch (its delay slot) either way, so the zero test
        // of [r18+380] is captured before r16 is loaded from $a1. r0 is the hardwired zero
        // register, so comparing with GetU64(0) tests for zero. A zero field skips straight to the
        // epilogue.
        bool _bz1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!_bz1) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 384u));
            // The same delay-slot order applies here: [r18+384] is tested first, and r2 = 0x20000
            // is loaded on both paths, though only the nonzero branch reads it.
            bool _bz2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 131072);
            bool _early = false;
            // With [r18+384] nonzero, the routine reads the word at [r18+28] + 0x28000 + 30360
            // (0x20000 | 0x8000 gives 0x28000) and stops if it equals 2. When [r18+384] is zero,
            // this check is skipped and work continues.
            if (!_bz2) {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 28u));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 32768ul);
                (*ctx).SetS32(5, 2);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 30360u));
                _early = (*ctx).GetU64(3) == (*ctx).GetU64(5);
            }
            // F1 takes the raw bits of [r18+4] and F0 the IEEE single 1.0 (bits 0x3F800000), so
            // the FPU condition is true when [r18+4] < 1.0.
            if (!_early) {
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
                bool _bc1 = (*ctx).Cop1Condition;
                (*ctx).SetS32(23, 1);
                // r23 ends as 1 when the value is below 1.0 and 0 otherwise. For example, 0.5
                // gives 1, while 1.0 or 2.0 give 0. r23 is fixed before the loop, so a 1 sends
                // every record to the sub_00196AA8 path whatever its flags.
                if (!_bc1) { (*ctx).SetU64(23, (*ctx).GetU64(0) + (*ctx).GetU64(0)); }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 172u));
                (*ctx).SetS32(19, (*ctx).GetS32(18) + 144);
                // [r16+172] caches the last value passed through the table call below. The call
                // and both stores run only when the cache differs from r19 = r18+144, so a repeat
                // call with the same object does nothing here.
                bool _beq1 = (*ctx).GetU64(2) == (*ctx).GetU64(19);
                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!_beq1) {
                    // Within this routine, setting one of [r16+172] and [r16+180] always zeroes
                    // the other. This branch and the [r18+128]-zero branch in the loop clear 180
                    // and set 172, and the nonzero branch clears 172 and sets 180.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180u, (*ctx).GetU32(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 172u, (*ctx).GetU32(19));
                    (*ctx).SetS32(6, 1);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
                    // [r16+152] is an object whose word at +96 points to a table. Each entry used
                    // here is a signed halfword, added to the object pointer to form $a0, followed
                    // by a function address that becomes the call target (here +240/+244). The
                    // arguments are $a1 = r19 and $a2 = 1.
                    uint _ptmp = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 0x17f0d4UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                    // $ra is set to 0x17F0D4 beforehand, as jalr would link it, so the callee's
                    // return lands just after this call.
                    RuntimeDispatcher.CallIndirect(_ptmp, ctx, ram);
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 48u));
                // A zero [r18+48] runs the sub_0017D2A0 step. Otherwise r17 stays 0, and that 0 is
                // what later goes to $sp+28.
                bool _bz3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(21, (*ctx).GetS32(18) + 336);
                if (_bz3) {
                    (*ctx).SetS32(17, (*ctx).GetS32(18) + 388);
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x17f0fcUL);
                    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // sub_0017D2A0 receives $a0 = r18, $a1 = r18+336, $a2 = r18+388, and zero in
                    // $a3 and r8.
                    sub_0017D2A0(ctx, ram);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 184u));
                    // [r16+184] is a second cache of the same kind, compared with r17 = r18+388.
                    // On a mismatch it is updated and the table entry at +368/+372 is called with
                    // $a1 = r17.
                    bool _beq2 = (*ctx).GetU64(2) == (*ctx).GetU64(17);
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    if (!_beq2) {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 184u, (*ctx).GetU32(17));
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 96u));
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 368u));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 372u));
                        uint _ptmp2 = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 0x17f124UL);
                        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(_ptmp2, ctx, ram);
                    }
                }
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).SetS32(2, 1638400);
                (*ctx).SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 376u));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 16928);
                (*ctx).SetS32(3, 8192);
                // Lines through 128 fill a 60-byte block at $sp+0..$sp+59 that sub_00196AA8
                // receives in $a1. $sp+36 gets the bits of 1.0, $sp+40 gets 0x194220 (1638400 +
                // 16928), $sp+4 gets 8192, and the remaining unused words start at zero.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36u, (*ctx).GetFpuBits(0));
                // $sp+4 and $sp+8 hold only starting values, because each pass through the
                // sub_00196AA8 path overwrites them with the record's masked flags and a halfword.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(3));
                (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40u, (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(21));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 44u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 56u, (*ctx).GetU32(0));
                // $sp+24, $sp+28 and $sp+32 record r18+144, the cache value r17 (r18+388 or 0) and
                // r18 itself. $sp+28 is read back in the loop because r17 is reused as the record
                // pointer.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24u, (*ctx).GetU32(19));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(18));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 28u, (*ctx).GetU32(17));
                // r20 = [r18+376] is the record count, and zero skips the loop. The load of r17
                // from [r18+372] sits in the delay slot, so it runs either way and turns r17 into
                // the record pointer.
                bool _bz4 = (*ctx).GetU64(20) == (*ctx).GetU64(0);
                (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 372u));
                if (!_bz4) {
                    bool _bnz4;
                    // There is one pass per record. r17 steps by 16 bytes, and r20 drops by one on
                    // both the tail path and the table-call path, so the loop runs [r18+376]
                    // times; for example, a count of 3 with base B visits B, B+16 and B+32.
                    do {
                        // _sharedTail selects the sub_00196AA8 path. It is set when r23 is 1 or
                        // when bit 0x10000 of the record's +8 word is set, and in both cases r2
                        // then holds [r18+884] for that path.
                        bool _sharedTail;
                        bool _bz5 = (*ctx).GetU64(23) == (*ctx).GetU64(0);
                        if (!_bz5) {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 884u));
                            _sharedTail = true;
                        } else {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                            (*ctx).SetS32(3, 65536);
                            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
                            bool _bnz1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            _sharedTail = _bnz1;
                            if (_bnz1) {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 884u));
                            } else {
                                // r22 starts at 0 and becomes 1 after the first record that
                                // reaches this branch, so the cache refresh below runs at most
                                // once per invocation. Later such records only load r3 =
                                // [record+4].
                                bool _bz6 = (*ctx).GetU64(22) == (*ctx).GetU64(0);
                                if (!_bz6) {
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
                                } else {
                                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 28u));
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 184u));
                                    // This is the same [r16+184] check as before the loop, using
                                    // the value saved at $sp+28 (r18+388 or 0), since r17 now
                                    // points at a record.
                                    bool _beq3 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                                    (*ctx).SetS32(22, 1);
                                    if (!_beq3) {
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 184u, (*ctx).GetU32(5));
                                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 96u));
                                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 368u));
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 372u));
                                        uint _ptmp3 = (*ctx).GetU32(3);
                                        (*ctx).SetU64(31, 0x17f1d8UL);
                                        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                                        RuntimeDispatcher.CallIndirect(_ptmp3, ctx, ram);
                                    }
                                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 128u));
                                    // [r18+128] picks which cache to refresh. Zero means [r16+172]
                                    // with r18+144, as before the loop; nonzero means [r16+180] is
                                    // compared with that word itself.
                                    bool _bz7 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                                    if (_bz7) {
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 172u));
                                        bool _beq5 = (*ctx).GetU64(2) == (*ctx).GetU64(19);
                                        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                                        if (!_beq5) {
                                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180u, (*ctx).GetU32(0));
                                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 172u, (*ctx).GetU32(19));
                                            (*ctx).SetS32(6, 1);
                                            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
                                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
                                            uint _ptmp5 = (*ctx).GetU32(3);
                                            (*ctx).SetU64(31, 0x17f270UL);
                                            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                                            RuntimeDispatcher.CallIndirect(_ptmp5, ctx, ram);
                                        }
                                    } else {
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 180u));
                                        // On a [r16+180] mismatch, the call gets $a1 = the +24
                                        // word of the [r18+128] object, and $a2 = the +24 word of
                                        // the object at its +44, or 0 when +44 is zero.
                                        bool _beq4 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 884u));
                                        if (!_beq4) {
                                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 172u, (*ctx).GetU32(0));
                                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180u, (*ctx).GetU32(5));
                                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 44u));
                                            bool _bz8 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 24u));
                                            if (!_bz8) {
                                                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 24u));
                                            } else {
                                                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                            }
                                            // The table entry depends on [r18+884]: nonzero uses
                                            // +224/+228, and zero uses +240/+244.
                                            bool _bz9 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                                            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                                            if (!_bz9) {
                                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                                                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 224u));
                                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 228u));
                                            } else {
                                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
                                                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
                                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
                                            }
                                            uint _ptmp4 = (*ctx).GetU32(3);
                                            (*ctx).SetU64(31, 0x17f23cUL);
                                            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                                            RuntimeDispatcher.CallIndirect(_ptmp4, ctx, ram);
                                        }
                                    }
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
                                }
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 168u));
                                // [r16+168] caches the record's +4 word (r3). Only when it changes
                                // is it stored and a call made through the table at +76 of a
                                // second object, with $a1 = [r16+152] and $a2 = 0.
                                bool _beq6 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
                                if (_beq6) {
                                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                                } else {
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 168u, (*ctx).GetU32(3));
                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                                    bool _bz10 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                                    // The second object is the +20 word of the record's +4 object.
                                    // When that is zero, it is the +20 word of the object at its
                                    // +24, or 0 when +24 is zero as well.
                                    if (!_bz10) {
                                        (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                                    } else {
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 24u));
                                        bool _bz11 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        if (!_bz11) {
                                            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
                                        }
                                    }
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76u));
                                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16u));
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
                                    uint _ptmp6 = (*ctx).GetU32(3);
                                    (*ctx).SetU64(31, 0x17f2c0UL);
                                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                                    RuntimeDispatcher.CallIndirect(_ptmp6, ctx, ram);
                                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));
                                }
                                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 96u));
                                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192u));
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 196u));
                                // Each record on this path ends with a table call at +192/+196 on
                                // [r16+152], with $a1 = the record's +12 word, and then r20 is
                                // decremented.
                                uint _ptmp7 = (*ctx).GetU32(3);
                                (*ctx).SetU64(31, 0x17f2dcUL);
                                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                                RuntimeDispatcher.CallIndirect(_ptmp7, ctx, ram);
                                (*ctx).SetS32(20, (*ctx).GetS32(20) + -1);
                            }
                        }
                        if (_sharedTail) {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 128u));
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
                            (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(2));
                            // The block's +44 gets the record's +12 word, +48 gets [r18+128] |
                            // [r18+884], and +52 gets the record's +4 word.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 44u, (*ctx).GetU32(4));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(3));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetU32(2));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                            // The halfword bound for $sp+8 is read at +2 of a pointer found
                            // through the same chain used for the second object: the +20 word of
                            // the record's +4 object, or else the +20 word of the object at its
                            // +24.
                            bool _bnz2 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            if (_bnz2) {
                                (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 2u));
                            } else {
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 24u));
                                bool _bz12 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                if (!_bz12) {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                                }
                                (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 2u));
                            }
                            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 28u));
                            // r3 here is that sign-extended halfword.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(3));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                            (*ctx).SetU64(2, (*ctx).GetU64(2) & 0x7e00ul);
                            (*ctx).SetU64(31, 0x17f340UL);
                            // $sp+4 gets the record's +8 word masked with 0x7E00, which keeps only
                            // bits 9 to 14.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(2));
                            // sub_00196AA8 receives $a0 = [r18+28] and $a1 = $sp, the block built
                            // above. It sees the words rewritten for this record together with
                            // those set before the loop.
                            sub_00196AA8(ctx, ram);
                            (*ctx).SetS32(20, (*ctx).GetS32(20) + -1);
                        }
                        // The zero test uses r20 after its decrement. The +16 step runs in the
                        // delay slot after the test, so it also happens on the last pass, where it
                        // has no further effect.
                        _bnz4 = !((*ctx).GetU64(20) == (*ctx).GetU64(0));
                        (*ctx).SetS32(17, (*ctx).GetS32(17) + 16);
                    } while (_bnz4);
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 208);
        // The epilogue reloads the full 128-bit r16-r23 and the 64-bit $ra from the offsets they
        // were stored at, pops the 208-byte frame, then reports the return to the dispatcher with
        // the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
