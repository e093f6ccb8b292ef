/*
 * Searches the ELF for references to a set of 32-bit values: the addresses of ASCII string
 * occurrences, an explicit address, the bit pattern of a float and a raw immediate, all merged
 * into one set. Aligned words of .rodata and .data are compared with the set first. Then .text is
 * walked word by word as R5900 instructions, tracking constants built by lui, the addiu family,
 * ori and register moves, so that jump targets, computed addresses and load/store effective
 * addresses can be matched. Function labels come from splitting .text after each return's delay
 * slot, and matches are printed up to a line limit.
 */
using Castaway.ElfTools.Elf;

namespace Castaway.ElfTools.Commands;

/// <summary>
/// Implements the 'find-xrefs' subcommand of Castaway-ElfTools.
/// Scans .text section to find all callers of a target function.
/// </summary>
public static class FindXrefsCommand
{
    /// <summary>
    /// Returns 1 when no search value is given or the ELF has no .text section, otherwise 0.
    /// Unknown arguments, and an option given last with no value, are ignored.
    /// </summary>
    public static int Run(string[] args)
    {
        string? targetAddrStr = null;
        string? searchStr = null;
        float? searchFloat = null;
        uint? searchImm = null;
        string? elfPath = null;
        int maxLines = 80;

        // --mmio writes the same variable as --target, so the later of the two wins. A --float
        // value that fails invariant-culture parsing is still consumed by ++i and then dropped.
        for (int i = 0; i < args.Length; i++)
        {
            var arg = args[i];
            if ((arg == "--target" || arg == "-t") && i + 1 < args.Length) targetAddrStr = args[++i];
            else if ((arg == "--string" || arg == "-s") && i + 1 < args.Length) searchStr = args[++i];
            else if ((arg == "--float" || arg == "-f") && i + 1 < args.Length 
                && float.TryParse(args[++i], System.Globalization.CultureInfo.InvariantCulture, out var parsedFloat))
            {
                searchFloat = parsedFloat;
            }
            else if (arg == "--imm" && i + 1 < args.Length) searchImm = InspectFuncCommand.ParseHex(args[++i]);
            else if (arg == "--mmio" && i + 1 < args.Length) targetAddrStr = args[++i];
            else if (arg == "--elf" && i + 1 < args.Length) elfPath = args[++i];
            else if (arg == "--max-lines" && i + 1 < args.Length) int.TryParse(args[++i], out maxLines);
        }

        var actualElfPath = Ps2ElfReader.FindDefaultElfPath(elfPath);
        var reader = new Ps2ElfReader(actualElfPath);

        var targets = new List<uint>();

        // Every occurrence of the string becomes its own target, so a string stored at three
        // addresses adds three values to search for.
        if (!string.IsNullOrEmpty(searchStr))
        {
            Console.WriteLine($"Scanning for string \"{searchStr}\" in .rodata / .data...");
            var matches = FindStringOccurrences(reader, searchStr);
            Console.WriteLine($"Found {matches.Count} string match(es): {string.Join(", ", matches.Select(v => $"0x{v:X8}"))}");
            targets.AddRange(matches);
        }

        if (targetAddrStr != null)
        {
            targets.Add(InspectFuncCommand.ParseHex(targetAddrStr));
        }

        if (searchFloat.HasValue)
        {
            // The search uses the raw IEEE bits, e.g. 1.0f becomes 0x3F800000, so a data word
            // holding it or a "lui reg, 0x3F80" that builds it can match.
            uint floatBits = System.BitConverter.SingleToUInt32Bits(searchFloat.Value);
            Console.WriteLine($"Scanning for float {searchFloat.Value} (0x{floatBits:X8})...");
            targets.Add(floatBits);
        }

        if (searchImm.HasValue)
        {
            targets.Add(searchImm.Value);
        }

        if (targets.Count == 0)
        {
            Console.WriteLine("Error: Please provide --string, --target, --float, or --imm.");
            return 1;
        }

        // Duplicates collapse here, e.g. a --target that equals a string match address is reported
        // once per reference, not twice.
        var targetSet = new HashSet<uint>(targets);
        var matchesOut = new List<string>();

        var textSection = reader.TextSection;
        if (textSection == null)
        {
            Console.WriteLine("Error: No .text section found in ELF.");
            return 1;
        }

        // 1. Scan for Data Pointers (Rodata / Data memory containing target VAddress)
        foreach (var sec in reader.Sections.Where(s => s.Name == ".rodata" || s.Name == ".data"))
        {
            // Steps in 4-byte words from the section's start address and stops before a word that
            // would run past the section's end.
            for (uint va = sec.VAddr; va + 4 <= sec.VAddr + sec.Size; va += 4)
            {
                uint ptrVal = reader.ReadUInt32(va);
                if (targetSet.Contains(ptrVal))
                {
                    matchesOut.Add($"[DATA PTR] {sec.Name} @ 0x{va:X8} -> points to 0x{ptrVal:X8}");
                }
            }
        }

        // 2. Scan .text for cross-references (Function calls / Load addresses)
        uint startVAddr = textSection.VAddr;
        uint endVAddr = textSection.VAddr + textSection.Size;

        // regs holds the constant each GPR is believed to contain and known marks which entries
        // are valid. regs[0] and known[0] are never set, so $zero always reads as 0 and unknown.
        var regs = new uint[32];
        var known = new bool[32];
        uint currentFunctionStart = startVAddr;
        // Set when the previous instruction was a return, meaning the current one is its delay
        // slot.
        bool isDelayCheck = false;

        for (uint cursor = startVAddr; cursor < endVAddr; cursor += 4)
        {
            uint raw = reader.ReadUInt32(cursor);
            var insn = R5900Decoder.Decode(raw, cursor);

            // Both J and Jal carry an absolute target, so plain jumps are reported as [CALL] too.
            if (insn.Op == R5900Op.Jal || insn.Op == R5900Op.J)
            {
                if (targetSet.Contains(insn.JumpTarget))
                {
                    matchesOut.Add($"[CALL] sub_{currentFunctionStart:X8} + 0x{cursor - currentFunctionStart:X} @ 0x{cursor:X8}: {insn}");
                }
            }

            if (insn.Op == R5900Op.Lui)
            {
                if (insn.Rt != 0)
                {
                    regs[insn.Rt] = (uint)insn.Uimm << 16;
                    known[insn.Rt] = true;
                }
                // When Rt is $zero, regs[0] is 0, so this tests 0 against the set. Otherwise it
                // matches when the upper half alone equals a target, e.g. 0x00450000.
                if (targetSet.Contains(regs[insn.Rt]))
                {
                    matchesOut.Add($"[LUI] sub_{currentFunctionStart:X8} + 0x{cursor - currentFunctionStart:X} @ 0x{cursor:X8}: {insn} (0x{regs[insn.Rt]:X8})");
                }
            }
            else
            {
                switch (insn.Op)
                {
                    case R5900Op.Addiu:
                    case R5900Op.Addi:
                    case R5900Op.Daddiu:
                        if (insn.Rs == 0 || known[insn.Rs])
                        {
                            // The offset is added in 64 bits and truncated to 32: regs =
                            // 0x00460000 with Simm = -0x1000 gives 0x0045F000. With Rs = $zero
                            // this yields a plain constant.
                            uint val = (uint)((long)regs[insn.Rs] + insn.Simm);
                            if (targetSet.Contains(val))
                            {
                                matchesOut.Add($"[XREF] sub_{currentFunctionStart:X8} + 0x{cursor - currentFunctionStart:X} @ 0x{cursor:X8}: {insn} -> 0x{val:X8}");
                            }
                            if (insn.Rt != 0)
                            {
                                regs[insn.Rt] = val;
                                known[insn.Rt] = true;
                            }
                        }
                        else
                        {
                            // The base is unknown, so whatever register the instruction writes can
                            // no longer be trusted.
                            uint written = insn.WrittenGpr;
                            if (written != 0 && known[written])
                            {
                                known[written] = false;
                            }
                        }
                        break;

                    case R5900Op.Ori:
                        if (insn.Rs == 0 || known[insn.Rs])
                        {
                            // The immediate is OR'ed in: lui a0, 0x0045 then ori a0, a0, 0x1234
                            // gives 0x00451234.
                            uint val = regs[insn.Rs] | insn.Uimm;
                            if (targetSet.Contains(val))
                            {
                                matchesOut.Add($"[XREF] sub_{currentFunctionStart:X8} + 0x{cursor - currentFunctionStart:X} @ 0x{cursor:X8}: {insn} -> 0x{val:X8}");
                            }
                            if (insn.Rt != 0)
                            {
                                regs[insn.Rt] = val;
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
                        break;

                    case R5900Op.Daddu:
                    case R5900Op.Addu:
                    case R5900Op.Or:
                    case R5900Op.Dadd:
                    case R5900Op.Add:
                        if (insn.Rd != 0)
                        {
                            // With one operand $zero these act as a register move, so a known
                            // source value is copied. A move from $zero itself or from an unknown
                            // register leaves Rd unknown.
                            if (insn.Rt == 0 || insn.Rs == 0)
                            {
                                uint r = (insn.Rt == 0) ? insn.Rs : insn.Rt;
                                if (r != 0 && known[r])
                                {
                                    regs[insn.Rd] = regs[r];
                                    known[insn.Rd] = true;
                                }
                                else
                                {
                                    known[insn.Rd] = false;
                                }
                            }
                            else
                            {
                                // A real two-register sum isn't computed, so the destination
                                // becomes unknown.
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
                        break;

                    default:
                        // Loads and stores form base plus offset the same way as addiu and report
                        // [MEM]. A load's destination is then marked unknown because its value
                        // comes from memory.
                        if (insn.IsLoad || insn.IsStore)
                        {
                            if (known[insn.Rs])
                            {
                                uint val = (uint)((long)regs[insn.Rs] + insn.Simm);
                                if (targetSet.Contains(val))
                                {
                                    matchesOut.Add($"[MEM] sub_{currentFunctionStart:X8} + 0x{cursor - currentFunctionStart:X} @ 0x{cursor:X8}: {insn} -> 0x{val:X8}");
                                }
                            }

                            uint targetRt = insn.WrittenGpr;
                            if (targetRt != 0 && known[targetRt])
                            {
                                known[targetRt] = false;
                            }
                        }
                        else
                        {
                            // Any other instruction invalidates the register it writes.
                            uint written = insn.WrittenGpr;
                            if (written != 0 && known[written])
                            {
                                known[written] = false;
                            }
                        }
                        break;
                }
            }

            // Check function boundaries
            if (isDelayCheck)
            {
                // The return's delay slot has now been processed, so all constants are forgotten
                // and the next word is treated as a new function start. regs keeps old values, but
                // they are ignored while known is false.
                Array.Clear(known, 0, 32);
                currentFunctionStart = cursor + 4;
                isDelayCheck = false;
            }
            else if (insn.IsReturn)
            {
                // The delay slot still belongs to the current function and still updates register
                // state before the split.
                isDelayCheck = true;
            }
        }

        // Matches appear in discovery order: data pointers first, then .text references in address
        // order.
        Console.WriteLine($"Found {matchesOut.Count} cross reference(s):");
        foreach (var m in matchesOut.Take(maxLines))
        {
            Console.WriteLine(m);
        }
        if (matchesOut.Count > maxLines)
        {
            Console.WriteLine($"... [Truncated {matchesOut.Count - maxLines} lines. Narrow your query]");
        }

        return 0;
    }

    /// <summary>
    /// Does a byte-by-byte search of the raw file image over .rodata, .data and .text. .text is
    /// searched here, but the data-pointer scan skips it. No terminator or alignment is required,
    /// so substrings inside longer strings also match. Non-ASCII characters are encoded as '?'.
    /// </summary>
    private static List<uint> FindStringOccurrences(Ps2ElfReader reader, string search)
    {
        var matches = new List<uint>();
        var target = System.Text.Encoding.ASCII.GetBytes(search);
        var data = reader.GetRawBytes();

        foreach (var sec in reader.Sections.Where(s => s.Name == ".rodata" || s.Name == ".data" || s.Name == ".text"))
        {
            int start = (int)sec.FileOffset;
            int len = (int)sec.Size;
            // end is the last file offset at which the whole pattern still fits. A pattern longer
            // than the section makes end < start, so the loop does not run.
            int end = start + len - target.Length;

            for (int f = start; f <= end; f++)
            {
                bool isMatch = true;
                for (int k = 0; k < target.Length; k++)
                {
                    if (data[f + k] != target[k])
                    {
                        isMatch = false;
                        break;
                    }
                }

                if (isMatch)
                {
                    // Converts the file offset back to a virtual address, e.g. a match 0x20 bytes
                    // into a section at VAddr 0x00400000 gives 0x00400020.
                    uint vAddr = sec.VAddr + (uint)(f - start);
                    matches.Add(vAddr);
                }
            }
        }
        return matches;
    }
}
