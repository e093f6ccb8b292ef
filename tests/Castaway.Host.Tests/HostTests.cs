/*
 * Runs the built host as a child process and checks what it prints and the files it leaves behind.
 * Host starts it through dotnet with redirected streams and extra environment variables, waits up
 * to two minutes, and returns the exit code with both captured streams. It also makes scratch
 * folders and writes minimal MIPS ELF files for the host to boot. BootTests cover headless, fault,
 * trace, windowed, LAN-session and snapshot-key runs. ModToolTests build a tiny archive to test
 * listing and export, and UpgradeTests check the renaming of old file names in the test's own
 * output folder.
 */
using System.Buffers.Binary;
using System.Diagnostics;
using System.IO.Compression;
using System.Text;
using System.Text.Json;
using Castaway.ElfTools.Commands;

namespace Castaway.Host.Tests;

/// <summary>Runs the built host (Castaway.Host.dll beside the tests) as a process in a scratch folder.</summary>
internal static class Host
{
    /// <summary>
    /// Output and Error hold the child's whole standard output and standard error, each read to its
    /// end.
    /// </summary>
    internal sealed record Result(int ExitCode, string Output, string Error);

    /// <summary>
    /// Passes null for whileRunning, so nothing is invoked while the child runs.
    /// </summary>
    internal static Result Run(string workingDirectory, IDictionary<string, string> environment, params string[] args) =>
        Run(workingDirectory, environment, null, args);

    /// <summary>Runs the host, calling whileRunning (if any) once it has started.</summary>
    internal static Result Run(string workingDirectory, IDictionary<string, string> environment, Action whileRunning, params string[] args)
    {
        // DOTNET_HOST_PATH is used when it is set, otherwise dotnet from PATH; the host dll
        // becomes the first argument and the caller's args follow it in order.
        var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            WorkingDirectory = workingDirectory,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        // The host dll is expected beside the test assembly, in AppContext.BaseDirectory.
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Castaway.Host.dll"));
        foreach (var arg in args) start.ArgumentList.Add(arg);
        // No sound device is needed; OpenAL's null driver stands in.
        start.Environment["ALSOFT_DRIVERS"] = "null";
        // The caller's variables are applied after ALSOFT_DRIVERS, so they can replace it; a null
        // dictionary adds nothing.
        foreach (var (key, value) in environment ?? new Dictionary<string, string>()) start.Environment[key] = value;
        using var process = Process.Start(start)!;
        // Both streams are drained asynchronously before any wait, so a child that fills a pipe
        // cannot stall while the test waits for it to exit.
        var output = process.StandardOutput.ReadToEndAsync();
        var error = process.StandardError.ReadToEndAsync();
        // whileRunning runs before the timed wait starts, so time spent inside it does not count
        // toward the 120-second limit.
        whileRunning?.Invoke();
        if (!process.WaitForExit(120_000))
        {
            // Kill(true) ends the whole process tree, and the exception names the arguments so the
            // stuck run can be identified.
            process.Kill(true);
            throw new TimeoutException("Host did not stop: " + string.Join(' ', args));
        }
        // Reading Result here waits for both streams to close, which happens once the child has
        // exited.
        return new(process.ExitCode, output.Result, error.Result);
    }

