// Stands in for Silk.NET.Windowing/Input over GLFW: the native calls into Debian's libglfw.so.3
// (libglfw3) that the window and input stand-ins make.
using System.Runtime.InteropServices;

namespace Silk.NET.Windowing;

internal static unsafe class Glfw
{
    const string Lib = "libglfw.so.3";

    public const int Press = 1, Release = 0;
    public const int ClientApi = 0x00022001, ContextVersionMajor = 0x00022002, ContextVersionMinor = 0x00022003;
    public const int OpenGlForwardCompat = 0x00022006, OpenGlDebugContext = 0x00022007, OpenGlProfile = 0x00022008;
    public const int OpenGlApi = 0x00030001, OpenGlEsApi = 0x00030002, NoApi = 0;
    public const int OpenGlCoreProfile = 0x00032001, OpenGlCompatProfile = 0x00032002;
    public const int Focused = 0x00020001, Iconified = 0x00020002, Visible = 0x00020004, Maximized = 0x00020008;
    public const int DepthBits = 0x00021005, StencilBits = 0x00021006;
    public const int Cursor = 0x00033001, RawMouseMotion = 0x00033005;
    public const int CursorNormal = 0x00034001, CursorHidden = 0x00034002, CursorDisabled = 0x00034003;

    [StructLayout(LayoutKind.Sequential)]
    public struct VidMode { public int Width, Height, RedBits, GreenBits, BlueBits, RefreshRate; }

    [StructLayout(LayoutKind.Sequential)]
    public struct GamepadState { public fixed byte Buttons[15]; public fixed float Axes[6]; }

    [DllImport(Lib)] public static extern int glfwInit();
    [DllImport(Lib)] public static extern nint glfwSetErrorCallback(delegate* unmanaged[Cdecl]<int, byte*, void> cb);
    [DllImport(Lib)] public static extern void glfwDefaultWindowHints();
    [DllImport(Lib)] public static extern void glfwWindowHint(int hint, int value);
    [DllImport(Lib)] public static extern nint glfwCreateWindow(int w, int h, byte* title, nint monitor, nint share);
    [DllImport(Lib)] public static extern void glfwDestroyWindow(nint window);
    [DllImport(Lib)] public static extern void glfwMakeContextCurrent(nint window);
    [DllImport(Lib)] public static extern nint glfwGetCurrentContext();
    [DllImport(Lib)] public static extern void glfwSwapBuffers(nint window);
    [DllImport(Lib)] public static extern void glfwSwapInterval(int interval);
    [DllImport(Lib)] public static extern nint glfwGetProcAddress(byte* name);
    [DllImport(Lib)] public static extern void glfwPollEvents();
    [DllImport(Lib)] public static extern int glfwWindowShouldClose(nint window);
    [DllImport(Lib)] public static extern void glfwSetWindowShouldClose(nint window, int value);
    [DllImport(Lib)] public static extern void glfwGetWindowSize(nint window, out int w, out int h);
    [DllImport(Lib)] public static extern void glfwSetWindowSize(nint window, int w, int h);
    [DllImport(Lib)] public static extern void glfwGetFramebufferSize(nint window, out int w, out int h);
    [DllImport(Lib)] public static extern void glfwGetWindowPos(nint window, out int x, out int y);
    [DllImport(Lib)] public static extern void glfwSetWindowPos(nint window, int x, int y);
    [DllImport(Lib)] public static extern void glfwSetWindowTitle(nint window, byte* title);
    [DllImport(Lib)] public static extern int glfwGetWindowAttrib(nint window, int attrib);
    [DllImport(Lib)] public static extern void glfwShowWindow(nint window);
    [DllImport(Lib)] public static extern void glfwHideWindow(nint window);
    [DllImport(Lib)] public static extern void glfwIconifyWindow(nint window);
    [DllImport(Lib)] public static extern void glfwMaximizeWindow(nint window);
    [DllImport(Lib)] public static extern void glfwRestoreWindow(nint window);
    [DllImport(Lib)] public static extern nint glfwGetPrimaryMonitor();
    [DllImport(Lib)] public static extern VidMode* glfwGetVideoMode(nint monitor);
    [DllImport(Lib)] public static extern nint glfwGetWindowMonitor(nint window);
    [DllImport(Lib)] public static extern void glfwSetWindowMonitor(nint window, nint monitor, int x, int y, int w, int h, int refresh);
    [DllImport(Lib)] public static extern double glfwGetTime();

    [DllImport(Lib)] public static extern nint glfwSetWindowSizeCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, void> cb);
    [DllImport(Lib)] public static extern nint glfwSetFramebufferSizeCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, void> cb);
    [DllImport(Lib)] public static extern nint glfwSetWindowFocusCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, void> cb);
    [DllImport(Lib)] public static extern nint glfwSetWindowCloseCallback(nint window, delegate* unmanaged[Cdecl]<nint, void> cb);
    [DllImport(Lib)] public static extern nint glfwSetKeyCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, int, int, void> cb);
    [DllImport(Lib)] public static extern nint glfwSetCharCallback(nint window, delegate* unmanaged[Cdecl]<nint, uint, void> cb);
    [DllImport(Lib)] public static extern nint glfwSetMouseButtonCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, int, void> cb);
    [DllImport(Lib)] public static extern nint glfwSetCursorPosCallback(nint window, delegate* unmanaged[Cdecl]<nint, double, double, void> cb);
    [DllImport(Lib)] public static extern nint glfwSetScrollCallback(nint window, delegate* unmanaged[Cdecl]<nint, double, double, void> cb);

    [DllImport(Lib)] public static extern int glfwGetKey(nint window, int key);
    [DllImport(Lib)] public static extern int glfwGetMouseButton(nint window, int button);
    [DllImport(Lib)] public static extern void glfwGetCursorPos(nint window, out double x, out double y);
    [DllImport(Lib)] public static extern void glfwSetCursorPos(nint window, double x, double y);
    [DllImport(Lib)] public static extern void glfwSetInputMode(nint window, int mode, int value);
    [DllImport(Lib)] public static extern int glfwRawMouseMotionSupported();
    [DllImport(Lib)] public static extern int glfwJoystickIsGamepad(int jid);
    [DllImport(Lib)] public static extern byte* glfwGetGamepadName(int jid);
    [DllImport(Lib)] public static extern int glfwGetGamepadState(int jid, GamepadState* state);

    static bool _initialized;

    /// <summary>Initialises GLFW once per process; later calls do nothing.</summary>
    public static void EnsureInit()
    {
        if (_initialized) return;
        glfwSetErrorCallback(&OnError);
        if (glfwInit() == 0) throw new PlatformNotSupportedException("glfwInit failed (no display?)");
        _initialized = true;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    static void OnError(int code, byte* description)
        => Console.Error.WriteLine($"[GLFW] error 0x{code:X}: {Marshal.PtrToStringUTF8((nint)description)}");
}
