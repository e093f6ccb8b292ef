/*
 * Recognises which of six known VU1 microprogram images sit in micro memory, and runs routines
 * from them against a shared Vu1State. Each region has a start byte, a length, a CRC32 and two
 * 8-byte probe values. GetDirtyRegionMaskForRange turns a write into a bitmask of the regions it
 * touches. IdentifyLoadedRegions then rechecks only those bits and copies the rest from the
 * previous mask, so it must be given the previous result. The Sub_ routines read and write the VI
 * and VF registers and data memory, and add their instruction cost to a steps counter held by the
 * caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// AOT translations of VU1 microprograms.
/// </summary>
internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// The mask bits are OVL1=0, OVL2=1, BASE0=2, OVL3=3, BASE1=4, OVL4=5. All four overlays start
    /// at byte 5600, so they overlap one another and one write can dirty several of them.
    /// </summary>
    public const int Ovl1StartByte = 5600;
    public const int Ovl1ByteLength = 2384;
    public const uint Ovl1Crc32 = 2158835441;
    public const int Ovl1MidOffset = 64;
    public const ulong Ovl1HeadQ0 = 3294271701937;
    public const ulong Ovl1MidQ0 = 3296387400508;

    public const int Ovl2StartByte = 5600;
    public const int Ovl2ByteLength = 1984;
    public const uint Ovl2Crc32 = 2258106636;
    public const int Ovl2MidOffset = 64;
    public const ulong Ovl2HeadQ0 = 3294271701937;
    public const ulong Ovl2MidQ0 = 3294272488356;

    public const int Base0StartByte = 0;
    public const int Base0ByteLength = 2192;
    public const uint Base0Crc32 = 1468837632;
    public const int Base0MidOffset = 64;
    public const ulong Base0HeadQ0 = 4611689314814788412;
    public const ulong Base0MidQ0 = 126392340599281670;

    public const int Ovl3StartByte = 5600;
    public const int Ovl3ByteLength = 5096;
    public const uint Ovl3Crc32 = 187515115;
    public const int Ovl3MidOffset = 64;
    public const ulong Ovl3HeadQ0 = 0;
    public const ulong Ovl3MidQ0 = 3294256824354;

    public const int Base1StartByte = 2192;
    public const int Base1ByteLength = 1440;
    public const uint Base1Crc32 = 3339085549;
    public const int Base1MidOffset = 64;
    public const ulong Base1HeadQ0 = 0;
    public const ulong Base1MidQ0 = 3294508679172;

    public const int Ovl4StartByte = 5600;
    public const int Ovl4ByteLength = 7632;
    public const uint Ovl4Crc32 = 3145994030;
    public const int Ovl4MidOffset = 64;
    public const ulong Ovl4HeadQ0 = 0;
    public const ulong Ovl4MidQ0 = 3294271438915;

    /// <summary>
    /// Returns the bit of every region that shares at least one byte with the written range. Micro
    /// memory is treated as circular, so a range that runs past the end continues at byte 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint GetDirtyRegionMaskForRange(int startByte, int length)
    {
        // A zero or negative length touches nothing.
        if (length <= 0)
            return 0u;
        // A range at least as long as micro memory covers every byte, so all six bits are set
        // without checking.
        if (length >= Vu1State.MicroMemSize)
            return 0x3Fu; // 0b111111

        // Only the start is wrapped. The range is then split into [addrStart, addrEnd) and, if it
        // runs past the end, a second piece [seg1Start, seg1End) that begins at byte 0.
        int addrStart = startByte & Vu1State.MicroMemMask;
        int addrEnd = addrStart + length;
        
        int seg1Start = 0;
        // With no wrap seg1End stays 0, so every second-piece test below is false.
        int seg1End = 0;

        // Example: if addrEnd overshoots MicroMemSize by 100, the second piece is [0, 100), which
        // overlaps only BASE0.
        if (addrEnd > Vu1State.MicroMemSize)
        {
            seg1Start = 0;
            seg1End = addrEnd - Vu1State.MicroMemSize;
            addrEnd = Vu1State.MicroMemSize;
        }

        // Each test is the half-open overlap check start < regionEnd && end > regionStart, applied
        // to both pieces. Example: addrStart 2100 with length 200 covers [2100, 2300), which sets
        // BASE0 and BASE1 and gives 0x14.
        uint mask = 0;

        // Region 0: OVL1 (5600, 2384)
        if ((addrStart < 7984 && addrEnd > 5600) || (seg1End > 5600 && seg1Start < 7984))
            mask |= (1u << 0);

        // Region 1: OVL2 (5600, 1984)
        if ((addrStart < 7584 && addrEnd > 5600) || (seg1End > 5600 && seg1Start < 7584))
            mask |= (1u << 1);

        // Region 2: BASE0 (0, 2192)
        if ((addrStart < 2192 && addrEnd > 0) || (seg1End > 0 && seg1Start < 2192))
            mask |= (1u << 2);

        // Region 3: OVL3 (5600, 5096)
        if ((addrStart < 10696 && addrEnd > 5600) || (seg1End > 5600 && seg1Start < 10696))
            mask |= (1u << 3);

        // Region 4: BASE1 (2192, 1440)
        if ((addrStart < 3632 && addrEnd > 2192) || (seg1End > 2192 && seg1Start < 3632))
            mask |= (1u << 4);

        // Region 5: OVL4 (5600, 7632)
        if ((addrStart < 13232 && addrEnd > 5600) || (seg1End > 5600 && seg1Start < 13232))
            mask |= (1u << 5);

        return mask;
    }

    /// <summary>
    /// Full scan: starts from an empty mask and marks every region dirty, so each of the six is
    /// verified from scratch.
    /// </summary>
    public static uint IdentifyLoadedRegions(byte[] microMem)
    {
        return IdentifyLoadedRegions(microMem, 0, 0xFFFFFFFFu);
    }

    /// <summary>
    /// Bits of clean regions, and any bits above 5, pass through from currentMask unchanged.
    /// </summary>
    public static uint IdentifyLoadedRegions(byte[] microMem, uint currentMask, uint dirtyRegionMask)
    {
        // The probe reads go through this raw reference with no bounds check, so microMem must
        // reach past every dirty region's probe offsets. Only the CRC step uses a checked span.
        ref byte memRef = ref MemoryMarshal.GetArrayDataReference(microMem);
        uint mask = currentMask;

        if ((dirtyRegionMask & (1u << 0)) != 0)
        {
            // A dirty region loses its bit first and regains it only if every check passes, so a
            // partial overwrite clears it.
            mask &= ~(1u << 0);
            // The two 8-byte probes, at the region start and at MidOffset, are compared first, so
            // most mismatches are rejected without hashing the whole region.
            if (Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Ovl1StartByte)) == Ovl1HeadQ0 &&
                Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Ovl1StartByte + Ovl1MidOffset)) == Ovl1MidQ0)
            {
                // Only a CRC32 match over the full region length sets the bit.
                if (Vu1Crc32.Compute(microMem.AsSpan(Ovl1StartByte, Ovl1ByteLength)) == Ovl1Crc32)
                    mask |= (1u << 0);
            }
        }

        // OVL2 has the same head probe as OVL1, so the probe at MidOffset and the CRC are what
        // tell the two apart.
        if ((dirtyRegionMask & (1u << 1)) != 0)
        {
            mask &= ~(1u << 1);
            if (Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Ovl2StartByte)) == Ovl2HeadQ0 &&
                Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Ovl2StartByte + Ovl2MidOffset)) == Ovl2MidQ0)
            {
                if (Vu1Crc32.Compute(microMem.AsSpan(Ovl2StartByte, Ovl2ByteLength)) == Ovl2Crc32)
                    mask |= (1u << 1);
            }
        }

        // BASE0 starts at byte 0, so its probes read the first quadword and the quadword at byte
        // 64.
        if ((dirtyRegionMask & (1u << 2)) != 0)
        {
            mask &= ~(1u << 2);
            if (Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Base0StartByte)) == Base0HeadQ0 &&
                Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Base0StartByte + Base0MidOffset)) == Base0MidQ0)
            {
                if (Vu1Crc32.Compute(microMem.AsSpan(Base0StartByte, Base0ByteLength)) == Base0Crc32)
                    mask |= (1u << 2);
            }
        }

        if ((dirtyRegionMask & (1u << 3)) != 0)
        {
            mask &= ~(1u << 3);
            if (Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Ovl3StartByte)) == Ovl3HeadQ0 &&
                Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Ovl3StartByte + Ovl3MidOffset)) == Ovl3MidQ0)
            {
                if (Vu1Crc32.Compute(microMem.AsSpan(Ovl3StartByte, Ovl3ByteLength)) == Ovl3Crc32)
                    mask |= (1u << 3);
            }
        }

        if ((dirtyRegionMask & (1u << 4)) != 0)
        {
            mask &= ~(1u << 4);
            if (Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Base1StartByte)) == Base1HeadQ0 &&
                Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Base1StartByte + Base1MidOffset)) == Base1MidQ0)
            {
                if (Vu1Crc32.Compute(microMem.AsSpan(Base1StartByte, Base1ByteLength)) == Base1Crc32)
                    mask |= (1u << 4);
            }
        }

        // OVL4 is the longest region, so its CRC hashes bytes 5600 to 13231.
        if ((dirtyRegionMask & (1u << 5)) != 0)
        {
            mask &= ~(1u << 5);
            if (Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Ovl4StartByte)) == Ovl4HeadQ0 &&
                Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref memRef, Ovl4StartByte + Ovl4MidOffset)) == Ovl4MidQ0)
            {
                if (Vu1Crc32.Compute(microMem.AsSpan(Ovl4StartByte, Ovl4ByteLength)) == Ovl4Crc32)
                    mask |= (1u << 5);
            }
        }

        return mask;
    }

    /// <summary>
    /// Copies a run of 16-byte quadwords within data memory, three per iteration. VI2 is the source
    /// quadword index, VI3 the destination and VI4 the remaining count, while VF1 to VF3 carry the
    /// data. Each iteration costs 8 steps and a normal exit adds 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Sub_Base0_0330(Vu1State vu, ref int steps, ref Vector128<float> acc, bool updateFlags)
    {
        ref var VF = ref MemoryMarshal.GetArrayDataReference(vu.VF);
        ref var VI = ref MemoryMarshal.GetArrayDataReference(vu.VI);
        ref var DataMem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);

        // Only a positive count takes the bulk path. A zero or negative VI4 goes to the loop,
        // which still copies one group of three.
        ushort a = Unsafe.Add(ref VI, 4);
        if ((short)a > 0)
        {
            // Example: VI4 = 7 gives 3 iterations that move 9 quadwords, leave VI4 at -2 (0xFFFE)
            // and add 3 * 8 + 2 = 26 steps.
            int iterations = (a + 2) / 3;
            int steps_rem = 65536 - steps;
            // The loop checks the 65536 budget only after an iteration, so the number of
            // iterations that can still start is the remaining steps divided by 8, rounded up.
            int eligible_iterations = (steps_rem + 7) / 8;
            int total_moved = iterations * 3;
            ushort from = Unsafe.Add(ref VI, 2);
            ushort to = Unsafe.Add(ref VI, 3);
            int src_idx = from & 0x3FF;
            int dst_idx = to & 0x3FF;

            // The bulk copy is used only when the loop would finish inside the budget, neither
            // range wraps past quadword 1023, and the two ranges are disjoint. Over overlapping
            // ranges, CopyTo gives a different result from the loop's forward quadword-by-quadword
            // copy, so overlap is left to the loop.
            if (iterations <= eligible_iterations && src_idx + total_moved <= 1024 && dst_idx + total_moved <= 1024 &&
                (dst_idx + total_moved <= src_idx || src_idx + total_moved <= dst_idx))
            {
                Span<byte> dm = vu.DataMem;
                dm.Slice(src_idx << 4, total_moved << 4).CopyTo(dm.Slice(dst_idx << 4, total_moved << 4));
                // The loop leaves the last source group in VF1 to VF3. Because the ranges are
                // disjoint, reading the source after the copy gives the same values.
                int last_src = src_idx + total_moved - 3;
                Unsafe.Add(ref VF, 1) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref DataMem, last_src << 4));
                Unsafe.Add(ref VF, 2) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref DataMem, (last_src + 1) << 4));
                Unsafe.Add(ref VF, 3) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref DataMem, (last_src + 2) << 4));
                // The indices advance by the whole count with the same 10-bit wrap the loop
                // applies.
                Unsafe.Add(ref VI, 2) = (ushort)((from + total_moved) & 0x3FF);
                Unsafe.Add(ref VI, 3) = (ushort)((to + total_moved) & 0x3FF);
                Unsafe.Add(ref VI, 4) = (ushort)(a - total_moved);
                steps += iterations * 8 + 2;
                return;
            }
        }

        // Each pass loads three quadwords, advancing VI2 after each load, then stores them at VI3
        // in the same order. Indices wrap at 1024 quadwords, and the byte offset is the index
        // times 16.
        while (true)
        {
            ushort count_from1 = Unsafe.Add(ref VI, 2);
            Unsafe.Add(ref VF, 1) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref DataMem, (count_from1 & 0x3FF) << 4));
            Unsafe.Add(ref VI, 2) = (ushort)((count_from1 + 1) & 0x3FF);
            
            ushort count_from2 = Unsafe.Add(ref VI, 2);
            Unsafe.Add(ref VF, 2) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref DataMem, (count_from2 & 0x3FF) << 4));
            Unsafe.Add(ref VI, 2) = (ushort)((count_from2 + 1) & 0x3FF);
            
            ushort count_from3 = Unsafe.Add(ref VI, 2);
            Unsafe.Add(ref VF, 3) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref DataMem, (count_from3 & 0x3FF) << 4));
            Unsafe.Add(ref VI, 2) = (ushort)((count_from3 + 1) & 0x3FF);
            
            Unsafe.Add(ref VI, 4) = (ushort)(Unsafe.Add(ref VI, 4) + -3);
            
            ushort count_to1 = Unsafe.Add(ref VI, 3);
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref DataMem, (count_to1 & 0x3FF) << 4)) = Unsafe.Add(ref VF, 1);
            Unsafe.Add(ref VI, 3) = (ushort)((count_to1 + 1) & 0x3FF);
            
            ushort count_to2 = Unsafe.Add(ref VI, 3);
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref DataMem, (count_to2 & 0x3FF) << 4)) = Unsafe.Add(ref VF, 2);
            Unsafe.Add(ref VI, 3) = (ushort)((count_to2 + 1) & 0x3FF);
            
            // The continue test uses VI4 after the decrement and needs it still positive as a
            // signed 16-bit value.
            bool loopContinue = (short)Unsafe.Add(ref VI, 4) > 0;
            
            ushort count_to3 = Unsafe.Add(ref VI, 3);
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref DataMem, (count_to3 & 0x3FF) << 4)) = Unsafe.Add(ref VF, 3);
            Unsafe.Add(ref VI, 3) = (ushort)((count_to3 + 1) & 0x3FF);

            steps += 8;
            // If the budget is reached with work left, the method returns without the 2 exit
            // steps, leaving VI2, VI3 and VI4 where the copy stopped.
            if (loopContinue)
            {
                if (steps >= 65536)
                    return;
                continue;
            }
            break;
        }
        Unsafe.Add(ref VI, 15);
        steps += 2;
    }

    /// <summary>
    /// Reads a 16-bit value with LoadInt16(72, 1) and switches it between 772 and 613. It always
    /// stores 772, then overwrites that with 613 if the old value was already 772. VI10, VI11 and
    /// VI12 are left holding 613, 772 and the old value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Sub_Base0_0380(Vu1State vu, ref int steps, ref Vector128<float> acc, bool updateFlags)
    {
        ref var VF = ref MemoryMarshal.GetArrayDataReference(vu.VF);
        ref var VI = ref MemoryMarshal.GetArrayDataReference(vu.VI);
        ref var DataMem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);

        Unsafe.Add(ref VI, 12) = vu.LoadInt16(72, 1);
        Unsafe.Add(ref VI, 11) = 772;
        Unsafe.Add(ref VI, 10) = 613;

        // The comparison is made before the store so it sees the old value. Example: an old value
        // of 772 ends as 613 and adds 8 steps; any other value ends as 772 and adds 7.
        bool flagZ = Unsafe.Add(ref VI, 12) == Unsafe.Add(ref VI, 11);
        vu.StoreInt16(72, Unsafe.Add(ref VI, 11), 1);
        steps += 5;

        if (flagZ)
        {
            vu.StoreInt16(72, Unsafe.Add(ref VI, 10), 1);
            steps += 1;
        }

        Unsafe.Add(ref VI, 15);
        steps += 2;
    }

    /// <summary>
    /// The Base1 routine at 0x0898 has no generated translation, so the decoded executor runs it
    /// from micro memory until it jumps back to the slot its caller linked in VI15. Its
    /// instructions count against the caller's steps rather than TotalInstructionsExecuted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Sub_Base1_0898(Vu1State vu, ref int steps, ref Vector128<float> acc, bool updateFlags)
    {
        // The ThreadStatic field starts null on each thread, so each thread builds its own
        // executor here on first use.
        Vu1DecodedExecutor executor = _base1Executor ??= new Vu1DecodedExecutor();
        executor.InvalidateRange(Base1StartByte, Base1ByteLength);
        long before = vu.TotalInstructionsExecuted;
        // The executor works on vu's state, so the caller's accumulator is copied into vu.ACC
        // before the run and back into acc after it.
        vu.ACC = acc;
        // The stop address is the link held in VI15, masked to 11 bits.
        executor.Execute(vu, 0x0898, vu.VI[15] & 0x7FF);
        acc = vu.ACC;
        steps += (int)(vu.TotalInstructionsExecuted - before);
        vu.TotalInstructionsExecuted = before;
    }

    [ThreadStatic]
    private static Vu1DecodedExecutor? _base1Executor;
}
