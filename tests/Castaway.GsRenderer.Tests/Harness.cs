using System.Buffers.Binary;
using System.Runtime.InteropServices;
using Castaway.Core;
using Castaway.GsRenderer;
using Castaway.GsRenderer.Gs;
using Castaway.Runtime;

// The runtime and the dispatcher are static-heavy; tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Castaway.GsRenderer.Tests;

/// <summary>Builds GIF packets: tags, A+D register writes and image data.</summary>
internal sealed class GifPacket
{
    private readonly List<byte> _bytes = new();
    public byte[] ToArray() => _bytes.ToArray();
    public int Qwords => _bytes.Count / 16;

    public GifPacket Tag(int nloop, bool eop, int flg, int nreg, ulong regs, ulong? prim = null)
    {
        ulong lo = (ulong)nloop | (eop ? 1UL << 15 : 0) | (prim is { } p ? 1UL << 46 | p << 47 : 0)
                 | (ulong)flg << 58 | (ulong)(nreg & 15) << 60;
        return Qword(lo, regs);
    }

    /// <summary>One A+D tag followed by its register writes.</summary>
    public GifPacket AD(bool eop, params (byte Reg, ulong Value)[] writes)
    {
        Tag(writes.Length, eop, 0, 1, 0xE);
        foreach (var (reg, value) in writes) Qword(value, reg);
        return this;
    }

    public GifPacket Image(ReadOnlySpan<byte> data, bool eop = false)
    {
        Tag(data.Length / 16, eop, 2, 0, 0);
        _bytes.AddRange(data.ToArray());
        return this;
    }

    public GifPacket Qword(ulong lo, ulong hi)
    {
        Span<byte> q = stackalloc byte[16];
        BinaryPrimitives.WriteUInt64LittleEndian(q, lo);
        BinaryPrimitives.WriteUInt64LittleEndian(q[8..], hi);
        _bytes.AddRange(q.ToArray());
        return this;
    }

    public static ulong Xyz(int x, int y, uint z = 0) => (ulong)(x * 16) | (ulong)(y * 16) << 16 | (ulong)z << 32;
    public static ulong Uv(int u, int v) => (ulong)(u * 16) | (ulong)(v * 16) << 16;

    /// <summary>FRAME_1 at block 0, 64 pixels wide, PSMCT32; scissor 0..63; no offset.</summary>
    public static (byte, ulong)[] Frame64 =>
    [
        (0x4C, 1UL << 16), (0x40, 63UL << 16 | 63UL << 48), (0x18, 0), (0x47, 0),
    ];
}

/// <summary>The runtime with the pipeline attached as the host does, and guest RAM for DMA.</summary>
internal sealed unsafe class PipelineHost : IDisposable
{
    public CastawayRuntime Runtime { get; }
    public GsGraphicsPipeline Pipeline { get; } = new();
    public byte* Ram { get; } = (byte*)NativeMemory.AllocZeroed(CpuContext.RamSize);
    public CpuContext* Ctx { get; } = (CpuContext*)NativeMemory.AllocZeroed((nuint)sizeof(CpuContext));
    private readonly string _dir = Directory.CreateTempSubdirectory("castaway-gs-").FullName;

    public PipelineHost(GsRendererMode mode = GsRendererMode.Software)
    {
        Runtime = new CastawayRuntime(Path.Combine(_dir, "DVD"), Path.Combine(_dir, "Saves"));
        Pipeline.AttachToRuntime(Runtime);
        Pipeline.Mode = mode;
    }

    /// <summary>Copies data to guest RAM and runs a normal-mode DMA transfer on the channel.</summary>
    public void Dma(DmaChannelId channel, byte[] data, uint madr = 0x100000)
    {
        data.CopyTo(new Span<byte>(Ram + madr, data.Length));
        int ch = (int)channel;
        Runtime.Dma.WriteChannelRegister(Ctx, Ram, ch, 0x10, madr);
        Runtime.Dma.WriteChannelRegister(Ctx, Ram, ch, 0x20, (uint)(data.Length / 16));
        // Normal mode, direction from memory, STR.
        Runtime.Dma.WriteChannelRegister(Ctx, Ram, ch, 0x00, 0x101);
    }

    public uint Pixel(int x, int y) => Pipeline.Gs.ReadFramePixel(0, 64, GsPsm.Psmct32, x, y);

    public void Dispose()
    {
        Pipeline.Dispose();
        Runtime.Dispose();
        NativeMemory.Free(Ram);
        NativeMemory.Free(Ctx);
        Directory.Delete(_dir, true);
    }
}

/// <summary>The packet the drawing tests send: a flat sprite, an 8x8 texture upload with a
/// textured sprite, and a flat triangle, on a 64-wide PSMCT32 frame at block 0.</summary>
internal static class Scene
{
    public const uint SpriteColor = 0x80FF0010;
    public const uint TriangleColor = 0x8000FF00;
    public const int TextureBlock = 256;

    public static uint Texel(int x, int y) => 0x80400000u | (uint)(y * 16) << 8 | (uint)(x * 16);

    public static byte[] Packet()
    {
        byte[] texels = new byte[8 * 8 * 4];
        for (int y = 0; y < 8; y++)
            for (int x = 0; x < 8; x++)
                BinaryPrimitives.WriteUInt32LittleEndian(texels.AsSpan((y * 8 + x) * 4), Texel(x, y));

        ulong tex0 = TextureBlock | 1UL << 14 | 3UL << 26 | 3UL << 30 | 1UL << 34 | 1UL << 35;
        return new GifPacket()
            .AD(false, GifPacket.Frame64)
            // Flat sprite over x 2..9, y 2..5.
            .AD(false, (0x00, 6), (0x01, SpriteColor), (0x05, GifPacket.Xyz(2, 2)), (0x05, GifPacket.Xyz(10, 6)))
            // Host-to-local upload of the texture.
            .AD(false, (0x50, (ulong)TextureBlock << 32 | 1UL << 48), (0x51, 0), (0x52, 8UL | 8UL << 32), (0x53, 0))
            .Image(texels)
            // Decal sprite with UV, one texel per pixel, at x 20..27, y 4..11.
            .AD(false, (0x06, tex0), (0x00, 6 | 1 << 4 | 1 << 8), (0x01, 0x80808080),
                (0x03, GifPacket.Uv(0, 0)), (0x05, GifPacket.Xyz(20, 4)),
                (0x03, GifPacket.Uv(8, 8)), (0x05, GifPacket.Xyz(28, 12)))
            // Flat triangle (40,10) (60,10) (40,30): inside where x + y < 70.
            .AD(true, (0x00, 3), (0x01, TriangleColor),
                (0x05, GifPacket.Xyz(40, 10)), (0x05, GifPacket.Xyz(60, 10)), (0x05, GifPacket.Xyz(40, 30)))
            .ToArray();
    }
}
