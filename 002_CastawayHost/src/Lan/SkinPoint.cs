/*
 * A vertex quantised for transfer: position in 1/1024 units clamped to ±4, colour as RGB565,
 * texture coordinates in 1/4096 units, and a material byte whose low seven bits pick a texture,
 * whose top bit turns off texture alpha, and where 255 means no texture.
 */
using System;
using System.IO.Compression;
using System.Numerics;
using System.Security.Cryptography;

namespace Castaway.Host.Lan;

internal readonly record struct SkinPoint(short X, short Y, short Z, ushort Tint, short U, short V, byte Material)
{
    internal byte TextureIndex => Material == 255 ? byte.MaxValue : (byte)(Material & 0x7F);
    internal bool UsesTextureAlpha => (Material & 0x80) == 0;
    internal Vector3 Position => new(X / 1024f, Y / 1024f, Z / 1024f);

    internal static SkinPoint Make(Vector3 p, uint color, float u, float v, byte mat)
    {
        short Quant(float value, float scale, int max) => (short)Math.Clamp((int)MathF.Round(value * scale), -max, max);
        ushort tint = (ushort)(((color & 0xF8u) << 8) | ((color >> 5) & 0x07E0) | ((color >> 19) & 0x1F));
        return new SkinPoint(Quant(p.X, 1024, 4096), Quant(p.Y, 1024, 4096), Quant(p.Z, 1024, 4096), tint, Quant(u, 4096, 32767), Quant(v, 4096, 32767), mat);
    }
}
