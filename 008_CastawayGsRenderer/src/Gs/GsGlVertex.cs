namespace Castaway.GsRenderer.Gs;

using System.Runtime.InteropServices;

/// <summary>
/// Per-vertex layout consumed by the GL backend.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct GsGlVertex
{
    /// <summary>
    /// Gets or sets the X position.
    /// </summary>
    public float X;

    /// <summary>
    /// Gets or sets the Y position.
    /// </summary>
    public float Y;

    /// <summary>
    /// Gets or sets the Z position.
    /// </summary>
    public float Z;

    /// <summary>
    /// Gets or sets the W value.
    /// </summary>
    public float W;

    /// <summary>
    /// Gets or sets the red component.
    /// </summary>
    public float R;

    /// <summary>
    /// Gets or sets the green component.
    /// </summary>
    public float G;

    /// <summary>
    /// Gets or sets the blue component.
    /// </summary>
    public float B;

    /// <summary>
    /// Gets or sets the alpha component.
    /// </summary>
    public float A;

    /// <summary>
    /// Gets or sets the perspective S value.
    /// </summary>
    public float S;

    /// <summary>
    /// Gets or sets the perspective T value.
    /// </summary>
    public float T;

    /// <summary>
    /// Gets or sets the Q value.
    /// </summary>
    public float Q;

    /// <summary>
    /// Gets or sets the U value for UV-coordinate submissions.
    /// </summary>
    public float U;

    /// <summary>
    /// Gets or sets the V value for UV-coordinate submissions.
    /// </summary>
    public float V;
}
