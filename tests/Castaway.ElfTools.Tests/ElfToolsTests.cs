/*
 * Drives the ElfTools command-line entry point, verb by verb, against a small ELF that TestElf
 * writes into a temporary directory. Each test checks the exit code and exact fragments of stdout,
 * stderr or the files the verb writes. Run captures both console streams for one call to Main, and
 * RunIn also sets the working directory for verbs that search upward for files. Several verbs also
 * get a call that lacks a required option, and that call must exit with 1.
 */
using System.Text.Json;
using Castaway.Core;
using static Castaway.ElfTools.Tests.TestElf;

namespace Castaway.ElfTools.Tests;

/// <summary>
/// Runs each verb through Program.Main on an ELF the test writes. The tests swap Console.Out and
/// the working directory, so they share one collection and never run in parallel.
/// </summary>
[Collection("Console")]
public class ElfToolsTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for every test, so each test gets its own directory and freshly
    /// written ELF, removed in Dispose.
    /// </summary>
    readonly string _dir = Directory.CreateTempSubdirectory("elftools-").FullName;
    readonly string _elf;

    public ElfToolsTests() => _elf = TestElf.Write(Path.Combine(_dir, "t.elf"));
    public void Dispose() => Directory.Delete(_dir, true);

    static (int Exit, string Out, string Err) Run(params string[] args)
    {
        var (oldOut, oldErr) = (Console.Out, Console.Error);
        var (o, e) = (new StringWriter(), new StringWriter());
        Console.SetOut(o);
        Console.SetError(e);
        // Output is read inside the try, before finally puts the old writers back, so a throwing
        // Main still leaves the console restored.
        try { return (Program.Main(args), o.ToString(), e.ToString()); }
        finally { Console.SetOut(oldOut); Console.SetError(oldErr); }
    }

    /// <summary>Runs with the working directory set to dir (for lookups that walk up from it).</summary>
    static (int Exit, string Out, string Err) RunIn(string dir, params string[] args)
    {
        var old = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(dir);
        try { return Run(args); }
        finally { Directory.SetCurrentDirectory(old); }
    }

    [Fact]
    public void HelpPrintsUsageWhileNoArgumentsAndUnknownVerbsFail()
    {
        // help exits 0. No arguments prints the usage to stdout but exits 1, and an unknown verb
        // reports on stderr.
        var help = Run("help");
        Assert.Equal(0, help.Exit);
        Assert.Contains("slice-flow", help.Out);
        var none = Run();
        Assert.Equal(1, none.Exit);
        Assert.Contains("Commands:", none.Out);
        var bad = Run("frobnicate");
        Assert.Equal(1, bad.Exit);
        Assert.Contains("Unknown command: 'frobnicate'", bad.Err);
    }

    [Fact]
    public void InspectFuncDisassemblesUpToTheReturnWithStringsAndCalls()
    {
        // --addr takes hex without a prefix: 100000 is read as 0x00100000, as the listed addresses
        // show.
        var r = Run("inspect-func", "--addr", "100000", "--elf", _elf);
        Assert.Equal(0, r.Exit);
        Assert.Contains("0x0010000C: 248400B0   addiu $a0, $a0, 176", r.Out);
        // The immediate 176 is 0xB0, and the tool resolves $a0 to 0x001000B0 and shows the string
        // found there.
        Assert.Contains("; -> 0x001000B0 (\"Hello castaway\")", r.Out);
        Assert.Contains("jal 0x00100030", r.Out);
        Assert.Contains("46020800   add.s $f0, $f1, $f2", r.Out);
        Assert.Contains("[CALL -> 0x00100074]", r.Out);
        // The listing ends with the delay slot at 0x0010002C, the word after the jump at
        // 0x00100028. 0x00100030, where the next function starts, must not be printed.
        Assert.Contains("0x0010002C: 27BD0010   addiu $sp, $sp, 16                [DELAY SLOT]", r.Out);
        Assert.DoesNotContain("0x00100030:", r.Out);
        // Without --addr, inspect-func exits 1.
        Assert.Equal(1, Run("inspect-func", "--elf", _elf).Exit);
    }

    [Fact]
    public void InspectFuncWithCsharpShowsTheGeneratedMethodFromAnyFileInGeneratedSrc()
    {
        // The generated source sits in an arbitrary subfolder and file name under
        // 003_CastawayGenerated/src. The tool is run from the sibling folder work, so it must find
        // that folder by searching upward.
        var src = Directory.CreateDirectory(Path.Combine(_dir, "003_CastawayGenerated", "src", "Part")).FullName;
        File.WriteAllText(Path.Combine(src, "Whatever.cs"),
            "class RecompiledFunctions {\n  public static unsafe void sub_00100030(CpuContext* ctx, byte* ram)\n  {\n    ctx->Pc = 0x00100058;\n  }\n  static void sub_00100058(CpuContext* ctx, byte* ram) { }\n}\n");
        var work = Directory.CreateDirectory(Path.Combine(_dir, "work")).FullName;

        var r = RunIn(work, "inspect-func", "--addr", "0x00100030", "--with-csharp", "--elf", _elf);
        Assert.Equal(0, r.Exit);
        Assert.Contains("lw $t0, 8($a0)", r.Out);
        Assert.Contains("--- Emitted C# Method: sub_00100030 ---", r.Out);
        // The extract ends at the method's closing brace; the next method in the same class must
        // not be printed.
        Assert.Contains("    ctx->Pc = 0x00100058;\n  }", r.Out.ReplaceLineEndings("\n"));
        Assert.DoesNotContain("sub_00100058(CpuContext", r.Out);

        // No method for 0x00100074 exists in the generated source, so a placeholder comment is
        // printed instead; the exit code is not checked here.
        var missing = RunIn(work, "inspect-func", "--addr", "100074", "--with-csharp", "--elf", _elf);
        Assert.Contains("// [C# source not yet generated in", missing.Out);
    }

    /// <summary>
    /// Each row pairs a search option with one line it must print. --target 100058 finds the jal at
    /// 0x00100030 + 0x14 = 0x00100044. --float 1.5 searches for the single-precision bit pattern
    /// 0x3FC00000, which lui $t1, 0x3FC0 builds. --imm 40 is hex 0x40, shown as decimal 64 in li
    /// $v1, 64.
    /// </summary>
    [Theory]
    [InlineData("--target", "100058", "[CALL] sub_00100030 + 0x14 @ 0x00100044: jal 0x00100058")]
    [InlineData("--string", "Hello", "[DATA PTR] .data @ 0x001000D0 -> points to 0x001000B0")]
    [InlineData("--string", "Hello", "[XREF] sub_00100000 + 0xC @ 0x0010000C: addiu $a0, $a0, 176 -> 0x001000B0")]
    [InlineData("--float", "1.5", "[LUI] sub_00100000 + 0x18 @ 0x00100018: lui $t1, 0x3FC0 (0x3FC00000)")]
    [InlineData("--float", "1.5", "[DATA PTR] .rodata @ 0x001000C0 -> points to 0x3FC00000")]
    [InlineData("--imm", "10003000", "[MEM] sub_00100058 + 0x8 @ 0x00100060: sw $zero, 12288($t2) -> 0x10003000")]
    [InlineData("--imm", "40", "[XREF] sub_00100058 + 0xC @ 0x00100064: li $v1, 64 -> 0x00000040")]
    public void FindXrefsReportsEachKindOfReference(string option, string value, string expected)
    {
        var r = Run("find-xrefs", option, value, "--elf", _elf);
        Assert.Equal(0, r.Exit);
        Assert.Contains(expected, r.Out);
        // With no search option, find-xrefs exits 1.
        Assert.Equal(1, Run("find-xrefs", "--elf", _elf).Exit);
    }

    [Fact]
    public void ScanTablesFindsFunctionsSyscallsMmioAndTheJumpTable()
    {
        // The report counts four functions. It names syscall 0x40 at 0x00100068 and the VIF0_STAT
        // access. It also finds the jr at 0x0010008C reading a two-entry table at 0x001000C8.
        var toml = Path.Combine(_dir, "functions.toml");
        var r = Run("scan-tables", "--out", toml, "--report-syscalls", "--elf", _elf);
        Assert.Equal(0, r.Exit);
        Assert.Contains("Discovered Functions: 4", r.Out);
        Assert.Contains("Syscall 0x40 (CreateSema              ) : 1 callsites (e.g. 0x00100068)", r.Out);
        Assert.Contains("0x10003000 (VIF0_STAT           ) : 1 access(es)", r.Out);
        Assert.Contains("JR @ 0x0010008C -> TableBase 0x001000C8 (Entries: 2)", r.Out);
        var text = File.ReadAllText(toml);
        // The function holding the syscall, 0x00100058 to 0x00100074, is written with the name
        // sce_CreateSema. The two jump-table targets are written as a list.
        Assert.Contains("start = \"0x00100058\"\nend = \"0x00100074\"\nname = \"sce_CreateSema\"", text.ReplaceLineEndings("\n"));
        Assert.Contains("targets = [\"0x00100094\", \"0x0010009C\"]", text);
    }

    [Fact]
    public void CallTreeWalksCalleesDownAndCallersUp()
    {
        // Each tree level indents by three more spaces. Annotations show a referenced string, the
        // offsets used from $a0, and a syscall number.
        var down = Run("call-tree", "--addr", "100000", "--elf", _elf);
        Assert.Equal(0, down.Exit);
        Assert.Contains("├── sub_00100000 [str: \"Hello castaway\"]\n   ├── sub_00100030 [a0_offsets: +0x8, +0xC]\n      ├── sub_00100058 [syscall: 0x40]\n   ├── sub_00100074",
            down.Out.ReplaceLineEndings("\n"));

        // --up lists callers instead; sub_00100058 has exactly one, sub_00100030.
        var up = Run("call-tree", "--addr", "100058", "--up", "--elf", _elf);
        Assert.Contains("Callers of sub_00100058 (1 found):\n  └── Caller sub_00100030", up.Out.ReplaceLineEndings("\n"));
    }

    [Fact]
    public void AotVu1EmitsRegionsWhoseChecksumsTheRuntimeRecomputes()
    {
        var outCs = Path.Combine(_dir, "Vu1AotPrograms.g.cs");
        // Two VU1 regions are expected: a base region at byte 0 and an overlay at byte 0x15E0,
        // each with its own case label in the emitted switch.
        var r = Run("aot-vu1", "--elf", _elf, "--out", outCs);
        Assert.Equal(0, r.Exit);
        Assert.Contains("Extracted 2 contiguous regions", r.Out);
        var cs = File.ReadAllText(outCs);
        Assert.Contains("public const int Base0StartByte = 0x0000;", cs);
        // The expected checksum is computed with the runtime's Vu1Crc32 over the same words
        // TestElf planted. The emitted constant must therefore equal what the runtime computes at
        // load time.
        Assert.Contains($"public const uint Base0Crc32 = 0x{Vu1Crc32.Compute(Words(VuProgram0)):X8}u;", cs);
        Assert.Contains("public const int Ovl1StartByte = 0x15E0;", cs);
        Assert.Contains("case 0x0000:", cs);
        Assert.Contains("case 0x15E0:", cs);
        Assert.Contains("vu.StatusFlags = (ushort)((vu.StatusFlags & 0x03Fu) | 0xFC0u);", cs);
    }

    [Fact]
    public void DumpMemReadsWordsFromTheDefaultElfLocation()
    {
        // The ELF is copied to Data/DVD/SLUS_216.64 under _dir, and the tool runs from _dir/a/b
        // without --elf. It must therefore find that default path two folders up.
        Directory.CreateDirectory(Path.Combine(_dir, "Data", "DVD"));
        File.Copy(_elf, Path.Combine(_dir, "Data", "DVD", "SLUS_216.64"));
        var sub = Directory.CreateDirectory(Path.Combine(_dir, "a", "b")).FullName;

        // The count 8 is in words: eight lines at 4-byte steps cover 0x00100098 through
        // 0x001000B4.
        var r = RunIn(sub, "dump-mem", "0x00100098", "8");
        Assert.Equal(0, r.Exit);
        Assert.Equal("+0x00 (0x00100098): 0x00000000\n+0x04 (0x0010009C): 0x03E00008\n+0x08 (0x001000A0): 0x24020001\n+0x0C (0x001000A4): 0x00000000\n+0x10 (0x001000A8): 0x00000000\n+0x14 (0x001000AC): 0x00000000\n+0x18 (0x001000B0): 0x6C6C6548\n+0x1C (0x001000B4): 0x6163206F\n",
            r.Out.ReplaceLineEndings("\n"));
        // Without an address, dump-mem exits 1.
        Assert.Equal(1, RunIn(sub, "dump-mem").Exit);
    }

    [Fact]
    public unsafe void TraceDiffFindsThePlantedDivergenceAndNoneInEqualTraces()
    {
        // Writes four records for Main, Func1, Func2 and Func1. With plant set, slot 2 holds 2
        // instead of 1 from the third record on, so only the GPR checksums of records 2 and 3
        // differ.
        string Trace(string name, bool plant)
        {
            var path = Path.Combine(_dir, name);
            var ctx = new CpuContext();
            using var rec = new BinaryTraceRecorder(path);
            rec.OnTraceEvent(Main, 0, &ctx);
            rec.OnTraceEvent(Func1, 0, &ctx);
            // The value is set before the third event, so records 0 and 1 match in every trace and
            // record 2 is the first that can differ.
            ctx.SetU32(2, plant ? 2u : 1u);
            rec.OnTraceEvent(Func2, 2, &ctx);
            rec.OnTraceEvent(Func1, 1, &ctx);
            return path;
        }
        var (a, b, c) = (Trace("a.bin", false), Trace("b.bin", false), Trace("c.bin", true));

        var same = Run("trace-diff", "--pcsx2", a, "--host", b);
        Assert.Equal(0, same.Exit);
        Assert.Contains("No divergence: all 4 records match.", same.Out);

        var diff = Run("trace-diff", "--pcsx2", a, "--host", c);
        Assert.Contains("First divergence at record 2 (GPR checksum differ):", diff.Out);
        Assert.Contains("  Host  #2: pc=0x00100058 SYSCALL", diff.Out);

        // Cutting b to 32 bytes keeps two 16-byte records. The host trace then ends while the
        // PCSX2 trace still has record 2 at 0x00100058.
        File.WriteAllBytes(b, File.ReadAllBytes(a)[..32]);
        Assert.Contains("First divergence at record 2: the PCSX2 trace continues with pc=0x00100058 SYSCALL",
            Run("trace-diff", "--pcsx2", a, "--host", b).Out);

        // Without --host, trace-diff exits 1. A host path that does not exist also exits 1 and
        // writes an error tag to stderr.
        Assert.Equal(1, Run("trace-diff", "--pcsx2", a).Exit);
        var gone = Run("trace-diff", "--pcsx2", a, "--host", Path.Combine(_dir, "none.bin"));
        Assert.Equal(1, gone.Exit);
        Assert.Contains("[ElfTools Error]", gone.Err);
    }

    [Fact]
    public void ScanVu1WritesAManifestOfThePlantedMicroprograms()
    {
        // The manifest lists each program's address, size and CRC. The expected CRCs are again
        // computed with Vu1Crc32 from the planted words.
        var json = Path.Combine(_dir, "vu1.json");
        var r = Run("scan-vu1", "--elf", _elf, "--out", json);
        Assert.Equal(0, r.Exit);
        Assert.Contains("[000] [E] ADD.xyzw", r.Out);
        var programs = JsonDocument.Parse(File.ReadAllText(json)).RootElement.GetProperty("programs").EnumerateArray()
            .Select(p => $"{p.GetProperty("address").GetString()} {p.GetProperty("size").GetInt32()} {p.GetProperty("crc32").GetString()}");
        Assert.Equal(new[]
        {
            $"0x0000 16 0x{Vu1Crc32.Compute(Words(VuProgram0)):X8}",
            $"0x15E0 16 0x{Vu1Crc32.Compute(Words(VuProgram1)):X8}",
        }, programs);

        // An ELF written with withVutext: false gives scan-vu1 nothing to read, and it must exit
        // 1.
        var noVu = TestElf.Write(Path.Combine(_dir, "novu.elf"), withVutext: false);
        Assert.Equal(1, Run("scan-vu1", "--elf", noVu).Exit);
    }

    [Fact]
    public void SliceFlowFollowsThePointerThroughMovesAndCallees()
    {
        // $a0 is followed into sub_00100030 and then into sub_00100058, where the callee receives
        // it in $a1. The field table merges both functions' accesses, ordered by offset: 0x3, 0x8,
        // 0xC, 0x10.
        var r = Run("slice-flow", "--addr", "100030", "--reg", "a0", "--elf", _elf);
        Assert.Equal(0, r.Exit);
        Assert.Contains("├── sub_00100030 [$a0]", r.Out);
        Assert.Contains("   ├── sub_00100058 [$a1]", r.Out);
        Assert.Contains("""
              +0x3    1     bytes  load       in sub_00100058
              +0x8    4     bytes  load       in sub_00100030
              +0xC    2     bytes  store      in sub_00100030
              +0x10   8     bytes  store      in sub_00100058
            """.ReplaceLineEndings("\n"), r.Out.ReplaceLineEndings("\n"));

        // --depth 0 stays in sub_00100030, leaving only its two fields, +0x8 and +0xC.
        var shallow = Run("slice-flow", "--addr", "100030", "--depth", "0", "--elf", _elf);
        Assert.Contains("--- Inferred struct fields (2) ---", shallow.Out);
        // An unknown register name such as q9 exits 1, and so does a call without --addr.
        Assert.Equal(1, Run("slice-flow", "--addr", "100030", "--reg", "q9", "--elf", _elf).Exit);
        Assert.Equal(1, Run("slice-flow", "--elf", _elf).Exit);
    }
}
