/*
 * Turns mouse input into per-frame look axes and a D-pad press. Event handlers accumulate scaled
 * movement and wheel notches under _mouseLock, and ConsumeMouseFrame drains them once per frame.
 * Look captures or releases the cursor from the focus, allowed and requested flags. UpdateInput
 * polls the pad first, then calls Look.
 */
using System;
using System.Numerics;
using Castaway.Runtime;
using Silk.NET.Input;

namespace Castaway.Overrides;

public sealed partial class CastawayOverrides
{
    public Action? OnMouseActivity { get; set; }
    public Action? OnSnapshotRequested { get; set; }
    /// <summary>
    /// Losing focus also drops the free-look request, so regaining focus doesn't recapture the
    /// mouse.
    /// </summary>
    public void Focus(bool focus) { _focused = focus; if (!focus) { _lookWanted = false; Release(); } }

    void Release()
    {
        var m = _captured;
        if (m is not null)
        {
            _captured = null;
            m.Cursor.CursorMode = _original;
        }
        // With the last position cleared, the next move only reseeds it, which avoids a jump.
        _hasLastMousePos = false;
        lock (_mouseLock) _pendingMouseDeltaX = _pendingMouseDeltaY = 0;
    }

    public void Look(IInputContext? input, bool allowed)
    {
        _lookAllowed = allowed && Options.EnableModernControls && _focused;
        if (!_lookAllowed || !_lookWanted) { if (_captured is not null) Release(); return; }
        if (_captured is not null || input is null || input.Mice.Count == 0) return;
        var m = input.Mice[0];
        // Prefers raw motion and falls back to a disabled cursor; it gives up if neither is
        // supported.
        var mode = m.Cursor.IsSupported(CursorMode.Raw) ? CursorMode.Raw : CursorMode.Disabled;
        if (!m.Cursor.IsSupported(mode)) return;
        _original = m.Cursor.CursorMode;
        _hasLastMousePos = false;
        m.Cursor.CursorMode = mode;
        _captured = m;
    }
    void OnMouseMove(IMouse mouse, Vector2 pos)
    {
        if (!_hasLastMousePos) { _lastMousePos = pos; _hasLastMousePos = true; return; }
        if (pos != _lastMousePos) OnMouseActivity?.Invoke();
        var l = pos - _lastMousePos; _lastMousePos = pos;
        // Movement counts only in free look or while the right button is held; 10 pixels at the
        // default sensitivity adds 0.15.
        if (FreeLook || mouse.IsButtonPressed(MouseButton.Right)) lock (_mouseLock) { _pendingMouseDeltaX += l.X * Options.MouseSensitivity; _pendingMouseDeltaY += l.Y * Options.MouseSensitivity; }
    }
    void OnMouseScroll(IMouse mouse, ScrollWheel wheel)
    {
        if (wheel.Y == 0) return;
        OnMouseActivity?.Invoke();
        lock (_mouseLock) _wheelSteps = Math.Clamp(_wheelSteps + Math.Sign(wheel.Y), -8, 8);
    }
    public (float X, float Y, Ps2PadButtons Trigger) ConsumeMouseFrame()
    {
        // Nonzero axes are clamped to a magnitude between 0.26 and 1 and keep their sign, so 0.15
        // becomes 0.26 and -3 becomes -1.
        static float Axis(float d) => d == 0 ? 0 : MathF.CopySign(Math.Clamp(MathF.Abs(d), .26f, 1), d);
        if (!Options.EnableModernControls) return default;
        lock (_mouseLock)
        {
            var x = Axis(_pendingMouseDeltaX); var y = Axis(_pendingMouseDeltaY);
            _pendingMouseDeltaX = _pendingMouseDeltaY = 0;
            // Each wheel notch yields one frame of Up or Down followed by a frame with nothing, so
            // two queued notches span four frames.
            var step = _wheelRelease ? 0 : Math.Sign(_wheelSteps); _wheelSteps -= step; _wheelRelease = step != 0;
            return (x, y, step > 0 ? Ps2PadButtons.Up : step < 0 ? Ps2PadButtons.Down : 0);
        }
    }
    public unsafe void UpdateInput(PadService padService, IInputContext? input, byte* ram, bool pollKeyboard = true)
    => UpdateInput(padService, input, ram, pollKeyboard, true);

    /// <summary>
    /// Polls the host input into the pad, then captures or releases the mouse for free look as
    /// lookAllowed and the middle-click request say.
    /// </summary>
    public unsafe void UpdateInput(PadService padService, IInputContext? input, byte* ram, bool pollKeyboard, bool lookAllowed)
    {
        padService.UpdateFromSilkInput(input, ram, pollKeyboard);
        Look(input, lookAllowed);
    }
}
