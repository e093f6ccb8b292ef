/*
 * Maps pixel coordinates in 32-, 16-, 8- and 4-bit formats to byte or nibble offsets in a 4 MB
 * swizzled VRAM array, then reads and writes pixels, streams rectangles and converts colours using
 * those offsets. Each address is built in three steps: a page position from the base block and
 * buffer width, a block position from a block table, and a word, halfword, byte or nibble position
 * from a column table. The static constructor precomputes per-page offset tables for the 32-, 8-
 * and 4-bit layouts, so the hot loops need only one lookup per pixel. The WriteRect methods take
 * one buffer chunk plus the ref cursors trxPixelX/trxPixelY and return the bytes consumed, so a
 * transfer can be fed in pieces and resumed. The 8- and 4-bit writers switch to a cached
 * whole-block copy when a transfer starts at its origin and is block aligned.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Castaway.GsRenderer.Gs;

public static partial class GsSwizzle
{
    // Enable block-aligned fast path (default: enabled).
    // Set CASTAWAY_BLOCK_TRANSFERS=0 to disable.
    private static readonly bool BlockTransfersEnabled =
        Environment.GetEnvironmentVariable("CASTAWAY_BLOCK_TRANSFERS") != "0";

    // --- Block-aligned transfer maps ---

    // Cached source index maps for block-aligned transfers.
    private static readonly int[][] BlockMaps4 = new int[64][];
    /// <summary>
    /// Holds one map per transfer width. The slot is width/32 - 1 for 4-bit (64 slots) and width/16
    /// - 1 for 8-bit (128 slots), so both arrays cover widths up to the 2048 limit that
    /// CanWriteBlocks enforces. GetBlockMap fills the slots on first use.
    /// </summary>
    private static readonly int[][] BlockMaps8 = new int[128][];

    // --- Page-Swizzling constants ---

    public const int VramByteSize = 0x400000;   // 4 MB
    /// <summary>
    /// Masking wraps any computed byte address into the array, e.g. 0x400010 becomes 0x10.
    /// </summary>
    public const int VramByteMask = VramByteSize - 1;  // 0x3FFFFF
    public const int VramWordCount = VramByteSize / 4;  // 0x100000 words (1M u32)
    public const int VramWordMask  = VramWordCount - 1;

    /// <summary>
    /// Arranges the 16×16-texel blocks of a 128×64 PSMT8 page as 4 rows × 8 columns, indexed
    /// [blockRow, blockColumn]. It holds the same values as BlockTable32 in 2D form and is read
    /// only by the static constructor.
    /// </summary>
    private static readonly int[,] BlockTable32_2D = new int[,]
    {
        { 0x00, 0x01, 0x04, 0x05, 0x10, 0x11, 0x14, 0x15 },
        { 0x02, 0x03, 0x06, 0x07, 0x12, 0x13, 0x16, 0x17 },
        { 0x08, 0x09, 0x0C, 0x0D, 0x18, 0x19, 0x1C, 0x1D },
        { 0x0A, 0x0B, 0x0E, 0x0F, 0x1A, 0x1B, 0x1E, 0x1F }
    };

    /// <summary>
    /// Arranges the 32×16-texel blocks of a 128×128 PSMT4 page as 8 rows × 4 columns. Flattened row
    /// by row it equals BlockTable16.
    /// </summary>
    private static readonly int[,] BlockTable16_2D = new int[,]
    {
        { 0x00, 0x02, 0x08, 0x0A },
        { 0x01, 0x03, 0x09, 0x0B },
        { 0x04, 0x06, 0x0C, 0x0E },
        { 0x05, 0x07, 0x0D, 0x0F },
        { 0x10, 0x12, 0x18, 0x1A },
        { 0x11, 0x13, 0x19, 0x1B },
        { 0x14, 0x16, 0x1C, 0x1E },
        { 0x15, 0x17, 0x1D, 0x1F }
    };

    /// <summary>
    /// Gives the word index (0..15) within a 64-byte column, indexed [variant, row parity, x &amp;
    /// 7]. Variant 1 is variant 0 with its two four-word halves swapped, and the 8- and 4-bit
    /// builders pick the variant from row bits so that alternate row groups start on the other
    /// half.
    /// </summary>
    private static readonly int[,,] ColumnWord = new int[,,]
    {
        {
            { 0x00, 0x01, 0x04, 0x05, 0x08, 0x09, 0x0C, 0x0D },
            { 0x02, 0x03, 0x06, 0x07, 0x0A, 0x0B, 0x0E, 0x0F }
        },
        {
            { 0x08, 0x09, 0x0C, 0x0D, 0x00, 0x01, 0x04, 0x05 },
            { 0x0A, 0x0B, 0x0E, 0x0F, 0x02, 0x03, 0x06, 0x07 }
        }
    };

    /// <summary>
    /// OffsetTable32[(py & 31) * 64 + (px & 63)] = (blockIndex * 64 + columnWord) * 4,
    /// the byte offset of the pixel within its page.
    /// </summary>
    private static readonly ushort[] OffsetTable32 = new ushort[32 * 64];

    /// <summary>
    /// OffsetTable8[(py & 63) * 128 + (px & 127)] = block8_idx * 256 + column_word.
    /// Byte address = baseBlock * 256 + ((px >> 7) + (py >> 6) * (bw >> 7)) * 8192 + this.
    /// </summary>
    private static readonly ushort[] OffsetTable8 = new ushort[64 * 128];

    /// <summary>
    /// OffsetTable4[(py & 127) * 128 + (px & 127)] = raw formula value.
    /// Divide by 2 for byte address; use bit-0 to select high/low nibble.
    /// </summary>
    private static readonly ushort[] OffsetTable4 = new ushort[128 * 128];

    /// <summary>
    /// Fills the three offset tables once. Each entry is an offset inside one page, so callers add
    /// only a page base. The largest values are 8188 for OffsetTable32, 8191 for OffsetTable8 and
    /// 16383 nibbles for OffsetTable4, all within a ushort and within one 8192-byte page.
    /// </summary>
    static GsSwizzle()
    {
        for (int py = 0; py < 32; py++)
        {
            // yBase is the start of the block row in BlockTable32, which has 8 entries per row;
            // rowBase is the matching start of the 8-entry row in ColumnWordTable32.
            int yBase = (py >> 3) << 3;
            int rowBase = (py & 7) << 3;
            for (int px = 0; px < 64; px++)
            {
                int blockIdx = BlockTable32[yBase + (px >> 3)];
                int colWord = ColumnWordTable32[rowBase + (px & 7)];
                // Example: px=9, py=2 gives blockIdx = BlockTable32[1] = 1 and colWord =
                // ColumnWordTable32[17] = 17, so the entry is (64 + 17) * 4 = 324.
                OffsetTable32[py * 64 + px] = (ushort)(((blockIdx << 6) + colWord) << 2);
            }
        }

        // Precompute PSMT8 byte offsets within a page
        for (int py = 0; py < 64; py++)
            for (int px = 0; px < 128; px++)
            {
                // block16 is the 16×16-texel block holding the texel; each such block is 256
                // bytes, hence the * 256 below.
                int block16 = BlockTable32_2D[(py / 16) & 3, (px / 16) & 7];
                int colIn16 = px % 16;
                int rowIn16 = py % 16;
                // colQuad picks one of the block's four 64-byte columns from the 4-row band.
                // rowIn16 then becomes the row inside that band (0..3).
                int colQuad = rowIn16 / 4; rowIn16 %= 4;
                int cs43 = (rowIn16 & 2) >> 1;
                // le7 is the byte inside the 4-byte word: bit 1 comes from texel column bit 3 and
                // bit 0 from row bit 1. Example: px=8, py=0 gives le7=2, and the entry is 2.
                int le7 = ((colIn16 & 8) >> 2) + ((rowIn16  & 2) >> 1);
                // The ColumnWord variant is row bit 1 XOR the parity of the 4-row band.
                cs43 = cs43 ^ ((py / 4) & 1);
                OffsetTable8[py * 128 + px] =
                    (ushort)(block16 * 256 + colQuad * 64 +
                              ColumnWord[cs43, rowIn16 & 1, colIn16 & 7] * 4 + le7);
            }

        // Precompute PSMT4 nibble offsets within a page
        for (int py = 0; py < 128; py++)
            for (int px = 0; px < 128; px++)
            {
                // Here the blocks are 32×16 texels, each 512 nibbles (256 bytes).
                int block16 = BlockTable16_2D[(py / 16) & 7, (px / 32) & 3];
                int colIn16 = px % 32;
                int rowIn16 = py % 16;
                int colQuad = rowIn16 / 4; rowIn16 %= 4;
                // le15bit is the nibble inside an 8-nibble word. Column bits 3–4 give the even
                // part (0, 2, 4, 6) and row bit 1 gives the odd bit, so y bit 1 alone decides
                // whether a texel is a high or a low nibble; WriteRect4 relies on this.
                int le15bit = ((colIn16 & 24) + ((rowIn16 & 2) << 1)) / 4;
                int cs43 = (rowIn16 & 2) >> 1;
                cs43 = cs43 ^ (colQuad & 1);
                // The byte offset times 2 plus the nibble index gives a nibble offset. Example:
                // px=8, py=0 gives le15bit=2, which is nibble 2, the low nibble of byte 1.
                OffsetTable4[py * 128 + px] =
                    (ushort)((colQuad * 64 + block16 * 256 +
                              ColumnWord[cs43, rowIn16 & 1, colIn16 & 7] * 4) * 2 + le15bit);
            }
    }

    // --- Static lookup tables (bit-reversed interleaving) ---

    /// <summary>Block arrangement within a 32-bit page (8×4 blocks of 8×8 pixels).</summary>
    public static ReadOnlySpan<byte> BlockTable32 =>
        [0,1, 4,5, 16,17, 20,21,
         2,3, 6,7, 18,19, 22,23,
         8,9, 12,13, 24,25, 28,29,
         10,11, 14,15, 26,27, 30,31];

    /// <summary>BlockTable for 16-bit pages (4x8 blocks in 16-bit mode).</summary>
    public static ReadOnlySpan<byte> BlockTable16 =>
        [0,2, 8,10, 1,3, 9,11,
         4,6, 12,14, 5,7, 13,15,
         16,18, 24,26, 17,19, 25,27,
         20,22, 28,30, 21,23, 29,31];

    /// <summary>
    /// Block layout used in place of BlockTable16 when is16S is set.
    /// </summary>
    public static ReadOnlySpan<byte> BlockTable16S =>
        [0,2,16,18, 1,3,17,19,
         8,10,24,26, 9,11,25,27,
         4,6,20,22, 5,7,21,23,
         12,14,28,30, 13,15,29,31];

    /// <summary>
    /// Each entry equals the matching BlockTable16 entry XOR 0x18, the same XOR that
    /// GetPixelByteAddress32 applies for Z. BlockTableZ16S relates to BlockTable16S in the same
    /// way.
    /// </summary>
    public static ReadOnlySpan<byte> BlockTableZ16 =>
        [24,26,16,18, 25,27,17,19,
         28,30,20,22, 29,31,21,23,
         8,10,0,2, 9,11,1,3,
         12,14,4,6, 13,15,5,7];

    public static ReadOnlySpan<byte> BlockTableZ16S =>
        [24,26,8,10, 25,27,9,11,
         16,18,0,2, 17,19,1,3,
         28,30,12,14, 29,31,13,15,
         20,22,4,6, 21,23,5,7];

    /// <summary>ColumnWordTable for 32-bit formats.</summary>
    public static ReadOnlySpan<byte> ColumnWordTable32 =>
        [ 0,  1,  4,  5,  8,  9, 12, 13,
          2,  3,  6,  7, 10, 11, 14, 15,
         16, 17, 20, 21, 24, 25, 28, 29,
         18, 19, 22, 23, 26, 27, 30, 31,
         32, 33, 36, 37, 40, 41, 44, 45,
         34, 35, 38, 39, 42, 43, 46, 47,
         48, 49, 52, 53, 56, 57, 60, 61,
         50, 51, 54, 55, 58, 59, 62, 63];

    /// <summary>ColumnHalfwordTable for 16-bit formats.</summary>
    public static ReadOnlySpan<byte> ColumnHalfwordTable16 =>
        [ 0,  1,  4,  5,  8,  9, 12, 13, 16, 17, 20, 21, 24, 25, 28, 29,
          2,  3,  6,  7, 10, 11, 14, 15, 18, 19, 22, 23, 26, 27, 30, 31,
         32, 33, 36, 37, 40, 41, 44, 45, 48, 49, 52, 53, 56, 57, 60, 61,
         34, 35, 38, 39, 42, 43, 46, 47, 50, 51, 54, 55, 58, 59, 62, 63,
         64, 65, 68, 69, 72, 73, 76, 77, 80, 81, 84, 85, 88, 89, 92, 93,
         66, 67, 70, 71, 74, 75, 78, 79, 82, 83, 86, 87, 90, 91, 94, 95,
          96, 97,100,101,104,105,108,109,112,113,116,117,120,121,124,125,
          98, 99,102,103,106,107,110,111,114,115,118,119,122,123,126,127];

    /// <summary>
    /// These read-only views let other code in the assembly use the precomputed tables without
    /// being able to change them.
    /// </summary>
    internal static ReadOnlySpan<ushort> OffsetTable32Span => OffsetTable32;

    internal static ReadOnlySpan<ushort> OffsetTable8Span => OffsetTable8;

    internal static ReadOnlySpan<ushort> OffsetTable4Span => OffsetTable4;

    // --- Page-Swizzled address computation ---

    /// <summary>
    /// Compute VRAM byte offset for a 32-bit format pixel.
    /// baseBlock: 256-byte block number of the base pointer.
    /// bwPixels: buffer width in pixels.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetPixelByteAddress32(int baseBlock, int bwPixels, int x, int y, bool isZ = false)
    {
        // Pages are 64×32 pixels, so the width is counted in 64-pixel pages. Widths below 64 still
        // count as one page; with zero, pageY would drop out of the sum.
        int bwPages = Math.Max(1, bwPixels >> 6);

        int pageX = x >> 6;
        int pageY = y >> 5;
        // pageBase counts 256-byte blocks, 32 per page.
        int pageBase = baseBlock + (pageY * bwPages + pageX) * 32; // 32 blocks per 32-bit page

        int blockInPageX = (x & 63) >> 3;
        int blockInPageY = (y & 31) >> 3;
        // For Z buffers the block index is XORed with 0x18, which moves blocks to other positions
        // within the page.
        int blockOffset = BlockTable32[(blockInPageY << 3) + blockInPageX] ^ (isZ ? 0x18 : 0);
        // Wraps to 16384 blocks × 256 bytes = 4 MB.
        int block = (pageBase + blockOffset) & 0x3FFF;

        int colX = x & 7;
        int colY = y & 7;
        int columnWord = ColumnWordTable32[(colY << 3) + colX];

        // Example: baseBlock 0, bwPixels 640, (70,40). bwPages is 10 and the page is (1,1), so
        // pageBase is 352. Block row 1, column 0 gives BlockTable32[8] = 2, so the block is 354.
        // Column entry ColumnWordTable32[6] = 12. The address is (354*64 + 12)*4 = 90672.
        return ((block << 6) + columnWord) << 2 & VramByteMask;
    }

    /// <summary>
    /// Compute VRAM byte offset for a 16-bit format pixel.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetPixelByteAddress16(int baseBlock, int bwPixels, int x, int y, bool is16S = false, bool isZ = false)
    {
        int bwPages = Math.Max(1, bwPixels >> 6);

        int pageX = x >> 6;
        // 16-bit pages are 64×64 pixels: 32 blocks of 16×8 pixels, 4 across and 8 down, each
        // holding 128 halfwords.
        int pageY = y >> 6;
        int pageBase = baseBlock + (pageY * bwPages + pageX) * 32;

        int blockInPageX = (x & 63) >> 4;
        int blockInPageY = (y & 63) >> 3;
        // is16S and isZ select one of four block layouts; the rows have 4 entries.
        int blockOffset = isZ
            ? (is16S ? (int)BlockTableZ16S[(blockInPageY << 2) + blockInPageX] : (int)BlockTableZ16[(blockInPageY << 2) + blockInPageX])
            : (is16S ? (int)BlockTable16S[(blockInPageY << 2) + blockInPageX] : (int)BlockTable16[(blockInPageY << 2) + blockInPageX]);
        int block = (pageBase + blockOffset) & 0x3FFF;

        int colX = x & 15;
        int colY = y & 7;
        int halwordInPage = ColumnHalfwordTable16[(colY << 4) + colX];

        // Example: baseBlock 0, (17,9) gives block BlockTable16[5] = 3 and halfword
        // ColumnHalfwordTable16[17] = 3. The address is (3*128 + 3)*2 = 774.
        return ((block << 7) + halwordInPage) << 1 & VramByteMask;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetPixelByteAddress16S(int baseBlock, int bwPixels, int x, int y)
        => GetPixelByteAddress16(baseBlock, bwPixels, x, y, is16S: true, isZ: false);

    /// <summary>
    /// Compute VRAM byte offset for a PSMT8 (8-bit indexed) texel.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetPixelByteAddress8(int baseBlock, int bwPixels, int x, int y)
    {
        // 8-bit pages are 128×64 texels, so the width is counted in 128-texel pages.
        int bwPages = Math.Max(1, bwPixels >> 7);

        // Unlike the 32/16-bit paths, this base is already a byte address, not a block number.
        int pageBase = baseBlock * 256 + ((x >> 7) + (y >> 6) * bwPages) * 8192; // 128 blocks × 64 bytes

        int offset = OffsetTable8[((y & 63) << 7) + (x & 127)];
        // No separate block wrap here; the mask on the final byte address does the wrapping.
        return (pageBase + offset) & VramByteMask;
    }

    /// <summary>
    /// Compute VRAM nibble offset for PSMT4 (4-bit indexed) texel.
    /// Returns nibble offset; caller must use (nibbleOffset & 1) to determine high/low nibble.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetPixelNibbleAddress4(int baseBlock, int bwPixels, int x, int y)
    {
        // 4-bit pages are 128×128 texels, each 8192 bytes.
        int bwPages = Math.Max(1, bwPixels >> 7);

        int pageBase = baseBlock * 256 + ((x >> 7) + (y >> 7) * bwPages) * 8192;

        int offset = OffsetTable4[((y & 127) << 7) + (x & 127)];
        // The page base is doubled into nibbles. The result is not masked; callers mask after
        // shifting it back to a byte address.
        return (pageBase << 1) + offset;
    }

    // --- Block read/write ---

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint ReadPixel32(ReadOnlySpan<byte> vram, int baseBlock, int bwPixels, int x, int y, bool isZ = false)
    {
        int addr = GetPixelByteAddress32(baseBlock, bwPixels, x, y, isZ);
        // Slice throws ArgumentOutOfRangeException when vram is shorter than addr + 4.
        return BinaryPrimitives.ReadUInt32LittleEndian(vram.Slice(addr, 4));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void WritePixel32(Span<byte> vram, int baseBlock, int bwPixels, int x, int y, uint value, bool isZ = false)
    {
        int addr = GetPixelByteAddress32(baseBlock, bwPixels, x, y, isZ);
        BinaryPrimitives.WriteUInt32LittleEndian(vram.Slice(addr, 4), value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort ReadPixel16(ReadOnlySpan<byte> vram, int baseBlock, int bwPixels, int x, int y, bool is16S = false, bool isZ = false)
    {
        int addr = GetPixelByteAddress16(baseBlock, bwPixels, x, y, is16S, isZ);
        return BinaryPrimitives.ReadUInt16LittleEndian(vram.Slice(addr, 2));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void WritePixel16(Span<byte> vram, int baseBlock, int bwPixels, int x, int y, ushort value, bool is16S = false, bool isZ = false)
    {
        int addr = GetPixelByteAddress16(baseBlock, bwPixels, x, y, is16S, isZ);
        BinaryPrimitives.WriteUInt16LittleEndian(vram.Slice(addr, 2), value);
    }

    /// <summary>Read a PSMT8 indexed texel byte.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte ReadTexel8(ReadOnlySpan<byte> vram, int baseBlock, int bwPixels, int x, int y)
    {
        int addr = GetPixelByteAddress8(baseBlock, bwPixels, x, y);
        // addr can be anywhere below 4 MB, so vram must cover that range or the indexer throws.
        return vram[addr];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void WriteTexel8(Span<byte> vram, int baseBlock, int bwPixels, int x, int y, byte value)
    {
        int addr = GetPixelByteAddress8(baseBlock, bwPixels, x, y);
        vram[addr] = value;
    }

    /// <summary>Read a PSMT4 indexed texel nibble (0-15).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte ReadTexel4(ReadOnlySpan<byte> vram, int baseBlock, int bwPixels, int x, int y)
    {
        int nibAddr = GetPixelNibbleAddress4(baseBlock, bwPixels, x, y);
        // Shifting right by one gives the byte, and an odd nibble address selects that byte's high
        // nibble.
        byte b = vram[(nibAddr >> 1) & VramByteMask];
        return (nibAddr & 1) != 0 ? (byte)((b >> 4) & 0xF) : (byte)(b & 0xF);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void WriteTexel4(Span<byte> vram, int baseBlock, int bwPixels, int x, int y, byte value)
    {
        int nibAddr = GetPixelNibbleAddress4(baseBlock, bwPixels, x, y);
        int byteAddr = (nibAddr >> 1) & VramByteMask;
        byte b = vram[byteAddr];
        // Read-modify-write keeps the neighbouring texel that shares the byte; only the low 4 bits
        // of value are stored.
        if ((nibAddr & 1) == 0)
            vram[byteAddr] = (byte)((b & 0xF0) | (value & 0xF));
        else
            vram[byteAddr] = (byte)((b & 0x0F) | ((value & 0xF) << 4));
    }

    // --- Bulk data transfer helpers ---

    /// <summary>
    /// True when a transfer starts fresh, is aligned to whole blocks and can be written block by block.
    /// </summary>
    private static bool CanWriteBlocks(
        byte[] vram, ReadOnlySpan<byte> source, int x, int y, int width, int height,
        int px, int py, int blockWidth, int pixelsPerByte)
    {
        // The block path handles only a whole transfer from its first texel (cursor at 0,0) that
        // the source fully covers, because it writes everything in one call. Width and x must be
        // multiples of the block width (16 or 32), and height and y multiples of 16. The 2048 cap
        // matches the cache slots. VRAM length and overlap are checked because WriteBlocks4/8
        // index without bounds checks and read source bytes after writing. Example: 8-bit 256×32
        // at (16,48) with ≥8192 bytes qualifies; the same at x=8 does not.
        return BlockTransfersEnabled
            && px == 0 && py == 0
            && width > 0 && width <= 2048
            && height > 0 && height <= 2048
            && (width & (blockWidth - 1)) == 0
            && (height & 15) == 0
            && (x & (blockWidth - 1)) == 0
            && (y & 15) == 0
            && source.Length >= width * height / pixelsPerByte
            && vram.Length >= VramByteSize
            && !source.Overlaps<byte>(vram);
    }

    /// <summary>
    /// Source index map for one block-aligned tile of a transfer width wide: 4-bit tiles are
    /// 32×16 texels and give the source nibble index of the low and high texel of each of the 256
    /// output bytes; 8-bit tiles are 16×16 texels and give the source byte index of each output
    /// byte. Maps are built once per width and cached.
    /// </summary>
    private static int[] GetBlockMap(int width, bool fourBit)
    {
        int[][] maps = fourBit ? BlockMaps4 : BlockMaps8;
        // Example: a 4-bit width of 96 uses slot 2, and an 8-bit width of 16 uses slot 0.
        int slot = fourBit ? (width >> 5) - 1 : (width >> 4) - 1;
        int[]? map = maps[slot];
        if (map != null)
            return map;

        // Maps are built from the tile at the page origin (block 0). Other blocks differ only by
        // block16 * 256 in the tables, so one map serves every tile of the same width.
        if (fourBit)
        {
            // The map is indexed by the OffsetTable4 nibble offset, which stays below 512 inside
            // block 0. Each pair of entries gives the sources of one output byte's low and high
            // nibble.
            map = new int[512];
            for (int ty = 0; ty < 16; ty++)
                for (int tx = 0; tx < 32; tx++)
                    map[OffsetTable4[ty * 128 + tx]] = ty * width + tx;
        }
        else
        {
            map = new int[256];
            for (int ty = 0; ty < 16; ty++)
                for (int tx = 0; tx < 16; tx++)
                    map[OffsetTable8[ty * 128 + tx]] = ty * width + tx;
        }
        maps[slot] = map;
        return map;
    }

    private static int WriteBlocks4(
        byte[] vram, int baseBlock, int bw, int x, int y, int width, int height,
        ReadOnlySpan<byte> source, ref int py)
    {
        // Indexing through these references has no bounds checks. CanWriteBlocks has already
        // checked the source length and the 4 MB VRAM length.
        ref int mapRef = ref MemoryMarshal.GetArrayDataReference(GetBlockMap(width, true));
        ref byte dstRef = ref MemoryMarshal.GetArrayDataReference(vram);
        ref byte srcRef = ref MemoryMarshal.GetReference(source);

        for (int by = 0; by < height; by += 16)
        {
            for (int bx = 0; bx < width; bx += 32)
            {
                // The corner of each 32×16 tile lands on a 256-byte boundary, and its 256 bytes
                // are written consecutively from there.
                int dstBase = (GetPixelNibbleAddress4(baseBlock, bw, x + bx, y + by) >> 1) & VramByteMask;
                // bx is a multiple of 32, so by*width + bx is even and halving it gives the exact
                // source byte of the tile's first texel.
                int srcBase = (by * width + bx) >> 1;
                for (int i = 0; i < 256; i++)
                {
                    int loIdx = Unsafe.Add(ref mapRef, i * 2);
                    int hiIdx = Unsafe.Add(ref mapRef, i * 2 + 1);
                    // A map index selects source byte idx>>1; an odd index takes that byte's high
                    // nibble through the 4-bit shift.
                    int lo = Unsafe.Add(ref srcRef, srcBase + (loIdx >> 1)) >> ((loIdx & 1) * 4);
                    int hi = Unsafe.Add(ref srcRef, srcBase + (hiIdx >> 1)) >> ((hiIdx & 1) * 4);
                    // The cast to byte drops any bits of hi above its shifted low nibble.
                    Unsafe.Add(ref dstRef, dstBase + i) = (byte)((lo & 0xF) | (hi << 4));
                }
            }
        }

        // Setting py to height marks the rectangle as finished for the caller; px stays at its
        // starting 0. Example: 64×16 returns 512 bytes.
        py = height;
        return (width * height) >> 1;
    }

    private static int WriteBlocks8(
        byte[] vram, int baseBlock, int bw, int x, int y, int width, int height,
        ReadOnlySpan<byte> source, ref int py)
    {
        ref int mapRef = ref MemoryMarshal.GetArrayDataReference(GetBlockMap(width, false));
        ref byte dstRef = ref MemoryMarshal.GetArrayDataReference(vram);
        ref byte srcRef = ref MemoryMarshal.GetReference(source);

        for (int by = 0; by < height; by += 16)
        {
            for (int bx = 0; bx < width; bx += 16)
            {
                // The corner of each 16×16 tile lands on a 256-byte boundary, so the block is
                // filled byte by byte from there.
                int dstBase = GetPixelByteAddress8(baseBlock, bw, x + bx, y + by);
                int srcBase = by * width + bx;
                for (int i = 0; i < 256; i++)
                    Unsafe.Add(ref dstRef, dstBase + i) = Unsafe.Add(ref srcRef, srcBase + Unsafe.Add(ref mapRef, i));
            }
        }

        py = height;
        // One byte per texel, so the whole rectangle is consumed.
        return width * height;
    }

    /// <summary>
    /// Write a rectangle of pixel data into VRAM at a specified page-swizzled address.
    /// Used by the host→local transfer command.
    /// </summary>
    public static int WriteRect32(
        byte[] vram, int baseBlock, int dbwPixels, int dsax, int dsay,
        int rrw, int rrh, bool isZ, ReadOnlySpan<byte> buf,
        ref int trxPixelX, ref int trxPixelY)
    {
        int bwPages = Math.Max(1, dbwPixels >> 6);

        int bytesConsumed = 0;
        int bufLen = buf.Length;
        // Resumes from the cursors the previous call left behind.
        int px = trxPixelX, py = trxPixelY;

        // Colour path: the page base and offset-table row are constant per scan line,
        // so only the per-pixel table lookup remains.
        if (!isZ)
        {
            ref ushort offTableBase = ref MemoryMarshal.GetArrayDataReference(OffsetTable32);
            // Only whole 4-byte pixels are consumed. One to three trailing bytes are left out of
            // the returned count.
            while (py < rrh && bytesConsumed + 4 <= bufLen)
            {
                int y      = dsay + py;
                int pageY  = y >> 5;
                // Byte base of this page row, at 8192 bytes per 64×32 page.
                int pageBase = baseBlock * 256 + pageY * bwPages * 8192;
                // OffsetTable32 is [32 * 64]: row index = (y & 31), 64 entries per row.
                ref ushort rowOff = ref Unsafe.Add(ref offTableBase, (y & 31) << 6);

                // fastCount is the rest of the row, capped at the whole pixels left in buf.
                // Example: rrw 3 and 20 bytes from (0,0) write 3 pixels, then 2 more, and return
                // 20 with the cursor at (2,1).
                int fastCount = Math.Min(rrw - px, (bufLen - bytesConsumed) >> 2);
                int x = dsax + px;
                for (int i = 0; i < fastCount; i++, x++)
                {
                    int idx  = Unsafe.Add(ref rowOff, x & 63);
                    // Each 64-pixel step in x moves to the next page, 8192 bytes on.
                    int addr = (pageBase + (x >> 6) * 8192 + idx) & VramByteMask;
                    Unsafe.WriteUnaligned(
                        ref Unsafe.Add(ref MemoryMarshal.GetArrayDataReference(vram), addr),
                        Unsafe.ReadUnaligned<uint>(ref MemoryMarshal.GetReference(buf.Slice(bytesConsumed + (i << 2)))));
                }
                bytesConsumed += fastCount << 2;
                px += fastCount;
                // A finished row wraps the cursor. If buf ran out mid-row, px keeps the position
                // for the next call.
                if (px >= rrw) { px = 0; py++; }
            }
        }

        // Z-buffer path
        while (py < rrh && bytesConsumed + 4 <= bufLen)
        {
            int y = dsay + py;
            int fastCount = Math.Min(rrw - px, (bufLen - bytesConsumed) >> 2);
            int x = dsax + px;
            for (int i = 0; i < fastCount; i++, x++)
            {
                int bAddr = GetPixelByteAddress32(baseBlock, dbwPixels, x, y, true);
                Unsafe.WriteUnaligned(
                    ref Unsafe.Add(ref MemoryMarshal.GetArrayDataReference(vram), bAddr),
                    Unsafe.ReadUnaligned<uint>(ref MemoryMarshal.GetReference(buf.Slice(bytesConsumed + (i << 2)))));
            }
            bytesConsumed += fastCount << 2;
            px += fastCount;
            if (px >= rrw) { px = 0; py++; }
        }

        // Writes the cursors back so the next chunk continues where this one stopped.
        trxPixelX = px;
        trxPixelY = py;
        return bytesConsumed;
    }

    public static int WriteRect16(
        byte[] vram, int baseBlock, int dbwPixels, int dsax, int dsay,
        int rrw, int rrh, bool is16S, bool isZ, ReadOnlySpan<byte> buf,
        ref int trxPixelX, ref int trxPixelY)
    {
        int bwPages = Math.Max(1, dbwPixels >> 6);

        // Per scan line the block-table row and the column-halfword row are fixed,
        // so only the per-pixel column lookups remain.
        int bytesConsumed = 0;
        int bufLen = buf.Length;
        int px = trxPixelX, py = trxPixelY;

        // The block layout is chosen once per call from the same four tables GetPixelByteAddress16
        // uses.
        ReadOnlySpan<byte> blockBaseSpan = isZ
            ? (is16S ? BlockTableZ16S : BlockTableZ16)
            : (is16S ? BlockTable16S  : BlockTable16);

        ref byte dstRef  = ref MemoryMarshal.GetArrayDataReference(vram);
        ref byte srcRef  = ref MemoryMarshal.GetReference(buf);
        ref byte blockBaseRef = ref MemoryMarshal.GetReference(blockBaseSpan);
        ref byte halfTableRef = ref MemoryMarshal.GetReference(ColumnHalfwordTable16);

        // Only whole 2-byte pixels are consumed; one odd trailing byte is left uncounted.
        while (py < rrh && bytesConsumed + 2 <= bufLen)
        {
            int y = dsay + py;
            int pageY = y >> 6;

            // Offset of this scan line's row in the block table.
            int blockColBase = ((y & 63) >> 3) << 2;

            // Column-halfword row for this scan line.
            ref byte halfwordRow = ref Unsafe.Add(ref halfTableRef, (y & 7) << 4);

            int fastCount = Math.Min(rrw - px, (bufLen - bytesConsumed) >> 1);
            int x = dsax + px;
            for (int i = 0; i < fastCount; i++, x++)
            {
                // This base counts blocks and is recomputed per pixel, because x can cross into
                // the next 64-pixel page within a row.
                int pageBase = baseBlock + pageY * bwPages * 32 + (x >> 6) * 32;
                int blockInPageX = (x & 63) >> 4;
                int blkOff = Unsafe.Add(ref blockBaseRef, blockColBase + blockInPageX);
                int block = (pageBase + blkOff) & 0x3FFF;
                int hw = Unsafe.Add(ref halfwordRow, x & 15);
                // Same formula as GetPixelByteAddress16: the halfword index times 2, wrapped to 4
                // MB.
                int addr = ((block << 7) + hw) << 1 & VramByteMask;
                Unsafe.WriteUnaligned(
                    ref Unsafe.Add(ref dstRef, addr),
                    Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref srcRef, bytesConsumed + (i << 1))));
            }
            bytesConsumed += fastCount << 1;
            px += fastCount;
            if (px >= rrw) { px = 0; py++; }
        }

        trxPixelX = px;
        trxPixelY = py;
        return bytesConsumed;
    }

    public static int WriteRect8(
        byte[] vram, int baseBlock, int dbwPixels, int dsax, int dsay,
        int rrw, int rrh, ReadOnlySpan<byte> buf,
        ref int trxPixelX, ref int trxPixelY)
    {
        if (CanWriteBlocks(vram, buf, dsax, dsay, rrw, rrh, trxPixelX, trxPixelY, blockWidth: 16, pixelsPerByte: 1))
            return WriteBlocks8(vram, baseBlock, dbwPixels, dsax, dsay, rrw, rrh, buf, ref trxPixelY);

        // Widths below 128 count as one page. GetPixelByteAddress8, used by the block path, also
        // yields one page there, so both paths agree.
        int effectiveBw = Math.Max(128, dbwPixels);
        int bwPages = Math.Max(1, effectiveBw >> 7);

        int bytesConsumed = 0;
        int bufLen  = buf.Length;
        int px = trxPixelX, py = trxPixelY;

        // Page base and offset-table row are constant per scan line.
        ref byte   dstRef       = ref MemoryMarshal.GetArrayDataReference(vram);
        ref byte   srcRef       = ref MemoryMarshal.GetReference(buf);
        ref ushort offTableBase = ref MemoryMarshal.GetArrayDataReference(OffsetTable8);

        // One byte per texel, so any remaining byte is consumed even if the row is left
        // unfinished.
        while (py < rrh && bytesConsumed < bufLen)
        {
            int y         = dsay + py;
            int pageY     = y >> 6;
            // Byte base of this page row, at 8192 bytes per 128×64 page.
            int basePage  = baseBlock * 256 + pageY * bwPages * 8192;
            ref ushort rowOff = ref Unsafe.Add(ref offTableBase, (y & 63) << 7);

            int fastCount = Math.Min(rrw - px, bufLen - bytesConsumed);

            int x = dsax + px;
            for (int i = 0; i < fastCount; i++, x++)
            {
                // x>>7 steps across pages, and the row table gives the offset within the page.
                int addr = (basePage + (x >> 7) * 8192 + Unsafe.Add(ref rowOff, x & 127)) & VramByteMask;
                Unsafe.Add(ref dstRef, addr) = Unsafe.Add(ref srcRef, bytesConsumed + i);
            }
            bytesConsumed += fastCount;
            px += fastCount;
            if (px >= rrw) { px = 0; py++; }
        }

        trxPixelX = px;
        trxPixelY = py;
        return bytesConsumed;
    }

    public static int WriteRect4(
        byte[] vram, int baseBlock, int dbwPixels, int dsax, int dsay,
        int rrw, int rrh, ReadOnlySpan<byte> buf,
        ref int trxPixelX, ref int trxPixelY)
    {
        if (CanWriteBlocks(vram, buf, dsax, dsay, rrw, rrh, trxPixelX, trxPixelY, blockWidth: 32, pixelsPerByte: 2))
            return WriteBlocks4(vram, baseBlock, dbwPixels, dsax, dsay, rrw, rrh, buf, ref trxPixelY);

        int effectiveBw = Math.Max(128, dbwPixels);
        int bwPages = Math.Max(1, effectiveBw >> 7);

        int bytesConsumed = 0;
        int bufLen  = buf.Length;
        int px = trxPixelX, py = trxPixelY;

        // Each source byte holds two texels; pairs are written through the per-row offset table.
        ref byte   dstRef       = ref MemoryMarshal.GetArrayDataReference(vram);
        ref byte   srcRef       = ref MemoryMarshal.GetReference(buf);
        ref ushort offTableBase = ref MemoryMarshal.GetArrayDataReference(OffsetTable4);

        while (py < rrh && bytesConsumed < bufLen)
        {
            int y        = dsay + py;
            // 4-bit pages are 128 rows tall.
            int pageY    = y >> 7;
            int pageBase = baseBlock * 256 + pageY * bwPages * 8192;
            ref ushort rowOff = ref Unsafe.Add(ref offTableBase, (y & 127) << 7);
            // The nibble half depends only on y bit 1 (see OffsetTable4), so every texel in this
            // row uses the same half.
            int shift    = (y & 2) * 2; // 0 or 4: which nibble of each byte pair to write
            // keepM preserves the nibble that belongs to the texel in the other row sharing each
            // byte.
            int keepM    = shift == 0 ? 0xF0 : 0x0F;

            // Pairs are written only while at least two texels remain in the row; a lone last
            // texel is handled after this loop.
            while (px + 1 < rrw && bytesConsumed < bufLen)
            {
                int x       = dsax + px;
                int xInPage = x & 127;
                // This takes the smallest of the pairs left in the row, the bytes left, and the
                // pairs before the page's right edge. Example: xInPage 120, 20 texels left and 50
                // bytes gives min(10, 50, 4) = 4.
                int pairsInFrame = Math.Min(Math.Min((rrw - px) / 2, bufLen - bytesConsumed), (128 - xInPage) / 2);
                // This is zero only when x sits on column 127 of a page. WriteTexel4 then
                // addresses each texel of the pair separately.
                if (pairsInFrame == 0)
                {
                    // The pair straddles a page boundary.
                    byte b = Unsafe.Add(ref srcRef, bytesConsumed++);
                    WriteTexel4(vram, baseBlock, effectiveBw, x, y, (byte)(b & 0xF));
                    WriteTexel4(vram, baseBlock, effectiveBw, x + 1, y, (byte)(b >> 4));
                    px += 2;
                }
                else
                {
                    int pageVramBase = pageBase + (x >> 7) * 8192 & VramByteMask;
                    for (int j = 0; j < pairsInFrame; j++)
                    {
                        byte b     = Unsafe.Add(ref srcRef, bytesConsumed + j);
                        int addrLo = xInPage + 2 * j;
                        // The table's nibble offset >>1 is the byte within the page; the low
                        // texel's nibble goes to bl and the high texel's to bh.
                        ref byte bl = ref Unsafe.Add(ref dstRef, pageVramBase + (Unsafe.Add(ref rowOff, addrLo) >> 1) & VramByteMask);
                        ref byte bh = ref Unsafe.Add(ref dstRef, pageVramBase + (Unsafe.Add(ref rowOff, addrLo + 1) >> 1) & VramByteMask);
                        bl = (byte)((bl & keepM) | ((b & 0xF) << shift));
                        bh = (byte)((bh & keepM) | ((b >> 4) << shift));
                    }
                    bytesConsumed += pairsInFrame;
                    px += pairsInFrame * 2;
                }
            }

            // The row is complete, so the cursor wraps to the next one.
            if (px >= rrw)
            {
                px = 0; py++;
            }
            else if (bytesConsumed < bufLen)
            {
                // Odd row width: the byte's second texel wraps onto the next row.
                byte b = Unsafe.Add(ref srcRef, bytesConsumed++);
                // The low nibble fills the row's last texel. The loops below advance past row
                // ends; with rrw 1 each texel moves down a row. Example: rrw 3 from the origin
                // writes texels 0–1 as a pair, texel 2 from a low nibble, then texel 0 of row 1
                // from the high nibble, leaving px=1.
                WriteTexel4(vram, baseBlock, effectiveBw, dsax + px, dsay + py, (byte)(b & 0xF));
                px++;
                while (px >= rrw) { px -= rrw; py++; }
                // If the wrap passes the last row, the high nibble is dropped but the byte still
                // counts as consumed.
                if (py < rrh)
                {
                    WriteTexel4(vram, baseBlock, effectiveBw, dsax + px, dsay + py, (byte)((b >> 4) & 0xF));
                    px++;
                    while (px >= rrw) { px -= rrw; py++; }
                }
            }
        }

        trxPixelX = px;
        trxPixelY = py;
        return bytesConsumed;
    }

    // --- GS pixel format conversions ---

    /// <summary>Convert PSMCT16 (5/5/5/1 RGBA) to RGBA8 (PSMCT32). TA0/TA1 supply the alpha; AEM makes black transparent.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint Expand16To32(ushort c16, byte ta0 = 0, byte ta1 = 128, bool aem = false)
    {
        // Each 5-bit channel is scaled by shifting left 3, so 31 becomes 248 and the low three
        // bits stay zero.
        int r = (c16 & 0x1F) << 3;
        uint g = (uint)(((c16 >> 5)  & 0x1F) << 3);
        uint b = (uint)(((c16 >> 10) & 0x1F) << 3);
        uint a;
        // Bit 15 set picks ta1. Otherwise, with aem, an all-zero colour gets alpha 0, and anything
        // else gets ta0.
        if ((c16 & 0x8000) != 0)
            a = ta1;
        else if (aem && (c16 & 0x7FFF) == 0)
            a = 0x00;
        else
            a = ta0;
        // R is in the lowest byte and A in the highest.
        return (uint)r | (g << 8) | (b << 16) | (a << 24);
    }

    /// <summary>Convert RGBA8 (PSMCT32) to PSMCT16.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ushort Pack32To16(uint c32)
    {
        // Each channel keeps its top 5 bits; the low 3 are truncated, not rounded.
        uint r = (c32        & 0xFF) >> 3;
        int  g = (int)((c32 >> 8)  & 0xFF) >> 3;
        int  b = (int)((c32 >> 16) & 0xFF) >> 3;
        // Alpha becomes the single bit 15, set from 0x40 up: 0x80 gives 1, 0x3F gives 0.
        int  a = (c32 >> 24) >= 0x40 ? 1 : 0;
        return (ushort)(r | ((uint)g << 5) | ((uint)b << 10) | ((uint)a << 15));
    }

    /// <summary>Look up a colour from CLUT with CSM1 addressing.</summary>
    public static uint LookupClutCsm1(
        ReadOnlySpan<byte> vram, int cbpBlock, GsPsm cpsm,
        int csaOffset, byte index, bool is8Bit,
        byte ta0 = 0, byte ta1 = 128, bool aem = false)
    {
        // Example: a 4-bit index 5 with csaOffset 2 gives entry 37.
        int entry = is8Bit
            ? index  // PSMT8: direct
            : csaOffset * 16 + (index & 0x0F); // PSMT4: CSA × 16 + index

        // Map entry to GS CSM1 CLUT pixel position
        entry &= 0x1FF;
        // Entries 256–511 are read from 4 blocks past cbpBlock; the 0x1FF mask above caps entry at
        // 511.
        int clutBlock = cbpBlock + (entry >> 8) * 4; // CLUT occupies 4 blocks of 256 bytes
        int clutIdx   = entry & 0xFF;
        // clutX takes index bits 0–2 plus bit 4 as bit 3. clutY takes bit 3 as bit 0 and bits 5–7
        // as bits 1–3, giving a 16×16 grid. Examples: 0x18 maps to (8,1) and 0x21 to (1,2).
        int clutX     = (clutIdx & 0x07) | ((clutIdx & 0x10) >> 1);
        int clutY     = ((clutIdx & 0x08) >> 3) | ((clutIdx & 0xE0) >> 4);

        // CLUT reads use a buffer width of 64 pixels with ordinary (non-Z) addressing.
        if (cpsm is GsPsm.Psmct32 or GsPsm.Psmct24)
            return ReadPixel32(vram, clutBlock, 64, clutX, clutY, isZ: false);
        else
        {
            // Every other cpsm is read as 16-bit, with Psmct16S selecting that block layout, and
            // then expanded using ta0, ta1 and aem.
            ushort color16 = ReadPixel16(vram, clutBlock, 64, clutX, clutY,
                is16S: cpsm == GsPsm.Psmct16S, isZ: false);
            return Expand16To32(color16, ta0, ta1, aem);
        }
    }
}
