using System.Diagnostics;
using Castaway.Runtime;

namespace Castaway.Launcher.Tests;

// Runs the launcher's net48 exe under mono; the bind tests need a display (xvfb-run -a) and xdotool.
public class LauncherTests
{
#if DEBUG
    const string Config = "Debug";
#else
    const string Config = "Release";
#endif
    static readonly string Repo = FindRepo();
    static string Exe => Path.Combine(Repo, "006_CastawayLauncher", "bin", Config, "net48", "Castaway.Launcher.exe");

    static string FindRepo()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "006_CastawayLauncher"))) dir = dir.Parent;
        return dir.FullName;
    }

    static string TempDir() => Directory.CreateTempSubdirectory("castaway-launcher-").FullName;

    static Process Start(string file, string dir, params string[] args)
    {
        var info = new ProcessStartInfo(file) { WorkingDirectory = dir, RedirectStandardOutput = true };
        foreach (var arg in args) info.ArgumentList.Add(arg);
        return Process.Start(info);
    }

    static int Finish(Process process, int seconds = 30)
    {
        using (process)
        {
            Assert.True(process.WaitForExit(seconds * 1000), "timed out");
            return process.ExitCode;
        }
    }

    // Starts `bind <action>` in dir (so it writes dir/Keys.ini) and types the key into its window.
    static int Bind(string dir, string action, string xKey)
    {
        var launcher = Start("mono", dir, Exe, "bind", action);
        var search = Start("xdotool", dir, "search", "--sync", "--name", "Castaway: " + action);
        var window = search.StandardOutput.ReadLine();
        Assert.Equal(0, Finish(search));
        Finish(Start("xdotool", dir, "windowfocus", "--sync", window));
        Finish(Start("xdotool", dir, "key", "--window", window, xKey));
        return Finish(launcher);
    }

    [Fact]
    public void CapturedKeyBecomesTheActionsLineInKeysIniThatTheRuntimeReads()
    {
        var dir = TempDir();
        var ini = Path.Combine(dir, "Keys.ini");
        File.WriteAllLines(ini, ["Cross = Z", "Circle = X"]);

        Assert.Equal(0, Bind(dir, "Cross", "q"));

        Assert.Equal(["Circle = X", "Cross = Q"], File.ReadAllLines(ini));
        var bindings = KeyboardBindings.Load(ini);
        Assert.Equal("Q", bindings.Describe("Cross"));
        Assert.Equal("X", bindings.Describe("Circle"));
    }

    [Fact]
    public void KeysNamedOtherwiseInWindowsFormsAreWrittenUnderTheirSilkNames()
    {
        var dir = TempDir();
        var ini = Path.Combine(dir, "Keys.ini");

        Assert.Equal(0, Bind(dir, "Cross", "1"));
        Assert.Equal(0, Bind(dir, "Select", "BackSpace"));
        Assert.Equal(0, Bind(dir, "Sprint", "Shift_L"));
        Assert.Equal(0, Bind(dir, "L1", "Page_Up"));

        Assert.Equal(["Cross = Number1", "Select = Backspace", "Sprint = ShiftLeft", "L1 = PageUp"], File.ReadAllLines(ini));
        var bindings = KeyboardBindings.Load(ini);
        Assert.Equal("Number1", bindings.Describe("Cross"));
        Assert.Equal("Backspace", bindings.Describe("Select"));
        Assert.Equal("ShiftLeft", bindings.Describe("Sprint"));
        Assert.Equal("PageUp", bindings.Describe("L1"));
    }

    [Fact]
    public void KeyTheRuntimeRefusesLeavesKeysIniAlone()
    {
        var dir = TempDir();
        var ini = Path.Combine(dir, "Keys.ini");
        File.WriteAllLines(ini, ["Cross = Z"]);

        Assert.Equal(1, Bind(dir, "Cross", "F4"));

        Assert.Equal(["Cross = Z"], File.ReadAllLines(ini));
    }

    [Fact]
    public void PlayRunsTheHostWithItsOptionsLogsBannerAndOutputAndReturnsItsExitCode()
    {
        var host = Path.Combine(Repo, "002_CastawayHost", "bin", Config, "net10.0", "Castaway.Host.dll");
        Assert.True(File.Exists(host), "build 002_CastawayHost first: " + host);
        var dir = TempDir();
        var elf = Path.Combine(dir, "missing.elf");
        var log = Path.Combine(dir, "game.log");

        Assert.Equal(1, Finish(Start("mono", dir, Exe, "play", "dotnet", host, "--elf", elf, "--log", log), 120));

        var lines = File.ReadAllLines(log);
        Assert.Equal("[Castaway] Experimental build v29", lines[0]);
        Assert.Contains($"[Castaway.Host] ELF not found: {elf}", lines);
    }
}
