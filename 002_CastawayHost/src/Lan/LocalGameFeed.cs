/*
 * Creates an empty session file named by a fresh GUID and starts the PowerShell launcher with that
 * GUID and the player settings in its environment. It then polls the file for the two-byte records
 * GamePublisher appends. Read starts in the constructor and hands each valid record to the publish
 * callback. Its finally block sends one null reading with its own time limit. TargetArea writes
 * the chosen area into a one-byte side file. DisposeAsync cancels polling, waits for Read, and
 * deletes both files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

using Castaway.Runtime;

namespace Castaway.Host.Lan;

/// <summary>Starts the game launcher and forwards the readings it writes to the session file.</summary>
internal sealed class LocalGameFeed : IAsyncDisposable
{
    private readonly Task _reader;
    private readonly string _file;
    private Process? _launcher;
    private readonly System.Func<GameReading?, CancellationToken, Task> _publish;
    public System.Guid Id => _id; private readonly System.Guid _id = System.Guid.NewGuid();
    private readonly CancellationTokenSource _stop = new();
    private int _lastTarget = -1;
    private readonly object _controlLock = new();
    public bool Finished => _reader.IsCompleted;

    public LocalGameFeed(System.Func<GameReading?, CancellationToken, Task> publish)
    {
        _publish = publish;
        _file = GamePublisher.SessionFile(_id);
        // CreateNew throws if the file already exists. The empty block closes it at once, leaving
        // a file that GamePublisher can open with FileMode.Open.
        Directory.CreateDirectory(Path.GetDirectoryName(_file)!);
        using (new FileStream(_file,
            FileMode.CreateNew, FileAccess.Write, FileShare.Read | FileShare.Write | FileShare.Delete)) { }
        // Read opens the file with FileMode.Open, so it must start after the file is created.
        _reader = Read();
    }

    public void TargetArea(int area)
    {
        lock (_controlLock)
        {
            // _lastTarget starts at -1, so the first real area is always written; repeated areas
            // are skipped.
            if (area == _lastTarget || Finished) return;
            using var file = new FileStream(_file + ".area", FileMode.OpenOrCreate,
                FileAccess.Write, FileShare.Read | FileShare.Write | FileShare.Delete);
            // OpenOrCreate does not truncate, so each call overwrites byte 0. An out-of-range
            // value such as 40 is written as 0.
            file.WriteByte(area is >= 1 and <= 30 ? (byte)area : (byte)0);
            _lastTarget = area;
        }
    }

    public void OpenLauncher(System.Guid player, bool visitor, AvatarKind kind)
    {
        if (!OperatingSystem.IsWindows()) throw new System.InvalidOperationException("O launcher do jogo usa Windows.");
        var directory = System.AppContext.BaseDirectory;
        var script = Path.Combine(directory, "Castaway-PC.ps1");
        if (!File.Exists(script)) throw new FileNotFoundException("Launcher ausente.", script);
        var powerShell = new ProcessStartInfo("powershell.exe") { WorkingDirectory = directory, UseShellExecute = false };
        foreach (var argument in new[] { "-NoLogo", "-NoProfile", "-STA", "-ExecutionPolicy", "Bypass", "-File", script })
            powerShell.ArgumentList.Add(argument);
        // This is the same name as GamePublisher.Variable, and it holds the GUID in the same "N"
        // format that FromEnvironment parses.
        powerShell.Environment["CASTAWAY_LAN_SESSAO"] = _id.ToString("N");
        powerShell.Environment["CASTAWAY_LAN_JOGADOR"] = player.ToString("N");
        powerShell.Environment["CASTAWAY_LAN_VISITANTE"] = visitor ? "1" : "0";
        powerShell.Environment["CASTAWAY_LAN_MACACO"] = kind == AvatarKind.Macaco ? "1" : "0";
        _launcher = Process.Start(powerShell) ?? throw new IOException("O launcher não iniciou.");
        _launcher.EnableRaisingEvents = true;
        // The HasExited check covers a launcher that exits before the handler is attached.
        _launcher.Exited += (_, _) => { if (!Finished) _stop.Cancel(); };
        if (_launcher.HasExited) _stop.Cancel();
    }

    private async Task Read()
    {
        try
        {
            using var stream = new FileStream(_file, FileMode.Open, FileAccess.Read,
                FileShare.Read | FileShare.Write | FileShare.Delete);
            // Partial reads accumulate in count until both bytes of a record are present.
            byte[] record = new byte[2]; int count = 0;
            while (!_stop.IsCancellationRequested)
            {
                int read = stream.Read(record, count, record.Length - count);
                // Zero bytes means the publisher has not written yet. The loop polls every 120 ms,
                // and on stop Task.Delay throws OperationCanceledException, which is caught below.
                if (read == 0) { await Task.Delay(120, _stop.Token); continue; }
                count += read;
                if (count < record.Length) continue;
                count = 0;
                // Reading stops on the end marker or on an invalid record, for example an area
                // byte of 31.
                if (record[0] == 255) break;
                var reading = new GameReading((GameScreen)record[0], record[1]);
                if (!reading.Valid) break;
                await _publish(reading, _stop.Token);
            }
        }
        catch (Exception ex) when (ex is IOException or OperationCanceledException or SocketException
            or UnauthorizedAccessException or ObjectDisposedException) { }
        finally
        {
            try
            {
                // _stop may already be cancelled here, so the final null publish gets a separate
                // two-second token.
                using var limitation = new CancellationTokenSource(System.TimeSpan.FromSeconds(2));
                await _publish(null, limitation.Token);
            }
            catch (Exception ex) when (ex is IOException or OperationCanceledException
                or SocketException or ObjectDisposedException) { }
        }
    }

    public async ValueTask DisposeAsync()
    {
        _stop.Cancel();
        await _reader;
        _launcher?.Dispose();
        // Only IOException is caught, so other failures from File.Delete propagate out of
        // DisposeAsync.
        try { File.Delete(_file); } catch (IOException) { }
        try { File.Delete(_file + ".area"); } catch (IOException) { }
        _stop.Dispose();
    }
}
