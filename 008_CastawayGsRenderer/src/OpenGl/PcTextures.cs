using System.Globalization;
using System.Runtime.InteropServices;

namespace Castaway.GsRenderer.OpenGl;

/// <summary>
/// Replacement textures for the OpenGL renderer, keyed by the 64-bit content hash of the decoded
/// GS texture. Each file in the folder is named "&lt;hash as 16 hex digits&gt;_&lt;width&gt;x&lt;height&gt;.rgba"
/// and holds width * height RGBA8 texels row by row. A replacement may be larger than the
/// original; the renderer then samples it through its CustomSize path.
/// </summary>
public sealed class PcTextures
{
    private readonly Dictionary<ulong, (string Path, int Width, int Height)> _files = new();

    public PcTextures(string directory)
    {
        if (!Directory.Exists(directory))
            return;
        foreach (string path in Directory.EnumerateFiles(directory, "*.rgba"))
        {
            string[] parts = Path.GetFileNameWithoutExtension(path).Split('_', 'x');
            if (parts.Length == 3
                && ulong.TryParse(parts[0], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulong hash)
                && int.TryParse(parts[1], out int width) && int.TryParse(parts[2], out int height)
                && width > 0 && height > 0 && new FileInfo(path).Length == (long)width * height * 4)
            {
                _files[hash] = (path, width, height);
            }
        }
    }

    /// <summary>
    /// Reads the replacement for a texture hash from disk, or returns false when there is none.
    /// </summary>
    public bool TryGet(ulong hash, out int width, out int height, out uint[] pixels)
    {
        if (!_files.TryGetValue(hash, out var file))
        {
            width = height = 0;
            pixels = Array.Empty<uint>();
            return false;
        }
        width = file.Width;
        height = file.Height;
        pixels = new uint[width * height];
        File.ReadAllBytes(file.Path).CopyTo(MemoryMarshal.AsBytes(pixels.AsSpan()));
        return true;
    }
}
