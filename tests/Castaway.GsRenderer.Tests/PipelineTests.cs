/*
 * Drives the GS renderer pipeline end to end and checks the pixels or memory it leaves. GIF DMA
 * packets drawn through PipelineHost, a VIF1 stream that loads a VU1 program and GIF data and then
 * starts it, image uploads and a VRAM-to-VRAM copy read back through GsSwizzle, and VIF UNPACK
 * decoding run directly on a VifUnit. Scene and GifPacket build the packets. Each test creates its
 * own host, Vu1State or VifUnit, so no state carries between tests.
 */
using System.Buffers.Binary;
using Castaway.GsRenderer.Gs;
using Castaway.GsRenderer.Vif;
using Castaway.GsRenderer.Vu1;
using Castaway.Runtime;

namespace Castaway.GsRenderer.Tests;

public sealed class PipelineTests
{
    [Fact]
    public void GifDmaPacketDrawsSpriteTexturedSpriteAndTriangle()
    {
        using var host = new PipelineHost();
        // Scene.Packet holds the flat sprite, the decal sprite and the triangle that the
        // assertions below probe, sent on the GIF channel.
        host.Dma(DmaChannelId.Gif, Scene.Packet());

        // Flat sprite: the far corner is exclusive.
        Assert.Equal(Scene.SpriteColor, host.Pixel(2, 2));
        Assert.Equal(Scene.SpriteColor, host.Pixel(9, 5));
        // (10,5) and (9,6) sit one past the last covered column and row, and (1,2) one before the
        // first column, so the sprite covers x 2..9 and ends at row 5.
        Assert.Equal(0u, host.Pixel(10, 5));
        Assert.Equal(0u, host.Pixel(9, 6));
        Assert.Equal(0u, host.Pixel(1, 2));
        // Decal sprite copies the uploaded texels one to one.
        Assert.Equal(Scene.Texel(0, 0), host.Pixel(20, 4));
        // Texel (3,2) at pixel (23,6) puts texel (0,0) at pixel (20,4): 20+3 = 23, 4+2 = 6.
        Assert.Equal(Scene.Texel(3, 2), host.Pixel(23, 6));
        Assert.Equal(Scene.Texel(7, 7), host.Pixel(27, 11));
        // Column 28 is one past texel column 7 at x 27, so the decal sprite is 8 pixels wide.
        Assert.Equal(0u, host.Pixel(28, 11));
        // Triangle.
        Assert.Equal(Scene.TriangleColor, host.Pixel(40, 10));
        Assert.Equal(Scene.TriangleColor, host.Pixel(50, 15));
        Assert.Equal(0u, host.Pixel(55, 25));
        Assert.Equal(0u, host.Pixel(39, 15));
    }

    /// <summary>
    /// Packs one VU instruction pair into 8 bytes: the lower word in bytes 0-3, the upper word in
    /// bytes 4-7, both little-endian.
    /// </summary>
    private static byte[] VuBundle(uint lower, uint upper)
    {
        byte[] b = new byte[8];
        BinaryPrimitives.WriteUInt32LittleEndian(b, lower);
        BinaryPrimitives.WriteUInt32LittleEndian(b.AsSpan(4), upper);
        return b;
    }

