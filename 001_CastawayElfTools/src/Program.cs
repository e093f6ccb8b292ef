/*
 * Command-line entry point that treats the first argument as a case-insensitive verb, passes the
 * remaining arguments to the matching command's Run method, and returns its result as the process
 * exit code. Most verbs also accept a short alias. Any exception thrown while running a command is
 * caught, its message alone is printed in red to standard error, and the exit code becomes 1. The
 * dump-mem verb is handled here directly by reading consecutive words through the ELF reader.
 */
using System;
using Castaway.ElfTools.Commands;

namespace Castaway.ElfTools
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Running with no arguments prints usage but returns 1, whereas an explicit help verb
            // returns 0.
            if (args.Length == 0)
            {
                PrintUsage();
                return 1;
            }

            // ToLowerInvariant makes "INSPECT" and "inspect" the same verb regardless of the
            // current culture.
            string verb = args[0].ToLowerInvariant();
            // Drops the verb; e.g. ["xrefs", "--target", "0x100"] passes ["--target", "0x100"] to
            // the command.
            string[] cmdArgs = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(args, 1));

            try
            {
                switch (verb)
                {
                    case "inspect-func":
                    case "inspect":
                        return InspectFuncCommand.Run(cmdArgs);
                    
                    case "find-xrefs":
                    case "xrefs":
                        return FindXrefsCommand.Run(cmdArgs);

                    case "scan-tables":
                    case "tables":
                        return ScanTablesCommand.Run(cmdArgs);

                    case "trace-diff":
                    case "diff":
                        return TraceDiffCommand.Run(cmdArgs);

                    case "extract-vu1":
                    case "scan-vu1":
                    case "vu1":
                        return VifVu1ScannerCommand.Run(cmdArgs);

                    case "aot-vu1":
                        return Vu1AotCommand.Run(cmdArgs);

                    case "tree":
                    case "call-tree":
                        return CallTreeCommand.Run(cmdArgs);

                    case "slice-flow":
                    case "slice":
                        return SliceFlowCommand.Run(cmdArgs);

                    case "dump-mem":
                        return DumpMem(cmdArgs);

                    case "--help":
                    case "help":
                    case "-h":
                        return PrintUsage();

                    default:
                        return HandleUnknownVerb(verb);
                }
            }
            catch (Exception ex)
            {
                // Only the message is shown, without a stack trace; the color is reset so later
                // console output is not red.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.Error.WriteLine($"[ElfTools Error] {ex.Message}");
                Console.ResetColor();
                return 1;
            }
        }

        private static int PrintUsage()
        {
            Console.WriteLine(@"Castaway.ElfTools — PS2 SLUS_216.64 Zero-Ghidra Static Inspection Suite

Usage:
  dotnet run --project 001_CastawayElfTools -- <command> [options]

Commands:
  inspect-func  Disassemble R5900/MMI/COP1/VU0 at address alongside emitted C#
                --addr <hex> [--count 45] [--with-csharp] [--max-lines 80]
  find-xrefs    Scan for 32-bit addresses, LUI references, strings, or floats
                [--string <str>] [--target <hex>] [--float <val>] [--imm <hex>]
  scan-tables   Recover jump tables, function bounds, and inventory EE syscalls
                [--out <toml>] [--report-syscalls]
  trace-diff    Compare binary ring-buffer traces (PCSX2 vs Castaway.Host)
                --pcsx2 <trace.bin> --host <trace.bin>
  scan-vu1      Extract and hash embedded VU1 microprograms to JSON manifest
                [--out <json>]
  call-tree     Walk N-level caller/callee hierarchy and summarize strings/syscalls
                --addr <hex> [--depth 3] [--up]
  slice-flow    Track pointer register ($a0) across functions to infer struct fields
                --addr <hex> [--reg a0] [--depth 3]
");
            return 0;
        }

        private static int DumpMem(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: dump-mem <addr> [count]");
                return 1;
            }
            // Accepted address formats are whatever InspectFuncCommand.ParseHex supports.
            uint addr = InspectFuncCommand.ParseHex(args[0]);
            // A missing or non-numeric count falls back to 16 words.
            int count = args.Length > 1 && int.TryParse(args[1], out int c) ? c : 16;
            
            // The ELF file is always located by the default search, since this verb takes no path
            // option.
            var elf = new Castaway.ElfTools.Elf.Ps2ElfReader(Castaway.ElfTools.Elf.Ps2ElfReader.FindDefaultElfPath());
            for (int i = 0; i < count; i++)
            {
                // Words are read 4 bytes apart; e.g. address 0x00100000 with count 3 prints
                // 0x00100000, 0x00100004 and 0x00100008.
                uint cur = addr + (uint)(i * 4);
                // Stops at the first address with no file offset rather than letting ReadUInt32
                // throw, so fewer than count lines may print while the exit code stays 0.
                if (!elf.IsVAddrValid(cur))
                    break;
                uint word = elf.ReadUInt32(cur);
                Console.WriteLine($"+0x{i * 4:X2} (0x{cur:X8}): 0x{word:X8}");
            }
            return 0;
        }

        private static int HandleUnknownVerb(string verb)
        {
            // Reported on standard error with exit code 1, the same code used for other failures.
            Console.Error.WriteLine($"Unknown command: '{verb}'. Run with --help for available commands.");
            return 1;
        }
    }
}
