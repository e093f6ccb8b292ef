/*
 * Runs VU1 microprograms against a Vu1State. Execute is the hot path: it masks the start address,
 * refreshes the AOT region mask only after uploads have dirtied regions, and runs either an AOT
 * program or the decoded executor, timing the call. It also feeds the per-frame recorder.
 * GetOrCompile and CompileProgram build cache entries whose delegate runs ExecuteDirect, which
 * walks micromem bundle by bundle with its own slot decoders and branch handling. The state shared
 * across calls is the invalidation masks, the seen-slot table and the cache, so
 * InvalidateMicroMemRange or InvalidateMicroMemHash must run after micromem writes for the next
 * Execute to rescan regions.
 */
namespace Castaway.GsRenderer.Vu1;

using System;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Text;
using Castaway.Core;
using Castaway.GsRenderer.Diagnostics;

/// <summary>
/// VU1 program cache and executor.
/// Each program start address is compiled once; execution prefers AOT programs and
/// falls back to the decoded executor.
/// </summary>
public sealed class Vu1Recompiler
{
    /// <summary>
    /// Compiled programs keyed by (start byte address, hash).
    /// </summary>
    private readonly Dictionary<(ushort StartByteAddr, uint Crc32Hash), Vu1CompiledProgram>
        _cache = [];

    /// <summary>
    /// One flag per 8-byte bundle slot (16 KB / 8 = 2048). Both GetOrCompile and Execute set it, so
    /// _seenSlotCount counts distinct masked start addresses from either path.
    /// </summary>
    private readonly bool[] _seenSlots = new bool[2048];
    /// <summary>
    /// Fallback interpreter, and the reference run when AOT verification is on. Invalidations are
    /// forwarded to it so its decoded state follows micromem writes.
    /// </summary>
    private readonly Vu1DecodedExecutor _decodedExecutor = new();
    /// <summary>
    /// Starts with every bit set so the first Execute scans all AOT regions before any program
    /// runs. Invalidations OR bits in, and Execute clears it to zero after rescanning.
    /// </summary>
    private uint _dirtyRegionMask = uint.MaxValue;

    /// <summary>Number of unique program start addresses seen.</summary>
    private int _seenSlotCount;

    /// <summary>Bitmask of AOT regions identified as loaded in micromem.</summary>
    private uint _regionMask;

    /// <summary>When true (default), time the program execution.</summary>
    public bool TimingEnabled { get; set; } = true;

    /// <summary>Optional per-frame recorder for the stall profiler.</summary>
    public FrameProfileRecorder? FrameRecorder { get; set; }

    /// <summary>
    /// Reports the larger of the seen-slot count and the cache size. Execute marks slots without
    /// adding cache entries, so the seen count can exceed the cache count.
    /// </summary>
    public int CachedProgramCount =>
        _seenSlotCount > _cache.Count ? _seenSlotCount : _cache.Count;

    /// <summary>
    /// Expose for diagnostics (get key set for warm-up count check).
    /// </summary>
    public IReadOnlyDictionary<(ushort, uint), Vu1CompiledProgram> Cache => _cache;

    /// <summary>
    /// Invalidate the decoded-program state and mark all AOT regions dirty.
    /// </summary>
    public void InvalidateMicroMemHash()
    {
        // Full invalidation: every AOT region is rescanned on the next Execute, whatever range was
        // written.
        _decodedExecutor.Invalidate();
        _dirtyRegionMask = uint.MaxValue;
    }

    /// <summary>
    /// Narrower form of InvalidateMicroMemHash. Only the AOT regions that the written byte range
    /// overlaps are marked for rescan, so untouched regions keep their identification.
    /// </summary>
    public void InvalidateMicroMemRange(int startByte, int length)
    {
        _decodedExecutor.InvalidateRange(startByte, length);
        _dirtyRegionMask |= Vu1AotPrograms.GetDirtyRegionMaskForRange(startByte, length);
    }

    /// <summary>
    /// Look up or compile a VU1 program starting at the given byte address.
    /// </summary>
    public Vu1CompiledProgram GetOrCompile(Vu1State vu, ushort startByteAddr)
    {
        // Clears the low three bits and anything above 0x3FFF, which aligns to an 8-byte bundle
        // inside 16 KB. For example, 0x4013 becomes 0x0010.
        startByteAddr &= 0x3FF8;

        // Key on the entry point only — not hashing the whole 16 KB micromem per kick.
        var key = (startByteAddr, 0u);
        // The hash part of the key is always 0, so each start address has at most one entry. A
        // later micromem upload does not replace it. The delegate still reads vu.MicroMem at call
        // time, but CompiledBundleCount and the emitted source reflect the bytes present at first
        // compile.
        if (!_cache.TryGetValue(key, out var program))
        {
            // Compile once. program.ExecuteDelegate runs the program via ExecuteDirect.
            program = CompileProgram(vu.MicroMem, startByteAddr, 0);
            _cache[key] = program;

            // Account the first-seen start address for the cache-size heuristic.
            int slot = startByteAddr >> 3;
            if (!_seenSlots[slot])
            {
                _seenSlots[slot] = true;
                _seenSlotCount++;
            }
        }

        return program;
    }

    /// <summary>
    /// Execute a VU1 program: look up or compile, then run.
    /// </summary>
    public void Execute(Vu1State vu, ushort startByteAddr)
    {
        // Same masking as GetOrCompile, so the program start, seen slot and recorder all use the
        // aligned address.
        startByteAddr &= 0x3FF8;
        vu.CurrentProgramStart = startByteAddr;

        int slot = startByteAddr >> 3;
        if (!_seenSlots[slot])
        {
            _seenSlots[slot] = true;
            _seenSlotCount++;
        }

        // Only rescan micromem when upload writes could have changed AOT-selected regions.
        if (_dirtyRegionMask != 0)
        {
            // Passes the previous mask and the dirty bits so only dirtied regions are
            // re-identified. Clearing the dirty mask afterwards lets kicks without uploads in
            // between skip the scan.
            _regionMask = Vu1AotPrograms.IdentifyLoadedRegions(vu.MicroMem, _regionMask, _dirtyRegionMask);
            _dirtyRegionMask = 0;
        }

        var recorder = FrameRecorder;
        long instrsBefore = recorder != null ? vu.TotalInstructionsExecuted : 0;
        long kicksBefore = recorder != null ? vu.TotalXgKicksExecuted : 0;
        // A zero t0 marks "not timed", and dt then stays 0, so TotalExecutionTicks grows only when
        // timing or recording is on.
        long t0 = TimingEnabled || recorder != null ? Stopwatch.GetTimestamp() : 0;

        // Verification replaces the normal dispatch entirely. Otherwise AOT is tried first, and
        // the decoded executor runs only when TryExecute reports that no AOT program matched this
        // entry and region mask.
        if (VerifyAot)
            ExecuteWithVerification(vu, startByteAddr);
        else if (!Vu1AotPrograms.TryExecute(vu, startByteAddr, _regionMask))
            _decodedExecutor.Execute(vu, startByteAddr);

        long dt = t0 == 0 ? 0 : Stopwatch.GetTimestamp() - t0;
        vu.TotalExecutionTicks += dt;
        vu.TotalProgramsExecuted++;

        // The recorder gets per-call deltas of the instruction and XGKICK counters taken before
        // and after this one program.
        recorder?.RecordVu1Call(startByteAddr, dt,
                                vu.TotalInstructionsExecuted - instrsBefore,
                                vu.TotalXgKicksExecuted - kicksBefore);
    }

