using System.Buffers.Binary;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Castaway.Host.Lan;

namespace Castaway.Host.Tests;

/// <summary>
/// One console LAN room run as the README starts it (`dotnet Castaway.Host.dll --lan-test` or
/// `--teste-lan`) in its own scratch folder: its `Saves` folder and its LAN profiles (HOME) are
/// the test's, and its console is driven through standard input and output.
/// </summary>
internal sealed class LanProcess : IDisposable
{
    /// <summary>
    /// Exit and Dispose both act on this child; Dispose kills it only if it is still running.
    /// </summary>
    private readonly Process _process;
    /// <summary>
    /// Everything the child prints on standard output and error goes here, and the same object is
    /// the lock and monitor that Pipe pulses and WaitFor waits on.
    /// </summary>
    private readonly StringBuilder _output = new();
    /// <summary>
    /// Index into _output where the next WaitFor starts searching, so a later wait can't succeed on
    /// text an earlier wait already matched, such as an older status line.
    /// </summary>
    private int _seen;

    internal LanProcess(string flag, string folder)
    {
        Directory.CreateDirectory(Path.Combine(folder, "Saves"));
        // Uses the dotnet host named by DOTNET_HOST_PATH when it is set, otherwise dotnet from
        // PATH.
        var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            WorkingDirectory = folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
            StandardOutputEncoding = Encoding.UTF8,
        };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Castaway.Host.dll"));
        start.ArgumentList.Add(flag);
        // HOME, XDG_DATA_HOME and LOCALAPPDATA all point into the scratch folder, so LAN profiles
        // land there on each platform rather than in the user's own folders.
        start.Environment["HOME"] = folder;
        start.Environment["XDG_DATA_HOME"] = Path.Combine(folder, "data");
        start.Environment["LOCALAPPDATA"] = Path.Combine(folder, "data");
        _process = Process.Start(start)!;
        // Both streams are drained on background tasks into the same buffer, so the pipes keep
        // being emptied and WaitFor can match a message from either stream.
        _ = Task.Run(() => Pipe(_process.StandardOutput));
        _ = Task.Run(() => Pipe(_process.StandardError));
    }

    /// <summary>
    /// Copies chunks of up to 512 chars until the stream ends (Read returns 0), appending under the
    /// lock and waking every waiter.
    /// </summary>
    private void Pipe(StreamReader reader)
    {
        var buffer = new char[512];
        int read;
        while ((read = reader.Read(buffer, 0, buffer.Length)) > 0)
            lock (_output) { _output.Append(buffer, 0, read); Monitor.PulseAll(_output); }
    }

    internal void Send(string line)
    {
        // Each call answers one prompt: WriteLine adds the newline and Flush hands it to the child
        // at once; an empty string acts as pressing Enter.
        _process.StandardInput.WriteLine(line);
        _process.StandardInput.Flush();
    }

    /// <summary>Waits for the pattern in the output not yet consumed, and consumes up to its end.</summary>
    internal Match WaitFor(string pattern)
    {
        // The deadline is 30 seconds from the call, not from each wakeup, and matching always
        // starts at _seen.
        var regex = new Regex(pattern);
        var deadline = DateTime.UtcNow.AddSeconds(30);
        lock (_output)
        {
            while (true)
            {
                var match = regex.Match(_output.ToString(), _seen);
                if (match.Success) { _seen = match.Index + match.Length; return match; }
                var left = deadline - DateTime.UtcNow;
                if (left <= TimeSpan.Zero) throw new TimeoutException($"No /{pattern}/ in:\n{_output.ToString()[_seen..]}");
                // Wait releases the lock until Pipe pulses or the time left runs out; a pulse
                // without a match just loops back to try again.
                Monitor.Wait(_output, left);
            }
        }
    }

    internal int Exit()
    {
        // Once standard input is closed the child reads no more answers; it must stop within 30
        // seconds or this throws, and the tests expect 0 after quit and 1 after a refused input.
        _process.StandardInput.Close();
        if (!_process.WaitForExit(30_000)) throw new TimeoutException("The LAN console did not stop.");
        return _process.ExitCode;
    }

    public void Dispose()
    {
        // Kills the whole process tree when a test fails before Exit, so a room left running
        // doesn't hold the LAN port.
        if (!_process.HasExited) _process.Kill(true);
        _process.Dispose();
    }

    internal static string Scratch()
    {
        // A new folder per call; the GUID in N format is 32 hex digits with no dashes.
        var dir = Path.Combine(Path.GetTempPath(), "castaway-lan-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Writes a memory-card save (mc0/BASLUS-21664/TSC5SV) whose neighbourhood at 0x8000 holds one
    /// Sim object, compressed as literal-only LZSS, as SavedSims reads it.
    /// </summary>
    internal static void WriteSave(string folder, string first, string last, ushort entry)
    {
        // The data block starts with a 16-byte header and the record follows it at offset 16.
        const int objects = 1, offset = 16;
        // First name as UTF-16 from byte 11 and last name from byte 75, so a first name has 64
        // bytes, 32 UTF-16 units.
        var record = new byte[139];
        "resU"u8.CopyTo(record);
        BinaryPrimitives.WriteUInt32LittleEndian(record.AsSpan(4), 0x1234);
        record[8] = 0xED; record[9] = 0xFE; record[10] = 0x07;
        Encoding.Unicode.GetBytes(first).CopyTo(record, 11);
        Encoding.Unicode.GetBytes(last).CopyTo(record, 75);
        var data = new byte[offset + record.Length];
        "resU"u8.CopyTo(data);
        // With objects = 1 these words land at 4, 8 and 12: 36 (offset + 20), 147 (record length +
        // 8) and the entry number.
        BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(4 * objects), offset + 20);
        BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(8 * objects), record.Length + 8);
        BinaryPrimitives.WriteUInt16LittleEndian(data.AsSpan(12 * objects), entry);
        record.CopyTo(data, offset);
        var packed = new List<byte>();
        // Literal-only packing: each group is a 0xFF flag byte and up to eight bytes copied as
        // they are. The 155 data bytes make 19 full groups and one of 3, so packed is 19 × 9 + 4 =
        // 175 bytes.
        for (int i = 0; i < data.Length; i += 8)
        {
            packed.Add(0xFF);
            packed.AddRange(data.Skip(i).Take(8));
        }
        // The header sits at 0x8000 with the packed stream right after its 28 bytes; everything
        // before 0x8000 stays zero.
        var file = new byte[0x8000 + 28 + packed.Count];
        var header = file.AsSpan(0x8000);
        // Header words: 1 at 0, stream offset 28 at 4, unpacked length 155 at 8, packed length 175
        // at 12 and the object count at 24; bytes 16 to 23 stay zero.
        BinaryPrimitives.WriteInt32LittleEndian(header, 1);
        BinaryPrimitives.WriteInt32LittleEndian(header[4..], 28);
        BinaryPrimitives.WriteInt32LittleEndian(header[8..], data.Length);
        BinaryPrimitives.WriteInt32LittleEndian(header[12..], packed.Count);
        BinaryPrimitives.WriteInt32LittleEndian(header[24..], objects);
        packed.CopyTo(file, 0x8000 + 28);
        // Written under the folder's Saves, which the console finds because that folder is its
        // working directory.
        var path = Path.Combine(folder, "Saves", "mc0", "BASLUS-21664", "TSC5SV");
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllBytes(path, file);
    }
}

