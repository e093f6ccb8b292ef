using System.Buffers.Binary;
using System.Text;
using System.Text.Json;
using Castaway.ElfTools.Elf;

namespace Castaway.ElfTools.Commands;

/// <summary>
/// Implements the 'scan-vu1' subcommand of Castaway-ElfTools.
/// Finds the VU1 microprograms the ELF uploads through VIF MPG commands in .vutext (the same
/// scan aot-vu1 compiles from), hashes each with CRC-32 and writes a JSON manifest.
/// </summary>
public static class VifVu1ScannerCommand
{
    /// <summary>
    /// Without --out the manifest is printed to stdout. A missing .vutext throws, which Program
    /// turns into exit code 1.
    /// </summary>
    public static int Run(string[] args)
    {
        string? elfPath = null;
        string? outPath = null;

        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--elf" && i + 1 < args.Length) elfPath = args[++i];
            else if ((args[i] == "--out" || args[i] == "-o") && i + 1 < args.Length) outPath = args[++i];
        }

        var actualElfPath = Ps2ElfReader.FindDefaultElfPath(elfPath);
        var reader = new Ps2ElfReader(actualElfPath);
        var vutext = reader.FindSection(".vutext") ?? throw new InvalidOperationException(".vutext section not found in ELF.");
        var regions = Vu1AotCommand.ExtractContiguousRegions(reader, vutext);

        Console.WriteLine($"[VU1 SCAN] {regions.Count} VU1 microprogram(s) in .vutext of {Path.GetFileName(actualElfPath)}:");
        foreach (var r in regions)
        {
            // The first bundle shows what the program starts with.
            uint lower = BinaryPrimitives.ReadUInt32LittleEndian(r.Bytes.AsSpan(0, 4));
            uint upper = BinaryPrimitives.ReadUInt32LittleEndian(r.Bytes.AsSpan(4, 4));
            Console.WriteLine($"  {r.Name,-6} [0x{r.StartByteAddr:X4}..0x{r.EndByteAddr:X4}) {r.SlotCount,4} slots CRC=0x{r.Crc32:X8}  {Vu1Disassembler.FormatBundle(r.StartSlot, upper, lower)}");
        }

        using var ms = new MemoryStream();
        using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = true }))
        {
            w.WriteStartObject();
            w.WriteString("elf", Path.GetFileName(actualElfPath));
            w.WriteNumber("count", regions.Count);
            w.WriteStartArray("programs");
            foreach (var r in regions)
            {
                w.WriteStartObject();
                w.WriteString("name", r.Name);
                w.WriteString("address", $"0x{r.StartByteAddr:X4}");
                w.WriteNumber("size", r.Bytes.Length);
                w.WriteString("crc32", $"0x{r.Crc32:X8}");
                w.WriteBoolean("overlay", r.IsOverlay);
                w.WriteEndObject();
            }
            w.WriteEndArray();
            w.WriteEndObject();
        }
        string json = Encoding.UTF8.GetString(ms.ToArray());

        if (outPath == null)
        {
            Console.WriteLine(json);
        }
        else
        {
            File.WriteAllText(outPath, json + Environment.NewLine, new UTF8Encoding(false));
            Console.WriteLine($"[VU1 SCAN] Wrote manifest of {regions.Count} program(s) -> {outPath}");
        }
        return 0;
    }
}
