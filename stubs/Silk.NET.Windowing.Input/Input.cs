// Stands in for Silk.NET.Input over GLFW (Debian libglfw3): the input context of a window with its
// keyboard, mouse and gamepads, whose state is read from GLFW and whose events are raised from GLFW's
// callbacks while the window pumps events (DoEvents).
using System.Numerics;
using System.Runtime.InteropServices;
using Silk.NET.Windowing;

namespace Silk.NET.Input;

/// <summary>Key names and values as GLFW numbers its keys.</summary>
public enum Key
{
    Unknown = -1,
    Space = 32, Apostrophe = 39, Comma = 44, Minus = 45, Period = 46, Slash = 47,
    Number0 = 48, Number1, Number2, Number3, Number4, Number5, Number6, Number7, Number8, Number9,
    Semicolon = 59, Equal = 61,
    A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
    LeftBracket = 91, BackSlash = 92, RightBracket = 93, GraveAccent = 96, World1 = 161, World2 = 162,
    Escape = 256, Enter, Tab, Backspace, Insert, Delete, Right, Left, Down, Up, PageUp, PageDown, Home, End,
    CapsLock = 280, ScrollLock, NumLock, PrintScreen, Pause,
    F1 = 290, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15, F16, F17, F18, F19, F20, F21, F22, F23, F24, F25,
    Keypad0 = 320, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
    KeypadDecimal = 330, KeypadDivide, KeypadMultiply, KeypadSubtract, KeypadAdd, KeypadEnter, KeypadEqual,
    ShiftLeft = 340, ControlLeft, AltLeft, SuperLeft, ShiftRight, ControlRight, AltRight, SuperRight, Menu,
}

public enum MouseButton { Unknown = -1, Left, Right, Middle, Button4, Button5, Button6, Button7, Button8 }

public enum CursorMode { Normal, Hidden, Disabled, Raw }

/// <summary>Gamepad buttons in GLFW's gamepad order.</summary>
public enum ButtonName { Unknown = -1, A, B, X, Y, LeftBumper, RightBumper, Back, Start, Home, LeftStick, RightStick, DPadUp, DPadRight, DPadDown, DPadLeft }

public readonly struct ScrollWheel(float x, float y)
{
    public float X { get; } = x;
    public float Y { get; } = y;
}

public readonly struct Button(ButtonName name, int index, bool pressed)
{
    public ButtonName Name { get; } = name;
    public int Index { get; } = index;
    public bool Pressed { get; } = pressed;
}

public readonly struct Thumbstick(int index, float x, float y)
{
    public int Index { get; } = index;
    public float X { get; } = x;
    public float Y { get; } = y;
}

public readonly struct Trigger(int index, float position)
{
    public int Index { get; } = index;
    /// <summary>0 released .. 1 fully pressed.</summary>
    public float Position { get; } = position;
}

public interface IInputDevice
{
    string Name { get; }
    int Index { get; }
    bool IsConnected { get; }
}

/// <summary>
/// Unlike Silk.NET's IKeyboard, this one has no SupportedKeys, IsScancodePressed, ClipboardText,
/// BeginInput or EndInput.
/// </summary>
public interface IKeyboard : IInputDevice
{
    bool IsKeyPressed(Key key);
    event Action<IKeyboard, Key, int>? KeyDown;
    event Action<IKeyboard, Key, int>? KeyUp;
    event Action<IKeyboard, char>? KeyChar;
}

/// <summary>
/// Silk.NET's ICursor also offers standard and custom cursor shapes and confinement, while this one
/// only switches the mode.
/// </summary>
public interface ICursor
{
    CursorMode CursorMode { get; set; }
    bool IsSupported(CursorMode mode);
}

/// <summary>
/// Unlike Silk.NET's IMouse, this one has no Click or DoubleClick events, no ScrollWheels and no
/// SupportedButtons.
/// </summary>
public interface IMouse : IInputDevice
{
    ICursor Cursor { get; }
    Vector2 Position { get; set; }
    bool IsButtonPressed(MouseButton button);
    event Action<IMouse, MouseButton>? MouseDown;
    event Action<IMouse, MouseButton>? MouseUp;
    event Action<IMouse, Vector2>? MouseMove;
    event Action<IMouse, ScrollWheel>? Scroll;
}