/// <summary>The console rooms all listen on the LAN port, so they run one at a time.</summary>
[CollectionDefinition("LAN console port", DisableParallelization = true)]
public sealed class LanConsolePort;

/// <summary>
/// Joins the collection above, so these rooms never run while another console test is listening.
/// </summary>
[Collection("LAN console port")]
public sealed class LanConsoleTests
{
    /// <summary>Answers the language, character and room questions; Enter takes the flag's language.</summary>
    private static LanProcess Start(string flag, string name)
    {
        // Waits for the first prompt marker, then writes the three answers back to back; the
        // console reads them in order.
        var console = new LanProcess(flag, LanProcess.Scratch());
        console.WaitFor("=>");
        console.Send("");
        console.Send(name);
        console.Send("");
        return console;
    }

    private static (LanProcess Host, LanProcess Guest) Session(string flag, string code, string ready)
    {
        var host = Start(flag, "Ana");
        host.Send("1");
        // The host answers 1 to open a room; the group captures the six digits after the code
        // label, e.g. "Room code: 483920" gives 483920.
        string room = host.WaitFor(code + @"(\d{6})").Groups[1].Value;
        // The guest starts only after the code is printed, so the room is already listening; it
        // answers 2 to join, then the address, the code and the ready word.
        var guest = Start(flag, "Bia");
        guest.Send("2");
        guest.Send("127.0.0.1");
        guest.Send(room);
        guest.Send(ready);
        return (host, guest);
    }

