/*
 * Builds a diagnostic folder under Snapshots for one captured frame. It writes the OpenGL
 * ReadPixels image, a text performance profile taken from the recorder's counters, an optional VU1
 * skin report, a dump of the front batch's draw calls, vertices and textures, and, when an initial
 * GS state was recorded, a software GS replay of the recorded GIF packets. That replay is read
 * back from VRAM and diffed pixel by pixel against the GL image. WriteSnapshot runs all of these
 * steps in a fixed order and returns the folder's absolute path. The image writers all emit 32-bit
 * top-down BMPs through InitBmpHeader. Packed uint pixels hold red in the low byte, green next,
 * blue in bits 16..23 and alpha in the top byte.
 */
using System.Buffers.Binary;
using System.Diagnostics;
using System.Globalization;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;
using Castaway.GsRenderer.Diagnostics;
using Castaway.GsRenderer.Gs;

namespace Castaway.Host;

/// <summary>
/// On-demand diagnostic bundle for the captured frame: the composited OpenGL framebuffer, the
/// software reference replay of the same GIF stream, the executed draw-call/texture dump, a per-path
/// pixel diff, and a summary.
/// </summary>
public static class FrameSnapshotWriter {
    /// <summary>
    /// Treats the whole ReadPixels buffer as the game viewport, so the diff stretches the 640x448
    /// reference across every GL pixel.
    /// </summary>
    public static string WriteSnapshot(FrameProfileRecorder recorder, GsPrimitiveBatch? frontBatch, byte[]? glRgba,
        int glWidth, int glHeight)
        => WriteSnapshot(recorder, frontBatch, glRgba, glWidth, glHeight,
            viewport: (0, 0, glWidth, glHeight));

