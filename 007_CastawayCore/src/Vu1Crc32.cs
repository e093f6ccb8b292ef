using System;
using System.Buffers.Binary;

namespace Castaway.Core;

/// <summary>
/// CRC32 implementation.
/// Uses reflected polynomial 0xEDB88320 with slicing-by-8 for performance.
/// </summary>
public static class Vu1Crc32
{
    /// <summary>
    /// Slicing-by-8 CRC32 lookup tables.
    ///
    /// Table[0] is the standard reflected CRC32 table.
    /// Table[k][i] = CRC32 contribution of byte i when there are k bytes following it.
    /// Processing 8 bytes per iteration reduces dependency chain latency from 8 to 1 per 8 bytes.
    /// </summary>
    private static readonly uint[] Table = BuildTable();

    private static uint[] BuildTable()
    {
        var t = new uint[256 * 8];
        for (uint i = 0; i < 256; i++)
        {
            var crc = i;
            for (int j = 0; j < 8; j++)
                crc = (crc >> 1) ^ ((crc & 1) != 0 ? 0xEDB88320u : 0u);
            // Slice 0 is the plain byte-at-a-time table.
            t[i] = crc; // t[0] = standard reflected CRC32
        }
        for (int k = 1; k < 8; k++)
        {
            for (int n = 0; n < 256; n++)
            {
                var c = t[(k - 1) * 256 + n];
                // Each slice advances the previous slice's value by one more zero byte.
                t[k * 256 + n] = (c >> 8) ^ t[(int)(c & 0xFF)];
            }
        }
        return t;
    }

    /// <summary>
    /// Computes CRC32 over the given data span.
    /// </summary>
    public static uint Compute(ReadOnlySpan<byte> data)
    {
        // The initial value 0xFFFFFFFF and the final inversion give standard CRC-32: "123456789"
        // yields 0xCBF43926. Empty input returns 0.
        uint crc = 0xFFFFFFFF;
        while (data.Length >= 8)
        {
            // Only the first four bytes overlap the 32-bit register. Byte 0 has seven bytes after
            // it, so it uses slice 7 at offset 1792.
            var w = BinaryPrimitives.ReadUInt32LittleEndian(data) ^ crc;
            crc = Table[1792 + (byte)(w)] ^ Table[1536 + (byte)(w >> 8)]
                ^ Table[1280 + (byte)(w >> 16)] ^ Table[1024 + (byte)(w >> 24)]
                ^ Table[768 + data[4]] ^ Table[512 + data[5]]
                ^ Table[256 + data[6]] ^ Table[0 + data[7]];
            data = data[8..];
        }
        // The remaining 0 to 7 bytes are processed one at a time.
        foreach (var b in data)
            crc = (crc >> 8) ^ Table[(byte)(crc ^ b)];
        return ~crc;
    }
}
