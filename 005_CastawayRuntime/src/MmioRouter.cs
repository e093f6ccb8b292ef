/*
 * Emulates the Emotion Engine's memory-mapped register space. 32- and 128-bit reads and writes are
 * decoded by address into VU memory, four 16-bit timers, DMAC channel and control registers,
 * interrupt and SIF registers, GS registers, or FIFO quadwords handed to the DMA controller. Each
 * access has two overloads: one binds the caller's CPU context and RAM to the current thread, and
 * the other reuses that thread's last binding, which is null until something binds it. Once per
 * frame, StepFrameTimers advances every timer by a fixed or wall-clock-derived tick count, and
 * timer 1 rollovers are carried into a 64-bit counter in guest RAM.
 */
using System;
using System.Buffers.Binary;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Threading;
using Castaway.Core;

namespace Castaway.Runtime;

/// <summary>
/// Memory-mapped IO routing decoder for Emotion Engine.
/// Handles register access and dispatches FIFO writes to DMA peripherals.
/// </summary>
public sealed class MmioRouter : IDisposable
{
    /// <summary>
    /// Rate at which every timer advances in this model, and the source of both per-frame
    /// constants: 576,000 / 60 = 9,600 fixed ticks per frame, and 576,000 / 15 = 38,400 as the
    /// real-time cap, a quarter second per step at most.
    /// </summary>
    public const uint Timer1TicksPerSecond = 576_000;
    public const uint FixedTimerTicksPerFrame = Timer1TicksPerSecond / 60;
    public const uint MaxRealTimeTimerTicksPerFrame = Timer1TicksPerSecond / 15;

    // EE Timers (T0–T3)
    private readonly uint[] _timerCount = new uint[4];
    /// <summary>
    /// Mode, compare and hold for each timer, indexed 0-3 like the counts. Writes truncate compare
    /// and hold to 16 bits and store mode with bit 0x400 cleared, while mode reads always report
    /// that bit set.
    /// </summary>
    private readonly uint[] _timerMode = new uint[4];
    private readonly uint[] _timerComp = new uint[4];
    private readonly uint[] _timerHold = new uint[4];
    /// <summary>
    /// Holds each thread's own CPU context and RAM binding, so concurrent callers never see each
    /// other's pointers. Dispose releases it.
    /// </summary>
    private readonly ThreadLocal<CallerMemory> _caller = new(() => new CallerMemory());

    /// <summary>
    /// Holds one thread's pointers; both stay null until BindCaller or the Active* setters run on
    /// that thread.
    /// </summary>
    private sealed class CallerMemory
    {
        public unsafe CpuContext* Cpu;
        public unsafe byte* Ram;
    }

    /// <summary>
    /// Host clock read only when UseRealTimeTimers is on. SetRealTimeClockSource can replace it,
    /// and doing so also resets the pacing state below.
    /// </summary>
    private Func<long> _timestampProvider = Stopwatch.GetTimestamp;
    private long _timestampFrequency = Stopwatch.Frequency;
    /// <summary>
    /// Real-time pacing state: whether a previous host timestamp exists, that timestamp, and the
    /// fractional tick remainder carried into the next frame, stored as a numerator over
    /// _timestampFrequency.
    /// </summary>
    private bool _hasRealTimeBaseline;
    private long _lastTimerHostTick;
    private long _realTimeTickRemainderNum;
    public bool UseRealTimeTimers { get; set; }
    public uint LastFrameTimerTicks { get; private set; }

    /// <summary>
    /// Counts VIF1 FIFO quadword reads so logging can be throttled; updated only through
    /// Interlocked.
    /// </summary>
    private long _vif1FifoReadCount;

    // SIF Registers
    private uint _sifMscom;
    private uint _sifSmcom;
    private uint _sifMsflg;
    private uint _sifSmflg = 458752; // Hardware reset value: 0x0007_0000
    private uint _sifCtrl;
    // GS Registers
    private ulong _gsCsr = 0x08;
    /// <summary>
    /// GS display registers are 64-bit but arrive as two 32-bit halves in Write32Core; the getters
    /// below expose the assembled values.
    /// </summary>
    private ulong _gsPmode;
    private ulong _gsDispfb1;
    private ulong _gsDisplay1;
    private ulong _gsDispfb2;
    private ulong _gsDisplay2;
    private ulong _gsBgcolor;
    public ulong GsPmode => _gsPmode;
    public ulong GsDispfb1 => _gsDispfb1;
    public ulong GsDisplay1 => _gsDisplay1;
    public ulong GsDispfb2 => _gsDispfb2;
    public ulong GsDisplay2 => _gsDisplay2;
    public ulong GsBgcolor => _gsBgcolor;
    public ulong GsCsr => _gsCsr;
    /// <summary>
    /// Sets CSR bit 0x02; a later CSR write with bit 0x02 set clears it again.
    /// </summary>
    public void SetGsCsrFinish() => _gsCsr |= 0x02;