    /// <summary>
    /// Variant of <see cref="WriteSnapshot(FrameProfileRecorder, GsPrimitiveBatch, byte[], int, int)"/> with an
    /// explicit viewport for when the captured PS2 display is letterboxed into a larger host window.
    /// </summary>
    /// <param name="recorder">Per-frame profiling recorder with display registers and the recorded GIF stream.</param>
    /// <param name="frontBatch">Batch dumped as draw calls, geometry and textures.</param>
    /// <param name="glRgba">RGBA ReadPixels buffer from the same cycle (any size).</param>
    /// <param name="glWidth">ReadPixels width.</param>
    /// <param name="glHeight">ReadPixels height.</param>
    /// <param name="viewport">
    /// GL viewport <c>x, y, width, height</c> (bottom-left origin) that holds the letterboxed PS2 display inside
    /// the host backbuffer.
    /// </param>
    public static string WriteSnapshot(FrameProfileRecorder recorder, GsPrimitiveBatch? frontBatch, byte[]? glRgba,
        int glWidth, int glHeight, (int X, int Y, int W, int H) viewport) {
        // The stamp has one-second resolution, so two snapshots of the same captured frame within
        // one second land in the same folder and overwrite its files.
        string stamp = DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
        // The path is relative, so it resolves against the process's current directory; the
        // absolute form is only computed at the end for the return value.
        string dir = Path.Combine("Snapshots", $"frame_{recorder.CapturedFrame}_{stamp}");
        Directory.CreateDirectory(dir);

        // A null buffer or a zero size skips the GL image here and also skips the pixel diff
        // further down.
        if (glRgba is not null && glWidth > 0 && glHeight > 0) {
            WriteRgbaBmpTopDownFromBottomUp(Path.Combine(dir, "gl_framebuffer.bmp"), glRgba, glWidth, glHeight);
        }

        // The profile is written even when there is no batch; only its batch line is then left
        // out.
        WritePerfProfile(Path.Combine(dir, "perf_profile.txt"), recorder, frontBatch);

        // A null or empty report produces no file at all.
        string vu1SkinDiag = recorder.GetVu1SkinDiagReport();
        if (!string.IsNullOrEmpty(vu1SkinDiag)) {
            File.WriteAllText(Path.Combine(dir, "vu1_skin_diag.txt"), vu1SkinDiag);
        }

        // Without a front batch, all three batch dumps are skipped, and the diff summary later
        // omits its batch line.
        if (frontBatch is not null) {
            WriteBatchDrawCalls(Path.Combine(dir, "batch_drawcalls.txt"), frontBatch);
            WriteBatchGeometry(Path.Combine(dir, "geometry.bin.gz"), frontBatch);
            DumpBatchTextures(Path.Combine(dir, "textures"), frontBatch);
        }

        // --- Build a software GS reference by replaying the captured GIF stream at the captured display rect.
        if (recorder.InitialGsState is not null) {
            // A fresh software-mode processor is restored to the state captured at frame start,
            // and the recorded packets are then submitted in recorded order, so its VRAM is
            // rebuilt only from the GIF stream and not from the GL path.
            GsProcessor swRef = new() { Mode = GsRendererMode.Software };
            swRef.RestoreState(recorder.InitialGsState);
            // The stopwatch spans only the packet replay, and the diff summary reports that time
            // as SWReplay.
            Stopwatch swSw = Stopwatch.StartNew();
            foreach (RecordedGifPacket p in recorder.GifPackets) {
                swRef.SubmitGifPacket(p.Data, p.Source);
            }

            swSw.Stop();

            // The reference is always read at a fixed 640x448, whatever display size the registers
            // describe.
            const int W = 640;
            const int H = 448;
            // DISPFB1 is split into FBP in bits 0..8 (times 32 for the block address), FBW in bits
            // 9..14 (times 64 pixels, at least 64) and PSM in bits 15..19. For example, 0x1400
            // gives FBP 0, width 10*64 = 640 and PSM 0.
            int dispFb = (int)((recorder.Dispfb1) & 0x1FFu) * 32;
            int dispFbw = Math.Max(1, (int)((recorder.Dispfb1 >>> 9) & 0x3Fu)) * 64;
            GsPsm dispPsm = (GsPsm)((recorder.Dispfb1 >>> 15) & 0x1Fu);
            // Only an all-zero DISPFB1 counts as not captured; any nonzero value is decoded as is.
            if (recorder.Dispfb1 == 0) {
                // Fallback: use FRAME_1 if DISPFB1 isn't captured.
                dispFb = (int)((swRef.Frame[0] & 0x1FFu) * 32);
                // FRAME keeps FBW in bits 16..21 and PSM in bits 24..29, unlike DISPFB1's packing,
                // so the shifts differ from the lines above.
                dispFbw = Math.Max(1, (int)((swRef.Frame[0] >> 16) & 0x3Fu)) * 64;
                dispPsm = (GsPsm)((swRef.Frame[0] >> 24) & 0x3Fu);
            }

            // The display readback feeds both the BMP below and, by default, the pixel diff.
            uint[] swDisplay = ReadFramebufferRgba(swRef.Vram, dispFb, dispFbw, dispPsm, W, H);
            WritePackedRgbaBmp(Path.Combine(dir, "sw_reference_dispfb1.bmp"), swDisplay, W, H);

            // FRAME_1 should normally be the same display this game reports through DISPFB1.
            int f1Fb = (int)((swRef.Frame[0]) & 0x1FFu) * 32;
            int f1Fbw = Math.Max(1, (int)((swRef.Frame[0] >> 16) & 0x3Fu)) * 64;
            GsPsm f1Psm = (GsPsm)((swRef.Frame[0] >> 24) & 0x3Fu);
            uint[]? swF1 = null;
            // A second image is read only when the base or the format differs. A width difference
            // alone does not trigger it, and swF1 then stays null.
            if (f1Fb != dispFb || f1Psm != dispPsm) {
                swF1 = ReadFramebufferRgba(swRef.Vram, f1Fb, f1Fbw, f1Psm, W, H);
                WritePackedRgbaBmp(Path.Combine(dir, "sw_reference_frame0.bmp"), swF1, W, H);
            }

            // Z-buffer depth view of the software reference.
            int zBufFb = (int)((swRef.Zbuf[0]) & 0x1FFu) * 32;
            VramDumper.DumpUnswizzledBmp(
                Path.Combine(dir, "sw_reference_zbuf.bmp"),
                swRef.Vram,
                zBufFb,
                f1Fbw,
                GsPsm.Psmz32,
                W,
                H);

            // The comparison needs the GL pixels, so without them only the reference images are
            // written.
            if (glRgba is not null && glWidth > 0 && glHeight > 0) {
                // swDispBlack is true when the display readback has any non-black pixel. useF1 is
                // therefore set only when the display read is entirely black and the FRAME[0] read
                // has colour.
                bool swDispBlack = HasNonBlackRgb(swDisplay);
                bool swF1Video = swF1 is not null && HasNonBlackRgb(swF1);
                bool useF1 = !swDispBlack && swF1Video;
                // The null-forgiving operator holds because useF1 can only be true when swF1 was
                // read.
                uint[] swCompare = useF1 ? swF1! : swDisplay;
                string swRefLabel = useF1
                    ? $"FRAME[0](0x{f1Fb:X},{f1Fbw},{f1Psm})"
                    : $"DISPFB1(0x{dispFb:X},{dispFbw},{dispPsm})";
                // The DISPFB values are passed even when FRAME[0] is compared; the label string
                // tells the report which source was actually used.
                WritePixelDiff(
                    Path.Combine(dir, "diff_summary.txt"),
                    Path.Combine(dir, "diff_heatmap.bmp"),
                    glRgba, glWidth, glHeight, viewport,
                    swCompare, W, H,
                    recorder, swSw.ElapsedMilliseconds, dispFb, dispFbw, dispPsm, swRefLabel, frontBatch);
            }
        }

        // The absolute path is both logged and returned, so callers get a usable location whatever
        // the working directory was.
        string absoluteSnapshotPath = Path.GetFullPath(dir);
        Console.WriteLine($"[SNAPSHOT] Saved Frame {recorder.CapturedFrame} snapshot -> {absoluteSnapshotPath}");
        return absoluteSnapshotPath;
    }

