/*
 * Emulates the audio side of the guest: a 2 MB SPU2 sample RAM, an 8 MB IOP RAM, 48 ADPCM hardware
 * voices, up to 48 file-backed ADPCM streams, a queue of movie PCM and an optional radio source,
 * all summed by StepMixSamples into 48 kHz interleaved 16-bit stereo. Guest calls arrive through
 * HandleLibSdRpc and HandleEaStreamRpc, whose command batches key voices on and off, copy sample
 * data into SPU2 RAM, stage file ranges, start and stop streams and set volumes, and write result
 * words and status packets back into guest RAM. A background thread feeds mixed blocks to an
 * OpenAL source, or to waveOut on Windows when OpenAL cannot start; with neither, audio only
 * advances when a caller invokes StepMixSamples. _mixLock serialises the mixer with the command
 * paths that change voices, streams, the movie queue, the radio and SPU2 RAM. Stream audio is
 * pulled on demand through the StreamFileReader delegate, so streams produce nothing until it is
 * set.
 */
using System;
using System.Buffers.Binary;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Castaway.Core;

using Silk.NET.OpenAL;

namespace Castaway.Runtime;

public sealed class Spu2AudioService : IDisposable
{
    /// <summary>
    /// Sizes in bytes; SPU2 addresses are masked with 0x1FFFF0 (inside 2 MB, aligned to 16) and IOP
    /// addresses with 0x7FFFFF (inside 8 MB) throughout the class.
    /// </summary>
    public const int Spu2RamSize = 2 * 1024 * 1024;
    public const int IopRamSize = 8 * 1024 * 1024;
    /// <summary>
    /// Each ADPCM block is 2 header bytes plus 14 data bytes holding two 4-bit samples each, which
    /// is where 28 samples per 16 bytes comes from.
    /// </summary>
    public const int AdpcmBlockBytes = 16;
    public const int AdpcmSamplesPerBlock = 28;
    public const int OutputSampleRate = 48_000;
    /// <summary>
    /// Voice indices 0..47 are used by key-on commands and also name the volume pair that each
    /// stream channel borrows.
    /// </summary>
    public const int VoiceCount = 48;
    public const int MaxStreamSlots = 48;
    /// <summary>
    /// Lowest SPU2 address handed out for transferred sample data; a key-on source below it counts
    /// as absent, and SdGetAddress returns it for indices never set.
    /// </summary>
    public const uint InitialFreeSpuRamAddr = 0x5010;

    /// <summary>
    /// Prediction coefficients in 1/64 units, indexed by the block's filter number 0..4; filter 2,
    /// for example, predicts (115 × hist1 − 52 × hist2) / 64.
    /// </summary>
    private static readonly int[] FilterPos = [0, 60, 115, 98, 122];
    private static readonly int[] FilterNeg = [0, 0, -52, -55, -60];
    /// <summary>
    /// Both backends keep four blocks of 1024 stereo frames in flight, about 21.3 ms each at 48
    /// kHz, so roughly 85 ms of output is queued ahead.
    /// </summary>
    private const int OpenAlBufferCount = 4;
    private const int OpenAlMixFrames = 1024;
    /// <summary>
    /// Size of each stream channel's file buffer; one refill never reads more than this or than the
    /// rest of the current interleave block.
    /// </summary>
    private const int StreamReadChunkBytes = 32 * 1024;

    /// <summary>
    /// Serialises mixing with the command paths; the output threads hold it for one whole mixed
    /// block at a time, so a batch of commands lands between blocks, never inside one.
    /// </summary>
    private readonly object _mixLock = new();
    private readonly byte[] _spu2Ram = new byte[Spu2RamSize];
    private readonly byte[] _iopRam = new byte[IopRamSize];
    /// <summary>
    /// SdSetRegister/SdGetRegister storage keyed by the guest's index; values are only stored and
    /// returned, the mixer never reads them.
    /// </summary>
    private readonly Dictionary<int, ushort> _regs = new();
    /// <summary>
    /// SdSetAddress storage; lookups of indices never written fall back to InitialFreeSpuRamAddr.
    /// </summary>
    private readonly Dictionary<int, uint> _addrs = new();

    // Hardware voice array representation mapping 1:1 with SPU2 Core 0 (24 voices) and Core 1 (24 voices).
    private readonly Spu2Voice[] _voices = new Spu2Voice[VoiceCount];
    /// <summary>
    /// Slot objects are created once in the constructor and reused; Reset and stream starts clear
    /// them in place rather than replacing them.
    /// </summary>
    private readonly MultiStreamSlot[] _streams = new MultiStreamSlot[MaxStreamSlots];
    /// <summary>
    /// Interleaved stereo chunks waiting to be mixed; they play in queue order and each chunk is
    /// dropped once consumed.
    /// </summary>
    private readonly Queue<short[]> _moviePcmQueue = new();
    /// <summary>
    /// Chunk currently being read and the index of its next sample; null means the next mixed frame
    /// dequeues a new chunk.
    /// </summary>
    private short[]? _currentMoviePcmChunk;
    private int _currentMoviePcmOffset;
    private int _moviePcmChannels = 2;
    /// <summary>
    /// Destination of the next IOP-to-SPU2 transfer; every transfer moves it past the copied bytes,
    /// and command 0x0E or Reset can set it directly.
    /// </summary>
    private uint _freeSpuRamAddr = InitialFreeSpuRamAddr;
    private int _maxStreamLimit = MaxStreamSlots;
    /// <summary>
    /// Master gain in the same decoded units as voice volumes, where 0x3FFF gives almost exactly
    /// unity (16383 / 16384).
    /// </summary>
    private short _masterVolL = 0x3FFF;
    private short _masterVolR = 0x3FFF;
    /// <summary>
    /// Turned on when the CASTAWAY_AUDIO_LOG environment variable is "1"; the IOP DMA and batch
    /// trace lines share one budget of 400 through _traceLogCount.
    /// </summary>
    public bool EnableTraceLogging { get; set; } = Environment.GetEnvironmentVariable("CASTAWAY_AUDIO_LOG") == "1";
    private int _traceLogCount;
    // LibSd status timer, advanced once per status packet.
    private uint _eaStreamTick;
    /// <summary>
    /// EE address that AdvanceHeartbeat writes to and the counter it writes; the address comes from
    /// command 0x49.
    /// </summary>
    private uint _heartbeatEeAddr;
    private uint _heartbeatSeq;
    /// <summary>
    /// File range staged by command 0x29 and EE destination staged by 0x31; HandlePlayStreamCommand
    /// consumes them for header reads and stream starts.
    /// </summary>
    private uint _pendingFileHandle;
    private uint _pendingFileOffset;
    private uint _pendingFileSize;
    private uint _pendingEeDstAddr;
    /// <summary>
    /// Header cache filled by a mode 126 read and matched against later stream starts on the same
    /// handle whose payload begins within 0x100 bytes after it.
    /// </summary>
    private uint _lastHeaderOffset;
    private uint _lastHeaderFileHandle;
    private bool _hasCachedHeader;
    /// <summary>
    /// Diagnostic counters reported by DescribeMix; playback never reads them.
    /// </summary>
    private long _streamStarts;
    private long _shortPayloadReads;
    private long _heldVoiceChanges;
    private long _lastShortReadOffset;
    private int _lastShortReadBytes;
    private int _lastShortReadRequest;
    private int _lastShortReadSlot = -1;
    private int _lastShortReadChannel = -1;
    private int _lastHeaderChannels = 1;
    private int _lastHeaderSampleRate = 24_000;
    private int _lastHeaderInterleave = 16 * 1024;
    /// <summary>
    /// Optional radio source, mixed right after the streams; it is only replaced or disposed under
    /// _mixLock.
    /// </summary>
    private IslandRadio? _radio;

    // Audio output subsystems — Silk.NET OpenAL Core Primary (fallback to Windows waveOut)
    private AL? _al;
    /// <summary>
    /// Native OpenAL objects: device and context are created by TryInitializeOpenAl and released in
    /// Dispose, and _streamingSource is the single source every mixed block is queued on.
    /// </summary>
    private ALContext? _alc;
    private unsafe Device* _device;
    private unsafe Context* _context;
    private uint _streamingSource;
    private bool _openAlAvailable;
    private bool _winMmAvailable;
    /// <summary>
    /// waveOut device handle; 0 means no device is open.
    /// </summary>
    private nint _waveOutHandle;
    private Thread? _mixerThread;
    /// <summary>
    /// Volatile so the running mixer thread sees Dispose's stop request without taking a lock.
    /// </summary>
    private volatile bool _stopMixerThread;

    /// <summary>
    /// Asked with a stream's file handle when the stream starts; a true answer, together with the
    /// radio recognising the offset, sets the slot's WatchRadio.
    /// </summary>
    internal Func<uint, bool>? IsRadioArchive { get; set; }

    public void OpenRadio(string dvd)
    {
        // The disc streams are indexed before the mix lock is taken; a radio opened earlier is replaced.
        var radio = new IslandRadio(dvd);
        // Disposing the old radio inside the lock means the mixer can never call Mix on an
        // instance that is already disposed.
        lock (_mixLock) { _radio?.Dispose(); _radio = radio; }
    }

    /// <summary>
    /// Ids outside this fixed set return at once without taking the lock.
    /// </summary>
    public void RadioEvent(uint id)
    {
        // Only the island radio's own Sound ids are forwarded to it.
        if (id is 0x254DC236 or 0x2E929E36 or 0x57542478
            or 0x5CEC94B2 or 0x759CE2B3
            or 0x91F7BDEF or 0x9E5C7B4D
            or 0xB5408974 or 0xD2A8CF28 or 0xFD1F51BD)
        {
#pragma warning disable S2583
            lock (_mixLock) { _radio?.Event(id); }
#pragma warning restore S2583
        }
    }

    /// <summary>
    /// Forwards scene changes to the radio when one is open and does nothing otherwise.
    /// </summary>
    public void RadioScene(bool game, int lot, bool leaving)
    {
        lock (_mixLock) { _radio?.Scene(game, lot, leaving); }
    }
    
    public bool IsOpenAlInitialized => _openAlAvailable;
    public bool IsWinMmInitialized => _winMmAvailable;
    /// <summary>
    /// True when an output thread was started for either backend.
    /// </summary>
    public bool IsRealtimeAudioActive => _openAlAvailable || _winMmAvailable;
    /// <summary>
    /// Until this is set, every stream refill fails, so a started slot ends on its first sample and
    /// mode 126 header reads are skipped.
    /// </summary>
    public GuestStreamFileRead? StreamFileReader { get; set; }

    /// <summary>
    /// Reads up to destination.Length bytes of fileHandle at offset and returns the count;
    /// ReadStreamBytes treats 0, a negative count or one larger than asked as the end of the data.
    /// </summary>
    public delegate int GuestStreamFileRead(uint fileHandle, long offset, Span<byte> destination);

    /// <summary>
    /// These expose the live backing arrays, not copies; writes through them take no lock.
    /// </summary>
    public byte[] Spu2Ram => _spu2Ram;
    public byte[] IopRam => _iopRam;
    public uint FreeSpuRamAddr => _freeSpuRamAddr;
    public uint HeartbeatEeAddr => _heartbeatEeAddr;

