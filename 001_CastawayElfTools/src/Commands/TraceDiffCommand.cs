using System.Buffers.Binary;
using System.Runtime.InteropServices;

namespace Castaway.ElfTools.Commands;

/// <summary>
/// One binary trace record: 16 little-endian bytes (guest pc, event type, GPR checksum, COP1
/// checksum). With Pack = 1 the field order is the byte layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TraceRecord
{
    public uint GuestPc;
    public uint EventType; // 0=Enter, 1=Exit, 2=Syscall
    public uint GprCrc32;
    public uint Cop1Crc32;
}

/// <summary>
/// Implements the 'trace-diff' subcommand of Castaway-ElfTools.
/// Compares two binary traces (PCSX2 vs Castaway.Host) record by record and reports the first
/// divergence.
/// </summary>
public static class TraceDiffCommand
{
    public const int RecordSize = 16;
    // Matching records printed before the divergence for context.
    private const int ContextRecords = 3;

    /// <summary>
    /// Returns 1 when either trace path is missing; a missing file throws, which Program turns
    /// into exit code 1. A divergence is a result, not an error, so it returns 0.
    /// </summary>
    public static int Run(string[] args)
    {
        string? pcsx2Path = null;
        string? hostPath = null;

        for (int i = 0; i < args.Length; i++)
        {
            var arg = args[i];
            if (arg == "--pcsx2" && i + 1 < args.Length) pcsx2Path = args[++i];
            else if (arg == "--host" && i + 1 < args.Length) hostPath = args[++i];
        }

        if (pcsx2Path == null || hostPath == null)
        {
            Console.WriteLine("Usage: trace-diff --pcsx2 <trace.bin> --host <trace.bin>");
            return 1;
        }

        var pcsx2 = ReadTrace(pcsx2Path);
        var host = ReadTrace(hostPath);
        Console.WriteLine($"PCSX2 trace: {pcsx2.Length} records ({Path.GetFileName(pcsx2Path)})");
        Console.WriteLine($"Host  trace: {host.Length} records ({Path.GetFileName(hostPath)})");

        int common = Math.Min(pcsx2.Length, host.Length);
        for (int i = 0; i < common; i++)
        {
            var a = pcsx2[i];
            var b = host[i];
            if (a.GuestPc == b.GuestPc && a.EventType == b.EventType && a.GprCrc32 == b.GprCrc32 && a.Cop1Crc32 == b.Cop1Crc32)
                continue;

            var what = new List<string>();
            if (a.GuestPc != b.GuestPc) what.Add("pc");
            if (a.EventType != b.EventType) what.Add("event");
            if (a.GprCrc32 != b.GprCrc32) what.Add("GPR checksum");
            if (a.Cop1Crc32 != b.Cop1Crc32) what.Add("COP1 checksum");

            Console.WriteLine($"First divergence at record {i} ({string.Join(", ", what)} differ):");
            for (int c = Math.Max(0, i - ContextRecords); c < i; c++)
                Console.WriteLine($"       #{c}: {Format(pcsx2[c])}");
            Console.WriteLine($"  PCSX2 #{i}: {Format(a)}");
            Console.WriteLine($"  Host  #{i}: {Format(b)}");
            return 0;
        }

        if (pcsx2.Length != host.Length)
        {
            // All shared records agree; the shorter trace simply ends first.
            string longer = pcsx2.Length > host.Length ? "PCSX2" : "Host";
            var next = pcsx2.Length > host.Length ? pcsx2[common] : host[common];
            Console.WriteLine($"First divergence at record {common}: the {longer} trace continues with {Format(next)}; the other trace ends.");
            return 0;
        }

        Console.WriteLine($"No divergence: all {common} records match.");
        return 0;
    }

    /// <summary>
    /// Reads whole 16-byte records; a trailing partial record (a trace cut mid-write) is ignored.
    /// </summary>
    public static TraceRecord[] ReadTrace(string path)
    {
        var bytes = File.ReadAllBytes(path);
        var records = new TraceRecord[bytes.Length / RecordSize];
        for (int i = 0; i < records.Length; i++)
        {
            var span = bytes.AsSpan(i * RecordSize, RecordSize);
            records[i] = new TraceRecord
            {
                GuestPc = BinaryPrimitives.ReadUInt32LittleEndian(span),
                EventType = BinaryPrimitives.ReadUInt32LittleEndian(span[4..]),
                GprCrc32 = BinaryPrimitives.ReadUInt32LittleEndian(span[8..]),
                Cop1Crc32 = BinaryPrimitives.ReadUInt32LittleEndian(span[12..]),
            };
        }
        return records;
    }

    private static string Format(TraceRecord r)
    {
        string ev = r.EventType switch { 0 => "ENTER", 1 => "EXIT", 2 => "SYSCALL", _ => $"EVENT{r.EventType}" };
        return $"pc=0x{r.GuestPc:X8} {ev,-7} gpr=0x{r.GprCrc32:X8} cop1=0x{r.Cop1Crc32:X8}";
    }
}
