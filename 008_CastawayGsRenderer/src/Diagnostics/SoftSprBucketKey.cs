/*
 * Pairs a key of path, framebuffer, texture, test and blend settings with a mutable class that
 * totals counts, pixels and ticks and keeps the last clip rectangle.
 */
using Castaway.GsRenderer.Gs;

namespace Castaway.GsRenderer.Diagnostics;

/// <summary>
/// Record struct equality compares every member, so a difference in any one field makes a distinct
/// key.
/// </summary>
public readonly record struct SoftSprBucketKey(
    string Path,
    int FbpBlock,
    int FbwPixels,
    GsPsm Fpsm,
    int Tbp0,
    int Tw,
    int Th,
    GsPsm Psm,
    int Cbp,
    GsPsm Cpsm,
    int Tfx,
    int Tcc,
    bool Ate,
    int Atst,
    byte Aref,
    int Afail,
    bool Abe,
    ulong AlphaReg,
    bool Zte,
    int Ztst,
    bool Zmsk,
    bool Date,
    bool Fba,
    uint Fbmsk,
    bool HasTex,
    bool LinearFilter);

public sealed class SoftSprBucketStats
{
    public int Count;
    public long TotalPixels;
    public long TotalTicks;
    public int LastClipX0;
    public int LastClipY0;
    public int LastClipX1;
    public int LastClipY1;
}
