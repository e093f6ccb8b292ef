namespace Castaway.GsRenderer.Gs;

/// <summary>
/// One queued GS primitive vertex ready for the renderer.
/// </summary>
public struct GsVertex
{
    /// <summary>
    /// Gets or sets the X coordinate.
    /// </summary>
    public int X;

    /// <summary>
    /// Gets or sets the Y coordinate.
    /// </summary>
    public int Y;

    /// <summary>
    /// Gets or sets the depth.
    /// </summary>
    public uint Z;

    /// <summary>
    /// Gets or sets the red component.
    /// </summary>
    public byte R;

    /// <summary>
    /// Gets or sets the green component.
    /// </summary>
    public byte G;

    /// <summary>
    /// Gets or sets the blue component.
    /// </summary>
    public byte B;

    /// <summary>
    /// Gets or sets the alpha component.
    /// </summary>
    public byte A;

    /// <summary>
    /// Gets or sets the fog coefficient.
    /// </summary>
    public byte F;

    /// <summary>
    /// Gets or sets the perspective S texture coordinate.
    /// </summary>
    public float S;

    /// <summary>
    /// Gets or sets the perspective T texture coordinate.
    /// </summary>
    public float T;

    /// <summary>
    /// Gets or sets the perspective Q texture reciprocal.
    /// </summary>
    public float Q;

    /// <summary>
    /// Gets or sets the texel U coordinate in UV-coordinate mode.
    /// </summary>
    public ushort U;

    /// <summary>
    /// Gets or sets the texel V coordinate in UV-coordinate mode.
    /// </summary>
    public ushort V;
}
