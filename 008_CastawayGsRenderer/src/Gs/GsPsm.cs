namespace Castaway.GsRenderer.Gs;

/// <summary>
/// Pixel storage mode used by framebuffer or texture data.
/// </summary>
public enum GsPsm : byte
{
    /// <summary>
    /// 32-bit color.
    /// </summary>
    Psmct32 = 0,

    /// <summary>
    /// 24-bit color (upper 8 bits unused).
    /// </summary>
    Psmct24 = 1,

    /// <summary>
    /// 16-bit color.
    /// </summary>
    Psmct16 = 2,

    /// <summary>
    /// 16-bit color (alternate layout).
    /// </summary>
    Psmct16S = 10,

    /// <summary>
    /// 8-bit indexed texture with CLUT lookup.
    /// </summary>
    Psmt8 = 19,

    /// <summary>
    /// 4-bit indexed texture with CLUT lookup.
    /// </summary>
    Psmt4 = 20,

    /// <summary>
    /// 8-bit index stored in the upper bits of a 32-bit word.
    /// </summary>
    Psmt8H = 27,

    /// <summary>
    /// 4-bit index stored in the lower nibble of the upper byte.
    /// </summary>
    Psmt4HL = 36,

    /// <summary>
    /// 4-bit index stored in the upper nibble of the upper byte.
    /// </summary>
    Psmt4HH = 44,

    /// <summary>
    /// 32-bit depth buffer.
    /// </summary>
    Psmz32 = 48,

    /// <summary>
    /// 24-bit depth buffer.
    /// </summary>
    Psmz24 = 49,

    /// <summary>
    /// 16-bit depth buffer.
    /// </summary>
    Psmz16 = 50,

    /// <summary>
    /// 16-bit depth buffer (alternate layout).
    /// </summary>
    Psmz16S = 58,
}
