/*
 * Models a graphics processor's command stream. SubmitGifPacket parses packets of 16-byte qwords
 * and sends tag payloads in packed, register-list or image form to register writes, vertex kicks
 * and VRAM uploads. Register writes update the per-context arrays and clear the cached draw
 * contexts in _lastDc. Vertex kicks assemble points, lines, triangles and sprites in _vtxQueue and
 * pass them to rasterizers, or send long packed triangle runs straight to the active OpenGL batch.
 * Image data is unswizzled into the Vram array through GsSwizzle, and transfers drop decoded
 * textures, cached palettes and deferred sprite writes whose block ranges overlap the written
 * area. CaptureState and RestoreState copy the register and pending-parse state, so a tag split
 * across packets resumes after a restore.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Threading;
using Castaway.Core;
using Castaway.GsRenderer.Diagnostics;

namespace Castaway.GsRenderer.Gs;

public sealed partial class GsProcessor
{
    /// <summary>
    /// State of an open packed-triangle run, set by BeginPackedTriangles and read while packed
    /// vertices are converted. _packedTriangles is true only between BeginPackedTriangles and
    /// EndPackedTriangles. The scissor, offset and start-vertex fields are captured once, so the
    /// whole run is appended with one set of bounds.
    /// </summary>
    private bool _packedTriangles;
    private bool _packedContextReady;
    private bool _packedGouraud;
    private bool _packedTextureInvalid;
    private int _packedContext;
    private int _packedStartVertex;
    private int _packedOfx;
    private int _packedOfy;
    private int _packedScx0;
    private int _packedScy0;
    private int _packedScx1;
    private int _packedScy1;
    private GsPrimitiveBatch? _packedBatch;
    private GsDrawContext _packedDrawContext;
    /// <summary>
    /// Current vertex attributes, written by the ST, colour, UV and fog paths. VertexKick copies
    /// them into each new vertex, so a kick uses whatever values were last written, including
    /// values from an earlier packet.
    /// </summary>
    private float _curS;
    private float _curT;
    private ushort _curU;
    private ushort _curV;
    private byte _curF;
    /// <summary>
    /// Number of vertices held in _vtxQueue for the primitive being assembled. A Prim register
    /// write resets it to zero, and strips and fans keep it at two after each triangle.
    /// </summary>
    private int _vtxCount;
    /// <summary>
    /// Palette base block and format from the last Tex0 or Tex2 write that was allowed to change
    /// them. A change clears both cached draw contexts.
    /// </summary>
    private int _activeCbp;
    private GsPsm _activeCpsm;
    /// <summary>
    /// Pixel cursor of the current upload, relative to the destination origin in Trxpos. It
    /// advances row by row through the Trxreg width, and the upload ends once the row reaches the
    /// Trxreg height.
    /// </summary>
    private int _trxPixelX;
    private int _trxPixelY;
    private bool _trxActive;
    /// <summary>
    /// Image bytes still owed by the last image-format tag. SubmitGifPacket takes them from the
    /// start of the next packet before it reads any tag.
    /// </summary>
    private int _pendingImageBytes;
    /// <summary>
    /// Resume state for a packed or register-list tag whose data ran past the end of a packet: the
    /// descriptor word, the register count, the registers done, the total and the end-of-packet
    /// flag. _pendingMode picks which loop resumes, and -1 means none.
    /// </summary>
    private ulong _pendingTagHi;
    private int _pendingNreg;
    private int _pendingRegIdx;
    private int _pendingTotalRegs;
    private bool _pendingEop;
    private int _uiTriLogs;
    /// <summary>
    /// Caps the texel and shade debug lines printed by ShadeAndWritePixel at 25.
    /// </summary>
    private int _uiShadeLogs;
    /// <summary>
    /// Entry limit shared by two structures. The decoded texture cache is emptied outright when it
    /// reaches this size, and the texture-version LRU evicts its oldest entries above it.
    /// </summary>
    private const int MaxSpriteBakeCacheEntries = 1024;
    /// <summary>
    /// Read position and valid length inside _readbackBuffer for the last VRAM-to-host transfer.
    /// ReadVramToHost advances the position and pads with zeros past the length.
    /// </summary>
    private int _readbackPos;
    private int _readbackLength;
    /// <summary>
    /// Limits for content-based texture reuse. Retained versions are evicted oldest first once
    /// their total TextureVersion.Bytes passes 64 MiB. A texture whose source block range is larger
    /// than 512 KiB is never retained.
    /// </summary>
    private const long TextureReuseBudget = 64L * 1024 * 1024;
    private const int TextureReuseMaxSource = 512 * 1024;
    /// <summary>
    /// Running sum of TextureVersion.Bytes over the retained versions, kept in step by
    /// RetainTexture, RemoveTextureVersion and ClearTextureVersions.
    /// </summary>
    private long _textureVersionBytes;

    /// <summary>
    /// Count of packed triangle runs started, incremented once per successful BeginPackedTriangles.
    /// </summary>
    public long PackedTrianglePackets { get; private set; }

    /// <summary>
    /// Opens a packed run only when every condition holds: batching is enabled, no run is open, the
    /// mode is OpenGL, an active batch has fewer than 16383 draw calls, the frame counter is not
    /// 800 and debug logging is off. If any of these fails it returns false, and the caller kicks
    /// the vertices one at a time instead.
    /// </summary>
    private bool BeginPackedTriangles()
    {
        GsPrimitiveBatch? batch = ActiveBatch;
        if (!EnablePackedTriangleBatching || _packedTriangles || Mode != GsRendererMode.OpenGl || batch == null
            || batch.DrawCallCount >= 16383 || CurrentFrame == 800 || EnableDebugLogging)
        {
            return false;
        }

        GsPrimitiveType primType = ActivePrimType;
        // Only the three triangle primitive types can be batched. Points, lines and sprites always
        // take the per-vertex path.
        if (primType is not (GsPrimitiveType.Triangle or GsPrimitiveType.TriangleStrip or GsPrimitiveType.TriangleFan))
        {
            return false;
        }

        int ctx = ActiveContext;
        // The frame register holds the frame buffer base in units of 32 blocks, so the base block
        // is the low nine bits times 32. A base at block 8192 or above refuses batching; for
        // example, a field of 256 gives block 8192 and returns false.
        if ((int)(Frame[ctx] & 0x1FF) * 32 >= 8192)
        {
            return false;
        }

        // Offset and scissor are read once and apply to every triangle of the run. The fast path
        // reads only texture-coordinate, colour and position qwords, so no register can change
        // during the run.
        _packedContext = ctx;
        (_packedOfx, _packedOfy, _packedScx0, _packedScy0, _packedScx1, _packedScy1) = GetViewportBounds(ctx);
        // Bit 3 of the active attribute word selects Gouraud shading and bit 4 enables texturing.
        // A textured run whose Tex0 base block is 0 or 2560 is flagged in _packedTextureInvalid.
        _packedGouraud = ((ActiveAttr >> 3) & 1) != 0;
        int tbp0 = (int)(Tex0[ctx] & 0x3FFF);
        _packedTextureInvalid = ((ActiveAttr >> 4) & 1) != 0 && (tbp0 == 0 || tbp0 == 2560);
        _packedBatch = batch;
        // Vertices added to the batch from here on belong to this run. EndPackedTriangles measures
        // the run as the batch's vertex count minus this start.
        _packedStartVertex = batch.VertexCount;
        // Cleared so that the draw context in _packedDrawContext counts as not yet prepared for
        // this run.
        _packedContextReady = false;
        _packedTriangles = true;
        PackedTrianglePackets++;
        return true;
    }

    /// <summary>
    /// Closes the run opened by BeginPackedTriangles and appends every vertex added since then as
    /// one triangle range, using the captured scissor and offset. A run that produced no vertices
    /// appends nothing. It must follow a successful BeginPackedTriangles because it dereferences
    /// _packedBatch.
    /// </summary>
    private void EndPackedTriangles()
    {
        _packedTriangles = false;
        GsPrimitiveBatch batch = _packedBatch!;
        int vertexCount = batch.VertexCount - _packedStartVertex;
        if (vertexCount > 0)
        {
            batch.AppendTriangleRange(in _packedDrawContext, _packedScx0, _packedScy0, _packedScx1, _packedScy1,
                _packedOfx, _packedOfy, _packedStartVertex, vertexCount);
        }
        _packedBatch = null;
    }

    /// <summary>
    /// Turns a block of 48-byte vertices (texture-coordinate, colour and position qwords) into
    /// triangles in the open packed batch. It mirrors VertexKick's queue handling for lists, strips
    /// and fans, without a per-vertex call. The current-attribute fields are updated for each
    /// vertex, so the state after the run matches the per-vertex path.
    /// </summary>
    private void SubmitPackedTriangleVertices(ReadOnlySpan<byte> data, bool fog)
    {
        ref byte dataRef = ref MemoryMarshal.GetReference(data);
        GsPrimitiveType primType = ActivePrimType;
        ushort u = _curU;
        ushort v = _curV;
        byte fogValue = _curF;
        // Index of the triangle last submitted in this strip or fan, passed as the
        // previous-triangle argument. -1 means none, and it resets whenever a vertex has its
        // draw-disable bit set.
        int previousTriangle = -1;
        for (int offset = 0; offset < data.Length; offset += 48)
        {
            ref byte qword = ref Unsafe.Add(ref dataRef, offset);
            float s = Unsafe.ReadUnaligned<float>(ref qword);
            float t = Unsafe.ReadUnaligned<float>(ref Unsafe.Add(ref qword, 4));
            float q = Unsafe.ReadUnaligned<float>(ref Unsafe.Add(ref qword, 8));
            // A zero, infinite or NaN Q is replaced by 1, the same rule ReadPackedSt applies.
            q = !float.IsFinite(q) || q == 0f ? 1f : q;
            // Each colour channel is the low byte of its own 32-bit lane, at vertex offsets 16,
            // 20, 24 and 28.
            byte r = Unsafe.Add(ref qword, 16);
            byte g = Unsafe.Add(ref qword, 20);
            byte b = Unsafe.Add(ref qword, 24);
            byte a = Unsafe.Add(ref qword, 28);
            // In the position qword, X and Y are the low 16 bits of the first two lanes. The upper
            // eight bytes hold Z, the fog byte and the draw-disable flag.
            ushort x = Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref qword, 32));
            ushort y = Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref qword, 36));
            ulong xyzHigh = Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref qword, 40));
            uint z = (uint)xyzHigh;
            // With fog, Z is 24 bits starting at bit 4 of the upper half and fog is bits 36 to 43.
            // Example: an upper half of 0x0000_0AB0_0001_2340 gives Z 0x1234 and fog 0xAB.
            if (fog)
            {
                z = (z >> 4) & 0xFFFFFF;
                fogValue = (byte)(xyzHigh >> 36);
                _curF = fogValue;
            }

            _curS = s;
            _curT = t;
            _curQ = q;
            _curR = r;
            _curG = g;
            _curB = b;
            _curA = a;
            TotalVerticesKicked++;

            // Bit 47 of the upper half disables drawing. In a plain triangle list a flagged vertex
            // is dropped and the list restarts. In strips and fans the vertex is still queued, but
            // the triangle it completes is not drawn.
            bool adc = (xyzHigh & (1UL << 47)) != 0;
            if (primType == GsPrimitiveType.Triangle && adc)
            {
                _vtxCount = 0;
                continue;
            }

            // _vtxQueue and _vtxCount are the same queue that VertexKick uses, so a partial
            // primitive left at the end of a run carries over to later kicks.
            _vtxQueue[_vtxCount++] = new GsVertex
            {
                X = x, Y = y, Z = z, R = r, G = g, B = b, A = a, F = fogValue,
                S = s, T = t, Q = q, U = u, V = v
            };
            if (_vtxCount != 3)
            {
                continue;
            }

            // A triangle list starts over after every third vertex; strips and fans shift the
            // queue below instead.
            if (primType == GsPrimitiveType.Triangle)
            {
                _vtxCount = 0;
            }

            // The previous-triangle index is passed only for Gouraud strips and fans; lists and
            // flat runs pass -1. Fans also pass true as the last argument.
            previousTriangle = adc
                ? -1
                : SubmitPackedTriangle(in _vtxQueue[0], in _vtxQueue[1], in _vtxQueue[2],
                    _packedGouraud && primType != GsPrimitiveType.Triangle ? previousTriangle : -1,
                    primType == GsPrimitiveType.TriangleFan);

            // In a strip the last two vertices become the next base, so A, B, C, D draws ABC and
            // then BCD. In a fan vertex 0 stays as the hub, so A, B, C, D draws ABC and then ACD.
            if (primType != GsPrimitiveType.Triangle)
            {
                if (primType == GsPrimitiveType.TriangleStrip)
                {
                    _vtxQueue[0] = _vtxQueue[1];
                }
                _vtxQueue[1] = _vtxQueue[2];
                _vtxCount = 2;
            }
        }
    }

    /// <summary>
    /// Converts a vertex to the OpenGL vertex layout. Positions with four fraction bits, minus the
    /// viewport offset, become pixels; for example, X 0x8A00 with offset 0x8000 gives 0xA00 ×
    /// 0.0625 = 160.0. Colours are scaled so that 128 maps to 1.0 and 255 to about 1.99, and UV is
    /// divided by 16. Position and texture fields come from v, while colour comes from the separate
    /// color vertex.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void Encode(ref GsGlVertex dst, in GsVertex v, in GsVertex color, int ofx, int ofy, float invZ)
    {
        dst.X = (v.X - ofx) * 0.0625f;
        dst.Y = (v.Y - ofy) * 0.0625f;
        // Depth is scaled by invZ and only capped at 1, whereas MakeGlLineVertex clamps both ends.
        dst.Z = Math.Min(v.Z * invZ, 1f);
        dst.W = 1f;
        // The SIMD path reads R, G, B and A as one 32-bit word and stores four floats starting at
        // dst.R. It therefore depends on both structs keeping these four fields adjacent and in
        // this order. Each byte is zero-extended, converted to float and scaled by 1/128.
        if (Sse41.IsSupported)
        {
            uint packed = Unsafe.ReadUnaligned<uint>(ref Unsafe.AsRef(in color.R));
            Vector128<float> rgba = Vector128.ConvertToSingle(Sse41.ConvertToVector128Int32(Vector128.CreateScalar(packed).AsByte()));
            Vector128.StoreUnsafe(rgba * 0.0078125f, ref dst.R);
        }
        else
        {
            dst.R = color.R * 0.0078125f;
            dst.G = color.G * 0.0078125f;
            dst.B = color.B * 0.0078125f;
            dst.A = color.A * 0.0078125f;
        }
        dst.S = v.S;
        dst.T = v.T;
        dst.Q = v.Q;
        dst.U = v.U * 0.0625f;
        dst.V = v.V * 0.0625f;
    }

    public GsRendererMode Mode { get; set; }
    public GsPrimitiveBatch? ActiveBatch { get; set; }
    /// <summary>
    /// Raw 64-bit register values as last written; several of them are decoded when used rather
    /// than when written.
    /// </summary>
    public ulong Prim { get; set; }
    public ulong Rgbaq { get; set; }
    public ulong St { get; set; }
    public ulong Uv { get; set; }
    public ulong Prmode { get; set; }
    public ulong Texclut { get; set; }
    public ulong Scanmsk { get; set; }
    public ulong Fogcol { get; set; }
    public ulong Dthe { get; set; }
    public ulong Pabe { get; set; }
    public ulong Bitbltbuf { get; set; }
    public ulong Trxpos { get; set; }
    public ulong Trxreg { get; set; }
    public ulong Trxdir { get; set; }
    public ulong Signal { get; set; }
    public ulong Finish { get; set; }
    public ulong Label { get; set; }
    /// <summary>
    /// Called synchronously from WriteInternalRegister each time the finish register is written.
    /// </summary>
    public Action? OnFinish { get; set; }
    public bool EnableProfiling { get; set; }
    public FrameProfileRecorder? FrameRecorder { get; set; }
    /// <summary>
    /// Statistics counters. The tick totals grow only while EnableProfiling is on, and they use
    /// Stopwatch timestamps.
    /// </summary>
    public long TotalGifTagsProcessed { get; private set; }
    public long TotalVerticesKicked { get; private set; }
    public long TotalPrimitivesDrawn { get; private set; }
    public long TotalTrianglesDrawn { get; set; }
    public long TotalSpritesDrawn { get; set; }
    public long TotalTexturedTriangles { get; set; }
    public long TotalFlatTriangles { get; set; }
    public long TotalTexturedPixels { get; set; }
    public long TotalFlatPixels { get; set; }
    public long TotalVramTransfers { get; private set; }
    public long TotalPixelsShaded { get; private set; }
    public long TotalPixelsWritten { get; private set; }
    public long TotalPixelsZFailed { get; private set; }
    public long TotalSubmitGifTicks { get; set; }
    public long TotalRasterizeTriangleTicks { get; set; }
    public long TotalRasterizeSpriteTicks { get; set; }
    public long TotalVramTransferTicks { get; set; }

    /// <summary>
    /// On unless the environment variable is exactly "0"; it is read when the instance is
    /// constructed.
    /// </summary>
    public bool EnablePackedTriangleBatching { get; set; } =
        Environment.GetEnvironmentVariable("CASTAWAY_PACKED_TRIANGLES") != "0";

    /// <summary>
    /// All of local memory as bytes. The fast decoders mask their addresses with
    /// GsSwizzle.VramByteMask, so those addresses wrap inside this array.
    /// </summary>
    public byte[] Vram { get; } = new byte[GsSwizzle.VramByteSize];
    public bool VramDirty { get; set; } = true;
    /// <summary>
    /// Prmodecont starts at 1, so ActiveAttr reads the attribute bits from Prim until it is
    /// changed.
    /// </summary>
    public ulong Prmodecont { get; set; } = 1;
    public ulong Texa { get; set; } = 0x80_0000_0000UL;
    public ulong Colclamp { get; set; } = 1;

    /// <summary>
    /// Per-context registers, indexed 0 and 1 and selected through ActiveContext. CaptureState and
    /// RestoreState copy each pair as a unit.
    /// </summary>
    public readonly ulong[] Tex0 = new ulong[2];
    public readonly ulong[] Tex1 = new ulong[2];
    public readonly ulong[] Tex2 = new ulong[2];
    public readonly ulong[] Clamp = new ulong[2];
    public readonly ulong[] Xyoffset = new ulong[2];
    /// <summary>
    /// The default scissor decodes through GetViewportBounds to X 0 to 639 and Y 0 to 479.
    /// </summary>
    public readonly ulong[] Scissor = { 0x01DF_0000_027F_0000UL, 0x01DF_0000_027F_0000UL };
    public readonly ulong[] Alpha = new ulong[2];
    public readonly ulong[] Test = new ulong[2];
    public readonly ulong[] Fba = new ulong[2];
    public readonly ulong[] Frame = new ulong[2];
    public readonly ulong[] Zbuf = new ulong[2];

    /// <summary>
    /// The colour defaults of 128 are the unit value of the 1/128 colour scale. Q defaults to 1, so
    /// a vertex kicked before any coordinate or colour write divides by 1.
    /// </summary>
    private float _curQ = 1f;
    private byte _curR = 128;
    private byte _curG = 128;
    private byte _curB = 128;
    private byte _curA = 128;
    /// <summary>
    /// Holds up to three vertices of the primitive being assembled. Index 0 is the fan hub or the
    /// oldest strip vertex.
    /// </summary>
    private readonly GsVertex[] _vtxQueue = new GsVertex[3];
    /// <summary>
    /// Source string of the packet being parsed. It decides whether an end-of-packet tag stops
    /// parsing, and it labels debug output.
    /// </summary>
    private string _currentGifSource = "";
    /// <summary>
    /// Bytes of an upload that did not fill a whole pixel, plus any later data appended to them,
    /// waiting for WriteHwregData to use them.
    /// </summary>
    private readonly List<byte> _trxBuffer = new(65536);
    private int _pendingMode = -1;
    /// <summary>
    /// Per-context palette cache: 256 expanded colours plus the base block, format, offset, alpha
    /// values and mode they were built from. The -1 base and (GsPsm)255 format lie outside the
    /// ranges decoded from Tex0, so they cannot match a real palette. A transfer that overlaps the
    /// palette's four blocks invalidates it.
    /// </summary>
    private readonly uint[][] _clutCache = { new uint[256], new uint[256] };
    private readonly int[] _cachedClutCbp = { -1, -1 };
    private readonly GsPsm[] _cachedClutCpsm = { (GsPsm)255, (GsPsm)255 };
    private readonly int[] _cachedClutCsa = { -1, -1 };
    private readonly byte[] _cachedClutTa0 = { 255, 255 };
    private readonly byte[] _cachedClutTa1 = { 255, 255 };
    private readonly bool[] _cachedClutAem = new bool[2];
    private readonly bool[] _cachedClutIs8Bit = new bool[2];
    private readonly bool[] _cachedClutValid = new bool[2];
    /// <summary>
    /// Per-context cached draw context, with the mode, batch and shading it was built for. Register
    /// writes that change something it depends on clear _lastDcValid for that context, and so do
    /// uploads over its texture or palette blocks.
    /// </summary>
    private readonly bool[] _lastDcValid = new bool[2];
    private readonly GsDrawContext[] _lastDc = new GsDrawContext[2];
    private readonly bool[] _lastDcGouraud = new bool[2];
    private readonly GsPrimitiveBatch?[] _lastDcBatch = new GsPrimitiveBatch?[2];
    private readonly GsRendererMode[] _lastDcMode = { (GsRendererMode)255, (GsRendererMode)255 };
    private int _drawContextVersionCounter = 1;
    /// <summary>
    /// Decoded textures keyed by GsTexCacheKey. Each entry carries its source block ranges, so
    /// InvalidateDecodedTexturesAt can drop it when those blocks are written.
    /// </summary>
    private readonly Dictionary<GsTexCacheKey, GsCachedTexEntry> _decodedTexCache = new(256);
    /// <summary>
    /// Free decoded-texture buffers grouped by exact length, filled by ReturnTexBuffer and drained
    /// by RentTexBuffer.
    /// </summary>
    private readonly Dictionary<int, Stack<uint[]>> _texBufferPool = new(16);
    private readonly Dictionary<GsSpriteWriteSignature, GsBakedSpriteEntry> _spriteBakeCache = new(256);
    private readonly Queue<GsSpriteWriteSignature> _spriteBakeFifo = new(256);
    /// <summary>
    /// Sprite pixels not yet written to Vram, keyed by an integer. Each entry records its block
    /// range, so any read or upload of overlapping blocks can flush it first.
    /// </summary>
    private readonly Dictionary<int, DeferredSpriteVramWrite> _deferredVramBakes = new(8);
    private byte[] _readbackBuffer = Array.Empty<byte>();
    /// <summary>
    /// Content-based texture reuse. Versions are found by format and source hash, and the linked
    /// list keeps them in least-recently-used order, oldest first.
    /// </summary>
    private readonly Dictionary<TextureReuseKey, List<TextureVersion>> _textureVersions = new();
    private readonly LinkedList<TextureVersion> _textureVersionLru = new();

    public bool EnableTextureContentReuse { get; set; } =
        Environment.GetEnvironmentVariable("CASTAWAY_TEXTURE_REUSE") != "0";

    /// <summary>
    /// Both contexts start with a frame buffer at block 0 that is 640 pixels wide (width field 10 ×
    /// 64), an offset of 0x8000 on both axes, and a depth base field of 0xDC. These values are
    /// decoded by ExtractFrameBufferRgba32 and GetViewportBounds.
    /// </summary>
    public GsProcessor()
    {
        for (int ctx = 0; ctx < 2; ctx++)
        {
            Frame[ctx] = 0xA0000;
            Xyoffset[ctx] = 0x8000_0000_8000UL;
            Scissor[ctx] = 0x01DF_0000_027F_0000UL;
            Zbuf[ctx] = 0x310000DC;
            Test[ctx] = 0x50000;
        }
    }

    /// <summary>
    /// When bit 0 of Prmodecont is clear, the attribute bits come from Prmode instead of Prim; the
    /// primitive type always comes from Prim.
    /// </summary>
    public ulong ActiveAttr => (Prmodecont & 1) == 0 ? Prmode : Prim;

    /// <summary>
    /// Bit 9 of the attribute word selects context 0 or 1.
    /// </summary>
    public int ActiveContext => (int)((ActiveAttr >> 9) & 1);

    public GsPrimitiveType ActivePrimType => (GsPrimitiveType)(byte)(Prim & 7);

    /// <summary>
    /// Flushes deferred sprite writes first so the VRAM copy includes them, then copies every
    /// register, current attribute and pending-parse field. Caches are not captured, because
    /// RestoreState clears them instead.
    /// </summary>
    public GsSnapshotState CaptureState()
    {
        FlushAllDeferredSpriteVram();
        var state = new GsSnapshotState
        {
            Vram = (byte[])Vram.Clone(),
            Prim = Prim,
            Rgbaq = Rgbaq,
            St = St,
            Uv = Uv,
            Prmodecont = Prmodecont,
            Prmode = Prmode,
            Texclut = Texclut,
            Scanmsk = Scanmsk,
            Texa = Texa,
            Fogcol = Fogcol,
            Dthe = Dthe,
            Colclamp = Colclamp,
            Pabe = Pabe,
            Bitbltbuf = Bitbltbuf,
            Trxpos = Trxpos,
            Trxreg = Trxreg,
            Trxdir = Trxdir,
            Signal = Signal,
            Finish = Finish,
            Label = Label,
            CurS = _curS,
            CurT = _curT,
            CurQ = _curQ,
            CurU = _curU,
            CurV = _curV,
            CurR = _curR,
            CurG = _curG,
            CurB = _curB,
            CurA = _curA,
            CurF = _curF,
            VtxCount = _vtxCount,
            ActiveCbp = _activeCbp,
            ActiveCpsm = _activeCpsm,
            TrxBuffer = _trxBuffer.Count > 0 ? _trxBuffer.ToArray() : Array.Empty<byte>(),
            TrxPixelX = _trxPixelX,
            TrxPixelY = _trxPixelY,
            TrxActive = _trxActive,
            PendingImageBytes = _pendingImageBytes,
            PendingMode = _pendingMode,
            PendingNreg = _pendingNreg,
            PendingRegIdx = _pendingRegIdx,
            PendingTotalRegs = _pendingTotalRegs,
            PendingTagHi = _pendingTagHi,
            PendingEop = _pendingEop
        };
        Array.Copy(Tex0, state.Tex0, 2);
        Array.Copy(Tex1, state.Tex1, 2);
        Array.Copy(Tex2, state.Tex2, 2);
        Array.Copy(Clamp, state.Clamp, 2);
        Array.Copy(Xyoffset, state.Xyoffset, 2);
        Array.Copy(Scissor, state.Scissor, 2);
        Array.Copy(Alpha, state.Alpha, 2);
        Array.Copy(Test, state.Test, 2);
        Array.Copy(Fba, state.Fba, 2);
        Array.Copy(Frame, state.Frame, 2);
        Array.Copy(Zbuf, state.Zbuf, 2);
        // The vertex queue is copied whole, including slots beyond _vtxCount.
        Array.Copy(_vtxQueue, state.VtxQueue, 3);
        return state;
    }

    /// <summary>
    /// Copies a snapshot back over the live state. The snapshot's Vram must be at least as long as
    /// Vram, because exactly Vram.Length bytes are copied.
    /// </summary>
    public void RestoreState(GsSnapshotState s)
    {
        Buffer.BlockCopy(s.Vram, 0, Vram, 0, Vram.Length);
        Prim = s.Prim;
        Rgbaq = s.Rgbaq;
        St = s.St;
        Uv = s.Uv;
        Prmodecont = s.Prmodecont;
        Prmode = s.Prmode;
        Texclut = s.Texclut;
        Scanmsk = s.Scanmsk;
        Texa = s.Texa;
        Fogcol = s.Fogcol;
        Dthe = s.Dthe;
        Colclamp = s.Colclamp;
        Pabe = s.Pabe;
        Array.Copy(s.Tex0, Tex0, 2);
        Array.Copy(s.Tex1, Tex1, 2);
        Array.Copy(s.Tex2, Tex2, 2);
        Array.Copy(s.Clamp, Clamp, 2);
        Array.Copy(s.Xyoffset, Xyoffset, 2);
        Array.Copy(s.Scissor, Scissor, 2);
        Array.Copy(s.Alpha, Alpha, 2);
        Array.Copy(s.Test, Test, 2);
        Array.Copy(s.Fba, Fba, 2);
        Array.Copy(s.Frame, Frame, 2);
        Array.Copy(s.Zbuf, Zbuf, 2);
        Bitbltbuf = s.Bitbltbuf;
        Trxpos = s.Trxpos;
        Trxreg = s.Trxreg;
        Trxdir = s.Trxdir;
        Signal = s.Signal;
        Finish = s.Finish;
        Label = s.Label;
        _curS = s.CurS;
        _curT = s.CurT;
        _curQ = s.CurQ;
        _curU = s.CurU;
        _curV = s.CurV;
        _curR = s.CurR;
        _curG = s.CurG;
        _curB = s.CurB;
        _curA = s.CurA;
        _curF = s.CurF;
        Array.Copy(s.VtxQueue, _vtxQueue, 3);
        _vtxCount = s.VtxCount;
        _activeCbp = s.ActiveCbp;
        _activeCpsm = s.ActiveCpsm;
        _trxBuffer.Clear();
        if (s.TrxBuffer.Length != 0)
        {
            _trxBuffer.AddRange(s.TrxBuffer);
        }
        _trxPixelX = s.TrxPixelX;
        _trxPixelY = s.TrxPixelY;
        _trxActive = s.TrxActive;
        _pendingImageBytes = s.PendingImageBytes;
        _pendingMode = s.PendingMode;
        _pendingNreg = s.PendingNreg;
        _pendingRegIdx = s.PendingRegIdx;
        _pendingTotalRegs = s.PendingTotalRegs;
        _pendingTagHi = s.PendingTagHi;
        _pendingEop = s.PendingEop;
        // Every cache derived from memory or registers is dropped, since it may not match the
        // restored memory. Deferred sprite writes are discarded rather than flushed because they
        // belong to the state being replaced. VramDirty is set so the restored memory counts as
        // changed.
        Array.Fill(_lastDcValid, false);
        Array.Fill(_cachedClutValid, false);
        _decodedTexCache.Clear();
        ClearTextureVersions();
        _texBufferPool.Clear();
        _spriteBakeCache.Clear();
        _spriteBakeFifo.Clear();
        _deferredVramBakes.Clear();
        VramDirty = true;
    }

    /// <summary>
    /// Parses one packet of 16-byte qwords. Work left from the previous packet is finished first:
    /// owed image bytes, then an unfinished packed or register-list tag. This lets a tag span
    /// several calls. Bytes past the last whole qword are ignored, so a 100-byte packet is parsed
    /// as 96 bytes.
    /// </summary>
    public void SubmitGifPacket(ReadOnlySpan<byte> data, string source = "")
    {
        FrameRecorder?.RecordGifPacket(source, data);
        long startTicks = EnableProfiling ? Stopwatch.GetTimestamp() : 0L;
        try
        {
            _currentGifSource = source;
            int offset = 0;
            int end = data.Length & -16;

            // Owed image data is resumed only at the start of a packet. If the packet ends before
            // the owed bytes do, nothing else is parsed from it.
            if (_pendingImageBytes > 0)
            {
                int chunk = Math.Min(_pendingImageBytes, end - offset);
                if (chunk > 0)
                {
                    WriteHwregData(data.Slice(offset, chunk));
                    offset += chunk;
                    _pendingImageBytes -= chunk;
                }
                if (offset >= end)
                {
                    return;
                }
            }

            if (_pendingMode == 0)
            {
                // Recovers the descriptor slot from the count done so far. For example, with three
                // registers per loop and seven done, the next register uses slot 1.
                int regIndex = _pendingRegIdx % _pendingNreg;
                ref byte dataRef = ref MemoryMarshal.GetReference(data);
                while (_pendingRegIdx < _pendingTotalRegs && offset + 16 <= end)
                {
                    int desc = (int)((_pendingTagHi >> (regIndex * 4)) & 0xF);
                    ExecutePackedDescriptor(desc, ref Unsafe.Add(ref dataRef, offset));
                    offset += 16;
                    _pendingRegIdx++;
                    if (++regIndex == _pendingNreg)
                    {
                        regIndex = 0;
                    }
                }
                if (_pendingRegIdx < _pendingTotalRegs)
                {
                    return;
                }
                bool eop = _pendingEop;
                _pendingMode = -1;
                // A finished tag marked end-of-packet from the "VU1_XGKICK" source ends parsing,
                // and any bytes after it in this packet are skipped.
                if (eop && _currentGifSource == "VU1_XGKICK")
                {
                    return;
                }
            }
            else if (_pendingMode == 1)
            {
                // Resuming a register list: each qword holds two 64-bit writes, low half first,
                // and the descriptor slot carries on across qword boundaries.
                int regIndex = _pendingRegIdx % _pendingNreg;
                while (_pendingRegIdx < _pendingTotalRegs && offset + 16 <= end)
                {
                    ulong lo = BinaryPrimitives.ReadUInt64LittleEndian(data.Slice(offset, 8));
                    ulong hi = BinaryPrimitives.ReadUInt64LittleEndian(data.Slice(offset + 8, 8));
                    offset += 16;
                    WriteInternalRegister((byte)((_pendingTagHi >> (regIndex * 4)) & 0xF), lo);
                    _pendingRegIdx++;
                    if (++regIndex == _pendingNreg)
                    {
                        regIndex = 0;
                    }
                    // With an odd register total, the high half of the final qword is padding and
                    // is not written.
                    if (_pendingRegIdx < _pendingTotalRegs)
                    {
                        WriteInternalRegister((byte)((_pendingTagHi >> (regIndex * 4)) & 0xF), hi);
                        _pendingRegIdx++;
                        if (++regIndex == _pendingNreg)
                        {
                            regIndex = 0;
                        }
                    }
                }
                if (_pendingRegIdx < _pendingTotalRegs)
                {
                    return;
                }
                bool eop = _pendingEop;
                _pendingMode = -1;
                if (eop && _currentGifSource == "VU1_XGKICK")
                {
                    return;
                }
            }

            while (offset + 16 <= end)
            {
                // Tag layout: loop count in bits 0-14, end-of-packet in bit 15, a primitive-preset
                // flag in bit 46 with an 11-bit primitive value in bits 47-57, data format in bits
                // 58-59 and register count in bits 60-63. The upper 64 bits are sixteen 4-bit
                // descriptors.
                ulong tag = BinaryPrimitives.ReadUInt64LittleEndian(data.Slice(offset, 8));
                ulong regs = BinaryPrimitives.ReadUInt64LittleEndian(data.Slice(offset + 8, 8));
                offset += 16;
                TotalGifTagsProcessed++;

                int nloop = (int)(tag & 0x7FFF);
                bool eop = ((tag >> 15) & 1) != 0;
                bool pre = ((tag >> 46) & 1) != 0;
                ulong prim = (tag >> 47) & 0x7FF;
                int flg = (int)((tag >> 58) & 3);
                int nreg = (int)((tag >> 60) & 0xF);
                // A register count of 0 means all sixteen descriptors are used.
                if (nreg == 0)
                {
                    nreg = 16;
                }
                // The preset goes through WriteInternalRegister, which also empties the vertex
                // queue.
                if (pre)
                {
                    WriteInternalRegister(0, prim);
                }

                // A tag with no loops carries no data. It still ends parsing when it is an
                // end-of-packet tag from "VU1_XGKICK".
                if (nloop == 0)
                {
                    if (eop && _currentGifSource == "VU1_XGKICK")
                    {
                        return;
                    }
                    continue;
                }

                switch (flg)
                {
                    case 0:
                    {
                        // Packed format: nloop × nreg qwords, each read according to the
                        // descriptor in its slot.
                        int total = nloop * nreg;
                        int done = 0;
                        int regIndex = 0;
                        ref byte dataRef = ref MemoryMarshal.GetReference(data);
                        int firstRegs = (int)(regs & 0xFFF);
                        // Fast path for the three-register vertex layout, used when every qword of
                        // the tag is in this packet. Descriptors are read low nibble first, so
                        // 0x412 means slots 2, 1, 4: texture coordinates, colour and position with
                        // fog. 0x512 is the same layout without fog.
                        if (nreg == 3 && total <= (end - offset) / 16)
                        {
                            if (firstRegs == 0x412)
                            {
                                SubmitPackedVertices(data.Slice(offset, total * 16), true);
                                offset += total * 16;
                                break;
                            }
                            if (firstRegs == 0x512)
                            {
                                SubmitPackedVertices(data.Slice(offset, total * 16), false);
                                offset += total * 16;
                                break;
                            }
                        }

                        while (done < total && offset + 16 <= end)
                        {
                            int desc = (int)((regs >> (regIndex * 4)) & 0xF);
                            ExecutePackedDescriptor(desc, ref Unsafe.Add(ref dataRef, offset));
                            offset += 16;
                            done++;
                            if (++regIndex == nreg)
                            {
                                regIndex = 0;
                            }
                        }
                        // The data ran out in the middle of the tag. The descriptor word and
                        // progress are saved, so the next packet resumes in the pending-mode loop
                        // above.
                        if (done < total)
                        {
                            _pendingMode = 0;
                            _pendingTagHi = regs;
                            _pendingNreg = nreg;
                            _pendingRegIdx = done;
                            _pendingTotalRegs = total;
                            _pendingEop = eop;
                            return;
                        }
                        break;
                    }
                    // Register-list format: total register writes at two per qword. For example,
                    // nloop 3 with nreg 1 needs two qwords, and the high half of the second is
                    // ignored.
                    case 1:
                    {
                        int total = nloop * nreg;
                        int done = 0;
                        int regIndex = 0;
                        while (done < total && offset + 16 <= end)
                        {
                            ulong lo = BinaryPrimitives.ReadUInt64LittleEndian(data.Slice(offset, 8));
                            ulong hi = BinaryPrimitives.ReadUInt64LittleEndian(data.Slice(offset + 8, 8));
                            offset += 16;
                            WriteInternalRegister((byte)((regs >> (regIndex * 4)) & 0xF), lo);
                            done++;
                            if (++regIndex == nreg)
                            {
                                regIndex = 0;
                            }
                            if (done < total)
                            {
                                WriteInternalRegister((byte)((regs >> (regIndex * 4)) & 0xF), hi);
                                done++;
                                if (++regIndex == nreg)
                                {
                                    regIndex = 0;
                                }
                            }
                        }
                        if (done < total)
                        {
                            _pendingMode = 1;
                            _pendingTagHi = regs;
                            _pendingNreg = nreg;
                            _pendingRegIdx = done;
                            _pendingTotalRegs = total;
                            _pendingEop = eop;
                            return;
                        }
                        break;
                    }
                    // Image format, with values 2 and 3 handled alike: nloop qwords of raw data
                    // for the active upload. Whatever does not fit in this packet is owed and
                    // taken from the start of the next one.
                    case 2:
                    case 3:
                    {
                        int imageBytes = nloop * 16;
                        int chunk = Math.Min(imageBytes, end - offset);
                        if (chunk > 0)
                        {
                            WriteHwregData(data.Slice(offset, chunk));
                            offset += chunk;
                        }
                        _pendingImageBytes = imageBytes - chunk;
                        break;
                    }
                }

                if (eop && _currentGifSource == "VU1_XGKICK")
                {
                    return;
                }
            }
        }
        finally
        {
            // Closes a packed run left open when an exception interrupted it, so _packedTriangles
            // is false when the next packet starts and the batch keeps its triangles.
            if (_packedTriangles)
            {
                EndPackedTriangles();
            }
            if (EnableProfiling)
            {
                TotalSubmitGifTicks += Stopwatch.GetTimestamp() - startTicks;
            }
        }
    }

    /// <summary>
    /// Handles a run of three-qword vertices. A run of at least 576 bytes (twelve vertices) goes
    /// straight into the OpenGL batch if BeginPackedTriangles allows it. Shorter runs, or runs
    /// where batching is refused, are decoded qword by qword and kicked through VertexKick, with
    /// the same queue behaviour.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void SubmitPackedVertices(ReadOnlySpan<byte> data, bool fog)
    {
        if (data.Length >= 576 && BeginPackedTriangles())
        {
            SubmitPackedTriangleVertices(data, fog);
            EndPackedTriangles();
            return;
        }

        ref byte dataRef = ref MemoryMarshal.GetReference(data);
        for (int offset = 0; offset < data.Length; offset += 48)
        {
            ref byte qword = ref Unsafe.Add(ref dataRef, offset);
            ReadPackedSt(ref qword);
            ReadPackedRgba(ref Unsafe.Add(ref qword, 16));
            KickPackedVertex(ref Unsafe.Add(ref qword, 32), fog);
        }
    }

    /// <summary>
    /// Reads S, T and Q floats from the first three lanes of a texture-coordinate qword. Q is
    /// forced to 1 when it is zero or not finite.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void ReadPackedSt(ref byte qBase)
    {
        _curS = Unsafe.ReadUnaligned<float>(ref qBase);
        _curT = Unsafe.ReadUnaligned<float>(ref Unsafe.Add(ref qBase, 4));
        float q = Unsafe.ReadUnaligned<float>(ref Unsafe.Add(ref qBase, 8));
        _curQ = !float.IsFinite(q) || q == 0f ? 1f : q;
    }

    /// <summary>
    /// Takes the low byte of each 32-bit lane as R, G, B and A. The upper bytes of each lane are
    /// ignored, and Q is not changed here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void ReadPackedRgba(ref byte qBase)
    {
        _curR = qBase;
        _curG = Unsafe.Add(ref qBase, 4);
        _curB = Unsafe.Add(ref qBase, 8);
        _curA = Unsafe.Add(ref qBase, 12);
    }

    /// <summary>
    /// Decodes a packed position qword and kicks it. The draw-disable flag comes from bit 47 of the
    /// upper half, so a packed position can either draw or only fill the queue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void KickPackedVertex(ref byte qBase, bool fog)
    {
        ushort x = Unsafe.ReadUnaligned<ushort>(ref qBase);
        ushort y = Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref qBase, 4));
        ulong high = Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref qBase, 8));
        uint z = (uint)high;
        if (fog)
        {
            z = (z >> 4) & 0xFFFFFF;
            _curF = (byte)(high >> 36);
        }
        VertexKick(x, y, z, (high & (1UL << 47)) != 0);
    }

    /// <summary>
    /// Applies one packed qword according to its 4-bit descriptor. Descriptors 0, 3, 6-9 and 14 go
    /// through WriteInternalRegister or set the fields it would set. Descriptors 1, 2, 4, 5, 10, 12
    /// and 13 decode the packed layout directly, and 11 and 15 are ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void ExecutePackedDescriptor(int desc, ref byte qBase)
    {
        switch (desc)
        {
            case 0:
                WriteInternalRegister(0, Unsafe.ReadUnaligned<ulong>(ref qBase) & 0x7FF);
                return;
            case 1:
                ReadPackedRgba(ref qBase);
                return;
            case 2:
                ReadPackedSt(ref qBase);
                return;
            case 3:
                _curU = (ushort)(Unsafe.ReadUnaligned<ushort>(ref qBase) & 0x3FFF);
                _curV = (ushort)(Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref qBase, 4)) & 0x3FFF);
                return;
            // Position with fog; the draw-disable bit comes from the data.
            case 4:
                KickPackedVertex(ref qBase, true);
                return;
            case 5:
                KickPackedVertex(ref qBase, false);
                return;
            // Passes the low 64 bits unchanged to register addresses 6 to 9, which are the
            // per-context Tex0 and Clamp registers.
            case 6:
            case 7:
            case 8:
            case 9:
                WriteInternalRegister((byte)desc, Unsafe.ReadUnaligned<ulong>(ref qBase));
                return;
            // Fog only: the fog byte is bits 36-43 of the upper half, the same place as in the
            // packed position-with-fog layout.
            case 10:
                _curF = (byte)((Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref qBase, 8)) >> 36) & 0xFF);
                return;
            // Descriptors 12 and 13 always kick with drawing disabled, so they only feed the
            // vertex queue.
            case 12:
            {
                ushort x = Unsafe.ReadUnaligned<ushort>(ref qBase);
                ushort y = Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref qBase, 4));
                ulong high = Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref qBase, 8));
                uint z = (uint)((high >> 4) & 0xFFFFFF);
                _curF = (byte)((high >> 36) & 0xFF);
                VertexKick(x, y, z, true);
                return;
            }
            case 13:
            {
                ushort x = Unsafe.ReadUnaligned<ushort>(ref qBase);
                ushort y = Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref qBase, 4));
                uint z = Unsafe.ReadUnaligned<uint>(ref Unsafe.Add(ref qBase, 8));
                VertexKick(x, y, z, true);
                return;
            }
            // Address-plus-data qword: the low 64 bits go to the register whose address is the low
            // 7 bits of the upper half.
            case 14:
                WriteInternalRegister(
                    (byte)(Unsafe.ReadUnaligned<ulong>(ref Unsafe.Add(ref qBase, 8)) & 0x7F),
                    Unsafe.ReadUnaligned<ulong>(ref qBase));
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// Writes one register by address. Registers that feed a draw context compare the new value
    /// with the old one and clear _lastDcValid only on a real change, so repeated identical writes
    /// keep the cached context. Position registers kick a vertex, the transfer-direction register
    /// starts a transfer, and unknown addresses are ignored.
    /// </summary>
    public void WriteInternalRegister(byte regAddr, ulong value)
    {
        switch (regAddr)
        {
            case 0:
            {
                ulong prim = value & 0x7FF;
                if (Prim != prim)
                {
                    Prim = prim;
                    _lastDcValid[0] = false;
                    _lastDcValid[1] = false;
                }
                // Any Prim write, even of the same value, discards a partly assembled primitive.
                _vtxCount = 0;
                return;
            }
            case 1:
            {
                Rgbaq = value;
                _curR = (byte)(value & 0xFF);
                _curG = (byte)((value >> 8) & 0xFF);
                _curB = (byte)((value >> 16) & 0xFF);
                _curA = (byte)((value >> 24) & 0xFF);
                // Q is the float in the high 32 bits, with zero, infinity or NaN replaced by 1.
                // Colour written through this register also sets Q, unlike the packed colour
                // descriptor.
                float q = BitConverter.UInt32BitsToSingle((uint)(value >> 32));
                _curQ = float.IsNaN(q) || float.IsInfinity(q) || q == 0f ? 1f : q;
                return;
            }
            case 2:
                St = value;
                _curS = BitConverter.UInt32BitsToSingle((uint)(value & 0xFFFFFFFF));
                _curT = BitConverter.UInt32BitsToSingle((uint)(value >> 32));
                return;
            case 3:
                Uv = value;
                // U and V are 14-bit values with four fraction bits, at bits 0-13 and 16-29.
                _curU = (ushort)(value & 0x3FFF);
                _curV = (ushort)((value >> 16) & 0x3FFF);
                return;
            // Position with fog: X in bits 0-15, Y in 16-31, a 24-bit Z from bit 32 and fog in
            // bits 56-63, with drawing enabled. The next case stores a full 32-bit Z and leaves
            // fog unchanged.
            case 4:
                _curF = (byte)(value >> 56);
                VertexKick((ushort)(value & 0xFFFF), (ushort)((value >> 16) & 0xFFFF), (uint)((value >> 32) & 0xFFFFFF), false);
                return;
            case 5:
                VertexKick((ushort)(value & 0xFFFF), (ushort)((value >> 16) & 0xFFFF), (uint)(value >> 32), false);
                return;
            case 6:
            case 7:
            {
                // Tex0 also carries the palette load control (bits 61-63), palette base (bits
                // 37-50) and palette format (bits 51-54). The active palette changes unless the
                // load control is 0 while a base is already active, or the base and format are
                // unchanged. A change clears both contexts, since either may use that palette.
                int ctx = regAddr - 6;
                if (Tex0[ctx] != value)
                {
                    Tex0[ctx] = value;
                    _lastDcValid[ctx] = false;
                }
                int cld = (int)((value >> 61) & 7);
                int cbp = (int)((value >> 37) & 0x3FFF);
                GsPsm cpsm = (GsPsm)(byte)((value >> 51) & 0xF);
                if ((cld == 0 && _activeCbp != 0) || (_activeCbp == cbp && _activeCpsm == cpsm))
                {
                    return;
                }
                _activeCbp = cbp;
                _activeCpsm = cpsm;
                _lastDcValid[0] = false;
                _lastDcValid[1] = false;
                return;
            }
            case 8:
                if (Clamp[0] != value)
                {
                    Clamp[0] = value;
                    _lastDcValid[0] = false;
                }
                return;
            case 9:
                if (Clamp[1] != value)
                {
                    Clamp[1] = value;
                    _lastDcValid[1] = false;
                }
                return;
            // Fog value only, from the top byte.
            case 10:
                _curF = (byte)(value >> 56);
                return;
            // Same layouts as addresses 4 and 5, but the vertex is kicked with drawing disabled.
            case 12:
                _curF = (byte)(value >> 56);
                VertexKick((ushort)(value & 0xFFFF), (ushort)((value >> 16) & 0xFFFF), (uint)((value >> 32) & 0xFFFFFF), true);
                return;
            case 13:
                VertexKick((ushort)(value & 0xFFFF), (ushort)((value >> 16) & 0xFFFF), (uint)(value >> 32), true);
                return;
            case 20:
                if (Tex1[0] != value)
                {
                    Tex1[0] = value;
                    _lastDcValid[0] = false;
                }
                return;
            case 21:
                if (Tex1[1] != value)
                {
                    Tex1[1] = value;
                    _lastDcValid[1] = false;
                }
                return;
            // Tex2 is stored as written and merged into Tex0 by UpdateTex0FromTex2.
            case 22:
                Tex2[0] = value;
                UpdateTex0FromTex2(0, value);
                return;
            case 23:
                Tex2[1] = value;
                UpdateTex0FromTex2(1, value);
                return;
            // Offset writes do not clear the cached contexts. GetViewportBounds reads these arrays
            // directly on each call.
            case 24:
                Xyoffset[0] = value;
                return;
            case 25:
                Xyoffset[1] = value;
                return;
            // Only bit 0 is kept. A change switches ActiveAttr between Prim and Prmode, so both
            // contexts are cleared.
            case 26:
            {
                ulong prmodecont = value & 1;
                if (Prmodecont != prmodecont)
                {
                    Prmodecont = prmodecont;
                    _lastDcValid[0] = false;
                    _lastDcValid[1] = false;
                }
                return;
            }
            case 27:
                if (Prmode != value)
                {
                    Prmode = value;
                    _lastDcValid[0] = false;
                    _lastDcValid[1] = false;
                }
                return;
            case 28:
                Texclut = value;
                return;
            case 34:
                Scanmsk = value;
                return;
            case 59:
                if (Texa != value)
                {
                    Texa = value;
                    _lastDcValid[0] = false;
                    _lastDcValid[1] = false;
                }
                return;
            case 61:
                Fogcol = value;
                return;
            // Scissor values are stored without clearing the cached contexts. With logging on, a
            // changed value is printed with its four 11-bit bounds.
            case 64:
            case 65:
            {
                int ctx = regAddr - 64;
                ulong previous = Scissor[ctx];
                Scissor[ctx] = value;
                if (!EnableDebugLogging || value == previous)
                {
                    return;
                }
                int x0 = (int)(value & 0x7FF);
                int x1 = (int)((value >> 16) & 0x7FF);
                int y0 = (int)((value >> 32) & 0x7FF);
                int y1 = (int)((value >> 48) & 0x7FF);
                Console.WriteLine($"[GS SCISSOR_{ctx + 1}] value=0x{value:X16} (X:{x0}-{x1}, Y:{y0}-{y1}) from {_currentGifSource} | DMA PC=0x{RuntimeDispatcher.CurrentDmaPc:X8} RA=0x{RuntimeDispatcher.CurrentDmaRa:X8} Addr=0x{RuntimeDispatcher.CurrentDmaAddr:X8}");
                return;
            }
            case 66:
                if (Alpha[0] != value)
                {
                    Alpha[0] = value;
                    _lastDcValid[0] = false;
                }
                return;
            case 67:
                if (Alpha[1] != value)
                {
                    Alpha[1] = value;
                    _lastDcValid[1] = false;
                }
                return;
            case 69:
                Dthe = value;
                return;
            case 70:
                if (Colclamp != value)
                {
                    Colclamp = value;
                    _lastDcValid[0] = false;
                    _lastDcValid[1] = false;
                }
                return;
            case 71:
                if (Test[0] != value)
                {
                    Test[0] = value;
                    _lastDcValid[0] = false;
                }
                return;
            case 72:
                if (Test[1] != value)
                {
                    Test[1] = value;
                    _lastDcValid[1] = false;
                }
                return;
            case 73:
                Pabe = value;
                return;
            case 74:
                if (Fba[0] != value)
                {
                    Fba[0] = value;
                    _lastDcValid[0] = false;
                }
                return;
            case 75:
                if (Fba[1] != value)
                {
                    Fba[1] = value;
                    _lastDcValid[1] = false;
                }
                return;
            case 76:
            case 77:
            {
                // A frame write clears only its own context. The debug line skips unchanged values
                // and, once 30 transfers have run, frames whose block is 0 or 2560.
                int ctx = regAddr - 76;
                ulong previous = Frame[ctx];
                if (previous != value)
                {
                    Frame[ctx] = value;
                    _lastDcValid[ctx] = false;
                }
                if (!EnableDebugLogging || value == previous)
                {
                    return;
                }
                int fbp = (int)(value & 0x1FF);
                if (TotalVramTransfers >= 30 && (fbp * 32 == 0 || fbp * 32 == 2560))
                {
                    return;
                }
                int fbw = (int)((value >> 16) & 0x3F);
                int psm = (int)((value >> 24) & 0x3F);
                uint fbmsk = (uint)(value >> 32);
                Console.WriteLine($"[GS FRAME_{ctx + 1}] f={CurrentFrame} value=0x{value:X16} (FBP=0x{fbp:X}/block 0x{fbp * 32:X}, FBW={fbw * 64}px, PSM=0x{psm:X2}/{(GsPsm)(byte)psm}, FBMSK=0x{fbmsk:X8}) from {_currentGifSource} | DMA PC=0x{RuntimeDispatcher.CurrentDmaPc:X8} RA=0x{RuntimeDispatcher.CurrentDmaRa:X8}");
                return;
            }
            // Depth-buffer registers clear their own context on change. The debug line prints the
            // base as a block number, the field times 32.
            case 78:
                if (Zbuf[0] != value)
                {
                    Zbuf[0] = value;
                    _lastDcValid[0] = false;
                }
                if (EnableDebugLogging)
                {
                    Console.WriteLine($"[GS ZBUF_1] f={CurrentFrame} val=0x{value:X16} ZBP=0x{(value & 0x1FF) * 32:X} PSM=0x{(value >> 24) & 0xF:X} ZMSK={(value >> 32) & 1} from {_currentGifSource}");
                }
                return;
            case 79:
                if (Zbuf[1] != value)
                {
                    Zbuf[1] = value;
                    _lastDcValid[1] = false;
                }
                if (EnableDebugLogging)
                {
                    Console.WriteLine($"[GS ZBUF_2] f={CurrentFrame} val=0x{value:X16} ZBP=0x{(value & 0x1FF) * 32:X} PSM=0x{(value >> 24) & 0xF:X} ZMSK={(value >> 32) & 1} from {_currentGifSource}");
                }
                return;
            case 80:
                Bitbltbuf = value;
                return;
            case 81:
                Trxpos = value;
                return;
            case 82:
                Trxreg = value;
                return;
            // Only the two direction bits are kept. This write starts the transfer, so Bitbltbuf,
            // Trxpos and Trxreg must already hold its parameters.
            case 83:
                Trxdir = value & 3;
                StartVramTransfer();
                return;
            // An 8-byte register write of image data goes into the active upload exactly like
            // image-format tag data.
            case 84:
            {
                Span<byte> bytes = stackalloc byte[8];
                BinaryPrimitives.WriteUInt64LittleEndian(bytes, value);
                WriteHwregData(bytes);
                return;
            }
            case 96:
                Signal = value;
                return;
            // OnFinish runs inside the write, before parsing continues.
            case 97:
                Finish = value;
                OnFinish?.Invoke();
                return;
            case 98:
                Label = value;
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// Copies the Tex2 fields into Tex0. The mask keeps Tex0 bits 0-19 and 26-36 and takes bits
    /// 20-25 and 37-63 from Tex2. The palette then switches if the load control is nonzero or no
    /// palette is active, and only when the base or format differs.
    /// </summary>
    private void UpdateTex0FromTex2(int ctx, ulong tex2)
    {
        ulong merged = (Tex0[ctx] & 0x1F_FC0F_FFFFUL) | (tex2 & 0xFFFF_FFE0_03F0_0000UL);
        if (Tex0[ctx] != merged)
        {
            Tex0[ctx] = merged;
            _lastDcValid[ctx] = false;
        }
        int cld = (int)((tex2 >> 61) & 7);
        int cbp = (int)((tex2 >> 37) & 0x3FFF);
        GsPsm cpsm = (GsPsm)(byte)((tex2 >> 51) & 0xF);
        if (cld != 0 || _activeCbp == 0)
        {
            if (_activeCbp != cbp || _activeCpsm != cpsm)
            {
                _activeCbp = cbp;
                _activeCpsm = cpsm;
                _lastDcValid[0] = false;
                _lastDcValid[1] = false;
            }
        }
    }

    /// <summary>
    /// Decodes the transfer registers and starts or runs a transfer. Widths are stored in units of
    /// 64 pixels with 0 treated as 1, so a field of 10 gives 640 and 0 gives 64. Direction 0 arms
    /// an upload that WriteHwregData feeds later, 1 prepares a readback at once, 2 copies inside
    /// VRAM at once, and 3 only stops any upload.
    /// </summary>
    private void StartVramTransfer()
    {
        // Each new transfer discards leftover bytes and resets the pixel cursor, so an unfinished
        // earlier upload is abandoned.
        _trxBuffer.Clear();
        _trxPixelX = 0;
        _trxPixelY = 0;
        uint direction = (uint)(Trxdir & 3);
        int sbp = (int)(Bitbltbuf & 0x3FFF);
        int sbw = Math.Max(1, (int)((Bitbltbuf >> 16) & 0x3F)) * 64;
        GsPsm spsm = (GsPsm)(byte)((Bitbltbuf >> 24) & 0x3F);
        int dbp = (int)((Bitbltbuf >> 32) & 0x3FFF);
        int dbw = Math.Max(1, (int)((Bitbltbuf >> 48) & 0x3F)) * 64;
        GsPsm dpsm = (GsPsm)(byte)((Bitbltbuf >> 56) & 0x3F);
        int dsax = (int)((Trxpos >> 32) & 0x7FF);
        int dsay = (int)((Trxpos >> 48) & 0x7FF);
        int width = (int)(Trxreg & 0xFFF);
        int height = (int)((Trxreg >> 32) & 0xFFF);

        if (EnableDebugLogging && TotalVramTransfers < 25)
        {
            Console.WriteLine($"[GS TRX START #{TotalVramTransfers + 1}] dir={direction} SBP=0x{sbp:X} DBP=0x{dbp:X} ({dbp * 256 / 1024}KB) DBW={dbw} DPSM={dpsm} POS=({dsax},{dsay}) SIZE=({width}x{height}) from {_currentGifSource}");
        }

        if (direction == 0)
        {
            _trxActive = true;
            TotalVramTransfers++;
            if (EnableDebugLogging)
            {
                Console.WriteLine($"[GS TRX HOST->VRAM] #{TotalVramTransfers} f={CurrentFrame} DBP=0x{dbp:X} DBW={dbw} DPSM={dpsm} POS=({dsax},{dsay}) SIZE=({width}x{height}) from {_currentGifSource}");
            }
            return;
        }

        if (direction == 1)
        {
            _trxActive = false;
            // Deferred sprite pixels are written out first so the readback sees them.
            FlushAllDeferredSpriteVram();
            int ssax = (int)(Trxpos & 0x7FF);
            int ssay = (int)((Trxpos >> 16) & 0x7FF);
            PrepareVramToHostReadback(sbp, sbw, spsm, ssax, ssay, width, height);
            Console.WriteLine($"[GS TRX VRAM->HOST] f={CurrentFrame} SBP=0x{sbp:X} SBW={sbw} SPSM={spsm} POS=({ssax},{ssay}) SIZE=({width}x{height}) bytes={_readbackLength} from {_currentGifSource}");
            return;
        }

        if (direction == 2)
        {
            _trxActive = false;
            if (EnableDebugLogging)
            {
                Console.WriteLine($"[GS TRX LOCAL->LOCAL] #{TotalVramTransfers} f={CurrentFrame} SBP=0x{sbp:X} DBP=0x{dbp:X} DBW={dbw} DPSM={dpsm} POS=({dsax},{dsay}) SIZE=({width}x{height}) from {_currentGifSource}");
            }
            long startTicks = EnableProfiling ? Stopwatch.GetTimestamp() : 0L;
            ExecuteLocalToLocalTransfer();
            if (EnableProfiling)
            {
                TotalVramTransferTicks += Stopwatch.GetTimestamp() - startTicks;
            }
            TotalVramTransfers++;
            return;
        }

        _trxActive = false;
    }

    /// <summary>
    /// Writes upload bytes into the destination rectangle, resuming at the pixel cursor. Bytes that
    /// do not complete a pixel stay in _trxBuffer and are put in front of the next call's data, so
    /// data may arrive split at any byte. Once the cursor passes the last row the upload stops, and
    /// further data is ignored until the next transfer starts.
    /// </summary>
    private void WriteHwregData(ReadOnlySpan<byte> data)
    {
        if (!_trxActive)
        {
            return;
        }

        long startTicks = EnableProfiling ? Stopwatch.GetTimestamp() : 0L;
        try
        {
            int dbp = (int)((Bitbltbuf >> 32) & 0x3FFF);
            int dbw = Math.Max(1, (int)((Bitbltbuf >> 48) & 0x3F)) * 64;
            GsPsm dpsm = (GsPsm)(byte)((Bitbltbuf >> 56) & 0x3F);
            int dsax = (int)((Trxpos >> 32) & 0x7FF);
            int dsay = (int)((Trxpos >> 48) & 0x7FF);
            int width = (int)(Trxreg & 0xFFF);
            int height = (int)((Trxreg >> 32) & 0xFFF);
            if (width <= 0 || height <= 0)
            {
                return;
            }

            // Deferred sprite writes over the destination are flushed first, because flushing them
            // later would overwrite the new pixels. The range runs from the base block to the
            // rectangle's far corner, so it also covers the area left of and above the rectangle.
            if (_deferredVramBakes.Count > 0)
            {
                ComputeBlockRange(dbp, dbw, dpsm, Math.Max(1, dsax + width), Math.Max(1, dsay + height), out int startBlock, out int endBlock);
                FlushDeferredSpriteVramRange(startBlock, endBlock);
            }

            if (EnableDebugLogging && (TotalVramTransfers <= 15 || (TotalVramTransfers >= 180 && TotalVramTransfers <= 205)))
            {
                int nonZero = 0;
                foreach (byte value in data)
                {
                    if (value != 0)
                    {
                        nonZero++;
                    }
                }
                Console.WriteLine($"[GS TRX DATA #{TotalVramTransfers}] bytes={data.Length} nonZero={nonZero} DBP=0x{dbp:X} ({dbp * 256 / 1024}KB) DPSM={dpsm} POS=({dsax},{dsay}) SIZE=({width}x{height})");
            }

            // If bytes are left from an earlier call, the new data is appended and the combined
            // list is parsed. Otherwise the caller's span is parsed directly without copying.
            bool buffered = _trxBuffer.Count > 0;
            ReadOnlySpan<byte> input;
            if (buffered)
            {
                _trxBuffer.AddRange(data);
                input = CollectionsMarshal.AsSpan(_trxBuffer);
            }
            else
            {
                input = data;
            }

            int consumed;
            // The formats GsSwizzle writes in bulk return the number of bytes used and advance the
            // cursor themselves.
            if (dpsm == GsPsm.Psmct32 || dpsm == GsPsm.Psmz32)
            {
                consumed = GsSwizzle.WriteRect32(Vram, dbp, dbw, dsax, dsay, width, height, dpsm == GsPsm.Psmz32, input, ref _trxPixelX, ref _trxPixelY);
            }
            else if (dpsm is GsPsm.Psmct16 or GsPsm.Psmct16S or GsPsm.Psmz16 or GsPsm.Psmz16S)
            {
                bool swizzled = dpsm is GsPsm.Psmct16S or GsPsm.Psmz16S;
                bool isZ = dpsm is GsPsm.Psmz16 or GsPsm.Psmz16S;
                consumed = GsSwizzle.WriteRect16(Vram, dbp, dbw, dsax, dsay, width, height, swizzled, isZ, input, ref _trxPixelX, ref _trxPixelY);
            }
            else if (dpsm == GsPsm.Psmt8)
            {
                consumed = GsSwizzle.WriteRect8(Vram, dbp, dbw, dsax, dsay, width, height, input, ref _trxPixelX, ref _trxPixelY);
            }
            else if (dpsm == GsPsm.Psmt4)
            {
                consumed = GsSwizzle.WriteRect4(Vram, dbp, dbw, dsax, dsay, width, height, input, ref _trxPixelX, ref _trxPixelY);
            }
            else
            {
                // The remaining formats are written one pixel at a time, stopping when the input
                // cannot supply a whole pixel.
                consumed = 0;
                while (_trxPixelY < height)
                {
                    int x = dsax + _trxPixelX;
                    int y = dsay + _trxPixelY;
                    // A 24-bit pixel takes three bytes and keeps the existing top byte of its
                    // 32-bit word.
                    if (dpsm == GsPsm.Psmct24 || dpsm == GsPsm.Psmz24)
                    {
                        if (consumed + 3 > input.Length)
                        {
                            break;
                        }
                        uint rgb = input[consumed] | (uint)input[consumed + 1] << 8 | (uint)input[consumed + 2] << 16;
                        int address = GsSwizzle.GetPixelByteAddress32(dbp, dbw, x, y, false);
                        uint old = BinaryPrimitives.ReadUInt32LittleEndian(Vram.AsSpan(address, 4));
                        BinaryPrimitives.WriteUInt32LittleEndian(Vram.AsSpan(address, 4), (old & 0xFF000000) | rgb);
                        consumed += 3;
                    }
                    else if (dpsm == GsPsm.Psmt8H)
                    {
                        if (consumed + 1 > input.Length)
                        {
                            break;
                        }
                        // The index goes into the top byte of the 32-bit pixel, leaving the lower
                        // 24 bits as they were.
                        int address = GsSwizzle.GetPixelByteAddress32(dbp, dbw, x, y, false);
                        Vram[address + 3] = input[consumed];
                        consumed++;
                    }
                    else if (dpsm is GsPsm.Psmt4HL or GsPsm.Psmt4HH)
                    {
                        if (consumed + 1 > input.Length)
                        {
                            break;
                        }
                        // Each input byte holds two 4-bit pixels, the first in the low nibble.
                        byte packed = input[consumed];
                        // Two pixels per byte, low nibble first, with the cursor advanced between
                        // them. If the rectangle ends after the first pixel, the high nibble is
                        // not written, but the whole byte still counts as used.
                        WriteHighNibble32(dbp, dbw, dpsm, x, y, packed & 15);
                        AdvanceTrxPixel(width, height, 1);
                        if (_trxPixelY < height)
                        {
                            WriteHighNibble32(dbp, dbw, dpsm, dsax + _trxPixelX, dsay + _trxPixelY, packed >> 4);
                        }
                        consumed++;
                    }
                    else
                    {
                        // Any other format is treated as 32-bit, four bytes per pixel.
                        if (consumed + 4 > input.Length)
                        {
                            break;
                        }
                        uint pixel = BinaryPrimitives.ReadUInt32LittleEndian(input.Slice(consumed, 4));
                        GsSwizzle.WritePixel32(Vram, dbp, dbw, x, y, pixel, false);
                        consumed += 4;
                    }
                    // One step per loop; the 4-bit branch has already stepped once for its first
                    // pixel.
                    AdvanceTrxPixel(width, height, 1);
                }
            }

            // Only the bytes used are removed from the buffer. Textures over the destination are
            // invalidated only when something was written.
            if (consumed > 0)
            {
                if (buffered)
                {
                    _trxBuffer.RemoveRange(0, consumed);
                }
                VramDirty = true;
                InvalidateDecodedTexturesAt(dbp, dbw, dpsm, Math.Max(1, dsax + width), Math.Max(1, dsay + height));
            }

            // When the upload is complete it stops and extra bytes are dropped. Otherwise unused
            // input is kept; when parsing from the buffer, the buffer already holds it.
            if (_trxPixelY >= height)
            {
                _trxActive = false;
                _trxBuffer.Clear();
            }
            else if (!buffered && consumed < data.Length)
            {
                _trxBuffer.AddRange(data.Slice(consumed));
            }

            // The recorder gets the bytes used and the elapsed ticks. Ticks are 0 when profiling
            // is off, because no start timestamp was taken.
            if (FrameRecorder != null && consumed > 0)
            {
                long elapsed = startTicks != 0L ? Stopwatch.GetTimestamp() - startTicks : 0L;
                var bucket = new TrxBucketKey("HostToLocal", 0, dbp, dpsm, width, height);
                FrameRecorder.RecordTransfer(in bucket, consumed, elapsed);
            }
        }
        finally
        {
            if (EnableProfiling)
            {
                TotalVramTransferTicks += Stopwatch.GetTimestamp() - startTicks;
            }
        }
    }

    /// <summary>
    /// Moves the cursor by step pixels and wraps to the next row. For example, width 100, X 99 and
    /// step 1 give X 0 on the next row; the loop also handles steps longer than a row.
    /// </summary>
    private void AdvanceTrxPixel(int rrw, int rrh, int step)
    {
        _trxPixelX += step;
        while (_trxPixelX >= rrw)
        {
            _trxPixelX -= rrw;
            _trxPixelY++;
        }
    }

    /// <summary>
    /// Writes one 4-bit index into the top byte of a 32-bit pixel: bits 24-27 for PSMT4HL, bits
    /// 28-31 for PSMT4HH. The rest of the word is kept.
    /// </summary>
    private void WriteHighNibble32(int dbp, int dbw, GsPsm dpsm, int x, int y, int nibble)
    {
        int address = GsSwizzle.GetPixelByteAddress32(dbp, dbw, x, y, false) + 3;
        Vram[address] = dpsm == GsPsm.Psmt4HH
            ? (byte)((Vram[address] & 0x0F) | ((nibble & 15) << 4))
            : (byte)((Vram[address] & 0xF0) | (nibble & 15));
    }

    /// <summary>
    /// Copies the next bytes of the prepared readback into dest and zero-fills whatever the
    /// readback cannot supply. It always returns dest.Length, so a 64-byte request with 16 bytes
    /// left gets 16 data bytes and 48 zeros.
    /// </summary>
    public int ReadVramToHost(Span<byte> dest)
    {
        int available = Math.Max(0, _readbackLength - _readbackPos);
        int count = Math.Min(dest.Length, available);
        if (count > 0)
        {
            _readbackBuffer.AsSpan(_readbackPos, count).CopyTo(dest);
            _readbackPos += count;
        }
        if (count < dest.Length)
        {
            dest.Slice(count).Clear();
        }
        return dest.Length;
    }

    /// <summary>
    /// Reads a rectangle from VRAM into _readbackBuffer in linear order, packing each pixel at its
    /// format's size, and pads the length to a multiple of 16. For example, 3×3 4-bit pixels are 9
    /// nibbles, or 5 bytes, padded to 16. An empty rectangle leaves a zero-length readback.
    /// </summary>
    private void PrepareVramToHostReadback(int sbp, int sbw, GsPsm spsm, int ssax, int ssay, int rrw, int rrh)
    {
        _readbackPos = 0;
        _readbackLength = 0;
        if (rrw <= 0 || rrh <= 0)
        {
            return;
        }

        int pixelCount = rrw * rrh;
        int byteCount = spsm switch
        {
            GsPsm.Psmct32 or GsPsm.Psmz32 => pixelCount * 4,
            GsPsm.Psmct24 or GsPsm.Psmz24 => pixelCount * 3,
            GsPsm.Psmct16 or GsPsm.Psmct16S or GsPsm.Psmz16 or GsPsm.Psmz16S => pixelCount * 2,
            GsPsm.Psmt8 or GsPsm.Psmt8H => pixelCount,
            GsPsm.Psmt4 or GsPsm.Psmt4HL or GsPsm.Psmt4HH => (pixelCount + 1) / 2,
            _ => pixelCount * 4,
        };
        // (byteCount + 15) & -16 rounds up to a multiple of 16: 5 becomes 16 and 32 stays 32.
        int paddedLength = (byteCount + 15) & -16;
        // The buffer is reused and only grows. The padded range is cleared each time, because the
        // 4-bit branch ORs nibbles into it and the padding must read as zero.
        if (_readbackBuffer.Length < paddedLength)
        {
            _readbackBuffer = new byte[paddedLength];
        }
        else
        {
            Array.Clear(_readbackBuffer, 0, paddedLength);
        }

        int offset = 0;
        for (int row = 0; row < rrh; row++)
        {
            int y = ssay + row;
            for (int col = 0; col < rrw; col++)
            {
                int x = ssax + col;
                if (spsm == GsPsm.Psmct32 || spsm == GsPsm.Psmz32)
                {
                    uint pixel = GsSwizzle.ReadPixel32(Vram, sbp, sbw, x, y, false);
                    BinaryPrimitives.WriteUInt32LittleEndian(_readbackBuffer.AsSpan(offset, 4), pixel);
                    offset += 4;
                }
                else if (spsm == GsPsm.Psmct24 || spsm == GsPsm.Psmz24)
                {
                    uint pixel = GsSwizzle.ReadPixel32(Vram, sbp, sbw, x, y, false);
                    _readbackBuffer[offset++] = (byte)(pixel & 0xFF);
                    _readbackBuffer[offset++] = (byte)((pixel >> 8) & 0xFF);
                    _readbackBuffer[offset++] = (byte)((pixel >> 16) & 0xFF);
                }
                else if (spsm is GsPsm.Psmct16 or GsPsm.Psmct16S or GsPsm.Psmz16 or GsPsm.Psmz16S)
                {
                    ushort pixel = GsSwizzle.ReadPixel16(Vram, sbp, sbw, x, y, spsm == GsPsm.Psmct16S || spsm == GsPsm.Psmz16S, false);
                    BinaryPrimitives.WriteUInt16LittleEndian(_readbackBuffer.AsSpan(offset, 2), pixel);
                    offset += 2;
                }
                else if (spsm == GsPsm.Psmt8)
                {
                    // 8-bit and 4-bit layouts are addressed with a width of at least 128 pixels.
                    _readbackBuffer[offset++] = GsSwizzle.ReadTexel8(Vram, sbp, Math.Max(128, sbw), x, y);
                }
                else if (spsm == GsPsm.Psmt8H)
                {
                    _readbackBuffer[offset++] = (byte)(GsSwizzle.ReadPixel32(Vram, sbp, sbw, x, y, false) >> 24);
                }
                else if (spsm is GsPsm.Psmt4 or GsPsm.Psmt4HL or GsPsm.Psmt4HH)
                {
                    int nibble = spsm == GsPsm.Psmt4
                        ? GsSwizzle.ReadTexel4(Vram, sbp, Math.Max(128, sbw), x, y) & 15
                        : (int)(GsSwizzle.ReadPixel32(Vram, sbp, sbw, x, y, false) >> (spsm == GsPsm.Psmt4HH ? 28 : 24)) & 15;
                    // 4-bit pixels are placed by their index in the rectangle, with even indices
                    // in the low nibble, rather than by the running offset.
                    int pixelIndex = row * rrw + col;
                    _readbackBuffer[pixelIndex >> 1] |= (byte)(nibble << ((pixelIndex & 1) * 4));
                }
                else
                {
                    uint pixel = GsSwizzle.ReadPixel32(Vram, sbp, sbw, x, y, false);
                    BinaryPrimitives.WriteUInt32LittleEndian(_readbackBuffer.AsSpan(offset, 4), pixel);
                    offset += 4;
                }
            }
        }

        _readbackLength = paddedLength;
        // Counts nonzero 32-bit words for the diagnostic line printed below.
        int nonZeroWords = 0;
        for (int i = 0; i + 3 < _readbackLength; i += 4)
        {
            if (BinaryPrimitives.ReadUInt32LittleEndian(_readbackBuffer.AsSpan(i, 4)) != 0)
            {
                nonZeroWords++;
            }
        }
        uint firstWord = _readbackLength >= 4 ? BinaryPrimitives.ReadUInt32LittleEndian(_readbackBuffer.AsSpan(0, 4)) : 0u;
        Console.WriteLine($"[GS READBACK READY] nonZeroWords={nonZeroWords}/{_readbackLength / 4} firstWord=0x{firstWord:X8}");
    }

    /// <summary>
    /// Copies a rectangle inside VRAM one pixel at a time, row by row from the top left. Matching
    /// 8-bit, 4-bit or 16-bit formats copy at their own size; any other pairing, mixed pairs
    /// included, copies whole 32-bit words. Deferred sprite writes are flushed first so the source
    /// holds current data.
    /// </summary>
    private void ExecuteLocalToLocalTransfer()
    {
        FlushAllDeferredSpriteVram();
        FrameProfileRecorder? recorder = FrameRecorder;
        long startTicks = recorder != null ? Stopwatch.GetTimestamp() : 0L;
        int sbp = (int)(Bitbltbuf & 0x3FFF);
        int sbw = Math.Max(1, (int)((Bitbltbuf >> 16) & 0x3F)) * 64;
        GsPsm spsm = (GsPsm)(byte)((Bitbltbuf >> 24) & 0x3F);
        int dbp = (int)((Bitbltbuf >> 32) & 0x3FFF);
        int dbw = Math.Max(1, (int)((Bitbltbuf >> 48) & 0x3F)) * 64;
        GsPsm dpsm = (GsPsm)(byte)((Bitbltbuf >> 56) & 0x3F);
        int ssax = (int)(Trxpos & 0x7FF);
        int ssay = (int)((Trxpos >> 16) & 0x7FF);
        int dsax = (int)((Trxpos >> 32) & 0x7FF);
        int dsay = (int)((Trxpos >> 48) & 0x7FF);
        int width = (int)(Trxreg & 0xFFF);
        int height = (int)((Trxreg >> 32) & 0xFFF);

        for (int row = 0; row < height; row++)
        {
            for (int col = 0; col < width; col++)
            {
                if (spsm == GsPsm.Psmt8 && dpsm == GsPsm.Psmt8)
                {
                    byte texel = GsSwizzle.ReadTexel8(Vram, sbp, Math.Max(128, sbw), ssax + col, ssay + row);
                    GsSwizzle.WriteTexel8(Vram, dbp, Math.Max(128, dbw), dsax + col, dsay + row, texel);
                }
                else if (spsm == GsPsm.Psmt4 && dpsm == GsPsm.Psmt4)
                {
                    byte texel = GsSwizzle.ReadTexel4(Vram, sbp, Math.Max(128, sbw), ssax + col, ssay + row);
                    GsSwizzle.WriteTexel4(Vram, dbp, Math.Max(128, dbw), dsax + col, dsay + row, texel);
                }
                else if ((spsm == GsPsm.Psmct16 || spsm == GsPsm.Psmct16S) && (dpsm == GsPsm.Psmct16 || dpsm == GsPsm.Psmct16S))
                {
                    ushort pixel = GsSwizzle.ReadPixel16(Vram, sbp, sbw, ssax + col, ssay + row, spsm == GsPsm.Psmct16S, false);
                    GsSwizzle.WritePixel16(Vram, dbp, dbw, dsax + col, dsay + row, pixel, dpsm == GsPsm.Psmct16S, false);
                }
                else
                {
                    uint pixel = GsSwizzle.ReadPixel32(Vram, sbp, sbw, ssax + col, ssay + row, false);
                    GsSwizzle.WritePixel32(Vram, dbp, dbw, dsax + col, dsay + row, pixel, false);
                }
            }
        }

        // Textures and palettes over the destination are invalidated. The recorder is given width
        // × height × 4 bytes whatever the format.
        VramDirty = true;
        InvalidateDecodedTexturesAt(dbp, dbw, dpsm, Math.Max(1, dsax + width), Math.Max(1, dsay + height));
        if (recorder != null)
        {
            var bucket = new TrxBucketKey("LocalToLocal", sbp, dbp, dpsm, width, height);
            recorder.RecordTransfer(in bucket, width * height * 4L, Stopwatch.GetTimestamp() - startTicks);
        }
    }

    /// <summary>
    /// Builds a vertex from the position and the current attributes and feeds it to the queue for
    /// the current primitive type. The disable flag depends on the type. Points and sprites skip
    /// drawing, and lines and triangle lists drop what was queued. Line strips restart at this
    /// vertex, and triangle strips and fans keep the vertex but skip the triangle it completes.
    /// Unknown types only count the vertex.
    /// </summary>
    private void VertexKick(ushort x, ushort y, uint z, bool disableDraw)
    {
        TotalVerticesKicked++;
        var vertex = new GsVertex
        {
            X = x, Y = y, Z = z, R = _curR, G = _curG, B = _curB, A = _curA, F = _curF,
            S = _curS, T = _curT, Q = _curQ, U = _curU, V = _curV
        };
        GsPrimitiveType primType = ActivePrimType;

        if (EnableDebugLogging && TotalVerticesKicked >= 141 && TotalVerticesKicked <= 180)
        {
            int ctx = ActiveContext;
            var (ofx, ofy, scx0, scy0, scx1, scy1) = GetViewportBounds(ctx);
            Console.WriteLine($"[VTX KICK #{TotalVerticesKicked}] prim={primType} ctx={ctx} dis={disableDraw} of=({ofx},{ofy}) sc=({scx0},{scy0})-({scx1},{scy1}) raw=({x},{y},{z}) px=({(x - ofx) / 16f:F1},{(y - ofy) / 16f:F1}) RGBA=0x{_curR:X2}{_curG:X2}{_curB:X2}{_curA:X2}");
        }

        switch (primType)
        {
            case GsPrimitiveType.Point:
                _vtxQueue[0] = vertex;
                _vtxCount = 0;
                if (!disableDraw)
                {
                    RasterizePoint(in _vtxQueue[0]);
                }
                break;
            case GsPrimitiveType.Line:
                if (disableDraw)
                {
                    _vtxCount = 0;
                    return;
                }
                _vtxQueue[_vtxCount++] = vertex;
                if (_vtxCount == 2)
                {
                    _vtxCount = 0;
                    RasterizeLine(in _vtxQueue[0], in _vtxQueue[1]);
                }
                break;
            case GsPrimitiveType.LineStrip:
                // A disabled vertex starts a new strip, so the next enabled vertex draws a line
                // from it.
                if (disableDraw)
                {
                    _vtxQueue[0] = vertex;
                    _vtxCount = 1;
                    return;
                }
                _vtxQueue[_vtxCount++] = vertex;
                if (_vtxCount >= 2)
                {
                    RasterizeLine(in _vtxQueue[0], in _vtxQueue[1]);
                    _vtxQueue[0] = _vtxQueue[1];
                    _vtxCount = 1;
                }
                break;
            case GsPrimitiveType.Triangle:
                if (disableDraw)
                {
                    _vtxCount = 0;
                    return;
                }
                _vtxQueue[_vtxCount++] = vertex;
                if (_vtxCount == 3)
                {
                    _vtxCount = 0;
                    SubmitTriangle(in _vtxQueue[0], in _vtxQueue[1], in _vtxQueue[2]);
                }
                break;
            case GsPrimitiveType.TriangleStrip:
                _vtxQueue[_vtxCount++] = vertex;
                if (_vtxCount == 3)
                {
                    if (!disableDraw)
                    {
                        SubmitTriangle(in _vtxQueue[0], in _vtxQueue[1], in _vtxQueue[2]);
                    }
                    _vtxQueue[0] = _vtxQueue[1];
                    _vtxQueue[1] = _vtxQueue[2];
                    _vtxCount = 2;
                }
                break;
            case GsPrimitiveType.TriangleFan:
                _vtxQueue[_vtxCount++] = vertex;
                if (_vtxCount == 3)
                {
                    if (!disableDraw)
                    {
                        SubmitTriangle(in _vtxQueue[0], in _vtxQueue[1], in _vtxQueue[2]);
                    }
                    _vtxQueue[1] = _vtxQueue[2];
                    _vtxCount = 2;
                }
                break;
            case GsPrimitiveType.Sprite:
                _vtxQueue[_vtxCount++] = vertex;
                if (_vtxCount == 2)
                {
                    _vtxCount = 0;
                    if (!disableDraw)
                    {
                        SubmitSprite(in _vtxQueue[0], in _vtxQueue[1]);
                    }
                }
                break;
            default:
                return;
        }
    }

    public int CurrentFrame { get; set; }

    public Action<int, int>? OnSpriteKicked { get; set; }

    /// <summary>
    /// Routes a completed triangle. If a packed run is open, it goes into that batch with no
    /// previous-triangle index; otherwise it goes through SubmitTriangleClipped. At frame 800 the
    /// triangle is also logged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void SubmitTriangle(in GsVertex v0, in GsVertex v1, in GsVertex v2)
    {
        if (CurrentFrame == 800)
        {
            LogFrame800Triangle(in v0, in v1, in v2);
        }
        if (_packedTriangles)
        {
            SubmitPackedTriangle(in v0, in v1, in v2, -1, false);
            return;
        }
        SubmitTriangleClipped(in v0, in v1, in v2);
    }

    /// <summary>
    /// Decodes a context's offset (16 bits at bit 0 and at bit 32) and scissor (11-bit X0, X1, Y0
    /// and Y1 at bits 0, 16, 32 and 48). With the defaults, the offset is 0x8000 on both axes and
    /// the scissor is 0-639 by 0-479. Offsets use the same fixed-point units as vertex positions,
    /// since Encode subtracts them before dividing by 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private (int Ofx, int Ofy, int Scx0, int Scy0, int Scx1, int Scy1) GetViewportBounds(int ctx)
    {
        ulong xyoffset = Xyoffset[ctx];
        int ofx = (int)(xyoffset & 0xFFFF);
        int ofy = (int)((xyoffset >> 32) & 0xFFFF);
        ulong scissor = Scissor[ctx];
        int scx0 = (int)(scissor & 0x7FF);
        int scx1 = (int)((scissor >> 16) & 0x7FF);
        int scy0 = (int)((scissor >> 32) & 0x7FF);
        int scy1 = (int)((scissor >> 48) & 0x7FF);
        return (ofx, ofy, scx0, scy0, scx1, scy1);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool IsPalettedPsm(GsPsm psm) =>
        psm is GsPsm.Psmt8 or GsPsm.Psmt4 or GsPsm.Psmt8H or GsPsm.Psmt4HL or GsPsm.Psmt4HH;

    /// <summary>
    /// Compares inclusive ranges: 10-13 and 13-20 overlap, while 10-13 and 14-20 do not.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool BlocksOverlap(int aStart, int aEnd, int bStart, int bEnd) =>
        aStart <= bEnd && bStart <= aEnd;

    /// <summary>
    /// Conservative block range for a rectangle that starts at the buffer origin. It covers whole
    /// 32-block pages from baseBlock through the page holding the far corner, including full page
    /// rows in between. Pages are 64×32 pixels for 32-bit and other formats, 64×64 for 16-bit,
    /// 128×64 for 8-bit and 128×128 for 4-bit. Example: 32-bit, width 640, 640×480 gives 10 pages
    /// per row and last page 14 × 10 + 9 = 149, so the end is base + 4799.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void ComputeBlockRange(int baseBlock, int bwPixels, GsPsm psm, int width, int height, out int startBlock, out int endBlock)
    {
        startBlock = baseBlock;
        int w = Math.Max(1, width);
        int h = Math.Max(1, height);
        int pagesPerRow;
        int lastPageX;
        int lastPageY;
        switch (psm)
        {
            case GsPsm.Psmt4:
                pagesPerRow = Math.Max(1, Math.Max(128, bwPixels) >> 7);
                lastPageX = (w - 1) >> 7;
                lastPageY = (h - 1) >> 7;
                break;
            case GsPsm.Psmt8:
                pagesPerRow = Math.Max(1, Math.Max(128, bwPixels) >> 7);
                lastPageX = (w - 1) >> 7;
                lastPageY = (h - 1) >> 6;
                break;
            case GsPsm.Psmct16:
            case GsPsm.Psmct16S:
            case GsPsm.Psmz16:
            case GsPsm.Psmz16S:
                pagesPerRow = Math.Max(1, bwPixels >> 6);
                lastPageX = (w - 1) >> 6;
                lastPageY = (h - 1) >> 6;
                break;
            default:
                pagesPerRow = Math.Max(1, bwPixels >> 6);
                lastPageX = (w - 1) >> 6;
                lastPageY = (h - 1) >> 5;
                break;
        }
        int lastPage = lastPageY * pagesPerRow + lastPageX;
        endBlock = baseBlock + lastPage * 32 + 31;
    }

    /// <summary>
    /// Drops everything decoded from the written area. This covers palette caches whose four blocks
    /// overlap it, cached draw contexts whose texture or palette overlaps it, and decoded cache
    /// entries whose texture or palette range overlaps it. Writes based at block 0 or 2560
    /// invalidate nothing.
    /// </summary>
    private void InvalidateDecodedTexturesAt(int fbpBlock, int fbwPixels, GsPsm fpsm, int width, int height)
    {
        if (fbpBlock == 0 || fbpBlock == 2560)
        {
            return;
        }

        ComputeBlockRange(fbpBlock, fbwPixels, fpsm, width, height, out int startBlock, out int endBlock);
        if (_cachedClutValid[0] && BlocksOverlap(_cachedClutCbp[0], _cachedClutCbp[0] + 3, startBlock, endBlock))
        {
            _cachedClutValid[0] = false;
        }
        if (_cachedClutValid[1] && BlocksOverlap(_cachedClutCbp[1], _cachedClutCbp[1] + 3, startBlock, endBlock))
        {
            _cachedClutValid[1] = false;
        }

        for (int ctx = 0; ctx < 2; ctx++)
        {
            if (!_lastDcValid[ctx])
            {
                continue;
            }
            // The context's decoded texture reference is cleared together with its valid flag, so
            // it is not read again after its blocks change.
            ref GsDrawContext dc = ref _lastDc[ctx];
            if (!dc.Tme)
            {
                continue;
            }
            ComputeBlockRange(dc.Tbp0, dc.Tbw, dc.Psm, dc.Tw, dc.Th, out int texStart, out int texEnd);
            if (BlocksOverlap(texStart, texEnd, startBlock, endBlock)
                || (IsPalettedPsm(dc.Psm) && BlocksOverlap(dc.Cbp, dc.Cbp + 3, startBlock, endBlock)))
            {
                _lastDcValid[ctx] = false;
                _lastDc[ctx].DecodedTexture = null;
            }
        }

        if (_decodedTexCache.Count == 0)
        {
            return;
        }

        // Keys are collected first because a Dictionary cannot be changed while it is being
        // enumerated.
        List<GsTexCacheKey>? staleKeys = null;
        foreach (KeyValuePair<GsTexCacheKey, GsCachedTexEntry> pair in _decodedTexCache)
        {
            GsCachedTexEntry entry = pair.Value;
            if (BlocksOverlap(entry.StartBlock, entry.EndBlock, startBlock, endBlock)
                || (entry.ClutEndBlock >= entry.ClutStartBlock && BlocksOverlap(entry.ClutStartBlock, entry.ClutEndBlock, startBlock, endBlock)))
            {
                staleKeys ??= new List<GsTexCacheKey>();
                staleKeys.Add(pair.Key);
            }
        }

        if (staleKeys != null)
        {
            foreach (GsTexCacheKey key in staleKeys)
            {
                // A buffer goes back to the pool only when no batch shares it and no retained
                // version owns it; empty arrays are not pooled.
                if (_decodedTexCache.Remove(key, out GsCachedTexEntry? removed)
                    && !removed.SharedWithBatch && !removed.RetainedForReuse && removed.Pixels.Length != 0)
                {
                    ReturnTexBuffer(removed.Pixels);
                }
            }
        }
    }

    /// <summary>
    /// Reuses a pooled buffer of exactly this length or allocates a new one. Pooled buffers keep
    /// their old contents, so the caller must overwrite every element.
    /// </summary>
    private uint[] RentTexBuffer(int length)
    {
        if (_texBufferPool.TryGetValue(length, out Stack<uint[]>? pool) && pool.Count > 0)
        {
            return pool.Pop();
        }
        return new uint[length];
    }

    /// <summary>
    /// Pools at most 8 buffers per length and at most 32 distinct lengths; anything beyond that is
    /// left to the garbage collector.
    /// </summary>
    private void ReturnTexBuffer(uint[] buf)
    {
        if (!_texBufferPool.TryGetValue(buf.Length, out Stack<uint[]>? pool))
        {
            if (_texBufferPool.Count >= 32)
            {
                return;
            }
            pool = new Stack<uint[]>(8);
            _texBufferPool[buf.Length] = pool;
        }
        if (pool.Count < 8)
        {
            pool.Push(buf);
        }
    }

    /// <summary>
    /// Returns decoded RGBA pixels for a draw context's texture, trying the decoded cache, then
    /// content-based reuse, then a fresh decode into a pooled buffer. The hash is computed only
    /// when needHash asks for it, and is added later to an entry that lacks one.
    /// </summary>
    private GsCachedTexEntry GetOrDecodeTexture(in GsDrawContext dc, bool needHash)
    {
        GsPsm psm = dc.Psm;
        bool paletted = IsPalettedPsm(psm);
        // The key zeroes fields the format does not use, so equal textures share an entry. Palette
        // fields count only for paletted formats, Ta0 and Aem not for 32-bit, and Ta1 not for
        // 32-bit or 24-bit.
        var key = new GsTexCacheKey(
            dc.Tbp0, dc.Tbw, psm, dc.Tw, dc.Th,
            paletted ? dc.Cbp : 0,
            paletted ? dc.Cpsm : GsPsm.Psmct32,
            paletted ? dc.Csa : 0,
            psm == GsPsm.Psmct32 ? (byte)0 : dc.Ta0,
            psm == GsPsm.Psmct32 || psm == GsPsm.Psmct24 ? (byte)0 : dc.Ta1,
            psm != GsPsm.Psmct32 && dc.Aem);

        if (_decodedTexCache.TryGetValue(key, out GsCachedTexEntry? entry))
        {
            if (needHash && !entry.HasHash)
            {
                entry.Hash64 = ComputePixelsHash64(entry.Pixels, dc.Tw * dc.Th);
                entry.HasHash = true;
            }
            return entry;
        }

        // At 1024 entries the cache is emptied outright rather than trimmed.
        if (_decodedTexCache.Count >= MaxSpriteBakeCacheEntries)
        {
            _decodedTexCache.Clear();
        }

        int tw = dc.Tw;
        int th = dc.Th;
        int pixelCount = tw * th;
        ComputeBlockRange(dc.Tbp0, dc.Tbw, psm, tw, th, out int startBlock, out int endBlock);
        // Pending sprite writes over the texture's blocks must reach VRAM before decoding reads
        // them.
        if (_deferredVramBakes.Count > 0)
        {
            FlushDeferredSpriteVramRange(startBlock, endBlock);
        }

        // When the texture qualifies for content reuse, an earlier version with the same source
        // bytes and palette is looked up. A hit is stored under this key as a new entry that
        // shares the old pixel array.
        bool retain = CanRetainTexture(in dc, startBlock, endBlock, out int sourceStart, out int sourceLength);
        if (retain && TryReuseTexture(key, in dc, sourceStart, sourceLength, out entry))
        {
            if (needHash && !entry.HasHash)
            {
                entry.Hash64 = ComputePixelsHash64(entry.Pixels, pixelCount);
                entry.HasHash = true;
            }
            _decodedTexCache[key] = entry;
            return entry;
        }

        uint[] pixels = RentTexBuffer(pixelCount);
        DecodeTexturePixels(in dc, pixels);
        ulong hash = needHash ? ComputePixelsHash64(pixels, pixelCount) : 0UL;
        entry = new GsCachedTexEntry
        {
            StartBlock = startBlock,
            EndBlock = endBlock,
            ClutStartBlock = paletted ? dc.Cbp : 0,
            ClutEndBlock = paletted ? dc.Cbp + 3 : -1,
            Hash64 = hash,
            HasHash = needHash,
            Pixels = pixels
        };
        _decodedTexCache[key] = entry;
        // A freshly decoded texture that qualifies is recorded as a new version for later reuse.
        if (retain)
        {
            RetainTexture(key, in dc, sourceStart, sourceLength, entry);
        }
        return entry;
    }

    /// <summary>
    /// Fills pixels with tw × th RGBA words in row-major order. 32-bit and 16-bit textures, and
    /// 8-bit or 4-bit textures with a prepared palette, use the table-driven decoders. Other
    /// formats read each texel through ReadSingleTexelFromVram.
    /// </summary>
    private void DecodeTexturePixels(in GsDrawContext dc, uint[] pixels)
    {
        GsPsm psm = dc.Psm;
        int tw = dc.Tw;
        int th = dc.Th;
        if (psm == GsPsm.Psmct32)
        {
            DecodePsmct32Fast(Vram, dc.Tbp0, dc.Tbw, tw, th, pixels);
            return;
        }
        if (psm == GsPsm.Psmt8 && dc.ClutTable != null)
        {
            DecodePsmt8Fast(Vram, dc.Tbp0, dc.Tbw, tw, th, pixels, dc.ClutTable);
            return;
        }
        if (psm == GsPsm.Psmt4 && dc.ClutTable != null)
        {
            DecodePsmt4Fast(Vram, dc.Tbp0, dc.Tbw, tw, th, pixels, dc.ClutTable);
            return;
        }
        if (psm == GsPsm.Psmct16 || psm == GsPsm.Psmct16S)
        {
            DecodePsmct16Fast(Vram, dc.Tbp0, dc.Tbw, tw, th, pixels, psm == GsPsm.Psmct16S, dc.Ta0, dc.Ta1, dc.Aem);
            return;
        }
        for (int y = 0; y < th; y++)
        {
            int rowStart = y * tw;
            for (int x = 0; x < tw; x++)
            {
                pixels[rowStart + x] = ReadSingleTexelFromVram(in dc, x, y);
            }
        }
    }

    /// <summary>
    /// A 32-bit page is 64×32 pixels and 8192 bytes. An address is the base byte (block × 256),
    /// plus page row × pages per row × 8192, plus page column × 8192, plus the swizzle offset for
    /// (y mod 32, x mod 64). Example: width 640 gives 10 pages per row, and pixel (70, 40) lies at
    /// base + 81920 + 8192 + table entry 8 × 64 + 6 = 518.
    /// </summary>
    private static unsafe void DecodePsmct32Fast(byte[] vram, int tbp0, int tbw, int w, int h, uint[] pixels)
    {
        int pagesPerRow = Math.Max(1, tbw >> 6);
        int baseAddress = tbp0 * 256;
        ref ushort offsets = ref MemoryMarshal.GetReference(GsSwizzle.OffsetTable32Span);
        fixed (byte* vramPtr = vram)
        fixed (uint* pixelPtr = pixels)
        {
            for (int y = 0; y < h; y++)
            {
                int rowBase = baseAddress + (y >> 5) * pagesPerRow * 8192;
                int rowOffset = (y & 31) << 6;
                uint* dst = pixelPtr + y * w;
                for (int x = 0; x < w; x++)
                {
                    // Masking with VramByteMask wraps an address past the end of VRAM back to its
                    // start.
                    int address = (rowBase + ((x >> 6) << 13) + Unsafe.Add(ref offsets, rowOffset + (x & 63))) & GsSwizzle.VramByteMask;
                    dst[x] = *(uint*)(vramPtr + address);
                }
            }
        }
    }

    /// <summary>
    /// An 8-bit page is 128×64 pixels. The byte found through the swizzle table indexes the
    /// 256-entry palette, and widths below 128 are raised to 128.
    /// </summary>
    private static unsafe void DecodePsmt8Fast(byte[] vram, int tbp0, int tbw, int w, int h, uint[] pixels, uint[] clutTable)
    {
        int pagesPerRow = Math.Max(1, Math.Max(128, tbw) >> 7);
        int baseAddress = tbp0 * 256;
        ref ushort offsets = ref MemoryMarshal.GetReference(GsSwizzle.OffsetTable8Span);
        fixed (byte* vramPtr = vram)
        fixed (uint* pixelPtr = pixels)
        fixed (uint* clutPtr = clutTable)
        {
            for (int y = 0; y < h; y++)
            {
                int rowBase = baseAddress + (y >> 6) * pagesPerRow * 8192;
                int rowOffset = (y & 63) << 7;
                uint* dst = pixelPtr + y * w;
                for (int x = 0; x < w; x++)
                {
                    int address = (rowBase + (x >> 7) * 8192 + Unsafe.Add(ref offsets, rowOffset + (x & 127))) & GsSwizzle.VramByteMask;
                    dst[x] = clutPtr[vramPtr[address]];
                }
            }
        }
    }

    /// <summary>
    /// A 4-bit page is 128×128 pixels. The swizzle table gives a nibble offset within the page, so
    /// the page's byte address is doubled before the offset is added. The byte is read at half that
    /// address, low nibble for even addresses and high for odd. Example: nibble address 2 × 8192 +
    /// 5 reads the high nibble of byte 8194.
    /// </summary>
    private static unsafe void DecodePsmt4Fast(byte[] vram, int tbp0, int tbw, int w, int h, uint[] pixels, uint[] clutTable)
    {
        int pagesPerRow = Math.Max(1, Math.Max(128, tbw) >> 7);
        int baseAddress = tbp0 * 256;
        ref ushort offsets = ref MemoryMarshal.GetReference(GsSwizzle.OffsetTable4Span);
        fixed (byte* vramPtr = vram)
        fixed (uint* pixelPtr = pixels)
        fixed (uint* clutPtr = clutTable)
        {
            for (int y = 0; y < h; y++)
            {
                int rowBase = baseAddress + (y >> 7) * pagesPerRow * 8192;
                int rowOffset = (y & 127) << 7;
                uint* dst = pixelPtr + y * w;
                for (int x = 0; x < w; x++)
                {
                    int nibbleAddress = ((rowBase + (x >> 7) * 8192) << 1) + Unsafe.Add(ref offsets, rowOffset + (x & 127));
                    int index = (vramPtr[(nibbleAddress >> 1) & GsSwizzle.VramByteMask] >> ((nibbleAddress & 1) << 2)) & 15;
                    dst[x] = clutPtr[index];
                }
            }
        }
    }

    /// <summary>
    /// A 16-bit page is 64×64 pixels in 32 blocks of 16×8 each. The block table maps a block row
    /// ((y mod 64) / 8) and column ((x mod 64) / 16) to a block within the page. The column table
    /// gives the halfword inside the 128-halfword block, and is16S selects the other block table.
    /// </summary>
    private static unsafe void DecodePsmct16Fast(byte[] vram, int tbp0, int tbw, int w, int h, uint[] pixels, bool is16S, byte ta0, byte ta1, bool aem)
    {
        int pagesPerRow = Math.Max(1, tbw >> 6);
        ref byte blockTable = ref MemoryMarshal.GetReference(is16S ? GsSwizzle.BlockTable16S : GsSwizzle.BlockTable16);
        ref byte columnTable = ref MemoryMarshal.GetReference(GsSwizzle.ColumnHalfwordTable16);
        fixed (byte* vramPtr = vram)
        fixed (uint* pixelPtr = pixels)
        {
            for (int y = 0; y < h; y++)
            {
                int pageBlock = tbp0 + (y >> 6) * pagesPerRow * 32;
                int blockRow = ((y & 63) >> 3) << 2;
                int columnRow = (y & 7) << 4;
                uint* dst = pixelPtr + y * w;
                for (int x = 0; x < w; x++)
                {
                    int blockInPage = Unsafe.Add(ref blockTable, blockRow + ((x & 63) >> 4));
                    int block = (pageBlock + ((x >> 6) << 5) + blockInPage) & 0x3FFF;
                    int halfword = Unsafe.Add(ref columnTable, columnRow + (x & 15));
                    int address = (((block << 7) + halfword) << 1) & GsSwizzle.VramByteMask;
                    ushort pixel = *(ushort*)(vramPtr + address);
                    // Each 5-bit channel is shifted up by 3, so 31 becomes 248. Alpha is Ta1 when
                    // bit 15 is set; otherwise it is Ta0, or 0 if Aem is set and the colour is all
                    // zero. Example: 0x8000 gives black with Ta1, and 0x0000 with Aem gives black
                    // with alpha 0.
                    uint r = (pixel & 31u) << 3;
                    uint g = (uint)(((pixel >> 5) & 31) << 3);
                    uint b = (uint)(((pixel >> 10) & 31) << 3);
                    int alpha;
                    if ((pixel & 0x8000) == 0)
                    {
                        alpha = !aem || (pixel & 0x7FFF) != 0 ? ta0 : 0;
                    }
                    else
                    {
                        alpha = ta1;
                    }
                    dst[x] = r | g << 8 | b << 16 | (uint)alpha << 24;
                }
            }
        }
    }

    public long TotalOpenGlLines { get; private set; }

    /// <summary>
    /// Same mapping as Encode, written with divisions, except that depth is clamped to 0-1 at both
    /// ends.
    /// </summary>
    private static GsGlVertex MakeGlLineVertex(in GsVertex point, in GsVertex color, int ofx, int ofy, float zScale)
    {
        return new GsGlVertex
        {
            X = (point.X - ofx) / 16f,
            Y = (point.Y - ofy) / 16f,
            Z = Math.Clamp(point.Z * zScale, 0f, 1f),
            W = 1f,
            R = color.R / 128f,
            G = color.G / 128f,
            B = color.B / 128f,
            A = color.A / 128f,
            S = point.S,
            T = point.T,
            Q = point.Q,
            U = point.U / 16f,
            V = point.V / 16f
        };
    }

    /// <summary>
    /// Writes every pending sprite bake into VRAM and empties the set. It runs before VRAM is read
    /// or copied as a whole: snapshots, readbacks, local copies and frame extraction.
    /// </summary>
    internal void FlushAllDeferredSpriteVram()
    {
        if (_deferredVramBakes.Count == 0)
        {
            return;
        }
        foreach (KeyValuePair<int, DeferredSpriteVramWrite> pair in _deferredVramBakes)
        {
            DeferredSpriteVramWrite write = pair.Value;
            WriteSwizzled32Pixels(Vram, write.FbpBlock, write.FbwPixels, write.Width, write.Height, write.Pixels);
        }
        _deferredVramBakes.Clear();
    }

    /// <summary>
    /// Writes only the pending bakes whose block range overlaps the given range and removes them
    /// after the loop; the rest stay deferred.
    /// </summary>
    private void FlushDeferredSpriteVramRange(int startBlock, int endBlock)
    {
        if (_deferredVramBakes.Count == 0)
        {
            return;
        }
        List<int>? flushedKeys = null;
        foreach (KeyValuePair<int, DeferredSpriteVramWrite> pair in _deferredVramBakes)
        {
            DeferredSpriteVramWrite write = pair.Value;
            if (BlocksOverlap(write.StartBlock, write.EndBlock, startBlock, endBlock))
            {
                WriteSwizzled32Pixels(Vram, write.FbpBlock, write.FbwPixels, write.Width, write.Height, write.Pixels);
                flushedKeys ??= new List<int>(2);
                flushedKeys.Add(pair.Key);
            }
        }
        if (flushedKeys != null)
        {
            foreach (int key in flushedKeys)
            {
                _deferredVramBakes.Remove(key);
            }
        }
    }

    /// <summary>
    /// FNV-style hash over every field of a sprite write signature, each mixed in by XOR and then
    /// multiplied by FnvPrime. The four vertex colour bytes are first combined into one 32-bit
    /// word, so they take a single round.
    /// </summary>
    private static ulong ComputeSigHash64(in GsSpriteWriteSignature sig)
    {
        const ulong FnvPrime = 1099511628211UL;
        unchecked
        {
            ulong hash = (14695981039346656037UL ^ 6003388820950038068UL) * FnvPrime;
            hash = (hash ^ sig.SrcHash64) * FnvPrime;
            hash = (hash ^ (uint)sig.SrcTw) * FnvPrime;
            hash = (hash ^ (uint)sig.SrcTh) * FnvPrime;
            hash = (hash ^ (uint)sig.ClipX1) * FnvPrime;
            hash = (hash ^ (uint)sig.ClipY1) * FnvPrime;
            hash = (hash ^ (uint)sig.Fx0Bits) * FnvPrime;
            hash = (hash ^ (uint)sig.Fy0Bits) * FnvPrime;
            hash = (hash ^ (uint)sig.Fx1Bits) * FnvPrime;
            hash = (hash ^ (uint)sig.Fy1Bits) * FnvPrime;
            hash = (hash ^ sig.U0) * FnvPrime;
            hash = (hash ^ sig.V0) * FnvPrime;
            hash = (hash ^ sig.U1) * FnvPrime;
            hash = (hash ^ sig.V1) * FnvPrime;
            hash = (hash ^ (uint)sig.S0Bits) * FnvPrime;
            hash = (hash ^ (uint)sig.T0Bits) * FnvPrime;
            hash = (hash ^ (uint)sig.S1Bits) * FnvPrime;
            hash = (hash ^ (uint)sig.T1Bits) * FnvPrime;
            hash = (hash ^ (uint)sig.Q1Bits) * FnvPrime;
            hash = (hash ^ sig.Tex0Mask) * FnvPrime;
            hash = (hash ^ sig.ClampReg) * FnvPrime;
            hash = (hash ^ (uint)(sig.VR | sig.VG << 8 | sig.VB << 16 | sig.VA << 24)) * FnvPrime;
            hash = (hash ^ sig.Flags) * FnvPrime;
            return hash;
        }
    }

    /// <summary>
    /// Twice the signed area of triangle a, b, p. Its sign tells which side of the line from a to b
    /// the point lies on, and it is zero on the line. Example: a (0,0), b (10,0) and p (0,5) give
    /// 10 × 5 − 0 × 0 = 50.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static float EdgeFunc(float ax, float ay, float bx, float by, float px, float py)
    {
        return (bx - ax) * (py - ay) - (by - ay) * (px - ax);
    }

    /// <summary>
    /// Runs one pixel through the software pipeline in order: destination-alpha test, early depth
    /// test, texture function, alpha test, late depth test, depth write, blending, the Fba bit, the
    /// frame mask and the frame write. A failed test returns before any VRAM write, except
    /// alpha-fail modes that keep one of the two writes.
    /// </summary>
    private void ShadeAndWritePixel(in GsDrawContext dc, int px, int py, uint z, byte vR, byte vG, byte vB, byte vA, float s, float t, float q, ushort u, ushort v)
    {
        TotalPixelsShaded++;
        if (dc.Tme)
        {
            TotalTexturedPixels++;
        }
        else
        {
            TotalFlatPixels++;
        }

        bool tme = dc.Tme;
        bool abe = dc.Abe;
        int fbpBlock = dc.FbpBlock;
        int fbwPixels = dc.FbwPixels;
        GsPsm fpsm = dc.Fpsm;
        uint fbmsk = dc.Fbmsk;
        int zbpBlock = dc.ZbpBlock;
        GsPsm zpsm = dc.Zpsm;
        bool zmsk = dc.Zmsk;
        bool ate = dc.Ate;
        int atst = dc.Atst;
        byte aref = dc.Aref;
        int afail = dc.Afail;
        bool date = dc.Date;
        int datm = dc.Datm;
        bool zte = dc.Zte;
        int ztst = dc.Ztst;

        uint dstColor = 0;
        bool dstColorRead = false;
        // Destination-alpha test: bit 31 of the current frame pixel must equal Datm, otherwise the
        // pixel is dropped before anything else runs.
        if (date)
        {
            dstColor = ReadFramePixel(fbpBlock, fbwPixels, fpsm, px, py);
            dstColorRead = true;
            if ((int)((dstColor >> 31) & 1) != datm)
            {
                return;
            }
        }

        uint testZ = 0;
        bool earlyZPassed = false;
        // When the context allows it, depth is tested before texturing, so rejected pixels skip
        // the texture fetch. Incoming Z is masked to the buffer's width: 24 bits for 24-bit depth
        // and 16 for the 16-bit formats. Test 0 never passes, 1 always passes, 2 passes on
        // greater-or-equal and 3 on strictly greater.
        if (dc.CanEarlyZ)
        {
            testZ = zpsm switch
            {
                GsPsm.Psmz24 => z & 0xFFFFFF,
                GsPsm.Psmz16 or GsPsm.Psmz16S => z & 0xFFFF,
                _ => z,
            };
            uint currentZ = 0;
            bool depthPassed;
            if (ztst == 1)
            {
                depthPassed = true;
            }
            else if (ztst == 0)
            {
                depthPassed = false;
            }
            else
            {
                currentZ = ReadDepthPixel(zbpBlock, fbwPixels, zpsm, px, py);
                depthPassed = ztst switch
                {
                    2 => testZ >= currentZ,
                    3 => testZ > currentZ,
                    _ => true,
                };
            }

            if (!depthPassed)
            {
                if (CurrentFrame == 800)
                {
                    Interlocked.Increment(ref Frame800TotalZFail);
                    if ((px == 50 && py == 350) || (px == 550 && py == 100) || (px == 320 && py == 240))
                    {
                        Console.WriteLine($"[F800 EARLY-ZFAIL ({px},{py})] pId={_frame800TotalPrims} src={_currentGifSource} testZ=0x{testZ:X} curZ=0x{currentZ:X} ztst={ztst} TBP0=0x{dc.Tbp0:X}");
                    }
                    else if (Interlocked.Increment(ref Frame800ZFailLogs) <= 25)
                    {
                        Console.WriteLine($"[F800 EARLY-Z FAIL] src={_currentGifSource} px={px} py={py} testZ=0x{testZ:X8} ({testZ}) curZ=0x{currentZ:X8} ({currentZ}) ztst={ztst} zbpBlock=0x{zbpBlock:X} zpsm={zpsm} zmsk={zmsk}");
                    }
                }
                TotalPixelsZFailed++;
                return;
            }

            if (CurrentFrame == 800)
            {
                Interlocked.Increment(ref Frame800TotalZPass);
            }
            earlyZPassed = true;
        }

        byte fragR = vR;
        byte fragG = vG;
        byte fragB = vB;
        byte fragA = vA;
        if (tme)
        {
            uint texColor = SampleTexture(in dc, s, t, q, u, v);
            byte texR = (byte)(texColor & 0xFF);
            byte texG = (byte)((texColor >> 8) & 0xFF);
            byte texB = (byte)((texColor >> 16) & 0xFF);
            byte texA = (byte)((texColor >> 24) & 0xFF);
            int tcc = dc.Tcc;
            int tfx = dc.Tfx;
            // Texture function 0 multiplies texture by vertex colour with 128 as unity, so texture
            // 200 with vertex 64 gives 100. Function 1 uses the texture unchanged. Functions 2 and
            // 3 multiply and then add vertex alpha, clamped to 255, and differ only in alpha. When
            // Tcc is 0 the vertex alpha is kept.
            switch (tfx)
            {
                case 0:
                    fragR = (byte)Math.Min(255, (texR * vR) >> 7);
                    fragG = (byte)Math.Min(255, (texG * vG) >> 7);
                    fragB = (byte)Math.Min(255, (texB * vB) >> 7);
                    fragA = tcc != 0 ? (byte)Math.Min(255, (texA * vA) >> 7) : vA;
                    break;
                case 1:
                    fragR = texR;
                    fragG = texG;
                    fragB = texB;
                    fragA = tcc != 0 ? texA : vA;
                    break;
                case 2:
                    fragR = (byte)Math.Min(255, ((texR * vR) >> 7) + vA);
                    fragG = (byte)Math.Min(255, ((texG * vG) >> 7) + vA);
                    fragB = (byte)Math.Min(255, ((texB * vB) >> 7) + vA);
                    fragA = tcc != 0 ? (byte)Math.Min(255, texA + vA) : vA;
                    break;
                case 3:
                    fragR = (byte)Math.Min(255, ((texR * vR) >> 7) + vA);
                    fragG = (byte)Math.Min(255, ((texG * vG) >> 7) + vA);
                    fragB = (byte)Math.Min(255, ((texB * vB) >> 7) + vA);
                    fragA = tcc != 0 ? texA : vA;
                    break;
            }

            if (EnableDebugLogging && TotalPrimitivesDrawn >= 301 && _uiShadeLogs < 25 && vA > 0 && texColor != 0)
            {
                _uiShadeLogs++;
                Console.WriteLine($"[UI TEXEL SAMPLE #{TotalPrimitivesDrawn}] p=({px},{py}) vRGBA=0x{vR:X2}{vG:X2}{vB:X2}{vA:X2} texColor=0x{texColor:X8} (tA=0x{texA:X2}) frag=0x{fragR:X2}{fragG:X2}{fragB:X2}{fragA:X2} tcc={tcc} tfx={tfx} TEX0=0x{Tex0[dc.Context]:X16}");
            }
        }

        bool writeColor = true;
        bool writeDepth = !zmsk;
        // Alpha test: atst 0 never passes, 1 always passes, and 2 to 7 compare fragment alpha with
        // Aref. On failure, afail 0 drops the pixel, 1 writes colour only, 2 writes depth only,
        // and 3 writes RGB only by masking the alpha byte of the frame write.
        if (ate)
        {
            bool alphaPassed = atst switch
            {
                0 => false,
                1 => true,
                2 => fragA < aref,
                3 => fragA <= aref,
                4 => fragA == aref,
                5 => fragA >= aref,
                6 => fragA > aref,
                7 => fragA != aref,
                _ => true,
            };
            if (!alphaPassed)
            {
                switch (afail)
                {
                    case 0:
                        return;
                    case 1:
                        writeDepth = false;
                        break;
                    case 2:
                        writeColor = false;
                        break;
                    case 3:
                        writeDepth = false;
                        fbmsk |= 0xFF000000;
                        break;
                }
            }
        }

        // Late depth test for contexts that could not test early, with the same masking and modes
        // as the early test.
        if (!earlyZPassed && zte)
        {
            testZ = zpsm switch
            {
                GsPsm.Psmz24 => z & 0xFFFFFF,
                GsPsm.Psmz16 or GsPsm.Psmz16S => z & 0xFFFF,
                _ => z,
            };
            uint currentZ = 0;
            bool depthPassed;
            if (ztst == 1)
            {
                depthPassed = true;
            }
            else if (ztst == 0)
            {
                depthPassed = false;
            }
            else
            {
                currentZ = ReadDepthPixel(zbpBlock, fbwPixels, zpsm, px, py);
                depthPassed = ztst switch
                {
                    2 => testZ >= currentZ,
                    3 => testZ > currentZ,
                    _ => true,
                };
            }

            if (!depthPassed)
            {
                if (CurrentFrame == 800)
                {
                    Interlocked.Increment(ref Frame800TotalZFail);
                    if ((px == 50 && py == 350) || (px == 550 && py == 100) || (px == 320 && py == 240))
                    {
                        Console.WriteLine($"[F800 LATE-ZFAIL ({px},{py})] pId={_frame800TotalPrims} src={_currentGifSource} testZ=0x{testZ:X} curZ=0x{currentZ:X} ztst={ztst} TBP0=0x{dc.Tbp0:X}");
                    }
                    else if (Interlocked.Increment(ref Frame800ZFailLogs) <= 25)
                    {
                        Console.WriteLine($"[F800 LATE-Z FAIL] src={_currentGifSource} px={px} py={py} testZ=0x{testZ:X8} ({testZ}) curZ=0x{currentZ:X8} ({currentZ}) ztst={ztst} zbpBlock=0x{zbpBlock:X} zpsm={zpsm} zmsk={zmsk}");
                    }
                }
                TotalPixelsZFailed++;
                return;
            }

            if (CurrentFrame == 800)
            {
                Interlocked.Increment(ref Frame800TotalZPass);
            }
        }

        // Depth is written only when testing is enabled and neither the depth mask nor an alpha
        // failure forbids it. The stored value is the masked Z.
        if (writeDepth && zte)
        {
            WriteDepthPixel(zbpBlock, fbwPixels, zpsm, px, py, testZ);
        }

        if (!writeColor)
        {
            return;
        }

        // The frame pixel is read only when blending or masking needs it and the destination-alpha
        // test has not already read it.
        if (!dstColorRead && (abe || fbmsk != 0))
        {
            dstColor = ReadFramePixel(fbpBlock, fbwPixels, fpsm, px, py);
        }

        // Blending computes ((A − B) × C >> 7) + D per channel. A, B and D pick source (0),
        // destination (1) or zero, and C picks source alpha, destination alpha or Fix. Example: A
        // source 200, B destination 100, C 64 and D destination 100 give (100 × 64 >> 7) + 100 =
        // 150. With Colclamp the result is clamped to 0-255, otherwise wrapped, so 300 becomes 255
        // or 44. Alpha is not blended.
        if (abe)
        {
            int specA = dc.SpecA;
            int specB = dc.SpecB;
            int specC = dc.SpecC;
            int specD = dc.SpecD;
            byte fix = dc.Fix;
            byte dstR = (byte)(dstColor & 0xFF);
            byte dstG = (byte)((dstColor >> 8) & 0xFF);
            byte dstB = (byte)((dstColor >> 16) & 0xFF);
            byte dstA = (byte)((dstColor >> 24) & 0xFF);
            int aR = SelectBlendRgb(specA, fragR, dstR);
            int aG = SelectBlendRgb(specA, fragG, dstG);
            int aB = SelectBlendRgb(specA, fragB, dstB);
            int bR = SelectBlendRgb(specB, fragR, dstR);
            int bG = SelectBlendRgb(specB, fragG, dstG);
            int bB = SelectBlendRgb(specB, fragB, dstB);
            int c = specC switch
            {
                0 => fragA,
                1 => dstA,
                2 => fix,
                _ => 0,
            };
            int dR = SelectBlendRgb(specD, fragR, dstR);
            int dG = SelectBlendRgb(specD, fragG, dstG);
            int dB = SelectBlendRgb(specD, fragB, dstB);
            int blendR = (((aR - bR) * c) >> 7) + dR;
            int blendG = (((aG - bG) * c) >> 7) + dG;
            int blendB = (((aB - bB) * c) >> 7) + dB;
            if (dc.Colclamp)
            {
                fragR = (byte)Math.Clamp(blendR, 0, 255);
                fragG = (byte)Math.Clamp(blendG, 0, 255);
                fragB = (byte)Math.Clamp(blendB, 0, 255);
            }
            else
            {
                fragR = (byte)(blendR & 0xFF);
                fragG = (byte)(blendG & 0xFF);
                fragB = (byte)(blendB & 0xFF);
            }
        }

        // When Fba is set, bit 31 is forced on. Set frame-mask bits keep the destination's bit, so
        // a mask of 0xFF000000 keeps the old alpha byte.
        uint newColor = fragR | (uint)fragG << 8 | (uint)fragB << 16 | (uint)fragA << 24;
        if (dc.Fba)
        {
            newColor |= 0x80000000;
        }
        uint maskedColor = (dstColor & fbmsk) | (newColor & ~fbmsk);

        if (CurrentFrame == 800)
        {
            Interlocked.Increment(ref Frame800TotalColorWritten);
            if (abe && fragA == 0)
            {
                Interlocked.Increment(ref Frame800TotalZeroAlpha);
            }
            if ((px == 50 && py == 350) || (px == 550 && py == 100) || (px == 320 && py == 240))
            {
                Console.WriteLine($"[F800 PIXEL ({px},{py})] pId={_frame800TotalPrims} src={_currentGifSource} zPass={earlyZPassed} fragRGBA=0x{fragR:X2}{fragG:X2}{fragB:X2}{fragA:X2} dst=0x{dstColor:X8} masked=0x{maskedColor:X8} FBP=0x{fbpBlock:X} ABE={abe} testZ={testZ} TBP0=0x{dc.Tbp0:X} psm={dc.Psm}");
            }
            else if (Interlocked.Increment(ref Frame800ZPassLogs) <= 25)
            {
                Console.WriteLine($"[F800 WRITE PIXEL] src={_currentGifSource} px={px} py={py} vRGBA=0x{vR:X2}{vG:X2}{vB:X2}{vA:X2} fragRGBA=0x{fragR:X2}{fragG:X2}{fragB:X2}{fragA:X2} dst=0x{dstColor:X8} masked=0x{maskedColor:X8} FBP=0x{fbpBlock:X} ABE={abe} testZ={testZ} TBP0=0x{dc.Tbp0:X}");
            }
        }

        if (EnableDebugLogging)
        {
            if ((TotalPrimitivesDrawn <= 70 && ((px == 0 && py == 0) || (px == 320 && py == 224)))
                || (TotalPrimitivesDrawn >= 301 && _uiShadeLogs < 25 && vA > 0 && (maskedColor & 0xFFFFFF) != 0))
            {
                if (TotalPrimitivesDrawn >= 301)
                {
                    _uiShadeLogs++;
                }
                Console.WriteLine($"[SHADE SAMPLE #{TotalPrimitivesDrawn}] p=({px},{py}) vRGBA=0x{vR:X2}{vG:X2}{vB:X2}{vA:X2} dstColor=0x{dstColor:X8} frag=0x{fragR:X2}{fragG:X2}{fragB:X2}{fragA:X2} new=0x{newColor:X8} masked=0x{maskedColor:X8} FBP=0x{fbpBlock:X} FPSM={fpsm} FBMSK=0x{fbmsk:X8}");
            }
        }

        // The write goes straight to Vram and marks it dirty; decoded textures are not invalidated
        // here.
        WriteFramePixel(fbpBlock, fbwPixels, fpsm, px, py, maskedColor);
        TotalPixelsWritten++;
        VramDirty = true;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static int SelectBlendRgb(int spec, byte cs, byte cd)
    {
        return spec switch
        {
            0 => cs,
            1 => cd,
            _ => 0,
        };
    }

    /// <summary>
    /// Reads from the decoded texture when the context has one, indexing row-major by Tw; otherwise
    /// it decodes the single texel from VRAM. Coordinates must already be wrapped into range.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private uint ReadSingleTexel(in GsDrawContext dc, int tx, int ty)
    {
        if (dc.DecodedTexture != null)
        {
            return dc.DecodedTexture[ty * dc.Tw + tx];
        }
        return ReadSingleTexelFromVram(in dc, tx, ty);
    }

    /// <summary>
    /// Decodes one texel to 32-bit RGBA according to its format. 24-bit takes Ta0 as alpha, except
    /// 0 when Aem is set and the colour is zero, and 16-bit goes through Expand16To32. Paletted
    /// formats look the index up in ClutTable, or in VRAM through LookupClutCsm1 when no table is
    /// prepared; that call's flag is true for 8-bit indices and false for 4-bit. Unknown formats
    /// read as 32-bit.
    /// </summary>
    private uint ReadSingleTexelFromVram(in GsDrawContext dc, int tx, int ty)
    {
        int tbp0 = dc.Tbp0;
        int tbw = dc.Tbw;
        GsPsm psm = dc.Psm;
        byte ta0 = dc.Ta0;
        byte ta1 = dc.Ta1;
        bool aem = dc.Aem;
        switch (psm)
        {
            case GsPsm.Psmct32:
                return GsSwizzle.ReadPixel32(Vram, tbp0, tbw, tx, ty, false);
            case GsPsm.Psmct24:
            {
                uint rgb = GsSwizzle.ReadPixel32(Vram, tbp0, tbw, tx, ty, false) & 0xFFFFFF;
                uint alpha = !aem || rgb != 0 ? ta0 : 0u;
                return rgb | alpha << 24;
            }
            case GsPsm.Psmct16:
            case GsPsm.Psmct16S:
                return GsSwizzle.Expand16To32(GsSwizzle.ReadPixel16(Vram, tbp0, tbw, tx, ty, psm == GsPsm.Psmct16S, false), ta0, ta1, aem);
            case GsPsm.Psmt8:
            {
                // 8-bit and 4-bit layouts use a width of at least 128 pixels. The H formats take
                // the index from the top byte of a 32-bit pixel, using bits 24-27 or 28-31 for the
                // 4-bit ones.
                byte index = GsSwizzle.ReadTexel8(Vram, tbp0, Math.Max(128, tbw), tx, ty);
                if (dc.ClutTable == null)
                {
                    return GsSwizzle.LookupClutCsm1(Vram, dc.Cbp, dc.Cpsm, dc.Csa, index, true, ta0, ta1, aem);
                }
                return dc.ClutTable[index];
            }
            case GsPsm.Psmt8H:
            {
                byte index = (byte)(GsSwizzle.ReadPixel32(Vram, tbp0, tbw, tx, ty, false) >> 24);
                if (dc.ClutTable == null)
                {
                    return GsSwizzle.LookupClutCsm1(Vram, dc.Cbp, dc.Cpsm, dc.Csa, index, true, ta0, ta1, aem);
                }
                return dc.ClutTable[index];
            }
            case GsPsm.Psmt4:
            {
                byte index = GsSwizzle.ReadTexel4(Vram, tbp0, Math.Max(128, tbw), tx, ty);
                if (dc.ClutTable == null)
                {
                    return GsSwizzle.LookupClutCsm1(Vram, dc.Cbp, dc.Cpsm, dc.Csa, index, false, ta0, ta1, aem);
                }
                return dc.ClutTable[index & 15];
            }
            case GsPsm.Psmt4HL:
            {
                byte index = (byte)((GsSwizzle.ReadPixel32(Vram, tbp0, tbw, tx, ty, false) >> 24) & 15);
                if (dc.ClutTable == null)
                {
                    return GsSwizzle.LookupClutCsm1(Vram, dc.Cbp, dc.Cpsm, dc.Csa, index, false, ta0, ta1, aem);
                }
                return dc.ClutTable[index & 15];
            }
            case GsPsm.Psmt4HH:
            {
                byte index = (byte)((GsSwizzle.ReadPixel32(Vram, tbp0, tbw, tx, ty, false) >> 28) & 15);
                if (dc.ClutTable == null)
                {
                    return GsSwizzle.LookupClutCsm1(Vram, dc.Cbp, dc.Cpsm, dc.Csa, index, false, ta0, ta1, aem);
                }
                return dc.ClutTable[index & 15];
            }
            default:
                return GsSwizzle.ReadPixel32(Vram, tbp0, tbw, tx, ty, false);
        }
    }

    /// <summary>
    /// Maps fragment coordinates to texels. With Fst, the integer UV (four fraction bits) is used;
    /// otherwise S and T are divided by Q and scaled by the texture size. Bilinear filtering blends
    /// the four texels around the sample point after a half-texel shift, and nearest sampling takes
    /// the floor.
    /// </summary>
    private uint SampleTexture(in GsDrawContext dc, float s, float t, float q, ushort u, ushort v)
    {
        int tw = dc.Tw;
        int th = dc.Th;
        int wms = dc.Wms;
        int wmt = dc.Wmt;
        uint minU = dc.MinU;
        uint maxU = dc.MaxU;
        uint minV = dc.MinV;
        uint maxV = dc.MaxV;
        bool fst = dc.Fst;

        if (dc.LinearFilter)
        {
            float texelU;
            float texelV;
            if (fst)
            {
                // Example: u = 40 is 2.5 texels; subtracting the half-texel offset gives 2.0, so
                // u0 is 2 with no fraction.
                texelU = u / 16f - 0.5f;
                texelV = v / 16f - 0.5f;
            }
            else
            {
                float invQ = q != 0f ? 1f / q : 1f;
                texelU = s * invQ * tw - 0.5f;
                texelV = t * invQ * th - 0.5f;
            }

            int u0 = (int)MathF.Floor(texelU);
            int v0 = (int)MathF.Floor(texelV);
            int u1 = u0 + 1;
            int v1 = v0 + 1;
            float fracU = texelU - u0;
            float fracV = texelV - v0;
            u0 = ApplyWrapMode(u0, tw, wms, minU, maxU);
            v0 = ApplyWrapMode(v0, th, wmt, minV, maxV);
            uint c00 = ReadSingleTexel(in dc, u0, v0);
            // A sample that lands exactly on a texel centre returns that texel without reading the
            // other three.
            if (fracU == 0f && fracV == 0f)
            {
                return c00;
            }

            u1 = ApplyWrapMode(u1, tw, wms, minU, maxU);
            v1 = ApplyWrapMode(v1, th, wmt, minV, maxV);
            uint c10 = ReadSingleTexel(in dc, u1, v0);
            uint c01 = ReadSingleTexel(in dc, u0, v1);
            uint c11 = ReadSingleTexel(in dc, u1, v1);

            // The fractions become 8-bit weights whose four products always sum to 65536, so >> 16
            // normalises each channel. Example: fracU 0.25 and fracV 0 put 192 × 256 on the left
            // texel and 64 × 256 on the right one.
            uint weightU = (uint)(fracU * 256f);
            uint weightV = (uint)(fracV * 256f);
            uint inverseU = 256u - weightU;
            uint inverseV = 256u - weightV;
            uint w00 = inverseU * inverseV;
            uint w10 = weightU * inverseV;
            uint w01 = inverseU * weightV;
            uint w11 = weightU * weightV;

            uint r = ((c00 & 0xFF) * w00 + (c10 & 0xFF) * w10 + (c01 & 0xFF) * w01 + (c11 & 0xFF) * w11) >> 16;
            uint g = (((c00 >> 8) & 0xFF) * w00 + ((c10 >> 8) & 0xFF) * w10 + ((c01 >> 8) & 0xFF) * w01 + ((c11 >> 8) & 0xFF) * w11) >> 16;
            uint b = (((c00 >> 16) & 0xFF) * w00 + ((c10 >> 16) & 0xFF) * w10 + ((c01 >> 16) & 0xFF) * w01 + ((c11 >> 16) & 0xFF) * w11) >> 16;
            uint a = (((c00 >> 24) & 0xFF) * w00 + ((c10 >> 24) & 0xFF) * w10 + ((c01 >> 24) & 0xFF) * w01 + ((c11 >> 24) & 0xFF) * w11) >> 16;
            return r | g << 8 | b << 16 | a << 24;
        }

        int texX;
        int texY;
        if (fst)
        {
            // For nearest sampling with Fst, dropping the four fraction bits gives the texel, so u
            // = 40 gives texel 2.
            texX = u >> 4;
            texY = v >> 4;
        }
        else
        {
            float invQ = q != 0f ? 1f / q : 1f;
            texX = (int)MathF.Floor(s * invQ * tw);
            texY = (int)MathF.Floor(t * invQ * th);
        }
        texX = ApplyWrapMode(texX, tw, wms, minU, maxU);
        texY = ApplyWrapMode(texY, th, wmt, minV, maxV);
        return ReadSingleTexel(in dc, texX, texY);
    }

    /// <summary>
    /// Mode 0 repeats by masking with size − 1, which works as a modulo only for power-of-two sizes
    /// (size 256 and coordinate −1 give 255). Mode 1 clamps to the texture and mode 2 clamps to
    /// [min, max]. Mode 3 uses min as an AND mask and max as OR bits, so 50 &amp; 0x0F | 0x20 = 34.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static int ApplyWrapMode(int coord, int size, int mode, uint min, uint max)
    {
        return mode switch
        {
            0 => coord & (size - 1),
            1 => Math.Clamp(coord, 0, size - 1),
            2 => Math.Clamp(coord, (int)min, (int)max),
            _ => (coord & (int)min) | (int)max,
        };
    }

    /// <summary>
    /// Returns a frame pixel as 32-bit RGBA. 16-bit pixels expand through Expand16To32 with Ta0 0
    /// and Ta1 128, 24-bit pixels have bit 31 forced on, and other formats are returned as stored.
    /// The destination-alpha test reads bit 31 of this value.
    /// </summary>
    public uint ReadFramePixel(int fbpBlock, int fbwPixels, GsPsm fpsm, int x, int y)
    {
        if (fpsm == GsPsm.Psmct16 || fpsm == GsPsm.Psmct16S)
        {
            return GsSwizzle.Expand16To32(GsSwizzle.ReadPixel16(Vram, fbpBlock, fbwPixels, x, y, fpsm == GsPsm.Psmct16S, false), 0, 128, false);
        }
        uint pixel = GsSwizzle.ReadPixel32(Vram, fbpBlock, fbwPixels, x, y, false);
        if (fpsm != GsPsm.Psmct24)
        {
            return pixel;
        }
        return pixel | 0x80000000;
    }

    /// <summary>
    /// Stores a 32-bit colour in the frame's format: packed to 16 bits, the low 24 bits with the
    /// old top byte kept, or the full word.
    /// </summary>
    public void WriteFramePixel(int fbpBlock, int fbwPixels, GsPsm fpsm, int x, int y, uint c32)
    {
        if (fpsm == GsPsm.Psmct16 || fpsm == GsPsm.Psmct16S)
        {
            GsSwizzle.WritePixel16(Vram, fbpBlock, fbwPixels, x, y, GsSwizzle.Pack32To16(c32), fpsm == GsPsm.Psmct16S, false);
            return;
        }
        if (fpsm == GsPsm.Psmct24)
        {
            int address = GsSwizzle.GetPixelByteAddress32(fbpBlock, fbwPixels, x, y, false);
            uint old = BinaryPrimitives.ReadUInt32LittleEndian(Vram.AsSpan(address, 4));
            BinaryPrimitives.WriteUInt32LittleEndian(Vram.AsSpan(address, 4), (old & 0xFF000000) | (c32 & 0xFFFFFF));
            return;
        }
        GsSwizzle.WritePixel32(Vram, fbpBlock, fbwPixels, x, y, c32, false);
    }

    /// <summary>
    /// Returns 16 bits for the 16-bit depth formats, the low 24 bits for 24-bit and the full word
    /// otherwise, matching how incoming Z is masked before the comparison.
    /// </summary>
    public uint ReadDepthPixel(int zbpBlock, int fbwPixels, GsPsm zpsm, int x, int y)
    {
        if (zpsm == GsPsm.Psmz16 || zpsm == GsPsm.Psmz16S)
        {
            return GsSwizzle.ReadPixel16(Vram, zbpBlock, fbwPixels, x, y, zpsm == GsPsm.Psmz16S, true);
        }
        uint depth = GsSwizzle.ReadPixel32(Vram, zbpBlock, fbwPixels, x, y, true);
        if (zpsm != GsPsm.Psmz24)
        {
            return depth;
        }
        return depth & 0xFFFFFF;
    }

    /// <summary>
    /// Counterpart of ReadDepthPixel; the 24-bit path keeps the top byte already stored in the
    /// word.
    /// </summary>
    public void WriteDepthPixel(int zbpBlock, int fbwPixels, GsPsm zpsm, int x, int y, uint z)
    {
        if (zpsm == GsPsm.Psmz16 || zpsm == GsPsm.Psmz16S)
        {
            GsSwizzle.WritePixel16(Vram, zbpBlock, fbwPixels, x, y, (ushort)z, zpsm == GsPsm.Psmz16S, true);
            return;
        }
        if (zpsm == GsPsm.Psmz24)
        {
            int address = GsSwizzle.GetPixelByteAddress32(zbpBlock, fbwPixels, x, y, true);
            uint old = BinaryPrimitives.ReadUInt32LittleEndian(Vram.AsSpan(address, 4));
            BinaryPrimitives.WriteUInt32LittleEndian(Vram.AsSpan(address, 4), (old & 0xFF000000) | (z & 0xFFFFFF));
            return;
        }
        GsSwizzle.WritePixel32(Vram, zbpBlock, fbwPixels, x, y, z, true);
    }

    /// <summary>
    /// Fills the rectangle from (0,0) one pixel at a time; a zero width or height writes nothing.
    /// </summary>
    public void ClearDepthBuffer(int zbpBlock, int fbwPixels, int width, int height, GsPsm zpsm, uint clearZ)
    {
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                WriteDepthPixel(zbpBlock, fbwPixels, zpsm, x, y, clearZ);
            }
        }
    }

    /// <summary>
    /// Colour counterpart of ClearDepthBuffer. It goes through WriteFramePixel, so each format's
    /// partial-write rules apply.
    /// </summary>
    public void ClearFrameBuffer(int fbpBlock, int fbwPixels, int width, int height, GsPsm fpsm, uint clearColor)
    {
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                WriteFramePixel(fbpBlock, fbwPixels, fpsm, x, y, clearColor);
            }
        }
    }

    /// <summary>
    /// Copies the top-left width × height of a context's frame buffer into outputPixels as RGBA,
    /// after flushing deferred sprite writes. Alpha is doubled and capped, so 0x40 becomes 0x80 and
    /// 0x80 becomes 0xFF. outputPixels must hold at least width × height values.
    /// </summary>
    public void ExtractFrameBufferRgba32(Span<uint> outputPixels, int width, int height, int context = 0)
    {
        FlushAllDeferredSpriteVram();
        ulong frame = Frame[context];
        int fbpBlock = (int)(frame & 0x1FF) * 32;
        int fbwPixels = Math.Max(1, (int)((frame >> 16) & 0x3F)) * 64;
        GsPsm fpsm = (GsPsm)(byte)((frame >> 24) & 0x3F);
        for (int y = 0; y < height; y++)
        {
            int rowStart = y * width;
            for (int x = 0; x < width; x++)
            {
                uint pixel = ReadFramePixel(fbpBlock, fbwPixels, fpsm, x, y);
                uint alpha = Math.Min(255u, ((pixel >> 24) & 0xFF) * 2u);
                outputPixels[rowStart + x] = (pixel & 0xFFFFFF) | alpha << 24;
            }
        }
    }

    public long TextureContentVerified { get; private set; }
    public long TextureContentReuseHits { get; private set; }
    public long TextureContentReuseMisses { get; private set; }
    public long TextureContentReuseBytes => _textureVersionBytes;

    /// <summary>
    /// Decides whether a decoded texture may join content-based reuse and returns its source byte
    /// range: the block range × 256, with the start wrapped by the VRAM mask. It requires reuse
    /// enabled, OpenGL mode, at most 512 KiB, a prepared palette for paletted formats, and the
    /// 32-bit, 16-bit, 8-bit or 4-bit format. Example: 32-bit 256×256 at width 256 spans 1024
    /// blocks, 262144 bytes, so it qualifies.
    /// </summary>
    private bool CanRetainTexture(in GsDrawContext dc, int startBlock, int endBlock, out int start, out int length)
    {
        start = (startBlock * 256) & GsSwizzle.VramByteMask;
        length = (endBlock - startBlock + 1) * 256;
        bool canRetain = EnableTextureContentReuse && Mode == GsRendererMode.OpenGl && length > 0
            && length <= TextureReuseMaxSource && (!IsPalettedPsm(dc.Psm) || dc.ClutTable != null);
        if (canRetain)
        {
            canRetain = dc.Psm is GsPsm.Psmct32 or GsPsm.Psmct16 or GsPsm.Psmct16S or GsPsm.Psmt8 or GsPsm.Psmt4;
        }
        return canRetain;
    }

    /// <summary>
    /// Hashes the texture's source bytes. Any part that wraps past the end of VRAM is read from its
    /// start, hashed separately and folded in after a one-bit rotation. The format key has Tbp0 and
    /// Cbp zeroed, so identical bytes at different addresses give equal keys. The palette is not
    /// hashed; it is compared separately.
    /// </summary>
    private TextureReuseKey TextureContentKey(GsTexCacheKey key, int start, int length)
    {
        int firstLength = Math.Min(length, Vram.Length - start);
        ulong hash = ComputeTextureBytesHash64(Vram.AsSpan(start, firstLength));
        if (firstLength != length)
        {
            hash ^= BitOperations.RotateLeft(ComputeTextureBytesHash64(Vram.AsSpan(0, length - firstLength)), 1);
        }
        return new TextureReuseKey(key with { Tbp0 = 0, Cbp = 0 }, hash);
    }

    /// <summary>
    /// Finds a retained version with the same format and hash, then confirms it by comparing every
    /// source byte and the palette, so a hash collision cannot return the wrong pixels. A hit moves
    /// the version to the newest end of the LRU and returns a new entry that shares its pixel array
    /// but carries this texture's own block ranges.
    /// </summary>
    private bool TryReuseTexture(GsTexCacheKey key, in GsDrawContext dc, int start, int length, [NotNullWhen(true)] out GsCachedTexEntry? entry)
    {
        TextureReuseKey reuseKey = TextureContentKey(key, start, length);
        if (_textureVersions.TryGetValue(reuseKey, out List<TextureVersion>? versions))
        {
            int firstLength = Math.Min(length, Vram.Length - start);
            foreach (TextureVersion version in versions)
            {
                if (version.Source.Length != length
                    || !Vram.AsSpan(start, firstLength).SequenceEqual(version.Source.AsSpan(0, firstLength))
                    || !Vram.AsSpan(0, length - firstLength).SequenceEqual(version.Source.AsSpan(firstLength)))
                {
                    continue;
                }

                ReadOnlySpan<uint> palette = IsPalettedPsm(dc.Psm) ? dc.ClutTable : ReadOnlySpan<uint>.Empty;
                if (!palette.SequenceEqual(version.Palette))
                {
                    continue;
                }

                _textureVersionLru.Remove(version.Node);
                _textureVersionLru.AddLast(version.Node);

                // When the verification variable is set, the reused pixels and hash are checked
                // against a fresh decode, and any mismatch throws.
                if (VerifyTextureContentReuse)
                {
                    uint[] fresh = new uint[dc.Tw * dc.Th];
                    DecodeTexturePixels(in dc, fresh);
                    if (!fresh.AsSpan().SequenceEqual(version.Entry.Pixels.AsSpan(0, fresh.Length)))
                    {
                        throw new InvalidOperationException($"Texture reuse differs from fresh decode: {dc.Psm} {dc.Tw}x{dc.Th} TBP={dc.Tbp0:X}");
                    }
                    if (version.Entry.HasHash && ComputePixelsHash64(fresh, fresh.Length) != version.Entry.Hash64)
                    {
                        throw new InvalidOperationException("Texture reuse hash differs from fresh decode");
                    }
                    TextureContentVerified++;
                }

                TextureContentReuseHits++;
                // Both the retained entry and the new one are marked shared, so neither pixel
                // array returns to the pool while the other still uses it.
                version.Entry.SharedWithBatch = true;
                bool paletted = IsPalettedPsm(dc.Psm);
                entry = new GsCachedTexEntry
                {
                    StartBlock = dc.Tbp0,
                    EndBlock = dc.Tbp0 + length / 256 - 1,
                    ClutStartBlock = paletted ? dc.Cbp : 0,
                    ClutEndBlock = paletted ? dc.Cbp + 3 : -1,
                    Pixels = version.Entry.Pixels,
                    Hash64 = version.Entry.Hash64,
                    HasHash = version.Entry.HasHash,
                    SharedWithBatch = true
                };
                return true;
            }
        }

        TextureContentReuseMisses++;
        entry = null;
        return false;
    }

    /// <summary>
    /// Copies the texture's source bytes, wrapping as TextureContentKey does, and its palette into
    /// a new version tied to entry. The version is appended as the newest. The oldest versions are
    /// then evicted until the total is within 64 MiB and there are at most 1024 versions.
    /// </summary>
    private void RetainTexture(GsTexCacheKey key, in GsDrawContext dc, int start, int length, GsCachedTexEntry entry)
    {
        TextureReuseKey reuseKey = TextureContentKey(key, start, length);
        if (!_textureVersions.TryGetValue(reuseKey, out List<TextureVersion>? versions))
        {
            versions = new List<TextureVersion>(4);
            _textureVersions.Add(reuseKey, versions);
        }

        byte[] source = new byte[length];
        int firstLength = Math.Min(length, Vram.Length - start);
        Vram.AsSpan(start, firstLength).CopyTo(source);
        Vram.AsSpan(0, length - firstLength).CopyTo(source.AsSpan(firstLength));

        uint[] palette = IsPalettedPsm(dc.Psm)
            ? dc.ClutTable?.ToArray() ?? Array.Empty<uint>()
            : Array.Empty<uint>();

        var version = new TextureVersion
        {
            Key = reuseKey,
            Source = source,
            Palette = palette,
            Entry = entry
        };
        entry.RetainedForReuse = true;
        versions.Add(version);
        version.Node = _textureVersionLru.AddLast(version);
        _textureVersionBytes += version.Bytes;
        while (_textureVersionBytes > TextureReuseBudget || _textureVersionLru.Count > MaxSpriteBakeCacheEntries)
        {
            RemoveTextureVersion(_textureVersionLru.First!.Value);
        }
    }

    /// <summary>
    /// Drops every retained version and clears RetainedForReuse on their entries, so those pixel
    /// arrays can be pooled once their cache entries are invalidated.
    /// </summary>
    private void ClearTextureVersions()
    {
        foreach (TextureVersion version in _textureVersionLru)
        {
            version.Entry.RetainedForReuse = false;
        }
        _textureVersions.Clear();
        _textureVersionLru.Clear();
        _textureVersionBytes = 0;
    }

    /// <summary>
    /// Removes one version from the LRU, the byte total and its key's list, and removes the list
    /// itself when it becomes empty.
    /// </summary>
    private void RemoveTextureVersion(TextureVersion version)
    {
        _textureVersionLru.Remove(version.Node);
        _textureVersionBytes -= version.Bytes;
        version.Entry.RetainedForReuse = false;
        List<TextureVersion> versions = _textureVersions[version.Key];
        versions.Remove(version);
        if (versions.Count == 0)
        {
            _textureVersions.Remove(version.Key);
        }
    }

    /// <summary>
    /// Hashes the first count pixels as raw bytes, so elements past count do not affect the result.
    /// </summary>
    private static ulong ComputePixelsHash64(uint[] pixels, int count)
    {
        return ComputeTextureBytesHash64(MemoryMarshal.AsBytes(pixels.AsSpan(0, count)));
    }

    /// <summary>
    /// One mixing round: adds the input times a fixed odd constant, rotates left by 31 and
    /// multiplies by a second odd constant, all with wrap-around arithmetic.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static ulong TextureHashRound(ulong accumulator, ulong input)
    {
        unchecked
        {
            return BitOperations.RotateLeft(accumulator + input * 14029467366897019727UL, 31) * 11400714785074694791UL;
        }
    }

    /// <summary>
    /// Static, so one switch controls debug output for every instance.
    /// </summary>
    public static bool EnableDebugLogging { get; set; }

    /// <summary>
    /// Frame-800 diagnostic counters. They are static, so every instance shares them, and
    /// ShadeAndWritePixel updates the public ones with Interlocked.
    /// </summary>
    private static int _frame800Vu1TriCount;
    private static int _frame800OtherTriCount;
    private static int _frame800SpriteCount;
    private static int _frame800TotalPrims;
    public static int Frame800ZFailLogs;
    public static int Frame800ZPassLogs;
    public static int Frame800TotalZPass;
    public static int Frame800TotalZFail;
    public static int Frame800TotalZeroAlpha;
    public static int Frame800TotalColorWritten;

    /// <summary>
    /// Read once when the type is initialised; only the exact value "1" turns verification on.
    /// </summary>
    private static readonly bool VerifyTextureContentReuse =
        Environment.GetEnvironmentVariable("CASTAWAY_VERIFY_TEXTURE_REUSE") == "1";

    /// <summary>
    /// Value-equality key for the decoded texture cache. GetOrDecodeTexture zeroes the fields a
    /// format does not use before building it.
    /// </summary>
    private readonly record struct GsTexCacheKey(
        int Tbp0, int Tbw, GsPsm Psm, int Tw, int Th, int Cbp, GsPsm Cpsm, int Csa, byte Ta0, byte Ta1, bool Aem);

    private readonly record struct GsSpriteWriteSignature(
        ulong SrcHash64, int SrcTw, int SrcTh, int ClipX1, int ClipY1,
        int Fx0Bits, int Fy0Bits, int Fx1Bits, int Fy1Bits,
        ushort U0, ushort V0, ushort U1, ushort V1,
        int S0Bits, int T0Bits, int S1Bits, int T1Bits, int Q1Bits,
        ulong Tex0Mask, ulong ClampReg, byte VR, byte VG, byte VB, byte VA, byte Flags);

    /// <summary>
    /// A decoded texture plus the inclusive block ranges it was read from. A ClutEndBlock below
    /// ClutStartBlock, such as -1 against 0, means there is no palette range. SharedWithBatch and
    /// RetainedForReuse each keep Pixels out of the buffer pool.
    /// </summary>
    private sealed class GsCachedTexEntry
    {
        public int StartBlock;
        public int EndBlock;
        public int ClutStartBlock;
        public int ClutEndBlock;
        public ulong Hash64;
        public bool HasHash;
        public bool SharedWithBatch;
        public bool RetainedForReuse;
        public bool HasWriteSig;
        public GsSpriteWriteSignature WriteSig;
        public uint[] Pixels = Array.Empty<uint>();
    }

    private sealed class GsBakedSpriteEntry
    {
        public ulong DstHash64;
        public uint[] Pixels = Array.Empty<uint>();
    }

    /// <summary>
    /// A sprite's pixels waiting for a swizzled 32-bit write to VRAM. The inclusive block range
    /// decides when an overlapping access must flush it.
    /// </summary>
    private readonly record struct DeferredSpriteVramWrite(
        int FbpBlock, int FbwPixels, int Width, int Height, int StartBlock, int EndBlock, uint[] Pixels);

    /// <summary>
    /// Key for content reuse: the format with addresses zeroed, plus the hash of the source bytes.
    /// </summary>
    private readonly record struct TextureReuseKey(GsTexCacheKey Format, ulong SourceHash);

    /// <summary>
    /// One retained copy of a texture's source bytes and palette, together with the decoded entry
    /// they produced. Node is its place in the LRU list.
    /// </summary>
    private sealed class TextureVersion
    {
        public required TextureReuseKey Key;
        public required byte[] Source;
        public required uint[] Palette;
        public required GsCachedTexEntry Entry;
        public LinkedListNode<TextureVersion> Node = null!;

        /// <summary>
        /// Footprint counted against the 64 MiB budget: the source bytes plus four bytes per
        /// palette entry and four per pixel.
        /// </summary>
        public long Bytes => Source.Length + Palette.Length * 4L + Entry.Pixels.Length * 4L;
    }
}