    private static void WritePerfProfile(string path, FrameProfileRecorder r, GsPrimitiveBatch? batch) {
        // Converts Stopwatch ticks to milliseconds. With a frequency of 10,000,000, one tick is
        // 0.0001 ms.
        double tickMs = 1000.0 / Stopwatch.Frequency;
        StringBuilder sb = new(16 * 1024);
        sb.AppendLine($"=== Frame {r.CapturedFrame} Snapshot Performance Profile ===");
        sb.AppendLine(
            $"FrameUpdate: {r.FrameUpdateTicks * tickMs:F2} ms | RenderBatch: {r.RenderBatchTicks * tickMs:F2} ms");
        sb.AppendLine($"Pipeline deltas (ms): Vif1={r.Vif1TicksDelta * tickMs:F2}, Vu1={r.Vu1TicksDelta * tickMs:F2}, " +
                      $"Gif={r.GifTicksDelta * tickMs:F2}, Trx={r.TrxTicksDelta * tickMs:F2}, " +
                      $"SoftTri={r.SoftTriTicksDelta * tickMs:F2}, SoftSpr={r.SoftSprTicksDelta * tickMs:F2}");

        double vif1UnpackMs = r.Vif1UnpackTicksDelta * tickMs;
        double vif1MicroMs = r.Vif1MicroCbTicksDelta * tickMs;
        // Excl is the micro-callback time not spent inside VU1, since the VU1 time is counted
        // within the callback.
        double vif1ExclMs = (r.Vif1MicroCbTicksDelta - r.Vu1TicksDelta) * tickMs;
        double vif1DirectMs = r.Vif1DirectGifTicksDelta * tickMs;
        // The remainder is VIF1 time outside the micro callback, unpack and direct GIF. For
        // example, 10 total minus 6, 2 and 1 leaves 1 ms.
        double vif1OtherMs =
            (r.Vif1TicksDelta - r.Vif1MicroCbTicksDelta - r.Vif1UnpackTicksDelta - r.Vif1DirectGifTicksDelta) * tickMs;
        sb.AppendLine(
            $"Vif1 breakdown: ms={r.Vif1TicksDelta * tickMs:F2} (Unpack={vif1UnpackMs:F2}, MicroCb={vif1MicroMs:F2} " +
            $"[Vu1={r.Vu1TicksDelta * tickMs:F2} + Excl={vif1ExclMs:F2}], Direct={vif1DirectMs:F2}, Parse/Stage/Mpg={vif1OtherMs:F2}) | " +
            $"xfers={r.Vif1TransfersDelta} bytes={r.Vif1BytesDelta} cmds={r.Vif1CommandsDelta} unk={r.Vif1UnknownCmdDelta} | " +
            $"unpackQw={r.Vif1UnpackQwordsDelta} (fast={r.Vif1UnpackFastDelta}, slow={r.Vif1UnpackSlowDelta}) | " +
            $"stage(fast={r.Vif1StagedFastDelta}, slow={r.Vif1StagedSlowDelta}, bytes={r.Vif1StagedBytesDelta}) | " +
            $"mpg={r.Vif1MpgCallsDelta} ({r.Vif1MpgBytesDelta} B)");

        if (batch is not null) {
            sb.AppendLine(
                $"OpenGL Batch: DrawCalls={batch.DrawCallCount}, Vertices={batch.VertexCount}, Textures={batch.Textures.Count} | " +
                $"PreSwapBack=({r.BackBatchDrawCallsBeforeSwap} calls, {r.BackBatchVerticesBeforeSwap} vtx) | " +
                $"AtPresent=({r.FrontBatchDrawCallsAtPresent} calls, {r.FrontBatchVerticesAtPresent} vtx)");
        }

        sb.AppendLine();
        sb.AppendLine("--- GIF Sources ---");
        // Sources are listed by total bytes, largest first, with the key left-aligned to 14
        // characters.
        foreach (KeyValuePair<string, GifSourceStats> g in r.GifSources.OrderByDescending(x => x.Value.TotalBytes)) {
            sb.AppendLine($"  {g.Key,-14} packets={g.Value.Packets,5} bytes={g.Value.TotalBytes,10}");
        }

        sb.AppendLine();
        sb.AppendLine("--- VU1 Microprograms (sorted by TotalMs) ---");
        double accVu1Ms = 0;
        long accVu1Bundles = 0;
        int accVu1Calls = 0;
        // Buckets are keyed by a ushort printed as four hex digits. The accumulators sum exactly
        // the rows listed, so TOTAL matches the table.
        foreach (KeyValuePair<ushort, Vu1BucketStats> kv in r.Vu1Buckets.OrderByDescending(x => x.Value.TotalTicks)) {
            double ms = kv.Value.TotalTicks * tickMs;
            accVu1Ms += ms;
            accVu1Bundles += kv.Value.TotalBundles;
            accVu1Calls += kv.Value.Calls;
            // A bucket with zero calls shows an average of 0 instead of dividing by zero.
            double avgBundles = kv.Value.Calls > 0 ? (double)kv.Value.TotalBundles / kv.Value.Calls : 0.0;
            sb.AppendLine(
                $"  0x{kv.Key:X4} | ms={ms,7:F2} | calls={kv.Value.Calls,5} | bundles={kv.Value.TotalBundles,9} (avg {avgBundles,6:F1}) | xgkicks={kv.Value.TotalXgKicks,6}");
        }

        sb.AppendLine($"  TOTAL  | ms={accVu1Ms,7:F2} | calls={accVu1Calls,5} | bundles={accVu1Bundles,9}");

        sb.AppendLine();
        sb.AppendLine("--- SoftSpr Buckets (sorted by TotalMs) ---");
        double accSoftMs = 0.0;
        long accSoftCount = 0;
        long accSoftPixels = 0;
        // Each row prints the full state key of the bucket, and the sample range is the last clip
        // rectangle recorded for it.
        foreach (KeyValuePair<SoftSprBucketKey, SoftSprBucketStats> kv in r.SoftSprBuckets
                     .OrderByDescending(x => x.Value.TotalTicks)) {
            SoftSprBucketKey k = kv.Key;
            SoftSprBucketStats stats = kv.Value;
            double ms = stats.TotalTicks * tickMs;
            accSoftMs += ms;
            accSoftCount += stats.Count;
            accSoftPixels += stats.TotalPixels;
            sb.AppendLine(
                $"  [{k.Path,-9}] ms={ms,7:F2} calls={stats.Count,5} pix={stats.TotalPixels,10} | " +
                $"FB=0x{k.FbpBlock:X}({k.FbwPixels},{k.Fpsm}) TEX=0x{k.Tbp0:X}({k.Tw}x{k.Th},{k.Psm},CBP=0x{k.Cbp:X},{k.Cpsm}) " +
                $"TFX={k.Tfx}/TCC={k.Tcc} Lin={B(k.LinearFilter)} | " +
                $"ATE={B(k.Ate)}({k.Atst}/{k.Aref}/AF{k.Afail}) ABE={B(k.Abe)}(0x{k.AlphaReg:X}) " +
                $"ZTE={B(k.Zte)}({k.Ztst},MSK={B(k.Zmsk)}) DATE={B(k.Date)} FBA={B(k.Fba)} FBMSK=0x{k.Fbmsk:X8} | " +
                $"sample=[{stats.LastClipX0}..{stats.LastClipX1},{stats.LastClipY0}..{stats.LastClipY1}]");
        }

        sb.AppendLine(
            $"  TOTAL SoftSpr: ms={accSoftMs:F2}, calls={accSoftCount}, pix={accSoftPixels}");

        sb.AppendLine();
        sb.AppendLine("--- SoftTri Buckets ---");
        // The triangle and transfer tables are sorted by time like the others, but they have no
        // totals row.
        foreach (KeyValuePair<SoftTriBucketKey, SoftTriBucketStats> kv in r.SoftTriBuckets
                     .OrderByDescending(x => x.Value.TotalTicks)) {
            SoftTriBucketKey k = kv.Key;
            sb.AppendLine(
                $"  calls={kv.Value.Count,5} ms={kv.Value.TotalTicks * tickMs,7:F2} | " +
                $"FB=0x{k.FbpBlock:X}({k.Fpsm}) TBP=0x{k.Tbp0:X} TME={B(k.Tme)} ABE={B(k.Abe)} ATE={B(k.Ate)} ZTE={B(k.Zte)}");
        }

        sb.AppendLine();
        sb.AppendLine("--- VRAM Transfers ---");
        foreach (KeyValuePair<TrxBucketKey, TrxBucketStats> kv in r.TrxBuckets
                     .OrderByDescending(x => x.Value.TotalTicks)) {
            TrxBucketKey k = kv.Key;
            sb.AppendLine(
                $"  [{k.Kind,-12}] calls={kv.Value.Count,4} bytes={kv.Value.TotalBytes,9} ms={kv.Value.TotalTicks * tickMs,7:F2} | " +
                $"src=0x{k.SrcBlock:X} dst=0x{k.DstBlock:X} ({k.Width}x{k.Height},{k.Psm})");
        }

        File.WriteAllText(path, sb.ToString());
    }

