// Stands in for Silk.NET.Windowing over GLFW (Debian libglfw3): window options, a real GLFW window
// with its OpenGL context (an IGLContextSource, so Silk.NET.OpenGL's CreateOpenGL() works on it),
// and the window's events and loop.
using System.Runtime.InteropServices;
using System.Text;
using Silk.NET.Core.Contexts;
using Silk.NET.Maths;

namespace Silk.NET.Windowing;

/// <summary>
/// No overview.
/// </summary>
public enum WindowState { Normal, Minimized, Maximized, Fullscreen }

public enum ContextAPI { None, Vulkan, OpenGL, OpenGLES }

public enum ContextProfile { Core, Compatability }

[Flags]
public enum ContextFlags { Default = 0, Debug = 1, ForwardCompatible = 2 }

public readonly struct APIVersion(int major, int minor)
{
    public int MajorVersion { get; } = major;
    public int MinorVersion { get; } = minor;
    public override string ToString() => $"{MajorVersion}.{MinorVersion}";
}

public struct GraphicsAPI(ContextAPI api, ContextProfile profile, ContextFlags flags, APIVersion version)
{
    public ContextAPI API { get; set; } = api;
    public ContextProfile Profile { get; set; } = profile;
    public ContextFlags Flags { get; set; } = flags;
    public APIVersion Version { get; set; } = version;

    public static GraphicsAPI Default => new(ContextAPI.OpenGL, ContextProfile.Core, ContextFlags.ForwardCompatible, new APIVersion(3, 3));
}

public struct WindowOptions
{
    public string Title { get; set; }
    public Vector2D<int> Size { get; set; }
    public Vector2D<int>? Position { get; set; }
    public GraphicsAPI API { get; set; }
    public bool VSync { get; set; }
    public WindowState WindowState { get; set; }
    public bool IsVisible { get; set; }
    public bool ShouldSwapAutomatically { get; set; }
    public int? PreferredDepthBufferBits { get; set; }
    public int? PreferredStencilBufferBits { get; set; }

    public static WindowOptions Default => new()
    {
        Title = "Silk.NET Window",
        Size = new Vector2D<int>(1280, 720),
        API = GraphicsAPI.Default,
        VSync = true,
        WindowState = WindowState.Normal,
        IsVisible = true,
        ShouldSwapAutomatically = true,
    };
}

public interface IWindow : IGLContextSource, IDisposable
{
    nint Handle { get; }
    bool IsInitialized { get; }
    bool IsClosing { get; set; }
    string Title { get; set; }
    Vector2D<int> Size { get; set; }
    Vector2D<int> FramebufferSize { get; }
    Vector2D<int> Position { get; set; }
    WindowState WindowState { get; set; }
    bool VSync { get; set; }
    bool IsVisible { get; set; }
    bool ShouldSwapAutomatically { get; set; }
    double Time { get; }

    event Action? Load;
    event Action<double>? Update;
    event Action<double>? Render;
    event Action? Closing;
    event Action<Vector2D<int>>? Resize;
    event Action<Vector2D<int>>? FramebufferResize;
    event Action<bool>? FocusChanged;

    void Initialize();
    void Run();
    void DoEvents();
    void DoUpdate();
    void DoRender();
    void SwapBuffers();
    void MakeCurrent();
    void ClearContext();
    void Close();
    void Reset();
}

public static class Window
{
    /// <summary>Makes a window from the options; the native window and context appear on Initialize (or Run).</summary>
    public static IWindow Create(WindowOptions options) => new GlfwWindow(options);
}

internal sealed unsafe class GlfwWindow : IWindow, IGLContext
{
    static readonly Dictionary<nint, GlfwWindow> Live = new();

    WindowOptions _opts;
    nint _handle;
    double _lastUpdate, _lastRender;
    Vector2D<int> _restoreSize;

    public GlfwWindow(WindowOptions options) => _opts = options;

    // Native callbacks land here and are handed to the input contexts made by CreateInput.
    internal event Action<int, int, int>? NativeKey;
    internal event Action<uint>? NativeChar;
    internal event Action<int, int>? NativeMouseButton;
    internal event Action<double, double>? NativeCursorPos;
    internal event Action<double, double>? NativeScroll;
    internal event Action? Polled;

