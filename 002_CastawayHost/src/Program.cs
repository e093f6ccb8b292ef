/*
 * Starts the host. A few single-purpose switches (install upgrade, asset-pack tooling, console LAN
 * test) return before any window exists. Otherwise the arguments are walked into local settings
 * and one OverrideOptions instance. Headless runs call RunExecution directly with no window, GL,
 * input or LAN room. Windowed runs size a window, then loop through the local ExecuteWindowed,
 * starting a fresh window for as long as the in-game LAN room hands back another saves root.
 * ThrottleFrameRate paces frames to a target rate, and two helpers compare or read zero-terminated
 * strings in guest RAM.
 */
using Castaway.Generated;
using Castaway.GsRenderer.Gs;
using Castaway.GsRenderer.Vif;
using Castaway.Host;
using Castaway.Host.Lan;
using Castaway.Core;
using Castaway.ElfTools.Elf;
using Castaway.GsRenderer.OpenGl;
using Castaway.Overrides;
using Castaway.Runtime;
using Castaway.GsRenderer.Diagnostics;
using Silk.NET.Maths;
using Silk.NET.OpenGL;
using Silk.NET.Input;
using Silk.NET.Windowing;
using System;
using System.IO;
using System.Threading;

namespace Castaway.Host;

public static partial class Program
{
    public static int Main(string[] args)
    {
        const string Tag = "Castaway.Host";

        // Installer upgrade step: runs before anything window-shaped and boots nothing.
        if (args is ["--upgrade-install"])
        {
            PcInstallation.Upgrade(AppContext.BaseDirectory);
            return 0;
        }

        // Mod tooling: lists the asset packs or exports one of them; boots nothing.
        if (args.Length > 0 && args[0] is "--mod-list" or "--mod-export")
            return AssetPacks.Tool(args, DvdVirtualFileSystem.ResolveDvdRootPath(null));

        // Console-only LAN test, boots no Gs.
        // `--lan-test` runs it in English, `--teste-lan` in Brazilian Portuguese.
        if (args is [{ } verb] && verb is "--lan-test" or "--teste-lan")
            return LanConsole.Run(verb == "--teste-lan" ? "pt-BR" : "en").GetAwaiter().GetResult();

        // These defaults hold unless the argument loop overwrites them; a windowHeight of 0 means
        // the height is derived from the resolution scale.
        string? elfPath = null;
        string? dvdPath = null;
        string? savesPath = null;
        bool vsync = true;
        bool fullscreen = false;
        bool showFps = true;
        bool nativeNames = false;
        bool fastStartup = false;
        int windowHeight = 0;
        string? traceBinaryPath = null;
        int maxTraceRecords = 500000;
        int maxFrames = 0;
        int autoStartFrame = 0;
        int snapshotFrame = 0;
        bool headless = false;
        bool dumpVram = false;
        bool debugHooks = false;
        var overrideOpts = new OverrideOptions();
        // Set whenever --fps appears, even with an unparsable value, so the headless defaults
        // below never replace the user's choice.
        var fpsSpecified = false;
        bool? useRealTimeTimersOverride = null; // null = default (real-time windowed, fixed headless)

        // Unknown arguments match no case and are ignored. Cases that take a value claim the next
        // argument by advancing i. Most advance inside their guard, so a bad value is skipped even
        // when parsing fails. --window-height and --aspect advance only after their value is
        // accepted, so a rejected value is examined again as an argument of its own.
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--elf" when i + 1 < args.Length: elfPath = args[++i]; break;
                case "--dvd" when i + 1 < args.Length: dvdPath = args[++i]; break;
                case "--saves" when i + 1 < args.Length: savesPath = args[++i]; break;
                case "--window-height" when i + 1 < args.Length && int.TryParse(args[i+1], out int wh):
                    i++;
                    // Out-of-range heights are pulled into 448..2160, e.g. 100 becomes 448 and
                    // 4000 becomes 2160.
                    windowHeight = Math.Clamp(wh, 448, 2160);
                    break;
                case "--fullscreen": fullscreen = true; break;
                case "--no-vsync": vsync = false; break;
                case "--fast-start": fastStartup = true; break;
                case "--native-names": nativeNames = true; break;
                case "--hide-fps": showFps = false; break;
                case "--trace-binary" when i + 1 < args.Length: traceBinaryPath = args[++i]; break;
                case "--trace-max-records" when i + 1 < args.Length && int.TryParse(args[++i], out int maxRec):
                    maxTraceRecords = maxRec;
                    break;
                case "--max-frames" or "--frames" or "--headless-frames" when i + 1 < args.Length && int.TryParse(args[++i], out int maxF):
                    maxFrames = maxF;
                    // i already points at the value here, so args[i - 1] is the option name;
                    // "--headless-frames 300" sets both the frame limit and headless mode.
                    if (args[i - 1] == "--headless-frames") headless = true;
                    break;
                case "--headless": headless = true; break;
                case "--auto-start-frame" when i + 1 < args.Length && int.TryParse(args[++i], out int asf):
                    autoStartFrame = asf;
                    break;
                case "--snapshot-frame" when i + 1 < args.Length && int.TryParse(args[++i], out int sf):
                    snapshotFrame = sf;
                    break;
                case "--dump-vram": dumpVram = true; break;
                case "--debug-gs": GsProcessor.EnableDebugLogging = true; break;
                case "--debug-hooks": debugHooks = true; break;
                case "--scale" when i + 1 < args.Length && int.TryParse(args[++i], out int scaleVal):
                    // Scale is kept within 1..8, e.g. 12 becomes 8.
                    overrideOpts.ResolutionScale = Math.Clamp(scaleVal, 1, 8);
                    break;
                case "--widescreen": overrideOpts.EnableWidescreen = true; break;
                // Only finite ratios from 1 to 4 are accepted, and any accepted ratio also turns
                // widescreen on.
                case "--aspect" when i + 1 < args.Length && float.TryParse(args[i+1], out float aspectVal) &&
                    float.IsFinite(aspectVal) && aspectVal is >= 1f and <= 4f:
                    overrideOpts.EnableWidescreen = true;
                    i++;
                    overrideOpts.TargetAspectRatio = aspectVal;
                    break;
                case "--renderer" when i + 1 < args.Length && args[++i].Trim().ToLowerInvariant() is var rendererRaw:
                    // Matching is trimmed and case-insensitive; any value other than "software"
                    // selects OpenGL.
                    overrideOpts.RendererMode = rendererRaw == "software"
                        ? GsRendererMode.Software
                        : GsRendererMode.OpenGl;
                    break;
                case "--fps" when i + 1 < args.Length && args[++i].Trim().ToLowerInvariant() is var fpsRaw:
                    fpsSpecified = true;
                    // "30" gives 30 and "-5" gives 0 (uncapped), while a non-number leaves
                    // TargetFps unchanged.
                    if (fpsRaw is "uncapped" or "0")
                        overrideOpts.TargetFps = 0;
                    else if (int.TryParse(fpsRaw, out var fpsValue))
                        overrideOpts.TargetFps = Math.Max(0, fpsValue);
                    break;
                // If both timer switches are given, the later one wins.
                case "--real-time-timers": useRealTimeTimersOverride = true; break;
                case "--fixed-timers": useRealTimeTimersOverride = false; break;
            }
        }

        // Headless committed runs are deterministic parity artifacts.
        // Interactive smoke tests honor --fps (default: PS2-locked).
        if (headless && !fpsSpecified)
        {
            // Headless runs without --fps are forced to be uncapped and to use the software
            // renderer.
            overrideOpts.TargetFps = 0;
            overrideOpts.RendererMode = GsRendererMode.Software;
        }

        // Default: real wall-clock timers, except in headless runs and trace
        // captures, which keep fixed 60 Hz timing for deterministic parity.
        bool useRealTimeTimers = useRealTimeTimersOverride
            ?? (!headless && string.IsNullOrEmpty(traceBinaryPath));

        // A missing default ELF leaves elfPath null, and File.Exists(null) is false, so that case
        // ends in the error below.
        try { elfPath ??= Ps2ElfReader.FindDefaultElfPath(); } catch (FileNotFoundException) { }
        if (!File.Exists(elfPath))
        {
            Console.Error.WriteLine($"[{Tag}] ELF not found: {elfPath}");
            return 1;
        }

        // Without --dvd, the ELF's own directory is used as the DVD root.
        dvdPath ??= Path.GetDirectoryName(elfPath);

        Console.WriteLine($"[{Tag}] ELF: {elfPath}");
        Console.WriteLine($"[{Tag}] DVD Root: {dvdPath}");
        Console.WriteLine($"[{Tag}] Mode: {(headless ? "Headless" : $"OpenGL 4.6 Windowed ({overrideOpts.ResolutionScale}x scale)")} | Renderer: {overrideOpts.RendererMode} | Target FPS: {(overrideOpts.TargetFps == 0 ? "Uncapped" : $"{overrideOpts.TargetFps} FPS (PS2 Locked)")} | Timers: {(useRealTimeTimers ? "Real-Time (576kHz wall-clock, <=66.67ms)" : "Fixed 60Hz (9600 ticks/frame)")}");

        if (headless)
        {
            // Null window, GL, input and room mark the run as windowless.
            return RunExecution(elfPath, dvdPath, savesPath, showFps, nativeNames, fastStartup, traceBinaryPath, maxTraceRecords, maxFrames, autoStartFrame, snapshotFrame, overrideOpts, dumpVram, debugHooks, useRealTimeTimers, null, null, null, null);
        }

        // With no explicit height, the scale is capped at 4 for sizing: scale 3 gives 1344 and
        // scale 8 gives 1792.
        int height = windowHeight > 0 ? windowHeight : (448 * Math.Clamp(overrideOpts.ResolutionScale, 1, 4));
        float displayAspect = overrideOpts.EnableWidescreen ? overrideOpts.TargetAspectRatio : (10f / 7f);
        // Example: height 1344 at the default 10/7 aspect gives a width of 1920; height 1080 with
        // --aspect 1.7778 also gives 1920.
        int width = (int)MathF.Round(height * displayAspect);

        var win = GsOpenGlRenderer.CreateOpenGl46WindowOptions("The Sims 2: Castaway — PS2 Static Recompilation (SLUS_216.64)", width, height);
        win.VSync = vsync;
        if (fullscreen) win.WindowState = WindowState.Fullscreen;

        // Saves live under `Saves` unless `--saves` names another folder;
        // CASTAWAY_LAN_SESSAO suppresses the in-game LAN room.
        string savesRoot = Path.GetFullPath(savesPath ?? "Saves");
        string next = savesRoot;
        // A null room under `using` is allowed and simply disposes nothing.
        using var room = Environment.GetEnvironmentVariable("CASTAWAY_LAN_SESSAO") is { Length: > 0 }
            ? null : new InGameLan(savesRoot, null, true);
        // Under a LAN session the game plays on the player's campaign, copied once from these saves.
        if (room is null && Guid.TryParseExact(Environment.GetEnvironmentVariable(LanCampaign.PlayerVariable), "N", out var player))
            next = LanCampaign.Prepare(savesRoot, LanCampaign.Folder(player));
        // Each pass points the room at the current root and runs one window. The loop ends with
        // that window's exit code once there is no room or TakeRoot returns nothing.
        while (true)
        {
            room?.NewInstance(next);
            int exit = ExecuteWindowed(next);
            if (room?.TakeRoot() is not { } root) return exit;
            next = root;
        }

        // One windowed run: create the window with its GL and input contexts,
        // run the machine to its end, then tear them down again.
        int ExecuteWindowed(string active)
        {
            // Built from the shared options on every pass, so each pass gets a new native window.
            using var window = Silk.NET.Windowing.Window.Create(win);
            Silk.NET.OpenGL.GL? gl = null;
            Silk.NET.Input.IInputContext? input = null;
            var exitCode = 0;
            // Load fires during Initialize, so gl and input are already set when RunExecution
            // runs.
            window.Load += () =>
            {
                gl = window.CreateOpenGL();
                input = window.CreateInput();
                Console.WriteLine($"[{Tag}] OpenGL Context: {gl.GetStringS(StringName.Version)} | {gl.GetStringS(StringName.Renderer)}");
            };
            window.Initialize();
            try
            {
                exitCode = RunExecution(elfPath, dvdPath, active, showFps, nativeNames, fastStartup,
                    traceBinaryPath, maxTraceRecords, maxFrames, autoStartFrame, snapshotFrame,
                    overrideOpts, dumpVram, debugHooks, useRealTimeTimers, window, gl, input, room);
            }
            finally
            {
                // Input and GL go first because they belong to this window; Reset then tears the
                // window down before the using disposes it.
                input?.Dispose();
                gl?.Dispose();
                window.Reset();
            }
            return exitCode;
        }
    }

    /// <summary>
    /// Blocks until one frame interval has passed since lastFrameTick, then advances it. A target
    /// of 0 or below means no pacing. The first call only records the current time.
    /// </summary>
    private static void ThrottleFrameRate(int targetFps, ref long lastFrameTick)
    {
        if (targetFps <= 0) return;
        
        // Example: with a frequency of 10,000,000 and 60 FPS the interval is 166,666 ticks.
        long intervalTicks = System.Diagnostics.Stopwatch.Frequency / targetFps;
        long currentTick = System.Diagnostics.Stopwatch.GetTimestamp();
        
        if (lastFrameTick == 0)
        {
            lastFrameTick = currentTick;
            return;
        }
        
        long targetTick = lastFrameTick + intervalTicks;
        
        while (true)
        {
            currentTick = System.Diagnostics.Stopwatch.GetTimestamp();
            long remainingTicks = targetTick - currentTick;
            if (remainingTicks <= 0) break;
            
            // Truncated to whole milliseconds: more than 2 ms left sleeps 1 ms, 1–2 ms yields, and
            // under 1 ms spins.
            long remainingMs = (remainingTicks * 1000) / System.Diagnostics.Stopwatch.Frequency;
            if (remainingMs > 2)
            {
                Thread.Sleep(1); // Sleep for ~1ms to save CPU power
            }
            else if (remainingMs > 0)
            {
                Thread.Yield(); // Yield CPU briefly
            }
            else
            {
                Thread.SpinWait(20); // Precise fine-grained sub-millisecond spinwait
            }
        }
        
        currentTick = System.Diagnostics.Stopwatch.GetTimestamp();
        // After an overshoot of more than two intervals, pacing restarts from now so later frames
        // don't rush to catch up. Otherwise the target advances by exactly one interval, so small
        // oversleeps never build up into drift.
        if (currentTick - targetTick > intervalTicks * 2)
        {
            lastFrameTick = currentTick;
        }
        else
        {
            lastFrameTick = targetTick;
        }
    }

    /// <summary>
    /// Matches only an exact zero-terminated string, not a prefix. The address is masked to 29 bits
    /// and must be nonzero, and the text plus its terminator must lie inside RAM. Example: for
    /// "abc" it compares three bytes at a and requires ram[a + 3] to be 0.
    /// </summary>
    private unsafe static bool GuestStringEquals(byte* ram, uint addr, ReadOnlySpan<byte> expected)
    {
        uint a = addr & 0x1FFFFFFF;
        return a > 0 && a <= CpuContext.RamSize - expected.Length - 1
            && ram[a + expected.Length] == 0
            && new ReadOnlySpan<byte>(ram + a, expected.Length).SequenceEqual(expected);
    }

    /// <summary>
    /// Returns "&lt;null&gt;" for address 0 and a hex placeholder when the masked address lies
    /// outside RAM. Otherwise it reads ASCII bytes up to the terminator, the end of RAM or maxLen,
    /// whichever comes first, so an unterminated string is cut at 512 bytes.
    /// </summary>
    private unsafe static string ReadGuestString(byte* r, uint addr, int maxLen = 512)
    {
        if (addr == 0) return "<null>";
        uint a = addr & CpuContext.RamMask;
        if (a >= CpuContext.RamSize) return $"<0x{addr:X8}>";
        int len = 0;
        while (len < maxLen && a + len < CpuContext.RamSize && r[a + len] != 0) len++;
        return System.Text.Encoding.ASCII.GetString(r + a, len);
    }
}
