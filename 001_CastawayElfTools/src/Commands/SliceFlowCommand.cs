/*
 * Follows one general-purpose register, treated as a struct base pointer, through an R5900
 * function and the callees it reaches with jal, and lists the byte offsets loaded and stored
 * through it. Run parses the options and seeds a 32-entry table that holds, for each register, its
 * known byte offset from the base, or null when it is not derived from the base. SliceFunction
 * walks the code linearly. It adds an access and a tree line for each load or store through a
 * tracked register, and updates the table for moves, addiu and other writes. After each call's
 * delay slot, FollowCall recurses with only $a0-$a3 and then clears the caller-saved registers.
 * One visited set and one accesses list are shared across the whole recursion, and Run finally
 * groups the accesses by offset into the field summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castaway.ElfTools.Elf;

namespace Castaway.ElfTools.Commands
{
    /// <summary>
    /// Implements the 'slice-flow' subcommand of Castaway-ElfTools.
    /// Follows a pointer register from a function through moves and derived pointers (addiu) and
    /// into callees that receive it in $a0-$a3, and lists the struct field offsets loaded and
    /// stored through it.
    /// </summary>
    public static class SliceFlowCommand
    {
        public static int Run(string[] args)
        {
            uint? addr = null;
            string regName = "a0";
            int depth = 3;
            string? elfPath = null;
            int maxLines = 120;

            for (int i = 0; i < args.Length; i++)
            {
                var arg = args[i];
                // An option consumes its value only when one follows it. A failed int.TryParse
                // leaves 0, so "--depth x" follows no callees.
                if ((arg == "--addr" || arg == "-a") && i + 1 < args.Length) addr = InspectFuncCommand.ParseHex(args[++i]);
                else if (arg == "--reg" && i + 1 < args.Length) regName = args[++i];
                else if (arg == "--depth" && i + 1 < args.Length) int.TryParse(args[++i], out depth);
                else if (arg == "--elf" && i + 1 < args.Length) elfPath = args[++i];
                else if (arg == "--max-lines" && i + 1 < args.Length) int.TryParse(args[++i], out maxLines);
                else if (!arg.StartsWith("-") && !addr.HasValue) addr = InspectFuncCommand.ParseHex(arg);
            }

            if (!addr.HasValue)
            {
                Console.WriteLine("Error: Missing --addr <hex_address>");
                return 1;
            }

            // ParseReg returns -1 for anything unknown and never returns 0, so this test also
            // refuses $zero.
            int reg = ParseReg(regName);
            if (reg <= 0)
            {
                Console.WriteLine($"Error: Unknown register '{regName}' (use a GPR name such as a0, s1, t0)");
                return 1;
            }

            var reader = new Ps2ElfReader(Ps2ElfReader.FindDefaultElfPath(elfPath));

            var lines = new List<string>();
            var accesses = new List<FieldAccess>();
            lines.Add($"=== Slice of {R5900Decoder.Reg((uint)reg)} from sub_{addr.Value:X8} (Depth: {depth}) ===");

            // Each tracked register holds the struct base plus a known byte offset.
            var tracked = new int?[32];
            // Offset 0 means the register holds the struct base itself.
            tracked[reg] = 0;
            SliceFunction(reader, addr.Value, tracked, 0, depth, lines, accesses, new HashSet<string>());

            lines.Add("");
            // A load at +0x10 in one function and a store at +0x10 in another collapse into one
            // row of kind "load/store" that names both functions.
            var fields = accesses.GroupBy(a => a.Offset).OrderBy(g => g.Key).ToList();
            lines.Add($"--- Inferred struct fields ({fields.Count}) ---");
            foreach (var g in fields)
            {
                string widths = string.Join("/", g.Select(a => a.Width).Distinct().OrderBy(w => w));
                string kind = g.Any(a => a.IsStore) ? (g.Any(a => !a.IsStore) ? "load/store" : "store") : "load";
                string funcs = string.Join(", ", g.Select(a => $"sub_{a.Func:X8}").Distinct());
                lines.Add($"  {FormatOffset(g.Key),-7} {widths,-5} bytes  {kind,-10} in {funcs}");
            }

            // The field summary is appended last, so it is the first output cut when the lines
            // exceed maxLines.
            foreach (var line in lines.Take(maxLines))
            {
                Console.WriteLine(line);
            }
            if (lines.Count > maxLines)
            {
                Console.WriteLine($"... [Truncated {lines.Count - maxLines} lines. Narrow with --depth]");
            }
            return 0;
        }

        private static void SliceFunction(
            Ps2ElfReader reader,
            uint funcAddr,
            int?[] tracked,
            int currentDepth,
            int maxDepth,
            List<string> lines,
            List<FieldAccess> accesses,
            HashSet<string> visited)
        {
            // Each call level indents its lines by three more spaces.
            var indent = new string(' ', currentDepth * 3);
            // A register at offset 0 prints as its bare name and any other as name=offset, for
            // example "$a0, $s1=+0x20".
            string regsText = string.Join(", ", Enumerable.Range(0, 32).Where(r => tracked[r].HasValue)
                .Select(r => tracked[r] == 0 ? R5900Decoder.Reg((uint)r) : $"{R5900Decoder.Reg((uint)r)}={FormatOffset(tracked[r]!.Value)}"));

            // The same function entered with the same tracked registers is sliced once.
            string key = $"{funcAddr:X8}:{regsText}";
            // The key is built from regsText, so the same callee reached with a different pointer
            // layout is sliced again.
            if (!visited.Add(key))
            {
                lines.Add($"{indent}├── sub_{funcAddr:X8} [{regsText}] (already sliced)");
                return;
            }
            lines.Add($"{indent}├── sub_{funcAddr:X8} [{regsText}]");
            // An invalid address still gets a header line and a visited entry, but no instructions
            // are walked.
            if (!reader.IsVAddrValid(funcAddr)) return;

            // The callee works on a copy because FollowCall clears registers in it; the caller's
            // table stays as it was.
            var regs = (int?[])tracked.Clone();
            bool inDelaySlot = false;
            bool returning = false;
            R5900Insn? pendingCall = null;

            // A linear walk, like call-tree's summary: it ends after the first return's delay slot
            // or after 200 instructions.
            uint pc = funcAddr;
            for (int i = 0; reader.IsVAddrValid(pc) && i < 200; pc += 4, i++)
            {
                var insn = R5900Decoder.Decode(reader.ReadUInt32(pc), pc);
                // Only the single instruction right after a call or return counts as a delay slot,
                // so the flag is cleared at once.
                bool isDelay = inDelaySlot;
                inDelaySlot = false;

                // The access is recorded before the destination is updated, because a load may
                // overwrite its own base.
                if ((insn.IsLoad || insn.IsStore) && regs[insn.Rs] is int baseOff)
                {
                    // For example, with $a0 tracked at +0x20, an instruction with immediate 8
                    // based on $a0 records offset +0x28.
                    int off = baseOff + insn.Simm;
                    var access = new FieldAccess(off, Width(insn.Op), insn.IsStore, funcAddr, pc);
                    accesses.Add(access);
                    lines.Add($"{indent}│   {(insn.IsStore ? "store" : "load ")} {FormatOffset(off),-7} ({access.Width} bytes) @ 0x{pc:X8}: {insn}");
                }

                // An addu, daddu or or with one $zero source copies the other register's tracked
                // state, null included.
                if ((insn.Op == R5900Op.Addu || insn.Op == R5900Op.Daddu || insn.Op == R5900Op.Or) && insn.Rd != 0 && (insn.Rt == 0 || insn.Rs == 0))
                {
                    // Register copy: move rd, rs
                    regs[insn.Rd] = regs[insn.Rt == 0 ? insn.Rs : insn.Rt];
                }
                else if ((insn.Op == R5900Op.Addiu || insn.Op == R5900Op.Daddiu) && insn.Rt != 0 && regs[insn.Rs] is int srcOff)
                {
                    // Derived pointer to a field or sub-struct: base + imm
                    regs[insn.Rt] = srcOff + insn.Simm;
                }
                else
                {
                    // Any other instruction that writes a GPR ends tracking of that register. A
                    // write to $zero changes nothing.
                    uint written = insn.WrittenGpr;
                    if (written != 0) regs[written] = null;
                }

                // Branches other than calls and returns are not followed; the walk goes on at the
                // next address.
                if (isDelay)
                {
                    // The call happens after its delay slot has run.
                    if (pendingCall is R5900Insn call)
                    {
                        // Following the call here lets a delay-slot move or addiu into $a0-$a3
                        // reach the callee.
                        FollowCall(reader, call, regs, currentDepth, maxDepth, lines, accesses, visited);
                        pendingCall = null;
                    }
                    if (returning) break;
                }
                else if (insn.IsReturn)
                {
                    returning = true;
                    inDelaySlot = true;
                }
                else if (insn.IsCall)
                {
                    pendingCall = insn;
                    inDelaySlot = true;
                }
            }
        }

        private static void FollowCall(
            Ps2ElfReader reader,
            R5900Insn call,
            int?[] regs,
            int currentDepth,
            int maxDepth,
            List<string> lines,
            List<FieldAccess> accesses,
            HashSet<string> visited)
        {
            // Only jal has a static target; the callee receives what sits in $a0-$a3.
            if (call.Op == R5900Op.Jal && reader.IsInText(call.JumpTarget) && currentDepth < maxDepth)
            {
                // The callee starts with a fresh table: only $a0-$a3 (registers 4 to 7) carry
                // over, and every other register is untracked.
                var args = new int?[32];
                for (int r = 4; r <= 7; r++) args[r] = regs[r];
                // A callee is not sliced when no argument register carries the pointer.
                if (args.Any(a => a.HasValue))
                {
                    // The depth test means --depth 3 slices the start function plus up to three
                    // nested levels of callees.
                    SliceFunction(reader, call.JumpTarget, args, currentDepth + 1, maxDepth, lines, accesses, visited);
                }
            }

            // Caller-saved registers do not survive the call: at, v0-v1, a0-a3, t0-t9, ra.
            foreach (int r in new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 24, 25, 31 })
            {
                // This clearing runs whether or not the callee was followed. $s0-$s7, $sp and the
                // other registers keep their tracking across the call.
                regs[r] = null;
            }
        }

        /// <summary>
        /// Accepts a0, $a0 or a register number 1..31; $zero is refused.
        /// </summary>
        private static int ParseReg(string name)
        {
            // "$A0", "a0" and " a0 " all reduce to "a0", which is then matched against the
            // decoder's names for registers 1 to 31.
            string n = name.Trim().TrimStart('$').ToLowerInvariant();
            for (uint r = 1; r < 32; r++)
            {
                if (R5900Decoder.Reg(r) == "$" + n) return (int)r;
            }
            // If no name matches, "r5" or "5" gives 5, while "0", "32" or "foo" give -1.
            return int.TryParse(n.TrimStart('r'), out int num) && num > 0 && num < 32 ? num : -1;
        }

        /// <summary>
        /// Any load or store not listed here, such as lw or sw, counts as 4 bytes.
        /// </summary>
        private static int Width(R5900Op op) => op switch
        {
            R5900Op.Lb or R5900Op.Lbu or R5900Op.Sb => 1,
            R5900Op.Lh or R5900Op.Lhu or R5900Op.Sh => 2,
            R5900Op.Ld or R5900Op.Ldl or R5900Op.Ldr or R5900Op.Sd or R5900Op.Sdl or R5900Op.Sdr => 8,
            R5900Op.Lq or R5900Op.Sq or R5900Op.Lqc2 or R5900Op.Sqc2 => 16,
            _ => 4,
        };

        /// <summary>
        /// For example, -8 formats as "-0x8" and 32 as "+0x20".
        /// </summary>
        private static string FormatOffset(int off) => off < 0 ? $"-0x{-off:X}" : $"+0x{off:X}";

        /// <summary>
        /// One access through the tracked pointer: its offset from the base, byte width, direction,
        /// containing function and instruction address.
        /// </summary>
        private readonly record struct FieldAccess(int Offset, int Width, bool IsStore, uint Func, uint Pc);
    }
}
