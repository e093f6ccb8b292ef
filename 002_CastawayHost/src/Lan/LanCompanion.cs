/*
 * Injects extra meshes into a captured GS frame and edits the frame's own triangles before it is
 * shown. Begin is called once per frame with the player's native pose, the remote actors and an
 * optional chimp mesh, and installs up to three pipeline callbacks. RecordRigid collects rigid
 * vertex ranges. Observe finds the first suitable draw, takes the camera rows from VU1 registers
 * and appends the extra triangles once. Complete runs before the swap to capture or hide native
 * triangles near the player and to shift carried props to the chimp's grip. LanCampaign separately
 * copies save folders into a per-player campaign folder.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.GsRenderer;
using Castaway.GsRenderer.Gs;

namespace Castaway.Host.Lan;

/// <summary>
/// A remote actor moving from From to To, starting at Timestamp.
/// </summary>
internal sealed record WorldActor(Guid Id, Place To, IslandMesh Mesh, float Yaw, Place From, long Timestamp, bool IsChimp = false)
{
    /// <summary>
    /// Blends linearly over 100 units of the clock passed as now (Environment.TickCount64 in
    /// Observe, so milliseconds), then holds at To; 50 ms after Timestamp gives the midpoint, and a
    /// now before Timestamp clamps to From.
    /// </summary>
    internal Place At(long now) { float a = Math.Clamp((now - Timestamp) / 100f, 0, 1); return new(From.X + (To.X - From.X) * a, From.Y + (To.Y - From.Y) * a, From.Z + (To.Z - From.Z) * a); }
}

internal sealed partial class IslandScene(GsGraphicsPipeline graphics)
{
    private WorldActor[] _peers = [];
    private NativePose? _own;
    private IslandMesh? _chimp;
    private MeshCapture? _capture;
    /// <summary>
    /// _done is set once the extra meshes have been appended this frame. _projected is set once a
    /// camera matrix has been accepted and inverted, and Complete clears it after use.
    /// </summary>
    private bool _done, _projected;
    private Matrix4x4 _inverse;
    /// <summary>
    /// The draw whose camera was accepted; Complete only touches draws sharing its frame buffer, Z
    /// buffer and offsets.
    /// </summary>
    private GsGlDrawCall _ref;
    /// <summary>
    /// Vertex range appended by Observe, which Complete skips so the injected meshes are neither
    /// captured nor hidden.
    /// </summary>
    private int _addedStart, _addedEnd;
    private Place? _prev;
    private readonly Dictionary<Guid, ChimpGait> _gaits = [];
    private readonly ChimpGait _ownGait = new();
    private readonly CarriedProps _props = new();
    /// <summary>
    /// Rigid vertex ranges in recording order; Complete walks them with one forward-only cursor, so
    /// they must arrive sorted by start.
    /// </summary>
    private readonly List<(int, int)> _rigid = [];
    private readonly List<(int Start, int End, GsPsm Depth)> _carriedParts = [];
    /// <summary>
    /// World position of the chimp's grip point, where carried props are recentred.
    /// </summary>
    private Vector3 _grip;
    private Matrix4x4 _projection;
    /// <summary>
    /// Actor and lot of the previous pose; a change resets the own gait and carried props.
    /// </summary>
    private uint _owner;
    private int _lot;

    private void RecordRigid(int start, int end) { _rigid.Add((start, end)); }
    internal float Heading { get; private set; }

    internal IslandMesh? Finish() => _capture?.Finish();

    internal void Begin(NativePose? own, WorldActor[] peers, IslandMesh? chimp, bool capture)
    {
        // Per-frame reset; this must precede Observe, which appends only while _done is false.
        _done = _projected = false;
        _addedStart = _addedEnd = 0;
        _own = own;
        _peers = peers;
        _chimp = chimp;
        // Capturing the native body needs a pose and is never done while a chimp replaces it.
        _capture = capture && chimp is null && own is not null ? new() : null;
        if (own is not null && _prev is { } p)
        {
            float dx = own.Position.X - p.X, dy = own.Position.Y - p.Y;
            // Heading only changes after an XY move of more than 0.01 (squared 0.0001), so
            // standing still keeps the last direction; a step along +X gives atan2(1, 0) = π/2.
            if (dx * dx + dy * dy > .0001f) Heading = MathF.Atan2(dx, -dy);
        }
        _prev = own?.Position;
        _rigid.Clear();

        if (chimp is null || own is null || own.Actor != _owner || own.Lot != _lot)
        {
            _ownGait.Reset();
            _props.Reset();
        }
        _owner = own?.Actor ?? 0;
        _lot = own?.Lot ?? 0;
        // Props advance only on frames that draw the chimp.
        if (chimp is not null) _props.Advance();

        // Rigid ranges are gathered only when the own chimp is drawn, since only then does
        // Complete look for props in them.
        graphics.RigidGeometry = chimp is not null && own is not null ? RecordRigid : null;
        // Drops gaits of peers that are gone or no longer chimps, so a returning peer starts with
        // a fresh gait.
        if (_gaits.Count > 0)
            foreach (var id in _gaits.Keys.Where(id => !_peers.Any(p => p.Id == id && p.IsChimp)).ToArray())
                _gaits.Remove(id);
        // Observe is hooked only when there is something to append or capture, and Complete only
        // when capturing or showing a chimp.
        graphics.SceneGeometry = own is not null && (peers.Length > 0 || chimp is not null || _capture is not null) ? Observe : null;
        graphics.BeforeSwap = _capture is not null || chimp is not null ? Complete : null;
    }

    private static Vector3 At(Place p) => new(p.X, p.Y, p.Z);
    private static Vector4 Row(Vector128<float> p) => new(p[0], p[1], p[2], p[3]);
    // The depth range depends on the Z-buffer format: 24-bit buffers top out at 2^24−1,
    // 16-bit buffers at 65535, and all other formats at the full uint range.
    private static float DepthRange(GsPsm psm) => psm switch
    {
        GsPsm.Psmz24 => 16777215f,
        GsPsm.Psmz16 or GsPsm.Psmz16S => 65535f,
        _ => uint.MaxValue,
    };

    private void Observe(int start, int end, int count)
    {
        // Rejects empty ranges, counts outside 3–128, and frames without a pose.
        if (start >= end || count is < 3 or > 128 || _own is null) return;
        var batch = graphics.BackBatch;
        var call = batch.DrawCalls[batch.DrawCallCount - 1];
        GsDrawContext dc = call.DrawContext;
        // Only textured, depth-tested draws to a buffer at least 500 pixels wide can supply the
        // camera.
        if (!dc.Tme || !dc.Zte || dc.FbwPixels < 500) return;
        var m = graphics.Vu1.VF;
        // VF18–VF21 are read as the rows of a world-to-clip matrix; Project multiplies a point by
        // them.
        var a = Row(m[18]); var b = Row(m[19]); var c = Row(m[20]); var d = Row(m[21]);
        var origin = _own.Visual;
        var eye = origin + .85f * Vector3.UnitZ;
        Vector4 Project(Vector3 p) => a * p.X + b * p.Y + c * p.Z + d;
        var ahead = Project(eye);
        float reach = Vector3.Distance(eye, _own.Eye);
        // The point 0.85 above the visual origin must project with a W close to its distance from
        // the pose's eye. A distance of 10 allows a gap of max(1.5, 1.8) = 1.8, so W must be
        // 8.2–11.8; this rejects draws using another matrix.
        if (!float.IsFinite(ahead.W) || ahead.W < .12f || MathF.Abs(reach - ahead.W) > Math.Max(1.5f, reach * .18f)) return;
        // After removing the offset (stored in sixteenths), the projected point must lie within
        // 240 horizontally and 245 vertically of (320, 224).
        if (MathF.Abs(ahead.X / ahead.W - call.Ofx / 16f - 320) > 240 || MathF.Abs(ahead.Y / ahead.W - call.Ofy / 16f - 224) > 245) return;

        // The first accepted draw fixes the camera for the rest of the frame.
        if (!_projected)
        {
            if (_chimp is not null || _capture is not null)
            {
                _ref = call;
                _projection = new(a.X, a.Y, a.Z, a.W, b.X, b.Y, b.Z, b.W, c.X, c.Y, c.Z, c.W, d.X, d.Y, d.Z, d.W);
                // The inverse uses only the X, Y and W columns, so (x·w, y·w, w) from a screen
                // vertex maps back to a world point. If the matrix is singular, _projected stays
                // false and Complete does nothing.
                _projected = Matrix4x4.Invert(new(a.X, a.Y, a.W, 0, b.X, b.Y, b.W, 0, c.X, c.Y, c.W, 0, d.X, d.Y, d.W, 1), out _inverse);
            }
        }
        // Appending happens once per frame, on the first accepted draw.
        if (_done || (_chimp is null && _peers.Length == 0)) return;
        _done = true;
        dc.StateVersion = 0;
        // The copied context is changed so injected triangles are smooth-shaded and write depth
        // and every colour bit, without destination alpha test or blending.
        dc.Gouraud = true;
        dc.Zmsk = false;
        dc.Fbmsk = 0;
        dc.Date = dc.Abe = false;
        _addedStart = batch.VertexCount;
        var now = Environment.TickCount64;

        if (_chimp is not null)
        {
            var p = At(_own.Position);
            // The own chimp snaps to the visual origin when its Z is within 0.4, and entirely when
            // it is within 1.5 (squared 2.25).
            if (MathF.Abs(p.Z - origin.Z) < .4f) p.Z = origin.Z;
            if (Vector3.DistanceSquared(p, origin) < 2.25f) p = origin;
            float angle = Heading + MathF.PI;
            ChimpPose? pose = _chimp.Motion is { } motion
                ? _ownGait.Step(motion, At(_own.Position), now, _props.Holding) : null;
            // The pose's grip offset is turned with the chimp and added to its placement; Complete
            // moves carried props to this point.
            if (pose is { } q) _grip = p + Vector3.Transform(q.Grip, Quaternion.CreateFromAxisAngle(Vector3.UnitZ, angle));
            Place(_chimp, p, angle, pose);
        }
        foreach (var peer in _peers)
        {
            var p = At(peer.At(now));
            ChimpPose? pose = null;
            if (peer.IsChimp && peer.Mesh.Motion is { } motion)
            {
                if (!_gaits.TryGetValue(peer.Id, out var gait)) _gaits[peer.Id] = gait = new();
                pose = gait.Step(motion, p, now);
            }
            // Chimp peers go to their world position. Other peers are offset from the visual
            // origin by their distance from the own pose position, and they keep their yaw
            // unturned.
            Place(peer.Mesh, peer.IsChimp ? p : origin + p - At(_own.Position), peer.IsChimp ? peer.Yaw + MathF.PI : peer.Yaw, pose);
        }
        _addedEnd = batch.VertexCount;

        // Draws a mesh turned by yaw about Z at a world place, through the camera rows accepted
        // above and the accepted call's context; a chimp pose replaces the rest positions.
        void Place(IslandMesh mesh, Vector3 at, float yaw, ChimpPose? pose)
        {
            var turn = Quaternion.CreateFromAxisAngle(Vector3.UnitZ, yaw);
            // Clip Z is divided by the full range of the accepted draw's Z format to give 0–1
            // depth.
            float depth = DepthRange(dc.Zpsm);
            // A texture with a local image draws that; otherwise its 64×64 sampled skin.
            var textures = new (int Index, int Side)[mesh.Textures.Length];
            for (int m = 0; m < textures.Length; m++)
            {
                var atlas = mesh.Textures[m];
                textures[m] = atlas.LocalPixels is { } local
                    ? (batch.RegisterTexture(atlas.DisplaySide, atlas.DisplaySide, atlas.LocalHash, local), atlas.DisplaySide)
                    : (batch.RegisterTexture(SkinAtlas.Side, SkinAtlas.Side, atlas.Hash, atlas.Pixels), SkinAtlas.Side);
            }
            // Posed points come from the pose and the rest from rest positions; both are turned by
            // yaw and moved to at before projection.
            Vector4 Clip(int index) => Project(at + Vector3.Transform(pose is { } posed ? posed.At(index) : mesh.Points[index].Position, turn));
            GsGlVertex Vertex(int index)
            {
                var point = mesh.Points[index];
                var clip = Clip(index);
                // S and T are multiplied by 1/W and Q holds 1/W, so U/4096 and V/4096 interpolate
                // with perspective.
                float w = 1 / clip.W;
                // Untextured points carry their RGB565 tint; textured ones modulate by one (128).
                bool tinted = point.Material == 255;
                // RGB565 channels are widened to 8 bits and divided by 128, so full red (31)
                // becomes 248/128 ≈ 1.94.
                return new GsGlVertex
                {
                    X = clip.X * w - call.Ofx / 16f, Y = clip.Y * w - call.Ofy / 16f, Z = Math.Clamp(clip.Z * w / depth, 0, 1), W = 1,
                    R = tinted ? ((point.Tint >> 11) << 3) / 128f : 1f,
                    G = tinted ? (((point.Tint >> 5) & 63) << 2) / 128f : 1f,
                    B = tinted ? ((point.Tint & 31) << 3) / 128f : 1f,
                    A = 1, S = point.U / 4096f * w, T = point.V / 4096f * w, Q = w,
                };
            }
            var context = dc;
            for (int i = 0; i + 2 < mesh.Indices.Length; i += 3)
            {
                int i0 = mesh.Indices[i], i1 = mesh.Indices[i + 1], i2 = mesh.Indices[i + 2];
                // Triangles reaching behind the camera are left out.
                if (Clip(i0).W <= .1f || Clip(i1).W <= .1f || Clip(i2).W <= .1f) continue;
                var first = mesh.Points[i0];
                // A triangle's texture state comes from its first point only; material 255 or an
                // out-of-range texture index draws it untextured.
                context.Tme = first.Material != 255 && first.TextureIndex < textures.Length;
                if (context.Tme)
                {
                    (context.TexIndex, int side) = textures[first.TextureIndex];
                    context.Tw = context.Th = side;
                    context.Fst = false;
                    context.Tfx = 0;
                    context.Tcc = first.UsesTextureAlpha ? 1 : 0;
                    context.Wms = context.Wmt = 0;
                }
                // Every injected triangle uses the accepted draw's scissor rectangle and offsets.
                batch.AddTriangle(context, call.Scx0, call.Scy0, call.Scx1, call.Scy1, call.Ofx, call.Ofy, Vertex(i0), Vertex(i1), Vertex(i2));
            }
        }
    }

    /// <summary>
    /// Cylinder around the visual origin, in origin-relative coordinates: radius √1.38 ≈ 1.17 and Z
    /// from −0.16 to 2.55.
    /// </summary>
    private static bool Body(Vector3 p) => p.X * p.X + p.Y * p.Y < 1.38f && p.Z is > -.16f and < 2.55f;

    private void Complete()
    {
        var batch = graphics.BackBatch;
        // Clearing _projected makes this run at most once per accepted camera.
        if (!_projected || _own is null || batch.VertexCount == 0) return;
        _projected = false;
        var origin = _own.Visual;
        _carriedParts.Clear();
        var boundsMin = new Vector3(float.PositiveInfinity);
        var boundsMax = new Vector3(float.NegativeInfinity);

        Vector3 Decode(GsGlVertex w)
        {
            // Q holds 1/W, so 1/Q restores W. Screen X/Y plus the offset, times W, give clip X/Y,
            // which the inverse maps back to a world point relative to the visual origin.
            float q = 1 / w.Q;
            return Vector3.Transform(new Vector3((w.X + _ref.Ofx / 16f) * q, (w.Y + _ref.Ofy / 16f) * q, q), _inverse) - origin;
        }

        void IdentifyProp(int start, int end, ulong material, GsPsm depth)
        {
            int length = end - start;
            // Only ranges of 3–900 vertices are considered, and only on frames where the chimp was
            // appended.
            if (length is < 3 or > 900 || !_done) return;
            ref readonly var first = ref batch.Vertices[start];
            var a = Decode(first);
            // The first vertex must be finite, within radius √1.65 and at Z 0.28–2.2 before the
            // whole range is decoded.
            if (!float.IsFinite(a.LengthSquared()) || a.X * a.X + a.Y * a.Y > 1.65f || a.Z is < .28f or > 2.2f) return;
            var min = a;
            var max = a;
            for (int i = start + 1; i < end; i++)
            {
                var q = Decode(batch.Vertices[i]);
                min = Vector3.Min(min, q);
                max = Vector3.Max(max, q);
            }
            var center = (min + max) * .5f;
            var size = max - min;
            // The range's box centre must sit at Z 0.52–1.9 within radius √0.95, with its bottom
            // above 0.16 and its squared diagonal 0.001–3.25.
            if (!float.IsFinite(center.LengthSquared()) || center.Z is < .52f or > 1.9f
                || center.X * center.X + center.Y * center.Y > .95f || min.Z < .16f
                || size.LengthSquared() is < .001f or > 3.25f) return;
            // Packs the first vertex's texture coordinates in 1/256 steps as U·65537 + V; (0.5,
            // 0.25) gives 128·65537 + 64.
            int id = (int)MathF.Round(first.S / first.Q * 256) * 65537 + (int)MathF.Round(first.T / first.Q * 256);
            // Accepted ranges are kept with their Z format and widen the shared bounds.
            if (!_props.Follows(material, length, id, At(_own.Position), origin + center)) return;
            _carriedParts.Add((start, end, depth));
            boundsMin = Vector3.Min(boundsMin, min);
            boundsMax = Vector3.Max(boundsMax, max);
        }

        void MovePart(int start, int end, GsPsm depth, Vector3 delta)
        {
            // Each vertex is decoded, shifted by delta and reprojected with the stored matrix;
            // vertices landing behind the camera keep their old values.
            float scale = DepthRange(depth);
            for (int i = start; i < end; i++)
            {
                ref var w = ref batch.Vertices[i];
                var c = Vector4.Transform(new Vector4(Decode(w) + origin + delta, 1), _projection);
                if (c.W <= .1f) continue;
                float q = 1 / c.W;
                // S and T are rescaled by new Q over old Q, so the texture coordinates S/Q and T/Q
                // stay the same.
                float uv = q / w.Q;
                w.X = c.X * q - _ref.Ofx / 16f;
                w.Y = c.Y * q - _ref.Ofy / 16f;
                w.Z = Math.Clamp(c.Z * q / scale, 0, 1);
                w.S *= uv;
                w.T *= uv;
                w.Q = q;
            }
        }

        // rigidIndex only moves forward across all draws, relying on _rigid being in vertex order.
        int rigidIndex = 0;
        for (int drawIndex = 0; drawIndex < batch.DrawCallCount; drawIndex++)
        {
            var draw = batch.DrawCalls[drawIndex];
            var dc = draw.DrawContext;
            // Only examines triangles that are perspective-textured and depth-tested, are drawn to
            // the reference frame and Z buffers with its offsets, and have a known texture.
            if (draw.PrimType != GsPrimitiveType.Triangle || !dc.Tme || dc.Fst || !dc.Zte
                || dc.FbpBlock != _ref.DrawContext.FbpBlock || dc.ZbpBlock != _ref.DrawContext.ZbpBlock
                || draw.Ofx != _ref.Ofx || draw.Ofy != _ref.Ofy
                || (uint)dc.TexIndex >= (uint)batch.Textures.Count) continue;
            var tex = batch.Textures[dc.TexIndex];
            // Stays 255 until _capture returns a material for this draw's texture; Skin asks on
            // use.
            byte material = 255;
            SkinPoint Skin(GsGlVertex v, Vector3 pos)
            {
                float u = v.S / v.Q;
                float t = v.T / v.Q;
                if (material == 255) material = _capture!.Material(tex.Hash64, tex.Pixels, tex.Width, tex.Height);
                // Texel coordinates wrap by masking with width−1 and height−1.
                int x = (int)MathF.Floor(u * tex.Width) & (tex.Width - 1);
                int y = (int)MathF.Floor(t * tex.Height) & (tex.Height - 1);
                // Bit 128 marks the material for draws that do not both alpha-test and take alpha
                // from the texture; 255 passes unchanged.
                byte hint = material == 255 || dc.Ate && dc.Tcc != 0 ? material : (byte)(material | 128);
                return SkinPoint.Make(pos, tex.Pixels[y * tex.Width + x], u, t, hint);
            }

            for (int a = draw.StartVertex; a + 2 < draw.StartVertex + draw.VertexCount; a += 3)
            {
                if (a >= _addedStart && a < _addedEnd) continue;
                while (rigidIndex < _rigid.Count && _rigid[rigidIndex].Item2 <= a) rigidIndex++;
                // Inside a rigid range, while the chimp is shown, the rest of that range within
                // this draw goes to IdentifyProp at once; setting a to stop − 3 makes the loop
                // resume at stop.
                if (_chimp is not null && rigidIndex < _rigid.Count && a >= _rigid[rigidIndex].Item1)
                {
                    int stop = Math.Min(draw.StartVertex + draw.VertexCount, _rigid[rigidIndex].Item2);
                    IdentifyProp(a, stop, tex.Hash64, dc.Zpsm);
                    a = stop - 3;
                    continue;
                }
                ref var v0 = ref batch.Vertices[a];
                ref var v1 = ref batch.Vertices[a + 1];
                ref var v2 = ref batch.Vertices[a + 2];
                var p0 = Decode(v0);
                // The other two vertices are decoded only once the first lies in the body
                // cylinder.
                if (!Body(p0)) continue;
                var p1 = Decode(v1);
                var p2 = Decode(v2);
                // All three vertices must lie in the cylinder, and triangles wholly below Z 0.01
                // are skipped.
                if (!Body(p1) || !Body(p2) || MathF.Max(p0.Z, MathF.Max(p1.Z, p2.Z)) < .01f) continue;
                // Capture takes triangles that are not both blended and depth-masked and that
                // reach below Z 2.02, sampling each vertex to a skin point.
                if (_capture is not null && (!dc.Abe || !dc.Zmsk)
                    && MathF.Min(p0.Z, MathF.Min(p1.Z, p2.Z)) < 2.02f)
                    _capture.Triangle(Skin(v0, p0), Skin(v1, p1), Skin(v2, p2));
                // While a chimp is shown, the native triangle is moved to X −4096, off screen.
                if (_chimp is not null) v0.X = v1.X = v2.X = -4096;
            }
        }
        if (_carriedParts.Count > 0)
        {
            // Every carried part gets the same delta, moving the centre of their combined bounds
            // onto the grip.
            var delta = _grip - origin - (boundsMin + boundsMax) * .5f;
            foreach (var part in _carriedParts) MovePart(part.Start, part.End, part.Depth, delta);
        }
    }
}

internal static class LanCampaign
{
    internal const string PlayerVariable = "CASTAWAY_LAN_JOGADOR";
    /// <summary>
    /// A player's folder is named by the GUID as 32 hex digits without hyphens.
    /// </summary>
    internal static string Folder(Guid player) => Path.Combine(LanPaths.Existing(LanPaths.Root, "Campaigns", "campanhas"), player.ToString("N"));

    /// <summary>
    /// An existing destination is returned untouched. Otherwise mc0 and mc1 are copied into a
    /// uniquely named temporary sibling, which is then moved into place; a missing source yields an
    /// empty destination.
    /// </summary>
    internal static string Prepare(string source, string destination)
    {
        if (Directory.Exists(destination)) return destination;
        Directory.CreateDirectory(Path.GetDirectoryName(destination)!);
        string make = destination + "." + Guid.NewGuid().ToString("N") + ".tmp";
        Directory.CreateDirectory(make);
        try
        {
            if (Directory.Exists(source))
            {
                // The lock file is held without sharing while copying, so a second process opening
                // it for the same source gets an IOException instead of copying alongside.
                using var hold = new FileStream(Path.Combine(source, ".castaway.lock"),
                    FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                foreach (string name in new[] { "mc0", "mc1" })
                {
                    var folder = new DirectoryInfo(Path.Combine(source, name));
                    if (folder.Exists && !folder.Attributes.HasFlag(FileAttributes.ReparsePoint)) CopyFolder(folder, Path.Combine(make, name));
                }
            }
            // If another process moved its copy into place first, the move fails and the existing
            // destination is accepted.
            try { Directory.Move(make, destination); }
            catch (IOException) when (Directory.Exists(destination)) { }
            return destination;
        }
        finally
        {
            // Removes the temporary folder whether the move left it behind or an exception was
            // thrown.
            if (Directory.Exists(make)) Directory.Delete(make, true);
        }
    }

    /// <summary>
    /// Recursive copy that skips reparse points at every level; the target tree is new, so CopyTo
    /// meets no existing names.
    /// </summary>
    private static void CopyFolder(DirectoryInfo from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (var entry in from.EnumerateFileSystemInfos())
        {
            if (entry.Attributes.HasFlag(FileAttributes.ReparsePoint)) continue;
            string next = Path.Combine(to, entry.Name);
            if (entry is DirectoryInfo folder) CopyFolder(folder, next);
            else if (entry is FileInfo file) file.CopyTo(next);
        }
    }
}