    /// <summary>
    /// Gzipped binary dump of the <see cref="GsGlVertex"/> stream.
    /// Format: magic "CGEO", version 1, vertex count, stride, then raw vertices.
    /// </summary>
    private static void WriteBatchGeometry(string path, GsPrimitiveBatch batch) {
        using FileStream fs = File.Create(path);
        using GZipStream gz = new(fs, CompressionLevel.Fastest);
        using BinaryWriter bw = new(gz);
        // The header is four ASCII bytes, then three little-endian int32 values (version, vertex
        // count, byte stride), followed by the raw vertex bytes. The three usings close the
        // writer, gzip and file in reverse order, which flushes the gzip trailer before the file
        // closes.
        bw.Write((byte)'C');
        bw.Write((byte)'G');
        bw.Write((byte)'E');
        bw.Write((byte)'O');
        bw.Write(1); // version
        bw.Write(batch.VertexCount);
        bw.Write(Marshal.SizeOf<GsGlVertex>());
        // Only the first VertexCount entries are written, so any spare capacity in the Vertices
        // array stays out of the file.
        bw.Write(MemoryMarshal.AsBytes(batch.Vertices.AsSpan(0, batch.VertexCount)));
    }

    private static void WriteBatchDrawCalls(string path, GsPrimitiveBatch batch) {
        StringBuilder sb = new(32 * 1024);
        sb.AppendLine(
            $"=== OpenGL FrontBatch Draw Calls ({batch.DrawCallCount} calls, {batch.VertexCount} vertices, {batch.Textures.Count} unique textures) ===");

        // Each draw call produces one line with its render state, scissor, vertex bounds and first
        // vertex.
        for (int i = 0; i < batch.DrawCallCount; i++) {
            ref GsGlDrawCall dc = ref batch.DrawCalls[i];
            ref readonly GsDrawContext c = ref dc.DrawContext;

            // A negative or out-of-range texture index prints hash 0 instead of throwing.
            ulong hash = c.TexIndex >= 0 && c.TexIndex < batch.Textures.Count
                ? batch.Textures[c.TexIndex].Hash64
                : 0UL;

            // A start index at or past the vertex count yields an all-zero first vertex.
            GsGlVertex firstVertex =
                dc.StartVertex < batch.VertexCount ? batch.Vertices[dc.StartVertex] : default;
            // If the call covers no vertices, these sentinels are printed unchanged as the bounds,
            // which marks the call as empty.
            float minX = float.MaxValue, maxX = float.MinValue, minY = float.MaxValue, maxY = float.MinValue;
            float minR = float.MaxValue, maxR = float.MinValue, minG = float.MaxValue, maxG = float.MinValue;
            float minB = float.MaxValue, maxB = float.MinValue, minA = float.MaxValue, maxA = float.MinValue;
            // The end is clamped to VertexCount, so a call claiming more vertices than exist reads
            // only the ones present.
            int end = Math.Min(batch.VertexCount, dc.StartVertex + dc.VertexCount);
            for (int vi = dc.StartVertex; vi < end; vi++) {
                ref GsGlVertex v = ref batch.Vertices[vi];
                if (v.X < minX) {
                    minX = v.X;
                }
                if (v.X > maxX) {
                    maxX = v.X;
                }
                if (v.Y < minY) {
                    minY = v.Y;
                }
                if (v.Y > maxY) {
                    maxY = v.Y;
                }
                if (v.R < minR) {
                    minR = v.R;
                }
                if (v.R > maxR) {
                    maxR = v.R;
                }
                if (v.G < minG) {
                    minG = v.G;
                }
                if (v.G > maxG) {
                    maxG = v.G;
                }
                if (v.B < minB) {
                    minB = v.B;
                }
                if (v.B > maxB) {
                    maxB = v.B;
                }
                if (v.A < minA) {
                    minA = v.A;
                }
                if (v.A > maxA) {
                    maxA = v.A;
                }
            }

            sb.AppendLine(
                $"#{i,4} {dc.PrimType,-8} vtx={dc.StartVertex,6}+{dc.VertexCount,-5} " +
                $"FB=0x{c.FbpBlock:X}({c.FbwPixels},{c.Fpsm}) ZB=0x{c.ZbpBlock:X}({c.Zpsm},ZMSK={B(c.Zmsk)}) | " +
                $"TME={B(c.Tme)} FST={B(c.Fst)} TEX=0x{c.Tbp0:X}({c.Tw}x{c.Th},{c.Psm}) CBP=0x{c.Cbp:X}({c.Cpsm},CSA={c.Csa}) " +
                $"idx={c.TexIndex} hash={hash:X16} TFX={c.Tfx} TCC={c.Tcc} Lin={B(c.LinearFilter)} Clamp=({c.Wms},{c.Wmt}) | " +
                $"ATE={B(c.Ate)}(ST={c.Atst},REF={c.Aref},AF={c.Afail}) ABE={B(c.Abe)}(A={c.SpecA},B={c.SpecB},C={c.SpecC},D={c.SpecD},FIX=0x{c.Fix:X2},CLAMP={B(c.Colclamp)}) " +
                $"ZTE={B(c.Zte)}(ST={c.Ztst}) DATE={B(c.Date)}(M={c.Datm}) FBA={B(c.Fba)} FBMSK=0x{c.Fbmsk:X8} | " +
                $"SC=({dc.Scx0},{dc.Scy0})-({dc.Scx1},{dc.Scy1}) bbox=[{minX:F1}..{maxX:F1},{minY:F1}..{maxY:F1}] " +
                $"rgbaMin=({minR:F2},{minG:F2},{minB:F2},{minA:F2}) rgbaMax=({maxR:F2},{maxG:F2},{maxB:F2},{maxA:F2}) | " +
                $"v0=({firstVertex.X:F1},{firstVertex.Y:F1},{firstVertex.Z:F4}) rgba=({firstVertex.R:F2},{firstVertex.G:F2},{firstVertex.B:F2},{firstVertex.A:F2}) " +
                $"stq=({firstVertex.S:G4},{firstVertex.T:G4},{firstVertex.Q:G4}) uv=({firstVertex.U:F1},{firstVertex.V:F1})");
        }

        File.WriteAllText(path, sb.ToString());
    }