    /// <summary>
    /// Writes the next monotonic sequence value to the EE address the guest
    /// registered as its heartbeat, so a guest waiting on that location sees
    /// a different value and unblocks.
    /// </summary>
    public unsafe void AdvanceHeartbeat(byte* ram)
    {
        // Does nothing until command 0x49 has set an address, or when no RAM pointer is given.
        var addr = _heartbeatEeAddr;
        if (ram == null || addr == 0) return;
        // The masked offset must leave room for all four bytes, so an address masking to RamSize −
        // 2 is skipped.
        uint offset = addr & CpuContext.RamMask;
        if (offset > CpuContext.RamSize - 4) return;
        // The sequence grows by one on every write, so consecutive writes always differ; the first
        // write stores 1.
        var seq = ++_heartbeatSeq;
        BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(ram + offset, 4), seq);
    }
    
    public Spu2AudioService(bool tryInitOpenAl = true)
    {
        // Slots are allocated before any output thread starts, because that thread's first
        // StepMixSamples call walks _streams.
        for (int i = 0; i < MaxStreamSlots; i++) _streams[i] = new MultiStreamSlot();
        // Passing false skips both backends, leaving all mixing to explicit StepMixSamples calls.
        if (tryInitOpenAl)
        {
            TryInitializeOpenAl();
            // Silk.NET mixer is our primary audio path. WaveOut remains only as a
            // last-resort fallback for systems where OpenAL cannot initialize.
            if (!_openAlAvailable && OperatingSystem.IsWindows())
                TryInitializeWinMm();
        }
    }

    public bool IsVoiceActive(int ch)
    {
        // The unsigned cast rejects negative indices with the same comparison as too-large ones.
        if ((uint)ch >= VoiceCount) return false;
        lock (_mixLock) return _voices[ch].Active;
    }

    public bool IsStreamActive(int slot)
    {
        if ((uint)slot >= MaxStreamSlots) return false;
        lock (_mixLock) return _streams[slot].Active;
    }

    // -------------------------------------------------------------------------
    // IOP Memory Emulation APIs
    // -------------------------------------------------------------------------
    public void WriteIopRam(uint iopAddr, ReadOnlySpan<byte> data)
    {
        // Addresses wrap into the 8 MB IOP RAM, and data running past its end is cut rather than
        // wrapped: 0x10 bytes written at 0x7FFFF8 copy only 8.
        uint maskedAddr = iopAddr & 0x007FFFFF;
        int len = (int)Math.Min(data.Length, IopRamSize - maskedAddr);
        if (len > 0)
        {
            data.Slice(0, len).CopyTo(_iopRam.AsSpan((int)maskedAddr, len));
            if (EnableTraceLogging && _traceLogCount < 400)
            {
                _traceLogCount++;
                Console.WriteLine($"[IOP DMA] dst=0x{iopAddr:X8} len={len}");
            }
        }
    }

    public ReadOnlySpan<byte> ReadIopRam(uint iopAddr, int length)
    {
        if (length <= 0) return ReadOnlySpan<byte>.Empty;
        uint maskedAddr = iopAddr & 0x007FFFFF;
        int len = (int)Math.Min(length, IopRamSize - maskedAddr);
        // Returns a view over the live array, cut at the end of IOP RAM; later writes show through
        // it.
        return _iopRam.AsSpan((int)maskedAddr, len);
    }

    // -------------------------------------------------------------------------
    // Audio Output Initialization via Silk.NET OpenAL Core (Primary)
    // -------------------------------------------------------------------------
    private unsafe void TryInitializeOpenAl()
    {
        try
        {
            // soft: true asks Silk.NET for the OpenAL Soft binding for both the context and the AL
            // API.
            _alc = ALContext.GetApi(soft: true);
            _al = AL.GetApi(soft: true);
            
            // Null opens the default output device.
            _device = _alc.OpenDevice(null);
            if (_device == null) return;
            
            _context = _alc.CreateContext(_device, null);
            // A failed context closes the device again and leaves _openAlAvailable false, so the
            // constructor goes on to try waveOut.
            if (_context == null)
            {
                _alc.CloseDevice(_device);
                _device = null;
                return;
            }
            
            // The context is current here only long enough to create the source; MixerThreadMain
            // makes it current again on its own thread.
            _alc.MakeContextCurrent(_context);
            _streamingSource = _al.GenSource();
            _alc.MakeContextCurrent(null);
            
            _openAlAvailable = true;
            _stopMixerThread = false;
            // A background thread does not keep the process alive; Dispose still asks it to stop
            // and waits briefly.
            _mixerThread = new Thread(MixerThreadMain)
            {
                IsBackground = true,
                Name = "Castaway.OpenAlMixer"
            };
            _mixerThread.Start();
            Console.WriteLine($"[Audio] Silk.NET.OpenAL initialized ({OutputSampleRate} Hz Stereo16)");
        }
        catch (Exception ex)
        {
            // Any failure, including a missing native library, lands here with the flag false so
            // the constructor can try waveOut on Windows.
            _openAlAvailable = false;
            Console.WriteLine($"[Audio] OpenAL unavailable ({ex.GetType().Name}: {ex.Message}); trying Windows waveOut fallback...");
        }
    }

    private void TryInitializeWinMm()
    {
        try
        {
            // 16-bit PCM stereo at 48 kHz: 4 bytes per frame (nBlockAlign) and 48000 × 4 = 192000
            // bytes per second.
            var wfx = new WaveFormatEx
            {
                wFormatTag = 1,
                nChannels = 2,
                nSamplesPerSec = OutputSampleRate,
                nAvgBytesPerSec = OutputSampleRate * 2 * (16 / 8),
                nBlockAlign = 2 * (16 / 8),
                wBitsPerSample = 16,
                cbSize = 0
            };

            // 0xFFFFFFFF is the WAVE_MAPPER device id, letting Windows choose the output; no
            // callback is registered, so the mixer thread polls each header's done flag instead.
            uint result = WaveOutOpen(out nint hwo, 0xFFFFFFFF, in wfx, 0, 0, 0);
            // On failure _winMmAvailable stays false and no output thread runs.
            if (result != 0 || hwo == 0)
            {
                Console.WriteLine($"[Audio] Windows waveOutOpen failed (mmresult={result}); running headless mixer.");
                return;
            }

            _waveOutHandle = hwo;
            _winMmAvailable = true;
            _stopMixerThread = false;
            _mixerThread = new Thread(WinMmMixerThreadMain)
            {
                IsBackground = true,
                Name = "Castaway.WinMmMixer"
            };
            _mixerThread.Start();
            Console.WriteLine($"[Audio] Windows waveOut initialized ({OutputSampleRate} Hz Stereo16)");
        }
        catch (Exception ex)
        {
            _winMmAvailable = false;
            Console.WriteLine($"[Audio] Windows waveOut initialization failed ({ex.GetType().Name}: {ex.Message})");
        }
    }

    private unsafe void WinMmMixerThreadMain()
    {
        nint hwo = _waveOutHandle;
        if (hwo == 0) return;

        // bufferFrames counts 16-bit samples, not frames: 2048 samples hold the 1024 stereo frames
        // each StepMixSamples call writes, which makes bufferBytes 4096.
        int bufferFrames = 2048;
        uint bufferBytes = (uint)(bufferFrames * 2); // 2 bytes/sample
        uint headerSize = (uint)sizeof(WaveHdr);

        short[][] waveBuffers = new short[OpenAlBufferCount][];
        GCHandle[] bufferHandles = new GCHandle[OpenAlBufferCount];
        
        // Headers sit in zeroed native memory and the buffers are pinned because the driver keeps
        // their addresses while a block plays, so the GC must not move either.
        WaveHdr* headers = (WaveHdr*)NativeMemory.AllocZeroed(OpenAlBufferCount, (nuint)sizeof(WaveHdr));

        try
        {
            // Pre-mix/queue initial buffers, pinned so their address is stable.
            for (int i = 0; i < OpenAlBufferCount; i++)
            {
                waveBuffers[i] = new short[bufferFrames];
                bufferHandles[i] = GCHandle.Alloc(waveBuffers[i], GCHandleType.Pinned);
                headers[i].lpData = bufferHandles[i].AddrOfPinnedObject();
                headers[i].dwBufferLength = bufferBytes;
                // Every buffer is mixed and written before the loop starts, giving four blocks of
                // lead before the first poll.
                StepMixSamples(OpenAlMixFrames, waveBuffers[i]);
                WaveOutPrepareHeader(hwo, &headers[i], headerSize);
                WaveOutWrite(hwo, &headers[i], headerSize);
            }

            int logCounter = 0;
            short peakMix = 0;

            // Polls for finished blocks; each block flagged done is unprepared, refilled with the
            // next mix and written back, in slot order.
            while (!_stopMixerThread)
            {
                bool anyCompleted = false;
                for (int i = 0; i < OpenAlBufferCount && !_stopMixerThread; i++)
                {
                    var flags = WaveHdrFlags.WHDR_DONE;
                    // The driver sets WHDR_DONE once it has finished playing the block.
                    if ((headers[i].dwFlags & (uint)flags) != 0)
                    {
                        WaveOutUnprepareHeader(hwo, &headers[i], headerSize);
                        // Flags and loop count are cleared before preparing again, so the stale
                        // done bit cannot make the next poll refill a block that has not played
                        // yet.
                        headers[i].dwFlags = 0;
                        headers[i].dwLoops = 0;

                        StepMixSamples(OpenAlMixFrames, waveBuffers[i]);
                        if (EnableTraceLogging)
                        {
                            // Tracks the absolute peak over the block; short.MinValue is mapped to
                            // MaxValue because Math.Abs throws on it.
                            foreach (var s in waveBuffers[i])
                            {
                                short val = s == short.MinValue ? short.MaxValue : Math.Abs(s);
                                if (val > peakMix) peakMix = val;
                            }
                            logCounter++;
                            // 45 blocks of 1024 frames are 46080 frames, about 0.96 s at 48 kHz,
                            // hence the "1s" label.
                            if (logCounter >= 45)
                            {
                                Console.WriteLine($"[Audio WaveOut] 1s peak={peakMix}");
                                logCounter = 0;
                                peakMix = 0;
                            }
                        }

                        WaveOutPrepareHeader(hwo, &headers[i], headerSize);
                        WaveOutWrite(hwo, &headers[i], headerSize);
                        anyCompleted = true; // At least one buffer was consumed
                    }
                }

                // Sleeps 4 ms only when no block finished, so a backlog of finished blocks is
                // refilled without delay.
                if (!anyCompleted)
                    Thread.Sleep(4);
            }

            // waveOutReset hands every queued block back, after which prepared headers can be
            // unprepared before their memory is freed.
            WaveOutReset(hwo);
            for (int i = 0; i < OpenAlBufferCount; i++)
            {
                var flags = WaveHdrFlags.WHDR_PREPARED;
                if ((headers[i].dwFlags & (uint)flags) != 0)
                    WaveOutUnprepareHeader(hwo, &headers[i], headerSize);
            }
        }
        catch
        {
        }
        finally
        {
            // Runs on every exit, including after an exception, so pins are released and the
            // native headers freed.
            for (int i = 0; i < OpenAlBufferCount; i++)
                if (bufferHandles[i].IsAllocated) bufferHandles[i].Free();
            NativeMemory.Free(headers);
        }
    }

    private unsafe void MixerThreadMain()
    {
        // Returns at once if OpenAL setup did not complete; the context is then made current here
        // so the AL calls below act on it, and a failure ends the thread with no output.
        if (_alc == null || _al == null || _context == null) return;
        
        try { _alc.MakeContextCurrent(_context); } catch { return; }

        var buffers = new uint[OpenAlBufferCount];
        // One stereo block of 1024 frames (2048 samples) reused for every refill; BufferData
        // copies its contents, so mixing into it again does not change queued audio.
        var pcmBlock = new short[OpenAlMixFrames * 2];

        try
        {
            // Four pre-mixed buffers are queued before SourcePlay so playback starts with the full
            // lead.
            for (int i = 0; i < OpenAlBufferCount; i++)
            {
                uint buf = _al.GenBuffer();
                buffers[i] = buf;
                StepMixSamples(OpenAlMixFrames, pcmBlock);
                // Size is given in bytes: 2048 samples × 2 = 4096.
                fixed (short* ptr = pcmBlock)
                    _al.BufferData(buf, BufferFormat.Stereo16, ptr, pcmBlock.Length * 2, OutputSampleRate);
                _al.SourceQueueBuffers(_streamingSource, 1, &buf);
            }
            _al.SourcePlay(_streamingSource);

            while (!_stopMixerThread)
            {
                // Counts buffers the source has finished; each one is unqueued, refilled with the
                // next mix and queued again.
                _al.GetSourceProperty(_streamingSource, GetSourceInteger.BuffersProcessed, out int processed);
                if (processed > 0)
                {
                    while (processed-- > 0 && !_stopMixerThread)
                    {
                        uint recycled = 0;
                        _al.SourceUnqueueBuffers(_streamingSource, 1, &recycled);
                        if (recycled != 0)
                        {
                            StepMixSamples(OpenAlMixFrames, pcmBlock);
                            fixed (short* ptr = pcmBlock)
                                _al.BufferData(recycled, BufferFormat.Stereo16, ptr, pcmBlock.Length * 2, OutputSampleRate);
                            _al.SourceQueueBuffers(_streamingSource, 1, &recycled);
                        }
                    }
                    
                    // Prevent stalls by verifying the source is still playing
                    _al.GetSourceProperty(_streamingSource, GetSourceInteger.SourceState, out int state);
                    // When every queued buffer finished before being refilled, OpenAL moves the
                    // source to Stopped; playing it again resumes with the freshly queued blocks.
                    if (state != (int)SourceState.Playing && !_stopMixerThread)
                        _al.SourcePlay(_streamingSource);
                }
                else
                {
                    Thread.Sleep(4); // Wait ~4ms for buffer processing
                }
            }

            // Stopping the source marks every queued buffer processed so all can be unqueued and
            // deleted; the source itself is deleted by Dispose.
            _al.SourceStop(_streamingSource);
            _al.GetSourceProperty(_streamingSource, GetSourceInteger.BuffersQueued, out int queued);
            while (queued-- > 0)
            {
                uint recycled = 0;
                _al.SourceUnqueueBuffers(_streamingSource, 1, &recycled);
                if (recycled != 0) _al.DeleteBuffer(recycled);
            }

            _alc.MakeContextCurrent(null);
        }
        catch
        {
        }
    }

    // -------------------------------------------------------------------------
    // SPU2 ADPCM Decoder (16-byte blocks to 28 PCM samples)
    // -------------------------------------------------------------------------
    public static byte DecodeAdpcmBlock(ReadOnlySpan<byte> block16, Span<short> outSamples28, ref int hist1, ref int hist2)
    {
        // Throws rather than decoding a short block; the callers in this class always pass exact
        // 16-byte slices and 28-sample buffers.
        if (block16.Length < AdpcmBlockBytes || outSamples28.Length < AdpcmSamplesPerBlock)
            throw new ArgumentException("SPU2 ADPCM block requires 16 input bytes and 28 output samples.");

        // Byte 0 holds the shift in its low nibble and the filter in bits 4..6; byte 1 is the flag
        // byte returned to the caller.
        byte h0 = block16[0];
        byte flags = block16[1];
        
        int shift = h0 & 0x0F;
        // Shift values 13..15 are decoded as 9, and filters 5..7 as filter 0, which predicts
        // nothing.
        if (shift > 12) shift = 9;
        
        int filter = (h0 >> 4) & 0x07;
        if (filter > 4) filter = 0;
        
        int f1 = FilterPos[filter];
        int f2 = FilterNeg[filter];

        int outIdx = 0;
        // Bytes 2..15 yield 28 samples, low nibble first: a byte 0x21 gives nibble 1 and then
        // nibble 2.
        for (int byteIdx = 2; byteIdx < AdpcmBlockBytes; byteIdx++)
        {
            byte dV = block16[byteIdx];
            for (int n = 0; n < 2; n++)
            {
                int nibble = n == 0 ? (dV & 0x0F) : ((dV >> 4) & 0x0F);
                // Placing the nibble in the top four bits and casting to short sign-extends it,
                // and the arithmetic shift then scales it; nibble 0x9 becomes 0x9000 = −28672, and
                // shift 12 gives −7.
                int t = (short)(nibble << 12) >> shift;
                // hist1 and hist2 are the two previous output samples, carried across blocks by
                // ref; the prediction is in 1/64 units and +32 rounds the division, so filter 1
                // with hist1 = 1000 gives (60000 + 32) >> 6 = 938.
                int predicted = hist1 * f1 + hist2 * f2;
                int s = t + ((predicted + 32) >> 6);
                // The clamped sample is also the new history, so clipping feeds into the following
                // predictions.
                short sample = (short)Math.Clamp(s, short.MinValue, short.MaxValue);
                
                outSamples28[outIdx++] = sample;
                hist2 = hist1;
                hist1 = sample;
            }
        }

        // Bit 0 marks the last block of a sample, bit 1 asks to jump to the loop address at that
        // end and bit 2 marks a loop start, as EnsureVoiceBlockLoaded, AdvanceVoiceBlockAddress
        // and ReadStreamSample read them.
        return flags;
    }

    public static short[] DecodeAdpcmStream(ReadOnlySpan<byte> adpcmBytes, bool stopOnEndFlag = false)
    {
        // Trailing bytes that do not fill a block are ignored; input shorter than 16 bytes returns
        // an empty array.
        int blocks = adpcmBytes.Length / AdpcmBlockBytes;
        if (blocks <= 0) return Array.Empty<short>();

        var output = new List<short>(blocks * AdpcmSamplesPerBlock);
        Span<short> blockBuf = stackalloc short[AdpcmSamplesPerBlock];
        // History starts at zero and carries across every block, as it does in voice playback.
        int h1 = 0, h2 = 0;

        for (int b = 0; b < blocks; b++)
        {
            var payload = adpcmBytes.Slice(b * AdpcmBlockBytes, AdpcmBlockBytes);
            byte flags = DecodeAdpcmBlock(payload, blockBuf, ref h1, ref h2);
            
            for (int i = 0; i < AdpcmSamplesPerBlock; i++)
                output.Add(blockBuf[i]);
                
            // The block carrying the end bit is still emitted in full before stopping.
            if (stopOnEndFlag && (flags & 0x01) != 0)
                break;
        }

        return output.ToArray();
    }

    public void QueuePcmMono16(ReadOnlySpan<short> samples, int sampleRate = OutputSampleRate)
    {
        // Empty input queues nothing; each other sample is copied into both the left and the right
        // slot of a new chunk.
        if (samples.IsEmpty) return;
        
        // Expand mono to interleaved stereo
        var stereo = new short[samples.Length * 2];
        for (int i = 0; i < samples.Length; i++)
        {
            stereo[i * 2] = samples[i];
            stereo[i * 2 + 1] = samples[i];
        }

        // Only the enqueue is locked; the mixer plays queued chunks one stereo pair per output
        // frame.
        lock (_mixLock)
        {
            _moviePcmQueue.Enqueue(stereo);
        }
    }

    // -------------------------------------------------------------------------
    // Central Interleaved Stereo Mixer (Hardware Voices + Streams + Movie PCM)
    // -------------------------------------------------------------------------
    public void StepMixSamples(int frames, Span<short> interleavedStereoOut = default)
    {
        if (frames <= 0) return;

        // Sums are 32-bit so several loud sources can exceed 16-bit range before the final clamp;
        // up to 2048 frames (16 KB) live on the stack and larger requests use the heap.
        Span<int> mixAccum = frames <= 2048 ? stackalloc int[frames * 2] : new int[frames * 2];
        // Every source adds into the buffer, so it must start at zero.
        mixAccum.Clear();

        lock (_mixLock)
        {
            // Decoded volumes range from −16384 to 16383, so master gain lies between −1 and just
            // under 1; 0x3FFF gives 0.99994.
            float masterL = Math.Clamp(_masterVolL / 16384.0f, -1.0f, 1.0f);
            float masterR = Math.Clamp(_masterVolR / 16384.0f, -1.0f, 1.0f);

            // 1. Hardware Voices DSP Mixing
            MixHardwareVoicesLocked(frames, mixAccum);

            // 2. Multi-Channel Bank Streams DSP Mixing
            MixActiveStreamsLocked(frames, mixAccum);
            // The radio adds its samples into the same accumulator, after the streams and before
            // movie PCM.
            _radio?.Mix(mixAccum);

            // 3. Movie PCM Queue Fallback
            MixMoviePcmLocked(frames, mixAccum);

            // 4. Convert and Apply Master Volume
            if (!interleavedStereoOut.IsEmpty)
            {
                // With no output span the whole mix still runs, so voices, streams and the movie
                // queue advance by frames and the result is discarded; a span shorter than frames
                // × 2 receives only the frames it can hold.
                int n = Math.Min(frames, interleavedStereoOut.Length / 2);
                for (int i = 0; i < n; i++)
                {
                    // Each channel is scaled by its master gain and saturated to 16 bits; an
                    // accumulated 40000 at gain 0.99994 becomes 32767.
                    int l = (int)(mixAccum[i * 2] * masterL);
                    int r = (int)(mixAccum[i * 2 + 1] * masterR);
                    interleavedStereoOut[i * 2] = (short)Math.Clamp(l, short.MinValue, short.MaxValue);
                    interleavedStereoOut[i * 2 + 1] = (short)Math.Clamp(r, short.MinValue, short.MaxValue);
                }
            }
        }
    }

    // -------------------------------------------------------------------------
    // SPU2 Hardware Voices Block Decoding + Pitch-stepped Interpolation
    // -------------------------------------------------------------------------
    private void MixHardwareVoicesLocked(int frames, Span<int> mixAccum)
    {
        for (int v = 0; v < VoiceCount; v++)
        {
            // Taken by reference so position, history and volume changes persist in the array;
            // working on a copy of the struct would lose them.
            ref Spu2Voice voice = ref _voices[v];
            if (!voice.Active) continue;

            // A zero pitch holds the voice where it is, adding nothing; a pending key-off then
            // frees it at once instead of fading.
            if (voice.Pitch == 0)
            {
                if (voice.Stopping) { voice.Active = false; voice.Envelope = 0f; }
                continue;
            }

            // Convert SPU2 pitch (4096 = 1.0x) to a PCM mixer stepping ratio.
            // The OpenAL backend mixes straight to the native 48 kHz rate,
            // so the SPU2 pitch maps 1:1 onto the internal resampler — the game's
            // familiar 3840/3200 values produce their expected 0.9375/0.78125x
            // playback speed without any artificial audible correction.
            double step = Math.Min(voice.Pitch / 4096.0, 8.0);
            // Decoded samples of the voice's current block, allocated on first use and reused for
            // every later block.
            short[] dec = voice.GetBlockBuffer();

            for (int i = 0; i < frames; i++)
            {
                // The current block is decoded on demand at the start of a frame; an address the
                // loader refuses ends the voice.
                if (!voice.Active || !EnsureVoiceBlockLoaded(ref voice, dec)) { voice.Active = false; break; }

                // Ramps advance once per output frame toward targets set by command 0x60, by at
                // least 64 units each.
                StepVolumeRamp(ref voice.VolL, voice.TargetVolL, voice.VolRampStep);
                StepVolumeRamp(ref voice.VolR, voice.TargetVolR, voice.VolRampStep);

                // Key-off lowers the envelope 0.005 per frame, so a full voice falls silent after
                // 200 frames (about 4.2 ms) and is freed; otherwise an envelope below 1 rises 0.02
                // per frame, taking 50 frames from 0.
                if (voice.Stopping)
                {
                    voice.Envelope -= 0.005f;
                    if (voice.Envelope <= 0f) { voice.Envelope = 0f; voice.Active = false; break; }
                }
                else if (voice.Envelope < 1f) voice.Envelope = Math.Min(1f, voice.Envelope + 0.02f);

                // Linear interpolation between adjacent decoded ADPCM samples in current block
                int pos0 = Math.Clamp((int)voice.SamplePos, 0, AdpcmSamplesPerBlock - 1);
                float s0 = dec[pos0];
                float samp = s0;
                // The last sample of a block is not blended toward the next block; it is held
                // until the position wraps.
                if (pos0 + 1 < AdpcmSamplesPerBlock)
                {
                    float frac = (float)(voice.SamplePos - pos0);
                    float s1 = dec[pos0 + 1];
                    samp = s0 + (s1 - s0) * frac;
                }

                // Volume and envelope scale the sample; 16384 would be unity, so full volume
                // 0x3FFF is just below it.
                float volScaleL = voice.VolL / 16384.0f * voice.Envelope;
                float volScaleR = voice.VolR / 16384.0f * voice.Envelope;

                mixAccum[i * 2] += (int)(samp * volScaleL);
                mixAccum[i * 2 + 1] += (int)(samp * volScaleR);

                // The position moves pitch/4096 samples per output frame: at 2048 one 28-sample
                // block lasts 56 frames, at 8192 only 14.
                voice.SamplePos += step;
                // Crossing the block end subtracts 28 and moves to the next block, the loop point
                // or the end; with step capped at 8 one pass normally suffices, and the counter
                // allows at most 16.
                if (voice.SamplePos >= AdpcmSamplesPerBlock)
                {
                        int safety = 0;
                        while (voice.SamplePos >= AdpcmSamplesPerBlock && voice.Active && safety++ < AdpcmBlockBytes)
                        {
                            voice.SamplePos -= AdpcmSamplesPerBlock;
                        AdvanceVoiceBlockAddress(ref voice);
                        if (voice.Active && !EnsureVoiceBlockLoaded(ref voice, dec))
                            voice.Active = false;
                    }
                }
            }
        }
    }

    private bool EnsureVoiceBlockLoaded(ref Spu2Voice v, short[] outBlock)
    {
        // A block is decoded once; AdvanceVoiceBlockAddress clears BlockLoaded to request the next
        // one.
        if (v.BlockLoaded) return true;

        // The address is aligned down to a 16-byte block inside the 2 MB RAM.
        uint addr = v.CurrentAddr & 0x001FFFF0u;
        if (addr + AdpcmBlockBytes > Spu2RamSize) return false;

        // Decoding continues the voice's own history, so prediction runs on across block
        // boundaries.
        byte flags = DecodeAdpcmBlock(_spu2Ram.AsSpan((int)addr, AdpcmBlockBytes), outBlock, ref v.Hist1, ref v.Hist2);
        v.CurrentBlockFlags = flags;
        v.BlockLoaded = true;

        // A block flagged as loop start records its own address as the loop point, replacing the
        // key-on address.
        if ((flags & 0x04) != 0)
            v.LoopAddr = addr;
        return true;
    }

    private static void AdvanceVoiceBlockAddress(ref Spu2Voice v)
    {
        // An end block either jumps to LoopAddr when its repeat bit is set or stops the voice; any
        // other block steps 16 bytes on, wrapping 0x1FFFF0 to 0.
        if ((v.CurrentBlockFlags & 0x01) != 0)
        {
            if ((v.CurrentBlockFlags & 0x02) != 0)
            {
                v.CurrentAddr = v.LoopAddr & 0x001FFFF0;
                v.BlockLoaded = false;
            }
            else
            {
                v.Active = false;
                v.BlockLoaded = false;
            }
        }
        else
        {
            v.CurrentAddr = (v.CurrentAddr + AdpcmBlockBytes) & 0x001FFFF0;
            v.BlockLoaded = false;
        }
    }

    // -------------------------------------------------------------------------
    // Multi-Channel Interleaved Streaming PCM Decoders (On-Demand Guest Stream Files)
    // -------------------------------------------------------------------------
    private void MixActiveStreamsLocked(int frames, Span<int> mixAccum)
    {
        for (int s = 0; s < MaxStreamSlots; s++)
        {
            // Slots are reference objects, so changes made here and in ReadStreamSample are kept
            // in _streams.
            MultiStreamSlot slot = _streams[s];
            if (!slot.Active) continue;

            // A pitch from command 0x03 overrides the sample rate: pitch 3200 steps 0.78125
            // samples per frame; otherwise the step is rate / 48000, so 24000 Hz gives 0.5.
            double step = slot.PlaybackPitch is ushort playbackPitch
                ? Math.Min(playbackPitch / 4096.0, 8.0) // cap pitch step at 8x
                : slot.SampleRate / (double)OutputSampleRate;

            // A zero step (pitch 0) pauses the slot without ending it.
            if (step == 0) continue;

            // Streams borrow the volume and ramp fields of these voice entries; chR matters only
            // for stereo.
            int chL = Math.Clamp(slot.SpuChLeft, 0, VoiceCount - 1);
            int chR = Math.Clamp(slot.SpuChRight, 0, VoiceCount - 1);

            for (int i = 0; i < frames; i++)
            {
                if (!slot.Active) break;

                // Counted per output frame while the slot stays active; BuildStatusPacket reports
                // it in units of 800 frames.
                slot.ElapsedMixSamples += 1;

                // Step hardware voice volume ramps
                StepVolumeRamp(ref _voices[chL].VolL, _voices[chL].TargetVolL, _voices[chL].VolRampStep);
                StepVolumeRamp(ref _voices[chL].VolR, _voices[chL].TargetVolR, _voices[chL].VolRampStep);

                // For mono, or when both channels share one voice entry, the right entry's ramp is
                // not stepped a second time.
                if (slot.Channels >= 2 && chR != chL)
                {
                    StepVolumeRamp(ref _voices[chR].VolL, _voices[chR].TargetVolL, _voices[chR].VolRampStep);
                    StepVolumeRamp(ref _voices[chR].VolR, _voices[chR].TargetVolR, _voices[chR].VolRampStep);
                }

                // Decode Left
                if (!ReadStreamSample(slot, slot.Left, 0, step, out float leftSamp))
                {
                    // Only the left channel running out finishes the slot; Finished makes the next
                    // status packet list it once more as stopped.
                    slot.Active = false;
                    slot.Finished = true;
                    break;
                }

                // Apply volume and mix Left
                float volScaleL_L = _voices[chL].VolL / 16384.0f;
                float volScaleL_R = _voices[chL].VolR / 16384.0f;

                // A slot flagged WatchRadio keeps decoding and advancing, so its progress and end
                // still reach the status packet, but it adds nothing to the mix.
                if (!slot.WatchRadio)
                {
                    mixAccum[i * 2] += (int)(leftSamp * volScaleL_L);
                    mixAccum[i * 2 + 1] += (int)(leftSamp * volScaleL_R);
                }

                // Decode Right
                if (slot.Channels >= 2 &&
                    ReadStreamSample(slot, slot.Right, 1, step, out float rightSamp) &&
                    !slot.WatchRadio)
                {
                    // The right channel uses the right voice's volume pair, which
                    // HandlePlayStreamCommand starts with left gain 0; a failed right read only
                    // drops this frame's right sample and the slot continues.
                    float volScaleR_L = _voices[chR].VolL / 16384.0f;
                    float volScaleR_R = _voices[chR].VolR / 16384.0f;

                    mixAccum[i * 2] += (int)(rightSamp * volScaleR_L);
                    mixAccum[i * 2 + 1] += (int)(rightSamp * volScaleR_R);
                }
            }
        }
    }

    /// <summary>
    /// Returns one interpolated sample and advances the channel by step, decoding blocks from the
    /// refill buffer as the position passes 28; false means the channel has no more data.
    /// </summary>
    private bool ReadStreamSample(MultiStreamSlot slot, StreamChannelDecoder dec, int channelIdx, double step, out float sample)
    {
        sample = 0f;
        int safety = 0;
        // Loops because the first call has no block yet and each crossing consumes a block; the
        // counter stops it after 17 attempts.
        while (!dec.BlockLoaded || dec.SamplePos >= AdpcmSamplesPerBlock)
        {
            // The fractional overshoot is kept when moving to the next block, so pitch stays exact
            // across block boundaries.
            if (dec.BlockLoaded)
            {
                dec.SamplePos -= AdpcmSamplesPerBlock;
                dec.BlockLoaded = false;
            }

            if (safety++ > AdpcmBlockBytes) return false;

            // New file data is fetched only when fewer than 16 unread bytes remain in the buffer.
            if (!RefillDecoderIfNeeded(slot, dec, channelIdx))
                return false;

            var adpcmPayload = dec.Buffer.AsSpan(dec.BufferReadPos, AdpcmBlockBytes);
            dec.BufferReadPos += AdpcmBlockBytes;
            var flags = DecodeAdpcmBlock(adpcmPayload, dec.DecodedBlock, ref dec.Hist1, ref dec.Hist2);
            dec.BlockLoaded = true;

            // Retail reports the read status as Stopped once the vgmstream
            // payload has been fully consumed. The guest's VSync uses that
            // terminal state to tear down its stream pipeline; keeping the voice
            // alive as a permanent silent overrun starves rendering and prevents
            // inn/radio doors from completing their scene transition.
            if ((flags & 0x01) != 0 && (flags & 0x02) == 0 &&
                dec.BufferReadPos >= dec.BufferValidBytes &&
                slot.BytesReadFromFile >= slot.TotalPayloadBytes)
                break;
        }

        // Linear interpolation between neighbouring samples: position 5.25 between samples 100 and
        // 200 gives 125.
        int pos0 = Math.Clamp((int)dec.SamplePos, 0, AdpcmSamplesPerBlock - 1);
        float s0 = dec.DecodedBlock[pos0];
        if (pos0 + 1 < AdpcmSamplesPerBlock)
        {
            float frac = (float)(dec.SamplePos - pos0);
            float s1 = dec.DecodedBlock[pos0 + 1];
            s0 += (s1 - s0) * frac;
        }
        dec.SamplePos += step;
        sample = s0;
        return true;
    }

    private bool RefillDecoderIfNeeded(MultiStreamSlot slot, StreamChannelDecoder dec, int channelIdx)
    {
        // BufferValidBytes is always a multiple of 16, so reaching a refill means the buffer is
        // fully consumed and overwriting it from 0 loses nothing.
        if (dec.BufferReadPos + AdpcmBlockBytes <= dec.BufferValidBytes)
            return true;

        var reader = StreamFileReader;
        // Once EndOfData is set, no further reads are tried for this channel until the slot is
        // reset.
        if (dec.EndOfData || reader == null)
            return false;

        // ChannelByteOffset counts bytes of this channel alone; for stereo it is mapped into the
        // file's interleaved layout below.
        long channelOff = dec.ChannelByteOffset;
        int chunk = dec.Buffer.Length;

        // Stereo files alternate Interleave-sized blocks per channel: with 0x4000 interleave,
        // channel 1 at channel offset 0x5000 has pos 0x1000, maps to 1 × 2 × 0x4000 + 0x4000 +
        // 0x1000 = 0xD000, and reads 0x3000 bytes up to the block end.
        if (slot.Channels > 1)
        {
            int il = slot.Interleave;
            long pos = channelOff % il;
            channelOff = channelOff / il * slot.Channels * il + (long)channelIdx * il + pos;
            chunk = (int)Math.Min(chunk, il - pos);
        }

        // Remaining is measured from the mapped file offset to the end of the whole payload; under
        // one block left ends the channel.
        long remaining = slot.TotalPayloadBytes - channelOff;
        if (remaining < AdpcmBlockBytes)
        {
            dec.EndOfData = true;
            return false;
        }
        // The read length is rounded down to whole ADPCM blocks.
        chunk = (int)(Math.Min(remaining, chunk) & ~(long)(AdpcmBlockBytes - 1));

        // BaseOffset is the payload start within the file, taken from the staged range.
        long absoluteOffset = slot.BaseOffset + channelOff;
        int read = ReadStreamBytes(reader, slot.FileHandle, absoluteOffset, dec.Buffer.AsSpan(0, chunk));
        // A short read is recorded for DescribeMix and ends the channel after whatever whole
        // blocks did arrive.
        if (read < chunk)
        {
            _shortPayloadReads++;
            _lastShortReadSlot = Array.IndexOf(_streams, slot);
            _lastShortReadChannel = channelIdx;
            _lastShortReadOffset = absoluteOffset;
            _lastShortReadBytes = read; _lastShortReadRequest = chunk;
            dec.EndOfData = true;
        }

        // Trailing bytes of a short read that do not fill a block are dropped.
        int usable = (int)(read & ~(long)(AdpcmBlockBytes - 1));
        dec.ChannelByteOffset += usable;
        // The sum of both channels' consumed bytes, compared with TotalPayloadBytes for end
        // detection and reported in status packets; mono streams leave Right at 0.
        slot.BytesReadFromFile = slot.Left.ChannelByteOffset + slot.Right.ChannelByteOffset;
        dec.BufferValidBytes = usable;
        dec.BufferReadPos = 0;
        // Zero usable bytes reports failure, which ends the sample for the caller.
        return usable != 0;
    }

    private static int ReadStreamBytes(GuestStreamFileRead reader, uint handle, long offset, Span<byte> destination)
    {
        // Keeps calling the reader until the span is full; a non-positive or over-long count stops
        // early and the shortfall shows in the returned total.
        int total = 0;
        while (total < destination.Length)
        {
            int read = reader(handle, offset + total, destination[total..]);
            if (read <= 0 || read > destination.Length - total) break;
            total += read;
        }
        return total;
    }

    // -------------------------------------------------------------------------
    // Mixer diagnostics (collection only, no behaviour change). Snapshot of the
    // live SPU2 mix state + per-voice head hashes.
    // -------------------------------------------------------------------------
    public string DescribeMix()
    {
        // The lock makes the snapshot fall between mixed blocks, so voice and stream fields agree
        // with each other.
        lock (_mixLock)
        {
            var sb = new System.Text.StringBuilder();
            int activeVoices = 0, heldVoices = 0;
            // A held voice is one still active with zero pitch, which the mixer leaves frozen.
            foreach (var vv in _voices) { if (vv.Active) { activeVoices++; if (vv.Pitch == 0) heldVoices++; } }
            sb.Append($"voices={activeVoices} held={heldVoices} master={_masterVolL},{_masterVolR} zeroPitchChanges={_heldVoiceChanges} streamStarts={_streamStarts}");
            sb.Append($" prematureReads={_shortPayloadReads}");
            if (_shortPayloadReads != 0) sb.Append($" lastShortRead=slot{_lastShortReadSlot}/ch{_lastShortReadChannel}@{_lastShortReadOffset:X}:{_lastShortReadBytes}/{_lastShortReadRequest}");
            // Hash only the first 256 SPU2 bytes of each active voice: a structural
            // comparison key, not the payload dump we must not retain.
            {
                for (int vi = 0; vi < _voices.Length; vi++)
                {
                    ref var vv = ref _voices[vi];
                    if (!vv.Active) continue;
                    // The start address is masked into the 2 MB RAM and the hash window is cut at
                    // its end; only the first 8 bytes of the SHA-256 digest are printed, as 16 hex
                    // characters.
                    int st = (int)vv.StartAddr & (Spu2RamSize - 1);
                    var head256 = System.Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(_spu2Ram.AsSpan(st, Math.Min(256, Spu2RamSize - st))), 0, 8);
                    sb.Append($" [voice={vi} src256={head256} start={st:X} now={vv.CurrentAddr:X} loop={vv.LoopAddr:X} pitch={vv.Pitch} volume={vv.VolL},{vv.VolR} releasing={vv.Stopping}]");
                }
                for (int si = 0; si < _streams.Length; si++)
                {
                    // "native" means no 0x03 command has set PlaybackPitch, so the sample rate
                    // drives the step.
                    var st = _streams[si]; if (!st.Active) continue;
                    ref readonly var left = ref _voices[st.SpuChLeft]; ref readonly var right = ref _voices[st.SpuChRight];
                    sb.Append($" [stream={si} handle={st.FileHandle} base={st.BaseOffset:X} ch={st.Channels} Hz={st.SampleRate} pitch={st.PlaybackPitch?.ToString() ?? "native"}");
                    sb.Append($" bytes={st.BytesReadFromFile}/{st.TotalPayloadBytes} samples={st.ElapsedMixSamples} volume={left.VolL},{left.VolR}/{right.VolL},{right.VolR}]");
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>Mixes the decoded movie PCM queue into the accumulator (lock held).</summary>
    private void MixMoviePcmLocked(int frames, Span<int> mixAccum)
    {
        for (int i = 0; i < frames; i++)
        {
            // A chunk with fewer than two samples left is dropped and the next one dequeued; once
            // the queue is empty the rest of this block gets no movie audio.
            while (_currentMoviePcmChunk == null || _currentMoviePcmOffset + 2 > _currentMoviePcmChunk.Length)
            {
                if (_moviePcmQueue.Count == 0)
                {
                    _currentMoviePcmChunk = null;
                    _currentMoviePcmOffset = 0;
                    return;
                }
                _currentMoviePcmChunk = _moviePcmQueue.Dequeue();
                _currentMoviePcmOffset = 0;
            }

            // Movie samples are added at unit gain, one queued stereo pair per output frame,
            // without resampling.
            short pL = _currentMoviePcmChunk[_currentMoviePcmOffset++];
            short pR = _currentMoviePcmOffset < _currentMoviePcmChunk.Length ? _currentMoviePcmChunk[_currentMoviePcmOffset++] : pL;

            mixAccum[i * 2] += pL;
            mixAccum[i * 2 + 1] += pR;
        }
    }

    // SPU2 volume register decode; the 16-bit raw value is read as signed:
    //   0x0000..0x3FFF → 0 .. 16383
    //   0x4000..0x7FFF → -16383 .. 0
    //   0x8000..0xFFFF → negative, clamped to -16384 .. -1
    private static short DecodeSpu2Vol(ushort raw)
    {
        int s = (short)raw;
        if (s < 0)
            return (short)Math.Clamp(s, -16384, 0);
        if (s >= 0x4000)
            return (short)(-(0x7FFF - s));
        return (short)s;
    }

    /// <summary>
    /// Steps <paramref name="current"/> one increment (at least 64) toward
    /// <paramref name="target"/> without overshooting it. The SPU2 ramps a live
    /// voice's volume gradually rather than snapping it, which would click.
    /// </summary>
    private static void StepVolumeRamp(ref short current, short target, short step)
    {
        if (current == target) return;
        // Each call moves at most max(step, 64): from 0 toward 1000 with step 256 gives 256, 512,
        // 768 and then 1000; a key-on's step of 16383 reaches any target in one call.
        short delta = Math.Max(step, (short)64);
        current = current < target
            ? (short)Math.Min(target, current + delta)
            : (short)Math.Max(target, current - delta);
    }

    // -------------------------------------------------------------------------
    // Register / RPC Core Emulation — Core-mixer bounded LibSd RPC intercepts
    // -------------------------------------------------------------------------
    public void Reset()
    {
        lock (_mixLock)
        {
            // Clearing SPU2 RAM drops all sample data, so voices play nothing useful until data is
            // transferred and keyed on again.
            Array.Clear(_spu2Ram);
            Array.Clear(_iopRam);
            _regs.Clear();
            _addrs.Clear();
            // Clearing the voice structs also drops their decode buffers, which GetBlockBuffer
            // reallocates on next use.
            Array.Clear(_voices);
            // Slots are cleared in place, so the array keeps the same objects.
            for (int i = 0; i < MaxStreamSlots; i++) _streams[i].Reset();
            _moviePcmQueue.Clear();
            _currentMoviePcmChunk = null;
            _currentMoviePcmOffset = 0;
            // Only the header cache flag is cleared; the cached fields are ignored until a new
            // header sets the flag again.
            _hasCachedHeader = false;
            _streamStarts = _shortPayloadReads = _heldVoiceChanges = 0;
            // The radio, heartbeat address and sequence, status timer, stream limit, trace budget
            // and output devices keep their state across a reset.
            _freeSpuRamAddr = InitialFreeSpuRamAddr;
            _masterVolL = _masterVolR = 0x3FFF;
            _pendingFileHandle = _pendingFileOffset = _pendingFileSize = 0;
            _pendingEeDstAddr = 0;
        }
    }

    public void WriteRegister16(int regOffset, ushort value)
    {
        // Shares the dictionary with SdSetRegister but takes no lock.
        _regs[regOffset] = value;
    }

    public ushort ReadRegister16(int regOffset)
    {
        return _regs.GetValueOrDefault(regOffset, (ushort)0);
    }

    public void WriteAddress32(int regOffset, uint value)
    {
        // Shares the dictionary with SdSetAddress, so SdGetAddress returns values written here.
        _addrs[regOffset] = value;
    }

    /// <summary>
    /// Handles one LibSd call: the second byte of rpcNum selects the function and the low byte is
    /// ignored, arguments come from the send buffer, and the 32-bit result goes to the first word
    /// of the receive buffer; the method itself returns 0.
    /// </summary>
    public unsafe int HandleLibSdRpc(uint rpcNum, byte* ram, uint sendBufAddr, int sendSize, uint recvBufAddr, int recvSize)
    {
        uint sendMask = sendBufAddr & CpuContext.RamMask;
        uint recvMask = recvBufAddr & CpuContext.RamMask;
        // Each view is at least 16 bytes whatever size is stated and is cut at the end of guest
        // RAM; a zero address gives an empty view.
        Span<byte> send = sendBufAddr != 0 ? new Span<byte>(ram + sendMask, (int)Math.Min(Math.Max(AdpcmBlockBytes, sendSize), CpuContext.RamSize - sendMask)) : Span<byte>.Empty;
        Span<byte> recv = recvBufAddr != 0 ? new Span<byte>(ram + recvMask, (int)Math.Min(Math.Max(AdpcmBlockBytes, recvSize), CpuContext.RamSize - recvMask)) : Span<byte>.Empty;

        uint baseNum = rpcNum & 0xFF00;
        int ret = 0;

        switch (baseNum)
        {
            // Arguments: 32-bit register index at +0 and 16-bit value at +4.
            case 0x0100: // SdSetRegister(idx, val)
                if (send.Length >= 8)
                {
                    int reg = BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4));
                    ushort val = BinaryPrimitives.ReadUInt16LittleEndian(send.Slice(4, 2));
                    _regs[reg] = val;
                }
                break;
            case 0x0200: // SdGetRegister(idx)
                if (send.Length >= 4)
                {
                    int reg = BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4));
                    ret = _regs.GetValueOrDefault(reg, (ushort)0);
                }
                break;
            case 0x0500: // SdSetAddress(idx, addr)
                if (send.Length >= 8)
                {
                    int reg = BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4));
                    uint val = BinaryPrimitives.ReadUInt32LittleEndian(send.Slice(4, 4));
                    _addrs[reg] = val;
                }
                break;
            case 0x0600: // SdGetAddress(idx)
                if (send.Length >= 4)
                {
                    int reg = BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4));
                    // Unknown indices report InitialFreeSpuRamAddr rather than 0.
                    ret = (int)_addrs.GetValueOrDefault(reg, InitialFreeSpuRamAddr);
                }
                break;
            // Arguments: EE source at +4, SPU2 destination at +8 masked into 2 MB, size at +12;
            // the first word is not read.
            case 0x0900: // SdDMA_Transfer(eeAddr, spuAddr, size)
                if (send.Length >= 16)
                {
                    uint eeAddr = BinaryPrimitives.ReadUInt32LittleEndian(send.Slice(4, 4));
                    uint spuAddr = BinaryPrimitives.ReadUInt32LittleEndian(send.Slice(8, 4)) & (uint)(Spu2RamSize - 1);
                    int size = BinaryPrimitives.ReadInt32LittleEndian(send.Slice(12, 4));
                    uint eeMask = eeAddr & CpuContext.RamMask;
                    // The copy is cut at the end of SPU2 RAM and skipped if it would run past
                    // guest RAM; 0x1000 bytes to SPU2 0x1FF800 copy 0x800.
                    int maxLen = (int)Math.Min(Math.Max(0, size), Spu2RamSize - spuAddr);
                    if (maxLen > 0 && eeMask + maxLen <= CpuContext.RamSize)
                    {
                        // The lock keeps the mixer from decoding a block while it is being
                        // overwritten.
                        lock (_mixLock)
                        {
                            new Span<byte>(ram + eeMask, maxLen).CopyTo(_spu2Ram.AsSpan((int)spuAddr, maxLen));
                        }
                    }
                    // The requested size is returned even when the copy was shortened or skipped.
                    ret = size;
                }
                break;
            default:
                ret = 0;
                break;
        }

        // The result is written only when the receive view can hold a word.
        if (recv.Length >= 4)
        {
            BinaryPrimitives.WriteInt32LittleEndian(recv.Slice(0, 4), ret);
        }

        return 0;
    }

    // EA stream RPC: processes the command batch in the send buffer and writes
    // the stream status packet into the receive buffer.
    public unsafe int HandleEaStreamRpc(uint rpcNum, byte* ram, uint sendBufAddr, int sendSize, uint recvBufAddr, int recvSize)
    {
        // Send buffer: bounded EA/LibSd command batch.
        if (ram != null && sendBufAddr != 0 && sendSize >= 4)
        {
            uint sndMask = sendBufAddr & CpuContext.RamMask;
            int maxLen = (int)Math.Min(sendSize, CpuContext.RamSize - sndMask);
            if (maxLen >= 4)
            {
                ReadOnlySpan<byte> send = new ReadOnlySpan<byte>(ram + sndMask, maxLen);
                // The whole batch runs under one lock, so the mixer sees all of its commands
                // applied together.
                lock (_mixLock)
                {
                    ProcessEaStreamBatch(ram, rpcNum, send);
                }
            }
        }

        // Recv buffer: bounded LibSd status payload
        if (ram != null && recvBufAddr != 0 && recvSize >= 8)
        {
            // A status packet is built for every call whose receive buffer has at least 8 bytes,
            // whether or not a batch was sent, and each one advances the status timer.
            uint rcvMask = recvBufAddr & CpuContext.RamMask;
            int maxLen = (int)Math.Min(recvSize, CpuContext.RamSize - rcvMask);
            Span<byte> recv = new Span<byte>(ram + rcvMask, maxLen);
            if (recv.Length >= 8) BuildStatusPacket(recv);
        }

        return 0;
    }

    // Emits the LibSd master/status packet expected by the game: active count, 36-byte entries, and timer.
    private void BuildStatusPacket(Span<byte> recv)
    {
        // Fields not written below, such as offset +24 of each entry, read as zero.
        recv.Clear();

        // 32-bit LibSd timer; wraparound skips zero.
        uint timer = ++_eaStreamTick;
        // Wraparound from 0xFFFFFFFF lands on 0, which is skipped to 1, so the guest never sees a
        // zero timer.
        if (timer == 0) timer = ++_eaStreamTick;

        lock (_mixLock)
        {
            // 260 bytes beyond the entries are reserved; a 512-byte buffer fits (512 − 260) / 36 =
            // 7 entries, and one under 296 bytes fits none.
            int maxEntries = Math.Max(0, (recv.Length - 256 - 4) / 36);
            int activeCount = 0;
            for (int i = 0; i < MaxStreamSlots && activeCount < maxEntries; i++)
            {
                var st = _streams[i];
                // Finished slots are listed one more time with the active flag clear and then
                // dropped; active slots appear in every packet.
                if (!st.Active && !st.Finished) continue;

                int off = 4 + activeCount * 36;
                int lc = st.SpuChLeft & 0x3F;
                uint flags = st.Active ? 1u : 0;
                // Slot 3 on left voice 46, active, gives (46 << 10) | (3 << 4) | (1 << 2) =
                // 0xB834.
                uint word0 = (uint)(((lc) << 10) | (((i) & 0x3F) << 4) | (flags << 2));
                // Bytes still to read, capped at 0xFFFFFF; the next word holds the total payload
                // size.
                uint word1 = (uint)(st.TotalPayloadBytes > st.BytesReadFromFile
                    ? Math.Min(0x00FFFFFF, (ulong)(st.TotalPayloadBytes - st.BytesReadFromFile))
                    : 0);
                uint word2 = (uint)Math.Min(0xFFFFFFFF, (ulong)Math.Max(0, st.TotalPayloadBytes));
                uint word3 = st.Active ? 0x80000001u : 0u; // native pitch / active
                uint word4 = (uint)st.BytesReadFromFile;
                uint word5 = (uint)st.BytesReadFromFile;
                uint word6 = (uint)(((ushort)st.SpuChRight & 0xFFFF) | (((ushort)st.SpuChLeft & 0xFFFF) << 16));
                // 800 frames at 48 kHz are 1/60 s, so this counts sixtieths of a second of mixed
                // audio.
                uint word7 = (uint)(st.ElapsedMixSamples / 800);

                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(off, 4), word0);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(off + 4, 4), word1);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(off + 8, 4), word2);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(off + 12, 4), word3);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(off + 16, 4), word4);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(off + 20, 4), word5);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(off + 28, 4), word6);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(off + 32, 4), word7);
                if (st.Finished) st.Finished = false;
                activeCount++;
            }
            BinaryPrimitives.WriteInt32LittleEndian(recv.Slice(0, 4), activeCount);

            // Timer at entry-end + 4, the free SPU2 RAM address at +16, and the
            // voice-active bitfield in the three dwords from +24.
            int timerOff = activeCount * 9 * 4;
            // The trailer is skipped unless 36 bytes fit after the entries; with two entries it
            // needs 108 bytes, putting the timer at 76, the free address at 88 and the bitfield at
            // 96..107.
            if (timerOff + 36 <= recv.Length)
            {
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(timerOff + 4, 4), timer);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(timerOff + 16, 4), _freeSpuRamAddr);

                Span<uint> activeBits = stackalloc uint[3] { 0u, 0u, 0u };
                // Stream-owned voices must be counted even after the decoder
                // signals EOF; the guest releases them from this bitmap at EOD.
                ulong streamOwnedVoices = 0;
                // Voices attached to an active stream count as busy even though the stream mixer
                // never sets their Active flag.
                foreach (var streamSlot in _streams)
                {
                    if (!streamSlot.Active) continue;
                    streamOwnedVoices |= 1UL << streamSlot.SpuChLeft;
                    if (streamSlot.Channels >= 2)
                        streamOwnedVoices |= 1UL << streamSlot.SpuChRight;
                }
                for (int vi = 0; vi < VoiceCount; vi++)
                {
                    // Report the mixer's actual voice activity here.
                    if (!_voices[vi].Active && ((streamOwnedVoices >> vi) & 1UL) == 0)
                        continue;
                    // Each dword covers 16 voices in its even bits, highest first: voice 0 is bit
                    // 30 of dword 0, voice 15 bit 0, and voice 17 bit 28 of dword 1.
                    int word = vi >> 4;            // bits 30..0 spread across 3 dwords
                    int bitIdx = 30 - ((vi & 0xF) * 2);
                    activeBits[word] |= 1u << bitIdx;
                }
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(timerOff + 24, 4), activeBits[0]);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(timerOff + 28, 4), activeBits[1]);
                BinaryPrimitives.WriteUInt32LittleEndian(recv.Slice(timerOff + 32, 4), activeBits[2]);
            }
        }
    }

    /// <summary>
    /// Reads halfword idx of a little-endian byte span, or 0 when it lies past the end.
    /// </summary>
    internal static ushort ReadHalfword(ReadOnlySpan<byte> b, int idx)
    {
        if ((idx + 1) * 2 > b.Length) return 0;
        return BinaryPrimitives.ReadUInt16LittleEndian(b.Slice(idx * 2, 2));
    }

    /// <summary>
    /// Halfword idx is the high half and idx + 1 the low half: bytes 34 12 78 56 give 0x12345678.
    /// </summary>
    internal static uint ReadWord(ReadOnlySpan<byte> b, int idx)
    {
        return ((uint)ReadHalfword(b, idx) << 16) | ReadHalfword(b, idx + 1);
    }

    // Decodes and processes a batch of EA streaming commands in the LibSd format
    private unsafe void ProcessEaStreamBatch(byte* ram, uint rpcNum, ReadOnlySpan<byte> send)
    {
        // Layout: u16 magic 0x0046, u16 command count, then records of u16 command id, u16
        // halfword count and that many argument halfwords; 46 00 01 00 03 00 02 00 05 00 00 10 is
        // one command 3 setting voice 5 to pitch 0x1000.
        ushort magic = BinaryPrimitives.ReadUInt16LittleEndian(send.Slice(0, 2));
        ushort count = BinaryPrimitives.ReadUInt16LittleEndian(send.Slice(2, 2));

        // A batch with another magic is ignored apart from a trace line.
        if (magic != 0x0046)
        {
            if (EnableTraceLogging && _traceLogCount < 400)
            {
                _traceLogCount++;
                Console.WriteLine($"[EA_STREAM] rpc=0x{rpcNum:X2} non-0x46 header magic=0x{magic:X4} w1=0x{count:X4} len={send.Length}");
            }
            return;
        }

        int p = 4;
        // Stops at the stated count, or earlier when a record header or its arguments would pass
        // the end of the buffer; commands already dispatched stay applied.
        for (int ci = 0; ci < count && p + 4 <= send.Length; ci++)
        {
            ushort cmdId = BinaryPrimitives.ReadUInt16LittleEndian(send.Slice(p, 2));
            ushort hwCount = BinaryPrimitives.ReadUInt16LittleEndian(send.Slice(p + 2, 2));
            p += 4;
            int argsBytesLen = hwCount * 2;
            if (p + argsBytesLen > send.Length) break;

            ReadOnlySpan<byte> argsBytes = send.Slice(p, argsBytesLen);
            p += argsBytesLen;

            // Command 9 is left out of the trace.
            if (EnableTraceLogging && cmdId != 0x09 && _traceLogCount < 400)
            {
                _traceLogCount++;
                var sb = new System.Text.StringBuilder();
                sb.Append($"[EA_STREAM] rpc=0x{rpcNum:X2} cmd={cmdId} hw={hwCount} args=[");
                for (int ai = 0; ai < hwCount; ai++)
                {
                    if (ai > 0) sb.Append(' ');
                    ushort val = BinaryPrimitives.ReadUInt16LittleEndian(argsBytes.Slice(ai * 2, 2));
                    sb.Append($"0x{val:X4}");
                }
                sb.Append(']');
                Console.WriteLine(sb.ToString());
            }

            DispatchMultiStreamCommand(ram, cmdId, argsBytes, hwCount);
        }
    }

    /// <summary>
    /// Applies one command to voice, stream or global state; too few halfwords, out-of-range
    /// indices and unknown ids are ignored, and the caller already holds _mixLock.
    /// </summary>
    private unsafe void DispatchMultiStreamCommand(byte* ram, ushort cmdId, ReadOnlySpan<byte> argsBytes, int hwCount)
    {
        // Missing halfwords read as 0; 32-bit arguments are two halfwords with the high one first.
        ushort ArgU16(ReadOnlySpan<byte> args, int idx) {
            if (idx * 2 + 2 > args.Length) return 0;
            return BinaryPrimitives.ReadUInt16LittleEndian(args.Slice(idx * 2, 2));
        }
        uint ArgU32(ReadOnlySpan<byte> args, int idx) {
            return ((uint)ArgU16(args, idx) << 16) | ArgU16(args, idx + 1);
        }

        switch (cmdId)
        {
            case 0x00: // SdCmdVoiceOn
            case 0x39: // SdCmdVoiceOnF
            {
                // args: src(2 hw), voice, volL, volR, pitch, adsr1[, start offset for 0x39]
                if (hwCount < 7) break;
                uint src = ArgU32(argsBytes, 0);
                int voiceIdx = (int)ArgU16(argsBytes, 2);
                if ((uint)voiceIdx >= Spu2AudioService.VoiceCount) break;
                short volL = DecodeSpu2Vol(ArgU16(argsBytes, 3));
                short volR = DecodeSpu2Vol(ArgU16(argsBytes, 4));
                ushort pitch = ArgU16(argsBytes, 5);
                ushort adsr1 = ArgU16(argsBytes, 6);

                uint offs = hwCount >= 8 && cmdId == 0x39 ? ArgU16(argsBytes, 7) : 0u;

                ref var v = ref _voices[voiceIdx];
                // A source below InitialFreeSpuRamAddr counts as none, so the address staged by
                // 0x1C is used; source 0x5018 with offset 0 starts at 0x5010 after alignment.
                uint startAddr = src >= Spu2AudioService.InitialFreeSpuRamAddr ? src : v.PendingStartAddr;
                startAddr = (startAddr + offs) & 0x001FFFF0;
                v.StartAddr = startAddr;
                // The loop point starts at the key-on address; a loop-start flag in the data can
                // move it later.
                v.LoopAddr = startAddr;
                v.CurrentAddr = startAddr;
                v.VolL = volL; v.VolR = volR;
                v.TargetVolL = volL; v.TargetVolR = volR;
                // A key-on deliberately snaps the voice to the game's target.
                v.VolRampStep = (short)16383;
                v.Pitch = pitch; v.Adsr1 = adsr1;
                // History, position and block state are cleared so decoding restarts at the new
                // address, and the envelope starts full so the voice sounds at once.
                v.Hist1 = 0; v.Hist2 = 0;
                v.SamplePos = 0; v.BlockLoaded = false;
                v.Stopping = false; v.Envelope = 1f;
                v.Active = true;
                break;
            }

            case 0x01: // start stream: file(2 hw), slot<<8|spuCh, volL, volR, pitch, mode
            {
                if (hwCount < 7) break;
                uint fileHandle = ArgU32(argsBytes, 0);
                // The packed halfword 0x0216, for example, selects slot 2 and voice 22.
                ushort packed = ArgU16(argsBytes, 2);
                int slotIdx = (packed >> 8) & 0xFF;
                int spuCh = packed & 0xFF;
                short volL = DecodeSpu2Vol(ArgU16(argsBytes, 3));
                short volR = DecodeSpu2Vol(ArgU16(argsBytes, 4));
                ushort pitch = ArgU16(argsBytes, 5);
                ushort mode = ArgU16(argsBytes, 6);
                HandlePlayStreamCommand(ram, slotIdx, spuCh, fileHandle, volL, volR, pitch, mode);
                break;
            }

            case 0x02: // voice volume (snap)
            {
                if (hwCount < 3) break;
                int ch = ArgU16(argsBytes, 0);
                if ((uint)ch >= VoiceCount) break;
                short volL = DecodeSpu2Vol(ArgU16(argsBytes, 1));
                short volR = DecodeSpu2Vol(ArgU16(argsBytes, 2));
                // Current and target are both set, so any ramp in progress is cancelled.
                _voices[ch].VolL = volL;
                _voices[ch].VolR = volR;
                _voices[ch].TargetVolL = volL;
                _voices[ch].TargetVolR = volR;
                break;
            }

            case 0x03: // voice pitch
            {
                if (hwCount < 2) break;
                int ch = ArgU16(argsBytes, 0);
                if ((uint)ch >= VoiceCount) break;
                ushort newPitch = ArgU16(argsBytes, 1);
                // Counted for DescribeMix; a zero pitch freezes the voice in the mixer rather than
                // stopping it.
                if (newPitch == 0 && _voices[ch].Active && _voices[ch].Pitch != 0)
                    _heldVoiceChanges++;
                _voices[ch].Pitch = newPitch;
                // Streams whose left voice is this index switch from rate stepping to this pitch,
                // including 0, which pauses them.
                foreach (var stream in _streams)
                {
                    if (stream.Active && stream.SpuChLeft == ch)
                        stream.PlaybackPitch = newPitch;
                }
                break;
            }

            case 0x04: // voice off
            case 0x28:
            {
                if (hwCount < 1) break;
                // Command 0x28 with two or more halfwords takes a 32-bit voice index; every other
                // form uses the first halfword.
                int voiceIdx = (int)(cmdId == 0x28 && hwCount >= 2 ? ArgU32(argsBytes, 0) : ArgU16(argsBytes, 0));
                if ((uint)voiceIdx >= VoiceCount || !_voices[voiceIdx].Active) break;
                // Starts the envelope fade; the voice stays active until the fade reaches zero in
                // the mixer.
                _voices[voiceIdx].Stopping = true;
                break;
            }

            case 0x05: // stop stream
            {
                if (hwCount < 1) break;
                int slotIdx = ArgU16(argsBytes, 0);
                if ((uint)slotIdx >= MaxStreamSlots || !_streams[slotIdx].Active) break;
                // Finished keeps the slot in the next status packet as stopped.
                _streams[slotIdx].Active = false;
                _streams[slotIdx].Finished = true;
                break;
            }

            case 0x0E: // free SPU2 RAM address
                if (hwCount < 2) break;
                _freeSpuRamAddr = ArgU32(argsBytes, 0);
                break;

            case 0x10: // stream limit
                if (hwCount < 1) break;
                _maxStreamLimit = Math.Clamp((int)ArgU16(argsBytes, 0), 1, MaxStreamSlots);
                break;

            case 0x1C: // pending voice start address
            {
                if (hwCount < 4) break;
                uint voiceIdx = ArgU32(argsBytes, 0);
                uint addr = ArgU32(argsBytes, 2);
                if (voiceIdx >= VoiceCount) break;
                // Only staged here; the next key-on without its own source address starts from it.
                _voices[voiceIdx].PendingStartAddr = addr & 0x001FFFF0;
                break;
            }

            // Staged for HandlePlayStreamCommand's header reads and stream starts; it stays in
            // force until replaced or reset.
            case 0x29: // pending file range: handle, offset, size
                if (hwCount < 6) break;
                _pendingFileHandle = ArgU32(argsBytes, 0);
                _pendingFileOffset = ArgU32(argsBytes, 2);
                _pendingFileSize = ArgU32(argsBytes, 4);
                break;

            case 0x2B: // stream voice pair
            {
                if (hwCount < 2) break;
                // Read as signed, so 0xFFFF becomes −1 and fails the unsigned range check; the
                // voice indices are clamped into 0..47.
                int slotIdx = (short)ArgU16(argsBytes, 0);
                if ((uint)slotIdx >= MaxStreamSlots || hwCount < 4) break;
                _streams[slotIdx].SpuChLeft = Math.Clamp((int)ArgU16(argsBytes, 2), 0, VoiceCount - 1);
                _streams[slotIdx].SpuChRight = Math.Clamp((int)ArgU16(argsBytes, 3), 0, VoiceCount - 1);
                break;
            }

            case 0x2C: // stream voice pair + right volume: slot<<8|left, right, -, volL, volR
            {
                if (hwCount < 2) break;
                ushort packed = ArgU16(argsBytes, 0);
                int slotIdx = (packed >> 8) & 0xFF;
                int left = packed & 0xFF;
                int right = ArgU16(argsBytes, 1) & 0xFF;
                if ((uint)slotIdx >= MaxStreamSlots) break;
                // An out-of-range left voice is ignored while the right may still be set; an
                // out-of-range right ends the command there.
                if ((uint)left < VoiceCount) _streams[slotIdx].SpuChLeft = left;
                if ((uint)right >= VoiceCount) break;
                _streams[slotIdx].SpuChRight = right;
                if (hwCount < 5) break;
                // These volumes go to the right voice only and snap both current and target.
                short volL = DecodeSpu2Vol(ArgU16(argsBytes, 3));
                short volR = DecodeSpu2Vol(ArgU16(argsBytes, 4));
                _voices[right].VolL = volL;
                _voices[right].VolR = volR;
                _voices[right].TargetVolL = volL;
                _voices[right].TargetVolR = volR;
                break;
            }

            case 0x31: // pending EE destination address
                if (hwCount < 2) break;
                _pendingEeDstAddr = ArgU32(argsBytes, 0);
                break;

            // IOP->SPU2 DMA: either (iopAddr32, size32) or the short (iopAddr, size) form.
            case 0x46:
            case 0x48:
                // Four or more halfwords give a 32-bit address and size; the return ends the
                // command just as a break would.
                if (hwCount >= 4) { var iopAddr = ArgU32(argsBytes, 0); var size = ArgU32(argsBytes, 2); HandleIopToSpuTransferLocked(iopAddr, size); return; }
                if (hwCount >= 2)
                {
                    uint iopAddr = ArgU16(argsBytes, 0), size = ArgU16(argsBytes, 1);
                    // The short form needs an address of at least 0x1000 and a nonzero size.
                    if (iopAddr >= 0x1000 && size > 0) HandleIopToSpuTransferLocked(iopAddr, size);
                }
                break;

            case 0x49: // heartbeat EE address
                if (hwCount < 2) break;
                _heartbeatEeAddr = ArgU32(argsBytes, 0);
                // The new address gets a value at once, so the guest sees a change without waiting
                // for the next heartbeat.
                AdvanceHeartbeat(ram);
                break;

            case 0x4d: // cmd 77: EA stream control
                // Movie PCM channel count in arg2
                if (hwCount < 3) break;
                ushort channelsArg = ArgU16(argsBytes, 2);
                // Only zero versus nonzero matters: zero means mono, anything else stereo.
                _moviePcmChannels = channelsArg == 0 ? 1 : 2;
                break;

            case 0x60: // cmd 96 = per-voice volume ramp target
                if (hwCount < 3) break;
                int v60 = ArgU16(argsBytes, 0);
                if ((uint)v60 >= VoiceCount) break;
                _voices[v60].TargetVolL = DecodeSpu2Vol(ArgU16(argsBytes, 1));
                _voices[v60].TargetVolR = DecodeSpu2Vol(ArgU16(argsBytes, 2));
                // Unlike 0x02 this sets only the targets; the mixer then moves the current volume
                // 256 units per frame, so 0 to 16383 takes 64 frames.
                _voices[v60].VolRampStep = (short)256;
                break;

            case 0x63: // cmd 99
                if (hwCount < 3) break;
                int slot63 = ArgU16(argsBytes, 0);
                if ((uint)slot63 >= MaxStreamSlots) break;
                _streams[slot63].EndOffsetBytes = ArgU32(argsBytes, 1);
                break;

            case 0x65: // effects off for a voice range, otherwise master volume (L, R)
                if (hwCount >= 2)
                {
                    int b0 = ArgU16(argsBytes, 0), b1 = ArgU16(argsBytes, 1);
                    // Two valid voice indices in order select an effects-off range; any other pair
                    // is master volume. 0x3FFF, 0x3FFF sets master volume, but 0, 10 turns effects
                    // off for voices 0 to 10 and leaves master volume unchanged.
                    if (b0 < VoiceCount && b1 < VoiceCount && b0 <= b1)
                    {
                        for (int ei = b0; ei <= b1; ei++)
                            _voices[ei].EffectsEnabled = false;
                        break;
                    }
                    _masterVolL = DecodeSpu2Vol((ushort)b0);
                    _masterVolR = DecodeSpu2Vol((ushort)b1);
                }
                break;

            case 0x66: // effects on for a voice range
                if (hwCount >= 2)
                {
                    int sf = ArgU16(argsBytes, 0);
                    int ef = ArgU16(argsBytes, 1);
                    // The range is clamped to voices 0..47; a reversed range changes nothing.
                    for (int ei = Math.Max(0, sf); ei <= Math.Min(47, ef); ei++)
                        _voices[ei].EffectsEnabled = true;
                }
                break;

            default:
                break;
        }
    }

    // Stream-control slot/channel mapping (EE stream start commands).
    // mode=0x7E with a pending EE destination reads the pending file range into
    // EE memory and caches any stream header found there; otherwise a stream is
    // started in the given slot.
    private unsafe void HandlePlayStreamCommand(byte* ram, int slotIdx, int spuCh, uint fileHandle, short volL, short volR, ushort pitch, ushort mode)
    {
        // One-shot: the EE destination is cleared whether or not the read happened, so a later
        // mode 126 without a new 0x31 starts a stream instead.
        if (mode == 126 && _pendingEeDstAddr != 0)
        {
            if (ram != null && StreamFileReader != null && _pendingFileSize > 0)
            {
                uint dst = _pendingEeDstAddr & CpuContext.RamMask;
                // The read into guest RAM is cut at the end of that RAM.
                int count = (int)Math.Min(_pendingFileSize, CpuContext.RamSize - dst);
                if (count > 0)
                {
                    var target = new Span<byte>(ram + dst, count);
                    // A zero handle argument falls back to the handle staged by 0x29.
                    uint handle = fileHandle != 0 ? fileHandle : _pendingFileHandle;
                    int read = ReadStreamBytes(StreamFileReader, handle, _pendingFileOffset, target);
                    // The current read may replace the file data this cache
                    // describes (the .sng track index is routinely re-read
                    // into the same buffer). Invalidate; the two reads before
                    // playback re-prime it.
                    _hasCachedHeader = false;
                    // Header words: kind at +0, channels at +8, rate at +12 and interleave at +16;
                    // accepted only for kind 64, one or two channels and a rate of 8000..48000.
                    if (read >= 5 * 4)
                    {
                        uint containerKind = BinaryPrimitives.ReadUInt32LittleEndian(target.Slice(0, 4));
                        uint channels = BinaryPrimitives.ReadUInt32LittleEndian(target.Slice(8, 4));
                        uint rate = BinaryPrimitives.ReadUInt32LittleEndian(target.Slice(12, 4));
                        uint interleave = BinaryPrimitives.ReadUInt32LittleEndian(target.Slice(16, 4));
                        if (containerKind == 64 && (channels == 1 || channels == 2) &&
                            rate is >= 8000 and <= 48000)
                        {
                            _hasCachedHeader = true;
                            _lastHeaderFileHandle = handle;
                            _lastHeaderOffset = _pendingFileOffset;
                            _lastHeaderChannels = (int)channels;
                            _lastHeaderSampleRate = (int)rate;
                            _lastHeaderInterleave = ValidInterleave(interleave);
                        }
                    }
                }
            }
            _pendingEeDstAddr = 0;
            return;
        }

        // Starting needs a valid slot and a nonzero size staged by 0x29.
        if ((uint)slotIdx >= MaxStreamSlots || _pendingFileSize == 0) return;

        uint activeFile = fileHandle != 0 ? fileHandle : _pendingFileHandle;
        var slot = _streams[slotIdx];
        // Reset clears both decoders and any earlier pitch, so the stream begins at its payload
        // start with rate stepping.
        slot.Reset();
        slot.FileHandle = activeFile;
        slot.BaseOffset = _pendingFileOffset;
        slot.TotalPayloadBytes = _pendingFileSize;
        // An invalid voice defaults to 46; the right voice is the next one, except that 47 pairs
        // with itself.
        slot.SpuChLeft = spuCh is >= 0 and < VoiceCount ? spuCh : 46;
        slot.SpuChRight = slot.SpuChLeft + 1 < MaxStreamSlots ? slot.SpuChLeft + 1 : slot.SpuChLeft;

        if (pitch > 0)
        {
            // The pitch sets an initial rate: 2048 gives 2048 × 48000 / 4096 = 24000 Hz, clamped
            // to 8000..48000; a header found below replaces it.
            slot.SampleRate = (int)Math.Clamp((long)pitch * OutputSampleRate / 4096, 8_000, OutputSampleRate);
        }

        // A cached header applies when it came from the same file and the payload starts within
        // 0x100 bytes after it.
        if (_hasCachedHeader && _lastHeaderFileHandle == activeFile &&
            _pendingFileOffset >= _lastHeaderOffset && _pendingFileOffset - _lastHeaderOffset <= 0x100)
        {
            slot.Channels = _lastHeaderChannels;
            slot.SampleRate = _lastHeaderSampleRate;
            slot.Interleave = _lastHeaderInterleave;
        }
        else if (StreamFileReader != null && _pendingFileOffset >= 0x40)
        {
            // Otherwise the header is sought 0x40 bytes before the payload with the same rules; if
            // neither matches, the slot keeps mono, the pitch-derived or default 24000 Hz and a
            // 0x4000 interleave.
            Span<byte> header = stackalloc byte[20];
            if (ReadStreamBytes(StreamFileReader, activeFile, _pendingFileOffset - 0x40, header) == header.Length)
            {
                uint containerKind = BinaryPrimitives.ReadUInt32LittleEndian(header.Slice(0, 4));
                uint c = BinaryPrimitives.ReadUInt32LittleEndian(header.Slice(8, 4));
                uint r = BinaryPrimitives.ReadUInt32LittleEndian(header.Slice(12, 4));
                uint il = BinaryPrimitives.ReadUInt32LittleEndian(header.Slice(16, 4));
                if (containerKind == 64 && (c == 1 || c == 2) && r is >= 8000 and <= 48000)
                {
                    slot.Channels = (int)c;
                    slot.SampleRate = (int)r;
                    slot.Interleave = ValidInterleave(il);
                }
            }
        }

        // The stream's volume lives in its left voice entry, snapping current and target.
        _voices[slot.SpuChLeft].VolL = volL;
        _voices[slot.SpuChLeft].VolR = volR;
        _voices[slot.SpuChLeft].TargetVolL = volL;
        _voices[slot.SpuChLeft].TargetVolR = volR;

        if (slot.Channels >= 2)
        {
            // The right voice sounds only on the right side, at volR, or at volL when volR is
            // zero.
            _voices[slot.SpuChRight].VolL = 0;
            _voices[slot.SpuChRight].VolR = volR != 0 ? volR : volL;
            _voices[slot.SpuChRight].TargetVolL = 0;
            _voices[slot.SpuChRight].TargetVolR = _voices[slot.SpuChRight].VolR;
        }

        slot.Active = true;
        // Set only when the radio claims the payload offset and IsRadioArchive confirms the file;
        // such slots decode but stay muted in the mix.
        slot.WatchRadio = _radio?.IsTrackOffset(slot.BaseOffset) == true && IsRadioArchive?.Invoke(slot.FileHandle) == true;
        _streamStarts++;
    }

    /// <summary>
    /// Keeps any positive multiple of 16 that fits an int and maps the rest to 0x4000: 0x800 is
    /// kept, 100 becomes 0x4000.
    /// </summary>
    private static int ValidInterleave(uint length) => length is >= AdpcmBlockBytes and <= int.MaxValue && (length % AdpcmBlockBytes) == 0
        ? (int)length : 0x4000;

    // Copies IOP RAM into SPU2 RAM at the current free address and advances it
    // (16-byte aligned).
    private void HandleIopToSpuTransferLocked(uint iopAddr, uint sizeOrSpuAddr)
    {
        // A zero address or size copies nothing.
        if (iopAddr == 0 || sizeOrSpuAddr == 0) return;

        uint src = iopAddr & 0x007FFFFF;
        // The source wraps into 8 MB and the length is cut at the end of IOP RAM.
        int len = (int)Math.Min(sizeOrSpuAddr, (uint)IopRamSize - src);
        if (len <= 0) return;

        // The destination is the free address aligned down to 16 bytes, and the copy is cut at the
        // end of SPU2 RAM.
        uint dst = _freeSpuRamAddr & 0x001FFFF0;
        int count = (int)Math.Min((uint)len, (uint)Spu2RamSize - dst);
        if (count > 0)
        {
            _iopRam.AsSpan((int)src, count).CopyTo(_spu2Ram.AsSpan((int)dst, count));
            // The advance rounds the copied length up to 16: from 0x5010, 100 bytes move it to
            // 0x5080; it never exceeds 2 MB.
            _freeSpuRamAddr = Math.Min((uint)Spu2RamSize, dst + (uint)((count + 15) & ~15));
        }
    }

    public unsafe void Dispose()
    {
        _stopMixerThread = true;
        // Waits at most 300 ms for the output thread to leave its loop after the stop flag is set.
        if (_mixerThread != null && _mixerThread.IsAlive)
            _mixerThread.Join(300);

        lock (_mixLock)
        {
            // The radio is disposed under the lock so a mix in progress finishes with it first.
            _radio?.Dispose();
            _radio = null;
        }

        if (_openAlAvailable && _al != null && _alc != null)
        {
            try
            {
                // The context is made current again on this thread to delete the source, then
                // released before it is destroyed and the device closed.
                _alc.MakeContextCurrent(_context);
                if (_streamingSource != 0) _al.DeleteSource(_streamingSource);
                _alc.MakeContextCurrent(null);
                if (_context != null) _alc.DestroyContext(_context);
                if (_device != null) _alc.CloseDevice(_device);
            }
            catch
            {
            }
            _openAlAvailable = false;
        }

        if (_winMmAvailable && _waveOutHandle != 0)
        {
            try
            {
                WaveOutClose(_waveOutHandle);
            }
            catch
            {
            }
            _waveOutHandle = 0;
            _winMmAvailable = false;
        }
    }

    // Per-voice SPU2 playback state.
    private struct Spu2Voice
    {
        public bool Active, Stopping;
        /// <summary>
        /// Byte addresses in SPU2 RAM: key-on start, the address staged by 0x1C, where a repeating
        /// end block jumps, and the block now playing.
        /// </summary>
        public uint StartAddr, PendingStartAddr, LoopAddr, CurrentAddr;
        /// <summary>
        /// The two previous decoded samples used for ADPCM prediction.
        /// </summary>
        public int Hist1, Hist2;
        public short[]? DecodedBlock;
        public bool BlockLoaded;
        public byte CurrentBlockFlags;
        /// <summary>
        /// Fractional sample index inside the current block, from 0 up to 28.
        /// </summary>
        public double SamplePos;
        /// <summary>
        /// 4096 plays at 1.0x and 0 holds the voice.
        /// </summary>
        public ushort Pitch;
        /// <summary>
        /// Decoded volumes where 16384 would be unity: current values, ramp targets and the
        /// per-frame ramp step.
        /// </summary>
        public short VolL, VolR, TargetVolL, TargetVolR, VolRampStep;
        public ushort Adsr1, Adsr2;
        /// <summary>
        /// 0..1 multiplier applied in the mixer, faded out after key-off.
        /// </summary>
        public float Envelope;
        public bool EffectsEnabled;

        /// <summary>
        /// Creates the 28-sample buffer on first use, including after Reset cleared the struct.
        /// </summary>
        public short[] GetBlockBuffer() => DecodedBlock ??= new short[AdpcmSamplesPerBlock];
    }

    /// <summary>
    /// Per-channel stream state: a file buffer refilled in whole blocks, the channel-relative
    /// offset of the next read, and ADPCM history and position as kept for voices.
    /// </summary>
    private sealed class StreamChannelDecoder
    {
        public byte[] Buffer = new byte[StreamReadChunkBytes];
        public int BufferValidBytes, BufferReadPos;
        /// <summary>
        /// Bytes of this channel consumed so far, before mapping into the interleaved file layout.
        /// </summary>
        public long ChannelByteOffset;
        public bool EndOfData;
        public int Hist1, Hist2;
        public readonly short[] DecodedBlock = new short[AdpcmSamplesPerBlock];
        public bool BlockLoaded;
        public double SamplePos;
    }

    /// <summary>
    /// One stream: the file range it plays, its format, its two voice entries and the decoders for
    /// each channel.
    /// </summary>
    private sealed class MultiStreamSlot
    {
        public bool Active, PendingStart, WatchRadio;
        public uint FileHandle;
        public long BaseOffset, TotalPayloadBytes, BytesReadFromFile;
        /// <summary>
        /// Defaults used until a header or start pitch replaces them.
        /// </summary>
        public int Channels = 1, SampleRate = 24_000, Interleave = 0x4000;
        /// <summary>
        /// Null means the step comes from SampleRate.
        /// </summary>
        public ushort? PlaybackPitch;
        public int SpuChLeft = 46, SpuChRight = 47, ParentSlot = -1;
        public uint EndOffsetBytes;
        public double MixSampleRemainder;
        public readonly StreamChannelDecoder Left = new();
        public readonly StreamChannelDecoder Right = new();
        public ulong ElapsedMixSamples;
        /// <summary>
        /// Set when the slot ends or is stopped, so one more status entry reports it.
        /// </summary>
        public bool Finished;
        public void Reset()
        {
            Active = PendingStart = WatchRadio = false;
            FileHandle = 0; BaseOffset = TotalPayloadBytes = BytesReadFromFile = 0;
            Channels = 1; SampleRate = 24_000; PlaybackPitch = null; Interleave = 0x4000;
            SpuChLeft = 46; SpuChRight = 47; ParentSlot = -1;
            EndOffsetBytes = 0; MixSampleRemainder = 0;
            ElapsedMixSamples = 0; Finished = false;
            ResetDecoder(Left); ResetDecoder(Right);
        }
        private static void ResetDecoder(StreamChannelDecoder d) { d.BufferValidBytes = d.BufferReadPos = 0; d.ChannelByteOffset = 0; d.EndOfData = false; d.Hist1 = d.Hist2 = 0; d.BlockLoaded = false; d.SamplePos = 0; }
    }

    /// <summary>
    /// Pack = 1 gives the 18-byte layout winmm expects for WAVEFORMATEX.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct WaveFormatEx
    {
        public ushort wFormatTag;
        public ushort nChannels;
        public uint nSamplesPerSec;
        public uint nAvgBytesPerSec;
        public ushort nBlockAlign;
        public ushort wBitsPerSample;
        public ushort cbSize;
    }

    /// <summary>
    /// Mirrors WAVEHDR with default sequential layout; nint and nuint give the pointer-sized fields
    /// their width for the running process.
    /// </summary>
    private struct WaveHdr
    {
        public nint lpData;
        public uint dwBufferLength;
        public uint dwBytesRecorded;
        public nuint dwUser;
        public uint dwFlags;
        public uint dwLoops;
        public nint lpNext;
        public nuint reserved;
    }

    /// <summary>
    /// Bits the driver sets in dwFlags: done once playback finishes, prepared after
    /// waveOutPrepareHeader.
    /// </summary>
    [Flags]
    private enum WaveHdrFlags : uint
    {
        WHDR_DONE = 0x1,
        WHDR_PREPARED = 0x2,
    }

    /// <summary>
    /// winmm entry points, only called on Windows after the OpenAL attempt failed.
    /// </summary>
    [DllImport("winmm.dll", EntryPoint = "waveOutOpen")]
    private static extern uint WaveOutOpen(out nint phwo, uint uDeviceID, in WaveFormatEx pwfx, nint dwCallback, nint dwInstance, uint fdwOpen);

    [DllImport("winmm.dll", EntryPoint = "waveOutPrepareHeader")]
    private static extern unsafe uint WaveOutPrepareHeader(nint hwo, WaveHdr* pwh, uint cbwh);

    [DllImport("winmm.dll", EntryPoint = "waveOutWrite")]
    private static extern unsafe uint WaveOutWrite(nint hwo, WaveHdr* pwh, uint cbwh);

    [DllImport("winmm.dll", EntryPoint = "waveOutUnprepareHeader")]
    private static extern unsafe uint WaveOutUnprepareHeader(nint hwo, WaveHdr* pwh, uint cbwh);

    [DllImport("winmm.dll", EntryPoint = "waveOutReset")]
    private static extern uint WaveOutReset(nint hwo);

    [DllImport("winmm.dll", EntryPoint = "waveOutClose")]
    private static extern uint WaveOutClose(nint hwo);
}
