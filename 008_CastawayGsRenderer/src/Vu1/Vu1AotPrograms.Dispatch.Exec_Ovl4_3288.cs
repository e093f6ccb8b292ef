/*
 * Maps a VU1 program start address and a region bit mask to a specialised C# routine. It also
 * holds one such routine, which copies quadwords inside VU data memory and then calls the state's
 * XgKick handler. TryExecute switches on the start byte address and tests the mask bits listed for
 * that address in order. It runs the first routine whose bits are all set, and returns false when
 * none matches. Each routine copies the VF and VI registers it uses into locals and works on those
 * and the data memory array directly. Before returning it writes them back to the Vu1State with
 * ACC, the instruction count and, on normal completion, Tpc.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// Statically-generated dispatch table for every distinct (startByteAddr,
/// regionMask) program. <see cref="TryExecute"/> is the sole entry: it returns
/// false when no specialised variant exists for the (addr, mask) combination.
/// </summary>
internal static partial class Vu1AotPrograms
{
#pragma warning disable CS0162
    /// <summary>
    /// Returns true only after a routine has run. A test such as (regionMask &amp; 12u) == 12u
    /// needs every bit of the constant, so a mask of 4 fails it while 12 or 13 pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryExecute(Vu1State vu, ushort startByteAddr, uint regionMask)
    {
        // Addresses not listed fall through to the final return false. Listed addresses whose body
        // is only return false have no routine for any mask.
        switch (startByteAddr)
        {
            case 0:
                if ((regionMask & 4u) == 4u) { Exec_Base_0000(vu); return true; }
                return false;
            case 8:
                if ((regionMask & 4u) == 4u) { Exec_Base_0008(vu); return true; }
                return false;
            case 16:
                if ((regionMask & 4u) == 4u) { Exec_Base_0010(vu); return true; }
                return false;
            case 264:
                if ((regionMask & 4u) == 4u) { Exec_Base_0108(vu); return true; }
                return false;
            case 960:
                if ((regionMask & 4u) == 4u) { Exec_Base_03C0(vu); return true; }
                return false;
            case 1080:
                if ((regionMask & 4u) == 4u) { Exec_Base_0438(vu); return true; }
                return false;
            case 1224:
                if ((regionMask & 4u) == 4u) { Exec_Base_04C8(vu); return true; }
                return false;
            case 1272:
                if ((regionMask & 4u) == 4u) { Exec_Base_04F8(vu); return true; }
                return false;
            case 1352:
                if ((regionMask & 4u) == 4u) { Exec_Base_0548(vu); return true; }
                return false;
            case 1432:
                if ((regionMask & 4u) == 4u) { Exec_Base_0598(vu); return true; }
                return false;
            case 1512:
                if ((regionMask & 4u) == 4u) { Exec_Base_05E8(vu); return true; }
                return false;
            case 1712:
                if ((regionMask & 4u) == 4u) { Exec_Base_06B0(vu); return true; }
                return false;
            case 1832:
                if ((regionMask & 4u) == 4u) { Exec_Base_0728(vu); return true; }
                return false;
            case 1960:
                if ((regionMask & 4u) == 4u) { Exec_Base_07A8(vu); return true; }
                return false;
            case 2032:
                if ((regionMask & 4u) == 4u) { Exec_Base_07F0(vu); return true; }
                return false;
            case 2168:
                if ((regionMask & 4u) == 4u) { Exec_Base_0878(vu); return true; }
                return false;
            case 5600:
                // Checks run in order and the first match wins, so a mask of 3 runs the Ovl1
                // routine and never Ovl2.
                if ((regionMask & 1u) == 1u) { Exec_Ovl1_15E0(vu); return true; }
                if ((regionMask & 2u) == 2u) { Exec_Ovl2_15E0(vu); return true; }
                if ((regionMask & 8u) == 8u) { Exec_Ovl3_15E0(vu); return true; }
                // No Ovl4 routine was generated here, so the caller interprets the program.
                return false;
            case 5608:
                if ((regionMask & 1u) == 1u) { Exec_Ovl1_15E8(vu); return true; }
                if ((regionMask & 2u) == 2u) { Exec_Ovl2_15E8(vu); return true; }
                if ((regionMask & 8u) == 8u) { Exec_Ovl3_15E8(vu); return true; }
                return false;
            case 5672:
                return false;
            case 5880:
                if ((regionMask & 8u) == 8u) { Exec_Ovl3_16F8(vu); return true; }
                // 48 is bits 16 and 32 together, so a mask with only bit 32 set misses this
                // routine, whereas address 12936 below asks for bit 32 alone.
                if ((regionMask & 48u) == 48u) { Exec_Ovl4_16F8(vu); return true; }
                return false;
            case 6040:
                if ((regionMask & 8u) == 8u) { Exec_Ovl3_1798(vu); return true; }
                return false;
            case 6112:
                return false;
            case 6176:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_1820(vu); return true; }
                return false;
            case 6408:
                return false;
            case 6616:
                return false;
            case 6952:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_1B28(vu); return true; }
                return false;
            case 7400:
                return false;
            case 7800:
                return false;
            case 8472:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_2118(vu); return true; }
                return false;
            case 8976:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_2310(vu); return true; }
                return false;
            case 9216:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_2400(vu); return true; }
                return false;
            case 9232:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_2410(vu); return true; }
                if ((regionMask & 48u) == 48u) { Exec_Ovl4_2410(vu); return true; }
                return false;
            case 9736:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_2608(vu); return true; }
                return false;
            case 9808:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_2650(vu); return true; }
                return false;
            case 9976:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_26F8(vu); return true; }
                return false;
            case 10584:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_2958(vu); return true; }
                return false;
            case 10664:
                if ((regionMask & 12u) == 12u) { Exec_Ovl3_29A8(vu); return true; }
                return false;
            case 11400:
                if ((regionMask & 48u) == 48u) { Exec_Ovl4_2C88(vu); return true; }
                return false;
            case 11808:
                if ((regionMask & 48u) == 48u) { Exec_Ovl4_2E20(vu); return true; }
                return false;
            case 12936:
                if ((regionMask & 32u) == 32u) { Exec_Ovl4_3288(vu); return true; }
                return false;
        }
        return false;
    }
#pragma warning restore CS0162
    /// <summary>
    /// Rotates the pointer read by LoadInt16(72, 1) and copies count+1 groups of three quadwords
    /// from the old pointer to the new one. It then stores a value one slot past the new pointer,
    /// kicks from it and rotates the pointer again. It ends either by setting Tpc to 13232 or
    /// early, once the instruction count reaches 65536.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl4_3288(Vu1State vu)
    {
        // Vector accesses add a byte offset to this reference with Unsafe.Add, which does no
        // bounds check. Each index is masked with & 1023 and shifted left by 4, so it stays within
        // 1024 quadwords of 16 bytes; index 57 becomes byte 912.
        ref byte __dm = ref System.Runtime.InteropServices.MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // ACC is never changed in this routine; it is read here only to be written back as it was
        // on both exits.
        var __acc = vu.ACC;
        // Counts the VU instructions this run stands for; it is added to TotalInstructionsExecuted
        // and also caps the loop.
        int __n = 0;
        // These locals stand in for VF1-VF3 and VI1-VI5 until written back, so any call that reads
        // vu.VF or vu.VI needs them stored first.
        var __v1 = vu.VF[1];
        var __v2 = vu.VF[2];
        var __v3 = vu.VF[3];
        var __i1 = vu.VI[1];
        var __i2 = vu.VI[2];
        var __i3 = vu.VI[3];
        var __i4 = vu.VI[4];
        var __i5 = vu.VI[5];
        // __i5 and __i1 both take the current pointer; __i1 keeps it as the copy source while __i5
        // becomes the next pointer.
        __i5 = vu.LoadInt16(72, 1);
        __i4 = 931;
        __i1 = vu.LoadInt16(72, 1);
        // Advances by 159 and resets to 613 only on reaching exactly 931. A stored 772 becomes 931
        // and so 613, while 613 becomes 772; a value that steps past 931 without equalling it is
        // not reset.
        __i5 = (ushort)(__i5 + 159);
        __i3 = 613;
        vu.StoreInt16(72, __i5, 1);
        __n += 7;
        if ((__i5 == __i4))
        {
            vu.StoreInt16(72, __i3, 1);
            __n += 1;
        }
        // The pass count comes from the slot at __i2. __i3 rereads the stored pointer, so the
        // destination is the new value with any reset applied.
        __i4 = vu.LoadInt16((__i2 & 1023), 8);
        __i3 = vu.LoadInt16(72, 1);
        // One extra pass: a loaded count of 2 gives __i4 = 3 and three passes, nine quadwords. A
        // count of 65535 wraps __i4 to 0, and the first decrement gives 65535, which is -1 as a
        // short, so one pass runs.
        __i4 = (ushort)(__i4 + 1);
        __n += 3;

        // Each pass reads three consecutive quadwords from __i1 and writes them to three
        // consecutive quadwords at __i3.
        while (true)
        {
            ushort __i6 = __i1;
            // Each load takes a fresh index and wraps at 1023, so a source index of 1022 reads
            // 1022, 1023 and then 0.
            __v3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, ((__i6 & 1023) << 4)));
            __i1 = (ushort)(((__i6 + 1) & 1023));
            ushort __i7 = __i1;
            __v2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, ((__i7 & 1023) << 4)));
            __i1 = (ushort)(((__i7 + 1) & 1023));
            ushort __i8 = __i1;
            __v1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, ((__i8 & 1023) << 4)));
            __i1 = (ushort)(((__i8 + 1) & 1023));
            __i4 = (ushort)((__i4 - 1));
            ushort __i9 = __i3;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, ((__i9 & 1023) << 4))) = __v3;
            __i3 = (ushort)(((__i9 + 1) & 1023));
            ushort __i10 = __i3;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, ((__i10 & 1023) << 4))) = __v2;
            __i3 = (ushort)(((__i10 + 1) & 1023));
            // The test follows the decrement and precedes the third store, which touches neither
            // __i4 nor the outcome. The short cast makes values of 32768 and above count as
            // negative and end the loop.
            bool __t1 = ((short)__i4 > 0);
            ushort __i11 = __i3;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, ((__i11 & 1023) << 4))) = __v1;
            __i3 = (ushort)(((__i11 + 1) & 1023));
            __n += 8;
            if (!__t1)
            {
                // Reloads the new pointer into __i1 and stores the value from LoadInt16(57, 2)
                // plus 4 into the slot one past it, wrapping at 1023.
                __i2 = vu.LoadInt16(57, 2);
                __i1 = vu.LoadInt16(72, 1);
                __i2 = (ushort)(__i2 + 4);
                vu.StoreInt16((((__i1 + 1) & 1023)), __i2, 8);
                // Replaces lanes 1 and then 0 of __v1 with those of the quadword at byte 912.
                // Blend control 2 and the mask (0, -1, 0, 0) both take lane 1 from the memory
                // operand, so the SSE4.1 and portable branches agree.
                __v1 = (Vector128.IsHardwareAccelerated ? (Sse41.IsSupported ? Sse41.Blend(__v1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, 912)), 2) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, 912)), __v1)) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, 912)), __v1));
                __v1 = (Vector128.IsHardwareAccelerated ? (Sse41.IsSupported ? Sse41.Blend(__v1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, 912)), 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, 912)), __v1)) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, 912)), __v1));
                {
                    // __z is a ref into data memory, so these blends write lanes 1 and 0 of __v1
                    // into the quadword at byte 912 and leave its lanes 2 and 3 as they were.
                    ref var __z = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, 912));
                    __z = (Vector128.IsHardwareAccelerated ? (Sse41.IsSupported ? Sse41.Blend(__z, __v1, 2) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), __v1, __z)) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), __v1, __z));
                }

                {
                    ref var __z = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __dm, 912));
                    __z = (Vector128.IsHardwareAccelerated ? (Sse41.IsSupported ? Sse41.Blend(__z, __v1, 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), __v1, __z)) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), __v1, __z));
                }

                // On this path the handler gets the pointer directly, so the register locals are
                // not synced.
                if (vu.XgKickUsesOnlyPacketData)
                {
                    vu.ExecXgKickAddress(__i1);
                }
                else
                {
                    // ExecXgKick(1) works from the state's registers, so the locals are stored
                    // first and reloaded afterwards to pick up anything the call changed.
                    vu.VF[1] = __v1;
                    vu.VF[2] = __v2;
                    vu.VF[3] = __v3;
                    vu.VI[1] = __i1;
                    vu.VI[2] = __i2;
                    vu.VI[3] = __i3;
                    vu.VI[4] = __i4;
                    vu.VI[5] = __i5;
                    vu.ExecXgKick(1);
                    __v1 = vu.VF[1];
                    __v2 = vu.VF[2];
                    __v3 = vu.VF[3];
                    __i1 = vu.VI[1];
                    __i2 = vu.VI[2];
                    __i3 = vu.VI[3];
                    __i4 = vu.VI[4];
                    __i5 = vu.VI[5];
                }

                // Same advance-and-reset as the start, on other registers. After a start of 613
                // the stored pointer goes 772 then back to 613, and after 772 it goes 613 then
                // back to 772.
                __i2 = vu.LoadInt16(72, 1);
                __i3 = 931;
                __i2 = (ushort)(__i2 + 159);
                __i1 = 613;
                vu.StoreInt16(72, __i2, 1);
                __n += 15;
                if ((__i2 == __i3))
                {
                    vu.StoreInt16(72, __i1, 1);
                    __n += 1;
                }

                // With a count of 2 and no resets, __n totals 7 + 3 + 3×8 + 15 + 2 = 51.
                __n += 2;
                vu.ACC = __acc;
                // Set only on completion; the budget exit below leaves Tpc unchanged.
                vu.Tpc = 13232;
                vu.TotalInstructionsExecuted += __n;
                vu.VF[1] = __v1;
                vu.VF[2] = __v2;
                vu.VF[3] = __v3;
                vu.VI[1] = __i1;
                vu.VI[2] = __i2;
                vu.VI[3] = __i3;
                vu.VI[4] = __i4;
                vu.VI[5] = __i5;
                return;
            }

            // Budget exit: at 65536 or more counted instructions, the loop state is written back
            // and the routine returns without setting Tpc. That state includes the partly advanced
            // __i1, __i3 and __i4.
            if ((__n >= 65536))
            {
                vu.ACC = __acc;
                vu.TotalInstructionsExecuted += __n;
                vu.VF[1] = __v1;
                vu.VF[2] = __v2;
                vu.VF[3] = __v3;
                vu.VI[1] = __i1;
                vu.VI[2] = __i2;
                vu.VI[3] = __i3;
                vu.VI[4] = __i4;
                vu.VI[5] = __i5;
                return;
            }
        }
    }

}
