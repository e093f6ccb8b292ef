/*
 * Reads and rewrites the local actor's live pose in emulated PS2 memory. Read follows pointers
 * from fixed addresses and returns the logical position and an animated root position, or null
 * when the screen or pointers don't check out. Land finds the actor's binding block and writes one
 * destination into the logical, control and root fields it recognizes. Callers repeat Land until
 * it reports convergence.
 */
using System.Buffers.Binary;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Host.Lan;

/// <summary>
/// Live and authoritative Sims 2 actor transform. The displayed rig is not the control root:
/// movement screens render an animated root while this logical root is written by native
/// steering after the frame. Apply both owners without smoothing so animation phase survives.</summary>
internal sealed record NativePose(int Lot, uint Actor, Place Position, Vector3 Eye) {
    internal Vector3 Visual { get; init; }

    /// <summary>
    /// True when n bytes starting at p lie at or above 0x100000 and inside PS2 RAM.
    /// </summary>
    static bool Range(uint p, uint n) => p >= 0x100000 && p <= RuntimeConstants.Ps2MemorySize - n;

    internal static unsafe NativePose? Read(CpuContext* c, byte* ram, uint flow, bool movie) {
        uint U(uint p) => Ps2Memory.Read32(c, ram, p);
        float F(uint p) => BitConverter.UInt32BitsToSingle(U(p));
        // Only flow states 9 and 10, outside a movie, yield a pose.
        if (flow is not (9 or 10) || movie) return null;
        uint a = U(0x514EA4), host = U(0x514EB0), lot = U(0x5151C0);
        // The actor must point back to itself at offset 56, which rejects stale or unrelated
        // pointers.
        if (lot is < 1 or > 30 || !Range(a, 0x5F4) || !Range(host, 0x730) || U(a + 56) != a) return null;
        // X and Y are stored as integers scaled by 16, with Y before X in memory, and Z as a float
        // also scaled by 16, so a stored X of 160 reads as 10.
        var p = new Place((int)U(a + 200) / 16f, (int)U(a + 196) / 16f, F(a + 204) / 16f);
        if (!p.Valid) return null;
        var visual = new Vector3(p.X, p.Y, p.Z);
        uint runtime = U(a + 20);
        if (Range(runtime, 204)) {
            var animated = new Vector3(F(runtime + 192), F(runtime + 196), F(runtime + 200));
            // The animated root replaces the visual position only when it is finite and within 64
            // units of the logical one.
            if (float.IsFinite(animated.LengthSquared()) && Vector3.DistanceSquared(animated, visual) < 64 * 64)
                visual = animated;
        }
        return new NativePose((int)lot, a,
            p, new(F(host + 0x660), F(host + 0x664), F(host + 0x668))) { Visual = visual };
    }

    /// <summary>Updates both live owners atomically and reports convergence for one observation regime.</summary>
    internal static unsafe bool Land(CpuContext* c, byte* ram, NativePose local, Place host) {
        if (!host.Valid || MathF.Abs(host.X) > 2046 || MathF.Abs(host.Y) > 2046) return false;
        Vector3 animated, logical, destination;
        var a = local.Actor;
        var rig = U(a + 20);
        uint U(uint p) => Ps2Memory.Read32(c, ram, p);
        float F(uint p) => BitConverter.UInt32BitsToSingle(U(p));
        void W(uint p, uint v) => Ps2Memory.Write32(c, ram, p, v);
        void WF(uint p, float v) => W(p, BitConverter.SingleToUInt32Bits(v));
        // A candidate binding must point back to the actor and the rig and hold a pointer into the
        // actor's first 2304 bytes.
        bool Binding(uint o) => Range(o - 16, 100) && U(o) == a && U(o + 4) == rig &&
            U(o + 8) >= a && U(o + 8) < a + 2304;
        void Root(uint owner, uint off) {
            if (!Range(owner, off + 12)) return;
            uint p = owner + off;
            var v = new Vector3(F(p), F(p + 4), F(p + 8));
            // A slot is overwritten only if it already holds the animated or logical position
            // within 1 unit, so unrelated vectors stay untouched.
            if (Vector3.DistanceSquared(v, animated) < 1 ||
                Vector3.DistanceSquared(v, logical) < 1) {
                WF(p, destination.X); WF(p + 4, destination.Y); WF(p + 8, destination.Z);
            }
        }
        var row = U(a + 16);
        uint d = U(a + 0x5F0) + 144;
        // Three binding locations are tried in turn, and if none checks out nothing is written.
        if (!Binding(d)) d = U(a + 48) + 152;
        if (!Binding(d)) d = U(a + 40) + 344;
        if (!Binding(d) || !Range(rig, 0x15C)) return false;
        uint bind = d - 0x158;
        // X gets a 13/16 offset before rounding to the 1/16 grid, so host X 10 gives round(173)/16
        // = 10.8125 and target X 173.
        destination = new Vector3(MathF.Round(16 * host.X + 13) / 16f, MathF.Round(16 * host.Y) / 16f, host.Z);
        var target = new Vector2(destination.X * 16, destination.Y * 16);
        var control = new Vector2(F(bind + 0x174), F(bind + 0x170));
        animated = new Vector3(F(rig + 192), F(rig + 196), F(rig + 200));
        if (!float.IsFinite(control.LengthSquared()) || !float.IsFinite(animated.LengthSquared()))
            return false;

        logical = new Vector3(local.Position.X, local.Position.Y, local.Position.Z);
        int dx = (int)target.X - (int)U(a + 200), dy = (int)target.Y - (int)U(a + 196);
        // Converged only when the integer position matches and the control and animated roots are
        // near the target. Any call that writes still returns false, so the next call can confirm.
        if (dx == 0 && dy == 0 && Vector2.DistanceSquared(control, target) < .5f &&
            Vector3.DistanceSquared(animated, destination) < .04f)
            return true;

        W(a + 200, (uint)(int)target.X);
        W(a + 196, (uint)(int)target.Y);
        WF(a + 204, 16 * destination.Z);
        // These four fields move by the same delta as the position, keeping them relative to it.
        W(a + 208, U(a + 208) + (uint)dx); W(a + 212, U(a + 212) + (uint)dy);
        W(a + 216, U(a + 216) + (uint)dx); W(a + 220, U(a + 220) + (uint)dy);
        WF(bind + 0x170, target.Y); WF(bind + 0x174, target.X);
        WF(bind + 0x19C, target.Y); WF(bind + 0x1A0, target.X); WF(bind + 0x1A4, 16 * destination.Z);
        Root(bind, 0x148);
        Root(rig, 0xC0);
        Root(rig, 0x140);
        Root(rig, 0x150);
        Root(row, 0xFC);
        return false;
    }
}