    [Fact]
    public void VifPacketWithMpgUnpackAndMscalRunsAnXgkickThatDraws()
    {
        using var host = new PipelineHost();
        const uint UpperNop = 0x000002FF, LowerNop = 0x8000033C;
        byte[] program =
        [
            .. VuBundle((8u << 25) | (1u << 16) | 16u, UpperNop),  // IADDIU vi01, vi00, 16
            .. VuBundle(0x800006FCu | (1u << 11), UpperNop),        // XGKICK vi01
            .. VuBundle(LowerNop, UpperNop | 0x40000000u),          // E bit
            .. VuBundle(LowerNop, UpperNop),
        ];
        // Two GIF tags: register setup without EOP, then the sprite with EOP.
        byte[] gif = new GifPacket()
            .AD(false, GifPacket.Frame64)
            .AD(true, (0x00, 6), (0x01, Scene.SpriteColor), (0x05, GifPacket.Xyz(4, 4)), (0x05, GifPacket.Xyz(12, 8)))
            .ToArray();

        var vif = new List<byte>();
        void Word(uint w) { vif.AddRange(BitConverter.GetBytes(w)); }
        // MPG's count in bits 16-23 is in 64-bit bundles: 32 program bytes / 8 = 4. The low bits
        // give load address 0, which MSCAL 0 later starts from.
        Word(0x4A000000u | (uint)(program.Length / 8) << 16);       // MPG at 0
        vif.AddRange(program);
        Word(0x01000101u);                                          // STCYCLE CL=1 WL=1
        // UNPACK's count is in quadwords (gif.Length / 16). Its address 16 matches vi01 = 16 from
        // the IADDIU, so XGKICK reads this GIF packet.
        Word(0x6C000000u | (uint)(gif.Length / 16) << 16 | 16u);    // UNPACK V4_32 to qword 16
        vif.AddRange(gif);
        Word(0x15000000u);                                          // MSCAL 0
        while (vif.Count % 16 != 0) Word(0);
        host.Dma(DmaChannelId.Vif1, vif.ToArray());

        // Exactly one XGKICK ran. The sprite from Xyz(4,4) to Xyz(12,8) fills x 4..11 and y 4..7,
        // with column 12 left empty.
        Assert.Equal(1, host.Pipeline.Vu1.TotalXgKicksExecuted);
        Assert.Equal(Scene.SpriteColor, host.Pixel(4, 4));
        Assert.Equal(Scene.SpriteColor, host.Pixel(11, 7));
        Assert.Equal(0u, host.Pixel(12, 7));
    }

    [Fact]
    public void XgKickPacketRunningPastTheEndOfDataMemoryContinuesAtZero()
    {
        var vu = new Vu1State { XgKickUsesOnlyPacketData = true };
        // Each AD tag takes one tag quadword plus one per register: (1+1) + (1+2) = 5 quadwords.
        byte[] gif = new GifPacket().AD(false, (0x01, 1)).AD(true, (0x01, 2), (0x01, 3)).ToArray(); // 5 qwords
        for (int q = 0; q < 5; q++)
            gif.AsSpan(q * 16, 16).CopyTo(vu.DataMem.AsSpan(((1022 + q) & 1023) * 16));
        byte[] kicked = null;
        vu.OnXgKick = data => kicked = data.ToArray();

        vu.ExecXgKickAddress(1022);

        // The kicked bytes must equal the contiguous packet, so the reader followed the wrap from
        // 1023 back to 0.
        Assert.Equal(gif, kicked);
    }

    [Fact]
    public void TrianglesSharingAnEdgeDrawEachPixelOnce()
    {
        using var host = new PipelineHost();
        // Additive blend: Cs * FIX/128 + Cd, so a pixel drawn twice doubles.
        ulong alpha = 0 | 2 << 2 | 2 << 4 | 1 << 6 | 128UL << 32;
        // Type 3 with bit 6 set turns on blending, the same bit WindowTests sets for its blended
        // sprite.
        ulong prim = 3 | 1 << 6;
        byte[] packet = new GifPacket()
            .AD(false, GifPacket.Frame64)
            .AD(true, (0x42, alpha), (0x00, prim), (0x01, 0x80000040),
                (0x05, GifPacket.Xyz(0, 0)), (0x05, GifPacket.Xyz(16, 0)), (0x05, GifPacket.Xyz(0, 16)),
                (0x05, GifPacket.Xyz(16, 0)), (0x05, GifPacket.Xyz(16, 16)), (0x05, GifPacket.Xyz(0, 16)))
            .ToArray();
        host.Dma(DmaChannelId.Gif, packet);

        // The scan covers 17x17 so that row 16 and column 16 must stay empty. Every pixel inside
        // must hold red exactly 0x40, so no pixel on the shared diagonal was drawn by both
        // triangles.
        for (int y = 0; y <= 16; y++)
            for (int x = 0; x <= 16; x++)
                Assert.Equal(x < 16 && y < 16 ? 0x40u : 0u, host.Pixel(x, y) & 0xFF);
    }