    /// <summary>
    /// Reads or replaces only the calling thread's binding; a thread that never bound gets null.
    /// </summary>
    public unsafe CpuContext* ActiveContext
    {
        get => _caller.Value.Cpu;
        set => _caller.Value.Cpu = value;
    }

    public unsafe byte* ActiveRam
    {
        get => _caller.Value.Ram;
        set => _caller.Value.Ram = value;
    }

    /// <summary>
    /// Stores both pointers in the calling thread's slot. Every overload that takes ctx and ram
    /// calls this first, so later parameterless calls on the same thread reuse the same pair.
    /// </summary>
    internal unsafe void BindCaller(CpuContext* cpu, byte* ram)
    {
        CallerMemory caller = _caller.Value;
        caller.Cpu = cpu;
        caller.Ram = ram;
    }

    private readonly EeKernel _kernel;
    private readonly DmaController _dma;
    public MmioRouter(EeKernel kernel, DmaController dma)
    {
        _kernel = kernel;
        _dma = dma;
        // The back-reference lets the kernel reach this router. The DMAC status, interrupt status
        // and interrupt mask handled below live in the kernel's fields.
        _kernel.Mmio = this;
    }

    /// <summary>
    /// Swaps the host clock and clears the baseline and remainder, so the next real-time frame
    /// returns the fixed 9,600 ticks and starts measuring from there. Throws on a null provider or
    /// a frequency of zero or less.
    /// </summary>
    public void SetRealTimeClockSource(Func<long> timestampProvider, long timestampFrequency)
    {
        ArgumentNullException.ThrowIfNull(timestampProvider);
        if (timestampFrequency <= 0)
            throw new ArgumentOutOfRangeException(nameof(timestampFrequency), "Timestamp frequency must be positive.");

        _timestampProvider = timestampProvider;
        _timestampFrequency = timestampFrequency;
        _hasRealTimeBaseline = false;
        _lastTimerHostTick = 0;
        _realTimeTickRemainderNum = 0;
    }

    public unsafe uint AdvanceTimerCount(int tIdx, uint delta)
    {
        // Adds delta, keeps the low 16 bits and counts overflows from the bits above. Example:
        // 0xFFF0 + 9,600 (0x2580) = 0x12570, so the count becomes 0x2570 and wrapCount is 1.
        uint previous = _timerCount[tIdx];
        uint next = previous + delta;
        uint wrapCount = next >> 16;
        _timerCount[tIdx] = next & 0xFFFF;

        // T1 is the free-running reference clock.
        if (wrapCount != 0 && tIdx == 1 && ActiveRam != null)
        {
            // Only T1 carries, and only when the calling thread has RAM bound. The 64-bit
            // little-endian value at guest RAM offset 0x04A4D08 is read, increased by the wrap
            // count and written back. The other timers just wrap.
            ulong current = BinaryPrimitives.ReadUInt64LittleEndian(new ReadOnlySpan<byte>(ActiveRam + 0x04A4D08, 8));
            ulong incremented = current + wrapCount;
            BinaryPrimitives.WriteUInt64LittleEndian(new Span<byte>(ActiveRam + 0x04A4D08, 8), incremented);
        }

        return _timerCount[tIdx];
    }

    /// <summary>
    /// Advances the EE timers by one frame's worth of ticks so the kernel's
    /// busy-wait loop (`__WaitTimer`) actually exits and doesn't spin infinitely.
    /// </summary>
    public unsafe void StepFrameTimers(byte* ram)
    {
        // A null ram keeps the thread's existing binding, so T1 carries reach RAM only if
        // something was bound earlier.
        if (ram != null) ActiveRam = ram;
        // All four timers get the same delta, and callers can read it back from
        // LastFrameTimerTicks.
        uint frameTimerTicks = ComputeFrameTimerTicks();
        LastFrameTimerTicks = frameTimerTicks;

        // Timer Count &0xFFFF, rolls over to 0; a T1 rollover increments the
        // high-word accumulator at EE RAM 0x4A4D08.
        AdvanceTimerCount(0, frameTimerTicks);
        AdvanceTimerCount(1, frameTimerTicks);
        AdvanceTimerCount(2, frameTimerTicks);
        AdvanceTimerCount(3, frameTimerTicks);
    }

