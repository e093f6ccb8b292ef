/*
 * Prints an R5900 disassembly from the ELF starting at a given address, widened to the function
 * bounds found in castaway_functions.toml in the current directory unless --exact is given.
 * Without bounds it stops after a count of instructions or after a return or stop instruction,
 * including the pending delay slot. Along the way it tracks register constants from lui, the addiu
 * family, ori and register moves, and annotates computed and load/store addresses through
 * ResolveAddressComment. With --with-csharp it locates the generated C# for the function and
 * appends its body, and the whole listing is capped at a line limit.
 */
using Castaway.ElfTools.Elf;

namespace Castaway.ElfTools.Commands;

/// <summary>
/// Implements the 'inspect-func' subcommand of Castaway-ElfTools.
/// Disassembles instructions starting at a given vaddr and resolves symbol bounds, string refs, and C# stubs.
/// </summary>
public static class InspectFuncCommand
{
    /// <summary>
    /// Returns 1 if no address was given, otherwise 0. The first argument not starting with '-' is
    /// taken as the address when --addr is absent. A FormatException or OverflowException from
    /// ParseHex is not caught here.
    /// </summary>
    public static int Run(string[] args)
    {
        uint? startAddr = null;
        int count = 45;
        bool withCsharp = false;
        string? elfPath = null;
        int maxLines = 200;
        bool exact = false;

        for (int i = 0; i < args.Length; i++)
        {
            var arg = args[i];
            if ((arg == "--addr" || arg == "-a") && i + 1 < args.Length) startAddr = ParseHex(args[++i]);
            else if (arg == "--exact") exact = true;
            else if (arg == "--count" && i + 1 < args.Length) int.TryParse(args[++i], out count);
            else if (arg == "--with-csharp") withCsharp = true;
            else if (arg == "--elf" && i + 1 < args.Length) elfPath = args[++i];
            else if (arg == "--max-lines" && i + 1 < args.Length) int.TryParse(args[++i], out maxLines);
            else if (!arg.StartsWith("-") && startAddr == null) startAddr = ParseHex(arg);
        }

        if (startAddr == null)
        {
            Console.WriteLine("Error: Missing --addr <hex_address>");
            return 1;
        }

        var actualElfPath = Ps2ElfReader.FindDefaultElfPath(elfPath);
        var reader = new Ps2ElfReader(actualElfPath);

        // Auto-expand range if inside master TOML
        uint origAddr = startAddr.Value;
        // fStart may move back to the start of the enclosing function, and fEnd is exclusive. With
        // --exact or no TOML file, the listing starts at the given address and fEnd stays null.
        uint fStart = origAddr;
        uint? fEnd = null;
        
        if (!exact && File.Exists("castaway_functions.toml"))
        {
            var bounds = TryFindFunctionBounds("castaway_functions.toml", origAddr);
            if (bounds != null)
            {
                fStart = bounds.Value.start;
                fEnd = bounds.Value.end;
            }
        }

        
        var outputLines = new List<string>();
        outputLines.Add($"--- Inspecting function at 0x{fStart:X8} (ELF: {Path.GetFileName(actualElfPath)}) ---");

        // Registers state
        var regs = new uint[32];
        // Same constant-tracking scheme as find-xrefs: known[0] is never set, so $zero is never
        // treated as a known base.
        var known = new bool[32];

        uint cursor = fStart;
        int iCount = 0;
        bool isDelay = false;
        bool isDone = false;
        
        while (reader.IsVAddrValid(cursor))
        {
            // Limit by function end or instruction count
            if (fEnd != null && cursor >= fEnd.Value) break;
            // The count check is skipped inside a delay slot so that a branch in the last counted
            // position keeps its slot. With count 45 and a branch as the 45th instruction, 46
            // lines are printed.
            if (fEnd == null && iCount >= count && !isDelay) break;

            uint raw = reader.ReadUInt32(cursor);
            var insn = R5900Decoder.Decode(raw, cursor);

            string comment = "";

            // Track li/lui/la context
            if (insn.Op == R5900Op.Lui)
            {
                if (insn.Rt != 0)
                {
                    regs[insn.Rt] = (uint)insn.Uimm << 16;
                    known[insn.Rt] = true;
                }
            }
            else if (insn.Op == R5900Op.Daddu || insn.Op == R5900Op.Addu || insn.Op == R5900Op.Or || insn.Op == R5900Op.Dadd || insn.Op == R5900Op.Add)
            {
                if (insn.Rd != 0)
                {
                    if (insn.Rt == 0 || insn.Rs == 0)
                    {
                        // Register copy
                        uint sourceReg = (insn.Rt == 0) ? insn.Rs : insn.Rt;
                        // A move from $zero or from an unknown register leaves Rd unknown, while a
                        // known source value is copied.
                        if (sourceReg != 0 && known[sourceReg])
                        {
                            regs[insn.Rd] = regs[sourceReg];
                            known[insn.Rd] = true;
                        }
                        else
                        {
                            known[insn.Rd] = false;
                        }
                    }
                    else
                    {
                        uint written = insn.WrittenGpr;
                        if (written != 0 && known[written])
                        {
                            known[written] = false;
                        }
                    }
                }
                else
                {
                    uint written = insn.WrittenGpr;
                    if (written != 0 && known[written])
                    {
                        known[written] = false;
                    }
                }
            }
            else if (insn.Op == R5900Op.Addiu || insn.Op == R5900Op.Addi || insn.Op == R5900Op.Daddiu)
            {
                if (known[insn.Rs])
                {
                    // Added in 64 bits and truncated to 32, e.g. 0x00460000 + (-0x1000) gives
                    // 0x0045F000. The result both annotates this line and becomes Rt's tracked
                    // value.
                    uint effAddr = (uint)((long)regs[insn.Rs] + insn.Simm);
                    comment = ResolveAddressComment(reader, effAddr);

                    if (insn.Rt != 0)
                    {
                        regs[insn.Rt] = effAddr;
                        known[insn.Rt] = true;
                    }
                }
                else
                {
                    uint written = insn.WrittenGpr;
                    if (written != 0 && known[written])
                    {
                        known[written] = false;
                    }
                }
            }
            else if (insn.Op == R5900Op.Ori)
            {
                if (known[insn.Rs])
                {
                    // OR with the immediate, e.g. 0x00450000 | 0x1234 gives 0x00451234.
                    uint effAddr = regs[insn.Rs] | insn.Uimm;
                    comment = ResolveAddressComment(reader, effAddr);

                    if (insn.Rt != 0)
                    {
                        regs[insn.Rt] = effAddr;
                        known[insn.Rt] = true;
                    }
                }
                else
                {
                    uint written = insn.WrittenGpr;
                    if (written != 0 && known[written])
                    {
                        known[written] = false;
                    }
                }
            }
            else if (insn.IsLoad || insn.IsStore)
            {
                if (known[insn.Rs])
                {
                    // The effective address is annotated only when the base register is known. The
                    // destination is cleared afterwards regardless.
                    uint effAddr = (uint)((long)regs[insn.Rs] + insn.Simm);
                    comment = ResolveAddressComment(reader, effAddr);
                }

                // Load from memory -> clear known state for dest register
                uint targetRt = insn.WrittenGpr;
                if (targetRt != 0 && known[targetRt])
                {
                    known[targetRt] = false;
                }
            }
            else
            {
                // Unhandled instruction clobbers its destination registers
                uint written = insn.WrittenGpr;
                if (written != 0 && known[written])
                {
                    known[written] = false;
                }
            }

            string delayMark = isDelay ? " [DELAY SLOT]" : "";
            string likelyMark = insn.IsBranchLikely ? " [BRANCH LIKELY - annul on false]" : "";
            string callMark = (insn.Op == R5900Op.Jal) ? $" [CALL -> 0x{insn.JumpTarget:X8}]" : "";
            
            // The instruction text is padded to 32 columns so marks line up. TrimEnd removes the
            // trailing spaces when there is no mark or comment.
            string fullLine = $"0x{cursor:X8}: {raw:X8}   {insn,-32} {delayMark}{likelyMark}{callMark} {comment}".TrimEnd();
            outputLines.Add(fullLine);

            // isDone was set on the previous instruction, so the delay slot line has already been
            // added when the loop stops.
            if (isDone)
            {
                break;
            }

            if (isDelay)
            {
                isDelay = false;
                // After a delay slot the count limit is checked again, so a listing without bounds
                // ends right after the slot of a branch that reached the count.
                if (fEnd == null && iCount >= count)
                {
                    break;
                }
            }
            else if (insn.HasDelaySlot)
            {
                isDelay = true;
                // Only applies without bounds. With TOML bounds, returns or stops in the middle of
                // the function do not end the listing, and only fEnd does.
                if (fEnd == null)
                {
                    if (insn.IsReturn || insn.Flow == FlowType.Stop)
                    {
                        isDone = true;
                    }
                }
            }

            cursor += 4;
            iCount++;
        }

        // C# generated output attachment
        if (withCsharp)
        {
            outputLines.Add("");
            outputLines.Add($"--- Emitted C# Method: sub_{fStart:X8} ---");

            // The recompiled function stands in whichever file of 003_CastawayGenerated/src
            // holds its signature.
            string csFilePath = FindShardFile(fStart);
            // FindShardFile returns a folder path when no file holds the signature, so File.Exists
            // is false and the message names the folder searched.
            if (File.Exists(csFilePath))
            {
                outputLines.AddRange(ExtractCSharpFunction(csFilePath, fStart));
            }
            else
            {
                outputLines.Add($"// [C# source not yet generated in {csFilePath}]");
            }
        }

        // The cap counts the header and C# lines too, so a long body can push disassembly past the
        // limit only if it comes first; it never does, since disassembly is added first.
        foreach (var line in outputLines.Take(maxLines))
        {
            Console.WriteLine(line);
        }
        if (outputLines.Count > maxLines)
        {
            Console.WriteLine($"... [Truncated {outputLines.Count - maxLines} lines. Use --max-lines to see more]");
        }

        return 0;
    }

