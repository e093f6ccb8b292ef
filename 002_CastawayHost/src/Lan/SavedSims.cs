/*
 * Extracts non-active Sims from a neighborhood save on a memory card. Read checks the header at
 * 0x8000 and inflates the compressed block with Unpack. It then walks a table of 14 bytes per
 * object (tag, offset, size and a 16-bit entry) and keeps records whose tag and signature match
 * and whose names pass LanJson.Text. NewestIn chooses which save file to read.
 */
using System.Buffers.Binary;
using System.Text;

namespace Castaway.Host.Lan;

/// <summary>One non-active Sim already serialized by EA's neighborhood save.</summary>
internal sealed record SavedSim(string Name, string Record, int Entry) {
    /// <summary>
    /// The object id is the little-endian word at bytes 4 to 7 of the raw record.
    /// </summary>
    internal uint ObjectId => BinaryPrimitives.ReadUInt32LittleEndian(Convert.FromBase64String(Record).AsSpan(4));
}

internal static class SavedSims {
    const int Neighborhood = 0x8000, Header = 28;
    static int Word(ReadOnlySpan<byte> data, int offset) =>
        BinaryPrimitives.ReadInt32LittleEndian(data.Slice(offset, 4));
    static string Name(ReadOnlySpan<byte> bytes) =>
        Encoding.Unicode.GetString(bytes).Split('\0', 2)[0].Trim();

    public static List<SavedSim> Read(string file) {
        using var s = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
        if (s.Length < Neighborhood + Header)
            throw new InvalidDataException("Save incompleto.");
        s.Position = Neighborhood;
        Span<byte> h = stackalloc byte[Header];
        s.ReadExactly(h);
        int uncompressed = Word(h, 8), compressed = Word(h, 12), objects = Word(h, 24);
        // Each object needs 14 table bytes, so the unpacked block must be at least objects * 14
        // long, and the packed block must fit in the rest of the file.
        if (Word(h, 0) != 1 || Word(h, 4) != Header || objects is < 1 or > 4096 ||
            uncompressed < objects * 14 || uncompressed > 2_000_000 ||
            compressed is < 1 or > 2_000_000 || compressed > s.Length - s.Position)
            throw new InvalidDataException("Formato de vizinhança desconhecido.");

        var packed = new byte[compressed];
        s.ReadExactly(packed);
        var data = Unpack(packed, uncompressed);
        var sims = new List<SavedSim>();
        for (int i = 0; i < objects; i++) {
            if (!data.AsSpan(i * 4, 4).SequenceEqual("resU"u8)) continue;
            // Stored table values are reduced by 20 and 8 to locate the record within the unpacked
            // data.
            long offset = Word(data, (objects + i) * 4) - 20;
            int size = Word(data, (2 * objects + i) * 4) - 8;
            // 139 is the smallest size that holds the second 64-byte name field, which ends at
            // byte 139.
            if (size is < 139 or > 6000 || offset < objects * 14 || offset + size > data.Length) continue;
            var o = data.AsSpan((int)offset, size);
            if (!o[..4].SequenceEqual("resU"u8) || !o.Slice(8, 3)
                .SequenceEqual(new byte[] { 0xED, 0xFE, 0x07 }))
                continue;
            // First and last name fields are joined by a space, and if one is empty Trim leaves
            // just the other.
            var name = (Name(o.Slice(11, 64)) + " " + Name(o.Slice(75, 64))).Trim();
            if (LanJson.Text(name, 70))
                sims.Add(new(name, Convert.ToBase64String(o), (int)BinaryPrimitives
                    .ReadUInt16LittleEndian(data.AsSpan(12 * objects + 2 * i))));
        }
        return sims;
    }

    /// <summary>
    /// Classic LZSS. Each flag byte drives eight steps: a set bit copies one literal, and a clear
    /// bit reads a 12-bit ring position and a 4-bit length plus 3, copied from a 4 KB window that
    /// starts at 0xFEE. Truncated input or an overlong run throws.
    /// </summary>
    internal static byte[] Unpack(byte[] input, int length) {
        var output = new byte[length];
        var ring = new byte[0x1000];
        int src = 0, dst = 0, cursor = 0xFEE;
        void Copy(byte n) {
            output[dst++] = n; ring[cursor] = n; cursor = ++cursor & 0xFFF;
        }
        while (dst < length) {
            if (src >= input.Length) throw new InvalidDataException("Vizinhança incompleta.");
            int flags = input[src++];
            for (int bit = 0; bit < 8 && dst < length; bit++) {
                if (src >= input.Length) throw new InvalidDataException("Registro incompleto.");
                if ((flags & (1 << bit)) != 0) { Copy(input[src++]); continue; }
                if (src + 2 > input.Length) throw new InvalidDataException("Sequência incompleta.");
                int pos = input[src++], second = input[src++];
                // Bytes 0x34 and 0x52 give position 0x534 and count 5.
                pos |= (second & 0xF0) << 4;
                int count = (second & 0x0F) + 3;
                if (count > length - dst) throw new InvalidDataException("Tamanho de registro inválido.");
                for (int k = 0; k < count; k++) Copy(ring[(pos + k) & 0xFFF]);
            }
        }
        return output;
    }

    /// <summary>
    /// Checks both memory-card slots and returns the most recently written save, or null when
    /// neither exists.
    /// </summary>
    public static string NewestIn(string profile) => new[] { 0, 1 }
        .Select(port => Path.Combine(profile, $"mc{port}", "BASLUS-21664", "TSC5SV"))
        .Where(File.Exists)
        .OrderByDescending(File.GetLastWriteTimeUtc)
        .FirstOrDefault()!;
}
