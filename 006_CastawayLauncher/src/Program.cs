using System.Windows.Forms;

namespace Castaway.Launcher;

public static class Program
{
    // The actions KeyboardBindings (005) lets Keys.ini rebind.
    static readonly string[] Actions =
        "Start Select SwitchSim ExitGame Up Down Left Right Cross Circle Square Triangle L1 R1 L2 R2 L3 R3 Sprint MoveUp MoveDown MoveLeft MoveRight"
            .Split(' ');

    // The Silk.NET Key names KeyboardBindings accepts: every name but Unknown, Escape, F4, F9, F10
    // and F11. Compared case-insensitively, as it does.
    static readonly string[] AcceptedKeys =
        ("Space Apostrophe Comma Minus Period Slash Semicolon Equal LeftBracket BackSlash RightBracket " +
         "GraveAccent World1 World2 Enter Tab Backspace Insert Delete Right Left Down Up PageUp PageDown " +
         "Home End CapsLock ScrollLock NumLock PrintScreen Pause KeypadDecimal KeypadDivide KeypadMultiply " +
         "KeypadSubtract KeypadAdd KeypadEnter KeypadEqual ShiftLeft ControlLeft AltLeft SuperLeft ShiftRight " +
         "ControlRight AltRight SuperRight Menu").Split(' ')
        .Concat(Enumerable.Range(0, 10).SelectMany(i => new[] { "Number" + i, "Keypad" + i }))
        .Concat(Enumerable.Range('A', 26).Select(c => ((char)c).ToString()))
        .Concat(Enumerable.Range(1, 25).Where(i => i is not (4 or 9 or 10 or 11)).Select(i => "F" + i))
        .ToArray();

    // Windows Forms Keys names (as CastawayKeyCapture stores them) whose Silk.NET Key name
    // differs; the other names are the same in both. Both names of an enum alias (Prior/PageUp,
    // Oem1/OemSemicolon, ...) are listed.
    static readonly Dictionary<string, string> SilkNames =
        ("Return=Enter Back=Backspace ShiftKey=ShiftLeft LShiftKey=ShiftLeft RShiftKey=ShiftRight " +
         "ControlKey=ControlLeft LControlKey=ControlLeft RControlKey=ControlRight Menu=AltLeft LMenu=AltLeft " +
         "RMenu=AltRight LWin=SuperLeft RWin=SuperRight Apps=Menu Prior=PageUp Next=PageDown Capital=CapsLock " +
         "Scroll=ScrollLock Snapshot=PrintScreen Decimal=KeypadDecimal Divide=KeypadDivide " +
         "Multiply=KeypadMultiply Subtract=KeypadSubtract Add=KeypadAdd Oemcomma=Comma OemMinus=Minus " +
         "OemPeriod=Period Oemplus=Equal Oem1=Semicolon OemSemicolon=Semicolon Oem2=Slash OemQuestion=Slash " +
         "Oem3=GraveAccent Oemtilde=GraveAccent Oem4=LeftBracket OemOpenBrackets=LeftBracket Oem5=BackSlash " +
         "OemPipe=BackSlash Oem6=RightBracket OemCloseBrackets=RightBracket Oem7=Apostrophe " +
         "OemQuotes=Apostrophe")
        .Split(' ').Select(p => p.Split('='))
        .Concat(Enumerable.Range(0, 10).SelectMany(i => new[] { new[] { "D" + i, "Number" + i }, new[] { "NumPad" + i, "Keypad" + i } }))
        .ToDictionary(p => p[0], p => p[1]);

    // bind <Action> [Keys.ini]              captures one key and writes it as the action's line
    // play <host> [args...] --log <file>    runs the host, logging its output, and returns its exit code
    [STAThread]
    public static int Main(string[] args)
    {
        if (args.Length is 2 or 3 && args[0] == "bind" && Actions.Contains(args[1], StringComparer.OrdinalIgnoreCase))
            return Bind(args[1], args.Length == 3 ? args[2] : "Keys.ini");
        int log = Array.LastIndexOf(args, "--log");
        if (args.Length >= 4 && args[0] == "play" && log >= 2 && log == args.Length - 2)
            return CastawayLauncher.Run(args[1], string.Join(" ", args.Skip(2).Take(log - 2).Select(Quote)), args[log + 1]);
        Console.Error.WriteLine("usage: Castaway.Launcher bind <Action> [Keys.ini] | play <host> [args...] --log <file>");
        return 2;
    }

    static int Bind(string action, string ini)
    {
        string? key;
        using (var capture = new CastawayKeyCapture { Text = "Castaway: " + action })
        {
            Application.Run(capture);
            key = capture.Tag as string;
        }
        if (key is not null && SilkNames.TryGetValue(key, out var silk))
            key = silk;
        if (key is null || !AcceptedKeys.Contains(key, StringComparer.OrdinalIgnoreCase))
        {
            Console.Error.WriteLine($"Key refused: {key}");
            return 1;
        }
        // The action's old lines go; the new one is written last, where it wins anyway.
        var lines = File.Exists(ini) ? File.ReadAllLines(ini) : new string[0];
        File.WriteAllLines(ini, lines
            .Where(l => !(l.Split('=') is { Length: > 1 } p && p[0].Trim().Equals(action, StringComparison.OrdinalIgnoreCase)))
            .Concat(new[] { $"{action} = {key}" }));
        return 0;
    }

    static string Quote(string a) =>
        a.Length > 0 && a.IndexOfAny(new[] { ' ', '\t', '"' }) < 0 ? a : "\"" + a.Replace("\"", "\\\"") + "\"";
}
