using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

/// <summary>
///     VU1 proper (NOT VIF1): the Emotion Engine's micro-processor unit 1.
///     A separate computational unit with its own memory spaces (16 KB
///     micro-code, 16 KB data) and a private register file.
///
///     Register file:
///       - 32 VF registers (4 floats each), 16 VI registers (16-bit ints).
///       - Q register for FDIV, P register for EFU; PendingQ and PendingP
///         hold values queued for those pipelines.
///       - MAC, status and clip flags.
///
///     Execution model: blocks run to completion, so queued Q/P values are
///     written through immediately, and PendingQReadyCycle /
///     PendingPReadyCycle decide when a still-pending value lands.
/// </summary>
public sealed partial class Vu1State
{
    // VU1 micro-memory is 16 KB — the program code. Addressed by PC, wraps at mask.
    public const int MicroMemSize = 16 * 1024;

    // VU1 data-memory is also 16 KB (1024 quadword slots).
    public const int DataMemSize = 16 * 1024;
    /// <summary>
    /// Both sizes are powers of two, so ANDing with the mask wraps an address into range.
    /// </summary>
    public const int MicroMemMask = MicroMemSize - 1;
    public const int DataMemMask = DataMemSize - 1;

    // Masks for the MAC flag computation. Each of the four FPU lanes produces its
    // own flag bit; the lane-set is stored as a 4-bit nibble reversed
    // (x=bit3 down to w=bit0). `NibbleReverse` implements that.
    private static readonly Vector128<uint> ExpMaskVec = Vector128.Create(0x7F800000u);
    private static readonly Vector128<uint> SignMaskVec = Vector128.Create(0x80000000u);

    // xyzw (not wzyx)
    private static readonly byte[] NibbleReverse =
    [
        0b0000,
        0b1000,
        0b0100,
        0b1100,
        0b0010,
        0b1010,
        0b0110,
        0b1110,
        0b0001,
        0b1001,
        0b0101,
        0b1101,
        0b0011,
        0b1011,
        0b0111,
        0b1111,
    ];

    public readonly Vector128<float>[] VF = new Vector128<float>[32]; // 32 float registers (VF00-VF31)

    public readonly ushort[]
        VI = new ushort[16]; // 16 integer registers (VI00-VI15)

    public byte[] MicroMem { get; } // Micro memory
    public byte[] DataMem { get; } // Data memory

    // Accumulator registers
    public Vector128<float> ACC = Vector128<float>.Zero;
    /// <summary>
    /// Q starts at 1.0 and Reset restores it, so a read of Q before any division yields 1.0.
    /// </summary>
    public float Q = 1.0f;
    public float P;
    public float I;
    /// <summary>
    /// 1.0f as raw bits, the same seed Reset restores.
    /// </summary>
    public uint R = 0x3F800000;

    public ushort MacFlags;
    public ushort StatusFlags;
    public uint ClipFlags;
    public ushort Top;
    public ushort Itop;
    public ushort Tpc;
    public ushort CurrentProgramStart;

    // Same-instruction VI hazard tracking.
    public int LastWrittenViReg;
    public ushort LastWrittenViOldVal;

    // Last VI register written by any write; sticky — not cleared after each instruction.
    public int LastWrittenAnyViReg;

    // PendingQ / PendingP model the VU1's FDIV and EFU pipelines. Reset wipes
    // these so stale pending values don't leak into the first read.
    public bool HasPendingQ;
    public float PendingQ = 1.0f;
    public int PendingQReadyCycle; // cycle at which PendingQ lands on Q

    public bool HasPendingP;
    public float PendingP;
    public int PendingPReadyCycle; // cycle at which PendingP lands on P

    public int CurrentCycle; // Monotonic per-instruction counter for Q/P scheduling

    // Selects how the XGKICK packet length is derived.
    public bool XgKickUsesOnlyPacketData;

    // xgKick callback — receives the bytes xgKick read from VU-mem.
    public Action<ReadOnlySpan<byte>> OnXgKick { get; set; }

    /// <summary>
    ///     Count of VU1 instructions actually executed.
    /// </summary>
    public long TotalInstructionsExecuted { get; set; }

    /// <summary>
    ///     Count of xgKick events (VU1 → GIF DMA bursts).
    ///     Private-set so only the xgKick sites increment it.
    /// </summary>
    public long TotalXgKicksExecuted { get; private set; }

