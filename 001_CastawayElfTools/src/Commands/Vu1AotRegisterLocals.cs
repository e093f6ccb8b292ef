/*
 * Rewrites generated VU entry methods so registers live in local variables instead of refs into
 * vu.VF and vu.VI, and turns three helper calls into plain vector shuffles or blends. Promote
 * transforms each entry method, then specializes intrinsics across the whole source, then replaces
 * every AggressiveOptimization attribute with NoInlining. In an entry method, touched registers
 * load after `int steps = 0;`. Written ones are stored back before each Sub_ or XGKICK call and
 * each `return;`, and all are reloaded after such calls. MaskArithmetic separately appends a
 * destination-mask argument to arithmetic calls.
 */
using System.Text.RegularExpressions;
using System.Text;
using System.Linq;

namespace Castaway.ElfTools.Commands;

/// <summary>
/// Substitutes generated pointer accesses with scalar locals in self-contained VU procedures.
/// </summary>
internal static class Vu1AotRegisterLocals
{
    /// <summary>
    /// Matches from the attribute through the first later line that is exactly four spaces and a
    /// closing brace, so the method's own closing brace must sit at that indentation.
    /// </summary>
    private static readonly Regex EntryMethod = new(
        @"^    \[MethodImpl\(MethodImplOptions.AggressiveOptimization\)\]\r?\n    private static void Exec_.*?^    }",
        RegexOptions.Multiline | RegexOptions.Singleline);
    private static readonly Regex RegisterAccess = new(@"Unsafe.Add\(ref (vf|vi), (\d+)\)");
    /// <summary>
    /// A write is an access followed by ` =`, so every write also matches RegisterAccess and each
    /// written register gets a local.
    /// </summary>
    private static readonly Regex RegisterWrite = new(@"Unsafe.Add\(ref (vf|vi), (\d+)\) =");
    private static readonly Regex Call = new(
        @"(?<space>\s+)(?<call>(?:Sub_\w+\([^\n]+\)|vu.ExecXgKick\(\d+\));)");
    public static string Promote(string source)
    {
        source = EntryMethod.Replace(source, PromoteEntry);
        // Entry methods are recognized by their AggressiveOptimization attribute, so the attribute
        // may only be replaced after PromoteEntry has run.
        return SpecializeIntrinsics(source)
            .Replace("MethodImplOptions.AggressiveOptimization", "MethodImplOptions.NoInlining");
    }

    private static string SpecializeIntrinsics(string source)
    {
        string[] names = ["Ps2Vu0.BlendMask(", "Ps2Vu0.BroadcastBc(", "Vu1State.ExecMr32("];
        StringBuilder output = new(source.Length);
        for (int cursor = 0; cursor < source.Length;)
        {
            Match occurrence = Regex.Match(source[cursor..], @"Ps2Vu0.(?:BlendMask|BroadcastBc)\(|Vu1State.ExecMr32\(");
            if (!occurrence.Success)
            {
                output.Append(source.AsSpan(cursor));
                break;
            }

            int start = cursor + occurrence.Index;
            output.Append(source.AsSpan(cursor, start - cursor));
            int openParen = start + occurrence.Length;
            int depth = 1, genericDepth = 0, argumentStart = openParen, index = openParen;
            List<string> arguments = [];
            while (depth != 0)
            {
                char current = source[index];
                if (current == '(') depth++;
                if (current == ')') depth--;
                if (current == '<')
                    if (genericDepth > 0 || char.IsLetterOrDigit(source[index - 1])) genericDepth++;
                if (current == '>' && genericDepth > 0) genericDepth--;
                if ((current == ',' && depth == 1 && genericDepth == 0) || depth == 0)
                {
                    // Arguments are specialized recursively, so nested calls inside them are
                    // rewritten too.
                    arguments.Add(SpecializeIntrinsics(source[argumentStart..index].Trim()));
                    argumentStart = index + 1;
                }
                index++;
            }

            string replacement;
            if (occurrence.Value == names[0])
            {
                // PS2 VU slot bits are x=8, y=4, z=2, w=1, while Sse41.Blend
                // bits are x=1, y=2, z=4, w=8.
                string text = arguments[2];
                // The mask text is expected as `0x`, hex digits and one suffix character, e.g.
                // `0xCu`.
                uint mask = Convert.ToUInt32(text[2..^1], 16);
                // Reverses the four bits: 0xC (x and y) becomes 0x3, and the selector is -1, -1,
                // 0, 0, so both paths take arguments[1] in x and y.
                uint immediate = ((mask & 0x8) >> 3) | ((mask & 0x4) >> 1)
                               | ((mask & 0x2) << 1) | ((mask & 0x1) << 3);
                string selector = string.Join(", ", new uint[] { 8, 4, 2, 1 }.Select(bit => (mask & bit) != 0 ? "-1" : "0"));
                replacement = $"(System.Runtime.Intrinsics.X86.Sse41.IsSupported ? " +
                              $"System.Runtime.Intrinsics.X86.Sse41.Blend({arguments[0]}, {arguments[1]}, {immediate}) : " +
                              $"Vector128.ConditionalSelect(Vector128.Create({selector}).AsSingle(), {arguments[1]}, {arguments[0]}))";
            }
            else if (occurrence.Value == names[1])
            {
                replacement = $"Vector128.Shuffle({arguments[0]}, Vector128.Create((int){arguments[1]}))";
            }
            else
            {
                // Lane i takes source lane i+1, wrapping, giving (y, z, w, x).
                replacement = $"Vector128.Shuffle({arguments[0]}, Vector128.Create(1, 2, 3, 0))";
            }

            output.Append(replacement);
            cursor = index;
        }

        return output.ToString();
    }