    private static void DumpBatchTextures(string texDir, GsPrimitiveBatch batch) {
        // An empty texture list creates no textures folder.
        if (batch.Textures.Count == 0) {
            return;
        }

        Directory.CreateDirectory(texDir);

        // Resolve one call-site hint per texture slot (the first draw call using it) so the filename names the
        // VRAM address, format and CLUT address that produced that slot.
        Dictionary<int, (int Tbp0, GsPsm Psm, int Cbp, GsPsm Cpsm)> hintByIndex = new();
        // The first draw call referencing a slot supplies its name; later calls with the same
        // index and negative indices are ignored.
        for (int i = 0; i < batch.DrawCallCount; i++) {
            ref GsGlDrawCall dc = ref batch.DrawCalls[i];
            ref readonly GsDrawContext c = ref dc.DrawContext;
            int effIdx = c.TexIndex;
            if (effIdx >= 0 && !hintByIndex.ContainsKey(effIdx)) {
                hintByIndex[effIdx] = (c.Tbp0, c.Psm, c.Cbp, c.Cpsm);
            }
        }

        for (int i = 0; i < batch.Textures.Count; i++) {
            GsBatchTexture tex = batch.Textures[i];
            // Slots with no pixels or a non-positive size get no files.
            if (tex.Pixels.Length == 0 || tex.Width <= 0 || tex.Height <= 0) {
                continue;
            }

            // PNG export runs only when the variable is exactly "1". Files go to a PNG folder
            // beside textures, named by hash, and an existing file is not rewritten, so repeated
            // snapshots share one copy per texture.
            if (Environment.GetEnvironmentVariable("CASTAWAY_EXPORT_PNG") == "1") {
                string pngDir = Path.Combine(Path.GetDirectoryName(texDir)!, "PNG");
                Directory.CreateDirectory(pngDir);
                string pngPath = Path.Combine(pngDir, $"{tex.Hash64:X16}.png");
                if (!File.Exists(pngPath)) {
                    Castaway.GsRenderer.OpenGl.PackPng.Write(pngPath, tex.Width, tex.Height, tex.Pixels);
                }
            }

            // Slots that no draw call references fall back to a hash-based name.
            string cacheName = hintByIndex.TryGetValue(i, out var hint)
                ? $"TBP0x{hint.Tbp0:X}_{hint.Psm}_CBP0x{hint.Cbp:X}"
                : $"hash_{tex.Hash64:X16}";
            string rgbaPath = Path.Combine(texDir, $"tex_{i:D3}_{cacheName}_{tex.Width}x{tex.Height}.bmp");
            WritePackedRgbaBmp(rgbaPath, tex.Pixels, tex.Width, tex.Height);

            // Also write an alpha-only visualization if any alpha differs from 0x80
            bool hasAlphaVariance = false;
            // The count is clamped to the pixel array, so a short array is never overrun.
            int pixelCount = Math.Min(tex.Pixels.Length, tex.Width * tex.Height);
            for (int p = 0; p < pixelCount; p++) {
                uint px = tex.Pixels[p];
                byte a = (byte)((px >> 24) & 0xFF);
                // Any single pixel with alpha other than 0x80 is enough to trigger the alpha
                // image.
                if (a != 0x80) {
                    hasAlphaVariance = true;
                    break;
                }
            }

            if (hasAlphaVariance) {
                uint[] alphaOnly = new uint[pixelCount];
                for (int p = 0; p < pixelCount; p++) {
                    byte alphaV = (byte)((tex.Pixels[p] >> 24) & 0xFF);
                    // Alpha is doubled and capped. For example, 0x40 becomes 128 and 0x80 becomes
                    // 255 after 256 is capped.
                    byte gray = (byte)Math.Min(255, alphaV * 2);
                    // The gray value is copied into all three colour bytes with alpha set opaque,
                    // although the BMP writer ignores alpha anyway.
                    alphaOnly[p] = (uint)(gray | (gray << 8) | (gray << 16) | 0xFF000000u);
                }

                WritePackedRgbaBmp(Path.Combine(texDir, $"tex_{i:D3}_{cacheName}_{tex.Width}x{tex.Height}_alpha.bmp"),
                    alphaOnly, tex.Width, tex.Height);
            }
        }
    }

