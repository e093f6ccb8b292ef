/*
 * Mutable holder for a point-in-time copy of graphics-synthesizer state, kept as public fields
 * with no behavior of its own. Registers are stored as raw 64-bit words. The two-slot arrays hold
 * registers that have two copies, while the single values cover the rest. Further fields carry the
 * current vertex attributes, queued vertices, image-transfer progress and pending tag-parsing
 * counters.
 */
using Castaway.GsRenderer.Gs;

namespace Castaway.GsRenderer.Diagnostics;

public sealed class GsSnapshotState
{
    /// <summary>
    /// Starts as an empty array rather than null, so Length can be read before any VRAM is copied
    /// in.
    /// </summary>
    public byte[] Vram = [];
    public ulong[] Tex0 = new ulong[2];
    public ulong[] Tex1 = new ulong[2];
    public ulong[] Tex2 = new ulong[2];
    public ulong[] Clamp = new ulong[2];
    public ulong[] Xyoffset = new ulong[2];
    public ulong[] Scissor = new ulong[2];
    public ulong[] Alpha = new ulong[2];
    public ulong[] Test = new ulong[2];
    public ulong[] Fba = new ulong[2];
    public ulong[] Frame = new ulong[2];
    public ulong[] Zbuf = new ulong[2];
    public ulong Prim;
    public ulong Rgbaq;
    public ulong St;
    public ulong Uv;
    public ulong Prmodecont;
    public ulong Prmode;
    public ulong Texclut;
    public ulong Scanmsk;
    public ulong Texa;
    public ulong Fogcol;
    public ulong Dthe;
    public ulong Colclamp;
    public ulong Pabe;
    public ulong Bitbltbuf;
    public ulong Trxpos;
    public ulong Trxreg;
    public ulong Trxdir;
    public ulong Signal;
    public ulong Finish;
    public ulong Label;
    /// <summary>
    /// Fixed at three slots; the array itself does not track how many are filled.
    /// </summary>
    public GsVertex[] VtxQueue = new GsVertex[3];
    public float CurS;
    public float CurT;
    public float CurQ;
    public ushort CurU;
    public ushort CurV;
    public byte CurR;
    public byte CurG;
    public byte CurB;
    public byte CurA;
    public byte CurF;
    public int VtxCount;
    public int ActiveCbp;
    public GsPsm ActiveCpsm;
    public int TrxPixelX;
    public int TrxPixelY;
    public bool TrxActive;
    public int PendingImageBytes;
    public byte[] TrxBuffer = [];
    public int PendingMode;
    public int PendingNreg;
    public int PendingRegIdx;
    public int PendingTotalRegs;
    public ulong PendingTagHi;
    public bool PendingEop;
}