    internal static string Scratch()
    {
        // The "N" format gives 32 hex digits without dashes, so each call gets a fresh folder;
        // these tests never delete them.
        var dir = Path.Combine(Path.GetTempPath(), "castaway-host-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// A little-endian MIPS ELF32 executable with one PT_LOAD segment per (address, bytes) pair.
    /// </summary>
    internal static string WriteElf(string dir, uint entry, params (uint Address, byte[] Bytes)[] segments)
    {
        // Layout: a 52-byte ELF header, one 32-byte program header per segment, then the segment
        // bytes back to back. For example, two segments put the data at 52 + 64 = 116.
        int dataStart = 52 + 32 * segments.Length;
        var image = new byte[dataStart + segments.Sum(s => s.Bytes.Length)];
        "\u007fELF"u8.CopyTo(image);
        // ELF class 1 is 32-bit, data encoding 1 is little-endian, and identification version 1
        // follows.
        image[4] = 1; image[5] = 1; image[6] = 1;
        BinaryPrimitives.WriteUInt16LittleEndian(image.AsSpan(0x10), 2);   // ET_EXEC
        BinaryPrimitives.WriteUInt16LittleEndian(image.AsSpan(0x12), 8);   // EM_MIPS
        BinaryPrimitives.WriteUInt32LittleEndian(image.AsSpan(0x14), 1);
        BinaryPrimitives.WriteUInt32LittleEndian(image.AsSpan(0x18), entry);
        BinaryPrimitives.WriteUInt32LittleEndian(image.AsSpan(0x1C), 52);  // e_phoff
        BinaryPrimitives.WriteUInt16LittleEndian(image.AsSpan(0x28), 52);  // e_ehsize
        BinaryPrimitives.WriteUInt16LittleEndian(image.AsSpan(0x2A), 32);  // e_phentsize
        // e_phnum is set, but e_shoff and e_shnum stay zero, so the file has no section headers.
        BinaryPrimitives.WriteUInt16LittleEndian(image.AsSpan(0x2C), (ushort)segments.Length);
        int offset = dataStart;
        for (int i = 0; i < segments.Length; i++)
        {
            // Each program header sits at 52 + 32 * i, matching the e_phoff and e_phentsize
            // written above.
            var ph = image.AsSpan(52 + 32 * i);
            var (address, bytes) = segments[i];
            BinaryPrimitives.WriteUInt32LittleEndian(ph, 1);                // PT_LOAD
            BinaryPrimitives.WriteUInt32LittleEndian(ph[4..], (uint)offset);
            BinaryPrimitives.WriteUInt32LittleEndian(ph[8..], address);
            BinaryPrimitives.WriteUInt32LittleEndian(ph[12..], address);
            BinaryPrimitives.WriteUInt32LittleEndian(ph[16..], (uint)bytes.Length);
            // File size equals memory size, so no segment has a zero-filled tail; flags 7 are
            // read, write and execute, and p_align stays zero.
            BinaryPrimitives.WriteUInt32LittleEndian(ph[20..], (uint)bytes.Length);
            BinaryPrimitives.WriteUInt32LittleEndian(ph[24..], 7);
            bytes.CopyTo(image, offset);
            offset += bytes.Length;
        }
        // The name is always test.elf, so a second call in the same folder overwrites the first
        // file.
        var path = Path.Combine(dir, "test.elf");
        File.WriteAllBytes(path, image);
        return path;
    }

    /// <summary>jr ra; nop at 0x100000 and 0x100008: the segment the game's entry sits in.</summary>
    internal static string GameElf(string dir) => WriteElf(dir, 0x100008,
        (0x100000, [0x08, 0x00, 0xE0, 0x03, 0, 0, 0, 0, 0x08, 0x00, 0xE0, 0x03, 0, 0, 0, 0]));
}

public class BootTests
{
    /// <summary>A windowed run's environment: llvmpipe's OpenGL 4.6, then the given variables.</summary>
    static Dictionary<string, string> Windowed(params (string Key, string Value)[] variables)
    {
        // The Mesa version overrides go in first, so a caller's variables of the same name replace
        // them.
        var environment = new Dictionary<string, string> { ["MESA_GL_VERSION_OVERRIDE"] = "4.6", ["MESA_GLSL_VERSION_OVERRIDE"] = "460" };
        foreach (var (key, value) in variables) environment[key] = value;
        return environment;
    }

    [Fact]
    public void HeadlessBootRunsTheFramesAndWritesTheSnapshot()
    {
        var dir = Host.Scratch();
        var elf = Host.GameElf(dir);
        // A snapshot is asked for at frame 2 of 3; the host writes it under Snapshots in its
        // working folder, and Assert.Single also checks that only one was made.
        var run = Host.Run(dir, null, "--elf", elf, "--headless-frames", "3", "--snapshot-frame", "2");
        Assert.True(run.ExitCode == 0, run.Output + run.Error);
        Assert.Contains("Mode: Headless", run.Output);
        var snapshot = Assert.Single(Directory.GetDirectories(Path.Combine(dir, "Snapshots"), "frame_2_*"));
        Assert.Contains("Frame 2 Snapshot", File.ReadAllText(Path.Combine(snapshot, "perf_profile.txt")));
        Assert.True(File.Exists(Path.Combine(snapshot, "sw_reference_dispfb1.bmp")));
    }

    [Fact]
    public void MissingElfPrintsItsErrorAndExitsWithOne()
    {
        var dir = Host.Scratch();
        // none.elf is never created, so the host must report the missing file itself.
        var run = Host.Run(dir, null, "--elf", Path.Combine(dir, "none.elf"), "--headless-frames", "1");
        Assert.Equal(1, run.ExitCode);
        Assert.Contains("ELF not found", run.Error);
    }

    [Fact]
    public void EntryWithoutAFunctionWritesTheFaultSnapshot()
    {
        // 0x700000 is outside the recompiled range, so the dispatcher reports it missing and the
        // fault writer captures the guest state.
        var dir = Host.Scratch();
        // A segment of 16 zero bytes at 0x700000 makes the entry address load without matching any
        // recompiled function.
        var elf = Host.WriteElf(dir, 0x700000, (0x700000, new byte[16]));
        var run = Host.Run(dir, null, "--elf", elf, "--headless-frames", "5");
        Assert.True(run.ExitCode == 0, run.Output + run.Error);
        var zip = Assert.Single(Directory.GetFiles(Path.Combine(dir, "Diagnostics"), "Castaway-fault-*.zip"));
        using var archive = ZipFile.OpenRead(zip);
        using var context = JsonDocument.Parse(archive.GetEntry("context.json")!.Open());
        Assert.Equal(0x700000u, context.RootElement.GetProperty("TargetPc").GetUInt32());
        // The dumped ram.bin must be 0x2000000 bytes, which is 32 MiB.
        Assert.Equal(0x2000000, archive.GetEntry("ram.bin")!.Length);
    }

    [Fact]
    public void TraceBinaryWritesRecordsThatTraceDiffReads()
    {
        var dir = Host.Scratch();
        var elf = Host.GameElf(dir);
        var trace = Path.Combine(dir, "trace", "host.bin");
        // The trace is capped at 64 records, which is why the count is checked within 1..64; the
        // first record must be event type 0 at the entry address 0x100008.
        var run = Host.Run(dir, null, "--elf", elf, "--headless-frames", "2", "--trace-binary", trace, "--trace-max-records", "64");
        Assert.True(run.ExitCode == 0, run.Output + run.Error);
        var records = TraceDiffCommand.ReadTrace(trace);
        Assert.InRange(records.Length, 1, 64);
        Assert.Equal(0x100008u, records[0].GuestPc);
        Assert.Equal(0u, records[0].EventType);
    }

    [Fact]
    public void WindowedRunRendersUntilMaxFrames()
    {
        var dir = Host.Scratch();
        var elf = Host.GameElf(dir);
        // CASTAWAY_LAN_SESSAO is set to "off" here; --fps 0 and --max-frames 3 keep the windowed
        // run short, and the output lines confirm the context, the renderer and the frame count.
        var run = Host.Run(dir, Windowed(("CASTAWAY_LAN_SESSAO", "off")), "--elf", elf, "--max-frames", "3", "--fps", "0", "--renderer", "opengl");
        Assert.True(run.ExitCode == 0, run.Output + run.Error);
        Assert.Contains("OpenGL Context: 4.6", run.Output);
        Assert.Contains("Renderer: OpenGl", run.Output);
        Assert.Contains("Stopped after 3 frame(s)", run.Output);
    }

    [Fact]
    public void WindowedRunUnderALanSessionPlaysOnThePlayersCampaignCopy()
    {
        var dir = Host.Scratch();
        var elf = Host.GameElf(dir);
        // A save placed in the plain Saves folder must show up, byte for byte, in the player's
        // campaign copy.
        Directory.CreateDirectory(Path.Combine(dir, "Saves", "mc0", "BASLUS-21664"));
        File.WriteAllBytes(Path.Combine(dir, "Saves", "mc0", "BASLUS-21664", "TSC5SV"), [1, 2, 3]);
        Directory.CreateDirectory(Path.Combine(dir, "data"));
        // A fresh id for CASTAWAY_LAN_JOGADOR keeps the campaign folder unique to this run.
        var player = Guid.NewGuid().ToString("N");
        var run = Host.Run(dir, Windowed(("XDG_DATA_HOME", Path.Combine(dir, "data")),
            ("CASTAWAY_LAN_SESSAO", Guid.NewGuid().ToString("N")), ("CASTAWAY_LAN_JOGADOR", player)), "--elf", elf, "--max-frames", "3", "--fps", "0");
        Assert.True(run.ExitCode == 0, run.Output + run.Error);
        // The campaign folder is found under XDG_DATA_HOME, which points into the scratch folder,
        // so the test never touches the real user data folder.
        var campaign = Path.Combine(dir, "data", "Castaway", "LAN", "Campaigns", player);
        Assert.Equal([1, 2, 3], File.ReadAllBytes(Path.Combine(campaign, "mc0", "BASLUS-21664", "TSC5SV")));
        // The memory cards open in the campaign: its mc1 is made there, none in the plain Saves.
        Assert.True(Directory.Exists(Path.Combine(campaign, "mc1")));
        Assert.False(Directory.Exists(Path.Combine(dir, "Saves", "mc1")));
    }

    [Fact]
    public void F11InAWindowedRunWritesTheNextFramesSnapshot()
    {
        var dir = Host.Scratch();
        var elf = Host.GameElf(dir);
        var run = Host.Run(dir, Windowed(("CASTAWAY_LAN_SESSAO", "off")), () =>
        {
            // The key is sent only once a window titled "Static Recompilation" exists and has
            // focus; this needs an X display, as the assertion message says.
            using var xdotool = Process.Start("xdotool", ["search", "--sync", "--name", "Static Recompilation", "windowfocus", "--sync", "key", "F11"]);
            Assert.True(xdotool.WaitForExit(30_000) && xdotool.ExitCode == 0, "xdotool (needs xvfb-run)");
        }, "--elf", elf, "--max-frames", "150", "--fps", "30", "--renderer", "opengl");
        Assert.True(run.ExitCode == 0, run.Output + run.Error);
        var snapshot = Assert.Single(Directory.GetDirectories(Path.Combine(dir, "Snapshots"), "frame_*"));
        Assert.True(File.Exists(Path.Combine(snapshot, "perf_profile.txt")));
    }
}

public class ModToolTests
{
    /// <summary>Data/DVD/DATA/textures.arc holding two assets, in the layout AssetPacks reads.</summary>
    static string Disc()
    {
        var dir = Host.Scratch();
        var data = Path.Combine(dir, "Data", "DVD", "DATA");
        Directory.CreateDirectory(data);
        using var arc = new MemoryStream();
        using var w = new BinaryWriter(arc, Encoding.Latin1);
        // The four zero words reserve 16 bytes, so the first asset starts at offset 16 and the
        // second at 16 + 3 = 19, matching the entries below.
        w.Write(0); w.Write(0); w.Write(0); w.Write(0);
        w.Write(new byte[] { 1, 2, 3 });
        w.Write(new byte[] { 4, 5 });
        int footer = (int)arc.Position;
        w.Write(2);
        foreach (var (id, offset, size, name) in new[] { (0x11, 16, 3, "grass.tex"), (0x22, 19, 2, "sand.tex") })
        {
            w.Write(id); w.Write(offset); w.Write(size);
            w.Write(Encoding.Latin1.GetBytes(name)); w.Write((byte)0);
            w.Write(0L);
        }
        arc.Position = 0;
        // After seeking back to the start, the footer offset (16 + 3 + 2 = 21) overwrites the
        // first reserved word.
        w.Write(footer);
        File.WriteAllBytes(Path.Combine(data, "textures.arc"), arc.ToArray());
        return dir;
    }

    [Fact]
    public void ModListListsTheEntriesWithAndWithoutAFilter()
    {
        var dir = Disc();
        var all = Host.Run(dir, null, "--mod-list", "Textures");
        Assert.Equal(0, all.ExitCode);
        // Each line holds the id as eight hex digits, the size and the name, separated by tabs;
        // the "sand" filter keeps only the matching entry.
        Assert.Equal(["00000011\t3\tgrass.tex", "00000022\t2\tsand.tex"], all.Output.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
        var some = Host.Run(dir, null, "--mod-list", "Textures", "sand");
        Assert.Equal("00000022\t2\tsand.tex", some.Output.Trim());
    }

    [Fact]
    public void ModExportWritesTheBytesAndRefusesToOverwrite()
    {
        var dir = Disc();
        var output = Path.Combine(dir, "out");
        // The group is given in lower case, yet the file lands under out/Textures, named by its id
        // with a .bin extension.
        Assert.Equal(0, Host.Run(dir, null, "--mod-export", "textures", "00000011", output).ExitCode);
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(output, "Textures", "00000011.bin")));
        // The second export must fail with exit code 1 and leave the first file's bytes as they
        // were.
        var again = Host.Run(dir, null, "--mod-export", "textures", "00000011", output);
        Assert.Equal(1, again.ExitCode);
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(output, "Textures", "00000011.bin")));
    }

    [Fact]
    public void MissingGroupOrArchivePrintsTheErrorAndExitsWithOne()
    {
        var dir = Disc();
        // An unknown group fails, and its error must mention Textures.
        var group = Host.Run(dir, null, "--mod-list", "Nothing");
        Assert.Equal(1, group.ExitCode);
        Assert.Contains("Textures", group.Error);
        // Models has no archive in this disc, so the run must fail with some error text.
        var archive = Host.Run(dir, null, "--mod-list", "Models");
        Assert.Equal(1, archive.ExitCode);
        Assert.NotEmpty(archive.Error.Trim());
    }
}

