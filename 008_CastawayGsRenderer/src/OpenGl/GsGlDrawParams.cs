namespace Castaway.GsRenderer.OpenGl;

using System.Runtime.InteropServices;

/// <summary>
/// std140 draw parameters block for the GL GS shaders.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct GsGlDrawParams
{
    /// <summary>
    /// Gets or sets the captured TEX0.TME flag.
    /// </summary>
    public int Tme;

    /// <summary>
    /// Gets or sets the captured PRIM.FST flag.
    /// </summary>
    public int Fst;

    /// <summary>
    /// Gets or sets the captured TEX0.TW field.
    /// </summary>
    public int Tw;

    /// <summary>
    /// Gets or sets the captured TEX0.TH field.
    /// </summary>
    public int Th;

    /// <summary>
    /// Gets or sets the captured TEX0.TCC flag.
    /// </summary>
    public int Tcc;

    /// <summary>
    /// Gets or sets the captured TEX0.TFX field.
    /// </summary>
    public int Tfx;

    /// <summary>
    /// Gets or sets the captured TEST.ATE flag.
    /// </summary>
    public int Ate;

    /// <summary>
    /// Gets or sets the captured TEST.ATST field.
    /// </summary>
    public int Atst;

    /// <summary>
    /// Gets or sets the captured TEST.AREF field.
    /// </summary>
    public int Aref;

    /// <summary>
    /// Gets or sets the captured TEST.AFAIL field.
    /// </summary>
    public int Afail;

    /// <summary>
    /// Gets or sets the captured TEST.ZTE flag.
    /// </summary>
    public int Zte;

    /// <summary>
    /// Gets or sets the captured CLAMP.WMS field.
    /// </summary>
    public int Wms;

    /// <summary>
    /// Gets or sets the captured CLAMP.WMT field.
    /// </summary>
    public int Wmt;

    /// <summary>
    /// Gets or sets the captured CLAMP.MINU field.
    /// </summary>
    public int MinU;

    /// <summary>
    /// Gets or sets the captured CLAMP.MAXU field.
    /// </summary>
    public int MaxU;

    /// <summary>
    /// Gets or sets the captured CLAMP.MINV field.
    /// </summary>
    public int MinV;

    /// <summary>
    /// Gets or sets the captured CLAMP.MAXV field.
    /// </summary>
    public int MaxV;

    /// <summary>
    /// Gets or sets a value indicating whether texture filtering is linear.
    /// </summary>
    public int LinearFilter;

    /// <summary>
    /// Gets or sets the alpha-fail mode.
    /// </summary>
    public int AfailMode;

    /// <summary>
    /// Gets or sets the captured FBA.FBA flag.
    /// </summary>
    public int Fba;

    /// <summary>
    /// Gets or sets the captured TEST.DATE flag.
    /// </summary>
    public int Date;

    /// <summary>
    /// Gets or sets the captured TEST.DATM flag.
    /// </summary>
    public int Datm;

    /// <summary>
    /// Gets or sets the custom-size flag.
    /// </summary>
    public int CustomSize;

    /// <summary>
    /// Gets or sets a value indicating whether blend C selects destination alpha. It also makes
    /// the block 24 ints (96 bytes), a whole number of 16-byte vec4 slots as std140 lays out
    /// blocks. Sequential layout means the field order here must match the shader's block member
    /// order. Adding or removing a field changes whether a pad is needed to keep the size a
    /// multiple of 16.
    /// </summary>
    public int DstBlend;
}
