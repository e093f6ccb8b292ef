/*
 * Applies renderer mode and resolution scale to the graphics pipeline, registers a hook that
 * replaces a routine with a rectangle-size calculation, optionally wraps the view-window setter to
 * widen 4:3 views, and routes mouse and keyboard events to look, renderer, frame-rate and snapshot
 * controls. F9 does nothing until Install has set _graphics.
 */
using System;
using Castaway.Core;
using Castaway.GsRenderer;
using Castaway.GsRenderer.Gs;
using Castaway.Overrides;
using Castaway.Runtime;
using Silk.NET.Input;

namespace Castaway.Overrides;

public sealed partial class CastawayOverrides
{
    public const uint RwCameraSetViewWindowAddr = 0x001b6a30;
    GsGraphicsPipeline? _graphics;
    System.Numerics.Vector2 _lastMousePos;
    /// <summary>
    /// _lookAllowed is recomputed by Look on each update; middle click toggles _lookWanted, which
    /// Look then acts on.
    /// </summary>
    bool _lookAllowed, _lookWanted;
    IMouse? _captured;
    CursorMode _original;
    bool _hasLastMousePos, _focused = true;
    readonly object _mouseLock = new();
    float _pendingMouseDeltaX, _pendingMouseDeltaY;
    int _wheelSteps;
    bool _wheelRelease;
    public OverrideOptions Options { get; }
    public bool FreeLook => _captured is not null;

    public CastawayOverrides(OverrideOptions? options = null) { Options = options ?? new(); }
    public void Install(CastawayRuntime runtime, GsGraphicsPipeline graphics)
    {
        _graphics = graphics;
        _graphics.Mode = Options.RendererMode;
        graphics.OpenGl.SetResolutionScale(Options.ResolutionScale);
        InstallRenderWareUiHook();
        if (Options.EnableWidescreen) InstallWidescreenHook();
    }

    unsafe void InstallRenderWareUiHook()
    {
        // Reads an origin through register 7 and two corners through register 6, then writes each
        // corner's width and height from that origin through register 5. Heights lose one more
        // unit, so origin (0,0) with corner (640,448) gives 640 and 447.
        RuntimeDispatcher.RegisterHook(0x00433f40, (CpuContext* c, byte* r) => {
            var returnAddress = c->GetU32(31);
            var dst = c->GetU32(5);
            var src = c->GetU32(6);
            var clip = c->GetU32(7);
            var screenX = BitConverter.UInt32BitsToSingle(Ps2Memory.Read32(c, r, clip));
            var screenY = BitConverter.UInt32BitsToSingle(Ps2Memory.Read32(c, r, clip + 4));
            var right = BitConverter.UInt32BitsToSingle(Ps2Memory.Read32(c, r, src));
            var bottom = BitConverter.UInt32BitsToSingle(Ps2Memory.Read32(c, r, src + 4));
            var targetRight = BitConverter.UInt32BitsToSingle(Ps2Memory.Read32(c, r, src + 8));
            var targetBottom = BitConverter.UInt32BitsToSingle(Ps2Memory.Read32(c, r, src + 12));
            var width = right - screenX;
            var height = bottom - screenY - 1f;
            var targetWidth = targetRight - screenX;
            var targetHeight = targetBottom - screenY - 1f;
            Ps2Memory.Write32(c, r, dst, BitConverter.SingleToUInt32Bits(width));
            Ps2Memory.Write32(c, r, dst + 4, BitConverter.SingleToUInt32Bits(height));
            Ps2Memory.Write32(c, r, dst + 8, BitConverter.SingleToUInt32Bits(targetWidth));
            Ps2Memory.Write32(c, r, dst + 12, BitConverter.SingleToUInt32Bits(targetHeight));
            // Resumes at the return address in register 31 without calling the hooked routine.
            RuntimeDispatcher.OnReturn(c, returnAddress);
        });
    }

    unsafe void InstallWidescreenHook()
    {
        RuntimeDispatcher.RegisterHook(RwCameraSetViewWindowAddr, (ctx, ram) => {
            var vw = ctx->GetU32(5);
            // A zero view-window pointer, or widescreen turned off after install, passes straight
            // through.
            if (vw == 0 || !Options.EnableWidescreen) { RuntimeDispatcher.Call(RwCameraSetViewWindowAddr, ctx, ram); return; }
            var vx = BitConverter.UInt32BitsToSingle(Ps2Memory.Read32(ctx, ram, vw));
            var vy = BitConverter.UInt32BitsToSingle(Ps2Memory.Read32(ctx, ram, vw + 4));
            var targetRatio = Options.TargetAspectRatio / (4.0f / 3.0f); var stored = Ps2Memory.Read32(ctx, ram, vw);
            // The default 16:9 target gives targetRatio 4/3. A window with vx 1 and vy 0.75 is
            // within 0.25 of 4:3, so vx becomes 1.333.
            if (vy > 0.001f && Math.Abs((vx / vy) - (4.0f/3.0f)) < 0.25f) Ps2Memory.Write32(ctx, ram, vw, BitConverter.SingleToUInt32Bits(vx * targetRatio));
            RuntimeDispatcher.Call(RwCameraSetViewWindowAddr, ctx, ram);
            // Puts the saved width back, so the game's data stays 4:3 and later calls don't
            // compound the widening.
            Ps2Memory.Write32(ctx, ram, vw, stored);
        });
    }
    public void AttachInputEvents(IInputContext input)
    {
        // Middle click flips the request only while look is allowed.
        foreach (var m in input.Mice) { m.MouseDown += (_, btn) => { if (btn == MouseButton.Middle && _lookAllowed) { _lookWanted = !_lookWanted; OnMouseActivity?.Invoke(); } }; m.MouseMove += OnMouseMove; m.Scroll += OnMouseScroll; }
        foreach (var k in input.Keyboards) k.KeyDown += OnKeyDown;
    }
    void OnKeyDown(IKeyboard keyboard, Key key, int scancode)
    {
        // F9 swaps OpenGL and software rendering and saves the choice in Options. F10 cycles
        // TargetFps through 30, 60 and 0 (uncapped), and any other value goes to 30. F11 raises
        // OnSnapshotRequested.
        if (key == Key.F9 && _graphics is not null) { _graphics.Mode = _graphics.Mode == GsRendererMode.OpenGl ? GsRendererMode.Software : GsRendererMode.OpenGl; Options.RendererMode = _graphics.Mode; Console.WriteLine($"\n[Castaway.Overrides] >>> Renderer Mode toggled to: {_graphics.Mode} <<<\n"); }
        else if (key == Key.F10) { Options.TargetFps = Options.TargetFps == 30 ? 60 : Options.TargetFps == 60 ? 0 : 30; Console.WriteLine("\n[Castaway.Overrides] >>> Target FPS toggled to: " + (Options.TargetFps == 0 ? "Uncapped" : $"{Options.TargetFps} FPS") + " <<<\n"); }
        else if (key == Key.F11) OnSnapshotRequested?.Invoke();
    }
}
