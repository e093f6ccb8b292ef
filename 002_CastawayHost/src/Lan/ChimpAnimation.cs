/*
 * Decodes the chimp character's skeleton and four bit-packed animation clips, then skins the
 * mesh's rest points for every frame. The constructor reads the 57-joint skeleton first, because
 * each decoded clip needs the joints' parents, pivots and names. Each bone's rotation, scale and
 * translation channel is either a constant from a float table or a keyframe stream inside one
 * shared bit buffer, read through Bits. Channels are expanded to one value per frame and composed
 * into per-bone poses, parent before child. Points are blended from up to four weighted bones, and
 * the r_index joint's position is kept per frame as the grip.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Text;
using Castaway.Runtime;

namespace Castaway.Host.Lan;

internal sealed class ChimpAnimation
{
    /// <summary>
    /// Each field packs four byte slots, and slot k sits at bits 8k. Values holds the weights and
    /// Bones holds the matching bone indices; a zero weight marks the slot unused.
    /// </summary>
    internal readonly record struct Weights(uint Bones, uint Values);

    private static BinaryReader Open(byte[] data) => new(new MemoryStream(data, false));

    /// <summary>
    /// Reads a zero-terminated ASCII name of at most 128 characters and leaves the stream just past
    /// the terminator.
    /// </summary>
    private static string Name(BinaryReader r) {
        long start = r.BaseStream.Position;
        while (r.ReadByte() != 0)
            if (r.BaseStream.Position - start > 128)
                throw new InvalidDataException("Invalid animation name.");
        long end = r.BaseStream.Position;
        // Rewinds to the start so the name bytes can be decoded in one call, excluding the
        // terminator that the scan already consumed.
        r.BaseStream.Position = start;
        string name = Encoding.ASCII.GetString(r.ReadBytes((int)(end - start - 1)));
        r.ReadByte();
        return name;
    }

    private static Vector3 V3(BinaryReader r) => new(r.ReadSingle(), r.ReadSingle(), r.ReadSingle());

    private sealed record Joint(int Parent, Vector3 Pivot, string Name);
    private static Joint[] Skeleton(byte[] data) {
        using BinaryReader r = Open(data);
        r.BaseStream.Position = 16;
        Name(r);
        r.ReadUInt32();
        int count = r.ReadInt32();
        if (count != 57)
            throw new InvalidDataException("Unknown chimp skeleton.");
        var joints = new Joint[count];
        var parent = new int[count];
        Array.Fill(parent, -1);
        for (int i = 0; i < count; i++) {
            r.ReadUInt32();
            int children = r.ReadInt32();
            if (children < 0 || children >= count)
                throw new InvalidDataException("Invalid child count.");
            for (int j = 0; j < children; j++) {
                int child = r.ReadInt32();
                // A child index must be greater than its parent's index and can be claimed only
                // once. This makes every parent come before its children, which Decode and the
                // constructor rely on when they read the parent's result.
                if (child <= i || child >= count || parent[child] >= 0)
                    throw new InvalidDataException("Invalid bone tree.");
                parent[child] = i;
            }
            Vector3 pivot = V3(r);
            // The 145 bytes between the pivot and the name are skipped unread.
            r.BaseStream.Position += 145;
            joints[i] = new(parent[i], pivot, Name(r));
        }
        return joints;
    }

    internal float[] CarryArm { get; }

    private static Quaternion Normal(Quaternion q)
        => q.LengthSquared() > 1e-6f ? Quaternion.Normalize(q) : Quaternion.Identity;

    internal sealed record Clip(Vector3[][] Frames, float Rate, Vector3[] Grip);
    /// <summary>
    /// Turns sparse keys into one value per frame. Frames before the second key take the first
    /// key's value, frames at or past the last key hold the last value, and frames in between
    /// interpolate. For keys at frames 0 and 4, frame 1 gives t = (1-0)/(4-0) = 0.25. Key frames
    /// strictly increase, so end - start is never zero when it is used.
    /// </summary>
    private static T[] Expand<T>(int length, List<(int Frame, T Value)> keys, Func<T, T, float, T> lerp) {
        if (keys.Count == 0)
            throw new InvalidDataException("Missing keys.");
        var values = new T[length];
        int index = 0;
        for (int i = 0; i < length; i++) {
            while (index < keys.Count - 1 && keys[index].Frame < i)
                index++;
            (int end, T to) = keys[index];
            (int start, T from) = keys[Math.Max(0, index - 1)];
            values[i] = index == 0 || i >= end ? to : lerp(from, to, (float)(i - start) / (end - start));
        }
        return values;
    }

    /// <summary>
    /// The 20-bit key count may be at most frames + 1. The three 5-bit widths give the bits used
    /// for each key's frame gap, for an ignored field and for each value; a value width of 0 means
    /// full 32-bit floats.
    /// </summary>
    private static (int Frames, int Delta, int Skip, int Width) Header(ref Bits b, int frames) {
        int channelFrames = b.Take(20), delta = b.Take(5), skip = b.Take(5), width = b.Take(5);
        if (channelFrames < 1 || channelFrames > frames + 1)
            throw new InvalidDataException("Invalid animation channel.");
        return (channelFrames, delta, skip, width);
    }

    /// <summary>
    /// A non-negative index picks a constant, with 0 meaning identity; a negative index is the bit
    /// offset of a keyframe stream. A leading flag bit chooses between axis-angle keys about one
    /// fixed axis and keys that store the quaternion's imaginary part.
    /// </summary>
    private static Quaternion[] Rotations(int index, int frames, float[] constants, uint[] words) {
        if (index >= 0) {
            Quaternion q = index == 0
                ? Quaternion.Identity
                : Normal(new(constants[index], constants[index + 1], constants[index + 2], constants[index + 3]));
            return [q];
        }
        var b = new Bits(words, -index);
        bool local = b.Take(1) != 0;
        Vector3 axis = local ? new(b.Float(), b.Float(), b.Float()) : default;
        var (channelFrames, delta, skip, width) = Header(ref b, frames);
        int angleWidth = width == 0 ? 32 : width;
        float step = 0, min = 0;
        if (local && angleWidth != 32) {
            // Quantized angles span the stored range in 2^w - 1 steps. With w = 8, each step is
            // the range / 255, added to min.
            step = b.Float() / ((1u << angleWidth) - 1);
            min = b.Float();
        }
        var keys = new List<(int Frame, Quaternion Value)>(channelFrames);
        int frame = -1;
        for (int k = 0; k < channelFrames; k++) {
            // Frame starts at -1, so a gap of 0 puts the first key at frame 0, and each later key
            // is at least one frame further on.
            frame += 1 + b.Take(delta);
            b.Take(skip);
            Quaternion q;
            if (local) {
                float angle = angleWidth == 32 ? b.Float() : min + step * b.Take(angleWidth);
                q = Quaternion.CreateFromAxisAngle(axis, angle);
            } else {
                b.Take(1);
                // Signed components are scaled so the largest positive code maps to 1. With w = 8,
                // the scale is 1/127. The real part is rebuilt from unit length, clamped at zero,
                // and a trailing bit gives its sign.
                float max = 1f / (float)((1u << (angleWidth - 1)) - 1);
                Vector3 imaginary = new Vector3(b.Signed(angleWidth), b.Signed(angleWidth), b.Signed(angleWidth)) * max;
                float real = MathF.Sqrt(MathF.Max(0, 1 - imaginary.LengthSquared()));
                q = new(imaginary, b.Take(1) == 0 ? real : -real);
            }
            keys.Add((frame, Normal(q)));
        }
        return Expand(frames, keys, Quaternion.Slerp);
    }

    /// <summary>
    /// Same channel layout as rotations, but constant index 0 yields the fallback: Vector3.One for
    /// scale and Vector3.Zero for translation. Each axis has its own step and minimum, and these
    /// are read even for 32-bit values, where the step is the stored float itself.
    /// </summary>
    private static Vector3[] Vectors(int index, int frames, float[] constants, uint[] words, Vector3 fallback) {
        if (index >= 0)
            return [index == 0 ? fallback : new(constants[index], constants[index + 1], constants[index + 2])];
        var b = new Bits(words, -index);
        var (channelFrames, delta, skip, width) = Header(ref b, frames);
        int vectorWidth = width == 0 ? 32 : width;
        Vector3 step = default, min = default;
        for (int i = 0; i < 3; i++) {
            step[i] = b.Float() / (float)(vectorWidth == 32 ? 1u : (1u << vectorWidth) - 1);
            min[i] = b.Float();
        }
        var keys = new List<(int Frame, Vector3 Value)>(channelFrames);
        int frame = -1;
        for (int k = 0; k < channelFrames; k++) {
            frame += 1 + b.Take(delta);
            b.Take(skip);
            b.Take(1);
            Vector3 value = default;
            for (int i = 0; i < 3; i++)
                value[i] = min[i] + step[i] * (vectorWidth == 32 ? b.Float() : b.Take(vectorWidth));
            keys.Add((frame, value));
        }
        return Expand(frames, keys, Vector3.Lerp);
    }

    private static Clip Decode(byte[] data, Joint[] bones, Vector3[] rest, Weights[] weights, bool inPlace) {
        using BinaryReader r = Open(data);
        r.BaseStream.Position = 16;
        Name(r);
        r.ReadUInt32();
        int frames = r.ReadInt32();
        r.BaseStream.Position += 24;
        // The clip must have 1 to 2048 frames and the same bone count as the skeleton.
        if (frames < 1 || frames > 2048 || r.ReadInt32() != bones.Length)
            throw new InvalidDataException("Incompatible chimp clip.");
        var channels = new (int Rotation, int Scale, int Translation)[bones.Length];
        for (int i = 0; i < bones.Length; i++) {
            channels[i] = (r.ReadInt32(), r.ReadInt32(), r.ReadInt32());
            r.BaseStream.Position += 20;
        }
        r.BaseStream.Position += 8;
        int constantCount = r.ReadInt32();
        if (constantCount < 0 || constantCount > data.Length / 4)
            throw new InvalidDataException();
        var constants = new float[constantCount];
        for (int i = 0; i < constantCount; i++)
            constants[i] = r.ReadSingle();
        int bitCount = r.ReadInt32();
        // The bit count must fit in the bytes that remain, so every word read below exists.
        if (bitCount <= 0 || bitCount > (r.BaseStream.Length - r.BaseStream.Position) * 8)
            throw new InvalidDataException();
        var words = new uint[(bitCount + 31) / 32];
        for (int i = 0; i < words.Length; i++)
            words[i] = r.ReadUInt32();
        float rate = r.ReadSingle();
        if (rate is not (30f or 60f))
            throw new InvalidDataException("Unknown animation rate.");
        var poses = new Matrix4x4[frames, bones.Length];
        for (int bone = 0; bone < bones.Length; bone++) {
            var (rotation, scale, translation) = channels[bone];
            Quaternion[] rotations = Rotations(rotation, frames, constants, words);
            Vector3[] scales = Vectors(scale, frames, constants, words, Vector3.One);
            Vector3[] translations = Vectors(translation, frames, constants, words, Vector3.Zero);
            Joint joint = bones[bone];
            for (int f = 0; f < frames; f++) {
                Vector3 offset = translations.Length == 1 ? translations[0] : translations[f];
                // For in-place clips, the root's X and Y drift is removed linearly over the clip.
                // With 31 frames, frame 15 loses half of the first-to-last offset. Z is kept.
                // Animated channels have one entry per frame, so this branch needs at least two
                // frames and never divides by zero.
                if (inPlace && joint.Name == "root" && translations.Length > 1) {
                    Vector3 drift = (translations[^1] - translations[0]) * ((float)f / (frames - 1));
                    offset.X -= drift.X;
                    offset.Y -= drift.Y;
                }
                // System.Numerics multiplies row vectors left to right. The joint pivot is moved
                // to the origin, the joint is scaled and rotated, and it is then moved back with
                // the animated offset added.
                Matrix4x4 local = Matrix4x4.CreateTranslation(-joint.Pivot)
                    * Matrix4x4.CreateScale(scales.Length == 1 ? scales[0] : scales[f])
                    * Matrix4x4.CreateFromQuaternion(rotations.Length == 1 ? rotations[0] : rotations[f])
                    * Matrix4x4.CreateTranslation(joint.Pivot + offset);
                // The parent's pose for this frame already exists because parents have lower
                // indices than their children.
                poses[f, bone] = joint.Parent < 0 ? local : local * poses[f, joint.Parent];
            }
        }
        int hand = Array.FindIndex(bones, b => b.Name == "r_index");
        var grip = new Vector3[frames];
        var result = new Vector3[frames][];
        for (int f = 0; f < frames; f++) {
            Vector3[] points = result[f] = new Vector3[rest.Length];
            for (int p = 0; p < points.Length; p++) {
                Weights w = weights[p];
                Vector3 sum = Vector3.Zero;
                int total = 0;
                for (int k = 0; k < 4; k++) {
                    int value = (byte)(w.Values >> k * 8);
                    if (value != 0) {
                        int bone = (byte)(w.Bones >> k * 8);
                        if (bone >= bones.Length)
                            throw new InvalidDataException("Invalid skin weight.");
                        sum += Vector3.Transform(rest[p], poses[f, bone]) * value;
                        total += value;
                    }
                }
                // The result is a weighted average over the nonzero slots. Points with no weight
                // keep their rest position.
                points[p] = total > 0 ? sum / total : rest[p];
            }
            grip[f] = Vector3.Transform(bones[hand].Pivot, poses[f, hand]);
        }
        return new Clip(result, rate, grip);
    }

    internal ChimpAnimation(string dvd, IslandMesh mesh, Weights[] weights) {
        Joint[] bones = Skeleton(AssetPacks.ReadNamed(dvd, "Characters", "mchimp"));
        var arm = new bool[bones.Length];
        CarryArm = new float[weights.Length];
        for (int i = 0; i < bones.Length; i++)
            arm[i] = bones[i].Name == "r_clavicle" || (bones[i].Parent >= 0 && arm[bones[i].Parent]);
        for (int i = 0; i < weights.Length; i++) {
            int total = 0, armWeight = 0;
            for (int slot = 0; slot < 4; slot++) {
                int value = (byte)(weights[i].Values >> slot * 8);
                if (value != 0) {
                    total += value;
                    if (arm[(byte)(weights[i].Bones >> slot * 8)])
                        armWeight += value;
                }
            }
            // Fraction of each point's weight on the arm. Weights of 200 on an arm bone and 55
            // elsewhere give 200/255, about 0.78.
            CarryArm[i] = total > 0 ? (float)armWeight / total : 0;
        }
        Vector3[] rest = mesh.Points.Select(p => p.Position).ToArray();
        Clip Load(string name) {
            byte[] data = AssetPacks.ReadNamed(dvd, "Animations", name);
            // Only the walk and run loops have their root drift removed.
            return Decode(data, bones, rest, weights, name is "s_walk_base" or "s_run_base");
        }
        Idle = Load("s_idle_loop1");
        Walk = Load("s_walk_base");
        Run = Load("s_run_base");
        Carry = Load("s-carry-pose");
    }
    internal Clip Idle { get; }
    internal Clip Walk { get; }
    internal Clip Run { get; }
    internal Clip Carry { get; }

    private ref struct Bits
    {
        private readonly ReadOnlySpan<uint> _words;
        private int _at;
        public Bits(ReadOnlySpan<uint> words, int offset) { _words = words; _at = offset; }
        /// <summary>
        /// Reads width bits LSB-first from the current bit position, continuing into the next word
        /// when the field crosses a word boundary. At position 30 with width 5, the low 2 bits come
        /// from bits 30–31 of word 0 and the next 3 from bits 0–2 of word 1.
        /// </summary>
        internal int Take(int width) {
            if (width == 0)
                return 0;
            if (width < 0 || width > 32 || _at < 0 || (long)_at + width > (long)_words.Length * 32)
                throw new InvalidDataException("Invalid keyframe data.");
            int index = _at >> 5, shift = _at & 31;
            uint mask = width == 32 ? uint.MaxValue : (1u << width) - 1;
            ulong value = (ulong)_words[index] >> shift;
            if (shift + width > 32)
                value |= (ulong)_words[index + 1] << (32 - shift);
            _at += width;
            return (int)(value & mask);
        }
        /// <summary>
        /// Sign-extends by shifting the field to the top and arithmetic-shifting it back. With
        /// width 8, 0xFF becomes -1.
        /// </summary>
        internal int Signed(int width) =>
            width == 0 ? 0 : Take(width) << (32 - width) >> (32 - width);
        /// <summary>
        /// Reinterprets the next 32 bits as an IEEE single.
        /// </summary>
        internal float Float() =>
            BitConverter.Int32BitsToSingle(Take(32));
    }
}
