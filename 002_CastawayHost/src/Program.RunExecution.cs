using System.Diagnostics;
using System.Runtime.InteropServices;
using Castaway.Core;
using Castaway.ElfTools.Elf;
using Castaway.Generated;
using Castaway.GsRenderer;
using Castaway.GsRenderer.Diagnostics;
using Castaway.GsRenderer.Gs;
using Castaway.GsRenderer.OpenGl;
using Castaway.Host.Lan;
using Castaway.Overrides;
using Castaway.Runtime;
using Silk.NET.Input;
using Silk.NET.OpenGL;
using Silk.NET.Windowing;

namespace Castaway.Host;

public static partial class Program
{
    private const uint FlowState = 0x492908;
    /// <summary>The routine the action menu's Tab accelerator calls (see ActionMenuNavigation).</summary>
    private const uint ActionMenuCommand = 0x00306610;
    /// <summary>argv[0] of the boot argument block the entry hands to syscall 0x3C (0x50A780 + 16).</summary>
    private const uint BootPath = 0x0050A790;

    /// <summary>
    /// Boots the ELF on the recompiled code and runs frames until the window closes, the player
    /// quits, the guest exits, maxFrames pass or the LAN room asks for a restart. With no window
    /// the run is headless: no GL, input or LAN room, and the software GS renders.
    /// </summary>
    private static unsafe int RunExecution(string elfPath, string? dvdPath, string? saves, bool showFps,
        bool nativeNames, bool fastStartup, string? traceBinaryPath, int maxTraceRecords, int maxFrames,
        int autoStartFrame, int snapshotFrame, OverrideOptions overrideOpts, bool dumpVram, bool debugHooks,
        bool useRealTimeTimers, IWindow? window, GL? gl, IInputContext? input, InGameLan? room)
    {
        const string Tag = "Castaway.Host";

        // Guest memory: 32 MiB of EE RAM, the 16 KiB scratchpad and VU0's 4 KiB micro and data
        // memories, all zeroed.
        byte* ram = (byte*)NativeMemory.AlignedAlloc(RuntimeConstants.Ps2MemorySize, 64);
        NativeMemory.Clear(ram, RuntimeConstants.Ps2MemorySize);
        byte* scratchpad = (byte*)NativeMemory.AllocZeroed(CpuContext.ScratchpadSize);
        byte* vu0Micro = (byte*)NativeMemory.AllocZeroed(0x1000);
        byte* vu0Data = (byte*)NativeMemory.AllocZeroed(0x1000);
        var ctx = (CpuContext*)NativeMemory.AlignedAlloc((nuint)sizeof(CpuContext), 64);
        ctx->Initialize(scratchpad, vu0Data);
        RuntimeDispatcher.Vu0Micro = vu0Micro;
        RuntimeDispatcher.Vu0Data = vu0Data;

        var runtime = new CastawayRuntime(dvdPath, saves, initOpenAl: window != null);
        runtime.Mmio.UseRealTimeTimers = useRealTimeTimers;
        var graphics = new GsGraphicsPipeline();
        graphics.AttachToRuntime(runtime);
        if (gl is null)
            overrideOpts.RendererMode = GsRendererMode.Software;
        else
            graphics.OpenGl.Initialize(gl, 640, 448, overrideOpts.ResolutionScale);
        var overrides = new CastawayOverrides(overrideOpts);
        overrides.Install(runtime, graphics);
        if (input is not null) overrides.AttachInputEvents(input);
        // The mouse takes the right stick back from the gamepad.
        overrides.OnMouseActivity = runtime.Pad.MouseActivity;

        // The generated functions first, then the ELF image, then the runtime's own hooks and
        // recovered functions, which replace some generated ones.
        RecompiledFunctions.RegisterAll();
        CastawayRuntime.LoadElfSegmentsToRam(elfPath, ram);
        uint entry = new Ps2ElfReader(elfPath).EntryPoint;
        runtime.Install(ctx, ram);

        // The host's own hooks. Each checks the guest code it expects and stays uninstalled
        // otherwise.
        Compatibility.Install(runtime);
        GuestProcessExit.Install();
        new WeatherPresentation().Install();
        var actionMenu = new ActionMenuNavigation();
        actionMenu.Install();
        RuntimeDispatcher.RegisterHook(ActionMenuCommand, (c, r) =>
        {
            // True means the Tab wrap already ran in this update, so the original call is skipped.
            if (actionMenu.TryWrap(c, r, runtime.Pad.TabPressed)) RuntimeDispatcher.OnReturn(c, c->GetU32(MipsReg.Ra));
            else RuntimeDispatcher.Call(ActionMenuCommand, c, r);
        });
        var saveProfile = new PcSaveProfile(runtime.MemoryCard.SavesRootDir);
        saveProfile.Install();
        using var nameEditor = nativeNames ? null : new PcNameEditor();
        nameEditor?.Install();
        RadioControls.Install(ctx, ram, DvdVirtualFileSystem.ResolveDvdRootPath(dvdPath), runtime.Audio);
        // Under the launcher (CASTAWAY_LAN_SESSAO) the window has no room but publishes its
        // readings instead.
        using var publisher = room is null && window is not null ? GamePublisher.FromEnvironment() : null;
        var arrival = room?.Control ?? publisher?.Control;
        arrival?.Install();
        room?.Assets(dvdPath);
        // Lots read from the level archive, reported by the DVD reads, reach the LAN readings and
        // the island radio's scene.
        int lotRead = 0;
        runtime.Dvd.TrackLevelReads(lot =>
        {
            Volatile.Write(ref lotRead, lot);
            room?.ObserveLot(lot);
            publisher?.ObserveLot(lot);
        });

        // Diagnostics.
        int frame = 0;
        var fault = new FaultSnapshotWriter(runtime, () => Volatile.Read(ref frame));
        RuntimeDispatcher.MissingDispatch = fault.OnMissingDispatch;
        if (debugHooks)
        {
            RuntimeDispatcher.MissingDispatch += (pc, c, r) =>
                Console.WriteLine($"[Hooks] Missing 0x{pc:X8} from RA=0x{c->GetU32(MipsReg.Ra):X8} a0=\"{ReadGuestString(r, c->GetU32(MipsReg.A0), 64)}\"");
        }
        using var trace = string.IsNullOrEmpty(traceBinaryPath) ? null : new BinaryTraceRecorder(traceBinaryPath, maxTraceRecords);
        trace?.Attach();
        int snapshotRequest = snapshotFrame;
        FrameProfileRecorder? recorder = null;
        // F11 captures the next frame. It is read in DoEvents, before the frame count moves on to
        // the frame already under way, so the next one is two on.
        overrides.OnSnapshotRequested = () => Volatile.Write(ref snapshotRequest, Volatile.Read(ref frame) + 2);

        // PC features.
        var startup = fastStartup ? new PcStartup() : null;
        var desktop = new DesktopActions();
        var hover = new HoverMenus();
        var mapPointer = new MapPointer();
        var scene = room is null ? null : new IslandScene(graphics);
        bool inputAllowed = true;
        bool inGuestFrame = false;

        // The guest side of one frame, run on the guest main thread while it waits for VBlank (or
        // on the host thread once the guest has stopped): the pad, the PC features that press
        // buttons or patch guest state, the frame timers and VBlank, then the batch swap.
        void GuestFrame()
        {
            int f = Volatile.Read(ref frame);
            uint flow = Ps2Memory.Read32(ctx, ram, FlowState);
            bool movie = PcStartup.IsMovieActive(ctx, ram);
            bool naming = nameEditor?.IsOpen == true;
            bool allowed = Volatile.Read(ref inputAllowed);
            actionMenu.Frame = f;
            var buttons = Ps2PadButtons.None;
            if (startup is not null) buttons |= startup.Update(ctx, ram, f);
            // --auto-start-frame presses Start for two frames from that frame on.
            if (autoStartFrame > 0 && f >= autoStartFrame && f < autoStartFrame + 2) buttons |= Ps2PadButtons.Start;
            buttons |= desktop.Consume(flow, allowed);
            buttons |= hover.Consume();
            hover.NativeMap = mapPointer.Apply(ram, flow, f);
            if (room is not null) buttons |= room.Continue(flow);
            var mouse = overrides.ConsumeMouseFrame();
            runtime.PumpPadSubsystem(ctx, ram, mouse.X, mouse.Y, buttons | mouse.Trigger);
            nameEditor?.ApplyPending(ctx, ram);
            arrival?.Update(ctx, ram, flow);
            room?.NativeFrame(ctx, ram, flow, movie, naming);
            publisher?.ObserveFrame(flow, movie, naming);
            // The radio plays on the island; a loading movie means the lot is being left.
            runtime.Audio.RadioScene(flow is 9 or 10 && !movie, Volatile.Read(ref lotRead), movie);
            runtime.Kernel.StepFrameTimers(ctx, ram);
            runtime.Kernel.TriggerVBlank(ctx, ram);
            graphics.Gs.CurrentFrame = f;
            graphics.SwapBatches(gl is not null);
        }

        // The guest's entry (the ELF's, 0x100008 for the game) runs as EE thread 1 on its own host
        // thread. Its VBlank waits hand the frame to GuestFrame, one per host frame.
        using var frameRequest = new SemaphoreSlim(0);
        using var frameDone = new SemaphoreSlim(0);
        using var guestStop = new CancellationTokenSource();
        int? guestExit = null;
        Exception? guestFault = null;
        runtime.Kernel.OnMainThreadIdleTick = () =>
        {
            // A VBlank handler that waits again inside GuestFrame does not take another frame.
            if (inGuestFrame) return;
            try { frameRequest.Wait(guestStop.Token); }
            catch (OperationCanceledException) { return; }
            inGuestFrame = true;
            try { GuestFrame(); }
            finally { inGuestFrame = false; frameDone.Release(); }
        };
        ArmSnapshot(1);
        var guest = new Thread(() =>
        {
            RuntimeDispatcher.SetWorkerCancellation(guestStop.Token);
            runtime.Kernel.CurrentThreadId = 1;
            try
            {
                RuntimeDispatcher.Call(entry, ctx, ram);
                Console.WriteLine($"[{Tag}] Guest entry returned.");
                guestExit = 0;
            }
            catch (GuestExitException exit) { guestExit = exit.ExitCode; }
            catch (OperationCanceledException) when (guestStop.IsCancellationRequested) { }
            catch (Exception error)
            {
                guestFault = error;
                Console.Error.WriteLine($"[{Tag}] Guest fault at PC=0x{ctx->PC:X8}: {error}");
                fault.Capture(ctx->PC, ctx, ram, $"{error.GetType().Name}: {error.Message}");
            }
        }, 256 * 1024 * 1024) { IsBackground = true, Name = "EE main" };
        guest.Start();

        // One host frame: hand the guest its frame and wait for it (longer headless, so runs stay
        // in step with the guest); once the guest has stopped, the host runs the frame itself.
        void RunGuestFrame()
        {
            if (!guest.IsAlive)
            {
                try { GuestFrame(); }
                catch (GuestExitException exit) { guestExit = exit.ExitCode; }
                return;
            }
            frameRequest.Release();
            if (frameDone.Wait(window is null ? 250 : 50)) return;
            // Not taken in time: withdraw the request, or, if the guest took it meanwhile, wait
            // for that frame to finish.
            if (frameRequest.Wait(0)) return;
            while (!frameDone.Wait(100) && guest.IsAlive) { }
        }

        void ArmSnapshot(int next)
        {
            if (recorder is not null || next != Volatile.Read(ref snapshotRequest)) return;
            recorder = new FrameProfileRecorder { CapturedFrame = next, InitialGsState = graphics.Gs.CaptureState() };
            graphics.Gs.FrameRecorder = recorder;
        }

        void WriteSnapshot(byte[]? rgba, int width, int height, (int X, int Y, int W, int H) viewport)
        {
            var done = recorder!;
            recorder = null;
            graphics.Gs.FrameRecorder = null;
            done.Dispfb1 = runtime.Mmio.GsDispfb1;
            done.Dispfb2 = runtime.Mmio.GsDispfb2;
            done.EndFrame0 = graphics.Gs.Frame[0];
            lock (graphics.BatchLock)
            {
                done.FrontBatchDrawCallsAtPresent = graphics.FrontBatch.DrawCallCount;
                done.FrontBatchVerticesAtPresent = graphics.FrontBatch.VertexCount;
                FrameSnapshotWriter.WriteSnapshot(done, graphics.FrontBatch, rgba, width, height, viewport);
            }
        }

        int exitCode = 0;
        long lastFrameTick = 0;
        long fpsStart = Stopwatch.GetTimestamp();
        int fpsFrames = 0;
        double fps = 0;
        bool focused = true;
        bool portuguese = (Environment.GetEnvironmentVariable("CASTAWAY_LANGUAGE") ?? "").StartsWith("pt", StringComparison.OrdinalIgnoreCase);
        if (window is not null) window.FocusChanged += value => { focused = value; overrides.Focus(value); };
        try
        {
            while (true)
            {
                if (window is not null)
                {
                    window.DoEvents();
                    if (window.IsClosing) break;
                }
                Volatile.Write(ref frame, frame + 1);
                if (debugHooks && frame == 1)
                    Console.WriteLine($"[Hooks] Boot path {(GuestStringEquals(ram, BootPath, "cdrom0:\\SLUS_216.64;1"u8) ? "seeded" : "not seeded yet")}.");

                uint flow = Ps2Memory.Read32(ctx, ram, FlowState);
                var keyboard = input is { Keyboards.Count: > 0 } ? input.Keyboards[0] : null;
                var mouse = input is { Mice.Count: > 0 } ? input.Mice[0] : null;
                bool dialog = nameEditor?.IsOpen == true || room?.PanelOpen == true;
                Volatile.Write(ref inputAllowed, focused && !dialog);
                if (input is not null)
                {
                    // Render side input: the pad from keyboard, gamepad and mouse, and the
                    // desktop requests. An open dialog owns the keyboard.
                    overrides.UpdateInput(runtime.Pad, input, ram, !dialog, flow is 9 or 10);
                    runtime.Pad.SprintHeld = keyboard is not null && !dialog && runtime.Pad.Bindings.IsPressed(keyboard, "Sprint");
                    hover.MapStick(runtime.Pad, flow);
                    if (keyboard is not null)
                        desktop.Poll(keyboard.IsKeyPressed(Key.Escape), runtime.Pad.Bindings.IsPressed(keyboard, "SwitchSim"),
                            runtime.Pad.Bindings.IsPressed(keyboard, "ExitGame"), keyboard.IsKeyPressed(Key.Tab),
                            runtime.Pad.Bindings.IsPressed(keyboard, "Cross"), focused && !dialog, flow);
                    // F4, the key no binding may take, opens the LAN panel.
                    if (keyboard is not null && nameEditor?.IsOpen != true) room?.Key(keyboard.IsKeyPressed(Key.F4));
                }

                RunGuestFrame();

                if (window is not null && gl is not null)
                {
                    var size = window.FramebufferSize;
                    int fbW = Math.Max(1, size.X), fbH = Math.Max(1, size.Y);
                    // The game is letterboxed at its display aspect (10:7, or the widescreen
                    // target) inside the window; GL's origin is bottom-left.
                    float aspect = overrideOpts.EnableWidescreen ? overrideOpts.TargetAspectRatio : 10f / 7f;
                    int vw = fbW, vh = (int)MathF.Round(fbW / aspect);
                    if (vh > fbH) { vh = fbH; vw = (int)MathF.Round(fbH * aspect); }
                    int vx = (fbW - vw) / 2, vy = (fbH - vh) / 2, top = fbH - vy - vh;
                    gl.Viewport(0, 0, (uint)fbW, (uint)fbH);
                    gl.ClearColor(0, 0, 0, 1);
                    gl.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                    lock (graphics.BatchLock)
                    {
                        if (graphics.Mode == GsRendererMode.Software)
                            graphics.OpenGl.RenderFrame(graphics.Gs, vw, vh, runtime.Mmio.GsDispfb1, graphics.FrontVram, vx, vy);
                        else
                            graphics.OpenGl.RenderBatch(graphics.FrontBatch, graphics.Gs, graphics.OpenGl.OutputWidth, graphics.OpenGl.OutputHeight,
                                graphics.FrontVram, vx, vy, vw, vh, true);
                    }
                    // The room sets up the scene observers for the frame the guest draws next.
                    if (scene is not null) room!.DrawFrame(scene);

                    // The pointer, in game-viewport fractions, drives the hover menus and the map.
                    var pointer = mouse?.Position ?? default;
                    float px = (pointer.X - vx) / vw, py = (pointer.Y - top) / vh;
                    bool left = mouse?.IsButtonPressed(MouseButton.Left) == true;
                    bool right = mouse?.IsButtonPressed(MouseButton.Right) == true;
                    if (mouse is not null && !runtime.Pad.LastInputWasGamepad && focused && !dialog)
                    {
                        hover.LeftButton(left, flow);
                        if (hover.ShouldRead(px, py, flow, frame, right || overrides.FreeLook, actionMenu.VisibleRows))
                        {
                            if (hover.NeedsNewSample(frame)) graphics.OpenGl.ReadMenuColors(vx, vy, vw, vh, hover.Sample);
                            hover.Analyze(frame, actionMenu.VisibleRows);
                        }
                        if (px is >= 0 and <= 1 && py is >= 0 and <= 1) mapPointer.Point(px, py);
                    }

                    if (recorder is not null && recorder.CapturedFrame == frame)
                    {
                        var rgba = new byte[fbW * fbH * 4];
                        gl.ReadPixels<byte>(0, 0, (uint)fbW, (uint)fbH, PixelFormat.Rgba, PixelType.UnsignedByte, rgba);
                        WriteSnapshot(rgba, fbW, fbH, (vx, vy, vw, vh));
                    }

                    // Overlays: frame rate, loading, and the quit sign on the main menu.
                    if (showFps) graphics.OpenGl.RenderFpsOverlay(fbW, fbH, fps);
                    if (startup?.IsLoading == true || room?.Loading == true || saveProfile.IsSelecting)
                        graphics.OpenGl.RenderLoadingOverlay(fbW, fbH);
                    bool sign = DesktopActions.MainMenuSign(flow) && startup?.IsLoading != true;
                    var bounds = GsOpenGlRenderer.QuitSignBounds(vx, top, vw, vh);
                    desktop.Sign(sign, bounds.Contains((int)pointer.X, (int)pointer.Y), left);
                    if (sign) graphics.OpenGl.RenderQuitSign(fbW, fbH, bounds, portuguese, desktop.SignFocused);
                    window.SwapBuffers();
                }
                else if (recorder is not null && recorder.CapturedFrame == frame)
                {
                    WriteSnapshot(null, 0, 0, (0, 0, 0, 0));
                }

                fpsFrames++;
                if (Stopwatch.GetElapsedTime(fpsStart).TotalSeconds >= 1)
                {
                    fps = fpsFrames / Stopwatch.GetElapsedTime(fpsStart).TotalSeconds;
                    fpsFrames = 0;
                    fpsStart = Stopwatch.GetTimestamp();
                }
                ThrottleFrameRate(overrideOpts.TargetFps, ref lastFrameTick);

                if (guestExit is { } code) { exitCode = code; break; }
                if (guestFault is not null) { exitCode = 1; break; }
                if (desktop.QuitRequested || (maxFrames > 0 && frame >= maxFrames) || room?.RestartPending == true) break;
                ArmSnapshot(frame + 1);
            }
        }
        finally
        {
            // Teardown: stop the guest threads, then the diagnostics, the renderer and the
            // runtime. Guest memory is freed only once no guest thread can touch it.
            runtime.Kernel.OnMainThreadIdleTick = null;
            guestStop.Cancel();
            runtime.Kernel.RequestWorkerShutdown();
            bool stopped = guest.Join(2000);
            graphics.Gs.FrameRecorder = null;
            if (dumpVram)
            {
                VramDumper.DumpRawVramBmp("vram_raw.bmp", graphics.Gs.Vram);
                ulong dispfb = runtime.Mmio.GsDispfb1;
                VramDumper.DumpUnswizzledBmp("vram_display.bmp", graphics.Gs.Vram, (int)(dispfb & 0x1FF) * 32,
                    Math.Max(1, (int)((dispfb >> 9) & 0x3F)) * 64, (GsPsm)((dispfb >> 15) & 0x1F));
            }
            trace?.Dispose();
            RuntimeDispatcher.MissingDispatch = null;
            RuntimeDispatcher.ClearHooks();
            graphics.Dispose();
            runtime.Dispose();
            if (stopped)
            {
                RuntimeDispatcher.Vu0Micro = null;
                RuntimeDispatcher.Vu0Data = null;
                NativeMemory.AlignedFree(ctx);
                NativeMemory.Free(vu0Data);
                NativeMemory.Free(vu0Micro);
                NativeMemory.Free(scratchpad);
                NativeMemory.AlignedFree(ram);
            }
        }
        Console.WriteLine($"[{Tag}] Stopped after {frame} frame(s), exit code {exitCode}.");
        return exitCode;
    }
}
