/*
 * Reads and rewrites the game's ARC asset archives in the disc's DATA folder, along with the
 * index.ind file that mirrors their offsets. ReadArchive parses an archive's footer directory, and
 * AudioDirectory, ReadNamed and the Tool command line build on it to list, read and export single
 * assets. Mount gathers enabled mod replacements per archive and hashes them with the disc state
 * into a cache key. On a cache miss it rebuilds each affected archive and index.ind in a temporary
 * folder, then moves that folder into place. For Portuguese, QuickDatas is rebuilt even without
 * mods so its text records are rewritten.
 */
using System.Buffers.Binary;
using System.Security.Cryptography;
using System.Text;

namespace Castaway.Runtime;

public static class AssetPacks
{
    static int I(ReadOnlySpan<byte> b, int p) => BinaryPrimitives.ReadInt32LittleEndian(b.Slice(p, 4));
    static void Set(Span<byte> b, int p, int value) => BinaryPrimitives.WriteInt32LittleEndian(b.Slice(p, 4), value);
    /// <summary>
    /// Looks up a file or folder by name, ignoring case; First throws InvalidOperationException
    /// when nothing matches, which Tool catches and reports.
    /// </summary>
    static string FileAt(string folder, string name) => Directory.EnumerateFileSystemEntries(folder).First(f => Path.GetFileName(f).Equals(name, StringComparison.OrdinalIgnoreCase));
    /// <summary>
    /// FooterEntry is the byte position of this asset's entry inside Archive.Directory; Mount uses
    /// it to patch the offset at +4 and the size at +8.
    /// </summary>
    sealed record Asset(uint Id, int Offset, int Size, string Name, int FooterEntry);
    /// <summary>
    /// Footer is the file offset where the directory starts, which also ends the data area;
    /// Directory holds every byte from there to the end of the file.
    /// </summary>
    sealed record Archive(int Footer, byte[] Directory, List<Asset> Items);
    static Archive ReadArchive(Stream f)
    {
        Span<byte> h = stackalloc byte[16]; f.ReadExactly(h);
        // The directory must start after the 16-byte header, leave room for at least its 4-byte
        // count, and be no more than 8,000,000 bytes long.
        int foot = I(h, 0); if (foot < 16 || foot > f.Length - 4 || f.Length - foot > 8000000) throw new InvalidDataException("Diretório ARC inválido.");
        f.Position = foot; var d = new byte[f.Length - foot]; f.ReadExactly(d);
        int n = I(d, 0); int p = 4; if (n is < 0 or > 100000) throw new InvalidDataException("Contagem ARC inválida.");
        var items = new List<Asset>(n);
        for (int i = 0; i < n; i++)
        {
            // Entry layout: id, offset and size (4 bytes each), a NUL-terminated Latin-1 name,
            // then 8 bytes that are skipped. The search starts at p+12 so the terminator is found
            // after the fixed fields, and end+9 must fit so the trailing 8 bytes exist.
            int end = Array.IndexOf(d, (byte)0, p + 12); if (end < 0 || end + 9 > d.Length) throw new InvalidDataException("Nome ARC inválido.");
            int o = I(d, p + 4), s = I(d, p + 8);
            // Data must lie between the header and the directory; the long sum keeps offset+size
            // from wrapping.
            if (o < 16 || s < 0 || (long)o + s > foot) throw new InvalidDataException("Recurso ARC inválido.");
            items.Add(new(unchecked((uint)I(d, p)), o, s, Encoding.Latin1.GetString(d, p + 12, end - p - 12), p));
            // Example: an entry at p=4 named "abc" has its terminator at 19, so the next entry
            // starts at 28.
            p = end + 9;
        }
        return new(foot, d, items);
    }
    /// <summary>
    /// Returns the entries of DATA/&lt;name&gt;.arc in either of two layouts, and hands back the
    /// resolved path so callers can reopen the file for the data.
    /// </summary>
    internal static (uint Id, int Offset, int Size, string Name)[] AudioDirectory(string dvd, string name, out string path)
    {
        path = FileAt(FileAt(dvd, "DATA"), name + ".arc");
        using var f = File.OpenRead(path); using var br = new BinaryReader(f, Encoding.Latin1, true);
        // A first value of 16 selects the audio layout, whose directory sits right after the
        // 16-byte header; any other value is read as an ARC footer offset. Position is reset so
        // ReadArchive reads the header from the start.
        int first = br.ReadInt32(); f.Position = 0;
        // ARC
        if (first != 16) return ReadArchive(f).Items.Select(a => (a.Id, a.Offset, a.Size, a.Name)).ToArray();
        // Audio directory.
        f.Position = first; int count = br.ReadInt32();
        if (count is < 0 or > 8192) throw new InvalidDataException("Invalid audio directory count.");
        // first_data starts at the file length and drops to the lowest data offset seen so far,
        // marking where directory bytes must stop.
        var items = new (uint, int, int, string)[count]; long first_data = f.Length;
        for (int i = 0; i < count; i++)
        {
            int id = unchecked((int)br.ReadUInt32()), off = br.ReadInt32(), size = br.ReadInt32();
            if (off < 16 || size < 0 || (long)off + size > f.Length) throw new InvalidDataException("Invalid audio extent.");
            first_data = Math.Min(first_data, off);
            var nm = new StringBuilder(); int ch;
            // Names may not exceed 1025 chars or run into data; each byte maps straight to one
            // char.
            while ((ch = br.ReadByte()) != 0) { if (nm.Length > 1024 || f.Position >= first_data) throw new InvalidDataException("Invalid audio name."); nm.Append((char)ch); }
            // Reject a directory entry that would swallow audio data.
            if (f.Position + 8 > first_data) throw new InvalidDataException("Invalid audio index.");
            // Skips the 8 bytes after the name, as ReadArchive does.
            f.Position += 8;
            items[i] = (unchecked((uint)id), off, size, nm.ToString());
        }
        return items;
    }
    /// <summary>
    /// group must be an Archives key, or the lookup throws KeyNotFoundException; the first asset
    /// whose name matches case-insensitively is read whole into memory, and First throws if none
    /// matches.
    /// </summary>
    public static byte[] ReadNamed(string dvd, string group, string name)
    {
        using var f = File.OpenRead(FileAt(FileAt(dvd, "DATA"), Archives[group] + ".arc"));
        var a = ReadArchive(f).Items.First(a => a.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        var b = new byte[a.Size]; f.Position = a.Offset; f.ReadExactly(b); return b;
    }
    /// <summary>
    /// args[0] picks the command, args[1] the group key and args[2] the filter; any first argument
    /// other than --mod-list is handled as an export. Returns 0 on success, and 1 after printing
    /// the message of a caught error.
    /// </summary>
    public static int Tool(string[] args, string dvd)
    {
        try
        {
            if (args.Length < 2 || !Archives.TryGetValue(args[1], out var archive)) throw new ArgumentException("Grupos: " + string.Join(", ", Archives.Keys));
            using var file = File.OpenRead(FileAt(FileAt(dvd, "DATA"), archive + ".arc"));
            var items = ReadArchive(file).Items;
            string filter = args.Length > 2 ? args[2] : "";
            // An empty filter lists every asset because Contains("") is true; an id filter must be
            // all 8 hex digits. Output is id, size and name, separated by tabs.
            if (args[0] == "--mod-list") { foreach (var a in items.Where(a => a.Name.Contains(filter, StringComparison.OrdinalIgnoreCase) || a.Id.ToString("X8").Equals(filter, StringComparison.OrdinalIgnoreCase))) Console.WriteLine($"{a.Id:X8}\t{a.Size}\t{a.Name}"); return 0; }
            if (args.Length != 4) throw new ArgumentException("--mod-export GRUPO ID PASTA");
            // Single throws InvalidOperationException when no asset or more than one matches, and
            // the catch turns that into exit code 1.
            var asset = items.Single(a => a.Id.ToString("X8").Equals(filter, StringComparison.OrdinalIgnoreCase) || a.Name.Equals(filter, StringComparison.OrdinalIgnoreCase));
            // The folder takes the key's spelling from Archives, so "textures" exports into
            // "Textures", and the file is named by hex id. This is the mod/<Group>/<ID>.bin layout
            // that Mount reads back.
            string dir = Path.Combine(args[3], Archives.Keys.First(k => k.Equals(args[1], StringComparison.OrdinalIgnoreCase))); Directory.CreateDirectory(dir);
            // CreateNew throws IOException rather than overwrite an earlier export.
            string path = Path.Combine(dir, $"{asset.Id:X8}.bin"); using var output = new FileStream(path, FileMode.CreateNew, FileAccess.Write);
            file.Position = asset.Offset; Copy(file, output, asset.Size); Console.WriteLine(path); return 0;
        }
        catch (Exception ex) when (ex is IOException or InvalidDataException or ArgumentException or InvalidOperationException or UnauthorizedAccessException) { Console.Error.WriteLine(ex.Message); return 1; }
    }
    /// <summary>
    /// Copies exactly count bytes from the input's current position in 64 KiB chunks; short input
    /// makes ReadExactly throw EndOfStreamException, which is an IOException.
    /// </summary>
    static void Copy(Stream input, Stream output, int count)
    {
        var b = new byte[65536];
        while (count > 0) { int n = Math.Min(count, b.Length); input.ReadExactly(b.AsSpan(0, n)); output.Write(b, 0, n); count -= n; }
    }
    /// <summary>
    /// Maps group names, matched case-insensitively, to the file stems of their .arc archives; the
    /// keys are also the folder names that mods must use.
    /// </summary>
    static readonly Dictionary<string, string> Archives = new(StringComparer.OrdinalIgnoreCase)
    { ["Textures"] = "textures", ["Models"] = "models", ["Characters"] = "characte", ["Shaders"] = "shaders", ["SoundEvents"] = "soundeve", ["Animations"] = "animatio", ["Flashes"] = "flashes", ["QuickDatas"] = "quickdat", ["Datasets"] = "datasets" };
    public static Dictionary<string, string> Mount(string dvd, string mods, string language, string? cache = null)
    {
        var overrides = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        bool portuguese = string.Equals(language, "pt", StringComparison.OrdinalIgnoreCase) || string.Equals(language, "pt-BR", StringComparison.OrdinalIgnoreCase);

        // Alphabetical order gives mods a predictable precedence without filesystem timestamps.
        var mods_by_archive = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        if (Directory.Exists(mods))
            foreach (string mod in Directory.EnumerateDirectories(mods).Order(StringComparer.OrdinalIgnoreCase))
            {
                // disabled.txt is the toggle state.
                if (File.Exists(Path.Combine(mod, "disabled.txt")) || File.Exists(Path.Combine(mod, "desativado.txt"))) continue;
                foreach (string archive_folder in Directory.EnumerateDirectories(mod))
                {
                    string archive = Path.GetFileName(archive_folder);
                    // Subfolders not named after an Archives key are ignored.
                    if (!Archives.ContainsKey(archive)) continue;
                    if (!mods_by_archive.TryGetValue(archive, out var replacements)) mods_by_archive[archive] = replacements = new(StringComparer.OrdinalIgnoreCase);
                    foreach (string file in Directory.EnumerateFiles(archive_folder, "*.bin").Order(StringComparer.OrdinalIgnoreCase))
                        // Later alphabetical folders replace earlier ones deterministically.
                        replacements[Path.GetFileNameWithoutExtension(file)] = file;
                }
            }
        // Groups whose folders held no .bin files are dropped so they don't force a rebuild.
        foreach (string name in mods_by_archive.Where(p => p.Value.Count == 0).Select(p => p.Key).ToArray()) mods_by_archive.Remove(name);
        if (portuguese)
        {
            // An empty QuickDatas entry makes Portuguese rebuild that archive even with no mods,
            // so its text gets rewritten.
            mods_by_archive.TryAdd("QuickDatas", new(StringComparer.OrdinalIgnoreCase));
        }
        if (mods_by_archive.Count == 0) return overrides;

        string data = FileAt(dvd, "DATA");
        byte[] indexBytes = File.ReadAllBytes(FileAt(data, "index.ind"));
        using var digest = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
        // Each field ends with a NUL, so "ab"+"c" and "a"+"bc" hash differently.
        void Add(string s) => digest.AppendData(Encoding.UTF8.GetBytes(s + "\0"));
        // The tag string, full disc path, language and the whole original index all feed the key,
        // so changing any of them selects a new cache folder.
        Add("castaway-pack-29"); Add(Path.GetFullPath(dvd)); Add(portuguese ? "pt" : "en"); digest.AppendData(indexBytes);
        // Include each source archive's size and modification time and every mod's content hash in the cache identity.
        foreach (var pair in mods_by_archive.OrderBy(t => t.Key, StringComparer.OrdinalIgnoreCase))
        {
            string archive = pair.Key; var replacements = pair.Value;
            var source = new FileInfo(FileAt(data, Archives[archive] + ".arc"));
            Add(archive); Add(source.Length.ToString()); Add(source.LastWriteTimeUtc.Ticks.ToString());
            // Keys are hashed in sorted order, so the same mod set always yields the same key.
            foreach (var m in replacements.OrderBy(t => t.Key, StringComparer.OrdinalIgnoreCase)) { Add(m.Key); using (var modStream = File.OpenRead(m.Value)) digest.AppendData(SHA256.HashData(modStream)); }
        }
        string key = Convert.ToHexString(digest.GetHashAndReset());
        // Cache outside the working directory.
        cache ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Castaway", "CacheMods");
        Directory.CreateDirectory(cache);
        string target = Path.Combine(cache, key);
        // A unique temporary name lets concurrent launches build side by side without clobbering
        // each other.
        string temporary = target + "." + Guid.NewGuid().ToString("N");
        // An existing folder for this key is reused as it is.
        if (!Directory.Exists(target))
        {
            Directory.CreateDirectory(temporary);
            try
            {
            foreach (var pair in mods_by_archive)
            {
                string archive = pair.Key; var replacements = pair.Value;
                string original = FileAt(data, Archives[archive] + ".arc");
                using var original_stream = File.OpenRead(original); var asset_table = ReadArchive(original_stream);
                // The group's section in index.ind holds count 4 bytes in, then ids from 20 bytes
                // in, followed by a table of offset/size pairs. Example: section 100 with count 3
                // puts ids at 120, 124 and 128 and pairs at 132, 140 and 148.
                int section = FindGroup(indexBytes, archive), count = I(indexBytes, section + 4);
                var index_entry = new Dictionary<uint, int>(); for (int i = 0; i < count; i++) index_entry[unchecked((uint)I(indexBytes, section + 20 + i * 4))] = section + 20 + count * 4 + i * 8;
                var files = new Dictionary<uint, string>();
                // A mod file name may be the asset's name or its 8-digit hex id; unknown names,
                // and files that are empty or over 128,000,000 bytes, are skipped with a message.
                foreach (var m in replacements) { var a = asset_table.Items.FirstOrDefault(a => a.Name.Equals(m.Key, StringComparison.OrdinalIgnoreCase) || a.Id.ToString("X8").Equals(m.Key, StringComparison.OrdinalIgnoreCase)); if (a is null) { Console.WriteLine("[Mods] Recurso desconhecido, ignorado: " + m.Value); continue; } var fi = new FileInfo(m.Value); if (fi.Length <= 0 || fi.Length > 128000000) { Console.WriteLine("[Mods] Tamanho inválido, ignorado: " + m.Value); continue; } files[a.Id] = m.Value; }
                using var output = new FileStream(Path.Combine(temporary, Archives[archive] + ".arc"), FileMode.CreateNew, FileAccess.ReadWrite);
                // The header and all original data up to the old directory are copied unchanged,
                // so replaced assets keep their old bytes there, unreferenced.
                original_stream.Position = 0; Copy(original_stream, output, asset_table.Footer);
                foreach (var asset in asset_table.Items)
                {
                    int offset = asset.Offset, size = asset.Size;
                    if (files.TryGetValue(asset.Id, out string? replacement))
                    {
                        using var source = File.OpenRead(replacement); if (source.Length == 0 || source.Length > 128000000) throw new InvalidDataException("Tamanho inválido: " + replacement);
                        // The replacement is appended at the current end of the output.
                        offset = checked((int)output.Length); size = (int)source.Length; output.Position = offset; source.CopyTo(output);
                        // The index pair must still describe the original extent, so a mismatch
                        // between archive and index stops the build; an id missing from the index
                        // throws KeyNotFoundException.
                        int indexPos = index_entry[asset.Id]; if (I(indexBytes, indexPos) != asset.Offset || I(indexBytes, indexPos + 4) != asset.Size) throw new InvalidDataException("Índices ARC/IND incompatíveis.");
                        Set(indexBytes, indexPos, offset); Set(indexBytes, indexPos + 4, size);
                        // Offset and size are patched in both index.ind and the in-memory
                        // directory so the two stay in step.
                        Set(asset_table.Directory, asset.FooterEntry + 4, offset); Set(asset_table.Directory, asset.FooterEntry + 8, size);
                    }
                    // Runs on every QuickDatas asset, replaced or not, using the new extent when
                    // replaced.
                    if (portuguese && archive.Equals("QuickDatas", StringComparison.OrdinalIgnoreCase)) Portuguese(output, offset, size);
                }
                // The patched directory goes after all data, and the header's first 4 bytes are
                // rewritten to point at it, as ReadArchive expects.
                output.Position = output.Length; int appended = checked((int)output.Position); output.Write(asset_table.Directory); output.Position = 0; var inlineFooter = new byte[4]; Set(inlineFooter, 0, appended); output.Write(inlineFooter);
            }
            File.WriteAllBytes(Path.Combine(temporary, "index.ind"), indexBytes);
            // If another process moved its build into place first, the IOException is swallowed
            // and that copy is used; finally removes this temporary folder either way.
            try { Directory.Move(temporary, target); }
            catch (IOException) when (Directory.Exists(target)) { }
            }
            finally { if (Directory.Exists(temporary)) Directory.Delete(temporary, true); }
        }
        foreach (string f in Directory.GetFiles(target)) overrides["DATA/" + Path.GetFileName(f)] = f;
        // Counts all mod files found, including ones later skipped as unknown or oversized.
        int replacementCount = mods_by_archive.Values.Sum(s => s.Count);
        Console.WriteLine(portuguese ? $"[Castaway] Idioma Português, {replacementCount} substituição(ões) de mods." : $"[Castaway] Language English, {replacementCount} mod replacements.");
        return overrides;
    }
    /// <summary>
    /// index.ind starts with a count of 32-bit slots, two per group: the offset of the group's
    /// NUL-terminated ASCII name, then the offset of its section. Example: a count of 4 puts names
    /// at byte offsets 4 and 12 and sections at 8 and 16. A name that isn't found throws.
    /// </summary>
    static int FindGroup(byte[] index, string name)
    {
        int groups = I(index, 0);
        for (int p = 0; p < groups; p += 2)
        {
            int off = I(index, 4 + p * 4), end = Array.IndexOf(index, (byte)0, off);
            if (Encoding.ASCII.GetString(index, off, end - off).Equals(name, StringComparison.OrdinalIgnoreCase)) return I(index, 8 + p * 4);
        }
        throw new InvalidDataException("Grupo ausente no índice: " + name);
    }
    /// <summary>
    /// Rewrites one QuickDatas record in place. Records whose first two ints aren't 24 and 0x210,
    /// or that are shorter than 0x210 bytes, are left alone. The 24-byte descriptor at 336 gives
    /// one text block at 4/8 and a second block at 12/16, relative to the record start.
    /// </summary>
    static void Portuguese(Stream output, int start, int length)
    {
        Span<byte> header = stackalloc byte[0x210];
        if (length < header.Length) return;
        output.Position = start; output.ReadExactly(header);
        if (I(header, 0) != 24 || I(header, 4) != header.Length) return;
        var catalog = header.Slice(336, 24);
        if (I(catalog, 0) != 24 || (long)I(catalog, 4) + I(catalog, 8) > length || (long)I(catalog, 12) + I(catalog, 16) > length)
            throw new InvalidDataException("Catálogo de idioma inválido.");
        // String pointers are relative to japaneseBase. The block at the header-28 offset is read
        // as japanese and later overwritten with the new text; combinedStrings is the room from
        // there up to the offset held at header 76.
        int japaneseBase = I(header, 8), englishStrings = I(header, 28), combinedStrings = I(header, 76) - englishStrings;
        byte[] japanese = GetBlock(output, start, length, englishStrings, I(header, 32));
        byte[] englishCatalog = GetBlock(output, start, length, I(catalog, 4), I(catalog, 8));
        // Each block opens with a pointer table whose first pointer addresses the string right
        // after it, so first pointer minus base is the table size. Example: base 0x1000 and first
        // pointer 0x1040 give 64 bytes, which is 16 strings. Both blocks must agree on this size.
        int tableSize = I(japanese, 0) - japaneseBase; if (tableSize < 0 || tableSize % 4 != 0 || tableSize > japanese.Length || tableSize > englishCatalog.Length || I(englishCatalog, 0) - japaneseBase != tableSize) throw new InvalidDataException("Tabelas de texto incompatíveis.");
        // The stream opens with a zeroed table of tableSize bytes, filled in as strings are
        // appended behind it.
        using var strings = new MemoryStream(); strings.SetLength(tableSize); strings.Position = tableSize; int recovered = 0;
        for (int i = 0; i < tableSize; i += 4)
        {
            var english = StringAt(englishCatalog, I(englishCatalog, i) - japaneseBase);
            var original = StringAt(japanese, I(japanese, i) - japaneseBase);
            // A slot counts as recovered when the English side is empty or a stub and the other
            // side has real text; Adapt receives both strings and this flag.
            bool placeholder = IsPlaceholder(english) && !IsPlaceholder(original);
            if (placeholder) recovered++;
            string value = BrazilianPortuguese.Adapt(Encoding.Unicode.GetString(original), Encoding.Unicode.GetString(english), placeholder);
            english = Encoding.Unicode.GetBytes(value);
            // Each pointer is base plus the string's position in the stream, and every string ends
            // with a two-byte UTF-16 NUL.
            Set(strings.GetBuffer(), i, checked(japaneseBase + (int)strings.Position));
            strings.Write(english); strings.WriteByte(0); strings.WriteByte(0);
        }
        int textLength = (int)strings.Length;
        var staff = GetBlock(output, start, length, I(catalog, 12), I(catalog, 16));
        // Rounds the text length up to a multiple of 4; + binds tighter than &, so 0x1235 becomes
        // 0x1238.
        int staffOffset = textLength + 3 & ~3;
        // The new text plus the second block must fit in the reserved space, because the record
        // keeps its size.
        if (staffOffset + staff.Length > combinedStrings) throw new InvalidDataException("O texto combinado excedeu o espaço reservado do disco.");
        output.Position = start + englishStrings; output.Write(strings.GetBuffer(), 0, textLength);
        output.Position = start + englishStrings + staffOffset; output.Write(staff);
        // The size at 16 is kept, since the second block is copied unchanged.
        Set(catalog, 4, englishStrings); Set(catalog, 8, textLength); Set(catalog, 12, englishStrings + staffOffset);
        // The updated descriptor is written twice in a row, at record offsets 24 and 48.
        output.Position = start + 24; output.Write(catalog); output.Write(catalog);
        Console.WriteLine($"[Idioma] {tableSize / 4} textos, {recovered} entradas recuperadas do inglês.");
    }
    static byte[] GetBlock(Stream file, int start, int length, int offset, int size)
    {
        // A size of at least 4 guarantees that the first pointer can be read, and the block must
        // lie within the record.
        if (size < 4 || offset < 0 || (long)offset + size > length) throw new InvalidDataException("Bloco de texto inválido.");
        file.Position = start + offset; var data = new byte[size]; file.ReadExactly(data); return data;
    }
    static ReadOnlySpan<byte> StringAt(byte[] data, int pos)
    {
        // Positions must be even because strings are stored as UTF-16 code units.
        if (pos < 0 || (pos & 1) != 0) throw new InvalidDataException("Endereço de texto inválido.");
        // Scans in 2-byte steps for a 00 00 unit and returns the bytes before it. Example: two
        // code units at pos 8 followed by 00 00 give a 4-byte span.
        for (int i = pos; i < data.Length - 1; i += 2) if (data[i] == 0 && data[i + 1] == 0) return data.AsSpan(pos, i - pos);
        throw new InvalidDataException("Texto incompleto.");
    }
    static bool IsPlaceholder(ReadOnlySpan<byte> bytes)
    {
        if (bytes.IsEmpty) return true;
        if (bytes.Length > 16) return false;
        string s = Encoding.Unicode.GetString(bytes).Trim();
        return s.Length == 0 || s.Equals("TEMP", StringComparison.OrdinalIgnoreCase) || s.Equals("TODO", StringComparison.OrdinalIgnoreCase);
    }
}
