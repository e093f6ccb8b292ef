/*
 * Turns a pointer position over a sampled 160×112 image into gamepad input for menu navigation.
 * ShouldRead maps normalized coordinates to a grid cell, decides from the flow value and screen
 * region whether pointer input applies, and schedules the next analysis; NeedsNewSample throttles
 * refreshes of Sample. Analyze reads the sample, chooses buttons or a stick offset, and stores
 * buttons through Pulse in a shared slot that Consume drains, returning one empty result after
 * each press. LeftButton feeds in press edges, and MapStick copies the stick offset onto pad port
 * 0.
 */
using Castaway.Runtime;

namespace Castaway.Host;

internal readonly record struct HoverTarget(
    bool Valid, Ps2PadButtons Move, Ps2PadButtons Click, int StickX = 0, int StickY = 0);

internal sealed partial class HoverMenus
{
    internal const int W = 160, H = 112;
    /// <summary>
    /// _remaining counts down analyses still allowed for the current cell, and _next is the
    /// earliest frame Analyze may run again.
    /// </summary>
    int _x = -1, _y = -1, _remaining, _next, _lastPulseFrame = -4, _lastSampleFrame = -4;
    readonly uint[] _sample = new uint[W * H];
    /// <summary>
    /// Pending buttons are kept as an int so Interlocked can swap them atomically with Consume.
    /// </summary>
    uint _flow;
    int _pulse;
    int _stickX, _stickY;
    int _clickX, _clickY;
    bool _releaseDue, _down, _click;
    bool _pressEdge;
    int _lastMove, _attempts;
    internal volatile bool NativeMap;
    int _mapDue;
    internal bool OwnsPress { get; private set; }

    internal void LeftButton(bool down, uint flow = 0)
    {
        // A press edge is a down state that was up on the previous call.
        _pressEdge = down && !_down;
        if (!down) OwnsPress = false;
        if (_pressEdge && flow is 14 or 40 or 44 or 50) OwnsPress = true;
        if (_pressEdge)
        {
            // A fresh press asks for analysis at once, arms a click, clears the map delay and
            // guarantees at least 16 more analyses.
            _next = 0; _click = true; _mapDue = 0;
            _remaining = Math.Max(_remaining, 16);
        }
        _down = down;
    }