    private static bool HasNonBlackRgb(uint[] pixels) {
        // Only the RGB channels count; alpha is ignored.
        for (int i = 0; i < pixels.Length; i++) {
            // Masking drops the top byte, so fully transparent black still counts as black.
            if ((pixels[i] & 0x00FFFFFFu) != 0) {
                return true;
            }
        }

        return false;
    }

    private static void WritePixelDiff(string summaryPath, string heatmapPath, byte[] glRgbaBottomUp, int glW, int glH,
        (int X, int Y, int W, int H) viewport,
        uint[] swRgbaTopDown, int swW, int swH, FrameProfileRecorder r, long swReplayMs, int dispFbp, int dispFbw,
        GsPsm dispPsm, string refLabel, GsPrimitiveBatch? batch) {
        // Each software-reference pixel is compared against the nearest GL pixel inside the viewport.
        // The GL buffer is bottom-up, so the top-down row inside the viewport is flipped before adding viewport.Y.
        int compared = swW * swH;
        uint[] heat = new uint[compared];
        int diffOver4 = 0;
        int diffOver16 = 0;
        int diffOver48 = 0;
        int max = 0;
        long sumAbs = 0;
        List<(int Diff, int X, int Y, byte GlR, byte GlG, byte GlB, byte SwR, byte SwG, byte SwB)> worst = new(64);

        for (int y = 0; y < swH; y++) {
            // Sampling at pixel centres maps rows proportionally. With swH 448 and viewport.H 896,
            // y=0 gives 1, so the GL row is viewport.Y + 894.
            int yInViewportTopDown = (int)((y + 0.5) * viewport.H / swH);
            int glRowBottomUp = viewport.Y + (viewport.H - 1) - yInViewportTopDown;
            for (int x = 0; x < swW; x++) {
                // Columns map the same way; with swW 640 and viewport.W 1280, x=0 reads GL column
                // viewport.X + 1.
                int xInViewport = viewport.X + (int)((x + 0.5) * viewport.W / swW);
                // There is no bounds check, so the viewport must lie inside the glW x glH buffer
                // or the indexing throws.
                int glOffset = (glRowBottomUp * glW + xInViewport) * 4;
                byte glR = glRgbaBottomUp[glOffset];
                byte glG = glRgbaBottomUp[glOffset + 1];
                byte glB = glRgbaBottomUp[glOffset + 2];

                // The reference is unpacked with red in the low byte, matching the writers'
                // layout.
                uint swPacked = swRgbaTopDown[y * swW + x];
                byte swR = (byte)(swPacked & 0xFF);
                byte swG = (byte)((swPacked >> 8) & 0xFF);
                byte swB = (byte)((swPacked >> 16) & 0xFF);

                int dr = Math.Abs(glR - swR);
                int dg = Math.Abs(glG - swG);
                int db = Math.Abs(glB - swB);
                // A pixel is scored by its largest channel difference; alpha takes no part in the
                // comparison.
                int worstChannel = Math.Max(dr, Math.Max(dg, db));

                sumAbs += dr + dg + db;
                // The thresholds are cumulative, so a pixel differing by 60 is counted under >4,
                // >16 and >48.
                if (worstChannel > 4) {
                    diffOver4++;
                }

                if (worstChannel > 16) {
                    diffOver16++;
                }

                if (worstChannel > 48) {
                    diffOver48++;
                }

                if (worstChannel > max) {
                    max = worstChannel;
                }

                // Sample the worst-N for the text report.
                if (worstChannel > 16) {
                    // The list keeps at most 40 entries. A candidate is considered while the list
                    // is not full, or when it beats the smallest entry kept.
                    if (worst.Count < 40 ||
                        worstChannel > worst[worst.Count - 1].Diff) {
                        // This thins out neighbouring pixels. A pixel is admitted if it is the
                        // first entry, sits where (x + 7y) mod 13 is 0 (for example x=6, y=1), or
                        // differs by more than 100.
                        if (worst.Count == 0 || (x + (y * 7)) % 13 == 0 || worstChannel > 100) {
                            worst.Add((worstChannel, x, y, glR, glG, glB, swR, swG, swB));
                            // Sorting after every insert keeps the list descending, so the last
                            // entry is always the smallest and is the one dropped when the count
                            // reaches 41.
                            worst.Sort((a, b) => b.Diff.CompareTo(a.Diff));
                            if (worst.Count > 40) {
                                worst.RemoveAt(worst.Count - 1);
                            }
                        }
                    }
                }

                // Matching pixels show the reference dimmed to a third (255 becomes 85), so
                // mismatches stand out against the scene.
                if (worstChannel <= 4) {
                    byte hr = (byte)(swR / 3);
                    byte hg = (byte)(swG / 3);
                    byte hb = (byte)(swB / 3);
                    heat[y * swW + x] = (uint)hr | ((uint)hg << 8) | ((uint)hb << 16) | 0xFF000000u;
                }
                else {
                    // Red and blue are set to 96 plus the difference, capped at 255. A difference
                    // of 20 gives 116, and anything from 159 up gives 255.
                    byte red = (byte)Math.Min(255, 96 + worstChannel);
                    heat[y * swW + x] = red | ((uint)red << 16) | 0xFF000000u; // magenta for difference
                }
            }
        }

        WritePackedRgbaBmp(heatmapPath, heat, swW, swH);

        StringBuilder sb = new(4 * 1024);
        sb.AppendLine($"=== Frame {r.CapturedFrame} GL vs PS2 Software GS Accuracy Report ===");
        sb.AppendLine(
            $"DISPFB1: FBP=0x{dispFbp:X} FBW={dispFbw} PSM={dispPsm} | SWRefSource={refLabel} | GLSize={glW}x{glH} | SWRefSize={swW}x{swH} | SWReplay={swReplayMs}ms");
        sb.AppendLine($"Game viewport in the backbuffer (bottom-left origin): {viewport.X},{viewport.Y} {viewport.W}x{viewport.H}");
        if (batch is not null) {
            sb.AppendLine(
                $"OpenGL Batch: DrawCalls={batch.DrawCallCount}, Vertices={batch.VertexCount}, Textures={batch.Textures.Count} | " +
                $"PreSwapBack=({r.BackBatchDrawCallsBeforeSwap} calls, {r.BackBatchVerticesBeforeSwap} vtx) | " +
                $"AtPresent=({r.FrontBatchDrawCallsAtPresent} calls, {r.FrontBatchVerticesAtPresent} vtx)");
        }
        sb.AppendLine($"Compared Pixels : {compared}");
        // compared is 640*448 here, never zero, so the percentages cannot divide by zero.
        sb.AppendLine($"Matching (<=4)  : {compared - diffOver4} ({100.0 * (compared - diffOver4) / compared:F2}%)");
        sb.AppendLine($"Diff > 4        : {diffOver4} ({100.0 * diffOver4 / compared:F2}%)");
        sb.AppendLine($"Diff > 16       : {diffOver16} ({100.0 * diffOver16 / compared:F2}%)");
        sb.AppendLine($"Diff > 48       : {diffOver48} ({100.0 * diffOver48 / compared:F2}%)");
        sb.AppendLine($"Max Channel Diff: {max}");
        // The mean is taken over three channels per compared pixel.
        sb.AppendLine($"Mean ChannelErr : {(double)sumAbs / (compared * 3):F3}");
        sb.AppendLine();
        sb.AppendLine("Worst sampled discrepancies (x, y: GL vs SW_Ref):");
        // Up to 40 entries are collected but only the 25 largest are printed.
        foreach ((int Diff, int X, int Y, byte GlR, byte GlG, byte GlB, byte SwR, byte SwG, byte SwB) in
                 worst.Take(25)) {
            sb.AppendLine(
                $"  ({X,3},{Y,3}) diff={Diff,3} | GL=({GlR,3},{GlG,3},{GlB,3}) SW=({SwR,3},{SwG,3},{SwB,3})");
        }

        File.WriteAllText(summaryPath, sb.ToString());
    }

