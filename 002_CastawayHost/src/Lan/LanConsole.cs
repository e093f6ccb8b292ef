/*
 * Runs a text console for a LAN session: it picks a display language, checks the save folder, and
 * chooses or creates a stored profile for a saved Sim or a test character. It then either joins a
 * remote room over TCP or hosts one in this process. Both paths feed the same Interact loop
 * through a send delegate, so typed lines become Requests the same way whether they cross the
 * network or go straight to the local LanWorld. A background heartbeat polls "status" and replaces
 * the shared view, and Command reads epoch, ticket and revision from that view. Printed text is
 * keyed by its Portuguese wording, and Text swaps in English from an embedded JSON resource only
 * when English was chosen.
 */
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Castaway.Host.Lan;

internal static class LanConsole
{
    /// <summary>
    /// Loaded once when the type initializes and keyed by the Portuguese literals used throughout,
    /// including exception messages.
    /// </summary>
    private static readonly Dictionary<string, string> English = LoadEnglish();
    /// <summary>
    /// Set once in Play and read by every later Text call.
    /// </summary>
    private static bool _portuguese;

    private static Dictionary<string, string> LoadEnglish()
    {
        using Stream stream = typeof(LanConsole).Assembly.GetManifestResourceStream("Castaway.EnglishText")!;
        return JsonSerializer.Deserialize<Dictionary<string, string>>(stream)!;
    }

    /// <summary>
    /// In Portuguese mode the key is returned unchanged. In English mode a missing entry also falls
    /// back to the key, so untranslated text still prints in Portuguese.
    /// </summary>
    private static string Text(string key) => !_portuguese && English.TryGetValue(key, out string? value) ? value : key;
    /// <summary>
    /// The template is translated first and then formatted with the current culture, so values such
    /// as X {7:g} follow local decimal separators.
    /// </summary>
    private static string Format(string key, params object[] values) => string.Format(CultureInfo.CurrentCulture, Text(key), values);

    private static string Ask(string prompt)
    {
        Console.Write(Text(prompt) + " ");
        // The answer is trimmed. End of input becomes EndOfStreamException, which Run does not
        // catch.
        return Console.ReadLine()?.Trim() ?? throw new EndOfStreamException();
    }

    /// <summary>
    /// A mistake the console checks for (a bad IP, Sim choice or name) or a room that can't be
    /// reached prints its message and returns 1.
    /// </summary>
    public static async Task<int> Run(string? fallbackLanguage = null)
    {
        // Only InvalidDataException and SocketException become exit code 1, and their message is
        // looked up as a translation key.
        try { return await Play(fallbackLanguage); }
        catch (Exception exception) when (exception is InvalidDataException or SocketException)
        {
            Console.WriteLine(Text(exception.Message));
            return 1;
        }
    }