    /// <summary>
    /// Read once, when the type initializes. Changing the environment variable later has no effect
    /// on a running process.
    /// </summary>
    private static readonly bool VerifyAot =
        System.Environment.GetEnvironmentVariable("CASTAWAY_VERIFY_VU1_AOT") == "1";

    /// <summary>
    /// Runs the program twice from the same starting state and throws if the results differ. During
    /// the AOT run, kicks are only captured. During the decoded run they are captured and also
    /// forwarded to the original handler, so downstream consumers see exactly one set of kicks. The
    /// decoded run's state is left in place as the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExecuteWithVerification(Vu1State vu, ushort startByteAddr)
    {
        // Snapshot state, run AOT, snapshot, restore, run decoded, compare.
        Vector128<float>[] vfBefore = (Vector128<float>[])vu.VF.Clone();
        ushort[] viBefore = (ushort[])vu.VI.Clone();
        byte[] dataBefore = (byte[])vu.DataMem.Clone();
        var accBefore = vu.ACC;
        float qBefore = vu.Q, pBefore = vu.P, iBefore = vu.I;
        uint rBefore = vu.R, clipBefore = vu.ClipFlags;
        ushort macBefore = vu.MacFlags, statBefore = vu.StatusFlags;
        ushort tpcBefore = vu.Tpc;
        long instrBefore = vu.TotalInstructionsExecuted;

        // The original XGKICK handler is saved so it can be restored after each run and chained
        // during the decoded run.
        var origXg = vu.OnXgKick;
        var aotKicks = new List<byte[]>();
        vu.OnXgKick = span => { aotKicks.Add(span.ToArray()); };
        bool aotRan = Vu1AotPrograms.TryExecute(vu, startByteAddr, _regionMask);

        vu.OnXgKick = origXg;
        // On a miss, nothing has been compared and the decoded executor runs normally, forwarding
        // kicks through the restored handler.
        if (!aotRan)
        {
            Console.WriteLine($"[VU1 AOT MISS] 0x{startByteAddr:X4} mask=0x{_regionMask:X}");
            _decodedExecutor.Execute(vu, startByteAddr);
            return;
        }
        // Snapshot AOT result
        Vector128<float>[] vfAot = (Vector128<float>[])vu.VF.Clone();
        ushort[] viAot = (ushort[])vu.VI.Clone();
        byte[] dataAot = (byte[])vu.DataMem.Clone();
        var accAot = vu.ACC;
        float qAot = vu.Q, pAot = vu.P, iAot = vu.I;
        uint rAot = vu.R, clipAot = vu.ClipFlags;
        ushort macAot = vu.MacFlags, statAot = vu.StatusFlags;
        ushort tpcAot = vu.Tpc;
        long instrAot = vu.TotalInstructionsExecuted;

        // Restore pre-state
        Array.Copy(vfBefore, vu.VF, 32);
        Array.Copy(viBefore, vu.VI, 16);
        Array.Copy(dataBefore, vu.DataMem, dataBefore.Length);
        vu.ACC = accBefore; vu.Q = qBefore; vu.P = pBefore; vu.I = iBefore; vu.R = rBefore;
        vu.ClipFlags = clipBefore; vu.MacFlags = macBefore; vu.StatusFlags = statBefore;
        vu.Tpc = tpcBefore; vu.TotalInstructionsExecuted = instrBefore;
        // Capture kicks during decoded execution
        var decKicks = new List<byte[]>();
        vu.OnXgKick = span => { decKicks.Add(span.ToArray()); origXg?.Invoke(span); };
        _decodedExecutor.Execute(vu, startByteAddr);
        vu.OnXgKick = origXg;

        // Compare
        bool ok = true;
        int badVf = -1;
        // Only the first mismatching VF index is kept, for the exception message.
        for (int i = 0; i < 32; i++)
            if (!vfAot[i].Equals(vu.VF[i])) { ok = false; badVf = i; break; }
        bool viOk = true;
        for (int i = 0; i < 16; i++) if (viAot[i] != vu.VI[i]) { viOk = false; break; }
        bool dataOk = dataAot.AsSpan().SequenceEqual(vu.DataMem);
        bool kickOk = aotKicks.Count == decKicks.Count;
        // Kicks must match in count and, pair by pair, in every byte and in order.
        for (int i = 0; kickOk && i < aotKicks.Count; i++)
            if (!aotKicks[i].AsSpan().SequenceEqual(decKicks[i])) { kickOk = false; break; }
        bool stateOk = instrAot == vu.TotalInstructionsExecuted
            && tpcAot == vu.Tpc && qAot.Equals(vu.Q) && pAot.Equals(vu.P)
            && iAot.Equals(vu.I) && rAot == vu.R && clipAot == vu.ClipFlags
            && accAot.Equals(vu.ACC) && macAot == vu.MacFlags && statAot == vu.StatusFlags;
        // Any mismatch throws with both sides' counters, PC, flags and scalars in the message. By
        // then the decoded run's state is already in vu.
        if (!(ok && viOk && dataOk && kickOk && stateOk))
            throw new InvalidOperationException(
                $"[VU1 AOT MISMATCH] entry=0x{startByteAddr:X4} aotInstr={instrAot} decInstr={vu.TotalInstructionsExecuted} " +
                $"aotTpc=0x{tpcAot:X4} decTpc=0x{vu.Tpc:X4} aotKicks={aotKicks.Count} decKicks={decKicks.Count} " +
                $"accEq={accAot.Equals(vu.ACC)} vfEq={ok}(bad={badVf}) viEq={viOk} dataEq={dataOk} kickEq={kickOk} " +
                $"mac={macAot:X4}/{vu.MacFlags:X4} st={statAot:X4}/{vu.StatusFlags:X4} q={qAot}/{vu.Q} p={pAot}/{vu.P} i={iAot}/{vu.I} clip={clipAot:X}/{vu.ClipFlags:X}");
    }