    internal void MapStick(PadService pad, uint flow)
    {
        int x = Volatile.Read(ref _stickX), y = Volatile.Read(ref _stickY);
        if (flow != 50 || (x == 0 && y == 0)) return;
        var state = pad.GetPortState(0);
        // Offsets are centered on 128, so x = -40 writes 88.
        state.LeftStickX = (byte)(128 + x);
        state.LeftStickY = (byte)(128 + y);
        pad.SetPortState(0, state);
    }
    public uint[] Sample { get => _sample; }
    public bool Navigating { get; private set; }
    public void Reset()
    {
        _remaining = 0; _x = _y = -1; Navigating = false; _click = false;
        _lastSampleFrame = -4;
        _stickX = _stickY = 0;
        Interlocked.Exchange(ref _pulse, 0);
    }
    public bool NeedsNewSample(int frame)
    {
        // Refreshes at most every second frame, except on a press edge.
        if (frame - _lastSampleFrame < 2 && !_pressEdge) return false;
        _lastSampleFrame = frame;
        return true;
    }
    void Pulse(Ps2PadButtons buttons, int frame)
    {
        // Zero buttons are ignored, and pulses are spaced at least two frames apart.
        if (buttons == 0 || frame - _lastPulseFrame < 2) return;
        Interlocked.Exchange(ref _pulse, (int)buttons);
        _lastPulseFrame = frame;
    }
    public bool ShouldRead(float x, float y, uint flow, int frame, bool dragging, int actionRows)
    {
        // For example, x = 0.5 gives cell column 80; the uint casts below also reject negative
        // cells.
        int sx = (int)Math.Floor(x * W), sy = (int)Math.Floor(y * H);
        bool canPointer = flow is 14 or 40 or 44 or 50 && (uint)sx < (uint)W && (uint)sy < (uint)H;
        if (!canPointer) canPointer =
            (flow is 26 or 33 && x > .20f && x < .85f && y > .15f && y < .96f) ||
            (flow == 1 && x > .21f && x < .85f && y > .53f && y < .91f) ||
            (flow == 6 && x > .035f && x < .45f && y > .16f && y < .96f) ||
            ((flow == 9 || flow == 10) && actionRows > 1 && x > .57f && x < .94f && y > .44f && y < .87f);
        if (dragging || !canPointer) { Reset(); return false; }
        if (_flow != flow || sx != _x || sy != _y)
        {
            if (_flow != flow)
            {
                _click = _pressEdge;
                _lastSampleFrame = -4;
                _lastPulseFrame = -4;
                _stickX = _stickY = 0;
                Interlocked.Exchange(ref _pulse, 0);
            }
            else
            {
                int pending = Volatile.Read(ref _pulse);
                // A pending pulse made only of direction or shoulder bits is withdrawn when the
                // pointer moves, and the throttle is rewound so the next pulse goes out at once.
                if (pending != 0 && (pending & ~(int)(Ps2PadButtons.Up | Ps2PadButtons.Right | Ps2PadButtons.Down |
                        Ps2PadButtons.Left | Ps2PadButtons.L1 | Ps2PadButtons.R1)) == 0 &&
                    Interlocked.CompareExchange(ref _pulse, 0, pending) == pending)
                    _lastPulseFrame = frame - 2;
            }
            // Moving more than three cells from where the press began cancels the click.
            if (_click && !_pressEdge && (Math.Abs(sx - _clickX) > 3 || Math.Abs(sy - _clickY) > 3))
                _click = false;
            _next = frame; _x = sx; _y = sy; _flow = flow;
            _remaining = flow == 50 ? 360 : 18;
            _attempts = 0; _lastMove = 0;
        }
        if (_pressEdge) { _clickX = sx; _clickY = sy; }
        bool useful = _remaining > 0 ||
                      flow is 14 or 26 or 33 or 40 or 44;
        return useful && frame >= _next;
    }
    public void Analyze(int frame, int actionRows)
    {
        bool dialog = _flow is 26 or 33 && IslandMenus.Dialog(_sample, _x, _y, out var dialogTarget);
        if (dialog && _down) OwnsPress = true;
        if (_flow is 14 or 40 or 44 or 50 || dialog)
        {
            var target = IslandMenus.Hit(_sample, _flow, _x, _y, NativeMap);
            // On flow 50 with NativeMap, a click is held for three frames before the hit is used.
            if (_flow == 50 && NativeMap && _click && _mapDue > frame)
                return;
            if (_flow == 50 && NativeMap && _click && _mapDue == 0)
            {
                _mapDue = frame + 3;
                _next = _mapDue;
                return;
            }
            _stickX = target.StickX; _stickY = target.StickY;
            bool stick = _stickX != 0 || _stickY != 0;
            Navigating = stick || target.Move != 0;
            if (target.Move != 0)
            {
                _attempts = _lastMove == (ushort)target.Move ? _attempts + 1 : 0;
                _lastMove = (ushort)target.Move;
            }
            if (_remaining > 0) _remaining--;
            // The same move chosen on more than 14 consecutive analyses is treated as stuck, so
            // the click is dropped and analysis backs off for 24 frames.
            if (_attempts > 14)
            {
                _click = false; Navigating = false;
                _next = frame + 24; _attempts = 0;
                return;
            }
            var buttons = target.Move;
            if (!Navigating)
            {
                if (!target.Valid)
                {
                    if (_remaining == 0) _click = false;
                    _next = frame + (_remaining > 0 ? 4 : 20);
                    return;
                }
                // A click waits a frame if a pulse went out under two frames ago, so the two
                // presses stay separate.
                if (_click && frame - _lastPulseFrame < 2) { _next = frame + 1; return; }
                if (_click) buttons = target.Click;
                _click = false;
                _remaining = 0;
                _attempts = 0;
            }
            Pulse(buttons, frame);
            _next = frame + ((stick || Navigating) ? 2 : 12);
            return;
        }
        _click = false;
        var move = Direction(_sample, _flow, _x, _y, actionRows);
        Pulse(move, frame);
        Navigating = move != 0;
        _next = frame + 2;
        // No direction ends this cell's attempts and waits 16 frames.
        if (move == 0) { _remaining = 0; _next = frame + 16; }
        else _remaining--;
    }
    public Ps2PadButtons Consume()
    {
        // After any nonzero result one empty result follows, so Up, then a later Up, reads as Up,
        // 0, Up.
        if (_releaseDue) { _releaseDue = false; return 0; }
        var value = (Ps2PadButtons)Interlocked.Exchange(ref _pulse, 0);
        _releaseDue = value != 0;
        return value;
    }
    static readonly int[] Neighbors = [-1, 1, -68, 68];
    static (int R, int G, int B) Color(uint[] pixels, int x, int y)
    {
        // Rows are stored bottom-up, and each pixel packs red in the low byte, then green, then
        // blue.
        uint n = pixels[(H - 1 - y) * W + x];
        return ((int)n & 255, (int)n >> 8 & 255, (int)n >> 16 & 255);
    }
    /// <summary>
    /// For example, (90, 160, 120) passes: green 160, green minus red 70, green minus blue 40, red
    /// 90.
    /// </summary>
    static bool Green(int r, int g, int b) => g >= 153 && g - r >= 17 && g - b >= 27 && r >= 85;
    static bool Beige(int r, int g, int b) => r > 171 && g > 166 &&
        r - g is >= -4 and <= 24 && g - b is >= 6 and <= 43;
    static bool Pale(int r, int g, int b) => r >= 149 && g >= 183 && b >= 180 &&
        g - r >= 4 && Math.Abs(g - b) < 25;
    static Ps2PadButtons Vertical(int from, int to) =>
        from == to ? 0 : (to < from ? Ps2PadButtons.Up : Ps2PadButtons.Down);
}
