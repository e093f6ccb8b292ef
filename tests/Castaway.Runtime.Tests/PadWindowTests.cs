/*
 * Checks a real key press end to end. A Silk.NET window gets focus through xdotool, a synthetic Z
 * key is held and then released, and PollUntil pumps window events into PadService until port 0
 * shows the expected buttons.
 */
using System.Diagnostics;
using Silk.NET.Input;
using Silk.NET.Maths;
using Silk.NET.Windowing;

namespace Castaway.Runtime.Tests;

// Needs an X display (CI runs the tests under xvfb-run) and xdotool.
public sealed unsafe class PadWindowTests
{
    private static void XdoTool(string args)
    {
        using var p = Process.Start(new ProcessStartInfo("xdotool", args) { RedirectStandardOutput = true });
        Assert.True(p.WaitForExit(10000));
        Assert.Equal(0, p.ExitCode);
    }

    /// <summary>
    /// Returns the last observed buttons even after the 5-second timeout, so the asserts report
    /// what was actually seen instead of hanging.
    /// </summary>
    private static Ps2PadButtons PollUntil(IWindow window, IInputContext input, PadService pad, byte* ram, Func<Ps2PadButtons, bool> done)
    {
        var watch = Stopwatch.StartNew();
        while (true)
        {
            window.DoEvents();
            pad.UpdateFromSilkInput(input, ram);
            var buttons = pad.GetPortState(0).PressedButtons;
            if (done(buttons) || watch.ElapsedMilliseconds > 5000) return buttons;
            Thread.Sleep(10);
        }
    }

    [Fact]
    public void KeyHeldInTheWindowReachesThePadState()
    {
        Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")), "needs DISPLAY (run under xvfb-run)");
        using var scratch = new ScratchDirectory();   // no Keys.ini: Z is Cross by default
        using var mem = new GuestMemory();
        // A unique title lets the xdotool search match only this window; the window must have
        // focus for the key events to reach it.
        string title = "castaway-pad-" + Guid.NewGuid().ToString("N");
        var options = WindowOptions.Default;
        options.Title = title;
        options.Size = new Vector2D<int>(320, 240);
        using var window = Window.Create(options);
        window.Initialize();
        using var input = window.CreateInput();
        var pad = new PadService();
        XdoTool($"search --sync --name {title} windowfocus --sync");

        XdoTool("keydown z");
        Ps2PadButtons held;
        // The key is released in finally, so a failed poll does not leave Z held in the X session.
        try { held = PollUntil(window, input, pad, mem.Ram, b => b != Ps2PadButtons.None); }
        finally { XdoTool("keyup z"); }
        var released = PollUntil(window, input, pad, mem.Ram, b => b == Ps2PadButtons.None);

        Assert.Equal(Ps2PadButtons.Cross, held);
        Assert.Equal(Ps2PadButtons.None, released);
    }
}
