namespace Castaway.GsRenderer.Gs;

/// <summary>
/// A draw call for the GL backend.
/// </summary>
public struct GsGlDrawCall
{
    /// <summary>
    /// Gets or sets the first vertex of the draw.
    /// </summary>
    public int StartVertex;

    /// <summary>
    /// Gets or sets the vertex count.
    /// </summary>
    public int VertexCount;

    /// <summary>
    /// Gets or sets the primitive type.
    /// </summary>
    public GsPrimitiveType PrimType;

    /// <summary>
    /// Gets or sets the captured draw-context state for the draw.
    /// </summary>
    public GsDrawContext DrawContext;

    /// <summary>
    /// Gets or sets the captured scissor left edge.
    /// </summary>
    public int Scx0;

    /// <summary>
    /// Gets or sets the captured scissor top edge.
    /// </summary>
    public int Scy0;

    /// <summary>
    /// Gets or sets the captured scissor right edge.
    /// </summary>
    public int Scx1;

    /// <summary>
    /// Gets or sets the captured scissor bottom edge.
    /// </summary>
    public int Scy1;

    /// <summary>
    /// Gets or sets the captured X offset.
    /// </summary>
    public int Ofx;

    /// <summary>
    /// Gets or sets the captured Y offset.
    /// </summary>
    public int Ofy;

    /// <summary>
    /// Gets or sets the resolved CLUT offset.
    /// </summary>
    public int ClutOffset;
}
