namespace Castaway.GsRenderer.Diagnostics;

using System.Text;
using Castaway.GsRenderer.Gs;
using Castaway.GsRenderer.Vu1;

/// <summary>
/// Aggregated statistics per GIF source within a frame.
/// </summary>
public sealed class GifSourceStats
{
    /// <summary>Number of packets observed.</summary>
    public int Packets;

    /// <summary>Sum of packet payload bytes.</summary>
    public long TotalBytes;
}

/// <summary>
/// Key for GS bucket aggregation: identifies a unique (FBP, FPSM, TBP0, TME, ABE, ATE, ZTE) triangle-pass combination.
/// </summary>
/// <param name="FbpBlock">GS frame buffer page block index (FBP field).</param>
/// <param name="Fpsm">Frame buffer pixel storage format.</param>
/// <param name="Tbp0">Texture 0 block pointer (TBP0 field).</param>
/// <param name="Tme">Texture mapping enable flag.</param>
/// <param name="Abe">Alpha blend enable flag.</param>
/// <param name="Ate">Alpha test enable flag.</param>
/// <param name="Zte">Z-buffer test enable flag.</param>
public readonly record struct SoftTriBucketKey(int FbpBlock, GsPsm Fpsm, int Tbp0, bool Tme, bool Abe, bool Ate, bool Zte);

/// <summary>
/// Aggregated timing and count statistics for one GS bucket.
/// </summary>
public sealed class SoftTriBucketStats
{
    /// <summary>Number of times this bucket rasterised.</summary>
    public int Count;

    /// <summary>Total wall-clock ticks spent rasterising this bucket.</summary>
    public long TotalTicks;
}

/// <summary>
/// Texture transfer aggregation key: identifies a (kind, source/destination block pair, PSM, dimensions) combination.
/// </summary>
/// <param name="Kind">Transfer kind identifier (e.g. "HOST->LOCAL", "LOCAL->LOCAL").</param>
/// <param name="SrcBlock">Source block pointer.</param>
/// <param name="DstBlock">Destination block pointer.</param>
/// <param name="Psm">Pixel storage format.</param>
/// <param name="Width">Transfer width in pixels.</param>
/// <param name="Height">Transfer height in pixels.</param>
public readonly record struct TrxBucketKey(string Kind, int SrcBlock, int DstBlock, GsPsm Psm, int Width, int Height);

/// <summary>
/// Aggregated statistics for one texture transfer bucket.
/// </summary>
public sealed class TrxBucketStats
{
    /// <summary>Number of transfers observed.</summary>
    public int Count;

    /// <summary>Total bytes transferred.</summary>
    public long TotalBytes;

    /// <summary>Total wall-clock ticks spent transferring.</summary>
    public long TotalTicks;
}

/// <summary>
/// Aggregated VU1 GIF-pump statistics per callee address.
/// </summary>
public sealed class Vu1BucketStats
{
    /// <summary>Number of times the GIF pump returned from this callee.</summary>
    public int Calls;

    /// <summary>Total bundles counted for this callee.</summary>
    public long TotalBundles;

    /// <summary>Total XGKICKs.</summary>
    public long TotalXgKicks;

    /// <summary>Total wall-clock ticks spent in GIF pump from this callee.</summary>
    public long TotalTicks;
}

/// <summary>
/// Records detailed per-frame rendering diagnostics: GS state, GIF packets, and per-bucket timing for sprites, triangles, texture transfers and VU1 calls.
/// </summary>
public sealed class FrameProfileRecorder
{
    /// <summary>Gets the list of recorded GIF packets dispatched during the frame.</summary>
    public System.Collections.Generic.List<RecordedGifPacket> GifPackets { get; } = new(2048);

    /// <summary>Gets the GIF source statistics (per-PATH packet and byte count aggregates).</summary>
    public System.Collections.Generic.Dictionary<string, GifSourceStats> GifSources { get; } = new(StringComparer.Ordinal);

    /// <summary>Gets the soft-rasterizer per-bucket statistics (sprite draws aggregated by FBP/TBP0/PSM).</summary>
    public System.Collections.Generic.Dictionary<SoftSprBucketKey, SoftSprBucketStats> SoftSprBuckets { get; } = new(128);

    /// <summary>Gets the soft-rasterizer per-bucket statistics (triangle draws aggregated by FBP/TBP0/PSM).</summary>
    public System.Collections.Generic.Dictionary<SoftTriBucketKey, SoftTriBucketStats> SoftTriBuckets { get; } = new(32);

    /// <summary>Gets the soft-rasterizer per-bucket statistics (transfers aggregated by kind/source/destination/PSM/dimensions).</summary>
    public System.Collections.Generic.Dictionary<TrxBucketKey, TrxBucketStats> TrxBuckets { get; } = new(32);

    /// <summary>Gets the VU pump statistics per callee address (XGKICKs and ticks per callee).</summary>
    public System.Collections.Generic.Dictionary<ushort, Vu1BucketStats> Vu1Buckets { get; } = new(32);

