/*
 * Turns raw per-frame game values into a screen code plus the last area read, and appends each
 * change to a per-session file as a two-byte record. The session GUID comes from an environment
 * variable, and the launcher flags come from two more. ObserveFrame drops repeats and hands
 * readings to a bounded channel. A background task opens the existing file, seeks to its end, and
 * writes and flushes each record. Dispose completes the channel and waits for that task, which
 * then appends the 255,0 end marker.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

using Castaway.Runtime;
using Environment = System.Environment;

namespace Castaway.Host.Lan;

/// <summary>One screen reading of the running game and the last area it read.</summary>
internal sealed record GameReading(GameScreen Screen, int LastLotRead)
{
    /// <summary>
    /// The uint cast rejects negative areas as well, because -1 becomes 4294967295 and fails the
    /// "&lt;= 30" check.
    /// </summary>
    public bool Valid => Enum.IsDefined(Screen) && (uint)LastLotRead <= 30;
    public bool Paused => Screen is GameScreen.CriarSim or GameScreen.Pausa or GameScreen.Ejetado;
    /// <summary>
    /// The name flag wins over any flow value, flows 9 and 10 split on the movie flag, and unknown
    /// flows map to OutraTela.
    /// </summary>
    public static GameScreen Identify(uint flow, bool movie, bool name) => name ? GameScreen.Nome
        : flow switch { 0 => GameScreen.Inicializando, 1 or 33 => GameScreen.MenuPrincipal,
            6 => GameScreen.CriarSim, 9 or 10 => movie ? GameScreen.Carregando : GameScreen.Ilha,
            26 => GameScreen.Pausa, _ => GameScreen.OutraTela };
}

/// <summary>Runs under the launcher and appends screen readings to the session file.</summary>
internal sealed class GamePublisher : IDisposable
{
    internal const string Variable = "CASTAWAY_LAN_SESSAO";

    /// <summary>
    /// With capacity 8 and DropOldest, TryWrite from the frame loop never blocks, and the newest
    /// readings survive a backlog.
    /// </summary>
    private readonly Channel<GameReading> _updates = Channel.CreateBounded<GameReading>(
        new BoundedChannelOptions(8) { FullMode = BoundedChannelFullMode.DropOldest, SingleReader = true });
    private readonly Task _worker;
    private int _lot;
    private GameScreen? _previous; private int _previousLot;

    internal static string SessionFile(Guid id) => LanPaths.Existing(
        LanPaths.Existing(LanPaths.Root, "Sessions", "sessoes"), id.ToString("N") + ".state", id.ToString("N") + ".estado");
    public NativeArrival Control { get; }

    internal GamePublisher(Guid id)
    {
        Control = new NativeArrival(id,
            Environment.GetEnvironmentVariable("CASTAWAY_LAN_VISITANTE") == "1",
            Environment.GetEnvironmentVariable("CASTAWAY_LAN_MACACO") == "1");
        _worker = Write(id);
    }
    public static GamePublisher? FromEnvironment()
    {
        // The value must be exactly 32 hex digits (format "N"); if it is missing or malformed, no
        // publisher is created.
        if (!Guid.TryParseExact(Environment.GetEnvironmentVariable(Variable), "N", out var id)) return null;
        return new GamePublisher(id);
    }
    public void ObserveLot(int number) => Volatile.Write(ref _lot, number);
    public void ObserveFrame(uint flow, bool movie, bool name)
    {
        var screen = GameReading.Identify(flow, movie, name);
        var lot = Volatile.Read(ref _lot);
        // A reading is skipped only when both the screen and the area match the last one queued.
        if (_previous == screen && _previousLot == lot) return;
        _previous = screen; _previousLot = lot;
        _updates.Writer.TryWrite(new GameReading(screen, lot));
    }
    private async Task Write(Guid id)
    {
        try
        {
            using var file = new FileStream(SessionFile(id), FileMode.Open,
                FileAccess.Write, FileShare.Read | FileShare.Write | FileShare.Delete);
            file.Seek(0, SeekOrigin.End);
            await foreach (var reading in _updates.Reader.ReadAllAsync())
            {
                // A record is the screen byte followed by the area byte, matching the two-byte
                // reads in LocalGameFeed.Read.
                file.Write([(byte)reading.Screen, (byte)reading.LastLotRead]);
                file.Flush();
            }
            // This end marker is written only when the channel completes without an I/O or access
            // exception.
            file.Write([255, 0]);
            file.Flush();
        }
        catch (Exception ex) when (ex is IOException or TimeoutException
            or OperationCanceledException or UnauthorizedAccessException) { }
    }
    public void Dispose()
    {
        _updates.Writer.TryComplete();
        // This blocks the caller until the queued readings are written.
        _worker.GetAwaiter().GetResult();
    }
}
