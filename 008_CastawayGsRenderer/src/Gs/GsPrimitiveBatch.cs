/*
 * Collects one frame of GS primitives into fixed-size vertex, draw-call and CLUT arrays, exposed
 * through public arrays and counts. AddTriangle, AddLine and AddSprite write vertices and then
 * call AppendDraw. AppendDraw either grows the previous draw call or starts a new one and copies
 * the context's 256-entry CLUT into the pool. AddTriangleVertices writes vertices without a draw
 * call, so the caller must follow it with AppendTriangleRange over those vertices. Textures are
 * deduplicated per frame by hash and size, and Reset rewinds every count between frames.
 * CompactCampfire rewrites already-built triangle calls in place to drop repeated quads.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Castaway.GsRenderer.Gs;

public sealed class GsPrimitiveBatch
{
    /// <summary>
    /// Hard capacities: any add that would exceed them is dropped silently rather than growing the
    /// arrays.
    /// </summary>
    public const int MaxVertices  = 300000;
    public const int MaxDrawCalls = 16384;

    public GsGlVertex[]    Vertices  { get; } = new GsGlVertex[MaxVertices];
    public GsGlDrawCall[]  DrawCalls { get; } = new GsGlDrawCall[MaxDrawCalls];
    /// <summary>
    /// Holds 1024 CLUT tables of 256 entries each; ClutPoolCount counts tables, so a table's start
    /// is ClutPoolCount * 256.
    /// </summary>
    public uint[]          ClutPool  { get; } = new uint[1024 * 256];

    public List<GsBatchTexture> Textures { get; } = new(256);
    /// <summary>
    /// Maps (hash, width, height) to an index in Textures; cleared in Reset, so indices are only
    /// valid within one frame.
    /// </summary>
    private readonly Dictionary<(ulong, int, int), int> _frameTexDedup = new(256);

    public int VertexCount    { get; set; }
    public int DrawCallCount  { get; set; }
    public int ClutPoolCount  { get; set; }

    // Collapses repeated quad-stamp pattern in campfire flame (same 6-vertex quad appears many times).
    public void CompactCampfire()
    {
        // peers holds the start offset of up to 24 distinct quads, counts their occurrences, and
        // used records whether the first copy of a repeated quad was already kept.
        Span<int>  peers  = stackalloc int[24];
        Span<int>  counts = stackalloc int[24];
        Span<int>  used   = stackalloc int[24];

        for (int callIdx = 0; callIdx < DrawCallCount; callIdx++)
        {
            ref GsGlDrawCall call = ref DrawCalls[callIdx];
            // Only qualifying calls are touched: whole 6-vertex quads, at least 16 of them (96
            // vertices), blend and Zmsk flags set, blend selectors 0/2/0/1 and a texture with
            // exactly this hash.
            if (call.VertexCount  <  6 * 16)               continue;
            if ((call.VertexCount % 6) != 0)                continue;
            if (call.PrimType             != GsPrimitiveType.Triangle) continue;
            if (!call.DrawContext.Abe || !call.DrawContext.Zmsk)  continue;
            if (call.DrawContext.SpecA    != 0 || call.DrawContext.SpecB != 2
             || call.DrawContext.SpecC    != 0 || call.DrawContext.SpecD != 1) continue;
            int texIdx = call.DrawContext.TexIndex;
            if (texIdx < 0 || texIdx >= Textures.Count || Textures[texIdx].Hash64 != 5877323420808818344UL) continue;

            Span<GsGlVertex> vtxSlice = Vertices.AsSpan(call.StartVertex, call.VertexCount);
            int peerCount = 0;
            counts.Clear();

            // First pass compares each quad byte for byte against the distinct quads seen so far;
            // counts is indexed in order of first appearance.
            for (int qi = 0; qi < vtxSlice.Length; qi += 6)
            {
                Span<byte> quad = MemoryMarshal.AsBytes(vtxSlice.Slice(qi, 6));
                int p = 0;
                while (p < peerCount) { if (quad.SequenceEqual(MemoryMarshal.AsBytes(vtxSlice.Slice(peers[p], 6)))) break; p++; }
                if (p == peerCount)
                {
                    // A 25th distinct quad abandons the call: peerCount is reset to 0 so the check
                    // below skips it unchanged.
                    if (peerCount == peers.Length) { peerCount = 0; break; }
                    peers[peerCount++] = qi;
                }
                counts[p]++;
            }
            if (peerCount == 0) continue;

            bool anyRepeated = false;
            // A quad counts as repeated at 8 or more copies; for example 20 copies of A and 3 of B
            // keep one A and all three B, leaving 24 vertices.
            for (int p = 0; p < peerCount; p++) anyRepeated |= counts[p] >= 8;
            if (!anyRepeated) continue;

            int kept = 0;
            used.Clear();
            // The rented array may be longer than requested; only the first kept entries are read.
            int[] kept_idx = System.Buffers.ArrayPool<int>.Shared.Rent(vtxSlice.Length / 6);
            try
            {
                for (int qi = 0; qi < vtxSlice.Length; qi += 6)
                {
                    Span<byte> quad = MemoryMarshal.AsBytes(vtxSlice.Slice(qi, 6));
                    for (int p = 0; p < peerCount; p++)
                    {
                        if (!quad.SequenceEqual(MemoryMarshal.AsBytes(vtxSlice.Slice(peers[p], 6)))) continue;
                        // The post-increment lets the first copy of a repeated quad through and
                        // breaks on every later copy; non-repeated quads are always kept.
                        if (counts[p] >= 8) { if (used[p]++ != 0) break; }
                        kept_idx[kept++] = qi;
                        break;
                    }
                }
                // kept_idx ascends and k * 6 never exceeds kept_idx[k], so the forward copy never
                // overwrites a quad before it is moved. The batch's VertexCount is unchanged; only
                // this call's range shrinks.
                for (int k = 0; k < kept; k++) vtxSlice.Slice(kept_idx[k], 6).CopyTo(vtxSlice.Slice(k * 6, 6));
                call.VertexCount = kept * 6;
            }
            finally { System.Buffers.ArrayPool<int>.Shared.Return(kept_idx); }
        }
    }

    public void Reset()
    {
        VertexCount    = 0;
        DrawCallCount  = 0;
        ClutPoolCount  = 0;
        Textures.Clear();
        _frameTexDedup.Clear();
    }

    /// <summary>
    /// Returns the earlier index for a repeated hash and size in the same frame; the pixel array is
    /// stored by reference, not copied.
    /// </summary>
    public int RegisterTexture(int width, int height, ulong hash64, uint[] srcPixels)
    {
        var key = (hash64, width, height);
        if (_frameTexDedup.TryGetValue(key, out int existing)) return existing;
        int idx = Textures.Count;
        Textures.Add(new GsBatchTexture { Width = width, Height = height, Hash64 = hash64, Pixels = srcPixels });
        _frameTexDedup[key] = idx;
        return idx;
    }

    public void AddTriangle(in GsDrawContext dc, int scx0, int scy0, int scx1, int scy1,
                            int ofx, int ofy,
                            in GsGlVertex v0, in GsGlVertex v1, in GsGlVertex v2)
    {
        // Also requires a free draw-call slot even when the triangle would merge into the previous
        // call.
        if (VertexCount + 3 > MaxVertices || DrawCallCount >= MaxDrawCalls) return;
        int start = VertexCount;
        Vertices[VertexCount++] = v0;
        Vertices[VertexCount++] = v1;
        Vertices[VertexCount++] = v2;
        AppendDraw(in dc, scx0, scy0, scx1, scy1, ofx, ofy, start, 3, GsPrimitiveType.Triangle);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal void AddTriangleVertices(in GsGlVertex v0, in GsGlVertex v1, in GsGlVertex v2)
    {
        // Checks draw-call space too, though it appends none, so its gate matches AddTriangle.
        if (VertexCount + 3 > MaxVertices || DrawCallCount >= MaxDrawCalls) return;
        Vertices[VertexCount++] = v0;
        Vertices[VertexCount++] = v1;
        Vertices[VertexCount++] = v2;
    }

    /// <summary>
    /// start and count must describe vertices already written by AddTriangleVertices; merging
    /// applies as in the other adds.
    /// </summary>
    internal void AppendTriangleRange(in GsDrawContext dc, int scx0, int scy0, int scx1, int scy1,
                                      int ofx, int ofy, int start, int count)
    {
        AppendDraw(in dc, scx0, scy0, scx1, scy1, ofx, ofy, start, count, GsPrimitiveType.Triangle);
    }

    public void AddLine(in GsDrawContext dc, int scx0, int scy0, int scx1, int scy1,
                        int ofx, int ofy,
                        in GsGlVertex v0, in GsGlVertex v1)
    {
        if (VertexCount + 2 > MaxVertices || DrawCallCount >= MaxDrawCalls) return;
        int start = VertexCount;
        Vertices[VertexCount++] = v0;
        Vertices[VertexCount++] = v1;
        AppendDraw(in dc, scx0, scy0, scx1, scy1, ofx, ofy, start, 2, GsPrimitiveType.Line);
    }

    // Merges consecutive same-state draws.
    private void AppendDraw(in GsDrawContext dc, int scx0, int scy0, int scx1, int scy1,
                            int ofx, int ofy, int startVtx, int count, GsPrimitiveType type)
    {
        if (DrawCallCount > 0)
        {
            ref GsGlDrawCall last = ref DrawCalls[DrawCallCount - 1];
            // A matching nonzero StateVersion is accepted without comparing fields; otherwise
            // StateEquals decides.
            if (last.PrimType == type && last.Scx0 == scx0 && last.Scy0 == scy0
                && last.Scx1 == scx1 && last.Scy1 == scy1
                && last.Ofx  == ofx  && last.Ofy  == ofy
                && ((last.DrawContext.StateVersion != 0 && last.DrawContext.StateVersion == dc.StateVersion)
                    || last.DrawContext.StateEquals(in dc)))
            {
                // A merged call keeps its earlier ClutOffset; the new context's table is not
                // copied again.
                last.VertexCount += count;
                return;
            }
        }

        int clutOff = -1;
        // With no table, or once 1024 tables are stored, the call gets ClutOffset -1.
        if (dc.ClutTable != null && ClutPoolCount < 1024)
        {
            clutOff = ClutPoolCount * 256;
            System.Array.Copy(dc.ClutTable, 0, ClutPool, clutOff, 256);
            ClutPoolCount++;
        }

        DrawCalls[DrawCallCount++] = new GsGlDrawCall
        {
            StartVertex = startVtx,
            VertexCount = count,
            PrimType    = type,
            DrawContext = dc,
            Scx0        = scx0, Scy0 = scy0,
            Scx1        = scx1, Scy1 = scy1,
            Ofx         = ofx,  Ofy  = ofy,
            ClutOffset  = clutOff,
        };
    }

    // Two triangles with only 4 unique vertices for UV continuity at the shared diagonal.
    public void AddSprite(in GsDrawContext dc, int scx0, int scy0, int scx1, int scy1,
                          int ofx, int ofy,
                          in GsGlVertex v0, in GsGlVertex v1)
    {
        if (VertexCount + 6 > MaxVertices || DrawCallCount >= MaxDrawCalls) return;
        int start = VertexCount;

        // v0 and v1 are opposite corners: v0 = (10,20), v1 = (30,40) gives q1 = (30,20) and q2 =
        // (10,40). Depth, color and Q come from v1 for all four, and W is 1.
        var q0 = new GsGlVertex { X = v0.X, Y = v0.Y, Z = v1.Z, W = 1f,
                                  R = v1.R, G = v1.G, B = v1.B, A = v1.A,
                                  S = v0.S, T = v0.T, Q = v1.Q, U = v0.U, V = v0.V };
        var q1 = new GsGlVertex { X = v1.X, Y = v0.Y, Z = v1.Z, W = 1f,
                                  R = v1.R, G = v1.G, B = v1.B, A = v1.A,
                                  S = v1.S, T = v0.T, Q = v1.Q, U = v1.U, V = v0.V };
        var q2 = new GsGlVertex { X = v0.X, Y = v1.Y, Z = v1.Z, W = 1f,
                                  R = v1.R, G = v1.G, B = v1.B, A = v1.A,
                                  S = v0.S, T = v1.T, Q = v1.Q, U = v0.U, V = v1.V };
        var q3 = new GsGlVertex { X = v1.X, Y = v1.Y, Z = v1.Z, W = 1f,
                                  R = v1.R, G = v1.G, B = v1.B, A = v1.A,
                                  S = v1.S, T = v1.T, Q = v1.Q, U = v1.U, V = v1.V };

        // Emitted as q0,q1,q2 then q1,q3,q2, so both triangles share the q1–q2 diagonal.
        Vertices[VertexCount++] = q0;
        Vertices[VertexCount++] = q1;
        Vertices[VertexCount++] = q2;
        Vertices[VertexCount++] = q1;
        Vertices[VertexCount++] = q3;
        Vertices[VertexCount++] = q2;

        AppendDraw(in dc, scx0, scy0, scx1, scy1, ofx, ofy, start, 6, GsPrimitiveType.Triangle);
    }
}
