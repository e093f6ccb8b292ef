using System.Buffers.Binary;
using System.Net.Sockets;
using System.Security.Cryptography;
using Castaway.Core;

namespace Castaway.Host.Lan;

internal sealed class LanWorld
{
    public const int Capacity = 8;
    public readonly Guid HostConnection = Guid.NewGuid();
    private readonly Dictionary<Guid, Player> _connected = [];
    private readonly object _sync = new();
    private IslandSave? _islands;
    private readonly Dictionary<string, (string Item, int Quantity)> _demoPickups = new()
    { ["coco-1"] = ("coco", 1), ["banana-1"] = ("banana", 1) };
    private readonly string? _worldFile;
    private readonly Func<long> _clock;
    private WorldData _data;
    private long _lastClock;
    private long _elapsed;
    private bool _paused;
    private long _ticket;

    public LanWorld(Profile host, int homeArea, string? worldFile = null, Func<long>? clock = null)
    {
        if (!ValidArea(homeArea)) throw new ArgumentOutOfRangeException(nameof(homeArea));
        _worldFile = worldFile;
        _data = worldFile != null && File.Exists(worldFile)
            ? LanJson.Load<WorldData>(worldFile) : new([], [], 0);
        _clock = clock ?? (() => Environment.TickCount64);
        _lastClock = _clock();
        var member = Enroll(host);
        _connected.Add(HostConnection, new(member.Avatar.Id, homeArea, default));
    }

    internal void Publish(IslandSave world)
    {
        lock (_sync) _islands = world;
    }

    public (Guid Handle, Reply Reply) Join(Profile profile)
    {
        lock (_sync)
        {
            TickClock();
            if (_connected.Count >= Capacity) return (Guid.Empty, new(false, "A sala já tem oito jogadores."));
            // A null avatar passes this check and is then rejected by Enroll.
            if (_connected.Values.Any(p => p.Id == profile.Avatar?.Id)) return (Guid.Empty, new(false, "Esse personagem já está conectado."));
            Member member;
            try { member = Enroll(profile); }
            catch (InvalidDataException exception) { return (Guid.Empty, new(false, exception.Message)); }
            var host = _connected[HostConnection];
            var guest = Guid.NewGuid();
            var joining = new Player(member.Avatar.Id, host.Area, host.Position) { Joining = true };
            _connected.Add(guest, joining);
            SetJoinDestination(joining, host);
            // A joining player is never counted as paused, so a join resumes the session clock.
            RecountPause();
            return (guest, new(true, "Entrando na área do anfitrião.", Snapshot(joining)));
        }
    }

    private Member Enroll(Profile profile)
    {
        if (!LanJson.Credential(profile.Key) || !LanJson.Valid(profile.Avatar))
            throw new InvalidDataException("Perfil LAN inválido.");
        var hash = LanJson.Hash(profile.Key);
        var incoming = profile.Avatar;
        if (_data.Members.TryGetValue(incoming.Id, out var existing))
        {
            if (hash != existing.CredentialHash) throw new InvalidDataException("Este personagem pertence a outro perfil.");
            // An equal revision with different contents means two diverging copies; a lower or
            // equal revision keeps the stored member, and only a higher one replaces it.
            if (incoming.Revision == existing.Avatar.Revision && !incoming.HasSameContents(existing.Avatar))
                throw new InvalidDataException("Esta mochila tem alterações diferentes em duas salas. As duas cópias foram preservadas.");
            if (incoming.Revision <= existing.Avatar.Revision) return existing;
        }
        var avatar = incoming with { Inventory = new(incoming.Inventory) };
        var member = new Member(hash, avatar, Guid.Empty);
        Persist(_data with
        {
            Members = new(_data.Members) { [incoming.Id] = member },
            Revision = _data.Revision + 1,
        });
        return member;
    }

    public void Leave(Guid connection)
    {
        lock (_sync)
        {
            TickClock();
            // The host entry is never removed, because many lookups index the host connection
            // directly.
            if (connection != HostConnection) _connected.Remove(connection);
            RecountPause();
        }
    }