    /// <summary>
    ///     Cumulative time spent executing VU1 instructions.
    /// </summary>
    public long TotalExecutionTicks { get; set; }

    /// <summary>
    ///     Number of times a VU1 micro-program was executed.
    /// </summary>
    public long TotalProgramsExecuted { get; set; }

    public Vu1State(byte[] microMem = null, byte[] dataMem = null)
    {
        // Caller arrays are used as given, not copied, and accesses use unchecked refs, so a
        // supplied dataMem must be at least DataMemSize bytes.
        MicroMem = microMem ?? new byte[MicroMemSize];
        DataMem = dataMem ?? new byte[DataMemSize];
        // Reset does not touch MicroMem, DataMem, CurrentProgramStart, XgKickUsesOnlyPacketData or
        // the statistics counters.
        Reset();
    }

    public void Reset()
    {
        Array.Clear(VF);
        // Matches the constant ReadVf returns for VF00.
        VF[0] = Vector128.Create(0f, 0f, 0f, 1f);
        Array.Clear(VI);
        ACC = Vector128<float>.Zero;
        Q = 1.0f;
        P = 0.0f;
        I = 0.0f;
        R = 0x3F800000;
        MacFlags = 0;
        StatusFlags = 0;
        ClipFlags = 0;
        Top = 0;
        Itop = 0;
        Tpc = 0;
        LastWrittenViReg = 0;
        LastWrittenViOldVal = 0;
        LastWrittenAnyViReg = 0;
        HasPendingQ = false;
        PendingQ = 1.0f;
        PendingQReadyCycle = 0;
        HasPendingP = false;
        PendingP = 0f;
        PendingPReadyCycle = 0;
        CurrentCycle = 0;
    }

    /// <summary>
    ///     Advance the monotonic cycle counter and check if any pending Q/P values should
    ///     land this cycle. Call once per VU1 instruction before executing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void AdvanceCycle()
    {
        // The counter increments before the checks, so a value whose ready cycle equals the new
        // count lands before this instruction runs. >= also catches ready cycles already passed.
        CurrentCycle++;
        if (HasPendingQ && CurrentCycle >= PendingQReadyCycle)
        {
            Q = PendingQ;
            HasPendingQ = false;
        }

        if (HasPendingP && CurrentCycle >= PendingPReadyCycle)
        {
            P = PendingP;
            HasPendingP = false;
        }
    }

    /// <summary>
    ///     WaitQ semantics: the instruction stalls until Q is ready. A pending value is
    ///     landed immediately instead of waiting for the remaining cycles.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void WaitQ()
    {
        if (HasPendingQ)
        {
            Q = PendingQ;
            HasPendingQ = false;
        }
    }

    /// <summary>WaitP: same shape as WaitQ but for the EFU's P register.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void WaitP()
    {
        if (HasPendingP)
        {
            P = PendingP;
            HasPendingP = false;
        }
    }

    /// <summary>
    ///     Queue a new Q value (FDIV/RSQRT/SQRT). Q is set directly, modelling the
    ///     final landing; `latency` is not used.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void QueueQ(float val, int latency)
    {
        // HasPendingQ is cleared so a later AdvanceCycle or WaitQ cannot overwrite Q with an older
        // pending value.
        Q = val;
        PendingQ = val;
        HasPendingQ = false;
    }

    /// <summary>
    ///     Queue a new P value. P is set directly so instructions read the queued value
    ///     as if it had already landed; `latency` is not used.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void QueueP(float val, int latency)
    {
        // Same reasoning as QueueQ: clearing HasPendingP stops a stale PendingP from replacing P
        // later.
        P = val;
        PendingP = val;
        HasPendingP = false;
    }

    /// <summary>
    ///     Flush both pending pipelines so Q and P show their "final" values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FlushPipelines()
    {
        WaitQ();
        WaitP();
    }

    /// <summary>Clear the VI hazard tracker at the start of each VU-mem instruction.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ResetViHazard() => LastWrittenViReg = 0;

