/*
 * Defines the records the LAN host exchanges and stores, plus JSON helpers that read, write and
 * validate them. Save writes to a uniquely named temporary file and then replaces the target. Load
 * reads the file back with the same options. The predicates limit text lengths, credential format
 * and avatar contents.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Castaway.Host.Lan;

internal sealed record Request(string Action, long Epoch = 0, int Area = 0, long Ticket = 0, LocalMenu Menu = LocalMenu.Jogando, Place Position = default, long Sequence = 0, string? Item = null, string? Text = null, string? Appearance = null, AvatarKind? Kind = null, long ExpectedRevision = 0, Guid Operation = default, GameReading? Game = null, byte[]? Mesh = null, float Bearing = 0);
internal sealed record Member(string CredentialHash, Avatar Avatar, Guid LastOperation);
internal sealed record AreaState(HashSet<string> Collected, Dictionary<string, string> AnimalNames);
internal sealed record WorldData(Dictionary<Guid, Member> Members, Dictionary<int, AreaState> Areas, long Revision);

internal static class LanJson
{
    /// <summary>
    /// Enums are written as their names, and the false argument makes reading reject plain
    /// integers. Nesting deeper than 14 levels fails.
    /// </summary>
    public static readonly JsonSerializerOptions Options = new() { Converters = { new JsonStringEnumConverter(null, false) }, MaxDepth = 14 };

    public static void Save<T>(string path, T value)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path))!);
        var temporary = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
        try
        {
            // CreateNew fails if the file already exists, and flushing to disk before the move
            // means the target is only replaced by a complete file.
            using (var stream = new FileStream(temporary, FileMode.CreateNew, FileAccess.Write, FileShare.None))
            {
                JsonSerializer.Serialize(stream, value, Options);
                stream.Flush(true);
            }
            // This overwrites any existing target. If any earlier step throws, the finally block
            // deletes the leftover temporary file.
            File.Move(temporary, path, true);
        }
        finally { if (File.Exists(temporary)) File.Delete(temporary); }
    }

    public static T Load<T>(string path) => JsonSerializer.Deserialize<T>(File.ReadAllBytes(path), Options) ?? throw new InvalidDataException("Arquivo LAN vazio.");
    public static bool Text(string? s, int limit) => !string.IsNullOrWhiteSpace(s) && s.Length <= limit && !s.Any(char.IsControl);

    // Look: limite generoso, mesmo filtro de caracteres de controle.
    public static bool IsLook(string? s) => s is not null && s.Length <= 8192 && !s.Any(char.IsControl);
    /// <summary>
    /// Requires exactly 64 hex digits, which Hash decodes into 32 bytes.
    /// </summary>
    public static bool Credential(string? s) => s?.Length == 64 && s.All(char.IsAsciiHexDigit);

    public static bool Valid(Avatar? a) => a is not null && a.Id != Guid.Empty && Text(a.Name, 70) && Enum.IsDefined(a.Kind) && IsLook(a.Appearance) && a.Revision is >= 0 and < long.MaxValue
        && a.Inventory is { Count: <= 128 } && a.Inventory.All(i => Text(i.Key, 60) && i.Value is > 0 and <= 1000000);

    /// <summary>
    /// Returns the SHA-256 of the decoded bytes as 64 uppercase hex digits.
    /// </summary>
    public static string Hash(string secret) => Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(Convert.FromHexString(secret)));
}