    public Reply Handle(Guid connection, Request request)
    {
        lock (_sync)
        {
            TickClock();
            if (!_connected.TryGetValue(connection, out var player)) return new(false, "Conexão encerrada.");
            if (request.Action == "islands")
            {
                var host = _connected[HostConnection];
                return _islands == null || host.InTransit
                    ? new(false, "Aguarde o anfitrião salvar nesta área.")
                    : new(true, "OK", null, null, _islands.Version, host.Id, _islands.ActorIn(host.Area), host.Area);
            }
            if (request.Action == "lot")
            {
                // The lot must come from the same island version returned by "islands", with an
                // index from 0 to 27.
                var current = _islands != null && _islands.Version == request.Text && request.Area is >= 0 and < IslandSave.Count;
                return current
                    ? new(true, "OK", null, _islands!.Block(request.Area))
                    : new(false, "Ilha alterada. Conecte novamente.");
            }
            if (request.Action == "getskin")
            {
                // Skins are served only between settled players in the same area.
                var target = _connected.Values.FirstOrDefault(p =>
                    p.Id == request.Operation && p.Area == player.Area && !p.InTransit && !p.Joining);
                return player.InTransit || player.Joining || target?.Skin == null
                    ? new(false, "Personagem carregando.")
                    : new(true, "OK", null, target.Skin, target.SkinRevision.ToString());
            }
            var error = Apply(player, connection == HostConnection, request);
            RecountPause();
            return new(error == null, error ?? "OK", Snapshot(player));
        }
    }

    /// <summary>
    /// Elapsed time grows only while unpaused, and a clock that goes backwards adds nothing.
    /// Example: last 1000, now 1250, unpaused adds 250.
    /// </summary>
    private void TickClock()
    {
        var now = _clock();
        if (!_paused) _elapsed += Math.Max(0, now - _lastClock);
        _lastClock = now;
    }

    /// <summary>
    /// Paused only when every player is settled and either its game reports a pause or, without a
    /// game reading, it has a menu open.
    /// </summary>
    private void RecountPause()
        => _paused = _connected.Count != 0 && _connected.Values
            .All(p => !p.Joining && !p.InTransit && (p.Game?.Paused ?? p.Menu != LocalMenu.Jogando));

    private void SetJoinDestination(Player p, Player host)
    {
        // Every redirection takes a new ticket, so a ready message carrying the old ticket is
        // refused.
        p.Epoch = ++_ticket;
        // While the host is loading there is no destination yet; the joiner waits until the host
        // settles and redirects it.
        p.Loading = host.InTransit ? null : new(p.Epoch, host.Area);
    }

    private void RedirectJoiningPlayers(Player host)
    {
        foreach (var p in _connected.Values.Where(p => p.Joining)) SetJoinDestination(p, host);
    }

    private static bool ValidArea(int area) => area is >= 1 and <= 30;