    [Fact]
    public void EnglishRoomSharesMovementWithTheJoinedPlayer()
    {
        var (host, guest) = Session("--lan-test", "Room code: ", "ready");
        using (host) using (guest)
        {
            // Each side first sees its own status with both players counted, 2/8.
            guest.WaitFor(@"Area 1 \| 2/8 \| Bia \(Sim\) \| Playing");
            host.Send("walk");
            // After one walk the host is at X 1 and sees Bia still at X 0; the guest's next status
            // must show Ana at X 1.
            host.WaitFor(@"Area 1 \| 2/8 \| Ana \(Sim\) \| Playing \| world running \| X 1\s+Nearby: Bia \(Sim, Playing, X 0\)");
            guest.Send("status");
            guest.WaitFor(@"Nearby: Ana \(Sim, Playing, X 1\)");
            guest.Send("dance");
            // An unknown action only prints a message; the session goes on and both sides still
            // quit with 0.
            guest.WaitFor(@"Unknown action\.");
            guest.Send("quit");
            host.Send("quit");
            Assert.Equal(0, guest.Exit());
            Assert.Equal(0, host.Exit());
        }
    }

    [Fact]
    public void PortugueseRoomSharesTravelWithTheJoinedPlayer()
    {
        var (host, guest) = Session("--teste-lan", "Código da sala: ", "pronto");
        using (host) using (guest)
        {
            guest.WaitFor(@"Área 1 \| 2/8 \| Bia \(Sim\) \| Jogando");
            guest.Send("estado");
            guest.WaitFor(@"Perto: Ana \(Sim, Jogando, X 0\)");
            // Travel takes two steps: ir 5 starts loading area 5 and pronto completes it.
            host.Send("ir 5");
            host.WaitFor(@"Área 1 → área 5 carregando \(digite pronto\)");
            host.Send("pronto");
            host.WaitFor(@"Área 5 \| 2/8 \| Ana");
            guest.Send("estado");
            // The guest stays in area 1 and, with the host now in area 5, sees nobody nearby.
            guest.WaitFor(@"Área 1 \| 2/8 \| Bia \(Sim\) \| Jogando \| mundo rodando \| X 0\s+Perto: ninguém");
            guest.Send("sair");
            host.Send("sair");
            Assert.Equal(0, guest.Exit());
            Assert.Equal(0, host.Exit());
        }
    }

    [Fact]
    public void WrongRoomCodeIsRefused()
    {
        using var host = Start("--lan-test", "Ana");
        host.Send("1");
        host.WaitFor(@"Room code: \d{6}");
        using var guest = Start("--lan-test", "Bia");
        guest.Send("2");
        guest.Send("127.0.0.1");
        // Room codes run from 100000 to 999999.
        guest.Send("000000");
        // Only the refused guest exits with 1; the host keeps running and quits with 0.
        guest.WaitFor(@"Invalid room code, version or profile\.");
        Assert.Equal(1, guest.Exit());
        host.Send("quit");
        Assert.Equal(0, host.Exit());
    }

