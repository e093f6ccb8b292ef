/*
 * Runs two guest routines as C# methods that share a CPU context and a RAM block. Each uses
 * register 29 as the stack pointer, saves the callee-saved registers it uses, works on an object
 * whose pointer arrives in register 4, and restores everything before passing the return address
 * in register 31 to RuntimeDispatcher.OnReturn. sub_00112260 passes through a chain of guard calls
 * and indirect calls made through a table at object offset 96. It then acts on a state word at
 * offset 32, and in state 3 adds a value to a float and wraps the result into a range.
 * sub_00112538 clears flag bits in the object's first word and calls helpers for each bit it finds
 * set.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 2 carries each callee's result back. Every path except the early return at the top
    /// ends at L_restore, where the 80-byte frame is undone. Each branch reloads r16 from the frame
    /// before it gets there.
    /// </summary>
    public static unsafe void sub_00112260(CpuContext* ctx, byte* ram)
    {
        // 1122912 is 0x112260, this method's own guest address. When CheckEntry returns true, the
        // method returns before the stack is touched, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(1122912u, ctx, ram))
        {
            return;
        }
        // Opens an 80-byte frame. r16 and r17 are saved as 128-bit values at +48 and +32, the
        // return address at +16 and FPU register 20 at +64. These offsets match the reloads at
        // L_restore.
        SetS32(ctx, 29, GetS32(ctx, 29) + -80);
        Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 48u, GetVec(ctx, 16));
        Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 32u, GetVec(ctx, 17));
        // Adding register 0, which reads as zero on MIPS, makes this a plain copy. r16 keeps the
        // object pointer and r17 keeps the second argument, because r4 and r5 are overwritten by
        // the calls below.
        SetU64(ctx, 16, GetU64(ctx, 4) + GetU64(ctx, 0));
        Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 16u, GetU64(ctx, 31));
        SetU64(ctx, 17, GetU64(ctx, 5) + GetU64(ctx, 0));
        Ps2Memory.Write32(ctx, ram, GetU32(ctx, 29) + 64u, GetFpuBits(ctx, 20));
        // Each store to register 31 before a call sets the guest address just after that call
        // site, here 0x112284.
        SetU64(ctx, 31, 1122948UL);
        // The word at object+68 goes to sub_001DD520. A nonzero result ends the routine. Only a
        // zero result moves on to sub_001DD478, which gets the same word and follows the same
        // rule.
        SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 68u));
        sub_001DD520(ctx, ram);
        if (GetU64(ctx, 2) != GetU64(ctx, 0))
        {
            SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
        }
        else
        {
            SetU64(ctx, 31, 1122964UL);
            SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 68u));
            sub_001DD478(ctx, ram);
            if (GetU64(ctx, 2) != GetU64(ctx, 0))
            {
                SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
            }
            else
            {
                SetU64(ctx, 5, GetU64(ctx, 17) + GetU64(ctx, 0));
                SetU64(ctx, 31, 1122984UL);
                SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                // sub_001114A8 gets the object and the saved second argument. Here the test is
                // reversed: a zero result is the one that ends the routine.
                sub_001114A8(ctx, ram);
                if (GetU64(ctx, 2) == GetU64(ctx, 0))
                {
                    SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
                }
                else
                {
                    // The pointer at object+96 leads to a table. The signed 16-bit value at +88 is
                    // added to the object pointer to form the first argument, and the word at +92
                    // is the call target.
                    SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 96u));
                    SetS32(ctx, 4, (short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 3) + 88u));
                    SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 3) + 92u));
                    uint call_target = GetU32(ctx, 2);
                    SetU64(ctx, 31, 1123012UL);
                    SetS32(ctx, 4, GetS32(ctx, 16) + GetS32(ctx, 4));
                    RuntimeDispatcher.CallIndirect(call_target, ctx, ram);
                    SetU64(ctx, 5, GetU64(ctx, 2) + GetU64(ctx, 0));
                    // A result of -1 ends the routine. r5 keeps the result because r2 is
                    // overwritten with -1 for the comparison.
                    SetS32(ctx, 2, -1);
                    if (GetU64(ctx, 5) == GetU64(ctx, 2))
                    {
                        SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
                    }
                    else
                    {
                        SetU64(ctx, 31, 1123036UL);
                        SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                        sub_00122280(ctx, ram);
                        SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16)));
                        // The result of sub_00122280 is stored at object+36, and bit 11 (0x800) of
                        // the object's first word is cleared. -65536 sign-extends to
                        // 0xFFFFFFFFFFFF0000, and OR 63487 (0xF7FF) gives the mask
                        // 0xFFFFFFFFFFFFF7FF.
                        SetS32(ctx, 3, -65536);
                        SetU64(ctx, 3, GetU64(ctx, 3) | 63487UL);
                        SetU64(ctx, 5, GetU64(ctx, 2) + GetU64(ctx, 0));
                        SetU64(ctx, 4, GetU64(ctx, 4) & GetU64(ctx, 3));
                        Ps2Memory.Write32(ctx, ram, GetU32(ctx, 16) + 36u, GetU32(ctx, 2));
                        Ps2Memory.Write32(ctx, ram, GetU32(ctx, 16), GetU32(ctx, 4));
                        SetU64(ctx, 31, 1123072UL);
                        SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                        sub_00111900(ctx, ram);
                        // After sub_00111900, the word at object+32 is tested. Zero skips this
                        // whole block and reaches the sub_00111BC0 call after it. A nonzero value
                        // first requires the second table call to succeed.
                        SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 32u));
                        if (GetU64(ctx, 2) != GetU64(ctx, 0))
                        {
                            // This second table call uses the same layout, with the offset at +48
                            // and the target at +52. The value stored at object+36 is the second
                            // argument. A zero result jumps to L_check_failed.
                            SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 96u));
                            SetS32(ctx, 5, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 36u));
                            SetS32(ctx, 4, (short)Ps2Memory.Read16(ctx, ram, GetU32(ctx, 3) + 48u));
                            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 3) + 52u));
                            uint check_target = GetU32(ctx, 2);
                            SetU64(ctx, 31, 1123108UL);
                            SetS32(ctx, 4, GetS32(ctx, 16) + GetS32(ctx, 4));
                            RuntimeDispatcher.CallIndirect(check_target, ctx, ram);
                            bool check_failed = GetU64(ctx, 2) == GetU64(ctx, 0);
                            // 5308416 is 0x510000. It is set before the branch but is used only on
                            // the fall-through path, where adding 20132 forms the absolute address
                            // 0x514EA4.
                            SetS32(ctx, 2, 5308416);
                            if (check_failed)
                            {
                                goto L_check_failed;
                            }
                            SetS32(ctx, 5, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 68u));
                            SetU64(ctx, 31, 1123128UL);
                            SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 20132u));
                            sub_001DD928(ctx, ram);
                            // The state word is read again after sub_001DD928, so any change that
                            // call makes is what gets tested. r2 takes the values 2, 3 and then 1,
                            // and each comparison reads r2 before the next value replaces it.
                            SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 32u));
                            SetS32(ctx, 2, 2);
                            bool state_not_two = GetU64(ctx, 3) != GetU64(ctx, 2);
                            SetS32(ctx, 2, 3);
                            if (!state_not_two)
                            {
                                // State 2: sub_00111720 gets the object, the constant 2 and the
                                // word at object+28, then the routine returns.
                                SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                                SetS32(ctx, 5, 2);
                                SetU64(ctx, 31, 1123160UL);
                                SetS32(ctx, 6, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 4) + 28u));
                                sub_00111720(ctx, ram);
                                SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
                                goto L_restore;
                            }
                            bool state_not_three = GetU64(ctx, 3) != GetU64(ctx, 2);
                            SetS32(ctx, 2, 1);
                            if (state_not_three)
                            {
                                // r2 already holds 1 when this jump is taken, so the code at
                                // L_state_three calls sub_001115B8 only for state 1. Any other
                                // nonzero state returns without a call.
                                goto L_state_three;
                            }
                            // State 3: sub_00122308 gets the object, 3, the word at object+28 and,
                            // in r7, the stack pointer. This lets it write a result word into the
                            // frame slot at offset 0, which is read back just after the call.
                            SetS32(ctx, 6, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 28u));
                            SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                            SetS32(ctx, 5, 3);
                            SetU64(ctx, 31, 1123196UL);
                            SetU64(ctx, 7, GetU64(ctx, 29) + GetU64(ctx, 0));
                            sub_00122308(ctx, ram);
                            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 29)));
                            bool list_empty = GetU64(ctx, 2) == GetU64(ctx, 0);
                            // r17 starts at 0 and becomes 1 only on the load path, and it is
                            // copied into r2 at the end of this block. An empty slot therefore
                            // leaves r2 at 0, and the routine calls sub_00111BC0 instead of
                            // running the update.
                            SetU64(ctx, 17, GetU64(ctx, 0) + GetU64(ctx, 0));
                            if (!list_empty)
                            {
                                // Object+80 holds the first word of the entry from the last load.
                                // If that word is zero, or equals the first word of the entry now
                                // in the slot, bit 4 (16) of the object's flags decides. A set bit
                                // makes r2 = 1 and jumps straight to the update. A clear bit loads
                                // the entry. A different stored word calls sub_001220E0 on the
                                // object first and then loads.
                                SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 80u));
                                if (GetU64(ctx, 3) == GetU64(ctx, 0))
                                {
                                    SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16)));
                                }
                                else
                                {
                                    SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2)));
                                    if (GetU64(ctx, 3) == GetU64(ctx, 2))
                                    {
                                        SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16)));
                                    }
                                    else
                                    {
                                        SetU64(ctx, 31, 1123240UL);
                                        SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                                        sub_001220E0(ctx, ram);
                                        SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 29)));
                                        goto L_load_entry;
                                    }
                                }
                                SetU64(ctx, 2, GetU64(ctx, 2) & 16UL);
                                bool flag_set = GetU64(ctx, 2) != GetU64(ctx, 0);
                                SetS32(ctx, 2, 1);
                                if (flag_set)
                                {
                                    goto L_test_result;
                                }
                                SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 29)));
                            L_load_entry:
                                SetS32(ctx, 4, 5767168);
                                SetS32(ctx, 4, GetS32(ctx, 4) + 21856);
                                SetS32(ctx, 17, 1);
                                SetU64(ctx, 31, 1123284UL);
                                SetS32(ctx, 5, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2)));
                                sub_004128A0(ctx, ram);
                                SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16)));
                                SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 29)));
                                SetU64(ctx, 3, GetU64(ctx, 3) | 16UL);
                                Ps2Memory.Write32(ctx, ram, GetU32(ctx, 16), GetU32(ctx, 3));
                                SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 4)));
                                Ps2Memory.Write32(ctx, ram, GetU32(ctx, 16) + 80u, GetU32(ctx, 2));
                            }
                            SetU64(ctx, 2, GetU64(ctx, 17) + GetU64(ctx, 0));
                        L_test_result:
                            bool skip_update = GetU64(ctx, 2) == GetU64(ctx, 0);
                            SetS32(ctx, 6, 6);
                            if (!skip_update)
                            {
                                // Update path: r17 becomes the pointer at object+4, and the
                                // following work is done on that second object. Its word at +1708
                                // loses bits 1 to 6, because -65536 OR 65409 gives a low word of
                                // 0xFFFFFF81. sub_004039E8 then gets the word at +148 plus 924,
                                // the value 1, f12 = 0.0 from register 0's bits, and f13 with bits
                                // 0x3DCCCCCD. The value 6 is stored at +164 first.
                                SetS32(ctx, 17, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 4u));
                                SetS32(ctx, 2, -65536);
                                SetU64(ctx, 2, GetU64(ctx, 2) | 65409UL);
                                SetFpuBits(ctx, 20, Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16) + 48u));
                                SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17) + 1708u));
                                SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17) + 148u));
                                SetS32(ctx, 5, 1);
                                SetU64(ctx, 3, GetU64(ctx, 3) & GetU64(ctx, 2));
                                SetFpuBits(ctx, 12, GetU32(ctx, 0));
                                SetS32(ctx, 1, 1036779520);
                                SetU64(ctx, 1, GetU64(ctx, 1) | 52429UL);
                                SetFpuBits(ctx, 13, GetU32(ctx, 1));
                                SetS32(ctx, 4, GetS32(ctx, 4) + 924);
                                Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17) + 164u, GetU32(ctx, 6));
                                SetU64(ctx, 31, 1123384UL);
                                Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17) + 1708u, GetU32(ctx, 3));
                                sub_004039E8(ctx, ram);
                                // f20 began as the float at object+48 and now has the second
                                // object's float at +200 added. The sum is stored at +352 before
                                // any wrapping, and +1720 is zeroed.
                                SetFpuBits(ctx, 0, Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17) + 200u));
                                // The lower bound has bits 0xC0490FDB (0xC0490000 OR 0x0FDB). The
                                // step used below, 0x40C90FDB, has the same mantissa with an
                                // exponent one higher, so it is twice the bound's magnitude. The
                                // upper bound, 0x40490FDB, is the lower bound with the sign bit
                                // cleared.
                                SetS32(ctx, 1, -1068957696);
                                SetU64(ctx, 1, GetU64(ctx, 1) | 4059UL);
                                SetFpuBits(ctx, 1, GetU32(ctx, 1));
                                SetFpu(ctx, 20, Ps2Float.Add(GetFpu(ctx, 20), GetFpu(ctx, 0)));
                                Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17) + 1720u, GetU32(ctx, 0));
                                SetCop1Condition(ctx, Ps2Float.CompareLt(GetFpu(ctx, 20), GetFpu(ctx, 1)));
                                bool not_below = !GetCop1Condition(ctx);
                                Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17) + 352u, GetFpuBits(ctx, 20));
                                // If the value is below the lower bound, the step is added once
                                // and then again while the value stays below. The final value
                                // overwrites +352. With bound -b and step 2b: -5b becomes -3b,
                                // then -b, and the test -b < -b fails, so the loop stops.
                                if (!not_below)
                                {
                                    SetS32(ctx, 1, 1086914560);
                                    SetU64(ctx, 1, GetU64(ctx, 1) | 4059UL);
                                    SetFpuBits(ctx, 0, GetU32(ctx, 1));
                                    SetFpu(ctx, 20, Ps2Float.Add(GetFpu(ctx, 20), GetFpu(ctx, 0)));
                                    while (true)
                                    {
                                        SetCop1Condition(ctx, Ps2Float.CompareLt(GetFpu(ctx, 20), GetFpu(ctx, 1)));
                                        if (!GetCop1Condition(ctx))
                                            break;
                                        SetFpu(ctx, 20, Ps2Float.Add(GetFpu(ctx, 20), GetFpu(ctx, 0)));
                                    }
                                    Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17) + 352u, GetFpuBits(ctx, 20));
                                }
                                // The stored value is read back, so a result from the loop above
                                // is also checked. While it is above the upper bound, the step is
                                // subtracted, and each intermediate value is stored at +352. For
                                // example, 5b becomes 3b, then b, and a value equal to the bound
                                // stays as it is.
                                SetFpuBits(ctx, 1, Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17) + 352u));
                                SetS32(ctx, 1, 1078525952);
                                SetU64(ctx, 1, GetU64(ctx, 1) | 4059UL);
                                SetFpuBits(ctx, 2, GetU32(ctx, 1));
                                SetCop1Condition(ctx, Ps2Float.CompareLt(GetFpu(ctx, 2), GetFpu(ctx, 1)));
                                bool not_above = !GetCop1Condition(ctx);
                                SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
                                if (not_above)
                                {
                                    goto L_restore;
                                }
                                SetS32(ctx, 1, 1086914560);
                                SetU64(ctx, 1, GetU64(ctx, 1) | 4059UL);
                                SetFpuBits(ctx, 3, GetU32(ctx, 1));
                                bool keep_wrapping;
                                do
                                {
                                    SetFpu(ctx, 0, Ps2Float.Sub(GetFpu(ctx, 1), GetFpu(ctx, 3)));
                                    SetFpuBits(ctx, 1, GetFpuBits(ctx, 0));
                                    SetCop1Condition(ctx, Ps2Float.CompareLt(GetFpu(ctx, 2), GetFpu(ctx, 1)));
                                    keep_wrapping = GetCop1Condition(ctx);
                                    Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17) + 352u, GetFpuBits(ctx, 0));
                                }
                                while (keep_wrapping);
                                SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
                                goto L_restore;
                            }
                        }
                        // Reached when the state word is zero, or when the state-3 slot came back
                        // empty. sub_00111BC0 gets the object.
                        SetU64(ctx, 31, 1123572UL);
                        SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                        sub_00111BC0(ctx, ram);
                        SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
                        goto L_restore;
                    L_state_three:
                        if (GetU64(ctx, 3) != GetU64(ctx, 2))
                        {
                            SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
                            goto L_restore;
                        }
                        SetU64(ctx, 31, 1123596UL);
                        SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                        sub_001115B8(ctx, ram);
                        SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
                        goto L_restore;
                    // Taken when the second table call returns zero. Like the zero-state path, it
                    // ends by calling sub_00111BC0 with the object.
                    L_check_failed:
                        SetU64(ctx, 31, 1123612UL);
                        SetU64(ctx, 4, GetU64(ctx, 16) + GetU64(ctx, 0));
                        sub_00111BC0(ctx, ram);
                        SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
                    }
                }
            }
        }
    L_restore:
        SetVec(ctx, 17, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 32u));
        SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29) + 16u));
        SetFpuBits(ctx, 20, Ps2Memory.Read32(ctx, ram, GetU32(ctx, 29) + 64u));
        SetS32(ctx, 29, GetS32(ctx, 29) + 80);
        RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
    }

    /// <summary>
    /// Treats the first word of the object in r4 (kept in r17) as flags. Bits 6 (64), 8 (256) and 7
    /// (128) are each cleared, and each one that was set triggers extra work. Bit 3 (8) is set only
    /// when bit 7 was set.
    /// </summary>
    public static unsafe void sub_00112538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1123640u, ctx, ram))
        {
            return;
        }
        // Opens an 80-byte frame. r17, r16 and r18 are saved as 128-bit values at +48, +64 and
        // +32, and the return address at +16. Bytes 0 to 11 serve as scratch space for the bit-7
        // path.
        SetS32(ctx, 29, GetS32(ctx, 29) + -80);
        Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 48u, GetVec(ctx, 17));
        Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 64u, GetVec(ctx, 16));
        SetU64(ctx, 17, GetU64(ctx, 4) + GetU64(ctx, 0));
        Ps2Memory.Write128(ctx, ram, GetU32(ctx, 29) + 32u, GetVec(ctx, 18));
        Ps2Memory.Write64(ctx, ram, GetU32(ctx, 29) + 16u, GetU64(ctx, 31));
        SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17)));
        // If bit 6 is clear, the flags are just reloaded. If it is set, it is cleared with the
        // mask 0xFFFFFFBF (-65536 OR 65471) and written back. Then, if the pointer at object+92 is
        // nonzero, the word it points to is processed.
        SetU64(ctx, 2, GetU64(ctx, 3) & 64UL);
        if (GetU64(ctx, 2) == GetU64(ctx, 0))
        {
            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17)));
        }
        else
        {
            SetS32(ctx, 2, -65536);
            SetS32(ctx, 16, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17) + 92u));
            SetU64(ctx, 2, GetU64(ctx, 2) | 65471UL);
            SetU64(ctx, 2, GetU64(ctx, 3) & GetU64(ctx, 2));
            bool no_entry = GetU64(ctx, 16) == GetU64(ctx, 0);
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17), GetU32(ctx, 2));
            if (!no_entry)
            {
                // 5767168 plus 21856 forms the address 0x585560, which is kept in r18 and is the
                // first argument of all three calls. sub_0040D9C0 is tried first. A nonzero result
                // calls sub_0040DD78 and a zero result calls sub_0040DE70, both with the
                // pointed-to word and the constant 1.
                SetS32(ctx, 2, 5767168);
                SetS32(ctx, 5, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16)));
                SetS32(ctx, 18, GetS32(ctx, 2) + 21856);
                SetU64(ctx, 31, 1123724UL);
                SetU64(ctx, 4, GetU64(ctx, 18) + GetU64(ctx, 0));
                sub_0040D9C0(ctx, ram);
                bool not_found = GetU64(ctx, 2) == GetU64(ctx, 0);
                SetU64(ctx, 4, GetU64(ctx, 18) + GetU64(ctx, 0));
                if (!not_found)
                {
                    SetS32(ctx, 5, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16)));
                    SetU64(ctx, 31, 1123744UL);
                    SetS32(ctx, 6, 1);
                    sub_0040DD78(ctx, ram);
                    // The flags are reloaded after these calls so that the bit-8 test sees any
                    // change they made.
                    SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17)));
                    goto L_flags_loaded;
                }
                SetS32(ctx, 5, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 16)));
                SetU64(ctx, 31, 1123764UL);
                SetS32(ctx, 6, 1);
                sub_0040DE70(ctx, ram);
            }
            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17)));
        }
    L_flags_loaded:
        SetU64(ctx, 2, GetU64(ctx, 2) & 256UL);
        if (GetU64(ctx, 2) == GetU64(ctx, 0))
        {
            SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17)));
        }
        else
        {
            SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17) + 8u));
            SetU64(ctx, 31, 1123792UL);
            SetS32(ctx, 5, 512);
            sub_003ED7E8(ctx, ram);
            bool no_result = GetU64(ctx, 2) == GetU64(ctx, 0);
            SetS32(ctx, 2, 4849664);
            if (!no_result)
            {
                SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17) + 8u));
                SetFpuBits(ctx, 13, Ps2Memory.Read32(ctx, ram, GetU32(ctx, 2) + 30920u));
                SetFpuBits(ctx, 12, GetU32(ctx, 0));
                SetS32(ctx, 1, 1008926720);
                SetU64(ctx, 1, GetU64(ctx, 1) | 55050UL);
                SetFpuBits(ctx, 14, GetU32(ctx, 1));
                SetU64(ctx, 31, 1123832UL);
                SetS32(ctx, 5, 512);
                sub_003F2828(ctx, ram);
            }
            SetS32(ctx, 3, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17)));
        }
        // r3 holds the current flags. Bit 8 is cleared with 0xFFFFFEFF, and object+92 is zeroed on
        // every path. The bit-7 test uses r3, which still carries bit 7 because nothing above
        // clears it.
        SetS32(ctx, 2, -65536);
        SetU64(ctx, 2, GetU64(ctx, 2) | 65279UL);
        Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17) + 92u, GetU32(ctx, 0));
        SetU64(ctx, 2, GetU64(ctx, 3) & GetU64(ctx, 2));
        SetU64(ctx, 3, GetU64(ctx, 3) & 128UL);
        bool flag_clear = GetU64(ctx, 3) == GetU64(ctx, 0);
        Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17), GetU32(ctx, 2));
        if (!flag_clear)
        {
            // If bit 7 is set, twelve zero bytes are written to the frame scratch and then copied
            // to object+40..51. The first eight bytes go through the unaligned double-word
            // left/right load and store pairs, so object+40 need not be 8-byte aligned. Object+36
            // is zeroed as well.
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 29) + 8u, GetU32(ctx, 0));
            SetS32(ctx, 3, -65536);
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 29) + 4u, GetU32(ctx, 0));
            SetU64(ctx, 3, GetU64(ctx, 3) | 65407UL);
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 29), GetU32(ctx, 0));
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17) + 36u, GetU32(ctx, 0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, GetU32(ctx, 29) + 7U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, GetU32(ctx, 29));
            SetS32(ctx, 4, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, GetU32(ctx, 17) + 47U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, GetU32(ctx, 17) + 40U);
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17) + 48u, GetU32(ctx, 4));
            // The flags are read again, bit 3 is set, bit 7 is cleared with 0xFFFFFF7F, and the
            // result is written back.
            SetS32(ctx, 2, (int)Ps2Memory.Read32(ctx, ram, GetU32(ctx, 17)));
            SetU64(ctx, 2, GetU64(ctx, 2) | 8UL);
            SetU64(ctx, 2, GetU64(ctx, 2) & GetU64(ctx, 3));
            Ps2Memory.Write32(ctx, ram, GetU32(ctx, 17), GetU32(ctx, 2));
        }
        // Restores r16, r17, r18 and the return address from the frame, releases the frame, and
        // passes the return address to the dispatcher.
        SetVec(ctx, 16, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 64u));
        SetVec(ctx, 17, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 48u));
        SetVec(ctx, 18, Ps2Memory.Read128(ctx, ram, GetU32(ctx, 29) + 32u));
        SetU64(ctx, 31, Ps2Memory.Read64(ctx, ram, GetU32(ctx, 29) + 16u));
        SetS32(ctx, 29, GetS32(ctx, 29) + 80);
        RuntimeDispatcher.OnReturn(ctx, GetU32(ctx, 31));
    }
}
