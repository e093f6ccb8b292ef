/*
 * Prints a call tree for one function of a PS2 ELF. It parses the options and opens the ELF
 * through Ps2ElfReader. It then either recurses downward through each function's JAL targets or
 * scans .text once for JAL instructions aimed at the target. Both directions append to one shared
 * list of lines, and only the first --max-lines of that list are printed, followed by a count of
 * the dropped lines. Node annotations come from SummarizeFunction, a linear scan that collects
 * callees, syscall numbers, $a0-relative offsets and .rodata strings reached through tracked
 * LUI/ADDIU/ORI constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castaway.ElfTools.Elf;

namespace Castaway.ElfTools.Commands
{
    public static class CallTreeCommand
    {
        /// <summary>
        /// Returns 1 when no address was given and 0 otherwise. A bare argument is taken as the
        /// address only while none is set, so a later --addr still overrides it. Unknown options,
        /// and options given without a value, are skipped.
        /// </summary>
        public static int Run(string[] args)
        {
            uint? addr = null;
            int depth = 3;
            bool goUp = false;
            string? elfPath = null;
            int maxLines = 80;

            for (int i = 0; i < args.Length; i++)
            {
                var arg = args[i];
                if ((arg == "--addr" || arg == "-a") && i + 1 < args.Length)
                {
                    addr = InspectFuncCommand.ParseHex(args[++i]);
                }
                else if (arg == "--depth" && i + 1 < args.Length)
                {
                    // int.TryParse writes 0 on failure, so an unparsable --depth gives depth 0 and
                    // only the root line is printed.
                    int.TryParse(args[++i], out depth);
                }
                else if (arg == "--up")
                {
                    goUp = true;
                }
                else if (arg == "--elf" && i + 1 < args.Length)
                {
                    elfPath = args[++i];
                }
                else if (arg == "--max-lines" && i + 1 < args.Length)
                {
                    // An unparsable value gives 0 here, so nothing is listed and every line is
                    // reported as truncated.
                    int.TryParse(args[++i], out maxLines);
                }
                else if (!arg.StartsWith("-") && !addr.HasValue)
                {
                    addr = InspectFuncCommand.ParseHex(arg);
                }
            }

            if (!addr.HasValue)
            {
                Console.WriteLine("Error: Missing --addr <hex_address>");
                return 1;
            }

            var reader = new Ps2ElfReader(Ps2ElfReader.FindDefaultElfPath(elfPath));
            var targetAddr = addr.Value;

            var output = new List<string>();
            output.Add($"=== Call Tree for sub_{targetAddr:X8} (Depth: {depth}, Direction: {(goUp ? "UP (Callers)" : "DOWN (Callees)")}) ===");

            if (goUp)
            {
                // Upward output is a single level: the direct callers of the target.
                WalkCallersUp(reader, targetAddr, depth, output, new HashSet<uint>());
            }
            else
            {
                WalkCalleesDown(reader, targetAddr, 0, depth, output, new HashSet<uint>());
            }

            foreach (var line in output.Take(maxLines))
            {
                Console.WriteLine(line);
            }

            if (output.Count > maxLines)
            {
                Console.WriteLine($"... [Truncated {output.Count - maxLines} lines. Narrow with --depth]");
            }

            return 0;
        }

        /// <summary>
        /// Each node is printed before the stop checks, so a repeated ancestor and a node at
        /// maxDepth still appear as leaves; with --depth 3, levels 0 through 3 are printed,
        /// indented three spaces per level. Each child gets its own copy of visited, so the set
        /// holds only the current path. If A calls B and C and both call D, D is expanded under
        /// both, while B calling A again is tagged as a cycle and stops.
        /// </summary>
        private static void WalkCalleesDown(
            Ps2ElfReader reader,
            uint funcAddr,
            int currentDepth,
            int maxDepth,
            List<string> lines,
            HashSet<uint> visited)
        {
            var indent = new string(' ', currentDepth * 3);

            // Function summary metadata
            var summary = SummarizeFunction(reader, funcAddr);
            // Leaves are summarized too. Only the first two strings and the first three offsets
            // are shown, but every syscall is listed.
            var metaStr = "";
            if (summary.Strings.Count > 0)
            {
                metaStr += $" [str: {string.Join(", ", summary.Strings.Take(2))}]";
            }
            if (summary.Syscalls.Count > 0)
            {
                metaStr += $" [syscall: {string.Join(", ", summary.Syscalls.Select(s => $"0x{s:X2}"))}]";
            }
            if (summary.A0Offsets.Count > 0)
            {
                metaStr += $" [a0_offsets: {string.Join(", ", summary.A0Offsets.Take(3).Select(o => $"+0x{o:X}"))}]";
            }

            var isCycle = visited.Contains(funcAddr);
            var cycleTag = isCycle ? " (RECURSION CYCLE)" : "";

            lines.Add($"{indent}├── sub_{funcAddr:X8}{metaStr}{cycleTag}");

            if (isCycle || currentDepth >= maxDepth)
            {
                return;
            }

            visited.Add(funcAddr);

            // Get unique callees to avoid repetition
            var uniqueCallees = summary.Callees.Distinct().ToList();
            // Distinct keeps first-seen order, so children follow the order of their first JAL.
            foreach (var callee in uniqueCallees)
            {
                // Pass a copy of visited to support multiple branches (DAG traversal) while protecting cycles
                WalkCalleesDown(reader, callee, currentDepth + 1, maxDepth, lines, new HashSet<uint>(visited));
            }
        }

        private static void WalkCallersUp(
            Ps2ElfReader reader,
            uint targetAddr,
            int maxDepth,
            List<string> lines,
            HashSet<uint> visited)
        {
            // Search entire .text for Jal instructions targeting targetAddr
            var text = reader.TextSection;
            // With no .text section, only the header line is output.
            if (text == null) return;

            var callers = new List<uint>();
            var funcStart = text.VAddr;
            var textEnd = text.VAddr + text.Size;

            // Approximate function boundaries: a return and its delay slot end a function
            // This is a fast heuristic: scan entire .text in 4-byte steps
            var currentFunc = funcStart;

            // currentFunc approximates function starts: it begins at the start of .text and moves
            // past each return and its delay slot. Every JAL aimed at targetAddr credits the start
            // in effect at that point. For example, a return at 0x1000 with its delay slot at
            // 0x1004 makes 0x1008 the next assumed start. Only direct JAL calls are counted.
            for (uint pc = funcStart; pc < textEnd; pc += 4)
            {
                var word = reader.ReadUInt32(pc);
                var insn = R5900Decoder.Decode(word, pc);

                if (insn.Op == R5900Op.Jal && insn.JumpTarget == targetAddr)
                {
                    callers.Add(currentFunc);
                }

                // If we hit a return, the next instruction starts a potential new function
                if (insn.IsReturn)
                {
                    // Together with the loop's own += 4, this skips the delay slot, so the next
                    // word read is at currentFunc.
                    pc += 4; // Move to delay slot
                    currentFunc = pc + 4;
                }
            }

            // The count includes repeat calls, while the list below shows each caller once; a
            // function with two JALs to the target adds 2 here but gets one line.
            lines.Add($"Callers of sub_{targetAddr:X8} ({callers.Count} found):");

            // Distinct callers
            foreach (var caller in callers.Distinct())
            {
                var summary = SummarizeFunction(reader, caller);
                var str = summary.Strings.Count > 0 ? $" [str: {summary.Strings[0]}]" : "";
                lines.Add($"  └── Caller sub_{caller:X8}{str}");
            }
        }

        private static FunctionSummary SummarizeFunction(Ps2ElfReader reader, uint funcAddr)
        {
            var summary = new FunctionSummary { Addr = funcAddr };
            if (!reader.IsVAddrValid(funcAddr)) return summary;

            var regs = new uint[32];
            var known = new bool[32];

            var pc = funcAddr;
            // The scan runs straight from funcAddr and ignores branches. It covers at most 200
            // words and stops after the first return, whose delay slot is not read. All lists keep
            // scan order and duplicates.
            for (int i = 0, maxSteps = 200; reader.IsVAddrValid(pc) && i < maxSteps; pc += 4, i++)
            {
                var word = reader.ReadUInt32(pc);
                var insn = R5900Decoder.Decode(word, pc);

                if (insn.Op == R5900Op.Jal && reader.IsInText(insn.JumpTarget))
                {
                    summary.Callees.Add(insn.JumpTarget);
                }

                // Syscall numbers
                if (insn.Op == R5900Op.Syscall && pc >= funcAddr + 4)
                {
                    // The number comes from an ADDIU into register 3 ($v1) just before the
                    // SYSCALL; only its immediate is used. For example, addiu $v1, $zero, 0x3C
                    // records 0x3C. The pc >= funcAddr + 4 check keeps the look-back inside the
                    // function.
                    var prevWord = reader.ReadUInt32(pc - 4);
                    var prevInsn = R5900Decoder.Decode(prevWord, pc - 4);
                    if (prevInsn.Rt == 0x3 && prevInsn.Op == R5900Op.Addiu)
                    {
                        summary.Syscalls.Add((uint)prevInsn.Simm);
                    }
                }

                // $a0-relative offsets
                if (insn.IsLoad || insn.IsStore)
                {
                    // Register 4 is $a0. A negative offset is shown in two's complement, so -16
                    // prints as +0xFFFFFFF0.
                    if (insn.Rs == 4) // $a0 base
                    {
                        summary.A0Offsets.Add((int)insn.Simm);
                    }
                }

                // Track Lui / Ori / Addiu strings
                if (insn.Op == R5900Op.Lui)
                {
                    // regs and known track constants per register number; they are set by LUI and
                    // by ADDIU/ORI with a known base, and no other instruction clears them.
                    regs[insn.Rt] = ((uint)insn.Uimm << 16);
                    known[insn.Rt] = true;
                }
                else if (insn.Op == R5900Op.Addiu || insn.Op == R5900Op.Ori || insn.IsLoad)
                {
                    // For example, lui $a1, 0x0041 followed by addiu $a1, $a1, -0x10 resolves to
                    // 0x0040FFF0, because ADDIU sign-extends its immediate. ORI ORs in the
                    // zero-extended immediate instead. The long intermediate lets a negative sum
                    // wrap when it is cast back to uint.
                    if (known[insn.Rs])
                    {
                        uint resolved;
                        if (insn.Op == R5900Op.Ori)
                            resolved = regs[insn.Rs] | insn.Uimm;
                        else
                            resolved = (uint)((long)regs[insn.Rs] + insn.Simm);

                        // Loads only probe their address for a string and leave the tracked
                        // registers unchanged. A string, read with a limit of 32, is kept only if
                        // it has at least 3 characters, all printable ASCII 32–126.
                        if (reader.IsInRodata(resolved))
                        {
                            var str = reader.ReadAsciiZ(resolved, 32);
                            if (!string.IsNullOrEmpty(str) && str.Length >= 3)
                            {
                                bool isPrintable = true;
                                foreach (char c in str)
                                {
                                    if (c < 32 || c > 126)
                                    {
                                        isPrintable = false;
                                        break;
                                    }
                                }
                                if (isPrintable)
                                {
                                    summary.Strings.Add($"\"{str}\"");
                                }
                            }
                        }

                        if (insn.Op == R5900Op.Addiu || insn.Op == R5900Op.Ori)
                        {
                            regs[insn.Rt] = resolved;
                            known[insn.Rt] = true;
                        }
                    }
                }

                if (insn.IsReturn) break;
            }

            return summary;
        }

        /// <summary>
        /// Lists start empty, so callers test Count without null checks.
        /// </summary>
        private class FunctionSummary
        {
            public uint Addr { get; set; }
            public List<uint> Callees { get; set; } = new();
            public List<string> Strings { get; set; } = new();
            public List<uint> Syscalls { get; set; } = new();
            public List<int> A0Offsets { get; set; } = new();
        }
    }
}