    /// <summary>Gets or sets the frame index captured for reporting.</summary>
    public int CapturedFrame { get; set; }

    /// <summary>Gets or sets the snapshot of GS state captured at the beginning of the frame.</summary>
    public GsSnapshotState InitialGsState { get; set; }

    /// <summary>Gets or sets the DISPFB1 register value at frame capture.</summary>
    public ulong Dispfb1 { get; set; }

    /// <summary>Gets or sets the DISPFB2 register value at frame capture.</summary>
    public ulong Dispfb2 { get; set; }

    /// <summary>Gets or sets the END_FRAME0 register value at frame capture.</summary>
    public ulong EndFrame0 { get; set; }

    /// <summary>Gets or sets the back-batch draw call count before the swap.</summary>
    public int BackBatchDrawCallsBeforeSwap { get; set; }

    /// <summary>Gets or sets the back-batch vertex count before the swap.</summary>
    public int BackBatchVerticesBeforeSwap { get; set; }

    /// <summary>Gets or sets the front-batch draw call count at present.</summary>
    public int FrontBatchDrawCallsAtPresent { get; set; }

    /// <summary>Gets or sets the front-batch vertex count at present.</summary>
    public int FrontBatchVerticesAtPresent { get; set; }

    /// <summary>Gets or sets the wall-clock ticks for the frame update.</summary>
    public long FrameUpdateTicks { get; set; }

    /// <summary>Gets or sets the wall-clock ticks spent rendering the batch.</summary>
    public long RenderBatchTicks { get; set; }

    /// <summary>Gets or sets the change in VIF1 ticks across the frame.</summary>
    public long Vif1TicksDelta { get; set; }

    /// <summary>Gets or sets the change in VU1 ticks across the frame.</summary>
    public long Vu1TicksDelta { get; set; }

    /// <summary>Gets or sets the change in GIF ticks across the frame.</summary>
    public long GifTicksDelta { get; set; }

    /// <summary>Gets or sets the change in transfer ticks across the frame.</summary>
    public long TrxTicksDelta { get; set; }

    /// <summary>Gets or sets the change in soft-triangle ticks across the frame.</summary>
    public long SoftTriTicksDelta { get; set; }

    /// <summary>Gets or sets the change in soft-sprite ticks across the frame.</summary>
    public long SoftSprTicksDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 transfer count across the frame.</summary>
    public long Vif1TransfersDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 transferred bytes across the frame.</summary>
    public long Vif1BytesDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 command count across the frame.</summary>
    public long Vif1CommandsDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 unpacked quadwords across the frame.</summary>
    public long Vif1UnpackQwordsDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 fast unpacks across the frame.</summary>
    public long Vif1UnpackFastDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 slow unpacks across the frame.</summary>
    public long Vif1UnpackSlowDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 fast staged count across the frame.</summary>
    public long Vif1StagedFastDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 slow staged count across the frame.</summary>
    public long Vif1StagedSlowDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 staged bytes across the frame.</summary>
    public long Vif1StagedBytesDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 unknown command count across the frame.</summary>
    public long Vif1UnknownCmdDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 MPG calls across the frame.</summary>
    public long Vif1MpgCallsDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 MPG bytes across the frame.</summary>
    public long Vif1MpgBytesDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 unpack ticks across the frame.</summary>
    public long Vif1UnpackTicksDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 microprogram callback ticks across the frame.</summary>
    public long Vif1MicroCbTicksDelta { get; set; }

    /// <summary>Gets or sets the change in VIF1 direct GIF ticks across the frame.</summary>
    public long Vif1DirectGifTicksDelta { get; set; }

    /// <summary>
    /// Reserved at 65536 chars so a frame's appends rarely regrow it. Nothing in this class clears
    /// the builder or resets the count, so both keep growing for the life of this recorder.
    /// </summary>
    private readonly StringBuilder _vu1SkinDiag = new(65536);

    /// <summary>Gets the number of VU1 skin diagnostic lines appended this frame.</summary>
    public int Vu1SkinDiagCount { get; private set; }

    /// <summary>
    /// Appends a line to the VU1 skin diagnostic report.
    /// </summary>
    /// <param name="text">The text line to append (a newline is added automatically).</param>
    public void AppendVu1SkinDiag(string text)
    {
        this._vu1SkinDiag.AppendLine(text);
        // The count goes up once per call, not once per newline, so a text that holds its own line
        // breaks still counts as one line.
        this.Vu1SkinDiagCount++;
    }

    /// <summary>
    /// Returns the accumulated VU1 skin diagnostic report as a single string.
    /// </summary>
    public string GetVu1SkinDiagReport() => this._vu1SkinDiag.ToString();