    private uint ComputeFrameTimerTicks()
    {
        // Fixed mode drops the baseline, so turning real-time mode on later starts a fresh
        // measurement instead of counting the whole disabled period.
        if (!UseRealTimeTimers)
        {
            _hasRealTimeBaseline = false;
            _realTimeTickRemainderNum = 0;
            return FixedTimerTicksPerFrame;
        }

        long currentHostTick = _timestampProvider();
        // The first real-time frame has nothing to measure against, so it records the timestamp
        // and falls back to the fixed rate.
        if (!_hasRealTimeBaseline)
        {
            _hasRealTimeBaseline = true;
            _lastTimerHostTick = currentHostTick;
            _realTimeTickRemainderNum = 0;
            return FixedTimerTicksPerFrame;
        }

        // A host clock that moves backwards yields zero elapsed ticks rather than a negative
        // count.
        long elapsedHostTicks = Math.Max(0, currentHostTick - _lastTimerHostTick);
        _lastTimerHostTick = currentHostTick;

        // A gap of one second or more is clamped to the 38,400-tick cap, and any remainder is
        // discarded.
        if (elapsedHostTicks >= _timestampFrequency)
        {
            _realTimeTickRemainderNum = 0;
            return MaxRealTimeTimerTicksPerFrame;
        }

        // Scales elapsed time to timer ticks times host frequency, widened to Int128 so the
        // product cannot overflow long. With frequency 10,000,000 and 166,667 host ticks elapsed:
        // 166,667 × 576,000 = 96,000,192,000, giving 9,600 ticks and a remainder of 192,000 for
        // the next frame. Fractions accumulate this way instead of being lost.
        Int128 numerator =
            ((Int128)elapsedHostTicks * Timer1TicksPerSecond) + _realTimeTickRemainderNum;
        Int128 cap =
            (Int128)MaxRealTimeTimerTicksPerFrame * _timestampFrequency;
        // Caps one frame at 38,400 ticks. The remainder is dropped so the excess is not replayed
        // next frame.
        if (numerator >= cap)
        {
            _realTimeTickRemainderNum = 0;
            return MaxRealTimeTimerTicksPerFrame;
        }

        uint ticks = (uint)(numerator / _timestampFrequency);
        _realTimeTickRemainderNum = (long)(numerator % _timestampFrequency);
        return ticks;
    }

    public uint ReadSifReg(uint reg)
    {
        // Any reg with the top bit set reports 1 before the low byte is decoded.
        if ((reg & 0x80000000) != 0)
            return 1; // SIF address busy (0x80xxxxxx = SIF2)

        // Only the low byte selects the register, so regs sharing a low byte alias each other.
        switch (reg & 0xFF)
        {
            case 0x00: // Format alias
            case 0x01:
                // EE master side MSCOM ($BD000010)
                // Polled by __SifGetIopAddress to retrieve IOP FW entry point
                return _sifMscom;
            case 0x02:
                // EE SMCOM ($BD000020) — slave command echo
                return _sifSmcom;
            case 0x03:
                // EE master MSFLG ($BD000030) — handshake flags
                return _sifMsflg;
            case 0x04:
                // EE SMFLG ($BD000040) — slave status
                // Return 0x7_0000 so __SifGetIopAddress's savestate loop exits.
                // After RESET echo, _sifMscom holds the IOP firmware entry point address.
                return _sifSmflg | 0x00070000;
            default:
                // Other SIF registers: return SMFLG as ackflg so __SifCmdIoctl1 exits.
                return 0x00070000;
        }
    }

    public void WriteSifReg(uint reg, uint val)
    {
        // Decodes like ReadSifReg. MSFLG writes set the given bits, SMFLG writes clear them, and
        // unknown low bytes are ignored.
        switch (reg & 0xFF)
        {
            case 0x00: // Format alias
            case 0x01:
                _sifMscom = val;
                break; // EE → IOP message command port
            case 0x02:
                _sifSmcom = val;
                break;
            case 0x03:
                _sifMsflg |= val;
                break;
            case 0x04:
                _sifSmflg &= ~val;
                break;
        }
    }