    public event Action? Load;
    public event Action<double>? Update;
    public event Action<double>? Render;
    public event Action? Closing;
    public event Action<Vector2D<int>>? Resize;
    public event Action<Vector2D<int>>? FramebufferResize;
    public event Action<bool>? FocusChanged;

    public nint Handle => _handle;
    public bool IsInitialized => _handle != 0;
    public IGLContext? GLContext => _handle != 0 && _opts.API.API is ContextAPI.OpenGL or ContextAPI.OpenGLES ? this : null;

    public bool IsClosing
    {
        get => _handle != 0 && Glfw.glfwWindowShouldClose(_handle) != 0;
        set { if (_handle != 0) Glfw.glfwSetWindowShouldClose(_handle, value ? 1 : 0); }
    }

    public string Title
    {
        get => _opts.Title;
        set { _opts.Title = value; if (_handle != 0) fixed (byte* t = Utf8(value)) Glfw.glfwSetWindowTitle(_handle, t); }
    }

    public Vector2D<int> Size
    {
        get { if (_handle == 0) return _opts.Size; Glfw.glfwGetWindowSize(_handle, out var w, out var h); return new(w, h); }
        set { _opts.Size = value; if (_handle != 0) Glfw.glfwSetWindowSize(_handle, value.X, value.Y); }
    }

    public Vector2D<int> FramebufferSize
    {
        get { if (_handle == 0) return _opts.Size; Glfw.glfwGetFramebufferSize(_handle, out var w, out var h); return new(w, h); }
    }

    public Vector2D<int> Position
    {
        get { if (_handle == 0) return _opts.Position ?? default; Glfw.glfwGetWindowPos(_handle, out var x, out var y); return new(x, y); }
        set { _opts.Position = value; if (_handle != 0) Glfw.glfwSetWindowPos(_handle, value.X, value.Y); }
    }

    public WindowState WindowState
    {
        get
        {
            if (_handle == 0) return _opts.WindowState;
            if (Glfw.glfwGetWindowMonitor(_handle) != 0) return WindowState.Fullscreen;
            if (Glfw.glfwGetWindowAttrib(_handle, Glfw.Iconified) != 0) return WindowState.Minimized;
            return Glfw.glfwGetWindowAttrib(_handle, Glfw.Maximized) != 0 ? WindowState.Maximized : WindowState.Normal;
        }
        set
        {
            _opts.WindowState = value;
            if (_handle != 0) ApplyState(value);
        }
    }

    public bool VSync
    {
        get => _opts.VSync;
        set { _opts.VSync = value; if (_handle != 0 && IsCurrent) Glfw.glfwSwapInterval(value ? 1 : 0); }
    }

    public bool IsVisible
    {
        get => _handle == 0 ? _opts.IsVisible : Glfw.glfwGetWindowAttrib(_handle, Glfw.Visible) != 0;
        set { _opts.IsVisible = value; if (_handle != 0) { if (value) Glfw.glfwShowWindow(_handle); else Glfw.glfwHideWindow(_handle); } }
    }

    public bool ShouldSwapAutomatically { get => _opts.ShouldSwapAutomatically; set => _opts.ShouldSwapAutomatically = value; }

    public double Time => Glfw.glfwGetTime();

