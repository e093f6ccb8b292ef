namespace Castaway.GsRenderer.Gs;

/// <summary>
/// Primitive type encoded in the GS PRIM register.
/// </summary>
public enum GsPrimitiveType : byte
{
    /// <summary>
    /// Independent points.
    /// </summary>
    Point = 0,

    /// <summary>
    /// Independent line segments.
    /// </summary>
    Line = 1,

    /// <summary>
    /// Connected line strip.
    /// </summary>
    LineStrip = 2,

    /// <summary>
    /// Independent triangles.
    /// </summary>
    Triangle = 3,

    /// <summary>
    /// Triangle strip.
    /// </summary>
    TriangleStrip = 4,

    /// <summary>
    /// Triangle fan.
    /// </summary>
    TriangleFan = 5,

    /// <summary>
    /// Rectangle or sprite primitive.
    /// </summary>
    Sprite = 6,
}
