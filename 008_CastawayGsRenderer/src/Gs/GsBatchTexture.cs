namespace Castaway.GsRenderer.Gs;

/// <summary>
/// A resolved texture referenced by the batch renderer.
/// </summary>
public struct GsBatchTexture
{
    /// <summary>
    /// Gets or sets the texture width.
    /// </summary>
    public int Width;

    /// <summary>
    /// Gets or sets the texture height.
    /// </summary>
    public int Height;

    /// <summary>
    /// Gets or sets the hash that identifies this texture's contents.
    /// </summary>
    public ulong Hash64;

    /// <summary>
    /// Gets or sets the pixel data for this texture.
    /// </summary>
    public uint[] Pixels;
}
