/*
 * Two routines translated from MIPS code work on a CpuContext register file and emulated RAM.
 * Register 29 serves as the stack pointer, 31 as the return address, 4 to 8 as arguments and 2 as
 * the result. Each routine saves the registers it uses in its frame, runs its body, restores them
 * and passes the return address to the dispatcher. The first takes an object pointer and a second
 * value, queries the object linked at offset 912 twice, may set a flag at offset 44, copies a
 * float into the block at offset 924 and, when bit 32 of the doubleword at 1264 is set, calls
 * sub_00404368 twice with a copy of the data at offset 272. The second acts on the state word at
 * offset 1296, toggling that same bit 32 around a call to sub_0034C8C8 in state 1 and scanning
 * 208-byte entries in state 2.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects register 4 to hold the object address and register 5 a value that is later compared
    /// with the word at object+364; registers 16 to 20 and 31 are preserved through a 160-byte
    /// frame.
    /// </summary>
    public static void sub_00331CD8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, frame setup
        // included.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00331CD8U, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        // Saves the full 128-bit values of registers 16 to 20 at sp+144 down to sp+80 and the
        // return address at sp+64, so the epilogue can restore them.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144U, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128U, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112U, (*ctx).GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96U, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80U, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 912U)));
        (*ctx).SetU64(31, 0x00331D0CUL);
        (*ctx).SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 364U)));
        // This is the first query of the object read from offset 912. The result in register 2 is
        // then XORed with 14, so register 6 becomes 1 only when the result was exactly 14.
        sub_00245708(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 14UL);
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(6, (((*ctx).GetU64(2) < 1UL) ? 1UL : 0UL));
        (*ctx).SetU64(31, 0x00331D28UL);
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // Called with register 4 = object, 5 = the caller's second argument, 6 = the 0/1 flag from
        // the first query, and registers 7 and 8 both zero.
        sub_001940B0(ctx, ram);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 912U)));
        (*ctx).SetU64(31, 0x00331D34UL);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // The pointer at offset 912 is read again into register 17 and queried a second time.
        // Register 18 was zeroed earlier and stays 0 unless the branch for result 8 sets it.
        sub_00245708(ctx, ram);
        (*ctx).SetS32(3, 8);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
        {
            (*ctx).SetU64(31, 0x00331D48UL);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 236U)));
            // For result 8, sub_0019ECD0 receives the word at offset 236 of the queried object and
            // returns an address in register 2.
            sub_0019ECD0(ctx, ram);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetS32(5, 15);
            (*ctx).SetS32(4, unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3) + 112U))));
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 116U)));
            {
                // The word at the returned address points to a table. The signed 16-bit value at
                // +112 is added to the returned address to form register 4, and the word at +116
                // is the indirect call target; a table value of -8, for example, passes the
                // returned address minus 8.
                uint b7 = (*ctx).GetU32(6);
                (*ctx).SetU64(31, 0x00331D60UL);
                (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(b7, ctx, ram);
            }
            (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(2)) << 16));
            (*ctx).SetU64(18, (((*ctx).GetU64(2) < 1UL) ? 1UL : 0UL));
        }
        // Register 18 is 1 only if the indirect call's result had its low 16 bits all zero,
        // because the left shift by 16 drops the upper half; 0x00030000 gives 1 and 0x00030001
        // gives 0. Only then is the word at object+44 set to 1, and only if it was still 0.
        if ((*ctx).GetU64(18) != (*ctx).GetU64(0))
        {
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 44U)));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, 1);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 44U), (*ctx).GetU32(2));
            }
        }
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 380U)));
        (*ctx).SetS32(17, (*ctx).GetS32(16) + 924);
        (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 152U)));
        {
            // The float bits at offset 152 of the structure pointed to by object+380 are copied to
            // object+1020 (924+96) regardless of this test. The rest runs only when the word saved
            // from object+364 differs from the caller's second argument.
            var isSame = (*ctx).GetU64(20) == (*ctx).GetU64(19);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 96U), (*ctx).GetFpuBits(0));
            if (!isSame)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 1296U)));
                // Also requires a nonzero state word at object+1296.
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(16) + 1264U)));
                    (*ctx).SetU64(3, (*ctx).GetU64(0) | 32768UL);
                    (*ctx).SetU64(3, (*ctx).GetU64(3) << 17);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
                    // The mask is 0x8000 shifted left by 17, that is 1<<32, so this tests bit 32
                    // of the doubleword at object+1264, the same bit that sub_00331E20 sets and
                    // clears.
                    var isClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(7, (*ctx).GetS32(16) + 272);
                    if (!isClear)
                    {
                        (*ctx).SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(16) + 272U)));
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 1);
                        // Copies the 64 bytes at object+272 into the frame at sp..sp+63 as four
                        // 128-bit moves; register 6 points at this copy for both of the following
                        // calls.
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29), (*ctx).GetVec(2));
                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(7) + 16U)));
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16U), (*ctx).GetVec(2));
                        (*ctx).SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(7) + 32U)));
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32U), (*ctx).GetVec(3));
                        (*ctx).SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(7) + 48U)));
                        (*ctx).SetU64(31, 0x00331DECUL);
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48U), (*ctx).GetVec(2));
                        // sub_00404368 is called on the block at object+924, first with register 5
                        // = 1 and then with 0, both times with the stack copy.
                        sub_00404368(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x00331DFCUL);
                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        sub_00404368(ctx, ram);
                    }
                }
            }
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144U));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128U));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112U));
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96U));
        (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80U));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64U));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        // The saved registers are restored before the stack pointer is raised by 160, and the
        // restored return address goes to the dispatcher.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Expects register 4 to hold an object with the same layout. What it does depends on the state
    /// word at offset 1296; values other than 1 and 2 leave the object untouched.
    /// </summary>
    public static void sub_00331E20(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00331E20U, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 1);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 1296U)));
        // Register 2 is loaded with 1 for this comparison and then with 2 for the state-2 test
        // below.
        var isOne = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetS32(2, 2);
        if (isOne)
        {
            (*ctx).SetS32(17, (*ctx).GetS32(16) + 924);
            (*ctx).SetS32(5, 131072);
            (*ctx).SetU64(31, 0x00331E54UL);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // sub_003F3CC0 receives the block at object+924 and 0x20000; its result in register 2
            // decides the path below when the threshold test fails.
            sub_003F3CC0(ctx, ram);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 1300U)));
            (*ctx).SetS32(1, 0x3E750000);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | 49807UL);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
            // The constant is assembled as 0x3E750000 | 0xC28F = 0x3E75C28F and moved as raw bits
            // into FPU register 0. If the float at object+1300 is below it, the upload path runs
            // directly. Otherwise a null result from sub_003F3CC0, or a nonzero byte at offset 18
            // of what it points to, selects the other path.
            bool upload;
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                upload = true;
            }
            else if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(16) + 1264U)));
                upload = false;
            }
            else
            {
                (*ctx).SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ((*ctx).GetU32(2) + 18U)));
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(16) + 1264U)));
                    upload = false;
                }
                else
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    upload = true;
                }
            }
            // The upload path calls sub_00404368 with the object+924 block, 1 and object+272, then
            // clears bit 32 of the doubleword at object+1264; the other path sets that bit. Either
            // way the value is stored back before sub_0034C8C8 runs.
            if (upload)
            {
                (*ctx).SetS32(5, 1);
                (*ctx).SetU64(31, 0x00331E9CUL);
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 272);
                sub_00404368(ctx, ram);
                (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(16) + 1264U)));
                (*ctx).SetS32(3, unchecked((int)0xBFFF0000));
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535UL);
                (*ctx).SetU64(3, (*ctx).GetU64(3) << 2);
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 3UL);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
            }
            else
            {
                (*ctx).SetU64(3, (*ctx).GetU64(0) | 32768UL);
                (*ctx).SetU64(3, (*ctx).GetU64(3) << 17);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            }
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(16) + 1264U), (*ctx).GetU64(2));
            (*ctx).SetU64(31, 0x00331ED0UL);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_0034C8C8(ctx, ram);
            (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(16) + 1264U)));
            (*ctx).SetS32(3, unchecked((int)0xBFFF0000));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535UL);
            (*ctx).SetU64(3, (*ctx).GetU64(3) << 2);
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 3UL);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
            // The mask starts as 0xBFFF0000 widened with its sign. It becomes 0xFFFFFFFFBFFFFFFF
            // after OR 0xFFFF, 0xFFFFFFFEFFFFFFFC after the shift and 0xFFFFFFFEFFFFFFFF after OR
            // 3, so AND clears only bit 32. The bit is therefore clear after state 1 and set
            // during sub_0034C8C8 only on the non-upload path.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(16) + 1264U), (*ctx).GetU64(2));
        }
        else if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
        {
            (*ctx).SetU64(31, 0x00331F00UL);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // State 2 first calls sub_0034C8C8 on the object, then scans entries described by the
            // block at object+924: the count is its word at +64 and the first entry's address is
            // its word at +76.
            sub_0034C8C8(ctx, ram);
            (*ctx).SetS32(3, (*ctx).GetS32(16) + 924);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 64U)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            // A count of 0 gives -1 here, so the scan is skipped and the state becomes 1.
            var isEmpty = (*ctx).GetS64(2) < 0L;
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            var found = false;
            if (!isEmpty)
            {
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 76U)));
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
                (*ctx).SetS32(7, 1);
                (*ctx).SetS32(6, 524288);
                bool again;
                // Register 4 counts visited entries and register 5 holds count-1, so the loop
                // stops once register 4 exceeds it; a count of 3 visits three entries. Each step
                // advances register 3 by the 208-byte entry size.
                do
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 196U)));
                    var isActive = (*ctx).GetU64(2) == (*ctx).GetU64(7);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    // An entry qualifies when its word at +196 equals 1, bit 19 (0x80000) of its
                    // word at +56 is set and its float at +96 is greater than 0.0, FPU register 1
                    // having been loaded from the zero register.
                    if (isActive)
                    {
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 56U)));
                        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(6));
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 96U)));
                            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
                            var isPending = (*ctx).Cop1Condition;
                            (*ctx).SetS32(2, 1);
                            if (isPending)
                            {
                                found = true;
                                // Leaving with register 2 = 1 keeps the state word unchanged.
                                break;
                            }
                        }
                    }
                    (*ctx).SetU64(2, (((*ctx).GetS64(5) < (*ctx).GetS64(4)) ? 1UL : 0UL));
                    again = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 208);
                } while (again);
            }
            if (!found)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            // With no qualifying entry, the state word at object+1296 moves from 2 to 1.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, 1);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 1296U), (*ctx).GetU32(2));
            }
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // Registers 16, 17 and 31 are restored and the 48-byte frame is released before returning
        // through the dispatcher.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