    /// <summary>
    /// VF00 always reads as (0,0,0,1) for index 0, whatever VF[0] holds. Other indices wrap at 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Vector128<float> ReadVf(int reg) =>
        reg == 0 ? Vector128.Create(0f, 0f, 0f, 1f) : VF[reg & 31];

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort ReadVi(int reg) => reg == 0 ? (ushort)0 : VI[reg & 15];

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short ReadViSigned(int reg) => reg == 0 ? (short)0 : (short)VI[reg & 15];

    /// <summary>Unsigned read for B-type branch comparisons (IBEQ/IBNE).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort ReadViForBranch(int reg) => reg == 0 ? (ushort)0 : VI[reg & 15];

    /// <summary>Signed read for B-type branch comparisons (IBLTZ/IBGEZ).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public short ReadViSignedForBranch(int reg) => reg == 0 ? (short)0 : (short)VI[reg & 15];

    /// <summary>
    ///     VI register write. Writes to VI00 are ignored; any other write is recorded in
    ///     LastWrittenAnyViReg.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void WriteVi(int reg, ushort val)
    {
        // Writes are dropped for index 0 and for any reg whose low four bits are 0. Those writes
        // also leave LastWrittenAnyViReg unchanged.
        var idx = reg & 15;
        if (idx == 0)
        {
            return;
        }

        LastWrittenAnyViReg = idx;   // sticky cross-instruction hazard tracker
        VI[idx] = val;
    }

    /// <summary>
    ///     Upper-slot IALU write. Currently behaves exactly like WriteVi.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void WriteViWithHazard(int reg, ushort val)
    {
        WriteVi(reg, val);
    }

    /// <summary>Write VF register with mask, update MAC flags from all 4 components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void WriteVf(int reg, Vector128<float> newVal, uint destMask)
    {
        // Flags are updated before the VF00 check, so a write aimed at VF00 still changes MAC and
        // status flags.
        UpdateMacAndStatusFlags(newVal, destMask);

        // The VF00 check happens after the flag update, so only the register write is skipped.
        if ((reg & 31) == 0)
        {
            return;
        }

        VF[reg & 31] = Ps2Vu0.BlendMask(VF[reg & 31], newVal, destMask);
    }

    /// <summary>Write VF register without flag update (for load/move instructions).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void WriteVfNoFlags(int reg, Vector128<float> newVal, uint destMask)
    {
        if ((reg & 31) == 0)
        {
            return;
        }

        VF[reg & 31] = Ps2Vu0.BlendMask(VF[reg & 31], newVal, destMask);
    }

    /// <summary>Write ACC with mask, update MAC flags from all 4 components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void WriteAcc(Vector128<float> newVal, uint destMask)
    {
        UpdateMacAndStatusFlags(newVal, destMask);
        ACC = Ps2Vu0.BlendMask(ACC, newVal, destMask);
    }

    /// <summary>Write ACC without flag update (for move/load instructions).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void WriteAccNoFlags(Vector128<float> newVal, uint destMask)
    {
        ACC = Ps2Vu0.BlendMask(ACC, newVal, destMask);
    }

    /// <summary>
    ///     MAC/status flag update, called by every instruction that writes a 4-lane
    ///     result. Zero flags come from lanes with a zero exponent, sign flags from the
    ///     remaining lanes with the sign bit set; the lane bits are nibble-reversed,
    ///     masked by destMask, and the matching status bits are set.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateMacAndStatusFlags(Vector128<float> res, uint destMask)
    {
        var u = res.AsUInt32();
        var zeroLanes = Vector128.Equals(u & ExpMaskVec, Vector128<uint>.Zero);
        // AndNot clears the lanes already flagged zero, so -0 and negative denormals set the zero
        // flag but not the sign flag.
        var signLanes = Vector128.AndNot(u, zeroLanes) & SignMaskVec;

        // The SIMD mask has x in bit 0; NibbleReverse moves it to bit 3 so destMask can be applied
        // directly. Example: only x zero gives 0b0001, then 0b1000, which survives only if
        // destMask has x.
        var zeroFlags = NibbleReverse[Vector128.ExtractMostSignificantBits(zeroLanes.AsSingle())] & destMask;
        var signFlags = NibbleReverse[Vector128.ExtractMostSignificantBits(signLanes.AsSingle())] & destMask;

        // MAC layout: zero bits in 0-3, sign bits in 4-7, both in xyzw order.
        var macOut = (ushort)(zeroFlags | (signFlags << 4));
        MacFlags = macOut;

        // Bits 6-11 carry over from earlier updates and only the low six bits are rebuilt, so the
        // upper bits accumulate until something else clears StatusFlags.
        var statOut = (ushort)(StatusFlags & 0xFC0);

        if (zeroFlags != 0)
        {
            // Sets the zero bit (bit 0) and its accumulating copy (bit 6).
            statOut |= 0x41;
        }

        if (signFlags != 0)
        {
            // Sets the sign bit (bit 1) and its accumulating copy (bit 7).
            statOut |= 0x82;
        }

        StatusFlags = statOut;
    }