    // 32-bit Read
    public unsafe uint Read32(CpuContext* ctx, byte* ram, uint vaddr)
    {
        // Binding first makes this pair the thread's active one for later parameterless calls and
        // for T1 carries in AdvanceTimerCount.
        BindCaller(ctx, ram);
        return Read32Core(ctx, ram, vaddr);
    }
    public unsafe uint Read32(uint vaddr)
    {
        return Read32Core(ActiveContext, ActiveRam, vaddr);
    }

    private unsafe uint Read32Core(CpuContext* ctx, byte* ram, uint vaddr)
    {
        // Clearing the top three bits folds segment aliases onto one physical address for the VU
        // range check.
        uint paddr = vaddr & 0x1FFFFFFF;

        // VU Memory Mappings (Physical 0x11000000)
        if (paddr >= 0x11000000 && paddr < 0x11010000)
        {
            // The 64 KiB window splits into four 16 KiB slots: VU0 micro, VU0 data, VU1 micro and
            // VU1 data. VU0 slots mask to 4 KiB, so their contents repeat every 0x1000 inside the
            // slot, while VU1 slots mask to 16 KiB. A slot whose backing pointer is null reads 0.
            uint offset = paddr - 0x11000000;
            if (offset < 0x4000 && RuntimeDispatcher.Vu0Micro != null)
                return Unsafe.ReadUnaligned<uint>(RuntimeDispatcher.Vu0Micro + (offset & 0xFFF));
            if (offset >= 0x4000 && offset < 0x8000)
            {
                // Use per-context VU0 data memory if available, fallback to global
                byte* vu0Data = (ctx != null && ctx->Vu0DataMem != null) ? ctx->Vu0DataMem : RuntimeDispatcher.Vu0Data;
                if (vu0Data != null)
                    return Unsafe.ReadUnaligned<uint>(vu0Data + (offset & 0xFFF));
            }
            if (offset >= 0x8000 && offset < 0xC000 && RuntimeDispatcher.Vu1Micro != null)
                return Unsafe.ReadUnaligned<uint>(RuntimeDispatcher.Vu1Micro + (offset & 0x3FFF));
            if (offset >= 0xC000 && RuntimeDispatcher.Vu1Data != null)
                return Unsafe.ReadUnaligned<uint>(RuntimeDispatcher.Vu1Data + (offset & 0x3FFF));
            return 0;
        }

        // Timer Registers (0x10000000 - 0x10001FFF) — T0..T3 banks
        if (vaddr >= 0x10000000 && vaddr < 0x10002000)
        {
            // Bits 11-12 pick the timer, so 0x10000800 is T1 and 0x10001800 is T3. The low byte
            // picks count, mode, compare or hold.
            int tIdx = (int)((vaddr - 0x10000000) >> 11) & 3;
            uint sub = vaddr & 0xFF;
            switch (sub)
            {
                // Reading the count of T0, T2 or T3 advances it by 0x10 each time, so polling
                // loops see time pass. T1 moves only through StepFrameTimers.
                case 0x00: return tIdx == 1 ? _timerCount[1] : (AdvanceTimerCount(tIdx, 0x10));
                // Mode reads clear bit 0x800 and always set bit 0x400, whatever was written.
                case 0x10: return (_timerMode[tIdx] & ~0x800u) | 0x400u; // keep Reference bit set
                case 0x20: return _timerComp[tIdx];
                case 0x30: return _timerHold[tIdx];
            }
            return 0;
        }

        // IPU/GIF Registers
        if (vaddr == 0x10002000 || vaddr == 0x10003000 || vaddr == 0x10002020)
        {
            return 0;
        }

        // DMAC Channel registers for VIF1, SIF0, SIF1, etc.
        if (vaddr >= 0x10008000 && vaddr < 0x1000D800)
        {
            // The 1 KiB-aligned base selects the channel. An unknown base falls through to the
            // switch below, whose default returns 0.
            int chanIdx = DmaController.TryMapBaseToChannelIndex(vaddr & 0xFFFFFC00);
            if (chanIdx >= 0)
            {
                return _dma.ReadChannelRegister(chanIdx, vaddr & 0xFF);
            }
        }

        // DMAC, INTC, SIF and GS control registers
        switch (vaddr)
        {
            case 0x1000E000: return _dma.Ctrl;
            case 0x1000E010: return _kernel.DmacStat;
            case 0x1000E020: return _dma.Pcr;
            case 0x1000E030: return _dma.Sqwc;
            case 0x1000E040: return _dma.Rbsr;
            case 0x1000E050: return _dma.Rbor;
            case 0x1000E060: return _dma.Stadr;

            // Reading INTC status first ORs bits 0x0C into the kernel's IntcStat, so those bits
            // persist until a write clears them.
            case 0x1000F000:
                _kernel.IntcStat |= 0x0000000C;
                return _kernel.IntcStat;
            case 0x1000F010: return _kernel.IntcMask;

            // Shares T0's counter and adds 0x10 on each read, so polling this address also moves
            // T0 forward.
            case 0x1000F130: return _timerCount[0] += 0x10; // Scanline jitter emulation

            // SIF Registers (MSCOM @ 0x1000F200, etc)
            case 0x1000F200: return _sifMscom;
            case 0x1000F210: return _sifSmcom;
            case 0x1000F220: return _sifMsflg;
            case 0x1000F230: return _sifSmflg | 0x00070000; // Hardware DMA completion present
            case 0x1000F240: return _sifCtrl;

            case 0x1000F520: return _dma.Enabler;

            // GS Control Registers
            // CSR: alternate between 0x08 and 0x2000
            // SIOP_CORE's GetOffsetFrame waits for ODD = 0x2000 | 0x08, EVEN = 0x08
            // __SifEmuConfirmID (SIF_CORE) requires R=1 (0x8) AND CRT_ODD=1 (0x2000)
            // Since calls alternate (Sync then Get ODD), returning alternating fields keeps this happy
            case 0x12001000:
                // Each read toggles bit 0x2000 in the stored CSR and forces 0x08 in the result.
                // Starting from 0x08 with no other bits set, reads alternate 0x2008, 0x08, 0x2008.
                return (uint)(_gsCsr ^= 0x2000) | 0x08;
            case 0x12001004:
                // The high half is returned without toggling anything.
                return (uint)(_gsCsr >> 32);
            default:
                return 0;
        }
    }

