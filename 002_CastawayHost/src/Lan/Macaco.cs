/*
 * Builds the chimp mesh from packed model and texture assets. It parses a command stream of
 * triangle strips and per-vertex bone weights, then attaches a ChimpAnimation built from those
 * weights. ChimpGait takes a position and a millisecond timestamp each step, smooths the
 * horizontal speed, chooses the idle, walk, run or carry clip, and advances a frame phase. The
 * ChimpPose it returns blends two frames. While carrying, the pose also pulls each vertex toward
 * the carry clip's first frame by that vertex's arm weight.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using Castaway.Runtime;

namespace Castaway.Host.Lan;

internal readonly record struct ChimpPose(Vector3[] First, Vector3[] Second,
    float Fraction, Vector3 Grip, ChimpAnimation? Carrying)
{
    /// <summary>
    /// CarryArm[vertex] of 0 keeps the blended body position, and 1 takes the carry pose fully.
    /// </summary>
    internal Vector3 At(int vertex)
    {
        var body = Vector3.Lerp(First[vertex], Second[vertex], Fraction);
        return Carrying is null ? body : Vector3.Lerp(body,
            Carrying.Carry.Frames[0][vertex], Carrying.CarryArm[vertex]);
    }
}

/// <summary>Picks the packaged gait from the movement seen by the server.</summary>
internal sealed class ChimpGait
{
    private Vector3? _previous;
    private long _time;
    private float _speed, _phase;
    private ChimpAnimation.Clip? _clip;

    internal void Reset()
    {
        _previous = null;
        _clip = null;
        _phase = _speed = 0;
    }

    internal ChimpPose Step(ChimpAnimation motion, Vector3 position, long now,
        bool carrying = false)
    {
        // Elapsed time is in seconds, clamped to 0–0.15, so a 500 ms stall counts as 0.15 s. The
        // first step after Reset counts as 0.
        float elapsed = _previous is null
            ? 0 : System.Math.Clamp((now - _time) * .001f, 0, .15f);
        // Only X and Y count toward distance, so vertical motion never raises the speed.
        float metres = _previous is Vector3 old
            ? Vector2.Distance(new Vector2(old.X, old.Y), new Vector2(position.X, position.Y)) : 0;
        _time = now;
        _previous = position;
        // A jump of more than 2.5 m in one step counts as no movement and zeroes the speed.
        if (metres > 2.5f) { _speed = 0; metres = 0; }
        // This is exponential smoothing with factor min(1, 10·elapsed). For example, 0.1 m in 50
        // ms is 2 m/s raw, and the speed moves halfway from 0 to 1.
        if (elapsed > 0) _speed += (metres / elapsed - _speed) * System.Math.Min(1, elapsed * 10);
        // Above 2.4 selects run and above 0.25 selects walk; carry replaces only the idle clip.
        var selected = carrying && _speed < .25f ? motion.Carry
            : _speed > .25f ? (_speed > 2.4f ? motion.Run : motion.Walk) : motion.Idle;
        if (_clip != selected) { _clip = selected; _phase = 0; }
        // The phase wraps at Frames.Length−1, so b = a+1 stays in range. For a one-frame clip,
        // count is 1 and a and b are both 0.
        int frameCount = System.Math.Max(1, selected.Frames.Length - 1);
        _phase = (_phase + elapsed * selected.Rate) % frameCount;
        int a = (int)_phase, b = System.Math.Min(a + 1, selected.Frames.Length - 1);
        return new ChimpPose(selected.Frames[a], selected.Frames[b], _phase - a,
            carrying ? motion.Carry.Grip[0]
                     : Vector3.Lerp(selected.Grip[a], selected.Grip[b], _phase - a),
            carrying ? motion : null);
    }
}

internal static class ChimpModel
{
    internal static IslandMesh Load(string dvd)
    {
        var model = AssetPacks.ReadNamed(dvd, "Models", "mchimp");
        var textureData = AssetPacks.ReadNamed(dvd, "Textures", "chimp_default");
        using var r = new BinaryReader(new MemoryStream(model));
        // The leading header fields must match these exact values, or loading fails.
        if (r.ReadUInt32() != 69 || r.ReadUInt32() != 0x4D4F444C || r.ReadInt32() != -1)
            throw new InvalidDataException("Malha do macaco incompatível.");
        Seek(r.ReadInt32() + 0x39);
        for (int i = 0; i < 5; i++)
            if (r.ReadUInt32() != 0) throw new InvalidDataException("Cabeçalho incompatível.");
        Seek(1);
        var scale = r.ReadSingle();
        if (r.ReadInt32() != 1) throw new InvalidDataException("Objetos incompatíveis.");
        Seek(4);
        Seek(checked(r.ReadInt32() * 28));
        if (r.ReadInt32() != 1 || r.ReadInt32() != 26) throw new InvalidDataException("Malha desconhecida.");
        Seek(4);
        Seek(r.ReadInt32() + 0x34);
        // Index bytes start at 0x42 (16384 of them), and 4-byte colours at 0x4042. This exact
        // length is 0x4042 plus 256·4, so every index byte reads in range.
        if (textureData.Length != 17474) throw new InvalidDataException("Textura do macaco desconhecida.");
        var texels = new uint[128 * 128];
        for (int i = 0; i < texels.Length; i++)
            texels[i] = System.BitConverter.ToUInt32(textureData, 0x4042 + textureData[0x42 + i] * 4);
        var capture = new MeshCapture();
        var material = capture.Material(1, texels, 128, 128);
        bool hasWeights = false;
        var influences = new Dictionary<SkinPoint, ChimpAnimation.Weights>();
        // Slots default to bones 0–3. Command 1 replaces one slot with a bone below 57 and counts
        // it in loaded.
        var palette = new[] { 0, 1, 2, 3 };
        var loaded = 0;
        var multipleObjects = true;
        while (true)
        {
            int command = r.ReadByte();
            if (command == 6) break;
            if (command == 1)
            {
                int bone = r.ReadUInt16(), slot = r.ReadByte();
                if (bone >= 57 || slot >= 4)
                    throw new InvalidDataException("Invalid chimp mesh palette.");
                palette[slot] = bone;
                loaded++;
                continue;
            }
            // Commands 2 and 4 mark that weights follow. Command 4 also forces four slots and
            // stops the per-block reset of loaded.
            if (command == 2 || command == 4 || command == 3 || command == 5)
            {
                hasWeights = command == 2 || command == 4;
                if (command == 4)
                {
                    loaded = 4;
                    multipleObjects = false;
                }
                continue;
            }
            if (command != 0) throw new InvalidDataException("Comando de malha desconhecido.");
            int count = r.ReadInt32();
            if (count is < 1 or > 256) throw new InvalidDataException("Contagem de vértices inválida.");
            var coordinates = new Vector3[count];
            var facing = new ushort[count];
            for (int i = 0; i < count; i++)
            {
                // Positions are int16 values times the header scale.
                coordinates[i] = new Vector3(r.ReadInt16(), r.ReadInt16(), r.ReadInt16()) * scale;
                facing[i] = r.ReadUInt16();
            }
            var points = new SkinPoint[count];
            for (int i = 0; i < count; i++)
            {
                // UVs are fixed-point over 4096, and the texel lookup wraps with &127, so u = 1.0
                // gives column 0.
                var u = r.ReadInt16() / 4096f;
                var v = r.ReadInt16() / 4096f;
                var c = coordinates[i];
                points[i] = SkinPoint.Make(c, texels[(((int)MathF.Floor(v * 128) & 127) * 128)
                    + ((int)MathF.Floor(u * 128) & 127)], u, v, material);
                // Vertices form a strip: from the third vertex on, each one closes a triangle with
                // the previous two unless its facing has the 0x8000 bit set.
                if (i >= 2 && (facing[i] & 0x8000) == 0)
                    capture.Triangle(points[i - 2], points[i - 1], points[i]);
            }
            Seek(count * 4);
            // The four bone ids are packed one per byte; each id is below 57, so each fits in a
            // byte.
            uint bones = (uint)(palette[0] | (palette[1] << 8) | (palette[2] << 16) | (palette[3] << 24));
            int slots = System.Math.Clamp(loaded, 1, 4);
            for (int i = 0; i < count; i++)
            {
                uint weighted = hasWeights ? r.ReadUInt32() : 255;
                // The mask keeps the low 8·slots bits; for example, two slots keep 0xFFFF. Without
                // weights the value is 255.
                if (slots < 4) weighted &= (1u << (8 * slots)) - 1;
                // The dictionary indexer overwrites, so a SkinPoint seen in a later block replaces
                // the earlier weights.
                influences[points[i]] = new ChimpAnimation.Weights(bones, weighted);
            }
            if (multipleObjects) loaded = 0;
            Seek(r.ReadInt32());
        }
        var mesh = capture.Finish() ?? throw new InvalidDataException("Modelo do macaco vazio.");
        mesh.Textures[material].UseLocalImage(texels, 128);
        // Every mesh point needs an entry in influences, or this lookup throws
        // KeyNotFoundException.
        mesh.Motion = new ChimpAnimation(dvd, mesh, mesh.Points.Select(p => influences[p]).ToArray());
        return mesh;
        void Seek(int n)
        {
            // A negative skip or a skip past the end of the stream is treated as a truncated
            // model.
            if (n < 0 || n > r.BaseStream.Length - r.BaseStream.Position)
                throw new InvalidDataException("Modelo truncado.");
            r.BaseStream.Position += n;
        }
    }
}
