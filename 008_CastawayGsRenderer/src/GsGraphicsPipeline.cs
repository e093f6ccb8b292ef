/*
 * Builds the graphics chain that turns DMA traffic into GS primitives, and lets other threads take
 * whole frames from it. DMA channels feed two VIF units. VIF1 uploads into VU1 memory and triggers
 * microprograms, which the recompiler runs. GIF packets arrive from three sources (VIF1 direct,
 * VU1 XGKICK and DMA GIF), and all of them go to the GS processor, which fills the back batch.
 * SwapBatches exchanges the back and front batches under one lock and publishes a VRAM copy. The
 * constructor pins VU1 memory for RuntimeDispatcher and Dispose releases it, so the dispatcher
 * pointers are valid only between the two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using Castaway.GsRenderer.Gs;
using Castaway.GsRenderer.OpenGl;
using Castaway.GsRenderer.Vif;
using Castaway.GsRenderer.Vu1;
using Castaway.GsRenderer.Diagnostics;
using Castaway.Runtime;

namespace Castaway.GsRenderer;

/// <summary>
/// Owns one VU1 state, one recompiler, one GS processor and one OpenGL renderer, and connects them
/// only through the delegates set in the constructor and in AttachToDma.
/// </summary>
public sealed class GsGraphicsPipeline : IDisposable
{
    public VifUnit Vif0 { get; }
    public VifUnit Vif1 { get; }
    public Vu1State Vu1 { get; }
    public Vu1Recompiler Vu1Compiler { get; }
    public GsProcessor Gs { get; }
    public GsOpenGlRenderer OpenGl { get; }

    /// <summary>
    /// The GS writes into BackBatch through Gs.ActiveBatch, and FrontBatch holds the last completed
    /// frame. Both references are only exchanged inside SwapBatches while _batchLock is held.
    /// </summary>
    public GsPrimitiveBatch BackBatch { get; private set; } = new();
    public GsPrimitiveBatch FrontBatch { get; private set; } = new();
    /// <summary>
    /// Sized to the whole GS VRAM so that SwapBatches can copy Gs.Vram into it in a single block.
    /// </summary>
    public byte[] FrontVram { get; } = new byte[GsSwizzle.VramByteSize];
    private readonly object _batchLock = new();
    /// <summary>
    /// Exposes the same lock used by SwapBatches, so readers of FrontBatch or FrontVram on other
    /// threads can keep a swap from happening mid-read.
    /// </summary>
    public object BatchLock => _batchLock;

    /// <summary>
    /// Forwards to the GS processor. The value also decides whether SwapBatches compacts the batch
    /// and whether a presentation swap copies VRAM.
    /// </summary>
    public GsRendererMode Mode
    {
        get => Gs.Mode;
        set => Gs.Mode = value;
    }

    public unsafe GsGraphicsPipeline()
    {
        // Create VU1 first so we can wire the actual MicroMem/DataMem arrays into VIF1.
        Vu1 = new Vu1State(null, null);

        // Pin the interpreter's backing memory so the raw base pointers handed to the
        // dispatcher stay valid across GC for the pipeline's lifetime.
        _vu1DataPin = GCHandle.Alloc(Vu1.DataMem, GCHandleType.Pinned);
        // Both arrays stay pinned until Dispose, so the raw pointers below never go stale while
        // the pipeline is alive.
        _vu1MicroPin = GCHandle.Alloc(Vu1.MicroMem, GCHandleType.Pinned);
        RuntimeDispatcher.Vu1Data = (byte*)_vu1DataPin.AddrOfPinnedObject();
        RuntimeDispatcher.Vu1Micro = (byte*)_vu1MicroPin.AddrOfPinnedObject();

        Vu1Compiler = new Vu1Recompiler();

        Gs = new GsProcessor();
        // Starts GS output in the initial back batch; SwapBatches re-points it after every
        // exchange.
        Gs.ActiveBatch = BackBatch;

        OpenGl = new GsOpenGlRenderer();

        // VIF0 is built with no VU memory attached, while VIF1 below writes straight into the VU1
        // arrays, which is why Vu1 has to exist first.
        Vif0 = new VifUnit(false, null, null);
        Vif1 = new VifUnit(true, Vu1.MicroMem, Vu1.DataMem);
        // When VIF1 overwrites microcode, the recompiler drops translations for that byte range so
        // stale compiled code is not run.
        Vif1.OnMicroMemoryRangeModified = (start, end) => Vu1Compiler.InvalidateMicroMemRange(start, end);
        // GIF data that VIF1 passes through directly goes to the GS with its own source tag, as
        // XGKICK and DMA GIF data do.
        Vif1.OnDirectGifData = data => Gs.SubmitGifPacket(data, "VIF1_DIRECT");

        // Console logging turns on only when the variable is exactly "1".
        bool logVu1Skin = Environment.GetEnvironmentVariable("CASTAWAY_LOG_VU1_SKIN") == "1";
        // These captured locals live as long as the hook, so they count calls across every
        // microprogram call of this pipeline.
        int loggedSkinCalls = 0;
        FrameProfileRecorder? lastSnapRecorder = null;
        int snapMat0010Calls = 0, snapMat0108Calls = 0, snap2E20Calls = 0, snapSkinCalls = 0;
        // Runs on every VIF1 microprogram start or continue. Most calls take the fast path
        // straight to RunEntry, and only listed entries under an active diagnostic take the
        // snapshot paths.
        Vif1.OnMicroProgramCall = (startByteAddr, isContinue) =>
        {
            // Copies VIF1's TOP and ITOP into VU1 before execution so the program reads the buffer
            // VIF1 last filled.
            Vu1.Top = Vif1.Top;
            Vu1.Itop = Vif1.Itop;

            const ushort TransformEntry  = 0x0010;
            const ushort MatrixEntry     = 0x0108;
            const ushort Entry0D20       = 0x0D20;
            const ushort SkinDualEntry   = 0x2410;
            const ushort SkinCoarseEntry = 0x2650;
            const ushort SceneEntry      = 0x29A8;
            const ushort SkinController  = 0x2E20;

            // A continue resumes at VU1's saved Tpc and ignores the address passed in.
            ushort effectiveEntry = isContinue ? Vu1.Tpc : startByteAddr;
            var snapRecorder = Gs.FrameRecorder;
            // A new frame recorder resets every snapshot counter, so the caps below apply per
            // recorder, not per run.
            if (!ReferenceEquals(snapRecorder, lastSnapRecorder))
            {
                lastSnapRecorder = snapRecorder;
                snapMat0010Calls = snapMat0108Calls = snap2E20Calls = snapSkinCalls = 0;
            }
            // Controller snapshots are capped at 6 per recorder, and each matrix entry at 4.
            // Continues are never snapshotted.
            bool isController = snapRecorder is not null && !isContinue && effectiveEntry == SkinController && snap2E20Calls < 6;
            bool isMatrix = snapRecorder is not null && !isContinue &&
                            ((effectiveEntry == TransformEntry && snapMat0010Calls < 4) ||
                             (effectiveEntry == MatrixEntry && snapMat0108Calls < 4));
            // With a recorder present, skin diagnostics are taken while it holds fewer than 60
            // entries; controller and counted matrix calls still get through after that.
            bool snapSkinDiag = snapRecorder is not null && !isContinue &&
                                (snapRecorder.Vu1SkinDiagCount < 60 || isController || isMatrix);

            // Console output covers at most 6 calls, only from frame 10 on, and only for the
            // coarse skin and scene entries.
            bool consoleDiag = logVu1Skin && !isContinue && loggedSkinCalls < 6 && Gs.CurrentFrame >= 10
                && (effectiveEntry == SkinCoarseEntry || effectiveEntry == SceneEntry);

            // Fast path: no active diagnostic, or an entry outside the seven listed ones, just
            // runs the program.
            if ((!snapSkinDiag && !consoleDiag) ||
                (effectiveEntry != TransformEntry && effectiveEntry != MatrixEntry && effectiveEntry != Entry0D20 &&
                 effectiveEntry != SkinDualEntry && effectiveEntry != SkinCoarseEntry && effectiveEntry != SceneEntry &&
                 effectiveEntry != SkinController))
            {
                RunEntry(effectiveEntry, isContinue);
                return;
            }

            // ── RUNTIME VU1 DIAGNOSTIC ──
            // Snapshot which programs are resident in MicroMem at dispatch time
            // and how the scene drives VIF1.
            if (effectiveEntry == TransformEntry || effectiveEntry == MatrixEntry)
            {
                // TOP is captured before the run so the log shows the buffer the program started
                // from, masked to 0..1023 quadwords.
                int entryTop = Vu1.Top & 0x3FF;
                RunEntry(effectiveEntry, isContinue);
                if (isMatrix && snapRecorder is not null)
                {
                    // The per-entry counter advances only for calls that pass the cap, so for
                    // example the fifth TransformEntry call runs but is not logged.
                    int matNo = effectiveEntry == TransformEntry ? ++snapMat0010Calls : ++snapMat0108Calls;
                    var regs = Vu1AotPrograms.IdentifyLoadedRegions(Vu1.MicroMem);
                    var sb2 = new System.Text.StringBuilder(512);
                    sb2.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                        $"[VU1 MAT #{matNo}] entry=0x{effectiveEntry:X4} mask=0x{regs:X2} top={entryTop} P={Vu1.P:G6} Q={Vu1.Q:G6}"));
                    // Logs data quadwords 6..9 and 59..61 as they are after the run; the second
                    // group also gets its xyz length.
                    for (int vf = 6; vf <= 9; vf++)
                    {
                        var qw = Vu1.LoadQuadword(vf);
                        sb2.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                            $"  bone0 dm[{vf,2}]: ({qw[0]:F6}, {qw[1]:F6}, {qw[2]:F6}, {qw[3]:F6})"));
                    }
                    for (int vf = 59; vf <= 61; vf++)
                    {
                        var qw = Vu1.LoadQuadword(vf);
                        float len = MathF.Sqrt(qw[0] * qw[0] + qw[1] * qw[1] + qw[2] * qw[2]);
                        sb2.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                            $"  nrmM  dm[{vf,2}]: ({qw[0]:F6}, {qw[1]:F6}, {qw[2]:F6}, {qw[3]:F6}) len={len:F6}"));
                    }
                    snapRecorder.AppendVu1SkinDiag(sb2.ToString());
                }
                // Matrix entries return here, so they never reach the skin classification below.
                return;
            }

            if (effectiveEntry == Entry0D20)
            {
                // The vertex count (low 12 bits at TOP) and the output base (quadword 0x48, low 10
                // bits) are read before the program can overwrite them.
                int navTop = Vu1.Top & 0x3FF;
                int navVtx = Vu1.LoadInt16(navTop, 8) & 0xFFF;
                int navOut = Vu1.LoadInt16(0x48, 1) & 0x3FF;
                RunEntry(effectiveEntry, isContinue);
                // This log respects the 60-entry cap through snapSkinDiag but advances no counter.
                if (snapSkinDiag && snapRecorder is not null)
                {
                    var navMask = Vu1AotPrograms.IdentifyLoadedRegions(Vu1.MicroMem);
                    snapRecorder.AppendVu1SkinDiag(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                        $"[VU1 0x0D20] mask=0x{navMask:X2} top={navTop} vtx={navVtx} out={navOut} vi15={Vu1.VI[15]}"));
                }
                return;
            }

            // Snapshot input state BEFORE the skin program touches the output range.
            int entryPreBase = Vu1.Top & 0x3FF;
            // Input snapshot, taken before the skin program writes its output range.
            int entryPreVtx0 = Vu1.LoadInt16(entryPreBase, 8) & 0xFFF;
            int entryPreFlags = Vu1.LoadInt16(0x39, 8);
            int entryPreOutBase = Vu1.LoadInt16(0x48, 1) & 0x3FF;
            // The stride is 9 quadwords only for the dual or coarse skin entries when flag bit
            // 0x4000 is clear, and 5 otherwise. For example, SkinDualEntry with flags 0x0000 gives
            // 9, and with 0x4000 gives 5.
            bool entryPreIsQwc2 = ((entryPreFlags & 0x4000) == 0) &&
                                  (effectiveEntry == SkinDualEntry || effectiveEntry == SkinCoarseEntry);
            int entryPreStride = entryPreIsQwc2 ? 9 : 5;

            // Snapshot per-attribute INPUT at [top+1 + v*stride] BEFORE prog.
            int entrySnapN = Math.Clamp(entryPreVtx0, 0, 128);
            // The 12-bit count can reach 4095, so it is clamped to 128 to bound these arrays; a
            // count of 300 snapshots only vertices 0..127.
            var entryPrePos = new Vector128<float>[entrySnapN];
            var entryPreVi8 = new int[entrySnapN];
            var entryPreAdc = new bool[entrySnapN];
            var entryPreNorm = new Vector128<float>[entrySnapN];
            var entryPreW = new Vector128<float>[entrySnapN];
            for (int v = 0; v < entrySnapN; v++)
            {
                // Slot addresses wrap within 1024 quadwords. For example, base 1000, vertex 5 and
                // stride 9 give 1046 & 0x3FF = 22.
                int base2 = (entryPreBase + 1 + v * entryPreStride) & 0x3FF;
                entryPrePos[v] = Vu1.LoadQuadword(base2);
                // The position's w is reinterpreted as integer bits: the low 5 bits become vi8 and
                // bit 15 becomes the adc flag.
                int iw = BitConverter.SingleToInt32Bits(entryPrePos[v][3]);
                entryPreVi8[v] = iw & 0x1F;
                entryPreAdc[v] = (iw & 0x8000) != 0;
                // The normal is read from slot +1 and the weights from slot +4 of each vertex.
                entryPreNorm[v] = Vu1.LoadQuadword(base2 + 1);
                entryPreW[v] = Vu1.LoadQuadword(base2 + 4);
            }

            // Matrices: Ambient (46), LightCol[4] (47..50), LightDir[3] (51..53), Mat (55,56), NormMat[3] (59..61)
            var ambDataMem = new Vector128<float>[11];
            // Captures quadwords 46..56 in order, so array index i holds dm[46+i] and dm[55] is
            // index 9.
            for (int i = 0; i < 11; i++) ambDataMem[i] = Vu1.LoadQuadword(46 + i);

            var normMat = new Vector128<float>[3];
            for (int i = 0; i < 3; i++) normMat[i] = Vu1.LoadQuadword(59 + i);

            RunEntry(effectiveEntry, isContinue);

            var matMaskPost = Vu1AotPrograms.IdentifyLoadedRegions(Vu1.MicroMem);
            // Output-quality classification: read per-batch output at the batch's
            // outBase with that batch's stride.
            int dark = 0, bright = 0, badVi8 = 0, zeroNIn = 0, zeroPOut = 0;
            // minR starts at 0xFF and maxR at 0, so with no vertices the log shows R=[255..0].
            int minR = 0xFF, maxR = 0;
            var darkList = new List<int>(8);
            var brightList = new List<int>(8);
            for (int v = 0; v < entrySnapN; v++)
            {
                // After the run, the normal is read back from the input slot and the colour from
                // outBase + 4 + 3·v. Colour channels are compared as raw integer bits, not as
                // floats.
                int baseOut = (entryPreBase + 1 + v * entryPreStride) & 0x3FF;
                var outN = Vu1.LoadQuadword(baseOut + 1);
                var outRgb = Vu1.LoadQuadword((entryPreOutBase + 4 + v * 3) & 0x3FF);
                int rR = BitConverter.SingleToInt32Bits(outRgb[0]);
                int rG = BitConverter.SingleToInt32Bits(outRgb[1]);
                int rB = BitConverter.SingleToInt32Bits(outRgb[2]);
                if (rR < minR) minR = rR;
                if (rR > maxR) maxR = rR;

                // A vi8 value of 16 or more counts as bad.
                if (entryPreVi8[v] >= 16) badVi8++;
                int nxI = BitConverter.SingleToInt32Bits(entryPreNorm[v][0]);
                int nyI = BitConverter.SingleToInt32Bits(entryPreNorm[v][1]);
                int nzI = BitConverter.SingleToInt32Bits(entryPreNorm[v][2]);
                // Only all-zero bit patterns count, so a normal of -0.0 is not treated as zero.
                if (nxI == 0 && nyI == 0 && nzI == 0) zeroNIn++;

                if (MathF.Abs(outN[0]) + MathF.Abs(outN[1]) + MathF.Abs(outN[2]) < 1e-4f) zeroPOut++;
                // Two-tier flagging: "dark" = low output colour on all channels,
                // "bright" = any channel overlit.
                bool dark_v = rR <= 90 && rG <= 90 && rB <= 100;
                // Dark is tested first, so a vertex lands in at most one list. For example, RGB
                // (80,80,120) is not dark because B is over 100, but it is bright. Each list keeps
                // only its first 8 indices.
                bool bright_v = rR > 100 || rG > 100 || rB > 100;
                if (dark_v) { dark++; if (darkList.Count < 8) darkList.Add(v); }
                else if (bright_v) { bright++; if (brightList.Count < 8) brightList.Add(v); }
            }
            // Write the diag if any vertex fell into a known-bad class (dark / badVi8 /
            // zeroInN / zeroPOut), for the first few skin calls, or for the controller.
            bool writeDiag = dark > 0 || badVi8 > 0 || zeroNIn > 0 || zeroPOut > 0
                             || snapSkinCalls < 10 || isController;
            // Skips all string building when neither the recorder nor the console will take the
            // text.
            if (!writeDiag && !consoleDiag) return;

            var sb = new System.Text.StringBuilder(4096);
            sb.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                $"[VU1 SKIN f={Gs.CurrentFrame}] entry=0x{effectiveEntry:X4} mask=0x{matMaskPost:X2} top={entryPreBase} vtx={entryPreVtx0} stride={entryPreStride} flags=0x{entryPreFlags:X4} out={entryPreOutBase} dark={dark} bright={bright} badVi8={badVi8} zeroInN={zeroNIn} zeroOutN={zeroPOut} R=[{minR}..{maxR}]"));
            {
                sb.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                    $"  Ambient dm[46]: ({ambDataMem[0][0]:F3},{ambDataMem[0][1]:F3},{ambDataMem[0][2]:F3},{ambDataMem[0][3]:F3})"));
                for (int i = 0; i < 4; i++)
                {
                    var v = ambDataMem[1 + i];
                    sb.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                        $"  LightCol[{i}] dm[{47+i}]: ({v[0]:F3},{v[1]:F3},{v[2]:F3},{v[3]:F3})"));
                }
                for (int i = 0; i < 3; i++)
                {
                    var v = ambDataMem[5 + i];
                    sb.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                        $"  LightDir[{i}] dm[{51+i}]: ({v[0]:F4},{v[1]:F4},{v[2]:F4},{v[3]:F4})"));
                }
                sb.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                    $"  Mat dm[55]: ({ambDataMem[9][0]:F3},{ambDataMem[9][1]:F3},{ambDataMem[9][2]:F3},{ambDataMem[9][3]:F3}) dm[56]: ({ambDataMem[10][0]:F3},{ambDataMem[10][1]:F3},{ambDataMem[10][2]:F3},{ambDataMem[10][3]:F3})"));
                for (int i = 0; i < 3; i++)
                {
                    var v = normMat[i];
                    sb.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                        $"  NormMat[{i}] dm[{59+i}]: ({v[0]:F4},{v[1]:F4},{v[2]:F4},{v[3]:F4})"));
                }
                // Bone matrix state after the program ran, at DataMem 6..21.
                for (int b = 0; b < 4; b++)
                {
                    // Four bones sit at dm[6..21], four quadwords apiece. The lengths cover the
                    // xyz of the first three rows.
                    int qw = 6 + b * 4;
                    var r0 = Vu1.LoadQuadword(qw);
                    var r1 = Vu1.LoadQuadword(qw + 1);
                    var r2 = Vu1.LoadQuadword(qw + 2);
                    var r3 = Vu1.LoadQuadword(qw + 3);
                    float l0 = MathF.Sqrt(r0[0] * r0[0] + r0[1] * r0[1] + r0[2] * r0[2]);
                    float l1 = MathF.Sqrt(r1[0] * r1[0] + r1[1] * r1[1] + r1[2] * r1[2]);
                    float l2 = MathF.Sqrt(r2[0] * r2[0] + r2[1] * r2[1] + r2[2] * r2[2]);
                    sb.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                        $"  bone[{b}] dm[{qw}..{qw+3}] lens=({l0:F5},{l1:F5},{l2:F5}) r0=({r0[0]:F5},{r0[1]:F5},{r0[2]:F5}) r1=({r1[0]:F5},{r1[1]:F5},{r1[2]:F5}) r2=({r2[0]:F5},{r2[1]:F5},{r2[2]:F5}) r3=({r3[0]:F5},{r3[1]:F5},{r3[2]:F5})"));
                }

                // Helper: dump one vertex (pre + post) by index.
                void DumpV(string label, List<int> indices)
                {
                    // Pre-run values come from the snapshots, while the output normal and colour
                    // are read live from VU1 memory after the run.
                    foreach (int v in indices)
                    {
                        int base2 = (entryPreBase + 1 + v * entryPreStride) & 0x3FF;
                        var cPre = entryPrePos[v];
                        var nPre = entryPreNorm[v];
                        var nPost = Vu1.LoadQuadword(base2 + 1);
                        var wPre = entryPreW[v];
                        var cyPost = Vu1.LoadQuadword((entryPreOutBase + 4 + v * 3) & 0x3FF);
                        int rR = BitConverter.SingleToInt32Bits(cyPost[0]);
                        int rG = BitConverter.SingleToInt32Bits(cyPost[1]);
                        int rB = BitConverter.SingleToInt32Bits(cyPost[2]);
                        int rA = BitConverter.SingleToInt32Bits(cyPost[3]);
                        sb.AppendLine(string.Create(System.Globalization.CultureInfo.InvariantCulture,
                            $"  {label} v[{v,3}] vi8={entryPreVi8[v],2} adc={(entryPreAdc[v]?1:0)} posI=({BitConverter.SingleToInt32Bits(cPre[0])},{BitConverter.SingleToInt32Bits(cPre[1])},{BitConverter.SingleToInt32Bits(cPre[2])}) posF=({cPre[0]:F2},{cPre[1]:F2},{cPre[2]:F2}) inN_I=({BitConverter.SingleToInt32Bits(nPre[0])},{BitConverter.SingleToInt32Bits(nPre[1])},{BitConverter.SingleToInt32Bits(nPre[2])},w={BitConverter.SingleToInt32Bits(nPre[3])}) outN=({nPost[0]:F3},{nPost[1]:F3},{nPost[2]:F3}) wInt=({BitConverter.SingleToInt32Bits(wPre[0])},{BitConverter.SingleToInt32Bits(wPre[1])},{BitConverter.SingleToInt32Bits(wPre[2])},{BitConverter.SingleToInt32Bits(wPre[3])}) RGB=({rR},{rG},{rB},{rA})"));
                    }
                }
                DumpV("DARK  ", darkList);
                DumpV("BRIGHT", brightList);
                if (darkList.Count == 0 && brightList.Count == 0)
                {
                    // Fall back: dump v[0..3] as a sample so we see normal vertices too.
                    var sample = Enumerable.Range(0, Math.Min(entrySnapN, 4)).ToList();
                    // With no flagged vertices, up to the first 4 are dumped so that ordinary
                    // output is visible too.
                    DumpV("SAMPLE", sample);
                }
            }
            string diag = sb.ToString();
            // A recorder entry needs both snapSkinDiag and writeDiag. Controller writes advance
            // snap2E20Calls and all other writes advance snapSkinCalls, so "first few skin calls"
            // means the first 10 written non-controller entries.
            if (snapSkinDiag && snapRecorder is not null && writeDiag)
            {
                if (isController) snap2E20Calls++; else snapSkinCalls++;
                snapRecorder.AppendVu1SkinDiag(diag);
            }
            // Console output counts separately, against its own cap of 6.
            if (consoleDiag)
            {
                loggedSkinCalls++;
                Console.Write(diag);
            }
        };

        // Hook XGKICK: VU1 DMAs GIF data directly to GS FIFO (bypasses VIF/GIF DMA).
        Vu1.OnXgKick = data => Gs.SubmitGifPacket(data, "VU1_XGKICK");
        // XGKICK output is submitted to the GS under its own source tag, like the other two packet
        // paths.
        Vu1.XgKickUsesOnlyPacketData = true;
    }

    /// <summary>
    /// Held so Dispose can free exactly the two pins taken in the constructor.
    /// </summary>
    private GCHandle _vu1DataPin;
    private GCHandle _vu1MicroPin;

    /// <summary>
    /// Called by RunEntry with the batch vertex count before and after the scene program, plus the
    /// source vertex count read from VU1 input.
    /// </summary>
    public Action<int, int, int>? SceneGeometry { get; set; }
    /// <summary>
    /// Called with the new vertex range after the rigid-geometry program, but only when that
    /// program appended vertices.
    /// </summary>
    public Action<int, int>? RigidGeometry { get; set; }
    /// <summary>
    /// Runs inside the swap lock, before the batches are exchanged.
    /// </summary>
    public Action? BeforeSwap { get; set; }

    /// <summary>
    /// Every VU1 program run goes through here. Only fresh starts of the two watched entries
    /// measure the back batch, and everything else goes straight to the recompiler.
    /// </summary>
    private void RunEntry(ushort entry, bool continuation)
    {
        // 0x15e8 feeds the rigid-geometry observer; 0x29a8 feeds the
        // scene-geometry observer.
        if (!continuation && entry == 0x15E8 && RigidGeometry is { } rigidObserver)
        {
            // before and after bound the vertices that run appended. For example, 100 then 130
            // passes (100, 130).
            int before = BackBatch.VertexCount;
            Vu1Compiler.Execute(Vu1, entry);
            int after = BackBatch.VertexCount;
            if (after > before) rigidObserver(before, after);
            return;
        }
        if (SceneGeometry is { } observer && !continuation && entry == 0x29A8)
        {
            int before = BackBatch.VertexCount;
            // The source count is read before execution because the program may overwrite its
            // input. This observer is called even when no vertices were added.
            int sourceVertexCount = Vu1.LoadInt16(Vu1.Top & 0x3FF, 8) & 0x0FFF;
            Vu1Compiler.Execute(Vu1, entry);
            int after = BackBatch.VertexCount;
            observer(before, after, sourceVertexCount);
        }
        else
            Vu1Compiler.Execute(Vu1, entry);
    }

    /// <summary>
    /// The plain overload is a non-presentation swap, so it always publishes VRAM.
    /// </summary>
    public void SwapBatches() => SwapBatches(false);

    public void SwapBatches(bool presentation)
    {
        lock (_batchLock)
        {
            BeforeSwap?.Invoke();
            // Only the OpenGL mode compacts the finished batch before it becomes the front batch.
            if (Mode == GsRendererMode.OpenGl)
                BackBatch.CompactCampfire();
            (FrontBatch, BackBatch) = (BackBatch, FrontBatch);
            // The new back batch is the old front one, so it is cleared and handed to the GS
            // before any further drawing.
            BackBatch.Reset();
            Gs.ActiveBatch = BackBatch;

            // FrontVram is read from other threads; copy under the same lock
            // that protects the swap. Non-presentation swaps always publish;
            // presentation swaps publish only for the basic renderer, empty
            // frames, or frames of at most two draw calls starting with a
            // blended one.
            if (!presentation ||
                Mode == GsRendererMode.BasicRenderer ||
                FrontBatch.DrawCallCount == 0 ||
                (FrontBatch.DrawCallCount <= 2 && FrontBatch.DrawCalls[0].DrawContext.Abe))
            {
                // Deferred sprite writes are flushed first so the copied VRAM includes them.
                Gs.FlushAllDeferredSpriteVram();
                Buffer.BlockCopy(Gs.Vram, 0, FrontVram, 0, FrontVram.Length);
            }
        }
    }

    public void AttachToRuntime(CastawayRuntime runtime)
    {
        // Wiring to a runtime also routes the GS finish signal to the runtime's CSR.
        AttachToDma(runtime.Dma);
        Gs.OnFinish = runtime.Mmio.SetGsCsrFinish;
    }

    public void AttachToDma(Castaway.Runtime.DmaController dma)
    {
        // VIF0 and VIF1 data go to their units, a VIF1 read is served from GS VRAM, and GIF DMA
        // goes to the GS with its own tag.
        dma.OnVif0Data = Vif0.ProcessData;
        dma.OnVif1Data = Vif1.ProcessData;
        dma.OnVif1ReadData = Gs.ReadVramToHost;
        dma.OnGifData = data => Gs.SubmitGifPacket(data, "DMA_GIF");
    }

    public unsafe void Dispose()
    {
        // Each pin is freed only if still allocated and its dispatcher pointer is cleared with it,
        // so repeated calls do not free a pin twice.
        if (_vu1DataPin.IsAllocated)
        {
            _vu1DataPin.Free();
            RuntimeDispatcher.Vu1Data = null;
        }
        if (_vu1MicroPin.IsAllocated)
        {
            _vu1MicroPin.Free();
            RuntimeDispatcher.Vu1Micro = null;
        }
        OpenGl.Dispose();
    }
}
