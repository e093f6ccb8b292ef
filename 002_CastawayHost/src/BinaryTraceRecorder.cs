/*
 * Appends one fixed-size binary record per trace event, holding the guest PC, the event type and
 * CRC32 checksums computed by the CPU context for its general and COP1 registers. Once the record
 * cap is reached it stops writing without reporting it. Records are raw struct bytes with no
 * header, so a reader must use the same TraceRecord layout.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Castaway.Core;
using Castaway.ElfTools.Commands;

namespace Castaway.Host;

public sealed class BinaryTraceRecorder : IDisposable
{
    readonly FileStream _stream;
    readonly int _maxRecords;
    int _writtenRecords;

    public int WrittenRecords => _writtenRecords;

    public BinaryTraceRecorder(string path, int maxRecords = 500000)
    {
        var directory = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(directory)) Directory.CreateDirectory(directory);
        // FileMode.Create truncates any earlier trace, and FileShare.Read lets another process
        // read the file while it grows.
        _stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read, 65536);
        _maxRecords = maxRecords;
    }

    public unsafe void OnTraceEvent(uint guestPc, uint eventType, CpuContext* ctx)
    {
        if (_writtenRecords >= _maxRecords) return;
        var record = new TraceRecord
        {
            GuestPc = guestPc,
            EventType = eventType,
            GprCrc32 = ctx->ComputeGprCrc32(),
            Cop1Crc32 = ctx->ComputeCop1Crc32(),
        };
        _stream.Write(MemoryMarshal.AsBytes(MemoryMarshal.CreateReadOnlySpan(ref record, 1)));
        _writtenRecords++;
    }

    public void Dispose()
    {
        _stream.Flush();
        _stream.Dispose();
    }
}