/// <summary>
/// Silk.NET's IGamepad also has ThumbstickMoved and TriggerMoved events, vibration motors and a
/// deadzone, while this one raises only button changes.
/// </summary>
public interface IGamepad : IInputDevice
{
    IReadOnlyList<Button> Buttons { get; }
    IReadOnlyList<Thumbstick> Thumbsticks { get; }
    IReadOnlyList<Trigger> Triggers { get; }
    event Action<IGamepad, Button>? ButtonDown;
    event Action<IGamepad, Button>? ButtonUp;
}

/// <summary>
/// Unlike Silk.NET's IInputContext, this one has no Handle, no Joysticks list, no OtherDevices and
/// no ConnectionChanged event.
/// </summary>
public interface IInputContext : IDisposable
{
    IReadOnlyList<IGamepad> Gamepads { get; }
    IReadOnlyList<IKeyboard> Keyboards { get; }
    IReadOnlyList<IMouse> Mice { get; }
}

public static class InputWindowExtensions
{
    /// <summary>Makes the input context of an initialized window.</summary>
    public static IInputContext CreateInput(this IWindow window)
        => window is GlfwWindow { IsInitialized: true } w
            ? new GlfwInputContext(w)
            : throw new InvalidOperationException("CreateInput needs an initialized window made by Window.Create.");
}

internal sealed class GlfwInputContext : IInputContext
{
    readonly GlfwWindow _window;
    readonly GlfwKeyboard _keyboard;
    readonly GlfwMouse _mouse;
    readonly GlfwGamepad[] _pads = new GlfwGamepad[16];
    volatile IGamepad[] _connected = [];

    public GlfwInputContext(GlfwWindow window)
    {
        _window = window;
        _keyboard = new GlfwKeyboard(window);
        _mouse = new GlfwMouse(window);
        for (int i = 0; i < _pads.Length; i++) _pads[i] = new GlfwGamepad(i);
        Keyboards = [_keyboard];
        Mice = [_mouse];
        window.NativeKey += _keyboard.OnKey;
        window.NativeChar += _keyboard.OnChar;
        window.NativeMouseButton += _mouse.OnButton;
        window.NativeCursorPos += _mouse.OnCursorPos;
        window.NativeScroll += _mouse.OnScroll;
        window.Polled += PollGamepads;
        PollGamepads();
    }

    public IReadOnlyList<IGamepad> Gamepads => _connected;
    public IReadOnlyList<IKeyboard> Keyboards { get; }
    public IReadOnlyList<IMouse> Mice { get; }

    /// <summary>Reads every joystick slot's gamepad state on the window's thread after each event pump.</summary>
    void PollGamepads()
    {
        var list = new List<IGamepad>();
        foreach (var pad in _pads) if (pad.Poll()) list.Add(pad);
        _connected = list.ToArray();
    }

    public void Dispose()
    {
        _window.NativeKey -= _keyboard.OnKey;
        _window.NativeChar -= _keyboard.OnChar;
        _window.NativeMouseButton -= _mouse.OnButton;
        _window.NativeCursorPos -= _mouse.OnCursorPos;
        _window.NativeScroll -= _mouse.OnScroll;
        _window.Polled -= PollGamepads;
        _connected = [];
    }
}

internal sealed class GlfwKeyboard(GlfwWindow window) : IKeyboard
{
    public string Name => "GLFW keyboard";
    public int Index => 0;
    public bool IsConnected => window.IsInitialized;

    public event Action<IKeyboard, Key, int>? KeyDown;
    public event Action<IKeyboard, Key, int>? KeyUp;
    public event Action<IKeyboard, char>? KeyChar;

    public bool IsKeyPressed(Key key)
        => key != Key.Unknown && window.IsInitialized && Glfw.glfwGetKey(window.Handle, (int)key) == Glfw.Press;

    internal void OnKey(int key, int scancode, int action)
    {
        var k = Enum.IsDefined((Key)key) ? (Key)key : Key.Unknown;
        // Key repeats raise nothing, as a held key is one press.
        if (action == Glfw.Press) KeyDown?.Invoke(this, k, scancode);
        else if (action == Glfw.Release) KeyUp?.Invoke(this, k, scancode);
    }

    internal void OnChar(uint codepoint)
    {
        foreach (var c in char.ConvertFromUtf32((int)codepoint)) KeyChar?.Invoke(this, c);
    }
}

internal sealed class GlfwMouse(GlfwWindow window) : IMouse, ICursor
{
    CursorMode _mode = CursorMode.Normal;

    public string Name => "GLFW mouse";
    public int Index => 0;
    public bool IsConnected => window.IsInitialized;
    public ICursor Cursor => this;

