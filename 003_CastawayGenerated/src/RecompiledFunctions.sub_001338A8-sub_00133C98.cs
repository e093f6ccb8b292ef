/*
 * Five guest routines run on a shared CpuContext and emulated RAM. They take arguments in MIPS
 * registers (R4, R5, F12), return results in R2 or F0, and hand control back through
 * RuntimeDispatcher.OnReturn with the address in R31. sub_001339D8 and sub_00133C98 each build one
 * object on first use, cache its pointer in adjacent global words at 0x490000+7972 and +7976, and
 * return the cached word. sub_00133A88 and sub_00133BC8 are leaf routines over a pair of floats
 * reached through the object in R4: the first interpolates between them by F12 and clamps, the
 * second maps F12 back to a clamped fraction. sub_001338A8 chooses between two processing paths
 * from the signed word at offset 8 of the structure in R5.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Vu0;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects structure pointers in R4 and R5. R5 is kept in R18 and R4 in R7 for the whole call.
    /// Values 0 to 3 at R18+8 take the buffer path and 4 to 7 take the per-entry path. Negative
    /// values, or 8 and above, do nothing except restore registers.
    /// </summary>
    public static unsafe void sub_001338A8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the whole body is skipped, including
        // the stack-pointer change, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x1338A8, ctx, ram)) return;
        // 001338a8 addiu $sp, $sp, -0xa0 (R[29] = R[29] + 4294967136)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        // Callee-saved R16 to R19 are spilled as full 128-bit values, and R31 as 64 bits, into the
        // 160-byte frame. The epilogue reloads them from the same offsets, so the two sets of
        // offsets must stay in step.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(19));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
        bool condBranch_881 = (*ctx).GetS64(3) < 0L;
        (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        if (!condBranch_881)
        {
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 4L ? 1 : 0));
            // True for values 0 through 3. R5 is cleared next to serve as this path's loop
            // counter.
            bool condBranch_889 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (condBranch_889)
            {
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 64);
                (*ctx).SetS32(8, (*ctx).GetS32(7) + 8);
                bool condBranch_2242;
                // Copies 15 words. For i from 0 to 14, it reads the pointer at R7+8+4*i and stores
                // the word at offset 8 of that pointer into the stack at sp+4*i. The buffer
                // therefore fills sp+0 through sp+56, just below the sp+64 area held in R16. The
                // counter is masked to 8 bits and tested after the increment, which makes 15 an
                // exclusive bound.
                do
                {
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 2);
                    (*ctx).SetS32(3, (*ctx).GetS32(8) + (*ctx).GetS32(2));
                    (*ctx).SetS32(6, (*ctx).GetS32(29) + (*ctx).GetS32(2));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                    (*ctx).SetU64(5, (*ctx).GetU64(5) & 255UL);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8));
                    (*ctx).SetU64(3, (ulong)((*ctx).GetU64(5) < 15UL ? 1 : 0));
                    condBranch_2242 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    // The store comes after the loop test is computed, so the last element (i=14)
                    // is still written before the loop exits.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(2));
                } while (condBranch_2242);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 816));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
                // The target comes from a table found at offset 816 of the object at R7+4: the
                // call goes to the word at table+20. R4 is that object pointer plus the signed
                // halfword at table+16. R31 is set to the return address before each call.
                uint calladdr_3056 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 1259832UL);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(calladdr_3056, ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1259848UL);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // Passes the sp+64 area in R4, the 15-word buffer at sp in R5, and the indirect
                // call's R2 result in R6.
                sub_00146BD8(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1259864UL);
                (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12));
                // Reloads the 0-to-3 word from R18+8 into R5 and the float bits at R18+12 into
                // F12. This relies on R16, which still holds sp+64, being preserved across the
                // earlier calls.
                sub_001341D8(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1259876UL);
                (*ctx).SetS32(5, 2);
                // Final call on the same sp+64 area, with R5 fixed at 2.
                sub_00146C60(ctx, ram);
            }
            else
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 8L ? 1 : 0));
                // The value here is at least 4. Values below 8 enter the loop; larger ones fall
                // through to the epilogue. R19 holds the base of the pointer array at R7+8.
                bool condBranch_1714 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(19, (*ctx).GetS32(7) + 8);
                if (!condBranch_1714)
                {
                    (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(17) << 2);
                    bool condBranch_5192;
                    // Walks the same 15 pointer slots. R17 is the 8-bit index and R16 the current
                    // slot address; both are callee-saved, so they survive the calls. For each
                    // entry, sub_001249A0 receives the entry pointer plus 4 in R4 and 8 in R5.
                    do
                    {
                        (*ctx).SetS32(5, 8);
                        (*ctx).SetS32(16, (*ctx).GetS32(19) + (*ctx).GetS32(2));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                        (*ctx).SetU64(31, 1259908UL);
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                        sub_001249A0(ctx, ram);
                        // A nonzero R2 from sub_001249A0 selects the entry for the indirect call
                        // below; zero skips it. R5 is set to the outer structure from R18 on both
                        // paths.
                        bool condBranch_7412 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        if (!condBranch_7412)
                        {
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 16));
                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 216));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 220));
                            // The table is the word at entry+16, and the target is its word at
                            // +220. R4 is the entry pointer plus the signed halfword at table+216,
                            // while R5 carries the outer structure.
                            uint calladdr_5242 = (*ctx).GetU32(3);
                            (*ctx).SetU64(31, 1259940UL);
                            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                            RuntimeDispatcher.CallIndirect(calladdr_5242, ctx, ram);
                        }
                        (*ctx).SetS32(2, (*ctx).GetS32(17) + 1);
                        (*ctx).SetU64(17, (*ctx).GetU64(2) & 255UL);
                        (*ctx).SetU64(3, (ulong)((*ctx).GetU64(17) < 15UL ? 1 : 0));
                        // Same exclusive bound of 15 as the buffer loop. After the 15th entry the
                        // masked index equals 15 and the loop ends. R2 is then recomputed as
                        // 4*index for the next slot address.
                        condBranch_5192 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)(*ctx).GetU32(17) << 2);
                    } while (condBranch_5192);
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        // All spilled registers and the 160-byte frame have been restored by now, so control
        // returns to the caller's R31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /// <summary>
    /// Returns in R2 the word at 0x490000+7972, creating it first when that word is zero. R18 keeps
    /// the 0x490000 base so the result is read back from memory after any creation.
    /// </summary>
    public static unsafe void sub_001339D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1339D8, ctx, ram)) return;
        // 001339d8 addiu $sp, $sp, -0x40 (R[29] = R[29] + 4294967232)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // 001339dc lui $v0, 0x49 (R[2] = 4784128)
        (*ctx).SetS32(2, 4784128);
        // Spills R16 to R18 and R31 into the 64-byte frame; the epilogue reloads them from the
        // same offsets.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(18));
        (*ctx).SetS32(17, (*ctx).GetS32(2) + 7972);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 7972));
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        bool condBranch_946 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // Only a zero cache word leads to creation. While the word stays zero, every call repeats
        // the creation steps.
        if (!condBranch_946)
        {
            (*ctx).SetU64(31, 1260040UL);
            (*ctx).SetS32(4, 4);
            // Called with 4 in R4. Its R2 result is kept in R16 and later becomes both the cached
            // pointer and the place where the looked-up value is written.
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20184));
            bool condBranch_1628 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // A nonzero word at 5308416+20184 goes straight to sub_00455030 as R4. If it is zero,
            // sub_004127D8 is called with fixed arguments and its R2 result is used instead. Both
            // paths set R5 to 4915200-26688 for the lookup.
            if (condBranch_1628)
            {
                (*ctx).SetS32(5, 4915200);
            }
            else
            {
                (*ctx).SetS32(4, 5832704);
                (*ctx).SetS32(5, 707395584);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -9800);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 62569UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1260088UL);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_004127D8(ctx, ram);
                (*ctx).SetS32(5, 4915200);
            }
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1260104UL);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -26688);
            sub_00455030(ctx, ram);
            // The value to store is the word at offset 4 of the lookup result, but only when that
            // result is non-null and its word at offset 12 is nonzero. Otherwise zero is stored.
            bool condBranch_1684 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool condBranch_1968 = false;
            if (!condBranch_1684)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
                condBranch_1968 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            }
            if (condBranch_1968)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            // Writes the new pointer into the cache slot, then writes the chosen value into the
            // first word of the new object.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 7972));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /// <summary>
    /// Interpolates between a low float at offset 0 and a high float at offset 8, using t from F12,
    /// and returns the result in F0 clamped to low..high. Both floats sit in the block reached by
    /// following the pointer at R4, then the word at its offset 28. R5 is only a guard: for 0 or 1
    /// the floats are read; for anything else each reads as zero bits. Example: low 2, high 6, t
    /// 0.5 gives 2+0.5*(6-2)=4, while t 1.5 gives 8, clamped to 6.
    /// </summary>
    public static unsafe void sub_00133A88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x133A88, ctx, ram)) return;
        // 00133a88 sltiu $v0, $a1, 2 (R[2] = (R[5] < 2)?1:0)
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 2L ? 1 : 0));
        // The signed compare combined with the non-negative test matches the unsigned sltiu. F12
        // is copied to F3 first because F12 is later overwritten with the low value.
        bool condBranch_976 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetFpuBits(3, (*ctx).GetFpuBits(12));
        if (!condBranch_976 && !((*ctx).GetS64(5) < 0L))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
        }
        else
        {
            (*ctx).SetFpuBits(2, (*ctx).GetU32(0));
        }
        (*ctx).SetU64(6, (ulong)((*ctx).GetS64(5) < 2L ? 1 : 0));
        // From here on the guard lives in R6. Each guarded load walks the pointer chain again
        // rather than reusing an earlier read.
        if (!((*ctx).GetU64(6) == (*ctx).GetU64(0)) && !((*ctx).GetS64(5) < 0L))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        }
        else
        {
            (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
        }
        // F0 becomes high minus low. F12 then receives low, and F0 becomes t*(high-low)+low.
        bool condBranch_1088 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        (*ctx).F[0] = Sub((*ctx).F[2], (*ctx).F[1]);
        if (!condBranch_1088 && !((*ctx).GetS64(5) < 0L))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        }
        else
        {
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
        }
        (*ctx).F[0] = Mul((*ctx).F[3], (*ctx).F[0]);
        bool condBranch_1320 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        (*ctx).F[0] = Add((*ctx).F[0], (*ctx).F[12]);
        if (!condBranch_1320 && !((*ctx).GetS64(5) < 0L))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        }
        else
        {
            (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
        }
        (*ctx).Cop1Condition = CompareLt((*ctx).F[0], (*ctx).F[1]);
        // A result below low is replaced by low, or by zero bits when the guard fails.
        if ((*ctx).Cop1Condition)
        {
            if (!((*ctx).GetU64(6) == (*ctx).GetU64(0)) && !((*ctx).GetS64(5) < 0L))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            }
            else
            {
                (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
            }
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        // High is loaded into F1. A result above it is replaced by high, or by zero when the guard
        // fails; anything else is returned unchanged.
        if (!((*ctx).GetU64(6) == (*ctx).GetU64(0)) && !((*ctx).GetS64(5) < 0L))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
        }
        else
        {
            (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
        }
        (*ctx).Cop1Condition = CompareLt((*ctx).F[1], (*ctx).F[0]);
        if ((*ctx).Cop1Condition)
        {
            if (!((*ctx).GetU64(6) == (*ctx).GetU64(0)) && !((*ctx).GetS64(5) < 0L))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /// <summary>
    /// Does the reverse of sub_00133A88 on the same low and high floats: computes
    /// (F12-low)/(high-low) into F0. A negative result becomes zero, and the result is capped by
    /// the constant moved into F1. Example: low 2, high 6, x 5 gives 3/4, while x 1 gives -0.25 and
    /// returns 0. Unlike sub_00133A88, F12 is left unchanged.
    /// </summary>
    public static unsafe void sub_00133BC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x133BC8, ctx, ram)) return;
        // 00133bc8 sltiu $v0, $a1, 2 (R[2] = (R[5] < 2)?1:0)
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 2L ? 1 : 0));
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)) && !((*ctx).GetS64(5) < 0L))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        }
        else
        {
            (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
        }
        (*ctx).SetU64(6, (ulong)((*ctx).GetS64(5) < 2L ? 1 : 0));
        // Same R5 guard as above. F0 has low, F2 gets high and F1 low, then F1 becomes high-low
        // and F0 becomes F12-low.
        if (!((*ctx).GetU64(6) == (*ctx).GetU64(0)) && !((*ctx).GetS64(5) < 0L))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
        }
        else
        {
            (*ctx).SetFpuBits(2, (*ctx).GetU32(0));
        }
        if (!((*ctx).GetU64(6) == (*ctx).GetU64(0)) && !((*ctx).GetS64(5) < 0L))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        }
        else
        {
            (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
        }
        (*ctx).F[1] = Sub((*ctx).F[2], (*ctx).F[1]);
        (*ctx).F[0] = Sub((*ctx).F[12], (*ctx).F[0]);
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0));
        (*ctx).F[0] = Div((*ctx).F[0], (*ctx).F[1]);
        (*ctx).Cop1Condition = CompareLt((*ctx).F[0], (*ctx).F[2]);
        bool condBranch_2352 = (*ctx).Cop1Condition;
        // F2 was cleared to zero bits before the compare, so zero is both the threshold and the
        // returned value for a negative quotient.
        if (condBranch_2352)
        {
            (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(2));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetS32(1, 1065353216);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = CompareLt((*ctx).F[1], (*ctx).F[0]);
        bool condBranch_2404 = (*ctx).Cop1Condition;
        // A quotient above the bound in F1 is replaced by it; values in range stay as computed.
        if (condBranch_2404)
        {
            (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(1));
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /// <summary>
    /// Same lazy creation and return as sub_001339D8, but for the cache word at 0x490000+7976, the
    /// slot after that routine's. Only the slot offset and the return addresses written to R31
    /// differ.
    /// </summary>
    public static unsafe void sub_00133C98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x133C98, ctx, ram)) return;
        // 00133c98 addiu $sp, $sp, -0x40 (R[29] = R[29] + 4294967232)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // 00133c9c lui $v0, 0x49 (R[2] = 4784128)
        (*ctx).SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(18));
        (*ctx).SetS32(17, (*ctx).GetS32(2) + 7976);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 7976));
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        bool condBranch_2450 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // A zero cache word leads to creation, lookup and fill exactly as in sub_001339D8.
        if (!condBranch_2450)
        {
            (*ctx).SetU64(31, 1260744UL);
            (*ctx).SetS32(4, 4);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20184));
            bool condBranch_2646 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            if (condBranch_2646)
            {
                (*ctx).SetS32(5, 4915200);
            }
            else
            {
                (*ctx).SetS32(4, 5832704);
                (*ctx).SetS32(5, 707395584);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -9800);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 62569UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1260792UL);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_004127D8(ctx, ram);
                (*ctx).SetS32(5, 4915200);
            }
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1260808UL);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -26688);
            sub_00455030(ctx, ram);
            bool condBranch_2700 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool condBranch_3112 = false;
            if (!condBranch_2700)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
                condBranch_3112 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            }
            if (condBranch_3112)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            // Cache slot first, then the new object's first word, as in sub_001339D8.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 7976));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
