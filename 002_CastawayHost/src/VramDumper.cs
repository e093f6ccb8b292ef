/*
 * Writes GS memory out as uncompressed 32-bit BMP files for inspection. One method treats the
 * bytes as a linear pixel array; the other reads a framebuffer at a given block base and width
 * through the GS swizzle helpers. Both build the same 54-byte header, fill a top-down BGRA pixel
 * array with alpha forced to 255, and write the whole file at once. An IOException, such as a
 * locked file, is logged and skipped, while other exceptions propagate.
 */
using System;
using System.IO;
using System.Buffers.Binary;
using Castaway.GsRenderer.Gs;

namespace Castaway.Host;

public static class VramDumper
{
    public static void DumpRawVramBmp(string path, byte[] vram, int width = 640, int height = 2048)
    {
        int pixels = width * height;
        int dataSize = pixels * 4;
        // The 54 bytes are a 14-byte file header plus a 40-byte info header, and 32-bit rows need
        // no padding. The default 640×2048 gives 5,242,880 pixel bytes and a 5,242,934-byte file.
        byte[] bmp = new byte[54 + dataSize];
        bmp[0] = (byte)'B'; bmp[1] = (byte)'M';
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(2, 4), 54 + dataSize);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(10, 4), 54);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(14, 4), 40);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(18, 4), width);
        // A negative height marks the rows as stored top-down, so pixel 0 is top-left. The
        // compression field at offset 30 stays 0, meaning uncompressed.
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(22, 4), -height);
        System.Buffers.Binary.BinaryPrimitives.WriteInt16LittleEndian(bmp.AsSpan(26, 2), 1);
        System.Buffers.Binary.BinaryPrimitives.WriteInt16LittleEndian(bmp.AsSpan(28, 2), 32);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(34, 4), dataSize);

        int pixelsInVram = vram.Length / 4;
        for (int i = 0; i < pixels; i++)
        {
            int offset = 54 + i * 4;
            // Pixels past the end of vram stay black but opaque. For example, with a
            // 4,194,304-byte array, everything from row 1638, column 256 onward is black.
            if (i < pixelsInVram)
            {
                int vOffset = i * 4;
                // Source bytes are read in R,G,B order, while BMP stores B,G,R.
                bmp[offset + 0] = vram[vOffset + 2]; // B
                bmp[offset + 1] = vram[vOffset + 1]; // G
                bmp[offset + 2] = vram[vOffset + 0]; // R
                bmp[offset + 3] = 255;
            }
            else
            {
                bmp[offset + 3] = 255;
            }
        }

        try { File.WriteAllBytes(path, bmp); Console.WriteLine($"[VRAM Dump] Written {width}x{height} linear VRAM BMP to {path}"); }
        catch (IOException ex) { Console.WriteLine($"[VRAM Dump] Skipped locked file {path}: {ex.Message}"); }
    }

    public static void DumpUnswizzledBmp(string path, byte[] vram, int fbpBlock, int fbwPixels, GsPsm psm = GsPsm.Psmct32, int width = 640, int height = 448)
    {
        int pixels = width * height;
        int dataSize = pixels * 4;
        byte[] bmp = new byte[54 + dataSize];
        bmp[0] = (byte)'B'; bmp[1] = (byte)'M';
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(2, 4), 54 + dataSize);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(10, 4), 54);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(14, 4), 40);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(18, 4), width);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(22, 4), -height);
        System.Buffers.Binary.BinaryPrimitives.WriteInt16LittleEndian(bmp.AsSpan(26, 2), 1);
        System.Buffers.Binary.BinaryPrimitives.WriteInt16LittleEndian(bmp.AsSpan(28, 2), 32);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(34, 4), dataSize);

        int offset = 54;
        // Depth formats are shown as grayscale, and colour formats keep their RGB.
        bool depth = psm is GsPsm.Psmz32 or GsPsm.Psmz24 or GsPsm.Psmz16 or GsPsm.Psmz16S;
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                uint pixel;
                if (psm is GsPsm.Psmct16 or GsPsm.Psmct16S or GsPsm.Psmz16 or GsPsm.Psmz16S)
                {
                    ushort p = GsSwizzle.ReadPixel16(vram, fbpBlock, fbwPixels, x, y, psm is GsPsm.Psmct16S or GsPsm.Psmz16S, depth);
                    // For 16-bit depth the high byte is repeated into all three channels, so p =
                    // 0xAB12 gives 0xABABAB, a mid gray.
                    pixel = depth ? (uint)((p >> 8) * 0x010101) : GsSwizzle.Expand16To32(p);
                }
                else if (depth)
                {
                    // For 32- and 24-bit depth, bits 16–23 are shown as gray.
                    byte depth8 = (byte)(GsSwizzle.ReadPixel32(vram, fbpBlock, fbwPixels, x, y, true) >> 16 & 0xFF);
                    pixel = (uint)(depth8 | depth8 << 8 | depth8 << 16 | 0xFF000000u);
                }
                else pixel = GsSwizzle.ReadPixel32(vram, fbpBlock, fbwPixels, x, y);
                // The 32-bit value holds red in the low byte, then green, then blue, and its top
                // byte is dropped.
                byte r = (byte)(pixel & 0xFF); byte g = (byte)((pixel >> 8) & 0xFF); byte b = (byte)((pixel >> 16) & 0xFF);
                bmp[offset + 0] = b; bmp[offset + 1] = g; bmp[offset + 2] = r; bmp[offset + 3] = 255;
                offset += 4;
            }
        }

        try { File.WriteAllBytes(path, bmp); Console.WriteLine($"[VRAM Dump] Written unswizzled {width}x{height} (FBP=0x{fbpBlock:X}, PSM={psm}) to {path}"); }
        catch (IOException ex) { Console.WriteLine($"[VRAM Dump] Skipped locked file {path}: {ex.Message}"); }
    }
}
