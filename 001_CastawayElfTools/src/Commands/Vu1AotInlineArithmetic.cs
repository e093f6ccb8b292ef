/*
 * Rewrites each generated `Ps2Float` add, subtract, multiply, multiply-add or multiply-subtract
 * assignment into native vector arithmetic. Result lanes with a zero exponent have their
 * Ps2Float.MagMask bits cleared. If any lane's exponent equals Ps2Float.ExpMask, the generated
 * code calls the original helper with the unchanged argument text instead.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace Castaway.ElfTools.Commands;

/// <summary>
/// Inlines the VU arithmetic helpers while preserving emulator result ordering.
/// </summary>
internal static class Vu1AotInlineArithmetic
{
    private static readonly Regex Operation = new(
        @"(?<indent> +)Vector128<float> (?<name>\w+) = Ps2Float\.(?<op>VecAdd|VecSub|VecMul|VecMadd|VecMsub)\((?<args>[^;\n]+)\);",
        RegexOptions.Compiled);

    public static string Expand(string source)
    {
        return Operation.Replace(source, ExpandOperation);
    }

    private static string ExpandOperation(Match match)
    {
        string indent = match.Groups["indent"].Value;
        string name = match.Groups["name"].Value;
        string opName = match.Groups["op"].Value;
        string args = match.Groups["args"].Value;
        List<string> operands = [];
        int depth = 0;
        int start = 0;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == '(') depth++;
            if (args[i] == ')') depth--;
            if (args[i] == ',' && depth == 0)
            {
                operands.Add(args[start..i].Trim());
                start = i + 1;
            }
        }
        operands.Add(args[start..].Trim());
        bool fused = opName is "VecMadd" or "VecMsub";
        // Operands are split at top-level commas. Fused forms need three (accumulator, then the
        // two factors) and the others need two; any further operands only reach the fallback call.
        if (depth != 0 || operands.Count < (fused ? 3 : 2))
        {
            throw new InvalidOperationException("Unrecognized generated vector operation: " + match.Value);
        }

        string p = $"arith_{name}";
        StringBuilder code = new();
        void Line(string text) => code.Append(indent).AppendLine(text);

        int firstOperand = fused ? 1 : 0;
        int secondOperand = firstOperand + 1;
        Line($"var {p}_a = {operands[firstOperand]};");
        Line($"var {p}_b = {operands[secondOperand]};");

        string main = $"{p}_a " + (opName == "VecAdd" ? "+" : opName == "VecSub" ? "-" : "*") + $" {p}_b";
        if (fused)
        {
            Line($"var {p}_productBits = ({p}_a * {p}_b).AsUInt32();");
            Line($"var {p}_productExp = {p}_productBits & Vector128.Create(Ps2Float.ExpMask);");
            // The product is flushed the same way before accumulation, so VecMsub(acc, x, y)
            // becomes acc minus the flushed x * y.
            Line($"var {p}_product = Vector128.AndNot({p}_productBits, Vector128.Equals({p}_productExp, Vector128<uint>.Zero) & Vector128.Create(Ps2Float.MagMask)).AsSingle();");
            main = $"{operands[0]} " + (opName == "VecMsub" ? "-" : "+") + $" {p}_product";
        }

        Line($"var {p}_bits = ({main}).AsUInt32();");
        Line($"var {p}_exp = {p}_bits & Vector128.Create(Ps2Float.ExpMask);");
        string specialCondition = $"Vector128.Equals({p}_exp, Vector128.Create(Ps2Float.ExpMask))";
        // Fused forms also fall back when the product alone reached the ExpMask exponent, even if
        // the sum did not.
        if (fused) specialCondition += $" | Vector128.Equals({p}_productExp, Vector128.Create(Ps2Float.ExpMask))";
        Line($"Vector128<float> {name};");
        Line($"if (({specialCondition}).ExtractMostSignificantBits() != 0)");
        // The fallback evaluates every original argument expression again, including those already
        // stored in the locals.
        Line($"    {name} = Ps2Float.{opName}({args});");
        Line("else");
        // AndNot clears the MagMask bits only in lanes where the zero-exponent compare is all
        // ones.
        code.Append(indent).Append(
            $"    {name} = Vector128.AndNot({p}_bits, Vector128.Equals({p}_exp, Vector128<uint>.Zero) & Vector128.Create(Ps2Float.MagMask)).AsSingle();");
        return code.ToString();
    }
}