    // 32-bit Write
    public unsafe void Write32(CpuContext* ctx, byte* ram, uint vaddr, uint value)
    {
        BindCaller(ctx, ram);
        Write32Core(ctx, ram, vaddr, value);
    }
    public unsafe void Write32(uint vaddr, uint value)
    {
        Write32Core(ActiveContext, ActiveRam, vaddr, value);
    }

    private unsafe void Write32Core(CpuContext* ctx, byte* ram, uint vaddr, uint value)
    {
        uint paddr = vaddr & 0x1FFFFFFF;

        // VU Memory Mappings
        if (paddr >= 0x11000000 && paddr < 0x11010000)
        {
            uint offset = paddr - 0x11000000;
            if (offset < 0x4000 && RuntimeDispatcher.Vu0Micro != null)
            {
                Unsafe.WriteUnaligned(RuntimeDispatcher.Vu0Micro + (offset & 0xFFF), value);
                return;
            }
            if (offset >= 0x4000 && offset < 0x8000)
            {
                // Use per-context VU0 data memory if available, fallback to global
                byte* vu0Data = (ctx != null && ctx->Vu0DataMem != null) ? ctx->Vu0DataMem : RuntimeDispatcher.Vu0Data;
                if (vu0Data != null)
                {
                    Unsafe.WriteUnaligned(vu0Data + (offset & 0xFFF), value);
                    return;
                }
            }
            if (offset >= 0x8000 && offset < 0xC000 && RuntimeDispatcher.Vu1Micro != null)
            {
                Unsafe.WriteUnaligned(RuntimeDispatcher.Vu1Micro + (offset & 0x3FFF), value);
                return;
            }
            if (offset >= 0xC000 && RuntimeDispatcher.Vu1Data != null)
            {
                Unsafe.WriteUnaligned(RuntimeDispatcher.Vu1Data + (offset & 0x3FFF), value);
                return;
            }
            return;
        }

        // Timers
        if (vaddr >= 0x10000000 && vaddr < 0x10002000)
        {
            int tIdx = (int)((vaddr - 0x10000000) >> 11) & 3;
            uint sub = vaddr & 0xFF;
            switch (sub)
            {
                // Count, compare and hold are truncated to 16 bits. Mode has bit 0x400 stripped,
                // though mode reads report it set anyway.
                case 0x00: _timerCount[tIdx] = value & 0xFFFF; break;
                case 0x10: _timerMode[tIdx] = value & ~0x400u; break;
                case 0x20: _timerComp[tIdx] = value & 0xFFFF; break;
                case 0x30: _timerHold[tIdx] = value & 0xFFFF; break;
            }
            return;
        }

        // DMAC Channel Regs
        if (vaddr >= 0x10008000 && vaddr < 0x1000D800)
        {
            uint baseAddr = vaddr & 0xFFFFFC00;
            int chanIdx = DmaController.TryMapBaseToChannelIndex(baseAddr);
            // A channel write is handled only when RAM is bound. Without RAM, or with an unknown
            // base, the write falls into the switch below, where no case matches and it is
            // dropped.
            if (chanIdx >= 0 && ram != null)
            {
                _dma.WriteChannelRegister(ctx, ram, chanIdx, vaddr & 0xFF, value);
                return;
            }
        }

        switch (vaddr)
        {
            case 0x1000E000: _dma.Ctrl = value; return;
            case 0x1000E010:
                // The low 16 bits of the value clear the matching status bits and the high 16 bits
                // toggle theirs. Example: value 0x00010002 clears bit 1 and flips bit 16.
                uint clearBits = value & 0xFFFF;
                uint maskBits = value & 0xFFFF0000;
                _kernel.DmacStat = (_kernel.DmacStat & ~clearBits) ^ maskBits;
                return;
            case 0x1000E020: _dma.Pcr = value; return;
            case 0x1000E030: _dma.Sqwc = value; return;
            case 0x1000E040: _dma.Rbsr = value; return;
            case 0x1000E050: _dma.Rbor = value; return;
            case 0x1000E060: _dma.Stadr = value; return;

            // INTC status clears the bits written as 1, and the mask toggles the bits written as
            // 1.
            case 0x1000F000: _kernel.IntcStat &= ~value; return;
            case 0x1000F010: _kernel.IntcMask ^= value; return;

            case 0x1000F200: _sifMscom = value; return;
            case 0x1000F210: _sifSmcom = value; return;
            case 0x1000F220: _sifMsflg |= value; return;
            case 0x1000F230: _sifSmflg &= ~value; return;
            case 0x1000F240: _sifCtrl = value; return;

            case 0x1000F590: _dma.Enabler = value; return;

            // GS Writes
            case 0x12000000: _gsPmode = (_gsPmode & ~0x00000000FFFFFFFFUL) | value; return;
            case 0x12000004: _gsPmode = (_gsPmode & 0x00000000FFFFFFFFUL) | ((ulong)value << 32); return;
            case 0x12000070: _gsDispfb1 = (_gsDispfb1 & ~0x00000000FFFFFFFFUL) | value; return;
            case 0x12000074: _gsDispfb1 = (_gsDispfb1 & 0x00000000FFFFFFFFUL) | ((ulong)value << 32); return;
            case 0x12000080: _gsDisplay1 = (_gsDisplay1 & ~0x00000000FFFFFFFFUL) | value; return;
            case 0x12000084: _gsDisplay1 = (_gsDisplay1 & 0x00000000FFFFFFFFUL) | ((ulong)value << 32); return;
            case 0x12000090: _gsDispfb2 = (_gsDispfb2 & ~0x00000000FFFFFFFFUL) | value; return;
            case 0x12000094: _gsDispfb2 = (_gsDispfb2 & 0x00000000FFFFFFFFUL) | ((ulong)value << 32); return;
            case 0x120000A0: _gsDisplay2 = (_gsDisplay2 & ~0x00000000FFFFFFFFUL) | value; return;
            case 0x120000A4: _gsDisplay2 = (_gsDisplay2 & 0x00000000FFFFFFFFUL) | ((ulong)value << 32); return;
            case 0x120000E0: _gsBgcolor = (_gsBgcolor & ~0x00000000FFFFFFFFUL) | value; return;
            case 0x120000E4: _gsBgcolor = (_gsBgcolor & 0x00000000FFFFFFFFUL) | ((ulong)value << 32); return;
            case 0x12001000: // CSR Write: set bits 0-4 clear the matching flags.
                // Bits 0-4 set in the value clear those CSR flags; for example, 0x02 clears what
                // SetGsCsrFinish set. Bit 0x08 is then forced back on.
                _gsCsr = (_gsCsr & ~(value & 0x1FUL)) | 0x08;
                return;
        }
    }

