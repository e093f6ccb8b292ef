namespace Castaway.GsRenderer.Gs;

/// <summary>
/// Selects which rendering implementation is used by the GS.
/// </summary>
public enum GsRendererMode : byte
{
    /// <summary>
    /// Pure C# software rasterization.
    /// </summary>
    Software = 0,

    /// <summary>
    /// OpenGL hardware rasterization via Silk.NET.
    /// </summary>
    OpenGl = 1,

    /// <summary>
    /// Basic presentation of the GS frame buffer from VRAM; presentation swaps always publish
    /// VRAM.
    /// </summary>
    BasicRenderer = 2,
}