    private string? Apply(Player p, bool host, Request r)
    {
        switch (r.Action)
        {
            case "status": return null;
            case "game":
            {
                if (r.Game is { Valid: false }) return "Estado do jogo inválido.";
                var oldArea = p.Area;
                var oldTransit = p.InTransit;
                // A guest whose first game reading shows the initializing screen is sent back to
                // joining so it follows the host.
                if (!host && p.Game == null && r.Game?.Screen == GameScreen.Inicializando)
                {
                    p.Joining = true;
                    SetJoinDestination(p, _connected[HostConnection]);
                }
                p.Game = r.Game;
                // Arrival is taken from the lot the game last read: a joining player lands only in
                // the settled host's area, and anyone else when the lot differs or a load was
                // pending.
                if (r.Game is { Screen: GameScreen.Ilha, LastLotRead: > 0 } reported
                    && ((p.Joining && !_connected[HostConnection].InTransit && reported.LastLotRead == _connected[HostConnection].Area)
                        || (!p.Joining && (p.Area != reported.LastLotRead || p.Loading != null))))
                {
                    p.Area = reported.LastLotRead;
                    p.Position = p.Joining ? _connected[HostConnection].Position : default;
                    p.Joining = false;
                    p.Loading = null;
                    // A fresh epoch makes requests sent before the arrival fail the epoch check,
                    // and resetting the movement sequence to -1 accepts any new sequence from 0.
                    p.Epoch = ++_ticket;
                    p.LastMovement = -1;
                }
                // InTransit is recomputed from the new game reading, so joiners are redirected
                // whenever the host changes area or starts or finishes loading.
                if (host && (p.Area != oldArea || oldTransit != p.InTransit)) RedirectJoiningPlayers(p);
                return null;
            }
            case "ready":
            {
                if (p.Loading == null && !p.Joining && r.Ticket != 0 && r.Ticket == p.Epoch && r.Area == p.Area)
                    return null; // Duplicate packet after the confirmation was accepted.
                if (p.Loading == null || r.Ticket != p.Loading.Ticket || r.Area != p.Loading.Area)
                    return "Esse carregamento já foi substituído.";
                var hostPlayer = _connected[HostConnection];
                if (p.Joining && (hostPlayer.InTransit || hostPlayer.Area != r.Area)) return "Aguarde a chegada do anfitrião.";
                if (p.Game != null && (p.Game.Screen != GameScreen.Ilha || p.Game.LastLotRead != r.Area))
                    return "O jogo local ainda não chegou a essa área.";
                p.Area = r.Area;
                // Epoch is left equal to the accepted ticket, which lets the duplicate check above
                // recognise a repeated confirmation.
                p.Position = p.Joining ? hostPlayer.Position : default;
                p.Joining = false;
                p.Loading = null;
                p.LastMovement = -1;
                if (host) RedirectJoiningPlayers(p);
                return null;
            }
            case "cancel":
            {
                if (p.Joining || p.Loading == null || p.Loading.Ticket != r.Ticket) return "Carregamento indisponível.";
                p.Loading = null;
                p.Epoch = ++_ticket;
                p.LastMovement = -1;
                if (host) RedirectJoiningPlayers(p);
                return null;
            }
        }
        var member = _data.Members[p.Id];
        var mutating = r.Action is "collect" or "cook" or "rename" or "appearance";
        if (mutating && r.Operation != Guid.Empty && member.LastOperation == r.Operation)
            return null; // A timed-out reply must not turn a completed action into a second action.
        // This runs after the replay check, so a retried action whose first reply was lost still
        // reports success after the epoch has moved on.
        if (p.Joining || p.InTransit || r.Epoch != p.Epoch) return "Aguarde a sincronização da área.";
        if (r.Action == "menu")
        {
            if (!Enum.IsDefined(r.Menu)) return "Menu desconhecido.";
            p.Menu = r.Menu;
            return null;
        }
        if (r.Action == "travel")
        {
            if (!ValidArea(r.Area) || p.Menu != LocalMenu.Jogando) return "Feche o menu e escolha uma área de 1 a 30.";
            // Travelling to the current area changes nothing, including the epoch.
            if (r.Area == p.Area) return null;
            p.Epoch = ++_ticket;
            p.Loading = new(p.Epoch, r.Area);
            if (host) RedirectJoiningPlayers(p);
            return null;
        }
        if (r.Action == "move")
        {
            // Movement sequences must strictly increase; they restart after each arrival or
            // cancel.
            if (p.Menu != LocalMenu.Jogando || !r.Position.Valid || r.Sequence <= p.LastMovement)
                return "Movimento fora de ordem ou personagem em um menu.";
            if (!float.IsFinite(r.Bearing) || Math.Abs(r.Bearing) > 7)
                return "Orientação inválida.";
            if (r.Mesh != null)
            {
                // Only a mesh that parses is kept, and the revision bump tells peers to fetch it
                // again.
                if (IslandMesh.Read(r.Mesh) == null) return "Modelo inválido.";
                p.Skin = r.Mesh;
                p.SkinRevision++;
            }
            p.Bearing = r.Bearing;
            p.Position = r.Position;
            p.LastMovement = r.Sequence;
            return null;
        }
        if (!mutating) return "Ação desconhecida.";
        // The client must name the avatar revision it acted on, so an action based on a stale view
        // is refused.
        if (r.Operation == Guid.Empty || r.ExpectedRevision != member.Avatar.Revision)
            return "O perfil foi atualizado. Confira o estado atual.";
        var avatar = member.Avatar;
        var inventory = new Dictionary<string, int>(avatar.Inventory);
        // Copies the stored area state, so a rejected action, such as a collect that already
        // marked its item, leaves the saved state untouched.
        var state = _data.Areas.GetValueOrDefault(p.Area) is { } old
            ? new AreaState(new(old.Collected), new(old.AnimalNames)) : new([], []);
        switch (r.Action)
        {
            case "collect":
                // Each pickup can be collected once per area, and an item count of 1000000 or more
                // blocks further collection.
                if (p.Menu != LocalMenu.Jogando || r.Item == null || !_demoPickups.TryGetValue(r.Item, out var pickup)
                    || !state.Collected.Add(r.Item) || inventory.GetValueOrDefault(pickup.Item) >= 1000000)
                    return "Esse item não está disponível.";
                inventory[pickup.Item] = inventory.GetValueOrDefault(pickup.Item) + pickup.Quantity;
                break;
            case "cook":
                if (p.Menu != LocalMenu.Cozinhar || inventory.GetValueOrDefault("coco") < 1
                    || inventory.GetValueOrDefault("banana") < 1 || inventory.GetValueOrDefault("refeicao") >= 1000000)
                    return "A receita de teste usa um coco e uma banana.";
                // Entries that reach zero are removed rather than stored with a count of zero.
                foreach (var used in new[] { "coco", "banana" })
                    if (--inventory[used] == 0) inventory.Remove(used);
                inventory["refeicao"] = inventory.GetValueOrDefault("refeicao") + 1;
                break;
            case "rename":
                if (p.Menu != LocalMenu.Nome || r.Item != "chimp-1" || !LanJson.Text(r.Text, 48))
                    return "Escolha um nome para o macaco da área.";
                state.AnimalNames[r.Item] = r.Text!;
                break;
            case "appearance":
            {
                if (p.Menu != LocalMenu.Visual || r.Kind is not { } kind || !Enum.IsDefined(kind) || !LanJson.IsLook(r.Appearance))
                    return "Visual inválido.";
                avatar = avatar with { Kind = kind, Appearance = r.Appearance! };
                break;
            }
        }
        // Every accepted mutation bumps the avatar revision, even a rename that changes only area
        // state. Example: revision 4 becomes 5.
        avatar = avatar with { Inventory = inventory, Revision = avatar.Revision + 1 };
        // If the result breaks the profile limits, nothing is persisted.
        if (!LanJson.Valid(avatar)) return "A mochila excede os limites do perfil.";
        var members = new Dictionary<Guid, Member>(_data.Members)
        { [p.Id] = member with { Avatar = avatar, LastOperation = r.Operation } };
        var areas = new Dictionary<int, AreaState>(_data.Areas) { [p.Area] = state };
        Persist(new WorldData(members, areas, _data.Revision + 1));
        return null;
    }