    public event Action<IMouse, MouseButton>? MouseDown;
    public event Action<IMouse, MouseButton>? MouseUp;
    public event Action<IMouse, Vector2>? MouseMove;
    public event Action<IMouse, ScrollWheel>? Scroll;

    public Vector2 Position
    {
        get
        {
            if (!window.IsInitialized) return default;
            Glfw.glfwGetCursorPos(window.Handle, out var x, out var y);
            return new((float)x, (float)y);
        }
        set { if (window.IsInitialized) Glfw.glfwSetCursorPos(window.Handle, value.X, value.Y); }
    }

    public bool IsButtonPressed(MouseButton button)
        => button >= MouseButton.Left && window.IsInitialized && Glfw.glfwGetMouseButton(window.Handle, (int)button) == Glfw.Press;

    public CursorMode CursorMode
    {
        get => _mode;
        set
        {
            if (!IsSupported(value)) throw new NotSupportedException($"Cursor mode {value} is not supported.");
            _mode = value;
            if (!window.IsInitialized) return;
            Glfw.glfwSetInputMode(window.Handle, Glfw.Cursor, value switch
            {
                CursorMode.Hidden => Glfw.CursorHidden,
                CursorMode.Disabled or CursorMode.Raw => Glfw.CursorDisabled,
                _ => Glfw.CursorNormal,
            });
            if (Glfw.glfwRawMouseMotionSupported() != 0)
                Glfw.glfwSetInputMode(window.Handle, Glfw.RawMouseMotion, value == CursorMode.Raw ? 1 : 0);
        }
    }

    public bool IsSupported(CursorMode mode) => mode != CursorMode.Raw || Glfw.glfwRawMouseMotionSupported() != 0;

    internal void OnButton(int button, int action)
    {
        if (action == Glfw.Press) MouseDown?.Invoke(this, (MouseButton)button);
        else if (action == Glfw.Release) MouseUp?.Invoke(this, (MouseButton)button);
    }

    internal void OnCursorPos(double x, double y) => MouseMove?.Invoke(this, new((float)x, (float)y));

    internal void OnScroll(double x, double y) => Scroll?.Invoke(this, new((float)x, (float)y));
}

internal sealed unsafe class GlfwGamepad(int jid) : IGamepad
{
    Button[] _buttons = [];
    Thumbstick[] _sticks = [];
    Trigger[] _triggers = [];
    string _name = "";

    public string Name => _name;
    public int Index => jid;
    public bool IsConnected { get; private set; }
    public IReadOnlyList<Button> Buttons => _buttons;
    public IReadOnlyList<Thumbstick> Thumbsticks => _sticks;
    public IReadOnlyList<Trigger> Triggers => _triggers;

    public event Action<IGamepad, Button>? ButtonDown;
    public event Action<IGamepad, Button>? ButtonUp;

    /// <summary>Takes a snapshot of the slot's gamepad state; false when no gamepad is there.</summary>
    internal bool Poll()
    {
        Glfw.GamepadState s;
        if (Glfw.glfwJoystickIsGamepad(jid) == 0 || Glfw.glfwGetGamepadState(jid, &s) == 0)
        {
            IsConnected = false;
            _buttons = []; _sticks = []; _triggers = [];
            return false;
        }
        if (!IsConnected) _name = Marshal.PtrToStringUTF8((nint)Glfw.glfwGetGamepadName(jid)) ?? "";
        IsConnected = true;
        var old = _buttons;
        var buttons = new Button[15];
        for (int i = 0; i < buttons.Length; i++) buttons[i] = new Button((ButtonName)i, i, s.Buttons[i] == Glfw.Press);
        _sticks = [new Thumbstick(0, s.Axes[0], s.Axes[1]), new Thumbstick(1, s.Axes[2], s.Axes[3])];
        // GLFW reports triggers from -1 (released) to 1 (pressed).
        _triggers = [new Trigger(0, (s.Axes[4] + 1) / 2), new Trigger(1, (s.Axes[5] + 1) / 2)];
        _buttons = buttons;
        for (int i = 0; i < buttons.Length; i++)
        {
            bool was = old.Length > i && old[i].Pressed;
            if (buttons[i].Pressed && !was) ButtonDown?.Invoke(this, buttons[i]);
            else if (!buttons[i].Pressed && was) ButtonUp?.Invoke(this, buttons[i]);
        }
        return true;
    }
}