    private static string PromoteEntry(Match method)
    {
        string text = method.Value;
        List<(string Kind, int Index)> reads = RegisterAccess.Matches(text)
            .Select(m => (Kind: m.Groups[1].Value, Index: int.Parse(m.Groups[2].Value)))
            .Distinct()
            .OrderBy(r => r.Kind).ThenBy(r => r.Index)
            .ToList();
        // XGKICK addresses come from vi registers, so each named one other than vi0 gets a local
        // even if the body never reads it.
        foreach (Match xg in Regex.Matches(text, @"vu.ExecXgKick\((\d+)\)"))
        {
            int index = int.Parse(xg.Groups[1].Value);
            if (index != 0 && !reads.Contains(("vi", index)))
                reads.Add(("vi", index));
        }
        reads = reads.OrderBy(r => r.Kind).ThenBy(r => r.Index).ToList();
        (string Kind, int Index)[] writes = RegisterWrite.Matches(text)
            .Select(m => (Kind: m.Groups[1].Value, Index: int.Parse(m.Groups[2].Value)))
            .Distinct()
            .OrderBy(r => r.Kind).ThenBy(r => r.Index)
            .ToArray();
        text = text.Replace("        ref Vector128<float> vf = ref MemoryMarshal.GetArrayDataReference(vu.VF);\n", "");
        text = text.Replace("        ref ushort vi = ref MemoryMarshal.GetArrayDataReference(vu.VI);\n", "");
        text = RegisterAccess.Replace(text, m => m.Groups[1].Value + m.Groups[2].Value);
        // A bare vf left after the rewrite is treated as register 0 and given a vf0 local.
        if (Regex.IsMatch(text, @"\bvf\b"))
        {
            if (!reads.Contains(("vf", 0))) reads.Insert(0, ("vf", 0));
            text = Regex.Replace(text, @"\bvf\b", "vf0");
        }
        string loads = string.Join("\n", reads.Select(r => $"        {(r.Kind == "vf" ? "Vector128<float>" : "ushort")} {r.Kind}{r.Index} = vu.{ArrayName(r.Kind)}[{r.Index}];"));
        // Flush before calling a helper and reload afterward.
        string flush = string.Join(" ", writes.Select(r => $"vu.{ArrayName(r.Kind)}[{r.Index}] = {r.Kind}{r.Index};"));
        // The reload covers every local, written or not, so values a helper stores in vu.VF or
        // vu.VI are seen after it returns.
        string reload = string.Join(" ", reads.Select(r => $"{r.Kind}{r.Index} = vu.{ArrayName(r.Kind)}[{r.Index}];"));
        text = text.Replace("        int steps = 0;", "        int steps = 0;\n" + loads);
        text = Call.Replace(text, m =>
        {
            string space = m.Groups["space"].Value;
            string call = m.Groups["call"].Value;
            // Stores go out before the call so the helper sees current register values, and locals
            // are refreshed after it.
            string checkpoint = space + flush + space + call + space + reload;
            if (!call.StartsWith("vu.ExecXgKick(")) return checkpoint;

            // XGKICK may launch DMA. Keep the existing exact helper unless the
            // scanned program has no inline-register-file or load/store dependency.
            int index = int.Parse(Regex.Match(call, @"\d+").Value);
            // The fast path passes the local vi value as the address, or zero for vi0, and skips
            // both the flush and the reload.
            string address = index == 0 ? "(ushort)0" : $"vi{index}";
            return space + "if (vu.XgKickUsesOnlyPacketData)" +
                   space + "    vu.ExecXgKickAddress(" + address + ");" +
                   space + "else {" + checkpoint + space + "}";
        });
        // Explicit program exits must also make local work visible.
        return text.Replace("return;", flush + " return;");
    }

    private static string ArrayName(string kind) => kind == "vf" ? "VF" : "VI";

    /// <summary>
    /// Supplies the destination mask required by VU floating arithmetic within the inline body.
    /// </summary>
    public static string MaskArithmetic(string expression, uint destination)
    {
        // Destination 15 covers all four lanes, so the expression is returned unchanged.
        if (destination == 15) return expression;
        List<int> positions = [];
        foreach (Match match in Regex.Matches(
            expression,
            @"(?:Ps2Float.Vec(?:Add|Sub|Mul|Madd|Msub)|Vu1State.ExecFtoi)\("))
        {
            int depth = 1;
            int cursor = match.Index + match.Length;
            while (depth != 0)
            {
                char value = expression[cursor++];
                if (value == '(') depth++;
                if (value == ')') depth--;
            }
            positions.Add(cursor - 1);
        }
        StringBuilder output = new(expression);
        // Positions are the closing parentheses of each call, including nested ones. Inserting
        // from the end keeps earlier positions valid, and destination 8 inserts `, 0x8u` before
        // each of them.
        foreach (int position in positions.OrderDescending())
            output.Insert(position, $", 0x{destination:X}u");
        return output.ToString();
    }
}
