using System.Net;
using System.Net.Sockets;
using System.Text.Json;

namespace Castaway.Host.Lan;

internal sealed partial class InGameLan
{
    /// <summary>
    /// The host talks to its own world in-process through HostConnection; a guest sends over its
    /// peer connection.
    /// </summary>
    private Task<Reply> Send(Request request, CancellationToken token) => _host is { } server
        ? Task.FromResult(server.World.Handle(server.World.HostConnection, request))
        : _peer!.Send(request, token);

    /// <summary>
    /// Runs for the life of the room: every 100 ms, while a session is open, it publishes the
    /// host's saved island, the game's readings and this player's movement, then takes the
    /// world's view. A dropped connection closes the session.
    /// </summary>
    private async Task Pump()
    {
        try
        {
            while (!_stop.IsCancellationRequested)
            {
                await Task.Delay(100, _stop.Token);
                await _gate.WaitAsync(_stop.Token);
                try
                {
                    if (_host is null && _peer is null) continue;
                    using var timeout = CancellationTokenSource.CreateLinkedTokenSource(_stop.Token);
                    // Each round gets 10 s, within the server's 45 s limit per request.
                    timeout.CancelAfter(TimeSpan.FromSeconds(10));
                    await Exchange(timeout.Token);
                }
                catch (Exception e) when (e is IOException or SocketException or InvalidDataException or JsonException or ObjectDisposedException
                    || e is OperationCanceledException && !_stop.IsCancellationRequested)
                {
                    await Close("A conexão caiu.");
                }
                finally { _gate.Release(); }
            }
        }
        catch (OperationCanceledException) when (_stop.IsCancellationRequested) { }
    }

    private async Task Exchange(CancellationToken token)
    {
        long now = Environment.TickCount64;
        // The host republishes its island when the newest save changes, looking at most every 2 s.
        if (_host is { } server && now >= _nextDisk)
        {
            _nextDisk = now + 2000;
            if (SavedSims.NewestIn(_saveRoot) is { } save && File.GetLastWriteTimeUtc(save) is var written && written != _saved)
            {
                try { server.World.Publish(IslandSave.Load(_saveRoot)); _saved = written; }
                catch (InvalidDataException e) { _saved = written; Console.WriteLine("[LAN] " + e.Message); }
                catch (IOException) { } // The game may still be writing; the next look retries.
            }
        }

        Reply? reply = null;
        while (_changes.Reader.TryRead(out GameReading? reading))
        {
            reply = await Send(new Request("game", Game: reading), token);
            _sent = reading;
        }

        // Movement is sent while settled in the pose's lot, when the pose moved or a new outfit
        // was captured; a sent outfit bumps this player's skin revision for the others.
        View? view = Volatile.Read(ref _view);
        NativePose? pose = Volatile.Read(ref _pose);
        IslandMesh? outfit = Volatile.Read(ref _outfit);
        if (pose != null && view is { Joining: false, Loading: null } && pose.Lot == view.Area
            && (pose.Position != view.Position || outfit != null))
        {
            byte[]? mesh = outfit?.Pack();
            Interlocked.CompareExchange(ref _outfit, null, outfit);
            reply = await Send(new Request("move", view.Epoch, Position: pose.Position, Sequence: ++_counter,
                Mesh: mesh, Bearing: float.IsFinite(_bearing) ? Math.Clamp(_bearing, -7f, 7f) : 0f), token);
        }

        reply ??= await Send(new Request("status"), token);
        if (reply.State is { } state) await Absorb(state, token);
    }