    /// <summary>
    /// The format is checked per pixel. The four 16-bit formats go through ReadPixel16, with flags
    /// for the S variants and for the Z variants, and are then expanded to 32 bits; every other
    /// format is read as 32-bit.
    /// </summary>
    private static uint[] ReadFramebufferRgba(byte[] vram, int fbpBlock, int fbwPixels, GsPsm psm, int width, int height) {
        uint[] rgba = new uint[width * height];
        for (int y = 0; y < height; y++) {
            for (int x = 0; x < width; x++) {
                if (psm is GsPsm.Psmct16 or GsPsm.Psmct16S or GsPsm.Psmz16 or GsPsm.Psmz16S) {
                    // 16-bit: 5-bit RGB, 1-bit alpha
                    ushort pixel = GsSwizzle.ReadPixel16(vram, fbpBlock, fbwPixels, x, y,
                        psm is GsPsm.Psmct16S or GsPsm.Psmz16S, psm is GsPsm.Psmz16 or GsPsm.Psmz16S);
                    rgba[y * width + x] = GsSwizzle.Expand16To32(pixel, 0, 0x80, false);
                }
                else {
                    rgba[y * width + x] = GsSwizzle.ReadPixel32(vram, fbpBlock, fbwPixels, x, y, false);
                }
            }
        }

        return rgba;
    }