    public void Initialize()
    {
        if (_handle != 0) return;
        Glfw.EnsureInit();
        Glfw.glfwDefaultWindowHints();
        var api = _opts.API;
        Glfw.glfwWindowHint(Glfw.ClientApi, api.API switch
        {
            ContextAPI.OpenGL => Glfw.OpenGlApi,
            ContextAPI.OpenGLES => Glfw.OpenGlEsApi,
            _ => Glfw.NoApi,
        });
        if (api.API is ContextAPI.OpenGL or ContextAPI.OpenGLES)
        {
            Glfw.glfwWindowHint(Glfw.ContextVersionMajor, api.Version.MajorVersion);
            Glfw.glfwWindowHint(Glfw.ContextVersionMinor, api.Version.MinorVersion);
            // GLFW only takes a profile for desktop GL 3.2 and up.
            bool modern = api.API == ContextAPI.OpenGL && (api.Version.MajorVersion > 3 || api.Version.MajorVersion == 3 && api.Version.MinorVersion >= 2);
            if (modern)
                Glfw.glfwWindowHint(Glfw.OpenGlProfile, api.Profile == ContextProfile.Core ? Glfw.OpenGlCoreProfile : Glfw.OpenGlCompatProfile);
            if (api.API == ContextAPI.OpenGL && api.Version.MajorVersion >= 3)
                Glfw.glfwWindowHint(Glfw.OpenGlForwardCompat, api.Flags.HasFlag(ContextFlags.ForwardCompatible) ? 1 : 0);
            Glfw.glfwWindowHint(Glfw.OpenGlDebugContext, api.Flags.HasFlag(ContextFlags.Debug) ? 1 : 0);
        }
        if (_opts.PreferredDepthBufferBits is { } depth) Glfw.glfwWindowHint(Glfw.DepthBits, depth);
        if (_opts.PreferredStencilBufferBits is { } stencil) Glfw.glfwWindowHint(Glfw.StencilBits, stencil);
        Glfw.glfwWindowHint(Glfw.Visible, _opts.IsVisible ? 1 : 0);
        Glfw.glfwWindowHint(Glfw.Maximized, _opts.WindowState == WindowState.Maximized ? 1 : 0);

        int w = _opts.Size.X, h = _opts.Size.Y;
        nint monitor = 0;
        _restoreSize = _opts.Size;
        if (_opts.WindowState == WindowState.Fullscreen && (monitor = Glfw.glfwGetPrimaryMonitor()) != 0)
        {
            var mode = Glfw.glfwGetVideoMode(monitor);
            if (mode != null) { w = mode->Width; h = mode->Height; }
        }
        fixed (byte* t = Utf8(_opts.Title))
            _handle = Glfw.glfwCreateWindow(w, h, t, monitor, 0);
        if (_handle == 0)
            throw new PlatformNotSupportedException($"GLFW could not create a window with {api.API} {api.Version} {api.Profile} ({api.Flags}).");
        lock (Live) Live[_handle] = this;

        Glfw.glfwSetWindowSizeCallback(_handle, &OnSize);
        Glfw.glfwSetFramebufferSizeCallback(_handle, &OnFramebufferSize);
        Glfw.glfwSetWindowFocusCallback(_handle, &OnFocus);
        Glfw.glfwSetKeyCallback(_handle, &OnKey);
        Glfw.glfwSetCharCallback(_handle, &OnChar);
        Glfw.glfwSetMouseButtonCallback(_handle, &OnMouseButton);
        Glfw.glfwSetCursorPosCallback(_handle, &OnCursorPos);
        Glfw.glfwSetScrollCallback(_handle, &OnScroll);

        if (_opts.Position is { } p) Glfw.glfwSetWindowPos(_handle, p.X, p.Y);
        if (_opts.WindowState == WindowState.Minimized) Glfw.glfwIconifyWindow(_handle);
        if (GLContext is not null)
        {
            MakeCurrent();
            Glfw.glfwSwapInterval(_opts.VSync ? 1 : 0);
        }
        _lastUpdate = _lastRender = Glfw.glfwGetTime();
        Load?.Invoke();
    }

    public void Run()
    {
        Initialize();
        while (!IsClosing)
        {
            DoEvents();
            if (IsClosing) break;
            DoUpdate();
            DoRender();
        }
        Reset();
    }

    public void DoEvents()
    {
        if (_handle == 0) return;
        Glfw.glfwPollEvents();
        Polled?.Invoke();
    }

    public void DoUpdate()
    {
        var now = Glfw.glfwGetTime();
        var dt = now - _lastUpdate;
        _lastUpdate = now;
        Update?.Invoke(dt);
    }

    public void DoRender()
    {
        var now = Glfw.glfwGetTime();
        var dt = now - _lastRender;
        _lastRender = now;
        if (GLContext is not null && !IsCurrent) MakeCurrent();
        Render?.Invoke(dt);
        if (_opts.ShouldSwapAutomatically) SwapBuffers();
    }