    public unsafe Vector128<uint> Read128(CpuContext* ctx, byte* ram, uint vaddr)
    {
        BindCaller(ctx, ram);
        return Read128Core(ctx, ram, vaddr);
    }

    public unsafe Vector128<uint> Read128(uint vaddr)
    {
        return Read128Core(ActiveContext, ActiveRam, vaddr);
    }

    private unsafe Vector128<uint> Read128Core(CpuContext* ctx, byte* ram, uint vaddr)
    {
        uint paddr = vaddr & 0x1FFFFFFF;
        // Reads in the VIF1 FIFO window take a whole quadword from the DMA controller's callback.
        // Without a callback they fall back to four 32-bit reads, which return 0 for these
        // addresses.
        if (paddr >= 0x10005000 && paddr < 0x10005FF0)
        {
            if (_dma.OnVif1ReadData != null)
            {
                Span<byte> buf = stackalloc byte[16];
                _dma.OnVif1ReadData(buf);
                // The Interlocked increment keeps the count exact across threads; only the first
                // read and every 1,024th are logged.
                long count = Interlocked.Increment(ref _vif1FifoReadCount);
                if (count == 1 || count % 1024 == 0)
                {
                    Console.WriteLine($"[MMIO VIF1_FIFO READ128 #{count}] vaddr=0x{vaddr:X8} val0=0x{Unsafe.ReadUnaligned<uint>(ref buf[0]):X8}");
                }
                return Unsafe.ReadUnaligned<Vector128<uint>>(ref buf[0]);
            }
        }

        // Lane 0 comes from the lowest address, matching the little-endian layout of the quadword.
        uint a0 = Read32Core(ctx, ram, vaddr);
        uint a1 = Read32Core(ctx, ram, vaddr + 4);
        uint a2 = Read32Core(ctx, ram, vaddr + 8);
        uint a3 = Read32Core(ctx, ram, vaddr + 12);
        return Vector128.Create(a0, a1, a2, a3);
    }

