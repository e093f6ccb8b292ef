/*
 * Decides whether a prop, keyed by material, count and uv, is being carried by a local actor by
 * comparing how the actor and the prop's center have moved since a per-prop baseline. Advance is
 * meant to run once per frame before Follows is called for each candidate prop. Holding reports
 * whether any prop attached within the last four frames.
 */
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Castaway.Host.Lan;

/// <summary>Recognises props that move with a local actor.</summary>
internal sealed class CarriedProps
{
    readonly Dictionary<(ulong Material, int Count, int Uv), Track> _tracks = new();
    int _frame;
    /// <summary>
    /// Starting at -100 keeps Holding false until a prop really attaches, because 0 - (-100) is far
    /// above 4.
    /// </summary>
    int _held = -100;
    internal bool Holding => _frame - _held <= 4;

    internal void Reset()
    {
        _tracks.Clear();
        _frame = 0;
        _held = -100;
    }

    internal void Advance()
    {
        _frame++;
        if ((_frame & 31) != 0) return;
        // Every 32nd frame, tracks not seen for more than 8 frames are dropped.
        foreach (var stale in _tracks.Where(p => _frame - p.Value.Last > 8).Select(p => p.Key).ToArray())
            _tracks.Remove(stale);
    }

    internal bool Follows(ulong material, int count, int uv, Vector3 actor, Vector3 center)
    {
        var key = (material, count, uv);
        if (!_tracks.TryGetValue(key, out var track) || _frame - track.Last > 3)
        {
            _tracks[key] = new Track(actor, center, _frame) { Last = _frame };
            return false;
        }
        if (track.Last == _frame) return false;
        track.Last = _frame;
        var actorDelta = actor - track.Actor;
        var propDelta = center - track.Center;
        var actorDistance = actorDelta.Length();
        // Deltas are measured from the baseline rather than the previous frame, so motion adds up
        // over frames. A large actor move, or a prop path that differs from the actor's by more
        // than 0.24, restarts the baseline and detaches the prop.
        if (actorDistance > 1.6f || (actorDelta - propDelta).Length() > 0.24f)
        {
            (track.Actor, track.Center, track.First, track.Attached) = (actor, center, _frame, false);
            return false;
        }
        // Example: the actor moved (0.5,0,0) and the prop moved (0.45,0,0). The gap is 0.05, and
        // the dot product 0.225 exceeds 0.85×0.5×0.45 ≈ 0.191, so the prop attaches once three
        // frames have passed on this baseline.
        if (actorDistance > 0.3f && propDelta.Length() > 0.25f && _frame - track.First >= 3 &&
            Vector3.Dot(propDelta, actorDelta) > 0.85f * actorDistance * propDelta.Length())
        {
            track.Attached = true;
            (track.Actor, track.Center, track.First) = (actor, center, _frame);
        }
        if (track.Attached) _held = _frame;
        return track.Attached;
    }

    sealed class Track
    {
        internal Vector3 Actor, Center;
        internal int First, Last;
        internal bool Attached;
        public Track(Vector3 actor, Vector3 center, int frame)
            => (Actor, Center, First, Last) = (actor, center, frame, frame - 1);
    }
}