    /// <summary>
    /// Reads the file line by line rather than parsing it as TOML. It returns the first
    /// [[functions]] block whose start &lt;= vaddr &lt; end. A block is only tested when the next
    /// header or the end of the file is reached. Keys must begin exactly "start =" or "end =" after
    /// trimming. Values pass through ParseHex, so start = "0x00100000" works. Any read or parse
    /// exception yields null, which makes Run fall back to the instruction count.
    /// </summary>
    private static (uint start, uint end)? TryFindFunctionBounds(string tomlPath, uint vaddr)
    {
        try
        {
            uint currentStart = 0;
            uint currentEnd = 0;
            bool inBlock = false;

            foreach (var rawLine in File.ReadLines(tomlPath))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[[functions]]"))
                {
                    // Check if previous block contained our address
                    if (inBlock && vaddr >= currentStart && vaddr < currentEnd)
                    {
                        return (currentStart, currentEnd);
                    }
                    inBlock = true;
                    // The reset means a block without an end key keeps end 0 and can never match.
                    currentStart = 0;
                    currentEnd = 0;
                }
                else if (inBlock)
                {
                    if (line.StartsWith("start ="))
                    {
                        var parts = line.Split('=');
                        currentStart = ParseHex(parts[1].Trim());
                    }
                    else if (line.StartsWith("end ="))
                    {
                        var parts = line.Split('=');
                        currentEnd = ParseHex(parts[1].Trim());
                    }
                }
            }

            // Final block check
            if (inBlock && vaddr >= currentStart && vaddr < currentEnd)
            {
                return (currentStart, currentEnd);
            }
        }
        catch
        {
            // Ignore read errors
        }
        return null;
    }

    /// <summary>
    /// Returns the first .cs file under the generated folder that contains the signature.
    /// EnumerateFiles gives no fixed order, and files are read until one matches. If no such folder
    /// exists up to the root, the bare relative path is returned.
    /// </summary>
    private static string FindShardFile(uint funcAddr)
    {
        string signature = $"void sub_{funcAddr:X8}(";
        string relPath = Path.Combine("003_CastawayGenerated", "src");

        // Walks up from the current directory to the generated source folder. If no file holds
        // the function, the folder is returned so the caller's message shows where it looked.
        var d = new DirectoryInfo(Directory.GetCurrentDirectory());
        while (d != null)
        {
            string p = Path.Combine(d.FullName, relPath);
            if (Directory.Exists(p))
                return Directory.EnumerateFiles(p, "*.cs", SearchOption.AllDirectories).FirstOrDefault(f => File.ReadLines(f).Any(l => l.Contains(signature))) ?? p;
            // Parent is null at the root, which ends the walk.
            d = d.Parent!;
        }
        return relPath;
    }

    /// <summary>
    /// Collects lines from the first line containing the signature until the brace balance returns
    /// to zero or below. Braces are counted as raw characters, including any inside strings or
    /// comments. For example, a signature line with no brace (0), then "{" (1), "if (x) {" (2), "}"
    /// (1), "}" (0) stops. If the signature is never found, the result is empty.
    /// </summary>
    private static List<string> ExtractCSharpFunction(string filePath, uint funcAddr)
    {
        var extracted = new List<string>();
        string signature = $"void sub_{funcAddr:X8}(";
        bool collecting = false;
        int depth = 0;

        foreach (var line in File.ReadLines(filePath))
        {
            if (!collecting)
            {
                if (line.Contains(signature))
                {
                    collecting = true;
                    extracted.Add(line);
                    depth += line.Count(c => c == '{') - line.Count(c => c == '}');
                }
            }
            else
            {
                extracted.Add(line);
                depth += line.Count(c => c == '{') - line.Count(c => c == '}');
                if (depth <= 0 && extracted.Count > 1)
                {
                    break;
                }
            }
        }
        return extracted;
    }

    /// <summary>
    /// The checks run in a fixed order: .rodata/.data, then .text, then the [MMIO] range, then a
    /// bare address. A string is shown only when ReadAsciiZ (limited to 40) returns something
    /// non-empty made entirely of printable ASCII 32–126.
    /// </summary>
    private static string ResolveAddressComment(Ps2ElfReader reader, uint eff)
    {
        if (reader.IsInRodata(eff) || reader.IsInData(eff))
        {
            string s = reader.ReadAsciiZ(eff, 40);
            if (!string.IsNullOrEmpty(s) && s.All(c => c >= 32 && c <= 126))
            {
                return $"; -> 0x{eff:X8} (\"{s}\")";
            }
            return $"; -> 0x{eff:X8}";
        }
        else if (reader.IsInText(eff))
        {
            // Any address inside .text gets a sub_ label named after that exact address, even if
            // it lies in the middle of a function.
            return $"; -> 0x{eff:X8} <sub_{eff:X8}>";
        }
        else if (eff >= 0x10000000 && eff < 0x12002000)
        {
            return $"; -> 0x{eff:X8} [MMIO]";
        }
        return $"; -> 0x{eff:X8}";
    }

    /// <summary>
    /// Accepts "0x1F", "'0x1f'", "\"1F\"" or "1f", all giving 0x1F. Convert.ToUInt32 throws
    /// FormatException on non-hex text and OverflowException above 32 bits.
    /// </summary>
    public static uint ParseHex(string s)
    {
        s = s.Trim().Trim('"', '\'');
        if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        {
            s = s[2..];
        }
        return Convert.ToUInt32(s, 16);
    }
}