    private void Persist(WorldData next)
    {
        // The file is written before _data is replaced, so an exception while saving leaves the
        // in-memory state as it was.
        if (_worldFile != null) LanJson.Save(_worldFile, next);
        _data = next;
    }

    private View Snapshot(Player p)
    {
        var me = _data.Members[p.Id].Avatar;
        var live = !p.Joining && !p.InTransit;
        var peers = live ? _connected.Values.Where(o => o != p && !o.Joining && !o.InTransit && o.Area == p.Area)
            .Select(o => { var a = _data.Members[o.Id].Avatar; return new Peer(a.Id, a.Name, a.Kind, a.Appearance, o.Position, o.Menu, o.SkinRevision, o.Bearing); })
            .ToArray() : [];
        var state = live ? _data.Areas.GetValueOrDefault(p.Area) : null;
        // Game readings are listed for every connected player, whatever their area.
        var games = _connected.Values.Where(o => o.Game != null).Select(o => new GamePeer(_data.Members[o.Id].Avatar.Name, o.Game!)).ToArray();
        // A joining player is shown at the host's position, and the host area is reported as 0
        // while the host is loading.
        return new View(me, p.Area, p.Epoch, p.Loading, p.Joining, p.Joining ? _connected[HostConnection].Position : p.Position,
            p.Menu, _paused, _elapsed, _connected.Count, peers,
            state?.Collected.Order().ToArray() ?? [], state?.AnimalNames ?? [], _data.Revision, games, _connected[HostConnection].InTransit ? 0 : _connected[HostConnection].Area);
    }

