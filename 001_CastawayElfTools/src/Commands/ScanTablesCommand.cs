/*
 * Finds function boundaries, jump tables, kernel syscall call sites and hardware-register accesses
 * in the executable code of an ELF, then prints a text summary and can also write a TOML manifest.
 * Run makes one linear pass that decodes every text word. That pass collects JAL targets,
 * stack-decrement prologues, syscalls and constant addresses built in a small register model, and
 * hands each register JR to TryRecoverJumpTable. Later passes add candidates from data-section
 * words, register constants and J targets, vetted by IsValidFunctionCandidate,
 * IsPrecededByFunctionEnd and ReplaceShiftedPrologue. They then prune starts lying inside local
 * branch or jump-table spans and add starts reached by jumps that leave a body. The final sorted
 * starts define each function as running to the next start, and a last pass fills FunctionMeta
 * flags that feed both the console report and WriteToml, while jalTargets protects starts from
 * every removal step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Castaway.ElfTools.Elf;

namespace Castaway.ElfTools.Commands
{
    /// <summary>
    /// Stateless command: every working collection is a local of Run, so separate calls share no
    /// results; the only static data is the syscall name table, which is only read.
    /// </summary>
    public static class ScanTablesCommand
    {
        /// <summary>
        /// One recovered jump table: the address of the JR, the table base and the raw 32-bit words
        /// read from the table. As built by TryRecoverJumpTable, EntryCount always equals
        /// Targets.Count and every target lies in the text section.
        /// </summary>
        public class JumpTableInfo
        {
            public uint JrVAddr { get; set; }
            public uint TableBaseVAddr { get; set; }
            public int EntryCount { get; set; }
            public List<uint> Targets { get; set; } = new List<uint>();
        }

        /// <summary>
        /// Per-function facts gathered in Run's final pass over the half-open range [Start, End),
        /// where End is the next discovered start or the end of the containing section. Each flag
        /// is set by any single matching instruction and never cleared again, except IsLeaf, which
        /// starts true and is cleared by the first call.
        /// </summary>
        public class FunctionMeta
        {
            public uint Start { get; set; }
            public uint End { get; set; }
            public string Name { get; set; } = string.Empty;
            public bool IsLeaf { get; set; } = true;
            public bool UsesFpu { get; set; }
            public bool UsesVu0 { get; set; }
            public bool UsesMmi { get; set; }
            public bool HasMmio { get; set; }
            public bool UsesScratchpad { get; set; }
            /// <summary>
            /// Set only when a syscall is directly preceded by addiu v1, $zero, imm; with several
            /// such syscalls in one range the last one wins.
            /// </summary>
            public uint? SyscallId { get; set; }
            /// <summary>
            /// Table base addresses of recovered jump tables whose JR lies inside this function's
            /// range, in ascending JR order.
            /// </summary>
            public List<uint> JumpTables { get; set; } = new List<uint>();
        }

        /// <summary>
        /// Maps syscall numbers to names for the report, the TOML and sce_ function names. Keys
        /// above 0x7FFFFFFF match negative immediates: addiu v1, $zero, -26 gives Simm -26, which
        /// Run's cast to uint turns into 0xFFFFFFE6. The collection initializer calls Add, so a
        /// repeated key would throw when the class is first used.
        /// </summary>
        private static readonly Dictionary<uint, string> SyscallNames = new Dictionary<uint, string>
        {
            // RFU syscalls (0x00-0x07)
            { 0x00, "RFU000_FullReset" },
            { 0x01, "ResetEE" },
            { 0x02, "SetGsCrt" },
            { 0x04, "Exit" },
            { 0x05, "_LoadExecPS2" },
            { 0x06, "ExecPS2" },
            { 0x07, "SetVDCallback" },

            // Interrupt/DMA/Alarm (0x10-0x1F)
            { 0x10, "AddIntcHandler" },
            { 0x11, "RemoveIntcHandler" },
            { 0x12, "AddDmacHandler" },
            { 0x13, "RemoveDmacHandler" },
            { 0x14, "EnableIntc" },
            { 0x15, "DisableIntc" },
            { 0x16, "EnableDmac" },
            { 0x17, "DisableDmac" },
            { 0x18, "SetAlarm" },
            { 0x19, "ReleaseAlarm" },
            { 0x1A, "_iEnableIntc" },
            { 0x1B, "_iDisableIntc" },
            { 0x1C, "_iEnableDmac" },
            { 0x1D, "_iDisableDmac" },
            { 0x1E, "_iSetAlarm" },
            { 0x1F, "_iReleaseAlarm" },
            { 0xFFFFFFE6, "iEnableIntc" },
            { 0xFFFFFFE5, "iDisableIntc" },
            { 0xFFFFFFE4, "iEnableDmac" },
            { 0xFFFFFFE3, "iDisableDmac" },
            { 0xFFFFFFE2, "iSetAlarm" },
            { 0xFFFFFFE1, "iReleaseAlarm" },

            // Thread/Sema/EventFlag (0x20-0x59)
            { 0x20, "CreateThread" },
            { 0x21, "DeleteThread" },
            { 0x22, "StartThread" },
            { 0x23, "ExitThread" },
            { 0x24, "ExitDeleteThread" },
            { 0x25, "TerminateThread" },
            { 0x26, "iTerminateThread" },
            { 0xFFFFFFDA, "iTerminateThread" },
            { 0x29, "ChangeThreadPriority" },
            { 0x2A, "iChangeThreadPriority" },
            { 0xFFFFFFD6, "iChangeThreadPriority" },
            { 0x2B, "RotateThreadReadyQueue" },
            { 0x2C, "_iRotateThreadReadyQueue" },
            { 0xFFFFFFD4, "iRotateThreadReadyQueue" },
            { 0x2D, "ReleaseWaitThread" },
            { 0x2E, "iReleaseWaitThread" },
            { 0xFFFFFFD2, "iReleaseWaitThread" },
            { 0x2F, "GetThreadId" },
            { 0xFFFFFFD1, "iGetThreadId" },
            { 0x30, "ReferThreadStatus" },
            { 0x31, "iReferThreadStatus" },
            { 0xFFFFFFCF, "iReferThreadStatus" },
            { 0x32, "SleepThread" },
            { 0x33, "WakeupThread" },
            { 0x34, "iWakeupThread" },
            { 0xFFFFFFCC, "iWakeupThread" },
            { 0x35, "CancelWakeupThread" },
            { 0x36, "iCancelWakeupThread" },
            { 0xFFFFFFCA, "iCancelWakeupThread" },
            { 0x37, "SuspendThread" },
            { 0x38, "iSuspendThread" },
            { 0xFFFFFFC8, "iSuspendThread" },
            { 0x39, "ResumeThread" },
            { 0x3A, "iResumeThread" },
            { 0xFFFFFFC6, "iResumeThread" },
            { 0x3C, "InitMainThread" },
            { 0x3D, "InitializeHeap" },
            { 0x3E, "EndOfHeap" },

            { 0x40, "CreateSema" },
            { 0x41, "DeleteSema" },
            { 0x42, "SignalSema" },
            { 0x43, "iSignalSema" },
            { 0xFFFFFFBD, "iSignalSema" },
            { 0x44, "WaitSema" },
            { 0x45, "PollSema" },
            { 0x46, "iPollSema" },
            { 0xFFFFFFBA, "iPollSema" },
            { 0x47, "ReferSemaStatus" },
            { 0x48, "iReferSemaStatus" },
            { 0xFFFFFFB8, "iReferSemaStatus" },

            { 0x4A, "SetOsdConfigParam" },
            { 0x4B, "GetOsdConfigParam" },

            { 0x50, "CreateEventFlag" },
            { 0x51, "DeleteEventFlag" },
            { 0x52, "SetEventFlag" },
            { 0x53, "iSetEventFlag" },
            { 0x54, "ClearEventFlag" },
            { 0x55, "iClearEventFlag" },
            { 0x56, "WaitEventFlag" },
            { 0x57, "PollEventFlag" },
            { 0x58, "iPollEventFlag" },
            { 0x59, "ReferEventFlagStatus" },

            // Util/Handlers (0x5A-0x5F)
            { 0x5A, "Copy" },
            { 0x5B, "GetEntryAddress" },
            { 0x5C, "EnableIntcHandler" },
            { 0xFFFFFFA4, "iEnableIntcHandler" },
            { 0x5D, "DisableIntcHandler" },
            { 0xFFFFFFA3, "iDisableIntcHandler" },
            { 0x5E, "EnableDmacHandler" },
            { 0xFFFFFFA2, "iEnableDmacHandler" },
            { 0x5F, "DisableDmacHandler" },
            { 0xFFFFFFA1, "iDisableDmacHandler" },

            { 0x64, "FlushCache" },
            { 0x68, "iFlushCache" },
            { 0xFFFFFF98, "iFlushCache" },

            { 0x6E, "SetOsdConfigParam2" },
            { 0x6F, "GetOsdConfigParam2" },

            // GS/VSync (0x70-0x71)
            { 0x70, "GsGetIMR" },
            { 0xFFFFFF90, "iGsGetIMR" },
            { 0x71, "GsPutIMR" },
            { 0xFFFFFF8F, "iGsPutIMR" },

            { 0x73, "SetVSyncFlag" },
            { 0x74, "SetSyscall" },

            { 0x76, "sceSifDmaStat" },
            { 0xFFFFFF8A, "isceSifDmaStat" },
            { 0x77, "sceSifSetDma" },
            { 0xFFFFFF89, "isceSifSetDma" },
            { 0x78, "sceSifSetDChain" },
            { 0xFFFFFF88, "isceSifSetDChain" },
            { 0x79, "sceSifSetReg" },
            { 0x7A, "sceSifGetReg" },

            { 0x7C, "Deci2Call" },
            { 0x7E, "MachineType" },
            { 0x7F, "GetMemorySize" },
            { 0x80, "QueryBootMode" },
            { 0x82, "GetThreadTLS" },
            { 0x83, "FindAddress" },

            { 0xFC, "SetAlarm" },
            { 0xFD, "ReleaseAlarm" },
            { 0xFE, "_iSetAlarm" },
            { 0xFF, "_iReleaseAlarm" },
            { 0xFFFFFF02, "iSetAlarm" },
            { 0xFFFFFF01, "iReleaseAlarm" }
        };

        /// <summary>
        /// Parses arguments, runs the analysis passes in a fixed order and returns 0, or 1 when the
        /// ELF has no text section. Jump-table targets are all collected during the linear pass,
        /// before any candidate is checked against jrTargetsSet.
        /// </summary>
        public static int Run(string[] args)
        {
            string? outputPath = null;
            bool reportSyscalls = false;
            string? elfPath = null;
            // Upper bound on printed report lines. Unknown arguments are ignored, and an option
            // that needs a value is ignored when it is the last argument. An unparsable
            // --max-lines value leaves maxLines at 0, because int.TryParse sets its out argument
            // to zero on failure, and then no report line is printed.
            int maxLines = 90;

            for (int i = 0; i < args.Length; i++)
            {
                var a = args[i];
                if ((a == "--out" || a == "-o") && i + 1 < args.Length) outputPath = args[++i];
                else if (a == "--report-syscalls") reportSyscalls = true;
                else if (a == "--elf" && i + 1 < args.Length) elfPath = args[++i];
                else if (a == "--max-lines" && i + 1 < args.Length) { int.TryParse(args[++i], out maxLines); }
            }

            // The resolved path is used both to open the reader and for the report title.
            var actualElf = Ps2ElfReader.FindDefaultElfPath(elfPath);
            var reader = new Ps2ElfReader(actualElf);
            var textSec = reader.TextSection;
            if (textSec == null) { System.Console.WriteLine("Error: ELF has no .text section."); return 1; }

            // Text bounds are half-open: textEnd is the first address past the section, and both
            // full-text passes walk [textStart, textEnd) in 4-byte steps.
            uint textStart = textSec.VAddr;
            uint textEnd = textSec.VAddr + textSec.Size;

            // functionStarts stays sorted so later passes can read consecutive starts as bounds
            // and cut ranges with GetViewBetween; jalTargets marks starts that no pruning step may
            // remove. The entry point and the text start are seeded into both sets, so they
            // survive every pass.
            var functionStarts = new SortedSet<uint>();
            var jalTargets = new HashSet<uint>();
            functionStarts.Add(reader.EntryPoint);
            functionStarts.Add(textStart);
            jalTargets.Add(reader.EntryPoint);
            jalTargets.Add(textStart);

            // A syscall with no recognised id load is filed under key 0. mmioAccesses holds one
            // hardware address per instruction address, while mmioCounts tallies how many
            // instructions touch each hardware address.
            var syscalls = new Dictionary<uint, List<uint>>(); // syscallId -> callsites
            var mmioAccesses = new SortedDictionary<uint, uint>(); // instVAddr -> mmio VAddr
            var mmioCounts = new SortedDictionary<uint, int>();    // mmio VAddr -> count
            var jumpTables = new List<JumpTableInfo>();
            // Every case target of every recovered table; the candidate passes below skip these
            // addresses so case labels do not become functions.
            var jrTargetsSet = new HashSet<uint>();

            // 1. Linear scan
            uint[] regVals = new uint[32];
            // Minimal constant model: regVals[r] is meaningful only while regValid[r] is set.
            // Register 0 is never marked valid, so an addiu from $zero is not treated as a known
            // base.
            bool[] regValid = new bool[32];

            // Aligned in-text values produced by addiu, ori or daddiu on a known register; they
            // are vetted only after the linear scan.
            var candidatePreStarts = new HashSet<uint>();

            // J targets, checked later as possible function starts
            var pendingJTarget = new List<uint>();

            // Set by a return so the register model is wiped one instruction later, after the
            // delay slot's own effect has been applied.
            bool clearRegsNext = false;

            for (uint pc = textStart; pc < textEnd; pc += 4)
            {
                uint word = reader.ReadUInt32(pc);
                var insn = R5900Decoder.Decode(word, pc);

                // JAL calls -> function start
                if (insn.Op == R5900Op.Jal)
                {
                    uint target = insn.JumpTarget;
                    // Only in-text targets are kept, and they also enter jalTargets, which shields
                    // them from pruning.
                    if (reader.IsInText(target))
                    {
                        functionStarts.Add(target);
                        jalTargets.Add(target);
                    }
                }
                else if (insn.Op == R5900Op.J)
                {
                    uint target = insn.JumpTarget;
                    if (reader.IsInText(target))
                    {
                        // Unlike JAL targets, J targets are only queued here and are accepted
                        // later if they follow a function end or replace a shifted prologue.
                        pendingJTarget.Add(target);
                    }
                }

                // Detect prologue stack decrement: addiu sp, sp, -N
                if (insn.Op == R5900Op.Addiu && insn.Rs == 29 && insn.Rt == 29 && insn.Simm < 0)
                {
                    // The recorded start is the resolved entry, which may be 4 or 8 bytes before
                    // the stack decrement; it is not a JAL target, so pruning can still drop it.
                    uint funcPrologueStart = ResolvePrologueStart(reader, pc, textStart);
                    functionStarts.Add(funcPrologueStart);
                }

                // Detect Syscall (0x0C)
                if (insn.Op == R5900Op.Syscall)
                {
                    // Look back up to 4 instructions to find li v1, imm
                    uint syscallId = 0;
                    // Checks pc-4 through pc-16, nearest first, without reading before textStart.
                    // Only a v1 load from $zero sets the id: addiu sign-extends, so it can give a
                    // high-bit key, while ori zero-extends. The first match stops the search.
                    for (uint back = 4; back <= 16 && pc >= textStart + back; back += 4)
                    {
                        uint prevPc = pc - back;
                        var prev = R5900Decoder.Decode(reader.ReadUInt32(prevPc), prevPc);
                        if (prev.Rt == 3) // v1
                        {
                            if (prev.Op == R5900Op.Addiu && prev.Rs == 0)
                            {
                                syscallId = (uint)prev.Simm;
                                break;
                            }
                            else if (prev.Op == R5900Op.Ori && prev.Rs == 0)
                            {
                                syscallId = prev.Uimm;
                                break;
                            }
                        }
                    }
                    // Callsites are appended in ascending address order, so element 0 is the
                    // lowest callsite, which the report prints as its example.
                    if (!syscalls.TryGetValue(syscallId, out var sl))
                    {
                        sl = new List<uint>();
                        syscalls[syscallId] = sl;
                    }
                    sl.Add(pc);
                }

                // Detect Jump Tables (JR reg)
                if (insn.Op == R5900Op.Jr && insn.Rs != 31 && insn.Rs != 0)
                {
                    // JR through ra or $zero is skipped; any other register JR is tried as a table
                    // dispatch, and recovered case targets are recorded for the later passes.
                    var recovered = TryRecoverJumpTable(reader, pc, insn.Rs, textStart);
                    if (recovered != null)
                    {
                        jumpTables.Add(recovered);
                        foreach (var tgt in recovered.Targets) jrTargetsSet.Add(tgt);
                    }
                }

                // lui sets the upper 16 bits with zero low bits, e.g. lui at, 0x1000 gives
                // 0x10000000, which a following immediate or load offset completes.
                if (insn.Op == R5900Op.Lui)
                {
                    if (insn.Rt != 0)
                    {
                        regVals[insn.Rt] = (uint)insn.Uimm << 16;
                        regValid[insn.Rt] = true;
                    }
                }
                else if ((insn.Op == R5900Op.Daddu || insn.Op == R5900Op.Addu || insn.Op == R5900Op.Or || insn.Op == R5900Op.Dadd || insn.Op == R5900Op.Add) && insn.Rd != 0 && (insn.Rt == 0 || insn.Rs == 0))
                {
                    // An add or or with $zero is a move: the value is copied when the source is
                    // known, otherwise the destination becomes unknown.
                    uint moveSrc = (insn.Rt == 0) ? insn.Rs : insn.Rt;
                    if (moveSrc != 0 && regValid[moveSrc])
                    {
                        regVals[insn.Rd] = regVals[moveSrc];
                        regValid[insn.Rd] = true;
                    }
                    else
                    {
                        regValid[insn.Rd] = false;
                    }
                }
                else if ((insn.Op == R5900Op.Addiu || insn.Op == R5900Op.Ori || insn.Op == R5900Op.Daddiu || insn.IsLoad || insn.IsStore) && regValid[insn.Rs])
                {
                    // Handles constant builders and memory accesses whose base register is known:
                    // ori merges the zero-extended immediate, the others add the signed immediate.
                    // For example lui a0, 0x1000 then lw v0, -0x10(a0) gives 0x0FFFFFF0, which
                    // falls below the range checked next.
                    uint computedAddr = (insn.Op == R5900Op.Ori) ? (regVals[insn.Rs] | insn.Uimm) : (uint)(regVals[insn.Rs] + insn.Simm);

                    // 4A. MMIO/Hardware Tracker
                    if (computedAddr >= 0x10000000 && computedAddr < 0x12002000)
                    {
                        // Addresses in [0x10000000, 0x12002000) are recorded as hardware accesses,
                        // one entry per instruction address.
                        mmioAccesses[pc] = computedAddr;
                        mmioCounts[computedAddr] = mmioCounts.GetValueOrDefault(computedAddr, 0) + 1;
                    }
                    // 4B. Code addresses built in registers are function start candidates
                    if (insn.Op == R5900Op.Addiu || insn.Op == R5900Op.Ori || insn.Op == R5900Op.Daddiu)
                    {
                        // Only values produced by addiu, ori or daddiu become candidates, not load
                        // or store addresses, and only when word-aligned and inside text.
                        if (reader.IsInText(computedAddr) && (computedAddr % 4 == 0))
                        {
                            candidatePreStarts.Add(computedAddr);
                        }
                    }

                    // Track result in register
                    if ((insn.Op == R5900Op.Addiu || insn.Op == R5900Op.Ori || insn.Op == R5900Op.Daddiu) && insn.Rt != 0)
                    {
                        // Constant builders store their result in Rt; for loads and stores the
                        // written register is marked unknown instead, since loaded values are not
                        // modelled.
                        regVals[insn.Rt] = computedAddr;
                        regValid[insn.Rt] = true;
                    }
                    else
                    {
                        uint writtenReg = insn.WrittenGpr;
                        if (writtenReg != 0 && regValid[writtenReg])
                        {
                            regValid[writtenReg] = false;
                        }
                    }
                }
                else
                {
                    // Invalidate any register written by other instructions
                    uint written = insn.WrittenGpr;
                    // Any other instruction makes the register it writes unknown; a write to
                    // register 0 changes nothing.
                    if (written != 0 && regValid[written])
                    {
                        regValid[written] = false;
                    }
                }

                // Register values do not survive past a return and its delay slot
                if (clearRegsNext)
                {
                    // Runs on the delay slot after a return, once that slot has been processed, so
                    // constants do not carry into the next function's code.
                    Array.Clear(regValid, 0, 32);
                    clearRegsNext = false;
                }
                else if (insn.IsReturn)
                {
                    clearRegsNext = true;
                }
            }

            // 2. Section scanning for function pointers (e.g. menu tables, SIF RPC dispatchers)
            foreach (var sec in reader.Sections.Where(s => !s.IsExecutable && !s.IsNoBits && s.Size >= 4 && s.VAddr != 0))
            {
                // Reads every aligned word of each non-executable section that has file contents,
                // is at least 4 bytes long and has a non-zero address, as a possible code pointer.
                // A section's scan stops at the first address IsVAddrValid rejects.
                for (uint addr = sec.VAddr; addr + 4 <= sec.VAddr + sec.Size; addr += 4)
                {
                    if (!reader.IsVAddrValid(addr)) break;
                    uint val = reader.ReadUInt32(addr);
                    if (reader.IsInText(val) && (val % 4 == 0) && !jrTargetsSet.Contains(val))
                    {
                        // A pointed-to word becomes a start if it looks like a prologue or follows
                        // a function end; otherwise ReplaceShiftedPrologue may accept it by
                        // removing a prologue start recorded 4 or 8 bytes later. The ||
                        // short-circuits, so that removal happens only when the first test fails.
                        if (IsValidFunctionCandidate(reader, val, textStart) || ReplaceShiftedPrologue(reader, functionStarts, jalTargets, val))
                        {
                            functionStarts.Add(val);
                        }
                    }
                }
            }

            // Code addresses loaded into registers
            foreach (var cand in candidatePreStarts)
            {
                // Same vetting as data pointers, applied to addresses built in registers during
                // the linear scan.
                if (!jrTargetsSet.Contains(cand))
                {
                    if (IsValidFunctionCandidate(reader, cand, textStart) || ReplaceShiftedPrologue(reader, functionStarts, jalTargets, cand))
                    {
                        functionStarts.Add(cand);
                    }
                }
            }

            // Tail jump targets that follow a function end
            foreach (var jTarget in pendingJTarget)
            {
                if (!jrTargetsSet.Contains(jTarget))
                {
                    // J targets skip the prologue-pattern test: a target is accepted only by what
                    // precedes it, or by replacing a shifted prologue start.
                    if (IsPrecededByFunctionEnd(reader, jTarget, textStart) || ReplaceShiftedPrologue(reader, functionStarts, jalTargets, jTarget))
                    {
                        functionStarts.Add(jTarget);
                    }
                }
            }

            // Kernel syscall stubs (li v1, id) laid out every 16 bytes
            for (uint stub = 0x00482150; stub <= 0x004828C0; stub += 16)
            {
                // A fixed address range is probed in 16-byte steps; a slot becomes a start only
                // when its first word is addiu v1, $zero, imm, and adding it to jalTargets
                // protects it from pruning.
                if (reader.IsInText(stub))
                {
                    var stubInsn = R5900Decoder.Decode(reader.ReadUInt32(stub), stub);
                    if (stubInsn.Op == R5900Op.Addiu && stubInsn.Rs == 0 && stubInsn.Rt == 3)
                    {
                        functionStarts.Add(stub);
                        jalTargets.Add(stub);
                    }
                }
            }

            // 3. Drop starts that lie inside local branch ranges or between a JR and its table targets
            var jumpTablesByJr = jumpTables.GroupBy(j => j.JrVAddr).ToDictionary(g => g.Key, g => g.First());
            // Pruning pass: decodes the text again and, for each local branch or recovered JR,
            // removes the non-JAL starts that lie between the instruction and its target.
            for (uint pc = textStart; pc < textEnd; pc += 4)
            {
                var insn = R5900Decoder.Decode(reader.ReadUInt32(pc), pc);
                // Branch-and-link forms are excluded, so their targets are not treated as lying
                // inside the caller.
                bool isLocalBranch = insn.IsBranch &&
                    !(insn.Op == R5900Op.Bltzal || insn.Op == R5900Op.Bgezal || insn.Op == R5900Op.Bltzall || insn.Op == R5900Op.Bgezall);

                if (isLocalBranch)
                {
                    uint branchTarget = insn.BranchTarget;
                    // Only targets inside text that are less than 65536 bytes away count as local.
                    if (reader.IsInText(branchTarget) && Math.Abs((long)branchTarget - pc) < 65536)
                    {
                        // The lower end is excluded and the upper end included: a branch at 0x1000
                        // to 0x1040 clears starts in 0x1004..0x1040, and a branch at 0x1040 back
                        // to 0x1000 clears the same range, keeping the loop head. lo exceeds hi
                        // only for a branch to itself.
                        uint lo = Math.Min(pc, branchTarget) + 4;
                        uint hi = Math.Max(pc, branchTarget);
                        if (lo <= hi)
                        {
                            // ToList copies the view first, because removing from a SortedSet
                            // while its view is being enumerated would break the enumeration.
                            foreach (var inner in functionStarts.GetViewBetween(lo, hi).Where(s => !jalTargets.Contains(s)).ToList())
                            {
                                functionStarts.Remove(inner);
                            }
                        }
                    }
                }
                else if (jumpTablesByJr.TryGetValue(pc, out var jrTable))
                {
                    // Each case target opens a span from the JR in the same way, so starts between
                    // the dispatch and its case bodies are dropped.
                    foreach (var caseTarget in jrTable.Targets)
                    {
                        uint lo = Math.Min(pc, caseTarget) + 4;
                        uint hi = Math.Max(pc, caseTarget);
                        if (lo <= hi)
                        {
                            foreach (var inner in functionStarts.GetViewBetween(lo, hi).Where(s => !jalTargets.Contains(s)).ToList())
                            {
                                functionStarts.Remove(inner);
                            }
                        }
                    }
                }
            }

            // Jumps and branches leaving a function body mark new function starts
            var sortedStarts = functionStarts.Where(s => reader.IsInText(s)).OrderBy(s => s).ToList();
            // Bounds come from this snapshot, so starts added inside the loop do not change the
            // ranges walked in this pass.
            for (int i = 0; i < sortedStarts.Count; i++)
            {
                uint start = sortedStarts[i];
                var section = reader.FindSectionContaining(start);
                uint sectionEnd = section != null ? section.VAddr + section.Size : textEnd;
                // A body ends at the next start, or at its section's end when no start follows or
                // the next one lies past that end; e.g. starts 0x100000 and 0x100040 give the
                // first body [0x100000, 0x100040).
                uint funcEnd = (i + 1 < sortedStarts.Count && sortedStarts[i + 1] <= sectionEnd) ? sortedStarts[i + 1] : sectionEnd;

                for (uint pc = start; pc < funcEnd; pc += 4)
                {
                    if (!reader.IsVAddrValid(pc)) break;
                    uint word = reader.ReadUInt32(pc);
                    var insn = R5900Decoder.Decode(word, pc);

                    // JAL is not examined here; only J and instructions the decoder reports as
                    // branches can add a start.
                    uint? targetInside = null;
                    if (insn.Op == R5900Op.J)
                    {
                        targetInside = insn.JumpTarget;
                    }
                    else if (insn.IsBranch)
                    {
                        targetInside = insn.BranchTarget;
                    }

                    if (targetInside.HasValue)
                    {
                        uint tTarget = targetInside.Value;
                        if (reader.IsInText(tTarget))
                        {
                            if (tTarget < start || tTarget >= funcEnd)
                            {
                                // The return value is ignored: the target is added in any case, as
                                // a non-JAL start, after a shifted prologue start just above it
                                // may have been removed.
                                ReplaceShiftedPrologue(reader, functionStarts, jalTargets, tTarget);
                                functionStarts.Add(tTarget);
                            }
                        }
                    }
                }
            }

            // 4. Generate propagated metadata list
            var sortedFinal = functionStarts.Where(s => reader.IsInText(s)).OrderBy(s => s).ToList();
            var functionsMeta = new List<FunctionMeta>();

            for (int i = 0; i < sortedFinal.Count; i++)
            {
                uint start = sortedFinal[i];
                var secResult = reader.FindSectionContaining(start);
                uint bound = secResult != null ? secResult.VAddr + secResult.Size : textEnd;
                // Same bound rule as the out-of-body pass, now applied to the final set of starts.
                uint end = (i + 1 < sortedFinal.Count && sortedFinal[i + 1] <= bound) ? sortedFinal[i + 1] : bound;

                var meta = new FunctionMeta()
                {
                    Start = start,
                    End = end,
                    Name = GetInitialFunctionName(start)
                };

                // An address IsVAddrValid rejects ends the walk early, keeping the flags gathered
                // so far.
                for (uint pc = start; pc < end; pc += 4)
                {
                    if (!reader.IsVAddrValid(pc)) break;
                    uint word = reader.ReadUInt32(pc);
                    var insn = R5900Decoder.Decode(word, pc);

                    if (insn.IsCall) meta.IsLeaf = false;
                    if (IsFpuInstruction(insn.Op)) meta.UsesFpu = true;
                    if (IsVu0Instruction(insn.Op)) meta.UsesVu0 = true;
                    if (IsMmiInstruction(insn.Op)) meta.UsesMmi = true;

                    // HasMmio reuses the linear scan's per-instruction map, so it reflects the
                    // register values that scan tracked, not a fresh analysis of this function.
                    if (mmioAccesses.ContainsKey(pc)) meta.HasMmio = true;

                    // Any lui of 0x7000, into whichever register, sets UsesScratchpad.
                    if (insn.Op == R5900Op.Lui && insn.Uimm == 0x7000) meta.UsesScratchpad = true;

                    // Only the word directly before the syscall is checked, and only in the addiu
                    // form; the four-word look-back and the ori form of the linear pass are not
                    // used. A recognised id also renames the function to sce_ plus the table name,
                    // replacing its sub_ or fixed name.
                    if (insn.Op == R5900Op.Syscall && pc >= start + 4 && reader.IsVAddrValid(pc - 4))
                    {
                        var prev = R5900Decoder.Decode(reader.ReadUInt32(pc - 4), pc - 4);
                        if (prev.Rt == 3 && prev.Op == R5900Op.Addiu && prev.Rs == 0)
                        {
                            meta.SyscallId = (uint)prev.Simm;
                            if (SyscallNames.TryGetValue((uint)prev.Simm, out var sName))
                            {
                                meta.Name = "sce_" + sName;
                            }
                        }
                    }

                    // Any JR inside the range that produced a recovered table adds that table's
                    // base.
                    if (jumpTablesByJr.TryGetValue(pc, out var jt))
                    {
                        meta.JumpTables.Add(jt.TableBaseVAddr);
                    }
                }

                functionsMeta.Add(meta);
            }

            // 5. Build result report
            var lines = new List<string>();
            // Report lines are collected first and only truncated by maxLines when printed; the
            // MMIO figure counts instructions, not distinct hardware addresses.
            lines.Add("=== PS2 ELF Analysis: " + Path.GetFileName(actualElf) + " ===");
            lines.Add($"Discovered Functions: {functionsMeta.Count}");
            lines.Add($"Discovered Jump Tables: {jumpTables.Count}");
            lines.Add($"Distinct Syscalls: {syscalls.Count}");
            lines.Add($"Distinct MMIO Access Points: {mmioAccesses.Count}");
            lines.Add($"Leaf Functions: {functionsMeta.Count(f => f.IsLeaf)}");
            lines.Add($"FPU Functions: {functionsMeta.Count(f => f.UsesFpu)}");
            lines.Add($"VU0 Macro Functions: {functionsMeta.Count(f => f.UsesVu0)}");
            lines.Add($"128-bit MMI Functions: {functionsMeta.Count(f => f.UsesMmi)}");

            // Detail sections appear when --report-syscalls is given or when no manifest is
            // written.
            if (reportSyscalls || outputPath == null)
            {
                lines.Add("");
                lines.Add("--- EE Kernel Syscalls Invoked ---");
                foreach (var k in syscalls.OrderBy(k => k.Key))
                {
                    string name = SyscallNames.TryGetValue(k.Key, out var nameStr) ? nameStr : "UnknownSyscall";
                    // X2 pads to at least two hex digits; high-bit ids print in full, e.g.
                    // 0xFFFFFFE6.
                    lines.Add($"  Syscall 0x{k.Key:X2} ({name,-24}) : {k.Value.Count} callsites (e.g. 0x{k.Value[0]:X8})");
                }

                lines.Add("");
                lines.Add("--- Top MMIO / Hardware Registers Accessed ---");
                // Top 15 hardware addresses by access count; OrderByDescending is stable, so ties
                // keep the ascending address order of the SortedDictionary.
                foreach (var k in mmioCounts.OrderByDescending(k => k.Value).Take(15))
                {
                    string name = GetMmioDesc(k.Key);
                    lines.Add($"  0x{k.Key:X8} ({name,-20}) : {k.Value} access(es)");
                }

                if (jumpTables.Count > 0)
                {
                    lines.Add("");
                    lines.Add("--- Discovered Jump Tables (Sample) ---");
                    // Only the first ten tables are listed, in the order the linear scan found
                    // them.
                    foreach (var jt in jumpTables.Take(10))
                    {
                        lines.Add($"  JR @ 0x{jt.JrVAddr:X8} -> TableBase 0x{jt.TableBaseVAddr:X8} (Entries: {jt.EntryCount})");
                    }
                }
            }

            // The manifest is written before the report is printed, and the progress message goes
            // straight to the console, outside the maxLines limit, while the success line is
            // subject to it.
            if (!string.IsNullOrEmpty(outputPath))
            {
                System.Console.WriteLine("Writing TOML manifest to " + outputPath + "...");
                WriteToml(outputPath, functionsMeta, jumpTables, syscalls, mmioAccesses, reader);
                lines.Add("Successfully generated " + outputPath + ".");
            }

            foreach (var l in lines.Take(maxLines)) System.Console.WriteLine(l);
            return 0;
        }

        // Drops a recorded start that is a stack-frame prologue 4 or 8 bytes after the candidate
        static bool ReplaceShiftedPrologue(Ps2ElfReader reader, SortedSet<uint> functionStarts, HashSet<uint> jalTargets, uint cand)
        {
            // Checks cand+4 before cand+8 and returns true after removing the first match; the
            // caller then adds cand in its place. A start that is a JAL target is never removed,
            // and an out-of-text or misaligned cand removes nothing.
            if (!reader.IsInText(cand) || (cand % 4 != 0)) return false;

            for (uint skip = 4; skip <= 8; skip += 4)
            {
                uint preVAddr = cand + skip;
                if (functionStarts.Contains(preVAddr) && !jalTargets.Contains(preVAddr) && reader.IsInText(preVAddr))
                {
                    uint w = reader.ReadUInt32(preVAddr);
                    var insn = R5900Decoder.Decode(w, preVAddr);
                    if (insn.Op == R5900Op.Addiu && insn.Rs == 29 && insn.Rt == 29 && insn.Simm < 0)
                    {
                        functionStarts.Remove(preVAddr);
                        return true;
                    }
                }
            }
            return false;
        }

        // Resolve actual function entry boundary to account for MIPS delay slot instructions
        static uint ResolvePrologueStart(Ps2ElfReader reader, uint spAddiuVAddr, uint textStart)
        {
            // Check 4 and 8 bytes prior to support occasional nops/branch-safe paddings
            for (uint offset = 4; offset <= 8; offset += 4)
            {
                // For a stack decrement at A, tries A-4 then A-8, never reading before textStart.
                // A zero word is passed over, so with a zero word at A-4 the word at A-8 can still
                // become the start.
                if (spAddiuVAddr < textStart + offset) break;
                uint prior = spAddiuVAddr - offset;
                uint word = reader.ReadUInt32(prior);
                if (word != 0)
                {
                    var decoded = R5900Decoder.Decode(word, prior);
                    // Any control transfer, syscall, break or eret directly before stops the
                    // search, and A itself is returned.
                    if (decoded.IsBranch || decoded.IsJump || decoded.IsCall || decoded.IsReturn || decoded.Op == R5900Op.Syscall || decoded.Op == R5900Op.Break || decoded.Op == R5900Op.Eret)
                    {
                        break; // Boundary already within previous function
                    }

                    // The prior word starts the function when a function end precedes it
                    if (IsPrecededByFunctionEnd(reader, prior, textStart))
                    {
                        // Example: with jr ra at A-12, a delay slot at A-8 and a store at A-4,
                        // IsPrecededByFunctionEnd(A-4) finds the terminator and A-4 is returned.
                        return prior;
                    }
                }
            }
            // Falls back to the decrement itself when neither earlier word qualifies.
            return spAddiuVAddr;
        }

        /// <summary>
        /// Rejects out-of-text, misaligned, zero and undecodable words; accepts a stack decrement
        /// or an sd, sq or sw with sp as base; otherwise decides by what precedes the address.
        /// </summary>
        static bool IsValidFunctionCandidate(Ps2ElfReader reader, uint vaddr, uint textStart)
        {
            if (!reader.IsInText(vaddr) || (vaddr % 4 != 0)) return false;
            uint w = reader.ReadUInt32(vaddr);
            if (w == 0) return false;
            var insn = R5900Decoder.Decode(w, vaddr);

            // Reject undecodable words
            if (insn.Op == R5900Op.Invalid) return false;

            // Candidate prologue matches
            if ((insn.Op == R5900Op.Addiu && insn.Rs == 29 && insn.Rt == 29 && insn.Simm < 0) ||
                (insn.Op == R5900Op.Sd && insn.Rs == 29) ||
                (insn.Op == R5900Op.Sq && insn.Rs == 29) ||
                (insn.Op == R5900Op.Sw && insn.Rs == 29))
            {
                return true;
            }

            return IsPrecededByFunctionEnd(reader, vaddr, textStart);
        }

        // Checks whether the address follows a function end, skipping zeroed padding
        static bool IsPrecededByFunctionEnd(Ps2ElfReader reader, uint vaddr, uint textStart)
        {
            // The first text word, and any address before it, counts as following a function end.
            if (vaddr <= textStart) return true;

            // Walks back over at most 16 zero words of padding, stopping on the first non-zero
            // word or at textStart.
            uint scan = vaddr - 4;
            int zeros = 0;
            while (scan > textStart && reader.ReadUInt32(scan) == 0 && zeros < 16)
            {
                scan -= 4;
                zeros++;
            }

            if (scan < textStart) return true;

            // Check delay slots for unconditional terminators (pattern: [jr ra], [nop], [candidate])
            if (scan >= textStart + 4 && IsUnconditionalTerminatorWithDelaySlot(R5900Decoder.Decode(reader.ReadUInt32(scan - 4), scan - 4), vaddr))
            {
                // Reached when scan holds a non-zero delay slot and the word before it is the
                // terminator, as in jr ra, addiu sp, sp, 16, candidate.
                return true;
            }
            // A zero delay slot was skipped with the padding, so when at least one zero was passed
            // the non-zero word itself may be the terminator: jr ra, nop, candidate leaves scan on
            // jr ra with zeros equal to 1.
            if (zeros >= 1 && IsUnconditionalTerminatorWithDelaySlot(R5900Decoder.Decode(reader.ReadUInt32(scan), scan), vaddr))
            {
                return true;
            }

            // A break or eret right before the padding also ends a function.
            var prior = R5900Decoder.Decode(reader.ReadUInt32(scan), scan);
            if (prior.Op == R5900Op.Break || prior.Op == R5900Op.Eret) return true;

            // Check for shared epilogues
            if (vaddr % 8 == 0 && reader.IsInText(vaddr + 4))
            {
                var inner = R5900Decoder.Decode(reader.ReadUInt32(vaddr), vaddr);
                // The shared-epilogue search runs only for 8-byte-aligned addresses whose next
                // word is non-zero or which are themselves jr ra.
                if (reader.ReadUInt32(vaddr + 4) != 0 || (inner.Op == R5900Op.Jr && inner.Rs == 31))
                {
                    // Steps back 8 bytes at a time, at most 8 steps and not within 16 bytes of
                    // textStart, continuing only while the word just below the current point is
                    // zero. At each step it skips further zeros and asks whether a terminator plus
                    // delay slot ends there, in the same two forms as above.
                    uint scan2 = vaddr;
                    for (int i = 0; i < 8 && scan2 >= textStart + 16; i++)
                    {
                        if (reader.ReadUInt32(scan2 - 4) != 0) break;
                        scan2 -= 8;

                        uint scan3 = scan2;
                        int z2 = 0;
                        while (scan3 > textStart && reader.ReadUInt32(scan3 - 4) == 0 && z2 < 16)
                        {
                            scan3 -= 4;
                            z2++;
                        }

                        if (scan3 >= textStart + 8)
                        {
                            var ins1 = R5900Decoder.Decode(reader.ReadUInt32(scan3 - 8), scan3 - 8);
                            if (IsUnconditionalTerminatorWithDelaySlot(ins1, scan3))
                                return true;
                        }

                        if (z2 >= 1 && scan3 >= textStart + 4)
                        {
                            var ins2 = R5900Decoder.Decode(reader.ReadUInt32(scan3 - 4), scan3 - 4);
                            if (IsUnconditionalTerminatorWithDelaySlot(ins2, scan3))
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        // Helper to validate if an instruction is a control terminator followed by a delay slot
        static bool IsUnconditionalTerminatorWithDelaySlot(R5900Insn insn, uint candidateVAddr)
        {
            // candidateVAddr only requires loop branches to point below the candidate; jr ra and j
            // qualify wherever they go.
            if (insn.Op == R5900Op.Jr && insn.Rs == 31) return true; // return jr ra
            if (insn.Op == R5900Op.J) return true; // tail jump
            // beq with equal registers always branches; e.g. beq s0, s0 to 0x2000 counts for a
            // candidate at 0x2010 but not for one at 0x1FF0.
            if (insn.Op == R5900Op.Beq && insn.Rs == insn.Rt && insn.BranchTarget < candidateVAddr) return true; // backward beq x, x loop
            // bgez and blez on $zero always branch, since zero is both >= 0 and <= 0.
            if ((insn.Op == R5900Op.Bgez || insn.Op == R5900Op.Blez) && insn.Rs == 0 && insn.BranchTarget < candidateVAddr) return true; // backward bgez/blez $zero loop
            return false;
        }

        /// <summary>
        /// Fixed names for a few exact addresses, otherwise sub_ plus eight hex digits, e.g.
        /// sub_00101234; syscall detection in Run may replace the name later.
        /// </summary>
        static string GetInitialFunctionName(uint addr)
        {
            if (addr == 0x00100000) return "crt0_entry";
            if (addr == 0x00100008) return "_start";
            if (addr == 0x003E4610) return "GameMain_AppEntry";
            if (addr == 0x00418C00) return "IopReboot_LoadModules";
            return $"sub_{addr:X8}";
        }

        /// <summary>
        /// Membership in this list of coprocessor 1 transfers, branches, compares, conversions and
        /// single-precision arithmetic sets UsesFpu.
        /// </summary>
        static bool IsFpuInstruction(R5900Op op)
        {
            switch (op)
            {
                case R5900Op.Lwc1: case R5900Op.Swc1: case R5900Op.Mfc1: case R5900Op.Cfc1: case R5900Op.Mtc1: case R5900Op.Ctc1: 
                case R5900Op.Bc1f: case R5900Op.Bc1t:
                case R5900Op.AddS: case R5900Op.SubS: case R5900Op.MulS: case R5900Op.DivS: case R5900Op.SqrtS: 
                case R5900Op.AbsS: case R5900Op.MovS: case R5900Op.NegS: case R5900Op.RsqrtS:
                case R5900Op.AddaS: case R5900Op.SubaS: case R5900Op.MulaS: case R5900Op.MaddS: case R5900Op.MsubS: 
                case R5900Op.MaddaS: case R5900Op.MsubaS: case R5900Op.CvtWS: case R5900Op.MaxS: case R5900Op.MinS:
                case R5900Op.CF: case R5900Op.CEq: case R5900Op.CLt: case R5900Op.CLe: case R5900Op.CvtSW:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Only the coprocessor 2 transfers and macro ops listed here set UsesVu0.
        /// </summary>
        static bool IsVu0Instruction(R5900Op op)
        {
            switch (op)
            {
                case R5900Op.Lqc2: case R5900Op.Sqc2: case R5900Op.Qmfc2: case R5900Op.Cfc2: case R5900Op.Qmtc2: case R5900Op.Ctc2:
                case R5900Op.Vadd: case R5900Op.Vmul: case R5900Op.Vmax: case R5900Op.Vsub: case R5900Op.Vmini:
                case R5900Op.Vcallms: case R5900Op.Vcallmsr: case R5900Op.Vclip: case R5900Op.Vmove:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Includes the quadword load and store and madd/maddu besides the parallel ops, so any
        /// function with an lq or sq is flagged as using MMI.
        /// </summary>
        static bool IsMmiInstruction(R5900Op op)
        {
            switch (op)
            {
                case R5900Op.Lq: case R5900Op.Sq: case R5900Op.Madd: case R5900Op.Maddu: case R5900Op.Plzcw: case R5900Op.Pmfhl: 
                case R5900Op.Pmthl: case R5900Op.Psllh: case R5900Op.Psllw: case R5900Op.Paddw: case R5900Op.Psubw: 
                case R5900Op.Paddsw: case R5900Op.Psubsw: case R5900Op.Pextlw: case R5900Op.Ppacw: case R5900Op.Pabsw:
                case R5900Op.Pceqw: case R5900Op.Pminw: case R5900Op.Padduw: case R5900Op.Psubuw: case R5900Op.Pmaddw:
                case R5900Op.Pmsubw: case R5900Op.Pmultw: case R5900Op.Pdivw: case R5900Op.Pand: case R5900Op.Pxor:
                case R5900Op.Por: case R5900Op.Pnor:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Recovers the table a JR dispatches through by replaying the instructions from the
        /// enclosing function's start up to the JR. The replay tracks constants, the index scaled
        /// by 4 and any bound applied to the index. Returns null when no readable base is found or
        /// when neither the bounded read nor the fallback scan accepts the table.
        /// </summary>
        static JumpTableInfo? TryRecoverJumpTable(Ps2ElfReader reader, uint jrVAddr, uint jrReg, uint textStart)
        {
            // Find prologue back boundary
            uint funcStart = (jrVAddr > textStart + 0x2000) ? (jrVAddr - 0x2000) : textStart;
            // Searches back at most 0x2000 bytes for the nearest stack decrement; if none is found
            // the replay starts at that window's start. The pc == textStart check ends the walk at
            // the first text word.
            for (uint pc = jrVAddr - 4; pc >= funcStart; pc -= 4)
            {
                var decoded = R5900Decoder.Decode(reader.ReadUInt32(pc), pc);
                if (decoded.Op == R5900Op.Addiu && decoded.Rs == 29 && decoded.Rt == 29 && decoded.Simm < 0)
                {
                    funcStart = ResolvePrologueStart(reader, pc, textStart);
                    break;
                }
                if (pc == textStart) break;
            }

            // Replay state per register: rVals/rValid hold known constants, rRangeCheck the bound
            // of an slti/sltiu result held in it, and rMaskCheck the entry count implied for a
            // register that was compared or masked.
            uint[] rVals = new uint[32];
            bool[] rValid = new bool[32];
            int[] rRangeCheck = new int[32];
            int[] rMaskCheck = new int[32];

            // gatingBound is the bound of a compare result consumed by a branch and defaultCase
            // the latest slti/sltiu immediate. shiftReg and moveSrcReg are the destination and
            // source of the last sll by 2, and targetMovedReg holds base plus scaled index.
            int gatingBound = -1;
            int defaultCase = -1;
            uint shiftReg = 0;
            uint jrBase = 0;
            uint moveSrcReg = 0;
            uint targetMovedReg = 0;

            for (uint pc = funcStart; pc < jrVAddr; pc += 4)
            {
                var decoded = R5900Decoder.Decode(reader.ReadUInt32(pc), pc);

                // 1. Detect Bound Clamp / Comparison
                if (decoded.Op == R5900Op.Sltiu || decoded.Op == R5900Op.Slti)
                {
                    // Example: sltiu at, a0, 12 sets defaultCase, rRangeCheck[at] and
                    // rMaskCheck[a0] all to 12, so a later branch on at, or a shift of a0, can
                    // supply 12 entries.
                    defaultCase = decoded.Simm;
                    if (decoded.Rt != 0) rRangeCheck[decoded.Rt] = decoded.Simm;
                    if (decoded.Rs != 0) rMaskCheck[decoded.Rs] = decoded.Simm;
                }
                else if (decoded.Op == R5900Op.Andi && decoded.Rt != 0 && decoded.Uimm > 0 && decoded.Uimm <= 255 && ((decoded.Uimm + 1) & decoded.Uimm) == 0)
                {
                    // (u + 1) & u is zero only when u has the form 2^k - 1, so andi v0, a0, 0x7
                    // records 8 entries; masks above 255 are ignored.
                    rMaskCheck[decoded.Rt] = decoded.Uimm + 1;
                }
                else if (decoded.IsBranch)
                {
                    // Track comparison branch registers for gating
                    if (decoded.Rs != 0 && rRangeCheck[decoded.Rs] > 0) gatingBound = rRangeCheck[decoded.Rs];
                    else if (decoded.Rt != 0 && rRangeCheck[decoded.Rt] > 0) gatingBound = rRangeCheck[decoded.Rt];
                }
                else if (decoded.Op == R5900Op.Jr)
                {
                    // An earlier JR in the replay restarts the table state for the next dispatch,
                    // while register constants are kept.
                    shiftReg = 0;
                    moveSrcReg = 0;
                    targetMovedReg = 0;
                    jrBase = 0;
                    gatingBound = -1;
                    defaultCase = -1;
                }

                // 2. Track Shifting Index Scaling
                else if (decoded.Op == R5900Op.Sll && decoded.Sa == 2)
                {
                    // Only a shift by exactly 2 is tracked, and the last one before the JR wins.
                    shiftReg = decoded.Rd;
                    moveSrcReg = decoded.Rt;
                }

                // 3. Track LUI high bits
                else if (decoded.Op == R5900Op.Lui)
                {
                    // Loading a constant also clears any range bound the register held.
                    rVals[decoded.Rt] = (uint)decoded.Uimm << 16;
                    rValid[decoded.Rt] = true;
                    rRangeCheck[decoded.Rt] = 0;
                }
                else if ((decoded.Op == R5900Op.Addiu || decoded.Op == R5900Op.Addi) && rValid[decoded.Rs])
                {
                    rVals[decoded.Rt] = (uint)(rVals[decoded.Rs] + decoded.Simm);
                    rValid[decoded.Rt] = true;
                    rRangeCheck[decoded.Rt] = 0;
                }
                else if (decoded.Op == R5900Op.Ori && rValid[decoded.Rs])
                {
                    rVals[decoded.Rt] = rVals[decoded.Rs] | decoded.Uimm;
                    rValid[decoded.Rt] = true;
                    rRangeCheck[decoded.Rt] = 0;
                }
                else if (decoded.Op == R5900Op.Addu || decoded.Op == R5900Op.Daddu || decoded.Op == R5900Op.Or)
                {
                    // A move copies all four trackers, so a bound or mask follows the register
                    // that carries it.
                    if (decoded.Rt == 0 || decoded.Rs == 0)
                    {
                        // Move instruction
                        uint src = (decoded.Rt == 0) ? decoded.Rs : decoded.Rt;
                        if (decoded.Rd != 0)
                        {
                            rVals[decoded.Rd] = rVals[src];
                            rValid[decoded.Rd] = rValid[src];
                            rRangeCheck[decoded.Rd] = rRangeCheck[src];
                            rMaskCheck[decoded.Rd] = rMaskCheck[src];
                        }
                    }
                    else if (shiftReg != 0)
                    {
                        // Potential base register addition: table_base + (index << 2)
                        if (decoded.Rs == shiftReg && rValid[decoded.Rt])
                        {
                            // Adding the scaled index to a known constant gives the base: lui at,
                            // 0x0050; sll v0, a0, 2; addu v0, v0, at sets jrBase to 0x00500000 and
                            // targetMovedReg to v0.
                            jrBase = rVals[decoded.Rt];
                            targetMovedReg = decoded.Rd;
                        }
                        else if (decoded.Rt == shiftReg && rValid[decoded.Rs])
                        {
                            jrBase = rVals[decoded.Rs];
                            targetMovedReg = decoded.Rd;
                        }
                    }
                }

                // 4. Track loaded targets
                else if ((decoded.Op == R5900Op.Lw || decoded.Op == R5900Op.Lwu) && decoded.Rt == jrReg)
                {
                    // Continuing the example, lw v1, 0x1234(v0) with jrReg v1 adds the load
                    // offset, giving jrBase 0x00501234; this happens only when the base's low 16
                    // bits are zero and the offset is non-zero.
                    if (decoded.Rs == targetMovedReg && jrBase != 0 && decoded.Simm != 0 && (jrBase & 0xFFFF) == 0)
                    {
                        jrBase = (uint)(jrBase + decoded.Simm);
                    }
                    else if (targetMovedReg == 0 && rValid[decoded.Rs])
                    {
                        // Without a scaled-index add, a load into the JR register from a known
                        // constant base makes that load's address the table base.
                        jrBase = (uint)(rVals[decoded.Rs] + decoded.Simm);
                    }
                }
                else
                {
                    // Any other instruction invalidates its Rd and, unless it is a store, its Rt,
                    // except the registers holding the scaled index and the base plus index.
                    if (decoded.Rd != 0 && decoded.Rd != shiftReg && decoded.Rd != targetMovedReg)
                    {
                        rValid[decoded.Rd] = false;
                        rRangeCheck[decoded.Rd] = 0;
                    }
                    if (decoded.Rt != 0 && decoded.Rt != shiftReg && decoded.Rt != targetMovedReg && !decoded.IsStore)
                    {
                        rValid[decoded.Rt] = false;
                        rRangeCheck[decoded.Rt] = 0;
                    }
                }
            }

            // Nothing is returned unless a non-zero base was found that the reader can read.
            if (jrBase > 0 && reader.IsVAddrValid(jrBase))
            {
                // Check for valid bound restrictions
                int entries = -1;
                // Entry count priority: the bound on the index register before scaling, then a
                // bound consumed by a branch, then the latest slti/sltiu immediate; each must lie
                // in 1..512.
                if (moveSrcReg != 0 && rMaskCheck[moveSrcReg] > 0 && rMaskCheck[moveSrcReg] <= 512) entries = rMaskCheck[moveSrcReg];
                else if (gatingBound > 0 && gatingBound <= 512) entries = gatingBound;
                else if (defaultCase > 0 && defaultCase <= 512) entries = defaultCase;

                if (entries > 0 && entries <= 512)
                {
                    var jt = new JumpTableInfo { JrVAddr = jrVAddr, TableBaseVAddr = jrBase, EntryCount = entries };
                    for (int i = 0; i < entries; i++)
                    {
                        uint target = jrBase + (uint)(i * 4);
                        if (!reader.IsVAddrValid(target)) break;
                        uint code = reader.ReadUInt32(target);
                        jt.Targets.Add(code);
                    }

                    // The bounded table is accepted only if every entry was read and points into
                    // text; otherwise the fallback scan below runs on the same base.
                    if (jt.Targets.Count == entries && jt.Targets.All(t => reader.IsInText(t)))
                    {
                        return jt;
                    }
                }

                // Fallback: Unbounded scan up to 512 entries
                var capturedTargets = new List<uint>();
                for (int i = 0; i < 512; i++)
                {
                    uint target = jrBase + (uint)(i * 4);
                    if (!reader.IsVAddrValid(target)) break;
                    uint code = reader.ReadUInt32(target);
                    // The fallback stops at the first word that is outside text, misaligned, below
                    // the replay start, or 16384 or more bytes from the JR, and the result needs
                    // at least two entries; e.g. words 0x00101000, 0x00101020, 0 yield two
                    // targets.
                    if (!reader.IsInText(code) || (code % 4 != 0) || code < funcStart || Math.Abs((long)code - jrVAddr) >= 16384) break;
                    capturedTargets.Add(code);
                }

                if (capturedTargets.Count >= 2)
                {
                    return new JumpTableInfo { JrVAddr = jrVAddr, TableBaseVAddr = jrBase, EntryCount = capturedTargets.Count, Targets = capturedTargets };
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a few exact hardware addresses to labels for the report; any other address,
        /// including offsets inside those blocks, gets the generic label.
        /// </summary>
        static string GetMmioDesc(uint addr)
        {
            if (addr == 0x10000000) return "DMA_CHANNEL_0 (VIF0)";
            if (addr == 0x10001000) return "DMA_CHANNEL_1 (VIF1)";
            if (addr == 0x10002000) return "DMA_CHANNEL_2 (GIF)";
            if (addr == 0x10005000) return "DMA_CHANNEL_5 (SIF0)";
            if (addr == 0x10006000) return "DMA_CHANNEL_6 (SIF1)";
            if (addr == 0x1000E000) return "DMAC_D_CTRL";
            if (addr == 0x1000E010) return "DMAC_D_STAT";
            if (addr == 0x1000F000) return "INTC_I_STAT";
            if (addr == 0x1000F010) return "INTC_I_MASK";
            if (addr == 0x1000F130) return "T0_COUNT";
            if (addr == 0x1000F200) return "GS_CSR (Privileged)";
            if (addr == 0x10003000) return "VIF0_STAT";
            if (addr == 0x10003800) return "VIF1_STAT";
            return "MMIO / HW Reg";
        }

        /// <summary>
        /// Builds the whole manifest in memory and writes it with one File.WriteAllText call, which
        /// replaces any existing file. Sections come in a fixed order: meta, jump tables, syscalls,
        /// the mmio table, then one [[functions]] entry per discovered function.
        /// </summary>
        static void WriteToml(string filePath, List<FunctionMeta> functions, List<JumpTableInfo> jumpTables, Dictionary<uint, List<uint>> syscalls, SortedDictionary<uint, uint> mmioByInst, Ps2ElfReader reader)
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("# castaway_functions.toml — SLUS_216.64 Comprehensive Recompilation Map");
            // The header carries the current UTC time, so two runs over the same ELF do not
            // produce byte-identical files.
            sb.AppendLine($"# Generated at {System.DateTime.UtcNow:yyyy-MM-dd HH:mm:ss} UTC by Castaway.ElfTools");
            sb.AppendLine();

            sb.AppendLine("[meta]");
            sb.AppendLine($"elf = \"{Path.GetFileName(reader.FilePath)}\"");
            sb.AppendLine($"entry_point = \"0x{reader.EntryPoint:X8}\"");
            sb.AppendLine($"total_functions = {functions.Count}");
            sb.AppendLine($"total_jump_tables = {jumpTables.Count}");
            sb.AppendLine($"total_syscalls = {syscalls.Count}");
            sb.AppendLine($"total_mmio_instructions = {mmioByInst.Count}");
            sb.AppendLine();

            sb.AppendLine("# Jump tables detected and validated in .rodata");
            foreach (var jt in jumpTables)
            {
                sb.AppendLine("[[jump_tables]]");
                sb.AppendLine($"jr_vaddr = \"0x{jt.JrVAddr:X8}\"");
                sb.AppendLine($"table_base = \"0x{jt.TableBaseVAddr:X8}\"");
                sb.AppendLine($"entries = {jt.EntryCount}");
                sb.AppendLine($"targets = [{string.Join(", ", jt.Targets.Select(t => $"\"0x{t:X8}\""))}]");
                sb.AppendLine();
            }

            sb.AppendLine("# Kernel Syscalls invoked by guest binary");
            foreach (var s in syscalls.OrderBy(k => k.Key))
            {
                string name = SyscallNames.TryGetValue(s.Key, out var n) ? n : "UnknownSyscall";
                sb.AppendLine("[[syscalls]]");
                sb.AppendLine($"id = {s.Key}");
                sb.AppendLine($"name = \"{name}\"");
                // At most ten callsites are listed per syscall, lowest addresses first.
                sb.AppendLine($"callsites = [{string.Join(", ", s.Value.Take(10).Select(c => $"\"0x{c:X8}\""))}]");
                sb.AppendLine();
            }

            sb.AppendLine("# Hardware MMIO Accesses");
            sb.AppendLine("[mmio]");
            // Only the first 100 entries are written, in ascending instruction-address order from
            // the SortedDictionary, while total_mmio_instructions above counts them all.
            foreach (var m in mmioByInst.Take(100))
            {
                sb.AppendLine($"\"0x{m.Key:X8}\" = \"0x{m.Value:X8}\"");
            }
            sb.AppendLine();

            sb.AppendLine("# Discovered Function Bounds and Flags");
            foreach (var fn in functions)
            {
                sb.AppendLine("[[functions]]");
                sb.AppendLine($"start = \"0x{fn.Start:X8}\"");
                sb.AppendLine($"end = \"0x{fn.End:X8}\"");
                sb.AppendLine($"name = \"{fn.Name}\"");
                // bool.ToString yields True or False, so the value is lowered to the true and
                // false literals TOML accepts.
                sb.AppendLine($"is_leaf = {fn.IsLeaf.ToString().ToLowerInvariant()}");
                sb.AppendLine($"uses_fpu = {fn.UsesFpu.ToString().ToLowerInvariant()}");
                sb.AppendLine($"uses_vu0 = {fn.UsesVu0.ToString().ToLowerInvariant()}");
                sb.AppendLine($"uses_mmi = {fn.UsesMmi.ToString().ToLowerInvariant()}");

                // Optional keys are written only when set, so a reader must treat a missing key as
                // false or unset.
                if (fn.HasMmio) sb.AppendLine("has_mmio = true");
                if (fn.UsesScratchpad) sb.AppendLine("uses_scratchpad = true");
                if (fn.SyscallId.HasValue) sb.AppendLine($"syscall_id = {fn.SyscallId.Value}");

                if (fn.JumpTables.Count > 0)
                {
                    sb.AppendLine($"jump_tables = [{string.Join(", ", fn.JumpTables.Select(j => $"\"0x{j:X8}\""))}]");
                }
                sb.AppendLine();
            }

            File.WriteAllText(filePath, sb.ToString());
        }
    }
}