    /// <summary>Records a GIF packet into the frame profile under the specified source label (cloned to isolate from source buffers).</summary>
    /// <param name="source">Source label (e.g. "PATH1", "PATH3", "DIRECT-PATH2").</param>
    /// <param name="data">The packet bytes.</param>
    public void RecordGifPacket(string source, ReadOnlySpan<byte> data)
    {
        // ToArray copies the span, so the recorded packet stays intact when the caller reuses or
        // frees its buffer. The cost is one allocation per packet.
        this.GifPackets.Add(new RecordedGifPacket(source, data.ToArray()));
        // One lookup when the source is already known. The first packet from a new label creates a
        // zeroed entry. Labels are compared ordinally, so "PATH1" and "path1" land in separate
        // entries.
        if (!this.GifSources.TryGetValue(source, out GifSourceStats? stats))
        {
            stats = new GifSourceStats();
            this.GifSources[source] = stats;
        }

        stats.Packets++;
        // An empty span still counts as a packet but adds 0 bytes, so Packets can be nonzero while
        // TotalBytes is 0.
        stats.TotalBytes += data.Length;
    }

    /// <summary>Records a sprite draw into the per-bucket profile, accumulating counts and timing.</summary>
    /// <param name="key">Bucket key.</param>
    /// <param name="clipX0">Clip region X0 coordinate.</param>
    /// <param name="clipY0">Clip region Y0 coordinate.</param>
    /// <param name="clipX1">Clip region X1 coordinate.</param>
    /// <param name="clipY1">Clip region Y1 coordinate.</param>
    /// <param name="pixels">Number of pixels rasterised.</param>
    /// <param name="ticks">Wall-clock ticks spent rasterising this sprite.</param>
    public void RecordSoftSprite(in SoftSprBucketKey key, int clipX0, int clipY0, int clipX1, int clipY1, int pixels, long ticks)
    {
        // Record-struct keys compare by value across all their fields, so any field that differs
        // starts a new bucket.
        if (!this.SoftSprBuckets.TryGetValue(key, out SoftSprBucketStats? stats))
        {
            stats = new SoftSprBucketStats();
            this.SoftSprBuckets[key] = stats;
        }

        stats.Count++;
        stats.TotalPixels += pixels;
        stats.TotalTicks += ticks;
        // The clip rectangle is last-write-wins rather than aggregated, so the bucket shows only
        // the clip of the most recent sprite that hit it.
        stats.LastClipX0 = clipX0;
        stats.LastClipY0 = clipY0;
        stats.LastClipX1 = clipX1;
        stats.LastClipY1 = clipY1;
    }

    /// <summary>Records a triangle draw into the per-bucket profile, accumulating counts and timing.</summary>
    /// <param name="key">Bucket key.</param>
    /// <param name="ticks">Wall-clock ticks spent rasterising this triangle.</param>
    public void RecordSoftTriangle(in SoftTriBucketKey key, long ticks)
    {
        // The key compares all seven fields. For example, two passes with the same FBP and TBP0
        // that differ only in ABE land in two buckets.
        if (!this.SoftTriBuckets.TryGetValue(key, out SoftTriBucketStats? stats))
        {
            stats = new SoftTriBucketStats();
            this.SoftTriBuckets[key] = stats;
        }

        stats.Count++;
        stats.TotalTicks += ticks;
    }

    /// <summary>Records a texture transfer into the per-bucket profile, accumulating counts, bytes, and timing.</summary>
    /// <param name="key">Bucket key.</param>
    /// <param name="bytes">Bytes transferred.</param>
    /// <param name="ticks">Wall-clock ticks spent transferring.</param>
    public void RecordTransfer(in TrxBucketKey key, long bytes, long ticks)
    {
        // Kind is a string inside the key, so the key compares it with default string equality.
        // Width and Height are part of the key too, so a 64x64 and a 64x32 upload to the same
        // blocks are counted apart.
        if (!this.TrxBuckets.TryGetValue(key, out TrxBucketStats? stats))
        {
            stats = new TrxBucketStats();
            this.TrxBuckets[key] = stats;
        }

        stats.Count++;
        // Bytes is whatever the caller passes. It is not derived here from Width, Height and Psm.
        stats.TotalBytes += bytes;
        stats.TotalTicks += ticks;
    }

    /// <summary>Records a VU1 GIF-pump callee run into the per-callee profile, accumulating counts and timing.</summary>
    /// <param name="startByteAddr">Program byte offset that the GIF pump ran from.</param>
    /// <param name="ticks">Wall-clock ticks spent running this callee's program.</param>
    /// <param name="bundles">Bundle count for this run.</param>
    /// <param name="xgKicks">Number of XGKICKs issued during this run.</param>
    public void RecordVu1Call(ushort startByteAddr, long ticks, long bundles, long xgKicks)
    {
        // Keyed only by the start byte address, so different programs run from the same address
        // merge into one entry.
        if (!this.Vu1Buckets.TryGetValue(startByteAddr, out Vu1BucketStats? stats))
        {
            stats = new Vu1BucketStats();
            this.Vu1Buckets[startByteAddr] = stats;
        }

        // Per-call averages come from the totals. For example, runs of 400, 420 and 410 bundles
        // give TotalBundles 1230 over 3 calls, which is 410 bundles per call.
        stats.Calls++;
        stats.TotalTicks += ticks;
        stats.TotalBundles += bundles;
        stats.TotalXgKicks += xgKicks;
    }
}
