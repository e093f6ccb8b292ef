/*
 * Links one running game instance to a LAN session. The emulation loop calls NewInstance when a
 * save root starts, NativeFrame each frame to read the local pose and steer a visiting guest into
 * the host's lot, and DrawFrame to hand that pose, the remote actors and the chimp model to the
 * scene. ObserveFrame turns frame flags into GameReading changes, queued in a bounded channel only
 * while connected. Open starts a PowerShell panel whose JSON command lines go to Command, while
 * Close tears down peer, host and session fields. State is shared between the frame thread, the
 * panel task and the pump task, so several fields use volatile, Volatile or Interlocked access.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Channels;
using Castaway.Core;
using Castaway.Runtime;

namespace Castaway.Host.Lan;

/// <summary>
/// Observes and changes the running process of one game.
/// </summary>
internal sealed partial class InGameLan : IDisposable
{
    private readonly string _saveRoot;
    private readonly string _profileDir;
    private readonly bool _native;
    private string? _pendingRoot;
    /// <summary>
    /// Close stores the own save root here in native mode when a visit ends, and TakeRoot hands it
    /// out and clears it atomically so only one caller acts on the restart.
    /// </summary>
    internal bool RestartPending => Volatile.Read(ref _pendingRoot) != null;
    internal string? TakeRoot() => Interlocked.Exchange(ref _pendingRoot, null);

    /// <summary>
    /// Lot the guest should arrive in, set by Download from the host's announced lot.
    /// </summary>
    private volatile int _target;
    private volatile bool _visiting;

    /// <summary>True while the guest is walked into position.</summary>
    private volatile bool _auto;

    internal bool Loading => _auto;
    private long _began;
    private long _counter;
    private long _nextCapture;
    private long _nextDisk;
    private DateTime _saved;
    private int _pulses;
    internal View? Scene => Volatile.Read(ref _view);
    private View? _view;
    private NativePose? _pose;

    /// <summary>The shared chimp model.</summary>
    private IslandMesh? _chimp;
    /// <summary>Skinned copies, keyed by who they are and the blob they came from.</summary>
    private readonly Dictionary<Guid, (long Revision, IslandMesh Mesh)> _skins = new();
    private WorldActor[] _actors = Array.Empty<WorldActor>();
    private IslandMesh? _outfit;
    private float _bearing;
    /// <summary>
    /// With this variable set to "chimp", the pose is read and the chimp drawn even without a
    /// connection.
    /// </summary>
    private readonly bool _soloChimp = Environment.GetEnvironmentVariable("CASTAWAY_SOLO_AVATAR") == "chimp";
    private uint _ownActor;
    private Place? _arrivalPlace;
    private int _arrivalTicks;
    private Guid _ownId;
    public NativeArrival Control { get; }
    private LanServer? _host;
    private LanPeer? _peer;
    private Task? _dialog;
    private readonly Task _pump;
    private readonly CancellationTokenSource _stop = new();
    private readonly SemaphoreSlim _gate = new(1, 1);
    private bool _keyHeld;
    private volatile int _area;
    private volatile int _hostArea;
    private volatile int _animals;
    private volatile int _visitor;
    private GameReading? _sent;

    /// <summary>One bounded list of facts to publish, oldest overwritten.</summary>
    private readonly Channel<GameReading> _changes = Channel.CreateBounded<GameReading>(new BoundedChannelOptions(32)
    {
        FullMode = BoundedChannelFullMode.DropOldest,
        SingleReader = true,
    });
    private PanelStatus _status = new("Fora de uma sala.", false, "", LanWire.DefaultPort, "", 0, 0, Array.Empty<string>(), "Sim", false);
    private GameReading _reading = new(GameScreen.Inicializando, 0);

    public bool PanelOpen => _dialog is { IsCompleted: false };
    public PanelStatus Status => Volatile.Read(ref _status);

    public InGameLan(string saveRoot, string? profileDir = null, bool native = false)
    {
        _saveRoot = Path.GetFullPath(saveRoot);
        _native = native;
        _profileDir = profileDir ?? LanPaths.Root;
        // The arrival lot stays 0 unless a visitor is present; it is then _target in native mode
        // and the host's area otherwise, and the animals flag counts only outside native mode.
        Control = new NativeArrival(Guid.Empty, false, false, () => _visitor != 0 ? _native ? _target : _hostArea : 0, () => !_native && _animals != 0);
        // The pump starts immediately and runs until _stop is cancelled, and Dispose waits for it.
        _pump = Pump();
    }

    internal void NewInstance(string root)
    {
        // Any root other than the own save root counts as a visit, and the walk-in only runs when
        // a peer exists.
        _visiting = !string.Equals(_saveRoot, root, StringComparison.OrdinalIgnoreCase);
        _auto = _visiting && _peer != null;
        _pulses = 0;
        _began = Environment.TickCount64;
        _pose = null;
        _arrivalTicks = 0;
        _arrivalPlace = null;
        _area = 0;
        Control.Reset();
    }

    internal void Assets(string? dvd)
    {
        // Loads the model once; a failed load is logged and leaves _chimp null, so a later call
        // retries.
        if (_chimp != null || dvd == null) return;
        try { _chimp = ChimpModel.Load(dvd); }
        catch (Exception e) when (e is IOException or InvalidDataException or InvalidOperationException or ArgumentException or OverflowException)
        {
            Console.WriteLine("[LAN] " + e.Message);
        }
    }

    internal Ps2PadButtons Continue(uint flow)
    {
        if (!_auto) return default;
        // Over each 32-pulse cycle, Start is held on phases 15 and 16 when flow is at most 1, and
        // Cross on phases 1 and 2 when flow is 1 or 33, so flow 1 gets both presses.
        var phase = ++_pulses % 32;
        if (flow <= 1 && phase is 15 or 16) return Ps2PadButtons.Start;
        if (flow is 1 or 33 && phase is 1 or 2) return Ps2PadButtons.Cross;
        return default;
    }

    internal unsafe void NativeFrame(CpuContext* ctx, byte* ram, uint flow, bool movie, bool name)
    {
        // The pose is read only when connected or in solo mode, with no restart pending, and
        // either nobody is visiting us or we are the visitor.
        var pose = (Status.Connected || _soloChimp) && !RestartPending && (_visitor == 0 || _visiting)
            ? NativePose.Read(ctx, ram, flow, movie) : null;
        // The landing spot comes from the host's view once it reports the join in our target area
        // with a valid position.
        if (_auto && Scene is { Joining: true } view && view.HostArea == _target &&
            view.Position != default && view.Position.Valid)
            _arrivalPlace = view.Position;
        if (_auto && pose != null && pose.Lot == _target)
        {
            if (_arrivalPlace is { } place)
            {
                // After placing the guest, the pose is re-read; an X offset of 1.0 and Y offset of
                // 0.2 both fall inside the 1.25 and 0.3 limits and end the walk-in.
                NativePose.Land(ctx, ram, pose, place);
                pose = NativePose.Read(ctx, ram, flow, movie) ?? pose;
                if (Math.Abs(pose.Position.X - place.X) < 1.25f && Math.Abs(pose.Position.Y - place.Y) < 0.3f)
                    _auto = false;
            }
            // Gives up steering after 16 frames in the target lot even if the landing never
            // matched.
            if (++_arrivalTicks >= 16) _auto = false;
            if (!_auto)
                Console.WriteLine($"[LAN] Visitor active in lot {pose.Lot} at ({pose.Position.X:F2}, {pose.Position.Y:F2}).");
        }
        // While hosting a visitor, or while a restart or walk-in is under way, the pose is not
        // published and a fixed flow 0 movie frame is reported instead of the real one.
        if (_visitor != 0 && (!_visiting || RestartPending || _auto))
        {
            ObserveFrame(0, true, false);
            return;
        }
        Volatile.Write(ref _pose, pose);
        if (pose != null) _area = pose.Lot;
        ObserveFrame(flow, movie, name);
    }

    internal void DrawFrame(IslandScene scene)
    {
        var pose = Volatile.Read(ref _pose);
        // Without a session or a pose, the scene starts with no pose, actors or model.
        if (!Status.Connected && !_soloChimp || pose == null)
        {
            scene.Begin(null, Array.Empty<WorldActor>(), null, false);
            return;
        }
        var outfit = scene.Finish();
        // Only a non-null result replaces the stored outfit, so a frame without one keeps the
        // previous mesh.
        if (outfit is not null) Interlocked.Exchange(ref _outfit, outfit);
        // Captures are throttled to one per 420 ms and only happen when the view lists nearby
        // actors.
        var capture = Scene is { Nearby.Length: > 0 } && Environment.TickCount64 >= _nextCapture;
        if (capture) _nextCapture = Environment.TickCount64 + 420;
        scene.Begin(pose, Volatile.Read(ref _actors), (Status.Connected ? _animals != 0 : _soloChimp) ? _chimp : null, capture);
        _bearing = scene.Heading;
    }

    public void ObserveLot(int lot) => _area = lot;

    /// <summary>Parses the live frame state.</summary>
    public void ObserveFrame(uint flow, bool movie, bool naming)
    {
        var before = Volatile.Read(ref _reading);
        var area = _area;
        var screen = GameReading.Identify(flow, movie, naming);
        // An unchanged screen and lot produce no new reading and nothing is queued.
        if (before.Screen == screen && before.LastLotRead == area) return;
        var after = new GameReading(screen, area);
        Volatile.Write(ref _reading, after);
        // The channel holds 32 readings and drops the oldest, so a stalled reader never blocks the
        // frame thread.
        if (Status.Connected) _changes.Writer.TryWrite(after);
    }

    public void Key(bool down)
    {
        // Edge-triggered, so holding the key opens the panel once.
        if (down && !_keyHeld) Open();
        _keyHeld = down;
    }

    public void Open()
    {
        // The panel needs Windows, and only one can be open at a time.
        if (PanelOpen || !OperatingSystem.IsWindows()) return;
        _dialog = Task.Run(Dialog);
    }

    private List<SavedSim> Sims()
    {
        try
        {
            var file = SavedSims.NewestIn(_saveRoot);
            return file == null ? new List<SavedSim>() : SavedSims.Read(file);
        }
        catch (Exception error) when (error is IOException or InvalidDataException or UnauthorizedAccessException)
        {
            // Unreadable saves yield an empty list, so the panel and Identity fall back to the
            // folder name.
            return new List<SavedSim>();
        }
    }

    private Profile Identity(int entry, AvatarKind kind)
    {
        var sims = Sims();
        // A negative entry takes the first saved sim, if any; a specific entry that is gone is an
        // error.
        SavedSim? chosen = entry < 0 ? sims.FirstOrDefault() : sims.FirstOrDefault(s => s.Entry == entry);
        if (entry >= 0 && chosen is null) throw new InvalidDataException("O Sim selecionado já não consta neste perfil.");
        var name = chosen?.Name ?? Path.GetFileName(Path.TrimEndingDirectorySeparator(_saveRoot));
        // Names failing the LanJson.Text check with limit 70 become "Sim".
        if (!LanJson.Text(name, 70)) name = "Sim";
        // The key joins the save folder name with "sim-<entry>" or "teste-<name>", and its SHA-256
        // hex gives one stable profile file per folder and sim.
        var key = Path.GetFileName(Path.TrimEndingDirectorySeparator(_saveRoot)) + "/" +
            (chosen is null ? "teste-" + name : "sim-" + chosen.Entry);
        var keyName = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(key)));
        var path = LanPaths.Profile(_profileDir, keyName);
        // A new profile gets a random 32-byte hex token, a new Guid and revision 0.
        var profile = File.Exists(path) ? LanJson.Load<Profile>(path) :
            new(Convert.ToHexString(RandomNumberGenerator.GetBytes(32)), new(Guid.NewGuid(), name, kind, chosen?.Record ?? "", new(StringComparer.Ordinal), 0));
        // The revision rises by one only when kind, appearance or name changed, so reopening the
        // same sim keeps revision 3 while switching kind makes it 4; the profile is saved on every
        // call.
        var updated = profile.Avatar with { Name = name, Kind = kind, Appearance = chosen?.Record ?? profile.Avatar.Appearance, Revision = profile.Avatar.Revision + (profile.Avatar.Kind == kind && profile.Avatar.Appearance == (chosen?.Record ?? profile.Avatar.Appearance) && profile.Avatar.Name == name ? 0 : 1) };
        profile = profile with { Avatar = updated };
        LanJson.Save(path, profile);
        return profile;
    }

    private static string Addresses()
    {
        try
        {
            // Lists the distinct non-loopback IPv4 addresses of interfaces that are up, joined by
            // " / ".
            return string.Join(" / ", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up).SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(n => n.Address).Where(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a)).Distinct());
        }
        catch (NetworkInformationException) { return ""; }
    }

    private async Task Close(string message)
    {
        // In native mode, ending a visit queues a switch back to the own save root.
        if (_native && (_visiting || RestartPending))
            Volatile.Write(ref _pendingRoot, _saveRoot);
        _visitor = 0; _animals = 0; _hostArea = 0; _auto = false; _view = null;
        _pose = null; _outfit = null; _actors = Array.Empty<WorldActor>(); _skins.Clear();
        _peer?.Dispose(); _peer = null;
        if (_host is not null) { await _host.DisposeAsync(); _host = null; }
        // Draining the queue keeps readings from this session out of the next one.
        while (_changes.Reader.TryRead(out _)) { }
        _sent = null;
        // The port is kept so the next session shows the same one.
        Volatile.Write(ref _status, new(message, false, "", Status.Port, "", 0, 0, Array.Empty<string>(),
            "Sim", false));
    }

    private async Task Dialog()
    {
        // The script reads and writes one JSON object per line; input is UTF-8 without a byte
        // order mark.
        var startup = new ProcessStartInfo("powershell.exe")
        {
            UseShellExecute = false, CreateNoWindow = true, RedirectStandardInput = true,
            RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8,
            StandardInputEncoding = new UTF8Encoding(false),
        };
        foreach (var argument in new[]
        {
            "-NoProfile", "-NoLogo", "-STA", "-ExecutionPolicy", "Bypass", "-File",
            Path.Combine(AppContext.BaseDirectory, "LanConnection.ps1"),
        }) startup.ArgumentList.Add(argument);
        try
        {
            using var proc = Process.Start(startup) ?? throw new IOException("Não foi possível abrir a conexão.");
            // Cancelling _stop kills the script, which ends the read loop below.
            using var kill = _stop.Token.Register(() =>
            {
                try { if (!proc.HasExited) proc.Kill(); } catch (InvalidOperationException) { }
            });
            // The first line tells the script the current status and the saved sims.
            await proc.StandardInput.WriteLineAsync(JsonSerializer.Serialize(new
            {
                Status, Sims = Sims().Select(s => new { Entry = s.Entry, Name = s.Name }),
            }));
            while (await proc.StandardOutput.ReadLineAsync(_stop.Token) is { } line)
            {
                // A line that deserializes to null is handled as a status request.
                var cmd = JsonSerializer.Deserialize<PanelCommand>(line) ??
                    new("status", "", LanWire.DefaultPort, "", "Sim", -1);
                var result = await Command(cmd);
                await proc.StandardInput.WriteLineAsync(JsonSerializer.Serialize(result));
            }
        }
        catch (Exception e) when (e is IOException or Win32Exception or OperationCanceledException or JsonException or InvalidOperationException)
        {
            // Errors during shutdown are expected and not logged.
            if (!_stop.IsCancellationRequested) Console.WriteLine("[LAN] Painel: " + e.Message);
        }
    }

    public void Dispose()
    {
        // Cancel first so the pump and panel finish, then wait for both before Close clears the
        // fields they use, and dispose the token and gate last.
        _stop.Cancel();
        _pump.GetAwaiter().GetResult();
        _dialog?.GetAwaiter().GetResult();
        Close("Sessão encerrada.").GetAwaiter().GetResult();
        _stop.Dispose();
        _gate.Dispose();
    }

    private async Task<string> Download(LanPeer peer, CancellationToken token)
    {
        var info = await peer.Send(new("islands", 0, 0, 0, LocalMenu.Jogando, default, 0,
            null, null, null, null, 0, default, null, null, 0), token);
        // The host must report a version, owner, actor and a lot of at least 1 before any page is
        // fetched.
        if (!info.Ok || info.Version is null || info.Owner == Guid.Empty || info.Actor == 0 || info.Lot < 1)
            throw new InvalidDataException("O anfitrião precisa salvar na área atual antes da visita.");
        var bytes = new byte[917_504];
        for (var i = 0; i < IslandSave.Count; i++)
        {
            var page = await peer.Send(new("lot", 0, i, 0, default, default, 0,
                null, info.Version, null, null, 0, default, null, null, 0), token);
            // Each page must be exactly IslandSave.Size bytes and is copied to its index times
            // that size.
            if (!page.Ok || page.Payload?.Length != IslandSave.Size) throw new InvalidDataException(page.Message);
            page.Payload.CopyTo(bytes, i * IslandSave.Size);
        }
        var snapshot = new IslandSave(bytes);
        // The rebuilt save must carry the announced version, which rejects pages from a different
        // save.
        if (snapshot.Version != info.Version) throw new InvalidDataException("Ilha incompleta.");
        var path = snapshot.Visit(_saveRoot, LanPaths.Existing(_profileDir, "Visits", "Visitas"),
            info.Owner, _ownId, info.Lot, info.Actor, _ownActor);
        // Arrival steering aims for the host's lot once the visit save is written.
        _target = info.Lot;
        return path;
    }
}