    /// <summary>
    /// Writes an RGBA buffer with bottom-left origin (as returned by OpenGL ReadPixels) as a top-down 32-bit BMP.
    /// </summary>
    private static void WriteRgbaBmpTopDownFromBottomUp(string path, byte[] rgbaBottomUp, int width, int height) {
        // 54 bytes are a 14-byte file header plus a 40-byte info header.
        int imageBytes = width * height * 4;
        byte[] bmp = new byte[54 + imageBytes];
        InitBmpHeader(bmp, width, height, imageBytes);

        int o = 54;
        for (int y = 0; y < height; y++) {
            // Output row y reads input row height-1-y; for a height of 480, row 0 comes from row
            // 479.
            int inRow = (height -1 -y) * width * 4;
            for (int x = 0; x < width; x++) {
                int p = inRow + x * 4;
                // BMP stores bytes as blue, green, red, then the fourth byte; source alpha is
                // discarded and 255 is written.
                bmp[o++] = rgbaBottomUp[p + 2];
                bmp[o++] = rgbaBottomUp[p + 1];
                bmp[o++] = rgbaBottomUp[p];
                bmp[o++] = 255;
            }
        }

        File.WriteAllBytes(path, bmp);
    }

    private static void WritePackedRgbaBmp(string path, uint[] rgba, int width, int height) {
        int imageBytes = width * height * 4;
        byte[] bmp = new byte[54 + imageBytes];
        InitBmpHeader(bmp, width, height, imageBytes);
        int o = 54;
        // The loop stops at the shorter of width*height and the array, leaving any remaining
        // pixels zero, i.e. black.
        for (int i = 0; i < width * height && i < rgba.Length; i++) {
            uint px = rgba[i];
            // Bits 16..23 hold blue, which BMP stores first.
            bmp[o++] = (byte)((px >> 16) & 0xFF);
            bmp[o++] = (byte)((px >> 8) & 0xFF);
            bmp[o++] = (byte)(px & 0xFF);
            bmp[o++] = 255;
        }

        File.WriteAllBytes(path, bmp);
    }

    private static void InitBmpHeader(byte[] bmp, int width, int height, int imageBytes) {
        bmp[0] = (byte)'B';
        bmp[1] = (byte)'M';
        // Total file size. Compression and the remaining fields stay zero from the fresh array,
        // which means uncompressed pixels.
        BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(2, 4), 54 + imageBytes);
        BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(10, 4), 54);
        BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(14, 4), 40);
        BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(18, 4), width);
        // The negative height marks the rows as top-down, which is why the writers emit the first
        // image row first.
        BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(22, 4), -height);
        BinaryPrimitives.WriteInt16LittleEndian(bmp.AsSpan(26, 2), 1);
        BinaryPrimitives.WriteInt16LittleEndian(bmp.AsSpan(28, 2), 32);
        BinaryPrimitives.WriteInt32LittleEndian(bmp.AsSpan(34, 4), imageBytes);
    }

    /// <summary>
    /// Formats flags as single digits to keep the report lines compact.
    /// </summary>
    private static char B(bool v) => v ? '1' : '0';
}