    public unsafe void Write128(CpuContext* ctx, byte* ram, uint vaddr, Vector128<uint> value)
    {
        BindCaller(ctx, ram);
        Write128Core(ctx, ram, vaddr, value);
    }

    public unsafe void Write128(uint vaddr, Vector128<uint> value)
    {
        Write128Core(ActiveContext, ActiveRam, vaddr, value);
    }

    private unsafe void Write128Core(CpuContext* ctx, byte* ram, uint vaddr, Vector128<uint> value)
    {
        // The vector is spilled to 16 bytes because peripheral dispatch consumes a byte span.
        Span<byte> buf = stackalloc byte[16];
        Unsafe.WriteUnaligned(ref buf[0], value);

        // The VIF0, VIF1 and GIF FIFO windows are checked before anything else, and a quadword
        // landing in one goes whole to that peripheral.
        if (vaddr >= 0x10004000 && vaddr < 0x10004FF0)
        {
            _dma.DispatchToPeripheral(DmaChannelId.Vif0, buf);
            return;
        }
        if (vaddr >= 0x10005000 && vaddr < 0x10005FF0)
        {
            _dma.DispatchToPeripheral(DmaChannelId.Vif1, buf);
            return;
        }
        if (vaddr >= 0x10006000 && vaddr < 0x10006FF0)
        {
            _dma.DispatchToPeripheral(DmaChannelId.Gif, buf);
            return;
        }

        // VU micro and data memory aliases take the full quadword.
        byte* vu = Ps2Memory.GetVuPointer(ctx, vaddr);
        // A non-null VU pointer receives all 16 bytes.
        if (vu != null)
        {
            Unsafe.WriteUnaligned(vu, value);
            return;
        }

        // Only lane 0 reaches the 32-bit path. For registers, the upper 96 bits are dropped.
        Write32Core(ctx, ram, vaddr, Vector128.GetElement(value, 0));
    }
    /// <summary>
    /// Disposes the per-thread binding store. After this, reading or setting ActiveContext or
    /// ActiveRam throws ObjectDisposedException.
    /// </summary>
    public void Dispose()
    {
        _caller.Dispose();
    }

}