    [Theory]
    [InlineData(20, 32)] // PSMT4: 32x16 blocks
    [InlineData(19, 16)] // PSMT8: 16x16 blocks
    [InlineData(44, 8)]  // PSMT4HH: bits 28-31 of 32-bit pixels, 8x8 blocks
    public void BlockAlignedUploadsLandWhereTexelAddressingReadsThem(int psm, int width)
    {
        using var host = new PipelineHost();
        int height = 32;
        // Formats 20 and 44 pack two texels per byte, halving the upload size.
        bool fourBit = psm is 20 or 44;
        int texels = width * height;
        byte[] data = new byte[fourBit ? texels / 2 : texels];
        // Seeding with psm makes the random texels repeat from run to run.
        new Random(psm).NextBytes(data);
        const int Block = 512;
        // BITBLTBUF (0x50) sets destination base 512, width 2 and the format. TRXPOS (0x51) sets
        // destination (0x20, 0x10). TRXREG (0x52) sets the size, and TRXDIR (0x53) = 0 sends host
        // data to VRAM.
        byte[] packet = new GifPacket()
            .AD(false, (0x50, (ulong)Block << 32 | 2UL << 48 | (ulong)psm << 56), (0x51, 0x20UL << 32 | 0x10UL << 48),
                (0x52, (ulong)width | (ulong)height << 32), (0x53, 0))
            .Image(data, eop: true)
            .ToArray();
        host.Dma(DmaChannelId.Gif, packet);

        byte[] vram = host.Pipeline.Gs.Vram;
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
            {
                int i = y * width + x;
                // Texel i sits in byte i>>1, low nibble first. For example, i = 5 reads the high
                // nibble of byte 2.
                int expected = fourBit ? (data[i >> 1] >> ((i & 1) * 4)) & 15 : data[i];
                // Width 128 is BITBLTBUF's width 2 times 64. Format 44 reads the whole 32-bit
                // pixel and keeps bits 28-31.
                int actual = psm switch
                {
                    20 => GsSwizzle.ReadTexel4(vram, Block, 128, 0x20 + x, 0x10 + y),
                    19 => GsSwizzle.ReadTexel8(vram, Block, 128, 0x20 + x, 0x10 + y),
                    _ => (int)(GsSwizzle.ReadPixel32(vram, Block, 128, 0x20 + x, 0x10 + y) >> 28),
                };
                Assert.Equal(expected, actual);
            }
    }

    [Fact]
    public void LocalToLocalCopyBetweenFourBitBuffersMovesTexels()
    {
        using var host = new PipelineHost();
        byte[] data = new byte[32 * 16 / 2];
        new Random(4).NextBytes(data);
        // The source is filled at origin (0,0). The second BITBLTBUF adds source base, width and
        // format in its low half, TRXPOS moves the destination to (32,16), and TRXDIR 2 copies
        // within VRAM.
        const int Src = 512, Dst = 1024;
        // Upload 32x16 PSMT4 texels to Src, then copy them local to local to (32,16) of Dst.
        host.Dma(DmaChannelId.Gif, new GifPacket()
            .AD(false, (0x50, (ulong)Src << 32 | 2UL << 48 | 20UL << 56), (0x51, 0), (0x52, 32UL | 16UL << 32), (0x53, 0))
            .Image(data)
            .AD(true, (0x50, (ulong)Src | 2UL << 16 | 20UL << 24 | (ulong)Dst << 32 | 2UL << 48 | 20UL << 56),
                (0x51, 32UL << 32 | 16UL << 48), (0x52, 32UL | 16UL << 32), (0x53, 2))
            .ToArray());

        byte[] vram = host.Pipeline.Gs.Vram;
        for (int y = 0; y < 16; y++)
            for (int x = 0; x < 32; x++)
            {
                int i = y * 32 + x;
                // The same nibble order as the upload, read at the destination offset (32,16) of
                // buffer Dst.
                Assert.Equal((data[i >> 1] >> ((i & 1) * 4)) & 15, GsSwizzle.ReadTexel4(vram, Dst, 128, 32 + x, 16 + y));
            }
    }