    /// <summary>
    ///     Read a quadword (16 bytes) from VU1 data memory. The quadword address
    ///     wraps at 1024 slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Vector128<float> LoadQuadword(int qwordAddr)
    {
        // Only the low 10 bits of the slot are used. Example: qword 1025 reads byte offset 16, and
        // the highest offset is 0x3FF0, so a 16-byte access ends at the 16 KB boundary.
        var byteAddr = (qwordAddr & 0x3FF) << 4;
        return Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref MemoryMarshal.GetArrayDataReference(DataMem),
            byteAddr));
    }

    /// <summary>
    ///     Write a quadword back to VU1 data memory with optional partial-lane
    ///     masking (destMask 0xF = full write, anything else merges into the
    ///     existing slot).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void StoreQuadword(int qwordAddr, Vector128<float> val, uint destMask)
    {
        var byteAddr = (qwordAddr & 0x3FF) << 4;
        ref var data = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(
            ref MemoryMarshal.GetArrayDataReference(DataMem), byteAddr));
        // A full mask skips the blend; any other mask keeps the unselected lanes of the stored
        // quadword.
        data = destMask == 0xF ? val : Ps2Vu0.BlendMask(data, val, destMask);
    }

    /// <summary>
    ///     Load a single 16-bit VI value. Uses destMask's highest set bit
    ///     (x=8, y=4, z=2, w=1) to pick which 32-bit slot of the qword to read from.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ushort LoadInt16(int qwordAddr, uint destMask)
    {
        var byteAddr = (qwordAddr & 0x3FF) << 4;
        // Loads the single whichever-is-set slot of the qword, not compound writes.
        var compIdx = (destMask & 0x8) != 0 ? 0 : (destMask & 0x4) != 0 ? 1 : (destMask & 0x2) != 0 ? 2 : 3;
        // Reads only the first two bytes of the chosen 32-bit slot.
        return Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref MemoryMarshal.GetArrayDataReference(DataMem),
            byteAddr + compIdx * 4));
    }

    /// <summary>
    ///     Store a single 16-bit VI value into the qword at qwordAddr, writing to each
    ///     slot whose bit is set in destMask (e.g. `ISW.xyzw` writes the same VI reg into
    ///     x, y, z, and w slots).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void StoreInt16(int qwordAddr, ushort val, uint destMask)
    {
        var byteAddr = (qwordAddr & 0x3FF) << 4;
        ref var baseRef = ref Unsafe.Add(ref MemoryMarshal.GetArrayDataReference(DataMem), byteAddr);
        // 16-bit store zero-extends to 32 bits.
        var val32 = (uint)val;
        if ((destMask & 0x8) != 0)
        {
            Unsafe.WriteUnaligned(ref baseRef, val32);
        }

        if ((destMask & 0x4) != 0)
        {
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref baseRef, 4), val32);
        }

        if ((destMask & 0x2) != 0)
        {
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref baseRef, 8), val32);
        }

        if ((destMask & 0x1) != 0)
        {
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref baseRef, 12), val32);
        }
    }

    /// <summary>
    ///     CLIPw flag update. Checks each Fs lane against ±Ft.w and packs the
    ///     six ±x/±y/±z compare bits into the 24-bit ClipFlags shift register.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ExecClip(Vector128<float> fs, Vector128<float> ft)
    {
        var fsBits = fs.AsInt32();
        // Lanes with a zero exponent (zeros and denormals) are cleared to +0 before comparing, so
        // they never set a clip bit.
        var zero = Vector128.Equals(fsBits & Vector128.Create(0x7F800000), Vector128<int>.Zero);
        var fsBitsDenorm = Vector128.AndNot(fsBits, zero);

        var ftBits = ft.AsUInt32().GetElement(3);
        // |Ft.w| as raw bits; a zero or denormal w counts as 0, so any normal nonzero Fs lane
        // trips one side.
        var posMax = (ftBits & 0x7F800000) != 0 ? (int)ftBits & 0x7FFFFFFF : 0;

        var negQNaN = Vector128.Create(posMax);
        var posQNaN = Vector128.Create(unchecked((int)0x80000000));

        // The lanes are compared as signed integers: for non-negative floats the bit patterns sort
        // like the values, and negative lanes are negative integers, so gt is set only when Fs >
        // |Ft.w|.
        var gt = Vector128.GreaterThan(fsBitsDenorm, negQNaN);
        // Flipping the sign bit turns a negative lane into its magnitude and a positive lane into
        // a negative integer, so lt is set only when Fs < -|Ft.w|.
        var lt = Vector128.GreaterThan(fsBitsDenorm ^ posQNaN, negQNaN);

        // Byte table spreading the 3 lane bits (x, y, z) to bit positions 0, 2, 4.
        var gtPacked = (uint)(0x1514111005040100L >>> (int)(Vector128.ExtractMostSignificantBits(gt) & 0x7) * 8 & 0x15);
        var ltPacked = (uint)(0x1514111005040100L >>> (int)(Vector128.ExtractMostSignificantBits(lt) & 0x7) * 8 & 0x15);
        // gt bits stay in the even positions and lt bits move to the odd positions, so each lane
        // sets either its + or its - bit.
        var clipBits = gtPacked | (ltPacked << 1);
        // Older results move up six bits and the 24-bit mask drops the oldest, so ClipFlags holds
        // the four most recent CLIP results.
        ClipFlags = (ClipFlags << 6 | clipBits) & 0xFFFFFF;
    }

    /// <summary>
    ///     ItoF: integer-to-float, divides by 2^shift. When shift is zero the
    ///     scaling step is dropped. Division is done as a reciprocal multiply.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> ExecItof(Vector128<float> fs, int shift)
    {
        var result = Vector128.ConvertToSingle(fs.AsInt32());
        // 1 << shift is exact for shift 0-30, so the reciprocal is a power of two and the multiply
        // matches a true divide. Example: shift 4 scales by 0.0625.
        return shift != 0 ? result * Vector128.Create(1.0f / (1 << shift)) : result;
    }

    /// <summary>
    ///     FtoI: float-to-integer (truncating). Takes the SSE2 convert fast path
    ///     when every lane is in range, and only falls back to the scalar
    ///     saturation path on the cold "large float" branch.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> ExecFtoi(Vector128<float> fs, int shift)
    {
        // Scales by 2^shift before truncating. Example: shift 4 turns 1.5 into 24.
        var scaled = shift == 0 ? fs : fs * Vector128.Create((float)(1 << shift));

        if (Sse2.IsSupported)
        {
            // SSE2 truncation yields 0x80000000 for NaN and out-of-range lanes. An exact -2^31
            // input also produces it and takes the slow path.
            var ints = Sse2.ConvertToVector128Int32WithTruncation(scaled);
            // If any lane converts to 0x80000000, one of the source floats was out of range
            // (or NaN). Take the scalar saturation path instead.
            if (!Vector128.EqualsAny(ints, Vector128.Create(int.MinValue)))
            {
                return ints.AsSingle();
            }
        }

        return ExecFtoiSlow(scaled);
    }

    /// <summary>
    ///     FtoI with destination mask: only range-checks the masked (written) lanes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> ExecFtoi(Vector128<float> fs, int shift, uint destMask)
    {
        var scaled = shift == 0 ? fs : fs * Vector128.Create((float)(1 << shift));

        if (Sse2.IsSupported)
        {
            var ints = Sse2.ConvertToVector128Int32WithTruncation(scaled);
            // Only lanes written by destMask matter. Example: destMask 0x8 (x) becomes revMask
            // 0x1, so an overflowing w lane still keeps the fast path.
            var mask = Vector128.ExtractMostSignificantBits(Vector128.Equals(ints, Vector128.Create(int.MinValue)));
            // Nibble-reverse destMask (bit3=x, bit0=w) to lane order (bit0=x)
            var revMask = ((destMask & 0x8) >> 3) | ((destMask & 0x4) >> 1) | ((destMask & 0x2) << 1) | ((destMask & 0x1) << 3);
            if ((mask & revMask) == 0)
            {
                return ints.AsSingle();
            }
        }

        return ExecFtoiSlow(scaled);
    }

    /// <summary>
    /// Kept out of line so the per-lane scalar calls don't bloat the inlined fast paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Vector128<float> ExecFtoiSlow(Vector128<float> scaled) =>
        Vector128.Create(
            Ps2Float.CvtWS(scaled.GetElement(0)),
            Ps2Float.CvtWS(scaled.GetElement(1)),
            Ps2Float.CvtWS(scaled.GetElement(2)),
            Ps2Float.CvtWS(scaled.GetElement(3))).AsSingle();

    /// <summary>
    ///     VABS (upper FMAC): per-lane float absolute value by masking off the
    ///     sign bit, keeping exponent/mantissa intact.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> ExecAbs(Vector128<float> fs)
    {
        const uint signMask = 0x7FFFFFFF;
        // Clearing the sign bit turns -0 into +0 and leaves NaN payloads intact.
        return Vector128.AsSingle(Vector128.AsUInt32(fs) & Vector128.Create(signMask));
    }

    /// <summary>
    ///     MR32 — rotate the 4 lanes by one: (x,y,z,w) → (y,z,w,x).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> ExecMr32(Vector128<float> fs) =>
        Vector128.Shuffle(fs, Vector128.Create(1, 2, 3, 0));

    /// <summary>
    ///     OPMULA: computes the cross-product terms of the first 3 lanes and
    ///     writes them into ACC.xyz. `updateFlags=false` skips the flag update.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ExecOpmula(Vector128<float> fs, Vector128<float> ft, bool updateFlags = true)
    {
        // With the second shuffle this gives x = fs.y*ft.z, y = fs.z*ft.x, z = fs.x*ft.y. The w
        // product is computed but dropped by the 0xE mask.
        var fss = Vector128.Shuffle(fs, Vector128.Create(1, 2, 0, 3));
        var ftt = Vector128.Shuffle(ft, Vector128.Create(2, 0, 1, 3));
        var res = Ps2Float.VecMul(fss, ftt);
        if (updateFlags)
        {
            // 0xE covers x, y and z only, so ACC.w and the w flag bits are left alone.
            WriteAcc(res, 0xE);
        }
        else
        {
            WriteAccNoFlags(res, 0xE);
        }
    }

    /// <summary>
    ///     Ref-output overload: writes to a caller-provided accumulator instead of
    ///     the `ACC` field, so a caller can hold a local ACC copy and flush it at
    ///     the end of a block. `updateFlags=true` still updates the MAC/status flags.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ExecOpmula(ref Vector128<float> acc, Vector128<float> fs, Vector128<float> ft, bool updateFlags = true)
    {
        var fss = Vector128.Shuffle(fs, Vector128.Create(1, 2, 0, 3));
        var ftt = Vector128.Shuffle(ft, Vector128.Create(2, 0, 1, 3));
        var res = Ps2Float.VecMul(fss, ftt);
        if (updateFlags)
        {
            UpdateMacAndStatusFlags(res, 0xE);
        }
        // Flags are taken from res before blending, matching WriteAcc.
        acc = Ps2Vu0.BlendMask(acc, res, 0xE);
    }

    /// <summary>
    ///     Same cross-product as ExecOpmula, but returns ACC - (fsRot * ftRot)
    ///     without writing ACC.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Vector128<float> ExecOpmsub(Vector128<float> fs, Vector128<float> ft) => ExecOpmsub(ACC, fs, ft);

    /// <summary>
    ///     Pure OPMSUB as an expression: returns acc - (shuffled-fs × shuffled-ft).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> ExecOpmsub(Vector128<float> acc, Vector128<float> fs, Vector128<float> ft)
    {
        var fss = Vector128.Shuffle(fs, Vector128.Create(1, 2, 0, 3));
        var ftt = Vector128.Shuffle(ft, Vector128.Create(2, 0, 1, 3));
        var res = Ps2Float.VecMul(fss, ftt);
        return Ps2Float.VecSub(acc, res);
    }

    /// <summary>
    ///     RINIT: seed the random state from the low 23 bits of one of
    ///     the four Fs lanes, encoded as 1.0f | (bits & 0x7FFFFF).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ExecRinit(Vector128<float> fs, int fsf)
    {
        var u = Vector128.AsUInt32(fs).GetElement(fsf & 3);
        // Only the mantissa comes from Fs. Example: a lane with low bits 0 gives R = 0x3F800000,
        // which reads as 1.0.
        R = 0x3F800000 | (u & 0x7FFFFF);
    }

    /// <summary>
    ///     RGET: export the current R state as a float in every lane. The
    ///     float cast is a bit-level reinterpretation (UInt32BitsToSingle).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Vector128<float> ExecRget() => Vector128.Create(BitConverter.UInt32BitsToSingle(R));

    /// <summary>
    ///     RNEXT: one LFSR step:
    ///     nextR = 1.0f | ((R << 1) ^ (((R >> 4) ^ (R >> 22)) & 1)) & 0x7FFFFF
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Vector128<float> ExecRnext()
    {
        // With a zero mantissa (the Reset value), both taps are 0 and RNEXT keeps returning 1.0
        // until RINIT or RXOR changes R.
        var shift4 = (R >> 4) & 1;
        var shift22 = (R >> 22) & 1;
        var xx = R << 1;
        // The new bit 0 is bit 4 XOR bit 22 of the old R. Old bit 22 shifts into bit 23 and is
        // masked off, and the exponent is reasserted, so R stays in [1, 2).
        R = 0x3F800000 | ((xx ^ (shift4 ^ shift22)) & 0x7FFFFF);
        return Vector128.Create(BitConverter.UInt32BitsToSingle(R));
    }

    /// <summary>
    ///     RXOR: fold one Fs lane's low 23 bits into the R state.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ExecRxor(Vector128<float> fs, int fsf)
    {
        var u = Vector128.AsUInt32(fs).GetElement(fsf & 3);
        // The exponent of Fs is ignored and R's exponent is forced back, so R always reinterprets
        // as a float in [1, 2).
        R = 0x3F800000 | ((R ^ (u & 0x7FFFFF)) & 0x7FFFFF);
    }

    /// <summary>
    /// The VI value is the address; VI00 always kicks from address 0.
    /// </summary>
    public void ExecXgKick(int isReg) => ExecXgKickAddress(ReadVi(isReg));

    /// <summary>
    /// Sends the GIF packet at quadword address addr of data memory to OnXgKick. With
    /// XgKickUsesOnlyPacketData the length comes from walking the GIF tags up to the one with EOP
    /// set, and a packet that runs past the end of data memory continues at quadword 0; otherwise
    /// everything from addr to the end of data memory is sent and the GS stops at EOP.
    /// </summary>
    public void ExecXgKickAddress(ushort addr)
    {
        int qwords = DataMem.Length >> 4;
        int start = addr & (qwords - 1);
        TotalXgKicksExecuted++;
        if (!XgKickUsesOnlyPacketData)
        {
            OnXgKick?.Invoke(DataMem.AsSpan(start << 4));
            return;
        }

        int length = 0;
        while (length < qwords)
        {
            ulong tag = BinaryPrimitives.ReadUInt64LittleEndian(DataMem.AsSpan(((start + length) & (qwords - 1)) << 4, 8));
            ulong regs = tag >> 60;
            int nloop = (int)(tag & 0x7FFF);
            int nreg = regs == 0 ? 16 : (int)regs;
            int payload = ((tag >> 58) & 3) switch
            {
                0 => nloop * nreg,
                1 => (nloop * nreg + 1) >> 1,
                _ => nloop,
            };
            length += 1 + payload;
            if ((tag & 0x8000) != 0)
                break;
        }
        length = Math.Min(length, qwords);

        if (start + length <= qwords)
        {
            OnXgKick?.Invoke(DataMem.AsSpan(start << 4, length << 4));
            return;
        }
        byte[] packet = new byte[length << 4];
        int first = (qwords - start) << 4;
        DataMem.AsSpan(start << 4, first).CopyTo(packet);
        DataMem.AsSpan(0, packet.Length - first).CopyTo(packet.AsSpan(first));
        OnXgKick?.Invoke(packet);
    }
}