    [Fact]
    public void MistakesTheConsoleChecksPrintTheirMessageAndExitWithOne()
    {
        using (var badIp = Start("--lan-test", "Ana"))
        {
            badIp.Send("2");
            badIp.Send("not-an-ip");
            badIp.WaitFor(@"Invalid IP\.");
            Assert.Equal(1, badIp.Exit());
        }
        using (var noRoom = Start("--lan-test", "Ana"))
        {
            noRoom.Send("2");
            noRoom.Send("127.0.0.1");
            noRoom.Send("123456");
            noRoom.WaitFor("Connection refused");
            Assert.Equal(1, noRoom.Exit());
        }
        // 71 characters is over the name length the console accepts, so it stops right after the
        // name answer.
        using (var longName = Start("--lan-test", new string('x', 71)))
        {
            longName.WaitFor(@"Invalid name\.");
            Assert.Equal(1, longName.Exit());
        }
        string folder = LanProcess.Scratch();
        LanProcess.WriteSave(folder, "Ana", "Silva", 7);
        using var badSim = new LanProcess("--lan-test", folder);
        badSim.WaitFor("=>");
        badSim.Send("");
        // Only one saved Sim is listed, so answering 2 to the Sim question is out of range.
        badSim.Send("2");
        badSim.WaitFor(@"Invalid Sim choice\.");
        Assert.Equal(1, badSim.Exit());
    }

    [Fact]
    public void SavedSimsAreOfferedAsCharacters()
    {
        string folder = LanProcess.Scratch();
        LanProcess.WriteSave(folder, "Ana", "Silva", 7);
        using var host = new LanProcess("--lan-test", folder);
        host.WaitFor("=>");
        host.Send("");
        // A saved Sim is listed by first and last name, and Enter picks number 1.
        host.WaitFor(@"1\. Ana Silva\s+Choose your Sim \[Enter = 1, 0 = test character\]");
        // Enter takes Sim 1, the next Enter answers the room question and 1 opens a room; the
        // status then shows the saved name and one player, 1/8.
        host.Send("");
        host.Send("");
        host.Send("1");
        host.WaitFor(@"Room code: \d{6}");
        host.Send("status");
        host.WaitFor(@"Area 1 \| 1/8 \| Ana Silva \(Sim\)");
        host.Send("quit");
        Assert.Equal(0, host.Exit());
    }
}

public sealed class LanInGameTests
{
    [Fact]
    public async Task PanelCommandsHostAndJoinARoom()
    {
        string root = LanProcess.Scratch();
        using var host = new InGameLan(Path.Combine(root, "host"), Path.Combine(root, "host-lan"));
        using var guest = new InGameLan(Path.Combine(root, "guest"), Path.Combine(root, "guest-lan"));
        using var stranger = new InGameLan(Path.Combine(root, "stranger"), Path.Combine(root, "stranger-lan"));

        // Port 0 goes in and the status carries the port actually used, which both joins then
        // target.
        PanelStatus hosted = await host.Command(new PanelCommand("host", Port: 0));
        Assert.True(hosted.Connected && hosted.IsHost, hosted.Message);
        Assert.Matches(@"^\d{6}$", hosted.Code);

        // A wrong code is refused, and the panel's message comes back in Portuguese.
        PanelStatus refused = await stranger.Command(new PanelCommand("join", "127.0.0.1", hosted.Port, "000000"));
        Assert.False(refused.Connected);
        Assert.Equal("Código da sala, versão ou perfil inválido.", refused.Message);

        PanelStatus joined = await guest.Command(new PanelCommand("join", "127.0.0.1", hosted.Port, hosted.Code));
        Assert.True(joined.Connected, joined.Message);
        Assert.Equal(2, joined.Players);
        // The host's pump takes the world's view and sees the guest.
        for (int i = 0; i < 100 && host.Status.Players != 2; i++) await Task.Delay(50);
        Assert.Equal(2, host.Status.Players);

        // After leave the guest is disconnected, and the same polling waits for the host's count
        // to drop back to 1.
        PanelStatus left = await guest.Command(new PanelCommand("leave"));
        Assert.False(left.Connected);
        for (int i = 0; i < 100 && host.Status.Players != 1; i++) await Task.Delay(50);
        Assert.Equal(1, host.Status.Players);
    }
}
