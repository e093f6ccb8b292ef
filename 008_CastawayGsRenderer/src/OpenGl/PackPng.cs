/*
 * Encodes a packed 32-bit pixel array as a PNG file: the signature, an IHDR chunk for 8-bit RGBA,
 * one zlib-compressed IDAT chunk holding all rows, then an empty IEND. Write builds each part, and
 * Chunk frames it with a big-endian length, the type and a checksum.
 */
using System.Buffers.Binary;
using System.IO.Compression;
using Castaway.Core;

namespace Castaway.GsRenderer.OpenGl;

/// <summary>Writes an RGBA texture (red in the low byte) as an 8-bit RGBA PNG.</summary>
public static class PackPng
{
    public static void Write(string path, int width, int height, uint[] pixels)
    {
        using var file = File.Create(path);
        file.Write([0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A]);
        var header = new byte[13];
        BinaryPrimitives.WriteInt32BigEndian(header, width);
        BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
        header[8] = 8; // bit depth
        header[9] = 6; // colour type RGBA
        Chunk(file, "IHDR", header);
        using var image = new MemoryStream();
        // The zlib stream leaves image open, and its block must end before ToArray so that the
        // compressed tail is flushed into image.
        using (var z = new ZLibStream(image, CompressionLevel.Optimal, true))
        {
            var row = new byte[1 + width * 4];
            for (int y = 0; y < height; y++)
            {
                // Filter byte 0 (none), then the row's pixels; pixels past the array stay zero.
                for (int x = 0; x < width; x++)
                {
                    int i = y * width + x;
                    // Little-endian puts the low byte first, so 0xFF0000FF becomes the bytes FF 00
                    // 00 FF, which is opaque red.
                    BinaryPrimitives.WriteUInt32LittleEndian(row.AsSpan(1 + x * 4), i < pixels.Length ? pixels[i] : 0);
                }
                z.Write(row);
            }
        }
        Chunk(file, "IDAT", image.ToArray());
        Chunk(file, "IEND", []);
    }

    static void Chunk(Stream output, string type, byte[] data)
    {
        var body = new byte[4 + data.Length];
        for (int i = 0; i < 4; i++) body[i] = (byte)type[i];
        data.CopyTo(body, 4);
        Span<byte> number = stackalloc byte[4];
        BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
        output.Write(number);
        output.Write(body);
        // The checksum covers the type and data but not the length, which is why they share one
        // body buffer.
        BinaryPrimitives.WriteUInt32BigEndian(number, BinaryTraceRecorder.ComputeCrc32(body));
        output.Write(number);
    }
}
