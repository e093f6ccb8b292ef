/*
 * Holds the host's island as 28 fixed-size compressed blocks from the tail of a save file, and
 * grafts them into a copy of a guest's own save for a visit. Load reads the newest save under a
 * root, slices the blocks from offset First and keeps the saved Sims' object IDs as the crew,
 * while the constructor checks every block's header and checksum. ActorIn unpacks one lot's block
 * to find which crew ID sits in its first "tjbo" record. Visit copies the blocks into the guest's
 * save, and PlaceGuest swaps the host's actor ID for the guest's, retargets matching "IMAF" groups
 * and recompresses what changed through Repack.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;

namespace Castaway.Host.Lan;

/// <summary>The host's saved island with all of its blocks.</summary>
internal sealed class IslandSave
{
    internal const int First = 86016;
    /// <summary>
    /// Count blocks of Size bytes fill the file from First to its end exactly: 28 × 32768 = 917504
    /// = 1003520 − 86016.
    /// </summary>
    internal const int Size = 32768, Count = 28, Total = 1003520;
    private readonly byte[] _blocks;
    internal string Version { get; }
    /// <summary>
    /// Returns a copy, so callers cannot alter the stored blocks.
    /// </summary>
    internal byte[] Block(int i) => _blocks.AsSpan(i * Size, Size).ToArray();

    internal static int I(ReadOnlySpan<byte> b, int i) => BinaryPrimitives.ReadInt32LittleEndian(b[i..]);
    internal static void Put(Span<byte> b, int i, int v) => BinaryPrimitives.WriteInt32LittleEndian(b[i..], v);

    internal IslandSave(byte[] blocks)
    {
        if (blocks.Length != Count * Size) throw new InvalidDataException("Transferência incompleta.");
        for (int n = 0; n < Count; n++)
        {
            Span<byte> block = blocks.AsSpan(n * Size, Size);
            // Header fields are little-endian: 0 must be 3, 4 the block count, 8 the unpacked
            // size, 12 the packed size (at most 32740, Size minus the 28-byte header), 16 the
            // checksum, 20 must be 11, and 24 holds the record-table count that Records reads.
            int length = I(block, 12);
            if (I(block, 0) != 3 || I(block, 4) != Count || I(block, 8) is < 1 or > 1048576 || length is < 1 or > 32740 || I(block, 20) != 11)
                throw new InvalidDataException("Formato de ilha incompatível.");
            // The checksum covers the header with its own field zeroed, plus the packed payload,
            // the same way Repack writes it; the field is put back so the stored block keeps its
            // bytes as read.
            int reported = I(block, 16); Put(block, 16, 0);
            uint expected = Castaway.Core.Vu1Crc32.Compute(block[..(Count + length)]);
            Put(block, 16, reported);
            if ((int)expected != reported) throw new InvalidDataException("O registro da ilha falhou na verificação.");
        }
        // Any changed byte in any block gives a different Version.
        _blocks = blocks; Version = Convert.ToHexString(SHA256.HashData(blocks));
    }

    internal static IslandSave Load(string root)
    {
        string save = SavedSims.NewestIn(root) ?? throw new InvalidDataException("Salve sua ilha antes de hospedar.");
        byte[] b = File.ReadAllBytes(save);
        if (b.Length != Total) throw new InvalidDataException("Campanha incompatível.");
        return new IslandSave(b[First..]) { _crew = [.. SavedSims.Read(save).Select(s => s.ObjectId)] };
    }

    private uint[] _crew = [];
    /// <summary>
    /// Unpacks the payload that follows the 28-byte header, using the packed size at 12 and the
    /// unpacked size at 8.
    /// </summary>
    private static byte[] Raw(ReadOnlySpan<byte> b) => SavedSims.Unpack(b.Slice(Count, I(b, 12)).ToArray(), I(b, 8));
    /// <summary>
    /// The table holds count entries of 14 bytes: 4-byte ASCII tags from 0, offsets from 4×count
    /// (stored 20 too high), lengths from 8×count (stored 8 too high) and 2-byte types from
    /// 12×count. For count 2, tags are at 0 and 4, offsets at 8 and 12, lengths at 16 and 20, types
    /// at 24 and 26, and data may begin at 28. As an iterator, its checks run only once enumeration
    /// starts.
    /// </summary>
    private static IEnumerable<(int Off, int Len, int Type)> Records(byte[] raw, int count, string tag)
    {
        if (count is < 1 || count > raw.Length / 14) throw new InvalidDataException("Tabela inválida.");
        for (int n = 0; n < count; n++)
        {
            if (Encoding.ASCII.GetString(raw, n * 4, 4) != tag) continue;
            long off = I(raw, 4 * (count + n)) - 20L, len = I(raw, 4 * (2 * count + n)) - 8L;
            // Computed as long so that huge stored values cannot wrap; each body must start after
            // the table and end inside raw.
            if (off < count * 14 || len < 4 || off + len > raw.Length) throw new InvalidDataException("Objeto inválido.");
            yield return ((int)off, (int)len, BinaryPrimitives.ReadUInt16LittleEndian(raw.AsSpan(12 * count + 2 * n)));
        }
    }

    internal uint ActorIn(int lot)
    {
        if (lot is < 1 or > Count) return 0;
        Span<byte> block = _blocks.AsSpan((lot - 1) * Size, Size);
        byte[] raw = Raw(block);
        // With no "tjbo" record, FirstOrDefault gives (0, 0, 0), the search span is empty and the
        // method returns 0.
        var adventurers = Records(raw, I(block, 24), "tjbo").FirstOrDefault();
        // Each ID is matched as its four BitConverter bytes anywhere in the record, and the first
        // match in _crew order wins.
        foreach (uint actor in _crew) if (raw.AsSpan(adventurers.Off, adventurers.Len).IndexOf(BitConverter.GetBytes(actor)) >= 0) return actor;
        return 0;
    }

    /// <summary>Compresses the raw record back into the block and rewrites its sizes and checksum.</summary>
    internal static void Repack(Span<byte> block, byte[] raw)
    {
        // Hashes the three bytes at y into a 16-bit bucket; head holds each bucket's newest
        // position and prior links to the older one.
        int Hash(int y) => ((raw[y] * 251 + raw[y + 1]) * 251 + raw[y + 2]) & 0xFFFF;
        int[] head = new int[65536], prior = new int[raw.Length];
        Array.Fill(head, -1);
        using MemoryStream payload = new();
        // One flag byte followed by up to eight items of at most two bytes each.
        Span<byte> step = stackalloc byte[17];
        for (int i = 0; i < raw.Length;)
        {
            // A set flag bit marks a literal byte; a clear bit marks a two-byte back-reference.
            int used = 1; step[0] = 0;
            for (int bit = 0; bit < 8 && i < raw.Length; bit++)
            {
                int length = 1, distance = 0, limit = Math.Min(18, raw.Length - i);
                if (limit >= 3)
                {
                    int tried = 0, p = head[Hash(i)];
                    // Only candidates within 4096 bytes back are tried, at most 96 per position,
                    // keeping the longest match of 3 to 18 bytes.
                    while (p >= 0 && i - p <= 4096 && tried++ < 96)
                    {
                        int n = 0; while (n < limit && raw[p + n] == raw[i + n]) n++;
                        // The reference stores an absolute ring-buffer position that begins at
                        // 4078: source 10 becomes 4088, and source 20 wraps to 2.
                        if (n >= 3 && n > length) { distance = (4078 + p) & 4095; length = n; if (n == limit) break; }
                        p = prior[p];
                    }
                }
                // Otherwise the 12-bit position goes into the low byte plus the high nibble of the
                // next byte, with length minus 3 in its low nibble, so 4088 with length 5 gives
                // 0xF8, 0xF2.
                if (length == 1) { step[0] |= (byte)(1 << bit); step[used++] = raw[i]; }
                else { step[used++] = (byte)distance; step[used++] = (byte)(((distance >> 4) & 0xF0) | (length - 3)); }
                for (int n = 0; n < length; n++)
                {
                    // Every consumed position that still has three bytes ahead is chained,
                    // including positions inside a match.
                    if (i + 2 < raw.Length) { int h = Hash(i); prior[i] = head[h]; head[h] = i; }
                    i++;
                }
            }
            payload.Write(step[..used]);
        }
        int packed = (int)payload.Length;
        if (packed > block.Length - Count) throw new InvalidDataException("O registro excede o tamanho do save.");
        payload.GetBuffer().AsSpan(0, packed).CopyTo(block[Count..]);
        // The checksum is written last, over the header with field 16 zeroed, as the constructor
        // verifies it.
        Put(block, 8, raw.Length); Put(block, 12, packed); Put(block, 16, 0);
        Put(block, 16, (int)Castaway.Core.Vu1Crc32.Compute(block[..(Count + packed)]));
    }

    /// <summary>
    /// Works on a whole save file, so the lot's block lies at First plus its index times Size.
    /// </summary>
    private static void PlaceGuest(byte[] save, int lot, uint host, uint guest)
    {
        if (lot is < 1 or > Count || host == 0 || guest == 0) throw new InvalidDataException("Salve nesta ilha antes de receber visitas.");
        Span<byte> block = save.AsSpan(First + (lot - 1) * Size, Size);
        byte[] raw = Raw(block);
        var adventurers = Records(raw, I(block, 24), "tjbo").FirstOrDefault();
        int actor = raw.AsSpan(adventurers.Off, adventurers.Len).IndexOf(BitConverter.GetBytes(host));
        if (actor < 0) throw new InvalidDataException("A ilha salva mudou. Tente conectar novamente.");
        // When guest and host are the same, the block is left packed as it was.
        if (guest != host) { Put(raw, adventurers.Off + actor, (int)guest); Repack(block, raw); }

        // A second compressed region of 40960 bytes at offset 32768 of the file, with the same
        // header layout.
        Span<byte> main = save.AsSpan(Size, 40960);
        raw = Raw(main);
        bool changed = false;
        foreach (var group in Records(raw, I(main, 24), "IMAF"))
        {
            // Groups need type 0x4000 or above and room for a member count at +32 plus members
            // from +36; the int at +4 is compared with the lot.
            if (group.Type < 0x4000 || group.Len < 40) continue;
            int count = I(raw, group.Off + 32);
            if (count < 1 || count > (group.Len - 36) / 4) continue;
            // A group listing the guest gets its lot set to the visited lot, and the member scan
            // stops there.
            for (int i = 0; i < count; i++) if (I(raw, group.Off + 36 + i * 4) == (int)guest && I(raw, group.Off + 4) != lot) { Put(raw, group.Off + 4, lot); changed = true; break; }
        }
        // Repacked only when a group changed, so an unchanged region keeps its original bytes.
        if (changed) Repack(main, raw);
    }

    /// <summary>Writes the guest's save with the host's island into a per-visit folder; the guest's own save stays untouched.</summary>
    internal string Visit(string profile, string visits, Guid host, Guid guest, int lot, uint hostActor, uint guestActor)
    {
        string main = SavedSims.NewestIn(profile) ?? throw new InvalidDataException("Salve o seu Sim antes de entrar.");
        string dir = Path.Combine(visits, host.ToString("N"), guest.ToString("N"));
        string target = Path.Combine(dir, Path.GetRelativePath(profile, main));
        Directory.CreateDirectory(Path.GetDirectoryName(target)!);
        // A visit copy newer than the guest's newest save is reused; otherwise the guest's save is
        // the base.
        byte[] b = File.ReadAllBytes(File.Exists(target) && File.GetLastWriteTimeUtc(target) > File.GetLastWriteTimeUtc(main) ? target : main);
        if (b.Length != Total) throw new InvalidDataException("Save pessoal incompatível.");
        // Copies into the guest bytes b, so _blocks stays the same for later visits.
        _blocks.CopyTo(b, First);
        PlaceGuest(b, lot, hostActor, guestActor);
        foreach (string file in Directory.EnumerateFiles(Path.GetDirectoryName(main)!))
        {
            string copy = Path.Combine(Path.GetDirectoryName(target)!, Path.GetFileName(file));
            // Sibling files are copied once and never overwritten; the file named TSC5SV is
            // skipped.
            if (Path.GetFileName(file) != "TSC5SV" && !File.Exists(copy)) File.Copy(file, copy);
        }
        // Writing to a uniquely named temporary file and then moving it over the target keeps a
        // half-written file from taking the target's place.
        string temp = target + "." + Guid.NewGuid().ToString("N") + ".tmp";
        try
        {
            File.WriteAllBytes(temp, b);
            File.Move(temp, target, true);
        }
        finally
        {
            // After a successful move the temporary name no longer exists, and File.Delete does
            // not throw for a missing file.
            File.Delete(temp);
        }
        return dir;
    }
}