    /// <summary>Takes one view of the world: the flags the game hooks read, the actors to draw and the panel's status.</summary>
    private async Task Absorb(View state, CancellationToken token)
    {
        Volatile.Write(ref _view, state);
        _hostArea = state.HostArea;
        // Anyone else in the room makes this a visited session.
        _visitor = state.Players > 1 ? 1 : 0;
        _animals = state.Self.Kind == AvatarKind.Macaco ? 1 : 0;

        long now = Environment.TickCount64;
        WorldActor[] previous = Volatile.Read(ref _actors);
        var actors = new List<WorldActor>();
        foreach (Peer peer in state.Nearby)
        {
            bool chimp = peer.Kind == AvatarKind.Macaco;
            IslandMesh? mesh = chimp ? _chimp : null;
            if (!chimp && peer.SkinRevision > 0)
            {
                // A skin is fetched once per revision and kept until the revision changes.
                if (!_skins.TryGetValue(peer.Id, out var skin) || skin.Revision != peer.SkinRevision)
                {
                    Reply fetched = await Send(new Request("getskin", Operation: peer.Id), token);
                    if (fetched.Ok && fetched.Payload != null && IslandMesh.Read(fetched.Payload) is { } read)
                        _skins[peer.Id] = skin = (peer.SkinRevision, read);
                }
                mesh = skin.Mesh;
            }
            if (mesh is null) continue;
            // Each actor blends from where it was drawn last to its new place.
            Place from = previous.FirstOrDefault(a => a.Id == peer.Id)?.At(now) ?? peer.Position;
            actors.Add(new WorldActor(peer.Id, peer.Position, mesh, peer.Bearing, from, now, chimp));
        }
        Volatile.Write(ref _actors, actors.ToArray());

        PanelStatus status = Status;
        Volatile.Write(ref _status, status with
        {
            Connected = true, Players = state.Players, HostArea = state.HostArea,
            Games = state.Games.Select(g => g.Name + ": " + g.Reading.Screen).ToArray(),
            Avatar = state.Self.Kind.ToString(), IsHost = _host != null,
        });
    }

    /// <summary>
    /// Carries out one panel command: "host" opens a room on the given port, "join" enters the
    /// room at Ip/Port with its Code (a native guest then downloads the host's island and asks for
    /// a restart on the visit), "leave" ends the session, and anything else reports the status.
    /// </summary>
    internal async Task<PanelStatus> Command(PanelCommand command)
    {
        await _gate.WaitAsync(_stop.Token);
        try
        {
            AvatarKind kind = Enum.TryParse(command.Avatar, true, out AvatarKind parsed) && Enum.IsDefined(parsed) ? parsed : AvatarKind.Sim;
            switch (command.Action)
            {
                case "host":
                {
                    await Close("Fora de uma sala.");
                    Profile profile = Identity(command.Entry, kind);
                    _ownId = profile.Avatar.Id;
                    var world = new LanWorld(profile, _area is >= 1 and <= 30 ? _area : 1, Path.Combine(_profileDir, "world.json"));
                    _host = new LanServer(world, IPAddress.Any, command.Port);
                    _nextDisk = 0;
                    _saved = default;
                    Volatile.Write(ref _status, new PanelStatus("Sala criada. Informe o IP, a porta e o código aos colegas.", true, Addresses(),
                        _host.Port, _host.Code, 1, _area is >= 1 and <= 30 ? _area : 1, [], profile.Avatar.Kind.ToString(), true));
                    break;
                }
                case "join":
                {
                    await Close("Fora de uma sala.");
                    if (!IPAddress.TryParse(command.Ip.Trim(), out IPAddress? address)) throw new InvalidDataException("IP inválido.");
                    Profile profile = Identity(command.Entry, kind);
                    List<SavedSim> sims = Sims();
                    SavedSim? own = command.Entry < 0 ? sims.FirstOrDefault() : sims.FirstOrDefault(s => s.Entry == command.Entry);
                    _ownId = profile.Avatar.Id;
                    _ownActor = own?.ObjectId ?? 0;
                    _peer = new LanPeer();
                    using var timeout = CancellationTokenSource.CreateLinkedTokenSource(_stop.Token);
                    // 12 s matches the server's handshake limit.
                    timeout.CancelAfter(TimeSpan.FromSeconds(12));
                    Reply welcome = await _peer.Join(address, command.Port, command.Code.Trim(), profile, timeout.Token);
                    if (!welcome.Ok) { await Close(welcome.Message); break; }
                    Volatile.Write(ref _status, new PanelStatus(welcome.Message, true, Addresses(), command.Port, command.Code.Trim(),
                        welcome.State?.Players ?? 0, welcome.State?.HostArea ?? 0, [], profile.Avatar.Kind.ToString(), false));
                    if (welcome.State is { } state) await Absorb(state, _stop.Token);
                    if (_native)
                    {
                        using var download = CancellationTokenSource.CreateLinkedTokenSource(_stop.Token);
                        download.CancelAfter(TimeSpan.FromSeconds(60));
                        Volatile.Write(ref _pendingRoot, await Download(_peer, download.Token));
                    }
                    break;
                }
                case "leave":
                    await Close("Fora de uma sala.");
                    break;
            }
        }
        catch (Exception e) when (e is IOException or SocketException or InvalidDataException or JsonException or FormatException
            || e is OperationCanceledException && !_stop.IsCancellationRequested)
        {
            await Close(e.Message);
        }
        finally { _gate.Release(); }
        return Status;
    }
}