    private sealed class Player(Guid id, int area, Place position)
    {
        public readonly Guid Id = id;
        public int Area = area;
        public Place Position = position;
        public LocalMenu Menu = LocalMenu.Jogando;
        public long Epoch;
        public byte[]? Skin;
        public float Bearing;
        public long SkinRevision;
        public long LastMovement = -1;
        public bool Joining;
        public Transfer? Loading;
        public GameReading? Game;
        /// <summary>
        /// In transit while a server-side load is pending or the game shows its loading screen.
        /// </summary>
        public bool InTransit => Loading != null || Game?.Screen == GameScreen.Carregando;
    }
}

internal sealed class NativeArrival
{
    private const uint Engine = 0x514D30;
    private const uint LoadLot = 0x34A300;
    private const uint SelectablePets = 0x515114;
    private const uint CurrentLot = 0x5151C0;

    public NativeArrival(Guid session, bool visitor, bool selectableAnimals, Func<int>? liveTarget = null, Func<bool>? liveAnimals = null)
    { _session = session; _visitor = visitor; _selectableAnimals = selectableAnimals; _liveTarget = liveTarget; _liveAnimals = liveAnimals; }

    private bool _attempted, _animalsEnabled;
    private uint _previousAnimals;
    internal int LoadedTarget { get; private set; }
    internal void Reset() { _attempted = _animalsEnabled = false; LoadedTarget = 0; }

    internal unsafe void Install()
    {
        if (!_visitor && _liveTarget == null) return;
        RuntimeDispatcher.RegisterHook(LoadLot, (CpuContext* c, byte* ram) =>
        {
            // The call is redirected only when all of these register and memory checks match, and
            // only once until rearmed.
            var initialLoad = !_attempted && c->GetU32(MipsReg.A0) == Engine && c->GetU32(MipsReg.Ra) == 0x3513D8u
                && Ps2Memory.Read32(c, ram, 0x492908u) is 9 or 10 && c->GetU32(MipsReg.A1) == Ps2Memory.Read32(c, ram, CurrentLot);
            if (initialLoad)
            {
                int targetLot = _liveTarget?.Invoke() ?? ReadTarget();
                // Any target outside 1 to 30, including 0 from a missing file or -1 from an empty
                // one, leaves the call unchanged.
                if (targetLot is >= 1 and <= 30)
                {
                    _attempted = true;
                    LoadedTarget = targetLot;
                    Console.WriteLine($"[LAN] Carregamento inicial da campanha. Lote local {c->GetU32(MipsReg.A1)}, lote solicitado {targetLot}.");
                    // The argument and the stored current lot are both rewritten so they agree.
                    c->SetU32(MipsReg.A1, (uint)targetLot);
                    Ps2Memory.Write32(c, ram, CurrentLot, (uint)targetLot);
                }
            }
            // The original routine always runs, redirected or not.
            RuntimeDispatcher.Call(LoadLot, c, ram);
        });
    }

    private Guid _session;
    private bool _visitor, _selectableAnimals;
    private Func<int>? _liveTarget;
    private Func<bool>? _liveAnimals;

    private int ReadTarget()
    {
        try
        {
            string file = GamePublisher.SessionFile(_session) + ".area";
            // Sharing read, write and delete lets the writer replace the file while it is open
            // here.
            using var stream = new FileStream(file, FileMode.Open, FileAccess.Read,
                FileShare.ReadWrite | FileShare.Delete);
            return stream.ReadByte();
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            return 0;
        }
    }

    internal unsafe void Update(CpuContext* ctx, byte* ram, uint flow)
    {
        bool enabled = _liveAnimals?.Invoke() ?? _selectableAnimals;
        // A live target of 0 rearms the redirect for the next load.
        if (_liveTarget != null && _liveTarget.Invoke() == 0) _attempted = false;
        // Writes happen only when the wanted state changes and both code words match.
        if (enabled == _animalsEnabled || flow is not (9 or 10)
            || Ps2Memory.Read32(ctx, ram, 0x312924) != 0x264803E4u || Ps2Memory.Read32(ctx, ram, 0x16061C) != 0x8E6203E4u) return;
        // The previous value is saved on enabling so that disabling restores it.
        if (enabled) _previousAnimals = Ps2Memory.Read32(ctx, ram, SelectablePets);
        Ps2Memory.Write32(ctx, ram, SelectablePets, enabled ? 1u : _previousAnimals);
        _animalsEnabled = enabled;
        if (!enabled) return;
        Console.WriteLine("[LAN] Seleção de animais habilitada pelo controle original da versão SLUS-21664.");
    }
}