    public void Close() => IsClosing = true;

    /// <summary>Raises Closing and destroys the native window; the object can be initialized again.</summary>
    public void Reset()
    {
        if (_handle == 0) return;
        Closing?.Invoke();
        if (Glfw.glfwGetCurrentContext() == _handle) Glfw.glfwMakeContextCurrent(0);
        lock (Live) Live.Remove(_handle);
        Glfw.glfwDestroyWindow(_handle);
        _handle = 0;
    }

    public void Dispose() => Reset();

    // IGLContext over the window's own GLFW context.
    IGLContextSource? IGLContext.Source => this;
    public bool IsCurrent => _handle != 0 && Glfw.glfwGetCurrentContext() == _handle;
    public void SwapInterval(int interval) => Glfw.glfwSwapInterval(interval);
    public void SwapBuffers() { if (_handle != 0) Glfw.glfwSwapBuffers(_handle); }
    public void MakeCurrent() => Glfw.glfwMakeContextCurrent(_handle);
    public void ClearContext() { if (IsCurrent) Glfw.glfwMakeContextCurrent(0); }
    void IGLContext.Clear() => ClearContext();

    public nint GetProcAddress(string proc, int? slot = null)
        => TryGetProcAddress(proc, out var addr, slot) ? addr : throw new EntryPointNotFoundException($"GL entry point {proc} not found.");

    public bool TryGetProcAddress(string proc, out nint addr, int? slot = null)
    {
        fixed (byte* name = Utf8(proc)) addr = Glfw.glfwGetProcAddress(name);
        return addr != 0;
    }

    void ApplyState(WindowState value)
    {
        var monitor = Glfw.glfwGetWindowMonitor(_handle);
        switch (value)
        {
            case WindowState.Fullscreen when monitor == 0:
                var primary = Glfw.glfwGetPrimaryMonitor();
                if (primary == 0) break;
                var mode = Glfw.glfwGetVideoMode(primary);
                _restoreSize = Size;
                Glfw.glfwSetWindowMonitor(_handle, primary, 0, 0, mode->Width, mode->Height, mode->RefreshRate);
                break;
            case WindowState.Normal:
                if (monitor != 0) Glfw.glfwSetWindowMonitor(_handle, 0, 40, 40, _restoreSize.X, _restoreSize.Y, 0);
                else Glfw.glfwRestoreWindow(_handle);
                break;
            case WindowState.Minimized: Glfw.glfwIconifyWindow(_handle); break;
            case WindowState.Maximized:
                if (monitor != 0) Glfw.glfwSetWindowMonitor(_handle, 0, 40, 40, _restoreSize.X, _restoreSize.Y, 0);
                Glfw.glfwMaximizeWindow(_handle);
                break;
        }
    }

    static byte[] Utf8(string s) => Encoding.UTF8.GetBytes(s + "\0");

    static GlfwWindow? Find(nint handle) { lock (Live) return Live.GetValueOrDefault(handle); }

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void OnSize(nint w, int x, int y) => Find(w)?.Resize?.Invoke(new(x, y));

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void OnFramebufferSize(nint w, int x, int y) => Find(w)?.FramebufferResize?.Invoke(new(x, y));

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void OnFocus(nint w, int focused) => Find(w)?.FocusChanged?.Invoke(focused != 0);

    /// <summary>
    /// GLFW's key callback also passes modifier bits; they are dropped here, so input contexts get
    /// only key, scancode and action.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void OnKey(nint w, int key, int scancode, int action, int mods) => Find(w)?.NativeKey?.Invoke(key, scancode, action);

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void OnChar(nint w, uint codepoint) => Find(w)?.NativeChar?.Invoke(codepoint);

    /// <summary>
    /// The modifier bits GLFW passes with each mouse button event are dropped here, as for keys.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void OnMouseButton(nint w, int button, int action, int mods) => Find(w)?.NativeMouseButton?.Invoke(button, action);

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void OnCursorPos(nint w, double x, double y) => Find(w)?.NativeCursorPos?.Invoke(x, y);

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void OnScroll(nint w, double x, double y) => Find(w)?.NativeScroll?.Invoke(x, y);
}
