namespace Castaway.GsRenderer.OpenGl;

using System.Runtime.InteropServices;

/// <summary>
/// GPU compute display parameters laid out as a std140 block.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct GsComputeDisplayParams
{
    /// <summary>
    /// Gets or sets the framebuffer base pointer.
    /// </summary>
    public int FbpBlock;

    /// <summary>
    /// Gets or sets the framebuffer width in pixels.
    /// </summary>
    public int FbwPixels;

    /// <summary>
    /// Gets or sets the framebuffer pixel storage format.
    /// </summary>
    public int Fpsm;

    /// <summary>
    /// Gets or sets the CLUT base pointer.
    /// </summary>
    public int CbpBlock;

    /// <summary>
    /// Gets or sets the CLUT pixel storage format.
    /// </summary>
    public int Cpsm;

    /// <summary>
    /// Gets or sets the display width in pixels.
    /// </summary>
    public int DisplayWidth;

    /// <summary>
    /// Gets or sets the display height in pixels.
    /// </summary>
    public int DisplayHeight;

    /// <summary>
    /// Gets or sets the render scale multiplier.
    /// </summary>
    public int ScaleMultiplier;
}
