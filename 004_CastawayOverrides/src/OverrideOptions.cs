/*
 * Settings read by CastawayOverrides. The F9 and F10 hotkeys also rewrite RendererMode and
 * TargetFps, and TargetFps 0 means uncapped.
 */
using Castaway.GsRenderer.Gs;

namespace Castaway.Overrides;

public sealed class OverrideOptions
{
    public bool EnableWidescreen { get; set; }
    public int ResolutionScale { get; set; } = 2;
    public GsRendererMode RendererMode { get; set; }
    public float TargetAspectRatio { get; set; } = 16.0f / 9.0f;
    public bool EnableModernControls { get; set; } = true;
    public float MouseSensitivity { get; set; } = 0.015f;
    public int TargetFps { get; set; } = 30;
}