    /// <summary>
    /// Compile a VU1 program from 16KB micro memory starting at the given byte address.
    /// </summary>
    public static Vu1CompiledProgram CompileProgram(ReadOnlySpan<byte> microMem, ushort startByteAddr, uint crc32Hash)
    {
        // Applies the same alignment as GetOrCompile, so direct callers with unaligned addresses
        // get the same program key and entry.
        startByteAddr &= 0x3FF8;
        int count = CountBundles(microMem, startByteAddr);

        var program = new Vu1CompiledProgram
        {
            StartByteAddr = startByteAddr,
            Crc32Hash = crc32Hash,
            EmittedCSharpSource = $"// Program: Vu1Prog_{startByteAddr:X4}_{crc32Hash:X8}\n// Slots: {count}\n",
            CompiledBundleCount = count,
        };

        // The lambda captures the masked start and runs ExecuteDirect against whatever vu.MicroMem
        // holds when it is invoked, not a copy taken now.
        program.ExecuteDelegate = (vu) => ExecuteDirect(vu, startByteAddr);

        return program;
    }

    private static int CountBundles(ReadOnlySpan<byte> microMem, ushort startByteAddr)
    {
        // Starting bundle index, 0 to 2047.
        int pc = (startByteAddr >> 3) & 0x7FF;
        int count = 1;
        for (int i = pc; i < 2048; i++)
        {
            // Reads bytes 4 to 7 of each bundle, the word ReadSlot returns as the upper word,
            // despite the local name. Bit 30 of that word is what ExecuteDirect treats as the
            // E-bit.
            uint lower = System.Buffers.Binary.BinaryPrimitives.ReadUInt32LittleEndian(microMem.Slice((i * 8) + 4, 4));
            // The count includes the E-bit bundle and its delay slot. For example, start slot 10
            // with the E-bit at slot 12 gives 12 - 10 + 2 = 4. If no E-bit appears before slot
            // 2047, the count stays 1.
            if ((lower & (1 << 30)) != 0) { count = i - pc + 2; break; }
        }
        return count;
    }

    /// <summary>Execute one 64-bit bundle (upper + lower) inline. Shared by main and branch delay path.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void ExecBundle(Vu1State vu, uint upper, uint lower)
    {
        // With the I-bit set, the lower word is a float immediate rather than an instruction, so
        // every lower-slot decode below is skipped.
        bool iBit = (upper & (1u << 31)) != 0;

        // WaitQ/WaitP check (must happen before Q/P register use)
        if (!iBit && ((lower >> 25) & 0x7F) == 0x40 && (lower & 0x3F) >= 0x3C)
        {
            // Rebuilds the 7-bit extended function: bits 6 to 10 move to positions 2 to 6, and the
            // low two bits stay. Values 0x38 to 0x3B are the Q-unit group and 0x70 to 0x7E the
            // P-unit group. Waiting here first lets the upper slot read Q, and the lower slot read
            // P, with completed results.
            uint waitFunc = ((lower >> 4) & 0x7C) | (lower & 3);
            if (waitFunc is >= 0x38 and <= 0x3B) vu.WaitQ();
            else if (waitFunc is >= 0x70 and <= 0x7E) vu.WaitP();
        }

        // The upper slot's VF result is held here instead of written immediately. The lower slot
        // then reads the VF values from before this bundle, and the write lands afterwards.
        int pendingReg = 0;
        Vector128<float> pendingVal = default;
        uint pendingMask = 0;
        if ((upper & 0x7FFFFFF) != 0x2FF)
        {
            // Field layout: dest mask in bits 21 to 24, ft in 16 to 20, fs in 11 to 15, fd in 6 to
            // 10, opcode in 0 to 5.
            uint destU = (upper >> 21) & 0xF;
            int ftU = (int)((upper >> 16) & 0x1F);
            int fsU = (int)((upper >> 11) & 0x1F);
            int fdU = (int)((upper >> 6) & 0x1F);
            uint opU = upper & 0x3F;
            ExecUpperSlot(vu, upper, destU, fdU, fsU, ftU, opU, ref pendingReg, ref pendingVal, ref pendingMask);
        }
        // Categories 0x20 to 0x2F are skipped because ExecuteDirect decodes branches itself before
        // the bundle runs. The two literal values are treated as no-ops.
        if (!iBit && lower != 0x8000033C && lower != 0)
        {
            uint lfU = (lower >> 25) & 0x7F;
            if (lfU is < 0x20 or > 0x2F)
                ExecLowerNonBranchSlot(vu, lower);
        }
        // Commit VF write after lower executes.
        if (pendingMask != 0)
            vu.WriteVf(pendingReg, pendingVal, pendingMask);
        if (iBit) vu.I = System.BitConverter.UInt32BitsToSingle(lower);
    }

