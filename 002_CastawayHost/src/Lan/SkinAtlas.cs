/*
 * Builds, packs and checks small textured meshes for transfer. MeshCapture gathers triangles,
 * removing duplicate vertices and repeated triangles, and shrinks each new texture to a 64×64
 * SkinAtlas, keeping at most nine. IslandMesh.Pack writes the vertices, indices and 16-bit texels
 * and deflates them, and Read reverses this, returning null for anything outside the same limits
 * of 4500 points, 18000 indices and 9 textures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Castaway.Host.Lan;

/// <summary>A distinct sampled 64×64 skin.</summary>
internal sealed class SkinAtlas
{
    internal const int Side = 64;

    public SkinAtlas(uint[] pixels)
    {
        Pixels = pixels;
        DisplaySide = Side;
        // The first eight bytes of the SHA-256 of the pixels, read in machine byte order, so
        // identical images get the same hash.
        Hash = BitConverter.ToUInt64(SHA256.HashData(MemoryMarshal.AsBytes(pixels.AsSpan())));
    }

    internal uint[] Pixels { get; }
    internal uint[] LocalPixels { get; private set; }
    internal int DisplaySide { get; private set; }
    internal ulong LocalHash { get; private set; }

    /// <summary>The island's own, higher-fidelity design. The remote image remains the fallback.</summary>
    internal void UseLocalImage(uint[] rgba, int side)
    {
        // The image must be exactly side × side pixels; the 64×64 Pixels and Hash stay unchanged.
        if (side < 1 || rgba.Length != side * side) throw new ArgumentException(nameof(rgba));
        LocalPixels = rgba;
        DisplaySide = side;
        LocalHash = BitConverter.ToUInt64(SHA256.HashData(MemoryMarshal.AsBytes(rgba.AsSpan())));
    }
    internal ulong Hash { get; }

    /// <summary>RGBA8 → 1555 for transmission.</summary>
    internal static ushort Encode(uint color) => (ushort)((((color & 0xF8u) << 7) | ((color >> 6) & 0x3E0) | ((color >> 19) & 0x1F)) | (color >> 24 >= 32 ? 0x8000 : 0));
    /// <summary>
    /// Each 5-bit channel is stretched back to 0–255, so 31 gives 255, while alpha comes back as
    /// only 0x80 or 0.
    /// </summary>
    internal static uint Decode(ushort v) => (uint)((((v >> 10) & 31) * 255 / 31) | ((((v >> 5) & 31) * 255 / 31) << 8) | (((v & 31) * 255 / 31) << 16) | (v >= 32768 ? 0x80000000 : 0));
}

/// <summary>One triangle list with its distinct sampled textures.</summary>
internal sealed record IslandMesh(SkinPoint[] Points, ushort[] Indices, SkinAtlas[] Textures)
{
    internal ChimpAnimation Motion { get; set; }
    /// <summary>
    /// Layout: point count, index count, texture count, then 13 bytes per point, 2 per index and
    /// 4096 16-bit texels per texture; LocalPixels and Motion are not written.
    /// </summary>
    internal byte[] Pack()
    {
        using MemoryStream raw = new();
        using (BinaryWriter w = new(raw, System.Text.Encoding.UTF8, true))
        {
            w.Write((ushort)Points.Length); w.Write((ushort)Indices.Length); w.Write((byte)Textures.Length);
            foreach (SkinPoint p in Points) { w.Write(p.X); w.Write(p.Y); w.Write(p.Z); w.Write(p.Tint); w.Write(p.U); w.Write(p.V); w.Write(p.Material); }
            foreach (ushort i in Indices) w.Write(i);
            foreach (SkinAtlas a in Textures) foreach (uint c in a.Pixels) w.Write(SkinAtlas.Encode(c));
        }
        using MemoryStream compressed = new();
        using (DeflateStream d = new(compressed, CompressionLevel.Fastest, true)) d.Write(raw.GetBuffer(), 0, (int)raw.Length);
        // Returns null above 85000 compressed bytes, the same ceiling Read enforces.
        return compressed.Length <= 85000 ? compressed.ToArray() : null;
    }

    internal static IslandMesh Read(byte[] packet)
    {
        if (packet is not { Length: >= 5 and <= 85000 }) return null;
        try
        {
            using DeflateStream z = new(new MemoryStream(packet), CompressionMode.Decompress);
            using BinaryReader r = new(z);
            int points = r.ReadUInt16(), indices = r.ReadUInt16(), materials = r.ReadByte();
            // Limits mirror those of MeshCapture, and the index count must form whole triangles.
            if (points is < 3 or > 4500 || indices is < 3 or > 18000 || indices % 3 != 0 || materials > 9) return null;
            SkinPoint[] p = new SkinPoint[points];
            ushort[] i = new ushort[indices];
            SkinAtlas[] a = new SkinAtlas[materials];
            for (int n = 0; n < points; n++)
            {
                p[n] = new SkinPoint(r.ReadInt16(), r.ReadInt16(), r.ReadInt16(), r.ReadUInt16(), r.ReadInt16(), r.ReadInt16(), r.ReadByte());
                // && binds tighter than ||: a texture index past the texture count is allowed only
                // for Material 255, and coordinates must stay within ±4096.
                if (p[n].TextureIndex >= materials && p[n].Material != 255 || Math.Abs(p[n].X) > 4096 || Math.Abs(p[n].Y) > 4096 || Math.Abs(p[n].Z) > 4096)
                    return null;
            }
            for (int n = 0; n < i.Length; n++) { i[n] = r.ReadUInt16(); if (i[n] >= points) return null; }
            for (int m = 0; m < materials; m++)
            {
                uint[] texture = new uint[SkinAtlas.Side * SkinAtlas.Side];
                for (int n = 0; n < texture.Length; n++) texture[n] = SkinAtlas.Decode(r.ReadUInt16());
                a[m] = new SkinAtlas(texture);
            }
            // Any bytes left after the last texture make the packet invalid. Truncated input
            // surfaces as an EndOfStreamException, which is an IOException and so also returns
            // null.
            return z.ReadByte() < 0 ? new IslandMesh(p, i, a) : null;
        }
        catch (IOException) { return null; }
        catch (InvalidDataException) { return null; }
    }
}

/// <summary>Collects one rendered model's captured triangles, best discovered first.</summary>
internal sealed class MeshCapture
{
    private readonly Dictionary<SkinPoint, ushort> _index = new();
    private readonly List<SkinPoint> _points = [];
    private readonly List<ushort> _triangles = [];
    private readonly HashSet<(ushort, ushort, ushort)> _seen = new();
    private readonly Dictionary<ulong, byte> _materials = new();
    private readonly List<SkinAtlas> _textures = [];

    internal byte Material(ulong hash, uint[] pixels, int w, int h)
    {
        // Textures are deduplicated by the caller's hash; a tenth new texture, or invalid
        // dimensions, gets 255, which means no texture.
        if (_materials.TryGetValue(hash, out byte material)) return material;
        if (_textures.Count >= 9 || h <= 0 || w <= 0 || pixels.Length < (long)w * h) return 255;
        uint[] compact = new uint[SkinAtlas.Side * SkinAtlas.Side];
        // Samples one pixel per cell of a 64×64 grid: for w = 256, column 0 reads x = 2 and column
        // 63 reads x = 254.
        for (int y = 0; y < SkinAtlas.Side; y++) for (int x = 0; x < SkinAtlas.Side; x++) compact[y * SkinAtlas.Side + x] = pixels[((2 * y + 1) * h / 128) * w + (2 * x + 1) * w / 128];
        material = (byte)_textures.Count;
        _materials[hash] = material;
        _textures.Add(new SkinAtlas(compact));
        return material;
    }

    private ushort Index(SkinPoint vertex)
    {
        if (_index.TryGetValue(vertex, out ushort index)) return index;
        index = (ushort)_points.Count;
        _points.Add(vertex);
        _index[vertex] = index;
        return index;
    }

    internal void Triangle(SkinPoint a, SkinPoint b, SkinPoint c)
    {
        // Assumes all three vertices are new, so the limits of 4500 points and 18000 indices are
        // never exceeded.
        if (_points.Count + 3 > 4500 || _triangles.Count + 3 > 18000) return;
        ushort ia = Index(a), ib = Index(b), ic = Index(c);
        // Degenerate triangles and repeats of the same ordered index triple are dropped, though
        // their vertices stay in the point list.
        if (ia == ib || ia == ic || ib == ic || !_seen.Add((ia, ib, ic))) return;
        _triangles.Add(ia); _triangles.Add(ib); _triangles.Add(ic);
    }

    /// <summary>
    /// A mesh with fewer than 30 triangles gives null.
    /// </summary>
    internal IslandMesh Finish() => _triangles.Count >= 30 * 3 ? new IslandMesh(_points.ToArray(), _triangles.ToArray(), _textures.ToArray()) : null;
}
