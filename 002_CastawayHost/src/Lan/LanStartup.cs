using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Castaway.Host.Tests")]

namespace Castaway.Host.Lan;

/// <summary>
/// Where the console LAN room finds its saves and keeps its profiles: the `Saves` folder of the
/// working directory (the windowed game's and MemoryCardService's default), the newest of its two
/// memory-card saves, and the LAN folder the in-game room also keeps its profiles in.
/// </summary>
internal sealed record StartupPaths(string? SaveRoot, string? SaveGameDataPath, string? GameDirectory)
{
    internal static StartupPaths Resolve()
    {
        string root = Path.GetFullPath("Saves");
        // NewestIn gives null when neither memory card holds a save.
        return new(root, SavedSims.NewestIn(root), LanPaths.Root);
    }
}

/// <summary>The Sims of one memory-card save that a player can choose from.</summary>
internal static class SaveCatalog
{
    /// <summary>
    /// No save, or one that cannot be read, gives an empty catalog, like the in-game room's list.
    /// </summary>
    internal static List<SavedSim> Scan(string? path)
    {
        if (path == null || !File.Exists(path)) return [];
        try { return SavedSims.Read(path); }
        catch (Exception error) when (error is IOException or InvalidDataException or UnauthorizedAccessException)
        {
            return [];
        }
    }
}

/// <summary>
/// The area a console host's room starts in: the first lot of its newest island save whose
/// adventurer record holds one of its saved Sims (where the game left it), else area 1.
/// </summary>
internal static class ChimpSeedCatalog
{
    internal static int Load()
    {
        string root = StartupPaths.Resolve().SaveRoot!;
        try
        {
            if (SavedSims.NewestIn(root) == null) return 1;
            IslandSave island = IslandSave.Load(root);
            for (int lot = 1; lot <= IslandSave.Count; lot++)
                if (island.ActorIn(lot) != 0) return lot;
        }
        catch (Exception error) when (error is IOException or InvalidDataException or UnauthorizedAccessException) { }
        return 1;
    }
}