    /// <summary>
    /// Decodes one upper-slot word. Ops 60 and above take an extended sub-opcode and either write
    /// ACC directly or defer a VF write to ft. Lower ops compute a vector, update MAC and status
    /// flags, and defer the write to fd. Deferred writes go through the ref parameters, which
    /// ExecBundle commits after the lower slot.
    /// </summary>
    private static void ExecUpperSlot(Vu1State vu, uint upper, uint dest, int fd, int fs, int ft,
                                       uint op, ref int pendingReg, ref Vector128<float> pendingVal, ref uint pendingMask)
    {
        var srcVal = vu.ReadVf(fs);
        var ftVal = vu.ReadVf(ft);
        if (op >= 60)
        {
            // Extended sub-opcode, built the same way as in the WaitQ/WaitP check. For example,
            // bits 6 to 10 = 0b00010 and low bits = 3 give (0x02 << 2) | 3 = 0x0B, which falls in
            // the multiply-accumulate-with-broadcast group.
            uint sub = ((upper >> 4) & 0x7C) | (upper & 3);
            // The low two bits select which ft element is broadcast to all four lanes. The four
            // cases in each group share one body for that reason.
            uint bc = upper & 3;
            var splatBc = Ps2Vu0.BroadcastBc(ftVal, bc);
            var ivec = Vector128.Create(vu.I);
            var qvec = Vector128.Create(vu.Q);
            switch (sub)
            {
                // Extended ops that write ACC pass the dest mask to WriteAcc. Sub-opcodes with no
                // case, for example 0x2B, change nothing.
                case 0x00: case 0x01: case 0x02: case 0x03: vu.WriteAcc(Ps2Float.VecAdd(srcVal, splatBc), dest); break;
                case 0x04: case 0x05: case 0x06: case 0x07: vu.WriteAcc(Ps2Float.VecSub(srcVal, splatBc), dest); break;
                case 0x08: case 0x09: case 0x0A: case 0x0B: vu.WriteAcc(Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(srcVal, splatBc)), dest); break;
                case 0x0C: case 0x0D: case 0x0E: case 0x0F: vu.WriteAcc(Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(srcVal, splatBc)), dest); break;
                // These conversions and the absolute-value op write to ft, not fd, using the dest
                // mask. The second argument is the number of fraction bits: 0, 4, 12 or 15.
                case 0x10: pendingReg = ft; pendingVal = Vu1State.ExecItof(srcVal, 0); pendingMask = dest; break;
                case 0x11: pendingReg = ft; pendingVal = Vu1State.ExecItof(srcVal, 4); pendingMask = dest; break;
                case 0x12: pendingReg = ft; pendingVal = Vu1State.ExecItof(srcVal, 12); pendingMask = dest; break;
                case 0x13: pendingReg = ft; pendingVal = Vu1State.ExecItof(srcVal, 15); pendingMask = dest; break;
                case 0x14: pendingReg = ft; pendingVal = Vu1State.ExecFtoi(srcVal, 0); pendingMask = dest; break;
                case 0x15: pendingReg = ft; pendingVal = Vu1State.ExecFtoi(srcVal, 4); pendingMask = dest; break;
                case 0x16: pendingReg = ft; pendingVal = Vu1State.ExecFtoi(srcVal, 12); pendingMask = dest; break;
                case 0x17: pendingReg = ft; pendingVal = Vu1State.ExecFtoi(srcVal, 15); pendingMask = dest; break;
                case 0x18: case 0x19: case 0x1A: case 0x1B: vu.WriteAcc(Ps2Float.VecMul(srcVal, splatBc), dest); break;
                case 0x1C: vu.WriteAcc(Ps2Float.VecMul(srcVal, qvec), dest); break;
                case 0x1D: pendingReg = ft; pendingVal = Vu1State.ExecAbs(srcVal); pendingMask = dest; break;
                case 0x1E: vu.WriteAcc(Ps2Float.VecMul(srcVal, ivec), dest); break;
                case 0x1F: vu.ExecClip(srcVal, ftVal); break;
                case 0x20: vu.WriteAcc(Ps2Float.VecAdd(srcVal, qvec), dest); break;
                case 0x21: vu.WriteAcc(Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(srcVal, qvec)), dest); break;
                case 0x22: vu.WriteAcc(Ps2Float.VecAdd(srcVal, ivec), dest); break;
                case 0x23: vu.WriteAcc(Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(srcVal, ivec)), dest); break;
                case 0x24: vu.WriteAcc(Ps2Float.VecSub(srcVal, qvec), dest); break;
                case 0x25: vu.WriteAcc(Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(srcVal, qvec)), dest); break;
                case 0x26: vu.WriteAcc(Ps2Float.VecSub(srcVal, ivec), dest); break;
                case 0x27: vu.WriteAcc(Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(srcVal, ivec)), dest); break;
                case 0x28: vu.WriteAcc(Ps2Float.VecAdd(srcVal, ftVal), dest); break;
                case 0x29: vu.WriteAcc(Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(srcVal, ftVal)), dest); break;
                case 0x2A: vu.WriteAcc(Ps2Float.VecMul(srcVal, ftVal), dest); break;
                case 0x2C: vu.WriteAcc(Ps2Float.VecSub(srcVal, ftVal), dest); break;
                case 0x2D: vu.WriteAcc(Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(srcVal, ftVal)), dest); break;
                case 0x2E: vu.ExecOpmula(srcVal, ftVal, true); break;
            }
            // Extended ops return without the flag update and fd write applied to the lower ops
            // below.
            return;
        }
        // Computation slot (op 0x00-0x2F but not >= 60)
        uint bc2 = op & 3;
        var splat = Ps2Vu0.BroadcastBc(ftVal, bc2);
        var iv2 = Vector128.Create(vu.I);
        var qv2 = Vector128.Create(vu.Q);
        Vector128<float> computed;
        switch (op)
        {
            // Op values with no case leave computed equal to fs unchanged. The flags update and
            // the fd write still happen for them.
            case 0x00: case 0x01: case 0x02: case 0x03: computed = Ps2Float.VecAdd(srcVal, splat); break;
            case 0x04: case 0x05: case 0x06: case 0x07: computed = Ps2Float.VecSub(srcVal, splat); break;
            case 0x08: case 0x09: case 0x0A: case 0x0B: computed = Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(srcVal, splat)); break;
            case 0x0C: case 0x0D: case 0x0E: case 0x0F: computed = Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(srcVal, splat)); break;
            case 0x10: case 0x11: case 0x12: case 0x13: computed = Ps2Vu0.VecMax(srcVal, splat); break;
            case 0x14: case 0x15: case 0x16: case 0x17: computed = Ps2Vu0.VecMin(srcVal, splat); break;
            case 0x18: case 0x19: case 0x1A: case 0x1B: computed = Ps2Float.VecMul(srcVal, splat); break;
            case 0x1C: computed = Ps2Float.VecMul(srcVal, qv2); break;
            case 0x1D: computed = Ps2Vu0.VecMax(srcVal, iv2); break;
            case 0x1E: computed = Ps2Float.VecMul(srcVal, iv2); break;
            case 0x1F: computed = Ps2Vu0.VecMin(srcVal, iv2); break;
            case 0x20: computed = Ps2Float.VecAdd(srcVal, qv2); break;
            case 0x21: computed = Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(srcVal, qv2)); break;
            case 0x22: computed = Ps2Float.VecAdd(srcVal, iv2); break;
            case 0x23: computed = Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(srcVal, iv2)); break;
            case 0x24: computed = Ps2Float.VecSub(srcVal, qv2); break;
            case 0x25: computed = Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(srcVal, qv2)); break;
            case 0x26: computed = Ps2Float.VecSub(srcVal, iv2); break;
            case 0x27: computed = Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(srcVal, iv2)); break;
            case 0x28: computed = Ps2Float.VecAdd(srcVal, ftVal); break;
            case 0x29: computed = Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(srcVal, ftVal)); break;
            case 0x2A: computed = Ps2Float.VecMul(srcVal, ftVal); break;
            case 0x2B: computed = Ps2Vu0.VecMax(srcVal, ftVal); break;
            case 0x2C: computed = Ps2Float.VecSub(srcVal, ftVal); break;
            case 0x2D: computed = Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(srcVal, ftVal)); break;
            case 0x2E: computed = vu.ExecOpmsub(srcVal, ftVal); break;
            case 0x2F: computed = Ps2Vu0.VecMin(srcVal, ftVal); break;
            default: computed = srcVal; break;
        }
        // The op-0x2E result updates flags and writes under a fixed mask of 0xE instead of the
        // instruction's dest field. All other ops use dest.
        vu.UpdateMacAndStatusFlags(computed, op == 0x2E ? 0xEu : dest);
        // Register 0 is never written, but the MAC and status flags above are still updated.
        if (fd != 0)
        {
            pendingReg = fd;
            pendingVal = computed;
            pendingMask = op == 0x2E ? 0xEu : dest;
        }
    }

    /// <summary>Execute a non-branch lower slot (LOAD/STORE/integer/FDIV/RNEXT/MFP/…).</summary>
    private static void ExecLowerNonBranchSlot(Vu1State vu, uint lower)
    {
        // Lower-word layout: category in bits 25 to 31, dest in 21 to 24, it in 16 to 20, id in 11
        // to 15, the field named isEnd in 6 to 10, and an 11-bit immediate in 0 to 10.
        uint lfCategory = (lower >> 25) & 0x7F;
        uint dest = (lower >> 21) & 0xF;
        int it = (int)((lower >> 16) & 0x1F);
        int id = (int)((lower >> 11) & 0x1F);
        int isEnd = (int)((lower >> 6) & 0x1F);
        // Example: a raw field of 0x7FF sign-extends to -1, and 0x3FF stays 1023.
        int imm11 = SignExtend11((int)(lower & 0x7FF));
        // A 15-bit unsigned immediate made from the four dest bits above the low 11 bits. For
        // example, dest = 0x2 and low bits 0x005 give (2 << 11) | 5 = 0x1005.
        ushort immUnsigned = (ushort)(((lower >> 21) & 0xF) << 11 | (lower & 0x7FF));

        switch (lfCategory)
        {
            case 0x00: // LQ
            {
                // In C#, + binds tighter than &, so the sum of base and offset wraps into 1024
                // quadword addresses. For example, 0x3FE + 5 = 0x403 becomes 0x003.
                int addr = vu.ReadViSigned(id) + imm11 & 0x3FF;
                vu.WriteVfNoFlags(it, vu.LoadQuadword(addr), dest);
                break;
            }
            case 0x01: // SQ
            {
                int addr = vu.ReadViSigned(it) + imm11 & 0x3FF;
                vu.StoreQuadword(addr, vu.ReadVf(id), dest);
                break;
            }
            case 0x04: // ILW
            {
                int addr = vu.ReadViSigned(id) + imm11 & 0x3FF;
                vu.WriteVi(it, vu.LoadInt16(addr, dest));
                break;
            }
            case 0x05: // ISW
            {
                int addr = vu.ReadViSigned(id) + imm11 & 0x3FF;
                vu.StoreInt16(addr, vu.ReadVi(it), dest);
                break;
            }
            case 0x08: // IADDIU
                // The ushort cast wraps the result modulo 65536, so subtracting past zero wraps to
                // the top.
                vu.WriteVi(it, (ushort)(vu.ReadVi(id) + immUnsigned));
                break;
            case 0x09: // ISUBIU
                vu.WriteVi(it, (ushort)(vu.ReadVi(id) - immUnsigned));
                break;
            case 0x10: // FCEQ
                // The clip-flag compare ops write their 0/1 result to VI register 1, not to it.
                // Only the low 24 bits of the lower word are compared.
                vu.WriteVi(1, (ushort)((vu.ClipFlags & 0xFFFFFF) == (lower & 0xFFFFFF) ? 1 : 0));
                break;
            case 0x11: // FCSET
                vu.ClipFlags = lower & 0xFFFFFF;
                break;
            case 0x12: // FCAND
                vu.WriteVi(1, (ushort)((vu.ClipFlags & (lower & 0xFFFFFF)) != 0 ? 1 : 0));
                break;
            case 0x13: // FCOR
                vu.WriteVi(1, (ushort)(((vu.ClipFlags | lower) & 0xFFFFFF) == 0xFFFFFF ? 1 : 0));
                break;
            case 0x15: // FSSET
                // Keeps bits 0 to 5 of the current status and replaces bits 6 to 11 with the lower
                // word's bits 6 to 11.
                vu.StatusFlags = (ushort)((vu.StatusFlags & 0x3F) | (int)(lower & 0xFC0));
                break;
            case 0x16: // FSAND
                vu.WriteVi(it, (ushort)(vu.StatusFlags & (lower & 0xFFF)));
                break;
            case 0x17: // FSOR
                vu.WriteVi(it, (ushort)((vu.StatusFlags | (lower & 0xFFF)) & 0xFFF));
                break;
            case 0x18: // FMEQ
                vu.WriteVi(it, (ushort)(vu.MacFlags == vu.ReadVi(id) ? 1 : 0));
                break;
            case 0x1A: // FMAND
                vu.WriteVi(it, (ushort)(vu.MacFlags & vu.ReadVi(id)));
                break;
            case 0x1B: // FMOR
                vu.WriteVi(it, (ushort)(vu.MacFlags | vu.ReadVi(id)));
                break;
            case 0x1C: // FCGET
                vu.WriteVi(it, (ushort)(vu.ClipFlags & 0xFFF));
                break;
            case 0x40:
                // Argument order matters. ExecLower40's parameter named id receives bits 6 to 10
                // (isEnd here), and its parameter named isReg receives bits 11 to 15 (id here).
                ExecLower40(vu, lower, dest, isEnd, id, it);
                break;
        }
    }

    /// <summary>
    /// Handles lower category 0x40. Functions below 60 are register-to-register and small-immediate
    /// integer ops. The rest use the extended sub-opcode for moves, indexed loads and stores, Q and
    /// P unit ops, random-number ops and XGKICK. Parameter id carries bits 6 to 10, isReg bits 11
    /// to 15 and it bits 16 to 20.
    /// </summary>
    private static void ExecLower40(Vu1State vu, uint lower, uint dest, int id, int isReg, int it)
    {
        uint func = lower & 0x3F;
        if (func < 60)
        {
            // Integer ops
            int signedImm = SignExtend5(id);
            // Function numbers without a case here do nothing. Results are truncated to 16 bits by
            // the ushort cast.
            switch (func)
            {
                case 48: vu.WriteVi(id, (ushort)(vu.ReadVi(isReg) + vu.ReadVi(it))); break;
                case 49: vu.WriteVi(id, (ushort)(vu.ReadVi(isReg) - vu.ReadVi(it))); break;
                case 50: vu.WriteVi(it, (ushort)(vu.ReadVi(isReg) + signedImm)); break;
                case 52: vu.WriteVi(id, (ushort)(vu.ReadVi(isReg) & vu.ReadVi(it))); break;
                case 53: vu.WriteVi(id, (ushort)(vu.ReadVi(isReg) | vu.ReadVi(it))); break;
            }
            return;
        }

        // fsf (bits 21 and 22) and ftf (bits 23 and 24) select one element of the fs or ft vector
        // for the scalar ops below.
        uint sub = ((lower >> 4) & 0x7C) | (lower & 3);
        int fsf = (int)((lower >> 21) & 0x3);
        int ftf = (int)((lower >> 23) & 0x3);
        switch (sub)
        {
            case 0x30: vu.WriteVfNoFlags(it, vu.ReadVf(isReg), dest); break; // MOVE
            case 0x31: vu.WriteVfNoFlags(it, Vu1State.ExecMr32(vu.ReadVf(isReg)), dest); break; // MR32
            // Post-increment: load from the register's address, then advance it within 0 to 0x3FF.
            // For example, 0x3FF wraps to 0. Store-increment in the next case does the same with
            // it as the base.
            case 0x34: { ushort a = vu.ReadVi(isReg); vu.WriteVfNoFlags(it, vu.LoadQuadword(a & 0x3FF), dest); vu.WriteVi(isReg, (ushort)((a + 1) & 0x3FF)); break; } // LQI
            case 0x35: { ushort a = vu.ReadVi(it); vu.StoreQuadword(a & 0x3FF, vu.ReadVf(isReg), dest); vu.WriteVi(it, (ushort)((a + 1) & 0x3FF)); break; } // SQI
            // Pre-decrement: the base is decremented and wrapped first, so 0 becomes 0x3FF, and
            // the access then uses the new value.
            case 0x36: { ushort a = (ushort)((vu.ReadVi(isReg) - 1) & 0x3FF); vu.WriteVi(isReg, a); vu.WriteVfNoFlags(it, vu.LoadQuadword(a), dest); break; } // LQD
            case 0x37: { ushort a = (ushort)((vu.ReadVi(it) - 1) & 0x3FF); vu.WriteVi(it, a); vu.StoreQuadword(a, vu.ReadVf(isReg), dest); break; } // SQD
            // Results go into the Q queue with a latency in cycles (7, 7 or 13). They become
            // visible later or at the next WaitQ, as ExecBundle's pre-check shows.
            case 0x38: vu.QueueQ(Ps2Float.Div(vu.ReadVf(isReg).GetElement(fsf), vu.ReadVf(it).GetElement(ftf)), 7); break;
            case 0x39: vu.QueueQ(Ps2Float.Sqrt(vu.ReadVf(it).GetElement(ftf)), 7); break;
            case 0x3A: vu.QueueQ(Ps2Float.Rsqrt(vu.ReadVf(isReg).GetElement(fsf), vu.ReadVf(it).GetElement(ftf)), 13); break;
            case 0x3B: vu.WaitQ(); break;
            // Takes the raw bits of one VF element and keeps the low 16 bits.
            case 0x3C: vu.WriteVi(it, (ushort)vu.ReadVf(isReg).AsUInt32().GetElement(fsf)); break; // MTIR
            case 0x3D: vu.WriteVfNoFlags(it, Vector128.Create((int)vu.ReadViSigned(isReg)).AsSingle(), dest); break; // MFIR
            case 0x3E: vu.WriteVi(it, vu.LoadInt16(vu.ReadVi(isReg) & 0x3FF, dest)); break; // ILWR
            case 0x3F: vu.StoreInt16(vu.ReadVi(isReg) & 0x3FF, vu.ReadVi(it), dest); break; // ISWR
            case 0x40: vu.WriteVfNoFlags(it, vu.ExecRnext(), dest); break; // RNEXT
            case 0x41: vu.WriteVfNoFlags(it, vu.ExecRget(), dest); break; // RGET
            case 0x42: vu.ExecRinit(vu.ReadVf(isReg), fsf); break; // RINIT
            case 0x43: vu.ExecRxor(vu.ReadVf(isReg), fsf); break; // RXOR
            case 0x64: vu.WriteVfNoFlags(it, Vector128.Create(vu.P), dest); break; // MFP
            case 0x68: vu.WriteVi(it, vu.Top); break; // TOP
            case 0x69: vu.WriteVi(it, vu.Itop); break; // ITOP
            case 0x6C: vu.ExecXgKick(isReg); break; // XGKICK
            // The P-unit ops compute a scalar from x, y, z (or all four lanes for the sum) and
            // queue it with an op-specific latency. The value reaches VF only through a later op
            // that reads P.
            case 0x70: { var v = vu.ReadVf(isReg); vu.QueueP(v[0] * v[0] + v[1] * v[1] + v[2] * v[2], 11); break; } // ESADD
            case 0x71: { var v = vu.ReadVf(isReg); float d = v[0] * v[0] + v[1] * v[1] + v[2] * v[2]; vu.QueueP(Ps2Float.Div(1f, d), 18); break; } // ERSADD
            case 0x72: { var v = vu.ReadVf(isReg); float d = v[0] * v[0] + v[1] * v[1] + v[2] * v[2]; vu.QueueP(Ps2Float.Sqrt(d), 18); break; } // ELENG
            case 0x73: { var v = vu.ReadVf(isReg); float d = v[0] * v[0] + v[1] * v[1] + v[2] * v[2]; vu.QueueP(Ps2Float.Rsqrt(1f, d), 24); break; } // ERLENG
            case 0x74: { var v = vu.ReadVf(isReg); vu.QueueP(MathF.Atan2(v[1], v[0]), 54); break; } // EATANxy
            case 0x75: { var v = vu.ReadVf(isReg); vu.QueueP(MathF.Atan2(v[2], v[0]), 54); break; } // EATANxz
            case 0x76: { var v = vu.ReadVf(isReg); vu.QueueP(v[0] + v[1] + v[2] + v[3], 12); break; } // ESUM
            case 0x78: vu.QueueP(Ps2Float.Sqrt(vu.ReadVf(isReg).GetElement(fsf)), 12); break;
            case 0x79: vu.QueueP(Ps2Float.Rsqrt(1f, vu.ReadVf(isReg).GetElement(fsf)), 18); break;
            case 0x7A: vu.QueueP(Ps2Float.Div(1f, vu.ReadVf(isReg).GetElement(fsf)), 12); break;
            case 0x7B: vu.WaitP(); break;
            case 0x7C: vu.QueueP(MathF.Sin(vu.ReadVf(isReg).GetElement(fsf)), 29); break;
            case 0x7D: vu.QueueP(MathF.Atan(vu.ReadVf(isReg).GetElement(fsf)), 54); break;
            case 0x7E: vu.QueueP(MathF.Exp(-vu.ReadVf(isReg).GetElement(fsf)), 44); break;
        }
    }

    /// <summary>
    /// Load the 64-bit bundle at micromem slot <paramref name="slot"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static (uint upper, uint lower) ReadSlot(byte[] microMem, int slot)
    {
        // The slot index is wrapped to 0 to 2047, and the byte offset reaches at most 0x3FF8, so
        // the array must hold at least 16 KB. The 8 bytes are read in host byte order. On a
        // little-endian host the upper word is bytes 4 to 7 and the lower word bytes 0 to 3.
        int off = (slot & 0x7FF) << 3;
        ulong raw = Unsafe.ReadUnaligned<ulong>(in microMem[off]);
        return ((uint)(raw >> 32), (uint)raw);
    }

    /// <summary>
    /// Execute one VU1 program directly, walking micromem bundles from the given start address.
    /// </summary>
    public static void ExecuteDirect(Vu1State vu, ushort startByteAddr)
    {
        // Interprets micromem from the start slot until an E-bit ends the program or the step
        // budget runs out. Branches are decoded here, before each bundle runs. The delay slot
        // after a branch or E-bit runs before control moves. Tpc is left as the byte address of
        // the bundle that would follow.
        var microMem = vu.MicroMem;
        int pc = (startByteAddr >> 3) & 0x7FF;
        // Caps the walk at 65,536 bundles (32 passes over all 2048 slots). If it is exhausted, the
        // loop simply stops and Tpc is not updated.
        int safetyCounter = 2048 * 32;
        // Pipelines are flushed and the cycle count reset, so no queued Q or P result or cycle
        // state carries over from the previous program.
        vu.FlushPipelines();
        vu.CurrentCycle = 0;

        while (safetyCounter-- > 0)
        {
            var (upper, lower) = ReadSlot(microMem, pc);
            bool iBit = (upper & (1u << 31)) != 0;
            bool eBit = (upper & (1u << 30)) != 0;

            // Pre-detect lower-slot branch instructions. The branch condition and target are
            // captured BEFORE ExecBundle for this slot and its delay slot run, so they see the
            // VI values in effect at the branch.
            bool branchTaken = false;
            // Targets and link values are slot indices, not byte addresses, and are stored into VI
            // as such.
            int branchTarget = 0;
            int branchLinkReg = 0;
            ushort branchLinkAddr = 0;
            if (!iBit)
            {
                uint lowerFunc = (lower >> 25) & 0x7F;
                if (lowerFunc is >= 0x20 and <= 0x2F)
                {
                    int it = (int)((lower >> 16) & 0x1F);
                    int id = (int)((lower >> 11) & 0x1F);
                    // Branch offsets count bundles from the bundle after the delay slot. For
                    // example, pc = 100 and imm11 = -5 give target (101 - 5) & 0x7FF = 96.
                    int imm11 = SignExtend11((int)(lower & 0x7FF));
                    int afterDelay = pc + 1 & 0x7FF;
                    switch (lowerFunc)
                    {
                        case 0x20: // B (PC-relative branch)
                            branchTaken = true;
                            branchTarget = afterDelay + imm11 & 0x7FF;
                            break;
                        case 0x21: // BAL (PC-relative branch and link)
                            branchTaken = true;
                            branchTarget = afterDelay + imm11 & 0x7FF;
                            branchLinkReg = it;
                            // The link value is the bundle after the delay slot, where execution
                            // resumes on return. For example, a link at slot 100 stores 102.
                            branchLinkAddr = (ushort)((pc + 2) & 0x7FF);
                            break;
                        case 0x24: // JR (branch to register)
                            branchTaken = true;
                            // Register jumps use the VI value directly as a slot index, masked to
                            // 11 bits.
                            branchTarget = vu.ReadViForBranch(id) & 0x7FF;
                            break;
                        case 0x25: // JALR (branch to register and link)
                            branchTaken = true;
                            branchTarget = vu.ReadViForBranch(id) & 0x7FF;
                            branchLinkReg = it;
                            branchLinkAddr = (ushort)((pc + 2) & 0x7FF);
                            break;
                        case 0x28: // IBEQ
                            branchTaken = vu.ReadViForBranch(it) == vu.ReadViForBranch(id);
                            branchTarget = afterDelay + imm11 & 0x7FF;
                            break;
                        case 0x29: // IBNE
                            branchTaken = !(vu.ReadViForBranch(it) == vu.ReadViForBranch(id));
                            branchTarget = afterDelay + imm11 & 0x7FF;
                            break;
                        case 0x2C: // IBLTZ
                            // The signed reads interpret VI as 16-bit two's complement, so 0x8000
                            // counts as negative.
                            branchTaken = vu.ReadViSignedForBranch(id) < 0;
                            branchTarget = afterDelay + imm11 & 0x7FF;
                            break;
                        case 0x2D: // IBGTZ
                            branchTaken = vu.ReadViSignedForBranch(id) > 0;
                            branchTarget = afterDelay + imm11 & 0x7FF;
                            break;
                        case 0x2E: // IBLEZ
                            branchTaken = vu.ReadViSignedForBranch(id) <= 0;
                            branchTarget = afterDelay + imm11 & 0x7FF;
                            break;
                        case 0x2F: // IBGEZ
                            branchTaken = vu.ReadViSignedForBranch(id) >= 0;
                            branchTarget = afterDelay + imm11 & 0x7FF;
                            break;
                    }
                }
            }

            // Advance cycle for this bundle.
            vu.AdvanceCycle();
            // Every executed bundle, including delay slots, advances the cycle and resets the VI
            // hazard state before it runs.
            vu.ResetViHazard();

            ExecBundle(vu, upper, lower);
            vu.TotalInstructionsExecuted++;

            int dsPc = pc + 1 & 0x7FF;
            // When the current bundle carries the E-bit, its delay slot runs and the program
            // stops. The branch decision computed above is not consulted on this path, so Tpc
            // always points past the delay slot.
            if (eBit)
            {
                // Delay slot = program end. Execute it once; the link register is written
                // only if the delay slot did not write it.
                var (dU, dL) = ReadSlot(microMem, dsPc);
                vu.AdvanceCycle();
                vu.ResetViHazard();

                // LastWrittenAnyViReg is cleared so that a VI write by the delay slot can be
                // detected afterwards.
                vu.LastWrittenAnyViReg = 0;
                ExecBundle(vu, dU, dL);
                vu.TotalInstructionsExecuted++;

                // The link register is written only if the delay slot did not write the same
                // register, so the delay slot's own write to it wins.
                if (branchLinkReg != 0 && vu.LastWrittenAnyViReg != (branchLinkReg & 0xF))
                    vu.VI[branchLinkReg & 0xF] = branchLinkAddr;

                vu.FlushPipelines();
                // Tpc is a byte address. For example, delay slot 0x41 gives (0x42 << 3) = 0x210.
                vu.Tpc = (ushort)((dsPc + 1 & 0x7FF) << 3);
                break;
            }

            if (!iBit)
            {
                uint lowerFunc = (lower >> 25) & 0x7F;
                if (lowerFunc is >= 0x20 and <= 0x2F)
                {
                    // Branch with delay slot. Execute the delay-slot slot, then route to target.
                    var (dU, dL) = ReadSlot(microMem, dsPc);
                    bool dsEBit = (dU & (1u << 30)) != 0;
                    vu.AdvanceCycle();
                    vu.ResetViHazard();

                    vu.LastWrittenAnyViReg = 0;
                    ExecBundle(vu, dU, dL);
                    vu.TotalInstructionsExecuted++;

                    if (branchLinkReg != 0 && vu.LastWrittenAnyViReg != (branchLinkReg & 0xF))
                        vu.VI[branchLinkReg & 0xF] = branchLinkAddr;

                    if (dsEBit)
                    {
                        // Delay slot had an E-bit under a branch — end of program.
                        vu.FlushPipelines();
                        // If the delay slot ends the program, Tpc records where control would have
                        // gone: the target when taken, otherwise the bundle after the delay slot.
                        vu.Tpc = (ushort)(branchTaken ? branchTarget << 3 : (dsPc + 1 & 0x7FF) << 3);
                        break;
                    }
                    // The delay slot has already run, so fall-through skips past it to dsPc + 1.
                    pc = branchTaken ? branchTarget : dsPc + 1 & 0x7FF;
                    continue;
                }
            }

            // Without a branch, execution moves to the next bundle. The delay-slot logic applies
            // only to branches and E-bits.
            pc = dsPc;
        }
        // Also reached after the budget runs out, so pending Q or P results are still committed.
        vu.FlushPipelines();
    }

    /// <summary>
    /// Sign-extends the low 11 bits. For example, 0x400 becomes -1024 and 0x3FF stays 1023.
    /// </summary>
    private static int SignExtend11(int v) => (v & 0x400) != 0 ? v | unchecked((int)0xFFFFF800) : v & 0x7FF;
    /// <summary>
    /// Sign-extends the low 5 bits. For example, 0x10 becomes -16 and 0x0F stays 15.
    /// </summary>
    private static int SignExtend5(int v) => (v & 0x10) != 0 ? v | unchecked((int)0xFFFFFFE0) : v & 0x1F;

    /// <summary>
    /// Appends a comment line with the slot, byte address, raw words and E/LOI markers for one
    /// bundle, then call lines for each slot that ExecBundle would run. It uses the same no-op
    /// tests as ExecBundle. The upper call lists bits 6 to 10, 11 to 15 and 16 to 20 in that order,
    /// matching ExecUpperSlot's fd, fs, ft positions despite the local names.
    /// </summary>
    private static void EmitBundleCSharpComment(StringBuilder sb, int slot, uint upper, uint lower)
    {
        bool iBit = (upper & (1u << 31)) != 0;
        bool eBit = (upper & (1u << 30)) != 0;
        uint dest = (upper >> 21) & 0xF;
        uint fDest = (upper >> 16) & 0x1F;
        uint fSrc = (upper >> 11) & 0x1F;
        uint fT   = (upper >> 6) & 0x1F;
        uint op6  = upper & 0x3F;
        sb.Append($"    // [{slot:D4} @ 0x{slot * 8:X4}] Upper=0x{upper:X8} Lower=0x{lower:X8}");
        if (eBit) sb.Append(" [E]");
        if (iBit) sb.Append($" [LOI={BitConverter.UInt32BitsToSingle(lower):G9}]");
        sb.AppendLine();
        if ((upper & 0x7FFFFFF) != 0x2FF)
            sb.AppendLine($"    ExecUpper(vu, 0x{upper:X8}u, 0x{dest:X}u, {fT}, {fSrc}, {fDest}, 0x{op6:X2}u);");
        if (!iBit && lower != 0x8000033C && lower != 0)
            sb.AppendLine($"    ExecLower(vu, 0x{lower:X8}u);");
    }

    /// <summary>
    /// Builds the 256-entry lookup table for reflected CRC-32 with polynomial 0xEDB88320. Each
    /// entry is its byte run through eight shift/XOR steps.
    /// </summary>
    private static uint[] GenerateCrc32Table()
    {
        var table = new uint[256];
        for (uint i = 0; i < 256; i++)
        {
            uint crc = i;
            for (int j = 0; j < 8; j++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            table[i] = crc;
        }
        return table;
    }

    /// <summary>
    /// Standard CRC-32 (IEEE), processed one byte at a time through the table, starting from all
    /// ones and inverting the result. The ASCII bytes "123456789" give 0xCBF43926, and an empty
    /// span gives 0.
    /// </summary>
    public static uint ComputeCrc32(ReadOnlySpan<byte> data)
    {
        uint crc = 0xFFFFFFFF;
        for (int i = 0; i < data.Length; i++)
            crc = (crc >> 8) ^ Crc32Table[(int)((crc ^ data[i]) & 0xFF)];
        return ~crc;
    }

    /// <summary>
    /// Initialized when the type initializes, before any call to ComputeCrc32 can read it.
    /// </summary>
    private static readonly uint[] Crc32Table = GenerateCrc32Table();
}