    private static async Task<int> Play(string? fallbackLanguage)
    {
        string[] choices = ["Português do Brasil", "English"];
        Console.WriteLine("Escolha o idioma / Choose your language:");
        for (int index = 0; index < choices.Length; index++) Console.WriteLine($"  {index + 1}. {choices[index]}");
        string selected = Ask("=>");
        // NumberStyles.None rejects signs and spaces. Non-numeric input falls back to 1 only when
        // fallbackLanguage is "pt-BR", otherwise to 2. Any number other than 1, for example 3,
        // means English, because only value 1 sets Portuguese.
        int value = int.TryParse(selected, NumberStyles.None, CultureInfo.InvariantCulture, out int parsed) ? parsed
            : string.Equals(fallbackLanguage, "pt-BR", StringComparison.OrdinalIgnoreCase) ? 1 : 2;
        _portuguese = value == 1;
        StartupPaths startup = StartupPaths.Resolve();
        string? saveRoot = startup.SaveRoot;
        // Directory.Exists returns false for a null path, so an unresolved save root also ends the
        // run here.
        if (!Directory.Exists(saveRoot)) { Console.WriteLine(Text("Pasta ") + saveRoot + Text(" não encontrada.")); return 1; }

        List<SavedSim> catalog = SaveCatalog.Scan(startup.SaveGameDataPath);
        (string file, Profile profile) = ChooseProfile(catalog, saveRoot, startup.GameDirectory!);
        // Collects IPv4, non-loopback addresses of interfaces that are up, so the host can read
        // out an address to joiners. They are only printed; the server binds to any address.
        IPAddress[] addresses = NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up)
            .SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .Select(n => n.Address)
            .Where(ip => ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip))
            .ToArray();
        Console.Write(Text("IP deste aparelho: "));
        foreach (IPAddress address in addresses) Console.Write(address + " ");
        Console.WriteLine(Text("(se perguntado, escolha uma rede privada)"));

        // Any answer other than exactly "2" hosts a room.
        if (Ask("1 = criar sala, 2 = juntar em sala") == "2")
        {
            string address = Ask("IP da sala (exemplo 192.168.42.10):");
            if (!IPAddress.TryParse(address, out IPAddress? roomAddress)) throw new InvalidDataException(Text("IP inválido."));
            string code = Ask("Código da sala de 6 dígitos exibido pelo anfitrião:");
            using var peer = new LanPeer();
            // Twelve seconds bounds the join handshake, the same span the server gives a new
            // client to send its Hello.
            using var handshakeTimeout = new CancellationTokenSource(TimeSpan.FromSeconds(12));
            Reply welcome = await peer.Join(roomAddress, LanWire.DefaultPort, code, profile, handshakeTimeout.Token);
            // A refusal, such as a wrong code or version, prints the server's message through Text
            // and exits with 1.
            if (!welcome.Ok) { Console.WriteLine(Text(welcome.Message)); return 1; }
            await Interact(welcome, peer.Send, profile, file, catalog, saveRoot!, false);
        }
        else
        {
            var world = new LanWorld(profile, ChimpSeedCatalog.Load(), Path.Combine(startup.GameDirectory!, "world.json"));
            await using var server = new LanServer(world, IPAddress.Any, LanWire.DefaultPort);
            Console.WriteLine(Text("Login: mesma conta deste jogo. Código da sala: ") +
                server.Code + Text(". Porta deste jogo: ") + server.Port + ".");
            Console.WriteLine(Text("A sala encerra quando você fecha o jogo."));
            // Host requests bypass the wire: they are handled synchronously on the host's own
            // connection, and the token is ignored. No initial view exists, so nothing is shown
            // until the first state reply.
            await Interact(null, (request, _) => Task.FromResult(world.Handle(world.HostConnection, request)), profile, file, catalog, saveRoot!, true);
        }
        return 0;
    }

    private static (string File, Profile Profile) ChooseProfile(List<SavedSim> catalog, string saveRoot, string dir)
    {
        for (int i = 0; i < catalog.Count; i++) Console.WriteLine($"  {i + 1}. {catalog[i].Name}");
        SavedSim? sim = null;
        if (catalog.Count > 0)
        {
            string reply = Ask("Escolha seu Sim [Enter = 1, 0 = personagem de teste]");
            // An empty reply picks the first Sim, 0 picks a test character, and non-numeric text
            // becomes -1. With three Sims, both "4" and "x" throw.
            int choice = reply.Length == 0 ? 1 : int.TryParse(reply, out int parsed) ? parsed : -1;
            if (choice < 0 || choice > catalog.Count) throw new InvalidDataException("Escolha de Sim inválida.");
            if (choice > 0) sim = catalog[choice - 1];
        }

        // With an empty catalog the test-character name is always asked for.
        string name = sim?.Name ?? Ask("Nome do personagem de teste:");
        if (!LanJson.Text(name, 70)) throw new InvalidDataException("Nome inválido.");
        // The identity is the save root's folder name plus either the Sim's entry or the test
        // name. For example, ".../Saves/" trims to "Saves" and gives "Saves/sim-<entry>", so the
        // same save and Sim reopen the same profile. Trimming the trailing separator keeps
        // GetFileName from returning an empty string.
        string identity = Path.GetFileName(Path.TrimEndingDirectorySeparator(saveRoot)) + "/" + (sim != null ? "sim-" + sim.Entry : "teste-" + name);
        // The SHA-256 hex of the identity becomes the file name, so typed names never appear in
        // the path.
        string file = LanPaths.Profile(dir, Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(identity))));
        // An existing profile is reused as stored; the Sim-or-Macaco question is asked only on
        // first creation.
        if (File.Exists(file))
            return (file, LanJson.Load<Profile>(file)!);
        // Only an exact "2" chooses Macaco; Enter or anything else chooses Sim.
        AvatarKind kind = Ask("Jogar como 1 Sim ou 2 Macaco [Enter = Sim]").Equals("2") ? AvatarKind.Macaco : AvatarKind.Sim;
        // A new avatar starts with one coco and one banana. A test character gets an empty record
        // because no Sim backs it.
        Avatar avatar = new(Guid.NewGuid(), name, kind, sim?.Record ?? string.Empty,
            new Dictionary<string, int> { ["coco"] = 1, ["banana"] = 1 }, 0);
        // The first Profile field is 64 hex characters made from 32 random bytes.
        var profile = new Profile(Convert.ToHexString(RandomNumberGenerator.GetBytes(32)), avatar);
        LanJson.Save(file, profile);
        return (file, profile);
    }

    private static async Task Interact(Reply? initial, Func<Request, CancellationToken, Task<Reply>> send, Profile profile, string file, List<SavedSim> catalog, string saveRoot, bool host)
    {
        // The heartbeat and the input loop both overwrite view, and whichever writes last wins.
        View? view = initial?.State;
        if (view != null) Show(view);
        Help();
        using var session = new CancellationTokenSource();
        LocalGameFeed? feed = null;
        // Polls status every 4 seconds, or every 0.6 seconds once a game feed exists, with an
        // 8-second cap per poll. Each reply also retargets the feed to the host's area.
        Task heartbeat = Task.Run(async () =>
        {
            try
            {
                while (!session.IsCancellationRequested)
                {
                    await Task.Delay(feed == null ? 4000 : 600, session.Token);
                    using CancellationTokenSource abort = CancellationTokenSource.CreateLinkedTokenSource(session.Token);
                    abort.CancelAfter(TimeSpan.FromSeconds(8));
                    Reply status = await send(new Request("status"), abort.Token);
                    if (status.State != null) { view = status.State; feed?.TargetArea(status.State.HostArea); }
                }
            }
            catch (Exception exception) when (exception is OperationCanceledException or SocketException or IOException or ObjectDisposedException)
            {
                // Cancellation by the session is a normal exit. Any other failure tells the user
                // to press Enter, because the input loop is still blocked on ReadLine.
                if (!session.IsCancellationRequested) Console.WriteLine(Text("A conexão caiu. Pressione Enter para sair."));
            }
        });
        // The profile file is rewritten only when the revision or contents differ, so repeated
        // identical replies cause no disk writes.
        Action<Avatar> keepAvatar = avatar =>
        {
            if (profile.Avatar.Revision == avatar.Revision && profile.Avatar.HasSameContents(avatar)) return;
            profile = profile with { Avatar = avatar };
            LanJson.Save(file, profile);
        };
        // Handed to LocalGameFeed to push game readings. Each send is capped at 10 seconds and
        // linked to the feed's own token.
        Func<GameReading?, CancellationToken, Task> shareGame = async (screen, cancel) =>
        {
            using CancellationTokenSource abort = CancellationTokenSource.CreateLinkedTokenSource(cancel);
            abort.CancelAfter(TimeSpan.FromSeconds(10));
            Reply reply = await send(new Request("game", Game: screen), abort.Token);
            if (reply.State != null) feed?.TargetArea(reply.State.HostArea);
        };
        // The loop ends on end of input, on "sair"/"quit", or on a dropped connection.
        while (!session.IsCancellationRequested && Console.ReadLine() is { } line)
        {
            if (line is "sair" or "quit") break;
            if (line is "jogo" or "game")
            {
                // The feed is created on the first "jogo" and reused for later ones.
                feed ??= new LocalGameFeed(shareGame);
                try { feed.OpenLauncher(profile.Avatar.Id, !host, profile.Avatar.Kind); }
                catch (Exception exception) when (exception is InvalidOperationException or IOException) { Console.WriteLine(Text(exception.Message)); }
                continue;
            }
            try
            {
                Request request = Command(line, view, catalog);
                Reply reply = await send(request, session.Token);
                if (!reply.Ok) Console.WriteLine(Text(reply.Message));
                // Every reply that carries state updates the view, persists the avatar if it
                // changed, and reprints the status.
                if (reply.State != null) { view = reply.State; keepAvatar(view.Self); Show(view); }
            }
            catch (Exception exception) when (exception is OperationCanceledException or SocketException or IOException or ObjectDisposedException) { Console.WriteLine(Text("A conexão caiu. Pressione Enter para sair.")); break; }
        }
        // The heartbeat is awaited before the feed is disposed, so its TargetArea call cannot
        // reach a disposed feed.
        await session.CancelAsync();
        await heartbeat;
        if (feed != null) await feed.DisposeAsync();
    }

    /// <summary>
    /// Static, so the sequence keeps rising across sessions in the same process; each walk sends a
    /// larger number than the last.
    /// </summary>
    private static long _moves;

    /// <summary>
    /// Turns a command that Help offers, typed in either language, into the world action it names,
    /// carrying the epoch, loading ticket and avatar revision of the last view. Anything else is
    /// sent lowercased as typed, and the world refuses it.
    /// </summary>
    private static Request Command(string line, View? view, List<SavedSim> catalog)
    {
        // Splits into at most two parts, so a name with spaces after "chamar" stays whole in rest.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        string verb = words.Length > 0 ? words[0].ToLowerInvariant() : "";
        string rest = words.Length > 1 ? words[1] : "";
        string option = rest.ToLowerInvariant();
        // Without any view yet, requests carry epoch 0.
        long epoch = view?.Epoch ?? 0;
        // Avatar changes name the revision they act on and carry a fresh operation id.
        Request Change(string action) => new(action, epoch, ExpectedRevision: view?.Self.Revision ?? 0, Operation: Guid.NewGuid());
        Request Menu(LocalMenu menu) => new("menu", epoch, Menu: menu);
        // A guarded arm whose condition fails falls through to the default. For example, "ir abc"
        // or "ficha 0" is sent lowercased as typed.
        return verb switch
        {
            "estado" or "status" => new("status"),
            // One step along X from where the world last placed this player.
            "andar" or "walk" => new("move", epoch, Position: (view?.Position ?? default) with { X = (view?.Position.X ?? 0) + 1 }, Sequence: ++_moves),
            "ir" or "go" when int.TryParse(rest, NumberStyles.None, CultureInfo.InvariantCulture, out int area) => new("travel", epoch, area),
            "pronto" or "ready" => new("ready", Area: view?.Loading?.Area ?? view?.Area ?? 0, Ticket: view?.Loading?.Ticket ?? epoch),
            "cancelar" or "cancel" => new("cancel", Ticket: view?.Loading?.Ticket ?? 0),
            "pausar" or "pause" => Menu(LocalMenu.Pausa),
            "voltar" or "back" => Menu(LocalMenu.Jogando),
            "visual" or "look" => Menu(LocalMenu.Visual),
            "nome" or "name" => Menu(LocalMenu.Nome),
            "cozinha" or "kitchen" => Menu(LocalMenu.Cozinhar),
            "usar" or "use" when option is "sim" or "macaco" or "chimp" =>
                Change("appearance") with { Kind = option == "sim" ? AvatarKind.Sim : AvatarKind.Macaco, Appearance = view?.Self.Appearance ?? "" },
            // Card N is the Nth Sim of the save's catalog, as listed when choosing a Sim.
            "ficha" or "card" when int.TryParse(rest, NumberStyles.None, CultureInfo.InvariantCulture, out int card) && card >= 1 && card <= catalog.Count =>
                Change("appearance") with { Kind = AvatarKind.Sim, Appearance = catalog[card - 1].Record },
            "chamar" or "call" when rest.Length > 0 => Change("rename") with { Item = "chimp-1", Text = rest },
            "pegar" or "take" when option is "coco" or "coconut" or "banana" => Change("collect") with { Item = option == "banana" ? "banana-1" : "coco-1" },
            "cozinhar" or "cook" => Change("cook"),
            _ => new(line.ToLowerInvariant(), epoch),
        };
    }

    private static void Help()
    {
        // Each help line is one translation key, so it is translated whole.
        Console.WriteLine(Text("estado  |  andar  |  ir 1..30  |  pronto (terminar loading)  |  cancelar"));
        Console.WriteLine(Text("pausar  |  voltar (fechar menu)  |  visual → usar sim/macaco ou ficha N"));
        Console.WriteLine(Text("nome → chamar NOME  |  pegar coco/banana  |  cozinha → cozinhar  |  sair"));
        Console.WriteLine(Text("jogo → abrir o launcher e compartilhar a tela atual e o último lote lido pelo jogo; estado → consultar os colegas"));
    }

    private static void Show(View s)
    {
        // A pending load takes precedence over the joining notice.
        string area = s.Loading is { } loading ? Format(" → área {0} carregando (digite pronto)", loading.Area)
            : s.Joining ? Text(" • aguardando o anfitrião carregar") : "";
        // The player count is printed against a fixed 8.
        Console.WriteLine(Format("Área {0}{1} | {2}/8 | {3} ({4}) | {5} | mundo {6} | X {7:g}",
            s.Area, area, s.Players, s.Self.Name, Text(s.Self.Kind.ToString()),
            Text(s.Menu.ToString()), Text(s.WorldPaused ? "pausado" : "rodando"), s.Position.X));
        IEnumerable<string> nearby = s.Nearby.Select(p => $"{p.Name} ({Text(p.Kind.ToString())}, {Text(p.Menu.ToString())}, X {p.Position.X:g})");
        Console.WriteLine(Text("Perto: ") + (s.Nearby.Length == 0 ? Text("ninguém") : string.Join(", ", nearby)));
        Console.WriteLine(Text("Mochila de teste: ") + string.Join(", ", s.Self.Inventory.Select(i => $"{Text(i.Key)} ×{i.Value}")));
        if (s.AnimalNames.TryGetValue("chimp-1", out string? chimp)) Console.WriteLine(Text("Macaco da área: ") + chimp);
        foreach (GamePeer game in s.Games)
        {
            // A LastLotRead of 0 is treated as nothing read, and the suffix is omitted.
            string last = game.Reading.LastLotRead == 0 ? "" : Format(" • último lote lido: {0}", game.Reading.LastLotRead);
            Console.WriteLine(Format("Jogo de {0}: {1}{2}", game.Name, Text(game.Reading.Screen.ToString()), last));
        }
    }
}