    /// <summary>VIF1 command stream (little-endian words and payload) and the first two data
    /// memory quadwords it must leave.</summary>
    public static TheoryData<string, uint[], uint[]> UnpackCases => new()
    {
        // V4_32 straight copy.
        { "V4_32", [0x6C010000, 1, 2, 3, 4], [1, 2, 3, 4, 0, 0, 0, 0] },
        // V3_8 signed: -1, 2, -128.
        { "V3_8 signed", [0x6A010000, 0x008002FF], [0xFFFFFFFF, 2, 0xFFFFFF80, 0, 0, 0, 0, 0] },
        // V2_16 with USN: zero-extended, repeated as x y x y.
        { "V2_16 unsigned", [0x65014000, 0x0001FFFF], [0xFFFF, 1, 0xFFFF, 1, 0, 0, 0, 0] },
        // V4-5: 5-bit channels to the top of each byte, bit 15 to 128.
        { "V4_5", [0x6F010000, 0x0000801F], [248, 0, 0, 128, 0, 0, 0, 0] },
        // V1_32 broadcast.
        { "V1_32", [0x60010000, 7], [7, 7, 7, 7, 0, 0, 0, 0] },
        // MODE 1 adds ROW to V4_8 data.
        { "offset mode", [0x30000000, 10, 20, 30, 40, 0x05000001, 0x6E010000, 0x04030201], [11, 22, 33, 44, 0, 0, 0, 0] },
        // MODE 2 accumulates into ROW across vectors.
        { "difference mode", [0x30000000, 10, 20, 30, 40, 0x05000002, 0x6E020000, 0x01010101, 0x01010101], [11, 21, 31, 41, 12, 22, 32, 42] },
        // WL 2 > CL 1: every second quadword is filled from ROW.
        { "fill from ROW", [0x30000000, 5, 6, 7, 8, 0x01000201, 0x60020000, 9], [9, 9, 9, 9, 5, 6, 7, 8] },
        // MASK: lane 0 write-protected, lane 1 ROW, lane 2 COL, lane 3 data.
        { "mask", [0x30000000, 5, 6, 7, 8, 0x31000000, 50, 60, 70, 80, 0x20000000, 0x00000027, 0x7C010000, 1, 2, 3, 4], [0xEEEEEEEE, 6, 50, 4, 0, 0, 0, 0] },
    };

    [Theory]
    [MemberData(nameof(UnpackCases))]
    public void UnpackFormatsModesAndMasks(string name, uint[] stream, uint[] expected)
    {
        var vif = new VifUnit(true, new byte[16384], new byte[16384]);
        // The first word is pre-set so the mask case can show that a write-protected lane keeps
        // 0xEEEEEEEE.
        BinaryPrimitives.WriteUInt32LittleEndian(vif.DataMem, 0xEEEEEEEE);
        byte[] bytes = new byte[stream.Length * 4];
        for (int i = 0; i < stream.Length; i++) BinaryPrimitives.WriteUInt32LittleEndian(bytes.AsSpan(i * 4), stream[i]);

        vif.ProcessData(bytes);

        uint[] actual = new uint[8];
        for (int i = 0; i < 8; i++) actual[i] = BinaryPrimitives.ReadUInt32LittleEndian(vif.DataMem.AsSpan(i * 4));
        // On failure, the message names the case and lists the eight words actually found.
        Assert.True(expected.SequenceEqual(actual), $"{name}: {string.Join(",", actual)}");
    }

    [Fact]
    public void UnpackWithFlgAddsTops()
    {
        var vif = new VifUnit(true, new byte[16384], new byte[16384]);
        byte[] bytes = new byte[16];
        BinaryPrimitives.WriteUInt32LittleEndian(bytes, 0x03000100);                 // BASE 0x100
        BinaryPrimitives.WriteUInt32LittleEndian(bytes.AsSpan(4), 0x02000020);       // OFFSET: TOPS = BASE
        // Bit 15 of the immediate is FLG, the low bits give address 2, and the count is 1.
        BinaryPrimitives.WriteUInt32LittleEndian(bytes.AsSpan(8), 0x60018002);       // UNPACK V1_32 FLG, addr 2
        BinaryPrimitives.WriteUInt32LittleEndian(bytes.AsSpan(12), 42);
        vif.ProcessData(bytes);
        Assert.Equal(0u, BinaryPrimitives.ReadUInt32LittleEndian(vif.DataMem.AsSpan(2 * 16)));
        // With FLG, the address becomes TOPS + 2 = 0x102, byte 0x102*16 = 4128, and quadword 2
        // stays zero.
        Assert.Equal(42u, BinaryPrimitives.ReadUInt32LittleEndian(vif.DataMem.AsSpan((0x100 + 2) * 16)));
    }
}
