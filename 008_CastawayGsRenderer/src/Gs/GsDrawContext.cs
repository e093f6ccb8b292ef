using System.Runtime.CompilerServices;

namespace Castaway.GsRenderer.Gs;

/// <summary>
/// Snapshot of the GS state at the time a vertex is queued, so a deferred
/// flush can restore the state that was active when the primitive was written.
/// </summary>
public struct GsDrawContext
{
    /// <summary>
    /// Adding a field that affects drawing also needs a clause in StateEquals; otherwise two
    /// contexts that differ only in that field compare equal.
    /// </summary>
    public int    Context;
    public bool   Gouraud;
    public bool   Tme;
    public bool   Abe;
    public bool   Fst;
    public int    FbpBlock;
    public int    FbwPixels;
    public GsPsm  Fpsm;
    public uint   Fbmsk;
    public int    ZbpBlock;
    public GsPsm  Zpsm;
    public bool   Zmsk;
    public bool   Ate;
    public int    Atst;
    public byte   Aref;
    public int    Afail;
    public bool   Date;      // destination-alpha test enable
    public int    Datm;      // 0 = pass when DA==0, 1 = pass when DA==1
    /// <summary>
    /// Ztst is compared even when Zte is false, so contexts with depth testing off can still differ
    /// on it.
    /// </summary>
    public bool   Zte;       // depth test enable
    public int    Ztst;      // 0 never, 1 always, 2 gequal, 3 gtr
    public int    Tbp0;
    public int    Tbw;
    public GsPsm  Psm;
    public int    Tw;
    public int    Th;
    public int    Tcc;    // TCC: 0=RGB only, 1=RGBA
    public int    Tfx;    // texture function: 0=modulate, 1=decal, 2=highlight, 3=hl2
    public int    Cbp;    // CLUT buffer base pointer
    public GsPsm  Cpsm;   // CLUT pixel storage mode
    public int    Csa;    // CLUT sub-area 0-15
    public int    Wms;    // CLAMP.WMS: 0=repeat, 1=clamp, 2=region_clamp, 3=region_repeat
    public int    Wmt;    // CLAMP.WMT: same encoding
    /// <summary>
    /// StateEquals compares MinU..MaxV as raw values whatever Wms and Wmt say, so leftover region
    /// values still make repeat or clamp contexts unequal.
    /// </summary>
    public uint   MinU;   // CLAMP.minu — region clamp min U
    public uint   MaxU;   // CLAMP.maxu — region clamp max U / region bits
    public uint   MinV;   // CLAMP.minv — region clamp min V
    public uint   MaxV;   // CLAMP.maxv — region clamp max V / region bits
    public byte   Ta0;    // TEXA.ta0
    public byte   Ta1;    // TEXA.ta1
    public bool   Aem;    // TEXA.aem
    public bool   LinearFilter; // TEX1 MMAG: false=nearest-neighbor, true=bilinear
    public int    SpecA;
    public int    SpecB;
    public int    SpecC;
    public int    SpecD;

    /// <summary>
    /// Fix takes part in StateEquals even when Abe is false, so a Fix change alone makes contexts
    /// unequal.
    /// </summary>
    public byte   Fix;        // ALPHA.FIX — fixed alpha value
    public bool   Colclamp;   // COLCLAMP.CLAMP — true=clamp, false=wrap
    public bool   Fba;        // FBA.FBA — alpha bit override for 16-bit formats

    public bool CanEarlyZ;

    /// <summary>
    /// Copying this struct duplicates the scalar fields, but ClutTable and DecodedTexture below are
    /// arrays, so copies share them and a write through one is seen by all.
    /// </summary>
    public int StateVersion;

    // Palette entries for indexed formats; null when not used.
    public uint[] ClutTable;

    // CPU-decoded texture in RGBA8; null when not used.
    public uint[] DecodedTexture;

    // 64-bit hash of DecodedTexture content.
    public ulong DecodedTextureHash64;

    /// <summary>Texture descriptor index.</summary>
    public int TexIndex;

    /// <summary>
    /// True when every per-draw GS register that affects rendering matches between
    /// <paramref name="o"/> and <c>this</c>. Excludes CanEarlyZ, StateVersion,
    /// ClutTable, DecodedTexture and DecodedTextureHash64.
    /// </summary>
    public readonly bool StateEquals(in GsDrawContext o)
        => Context == o.Context
           && Gouraud == o.Gouraud
           && Tme == o.Tme
           && Abe == o.Abe
           && Fst == o.Fst
           && FbpBlock == o.FbpBlock
           && FbwPixels == o.FbwPixels
           && Fpsm == o.Fpsm
           && Fbmsk == o.Fbmsk
           && ZbpBlock == o.ZbpBlock
           && Zpsm == o.Zpsm
           && Zmsk == o.Zmsk
           && Ate == o.Ate
           && Atst == o.Atst
           && Aref == o.Aref
           && Afail == o.Afail
           && Date == o.Date
           && Datm == o.Datm
           && Zte == o.Zte
           && Ztst == o.Ztst
           && Tbp0 == o.Tbp0
           && Tbw == o.Tbw
           && Psm == o.Psm
           && Tw == o.Tw
           && Th == o.Th
           && Tcc == o.Tcc
           && Tfx == o.Tfx
           && Cbp == o.Cbp
           && Cpsm == o.Cpsm
           && Csa == o.Csa
           && Wms == o.Wms
           && Wmt == o.Wmt
           && MinU == o.MinU
           && MaxU == o.MaxU
           && MinV == o.MinV
           && MaxV == o.MaxV
           && Ta0 == o.Ta0
           && Ta1 == o.Ta1
           && Aem == o.Aem
           && LinearFilter == o.LinearFilter
           && SpecA == o.SpecA
           && SpecB == o.SpecB
           && SpecC == o.SpecC
           && SpecD == o.SpecD
           && Fix == o.Fix
           && Colclamp == o.Colclamp
           && Fba == o.Fba
           && TexIndex == o.TexIndex;
}
