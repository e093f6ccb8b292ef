/*
 * Runs the pipeline against real windows. The first test renders the GIF scene plus a blended
 * rectangle through GsOpenGlRenderer into an OpenGL 4.6 window and reads the framebuffer back. The
 * second installs CastawayOverrides, focuses its own window with xdotool and presses F9 and F10,
 * pumping window events until the renderer mode or target frame rate changes. Both tests fail at
 * once with a message when DISPLAY is unset.
 */
using System.Diagnostics;
using Castaway.GsRenderer.OpenGl;
using Castaway.Overrides;
using Castaway.GsRenderer.Gs;
using Castaway.Runtime;
using Silk.NET.Input;
using Silk.NET.OpenGL;
using Silk.NET.Windowing;

namespace Castaway.GsRenderer.Tests;

// Need an X display (CI runs them under xvfb-run with MESA_GL_VERSION_OVERRIDE=4.6 and
// MESA_GLSL_VERSION_OVERRIDE=460) and xdotool.
public sealed class WindowTests
{
    /// <summary>
    /// This asserts rather than skips, so a run without a display reports these tests as failed.
    /// </summary>
    private static void NeedsDisplay() =>
        Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")), "needs DISPLAY (run under xvfb-run)");

    [Fact]
    public unsafe void OpenGlRendererDrawsTheBatchInAStandInWindow()
    {
        NeedsDisplay();
        using var host = new PipelineHost(GsRendererMode.OpenGl);
        host.Dma(DmaChannelId.Gif, Scene.Packet());
        // Black with alpha 0x80 at x 2..9, y 40..43, then white blended (Cs - Cd) * Ad + Cd
        // (ALPHA A0 B1 C1 D1): alpha 0x80 means one, so the white comes through whole.
        host.Dma(DmaChannelId.Gif, new GifPacket()
            .AD(false, (0x00, 6), (0x01, 0x80000000), (0x05, GifPacket.Xyz(2, 40)), (0x05, GifPacket.Xyz(10, 44)))
            .AD(true, (0x42, 0x54), (0x00, 6 | 1 << 6), (0x01, 0x00FFFFFF), (0x05, GifPacket.Xyz(2, 40)), (0x05, GifPacket.Xyz(10, 44)))
            .ToArray());

        using IWindow window = Window.Create(GsOpenGlRenderer.CreateOpenGl46WindowOptions("castaway-gl-test", 64, 64));
        window.Initialize();
        using GL gl = window.CreateOpenGL();
        GsOpenGlRenderer renderer = host.Pipeline.OpenGl;
        renderer.Initialize(gl, 64, 64, 1);
        Assert.True(renderer.IsInitialized);

        // The swap brings the commands recorded by the two DMAs into FrontBatch, which RenderBatch
        // draws next.
        host.Pipeline.SwapBatches();
        renderer.RenderBatch(host.Pipeline.FrontBatch, host.Pipeline.Gs, 64, 64, null, 0, 0, 0, 0, true);
        byte[] rgba = new byte[64 * 64 * 4];
        gl.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
        // Reads the default framebuffer as RGBA bytes, 64*64*4 = 16384 bytes.
        fixed (byte* p = rgba) gl.ReadPixels(0, 0, 64, 64, PixelFormat.Rgba, PixelType.UnsignedByte, p);
        Assert.Equal(GLEnum.NoError, gl.GetError());

        // GL rows run bottom-up.
        uint Pixel(int x, int y) => BitConverter.ToUInt32(rgba, ((63 - y) * 64 + x) * 4);
        // Accepts each of the low three bytes (red, green, blue) within one of the expected value,
        // and ignores the top byte.
        void Near(uint expected, uint actual)
        {
            for (int c = 0; c < 24; c += 8)
                Assert.InRange((int)((actual >> c) & 0xFF), (int)((expected >> c) & 0xFF) - 1, (int)((expected >> c) & 0xFF) + 1);
        }
        Near(Scene.SpriteColor, Pixel(2, 2));
        Near(Scene.SpriteColor, Pixel(9, 5));
        Near(0, Pixel(10, 5));
        Near(Scene.Texel(0, 0), Pixel(20, 4));
        Near(Scene.Texel(3, 2), Pixel(23, 6));
        Near(Scene.Texel(7, 7), Pixel(27, 11));
        Near(Scene.TriangleColor, Pixel(50, 15));
        Near(0, Pixel(55, 25));
        // (5,41) lies inside the rectangle at x 2..9, y 40..43, where the white was blended over
        // black.
        Near(0xFFFFFF, Pixel(5, 41));
        // The renderer is disposed while the window and GL context are still alive.
        renderer.Dispose();
    }

    private static void XdoTool(string args)
    {
        using var p = Process.Start(new ProcessStartInfo("xdotool", args) { RedirectStandardOutput = true });
        // Waits up to 10 seconds for xdotool and requires a zero exit code.
        Assert.True(p.WaitForExit(10000));
        Assert.Equal(0, p.ExitCode);
    }

    [Fact]
    public void F9SwitchesTheRendererAndF10CyclesTheFrameRate()
    {
        NeedsDisplay();
        using var host = new PipelineHost();
        var overrides = new CastawayOverrides(new OverrideOptions { RendererMode = GsRendererMode.OpenGl, TargetFps = 30 });
        overrides.Install(host.Runtime, host.Pipeline);
        // Installing the overrides with RendererMode OpenGl has already switched the pipeline's
        // mode.
        Assert.Equal(GsRendererMode.OpenGl, host.Pipeline.Mode);

        // A fresh GUID in the title makes xdotool's name search match only this window.
        string title = "castaway-keys-" + Guid.NewGuid().ToString("N");
        var options = WindowOptions.Default;
        options.Title = title;
        options.Size = new Silk.NET.Maths.Vector2D<int>(160, 120);
        using IWindow window = Window.Create(options);
        window.Initialize();
        using IInputContext input = window.CreateInput();
        overrides.AttachInputEvents(input);
        // The search waits for the window to appear, then waits until it has focus before any key
        // is sent.
        XdoTool($"search --sync --name {title} windowfocus --sync");

        void Press(string key, Func<bool> done)
        {
            XdoTool($"key {key}");
            var watch = Stopwatch.StartNew();
            // Pumping DoEvents lets the key event reach the attached input handlers. The poll
            // gives up after 5 seconds, leaving the following assertion to fail.
            while (!done() && watch.ElapsedMilliseconds < 5000) { window.DoEvents(); Thread.Sleep(10); }
        }
        Press("F9", () => host.Pipeline.Mode == GsRendererMode.Software);
        Assert.Equal(GsRendererMode.Software, host.Pipeline.Mode);
        Assert.Equal(GsRendererMode.Software, overrides.Options.RendererMode);

        // F10 steps the target frame rate through 30, 60, 0 and back to 30.
        Press("F10", () => overrides.Options.TargetFps != 30);
        Assert.Equal(60, overrides.Options.TargetFps);
        Press("F10", () => overrides.Options.TargetFps != 60);
        Assert.Equal(0, overrides.Options.TargetFps);
        Press("F10", () => overrides.Options.TargetFps != 0);
        Assert.Equal(30, overrides.Options.TargetFps);
        Press("F9", () => host.Pipeline.Mode == GsRendererMode.OpenGl);
        Assert.Equal(GsRendererMode.OpenGl, host.Pipeline.Mode);
    }
}