public class UpgradeTests
{
    [Fact]
    public void UpgradeRenamesTheOldNamesAndKeepsAnExistingKeysIni()
    {
        // The upgrade works on the folder the host runs from, which here is the test's own.
        var root = AppContext.BaseDirectory;
        string keys = Path.Combine(root, "Keys.ini"), oldKeys = Path.Combine(root, "Teclas.ini");
        string profiles = Path.Combine(root, "Profiles"), oldProfiles = Path.Combine(root, "Perfis");
        try
        {
            // The first run must move Teclas.ini to Keys.ini and the Perfis folder to Profiles,
            // contents included.
            File.WriteAllText(oldKeys, "Cross = Z");
            Directory.CreateDirectory(oldProfiles);
            File.WriteAllText(Path.Combine(oldProfiles, "p.json"), "{}");
            Assert.Equal(0, Host.Run(root, null, "--upgrade-install").ExitCode);
            Assert.Equal("Cross = Z", File.ReadAllText(keys));
            Assert.False(File.Exists(oldKeys));
            Assert.True(File.Exists(Path.Combine(profiles, "p.json")));
            Assert.False(Directory.Exists(oldProfiles));

            // With Keys.ini already present, a second run must keep its contents and leave the old
            // file where it is.
            File.WriteAllText(oldKeys, "Cross = X");
            Assert.Equal(0, Host.Run(root, null, "--upgrade-install").ExitCode);
            Assert.Equal("Cross = Z", File.ReadAllText(keys));
            Assert.True(File.Exists(oldKeys));
        }
        finally
        {
            // Cleanup removes every name the run could create, because the test writes into the
            // shared output folder rather than a scratch one.
            File.Delete(keys);
            File.Delete(oldKeys);
            if (Directory.Exists(profiles)) Directory.Delete(profiles, true);
            if (Directory.Exists(oldProfiles)) Directory.Delete(oldProfiles, true);
        }
    }
}
