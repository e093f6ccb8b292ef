/*
 * Maps action names to keyboard keys, starting from built-in defaults and overriding them from an
 * optional text file of Action=Key,Key lines. Load builds the table once; Describe and IsPressed
 * then look actions up case-insensitively and throw for names not in the table.
 */
using Silk.NET.Input;

namespace Castaway.Runtime;

public sealed class KeyboardBindings
{
    private readonly Dictionary<string, Key[]> _bindings;

    private KeyboardBindings(Dictionary<string, Key[]> bindings) => _bindings = bindings;

    public static KeyboardBindings Load(string path)
    {
        // These defaults also fix the set of action names the file may set.
        var bindings = new Dictionary<string, Key[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["Start"] = [Key.Enter, Key.KeypadEnter],
            ["Select"] = [Key.Backspace],
            ["SwitchSim"] = [Key.F2],
            ["ExitGame"] = [],
            ["Up"] = [Key.Up],
            ["Down"] = [Key.Down],
            ["Left"] = [Key.Left],
            ["Right"] = [Key.Right],
            ["Cross"] = [Key.Z, Key.Space],
            ["Circle"] = [Key.X],
            ["Square"] = [Key.C],
            ["Triangle"] = [Key.V, Key.B],
            ["L1"] = [Key.Q],
            ["R1"] = [Key.E],
            ["L2"] = [],
            ["R2"] = [],
            ["L3"] = [],
            ["R3"] = [],
            ["Sprint"] = [Key.ShiftLeft, Key.ShiftRight],
            ["MoveUp"] = [Key.W],
            ["MoveDown"] = [Key.S],
            ["MoveLeft"] = [Key.A],
            ["MoveRight"] = [Key.D]
        };

        if (File.Exists(path))
        {
            foreach (var line in File.ReadLines(path))
            {
                var parts = line.Split('=', 2, StringSplitOptions.TrimEntries);
                // Lines without '=' or naming an unknown action are skipped; a later line for the
                // same action replaces an earlier one.
                if (parts.Length != 2 || !bindings.ContainsKey(parts[0])) continue;
                var keys = new List<Key>();
                bool valid = true;
                foreach (var name in parts[1].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    // Key names are case-insensitive; names outside the enum and the reserved keys
                    // Unknown, Escape, F4, F9, F10 and F11 make the line invalid.
                    valid = Enum.TryParse(name, true, out Key key) && Enum.IsDefined(key) &&
                        (key is not (Key.Unknown or Key.Escape or Key.F4 or
                            Key.F9 or Key.F10 or Key.F11));
                    // One bad key discards the whole line, leaving the previous binding.
                    if (!valid) { keys.Clear(); break; }
                    // SwitchSim keeps only its first key.
                    if (parts[0].Equals("SwitchSim", StringComparison.OrdinalIgnoreCase) &&
                        keys.Count != 0)
                        break;
                    keys.Add(key);
                }
                // An empty value such as Cross= unbinds the action; duplicate keys are kept once.
                if (keys.Count > 0 || parts[1].Length == 0)
                    bindings[parts[0]] = keys.Distinct().ToArray();
            }
        }

        return new KeyboardBindings(bindings);
    }

    public string Describe(string action)
    {
        var keys = _bindings[action];
        // Unbound actions show a dash.
        return keys.Length == 0 ? "—" : string.Join(" / ", keys);
    }

    public bool IsPressed(IKeyboard keyboard, string action)
    {
        foreach (var key in _bindings[action])
            if (keyboard.IsKeyPressed(key)) return true;
        return false;
    }
}
