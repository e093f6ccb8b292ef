/*
 * Streams CPU trace events into a file as fixed 16-byte records, holding them in a 64 KB buffer
 * that is written out when full, on Flush, and on Detach or Dispose. Attach installs OnTraceEvent
 * as the dispatcher's trace handler. Each record stores the guest PC, the event type and CRC
 * checksums of the CPU's integer and FPU register state. One lock guards the buffer, the stream
 * and the disposed flag. ComputeCrc32 is a separate table-driven CRC-32 helper that uses a lookup
 * table built once.
 */
using System.Buffers.Binary;

namespace Castaway.Core;

/// <summary>
/// Records execution trace entries directly to a compact binary format.
/// Attaches to RuntimeDispatcher.SetTraceHandler — no intermediate TraceEntry[] allocation.
/// </summary>
public sealed partial class BinaryTraceRecorder : IDisposable
{
    private readonly FileStream _stream;
    private readonly object _sync = new();

    // Accumulate records in a bounded write-behind buffer before flushing.
    private readonly byte[] _buffer = new byte[65536];
    private int _bufferPos;

    public string FilePath { get; }
    /// <summary>
    /// Interlocked.Read gives callers outside the lock a whole 64-bit count, even while events are
    /// still being recorded.
    /// </summary>
    public long RecordCount => Interlocked.Read(ref _recordCount);
    private long _recordCount;

    private readonly long _maxRecords;
    private bool _disposed;

    /// <param name="filePath">Output binary trace file.</param>
    /// <param name="maxRecords">Optional cap on the number of records.</param>
    public BinaryTraceRecorder(string filePath, long maxRecords = 500_000)
    {
        FilePath = filePath;
        _maxRecords = maxRecords;

        var dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
        if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);

        // FileMode.Create truncates any existing trace at this path. FileShare.Read lets other
        // readers open the file while it is being written.
        _stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read, 65536);
    }

    public unsafe void Attach()
    {
        RuntimeDispatcher.SetTraceHandler(OnTraceEvent);
    }

    public unsafe void Detach()
    {
        // Delegate equality compares the target and the method, so the handler is cleared only
        // while it still belongs to this instance.
        if (RuntimeDispatcher.TraceHandler == new TraceEventDelegate(OnTraceEvent))
            RuntimeDispatcher.SetTraceHandler(null);

        Flush();
    }

    public void Flush()
    {
        lock (_sync)
        {
            // After Dispose the stream is closed, so this returns without writing.
            if (_disposed) return;
            // Write buffered records and flush to disk.
            if (_bufferPos > 0)
            {
                _stream.Write(_buffer, 0, _bufferPos);
                _bufferPos = 0;
            }
            _stream.Flush();
        }
    }

    /// <summary>
    /// Appends one 16-byte little-endian record (pc, event, GPR CRC, COP1 CRC); events past the
    /// record cap are dropped.
    /// </summary>
    public unsafe void OnTraceEvent(uint guestPc, uint eventType, CpuContext* ctx)
    {
        lock (_sync)
        {
            // With a maxRecords of zero, every event is dropped.
            if (_disposed || _recordCount >= _maxRecords) return;
            // Since 65536 is a multiple of 16, the buffer fills exactly. At position 65520 the
            // record still fits, and the next call writes all 65536 bytes out first.
            if (_bufferPos + 16 > _buffer.Length)
            {
                _stream.Write(_buffer, 0, _bufferPos);
                _bufferPos = 0;
            }
            var record = _buffer.AsSpan(_bufferPos, 16);
            BinaryPrimitives.WriteUInt32LittleEndian(record, guestPc);
            BinaryPrimitives.WriteUInt32LittleEndian(record[4..], eventType);
            BinaryPrimitives.WriteUInt32LittleEndian(record[8..], ctx->ComputeGprCrc32());
            BinaryPrimitives.WriteUInt32LittleEndian(record[12..], ctx->ComputeCop1Crc32());
            _bufferPos += 16;
            Interlocked.Increment(ref _recordCount);
        }
    }

    /// <summary>CRC32 using the standard CRC-32 polynomial (0xEDB88320).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static uint ComputeCrc32(ReadOnlySpan<byte> bytes)
    {
        uint crc = 0xFFFFFFFF;
        var table = CrcTable;
        for (int i = 0; i < bytes.Length; i++)
        {
            // Here & binds tighter than ^, so the table index is the low byte of crc XOR the input
            // byte.
            byte b = (byte)(crc & 0xFF ^ (uint)bytes[i]);
            crc = (crc >> 8) ^ table[b];
        }
        return ~crc;
    }

    private static uint[] BuildCrcTable()
    {
        var table = new uint[256];
        for (uint i = 0; i < 256; i++)
        {
            uint crc = i;
            for (int bit = 8; bit > 0; bit--)
            {
                if ((crc & 1) != 0)
                    crc = (crc >> 1) ^ 0xEDB88320;
                else
                    crc >>= 1;
            }
            table[i] = crc;
        }
        return table;
    }

    public void Dispose()
    {
        if (_disposed) return;
        // Detach flushes the remaining buffered records before _disposed is set, because Flush
        // does nothing once the recorder is disposed.
        Detach();
        lock (_sync)
        {
            _disposed = true;
            _stream.Dispose();
        }
    }

    private static readonly uint[] CrcTable = BuildCrcTable();
}
