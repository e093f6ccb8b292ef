/*
 * Rewrites each generated `Ps2Vu0.VecMin`/`VecMax` assignment into inline code that evaluates both
 * operands once into locals and then takes one of three paths. It compares raw bits when every
 * lane of the second operand has sign clear and a nonzero exponent. It masks the first operand
 * when the second is all +0.0. Otherwise it calls the original helper.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace Castaway.ElfTools.Commands;

/// <summary>
/// Inlines VU extrema with the emulator's denormal and signed-zero rules.
/// </summary>
internal static class Vu1AotExtrema
{
    private static readonly Regex Operation = new(
        @"(?<indent> +)Vector128<float> (?<name>\w+) = Ps2Vu0\.(?<op>VecMin|VecMax)\((?<args>[^;\n]+)\);",
        RegexOptions.Compiled);

    public static string Expand(string source)
    {
        return Operation.Replace(source, match =>
        {
            string args = match.Groups["args"].Value;
            // Exactly one comma outside parentheses may split the operands; a second top-level
            // comma or unbalanced parentheses throw.
            int depth = 0;
            int separator = -1;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == '(') depth++;
                if (args[i] == ')') depth--;
                if (args[i] == ',' && depth == 0)
                {
                    if (separator >= 0) throw new InvalidOperationException("Unexpected extrema operands");
                    separator = i;
                }
            }
            if (depth != 0 || separator < 0) throw new InvalidOperationException("Unbalanced extrema operands");
            string first = args[..separator].Trim();
            string second = args[(separator + 1)..].Trim();
            string name = match.Groups["name"].Value;
            string op = match.Groups["op"].Value;
            string indent = match.Groups["indent"].Value;
            string Prefix = "ext_" + name;
            bool minimum = op == "VecMin";
            StringBuilder code = new();
            void Line(string text) => code.Append(indent).AppendLine(text);

            Line($"var {Prefix}_a = {first};");
            Line($"var {Prefix}_b = {second};");
            Line($"Vector128<float> {name};");
            // The signed compare against 0x00800000 sets all four lane masks (bits 15) only when
            // each lane has its sign clear and a nonzero exponent.
            string secondNormal = $"Vector128.GreaterThanOrEqual({Prefix}_b.AsInt32(), Vector128.Create(0x00800000)).ExtractMostSignificantBits() == 15u";
            string secondZero = $"Vector128.EqualsAll({Prefix}_b.AsUInt32(), Vector128<uint>.Zero)";
            if (minimum)
            {
                Line($"if ({secondNormal})");
                WriteNormalBranch();
                Line($"else if ({secondZero})");
                WriteZeroBranch();
            }
            else
            {
                Line($"if ({secondZero})");
                WriteZeroBranch();
                Line($"else if ({secondNormal})");
                WriteNormalBranch();
            }

            void WriteNormalBranch()
            {
                string comparison = minimum ? "GreaterThan" : "LessThan";
                // With b positive, signed integer order of the bits follows float order. For min,
                // a = -2.0f (0xC0000000) is not greater than b = 1.0f (0x3F800000), so a is kept.
                Line($"    {name} = Vector128.ConditionalSelect(Vector128.{comparison}({Prefix}_a.AsInt32(), {Prefix}_b.AsInt32()).AsSingle(), {Prefix}_b, {Prefix}_a);");
            }

            void WriteZeroBranch()
            {
                Line("{");
                // AndNot zeroes the flagged lanes, and the others keep a. For min these are lanes
                // of a with sign clear and a nonzero exponent; for max, negative lanes with a
                // nonzero exponent.
                string secondChosen = minimum
                    ? $"Vector128.GreaterThanOrEqual({Prefix}_a.AsInt32(), Vector128.Create(0x00800000))"
                    : $"Vector128.LessThan({Prefix}_a.AsInt32(), Vector128<int>.Zero) & " +
                      $"Vector128.GreaterThanOrEqual({Prefix}_a.AsInt32() & Vector128.Create(0x7FFFFFFF), Vector128.Create(0x00800000))";
                Line($"    var {Prefix}_chooseZero = {secondChosen};");
                Line($"    {name} = Vector128.AndNot({Prefix}_a.AsUInt32(), {Prefix}_chooseZero.AsUInt32()).AsSingle();");
                Line("}");
            }

            Line("else");
            // No trailing newline is written because the line break after the matched semicolon
            // stays in the source.
            code.Append(indent).Append($"    {name} = Ps2Vu0.{op}({Prefix}_a, {Prefix}_b);");
            return code.ToString();
        });
    }
}
