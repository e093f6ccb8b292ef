/*
 * Presents a host directory as a guest DVD: at construction it catalogues every file under the
 * root, substituting mod overrides, and lays the files out at increasing sector numbers from
 * BaseLba. Guest code can then read raw sectors by LBA, or open files as numbered descriptors and
 * read them sequentially. A second layer maps slots of a handle table in guest RAM, reached
 * through a C-FileSys structure, onto those descriptors, filling the handle fields the guest reads
 * and advancing its offset after each read. Descriptor state in _openHandles and _eaSlotToFd is
 * guarded by _fileSync, while ReadSectors and ReadSectorsToRam work from the catalogue alone.
 * Reads that land in the level archive can be reported as lot numbers, and the last 64 slot reads
 * are kept for CaptureIoState.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Castaway.Core;

namespace Castaway.Runtime;

public sealed class DvdVirtualFileSystem : IDisposable
{
    public const int SectorSize = 2048;
    /// <summary>
    /// First sector number handed out by BuildCatalog, so the first catalogued file starts at LBA
    /// 256 and lower LBAs belong to no file.
    /// </summary>
    public const uint BaseLba = 256u;

    private readonly string _dvdRootPath;
    private readonly object _fileSync = new();
    /// <summary>
    /// Catalogue keyed by the upper-cased, slash-separated path relative to the DVD root, such as
    /// "DATA/LEVELS.ARC"; lookups ignore case.
    /// </summary>
    private readonly Dictionary<string, DvdFileEntry> _filesByVirtualPath = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// The same entries in the order BuildCatalog assigned them, which is ascending StartLba
    /// because LBAs only grow during the build.
    /// </summary>
    private readonly List<DvdFileEntry> _sortedByLba = [];
    private readonly Dictionary<int, OpenFileHandle> _openHandles = [];
    /// <summary>
    /// Maps a guest handle-table slot (1 and up) to the runtime descriptor opened for it; slot 0 is
    /// never assigned.
    /// </summary>
    private readonly Dictionary<uint, int> _eaSlotToFd = [];
    /// <summary>
    /// Descriptors begin at 3 and only increase, so a closed number is never handed out again, even
    /// after Dispose.
    /// </summary>
    private int _nextFd = 3;
    /// <summary>
    /// Fallback sound RAM for ReadEaFileSysSlot when the caller passes none.
    /// </summary>
    private byte[] _spu2Ram;
    /// <summary>
    /// Counts slot reads from 1, so a record with Sequence 0 in _recentReads means an unused ring
    /// entry.
    /// </summary>
    private long _readSequence;
    /// <summary>
    /// Ring of the last 64 slot reads, indexed by (sequence - 1) &amp; 63.
    /// </summary>
    private readonly DvdReadRecord[] _recentReads = new DvdReadRecord[64];
    private Action<int> _onLotRead;
    private DvdFileEntry _levelArchive;
    private (uint Start, uint End, int Lot)[] _levelRanges = [];
    /// <summary>
    /// Range of the last level block that matched a read; both start at 0, so the range is empty
    /// until the first match.
    /// </summary>
    private uint _lastStart, _lastEnd;

    public object CaptureIoState()
    {
        // Builds the snapshot under the lock so handles, slot map and ring are taken from one
        // consistent moment; recent reads come oldest first with unused entries dropped.
        lock (_fileSync)
            return new
            {
                Open = _openHandles.Select(pair => new
                    { pair.Key, pair.Value.Entry.VirtualPath, pair.Value.Stream.Position, pair.Value.Entry.SizeBytes }).ToArray(),
                Slots = _eaSlotToFd.ToArray(),
                Recent = _recentReads.Where(read => read.Sequence != 0).OrderBy(read => read.Sequence).ToArray()
            };
    }

    public void AttachSpu2Ram(byte[] spu2Ram) => _spu2Ram = spu2Ram;

    // Observe reads landing in the level archive, for the level-load progress display.
    public void TrackLevelReads(Action<int> observed)
    {
        // Both files must be in the catalogue and at most 2,000,000 bytes each, because they are
        // read whole into memory; otherwise tracking stays off.
        var index = FindFile("DATA/INDEX.IND");
        var archive = FindFile("DATA/LEVELS.ARC");
        if (index is null || archive is null || index.SizeBytes > 2_000_000 || archive.SizeBytes > 2_000_000) return;
        try
        {
            // The ranges, archive entry and callback are set only after parsing succeeds, so an
            // I/O failure leaves tracking off. The callback later runs inside ReadEaFileSysSlot
            // while _fileSync is held.
            _levelRanges = IndexLevels(File.ReadAllBytes(index.HostPath), File.ReadAllBytes(archive.HostPath));
            _levelArchive = archive;
            _onLotRead = observed;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        { }
    }

    // Level blocks recognized in LEVELS.ARC via INDEX.IND: for each block, the start offset, the end (start of
    // the next block or end of the archive) and the lot_NN number of the block's first terrain.
    public static (uint Start, uint End, int Lot)[] IndexLevels(ReadOnlySpan<byte> index, ReadOnlySpan<byte> archive)
    {
        // Reads a little-endian 32-bit word at byte offset x.
        static int Word(ReadOnlySpan<byte> v, int x) => BinaryPrimitives.ReadInt32LittleEndian(v[x..]);
        if (index.Length < 12) return [];
        int blocks = Word(index, 0);
        // Word 0 is the count of header words after it; the header must hold between 2 and 256 of
        // them and fit in the index.
        if (blocks is < 2 or > 256 || index.Length < 4 + 4 * blocks) return [];
        // Header words go in pairs (name offset, table offset): t=0 reads the words at bytes 4 and
        // 8, t=2 those at 12 and 16.
        for (int t = 0; t + 1 < blocks; t += 2)
        {
            int name = Word(index, 4 + 4 * t);
            int toc = Word(index, 8 + 4 * t);
            // Skips any pair whose name isn't the zero-terminated string "Levels"; only the first
            // pair that matches is parsed.
            if (name < 0 || name > index.Length - 7 || !index.Slice(name, 7).SequenceEqual("Levels\0"u8)) continue;
            // From here on any out-of-range value rejects the whole index with an empty result
            // rather than skipping the pair.
            if (toc < 0 || toc > index.Length - 20) return [];
            // The entry count sits 4 bytes into the table; 12 bytes per entry are required (4 for
            // a leading array, 8 for the offset and length pairs).
            int count = Word(index, toc + 4);
            if (count is < 1 or > 1024 || toc + 20 + 12L * count > index.Length) return [];
            var ranges = new List<(uint, uint, int)>();
            // Offset and length pairs start after a 20-byte table header and a 4-byte-per-entry
            // array, e.g. toc 100 with count 3 puts them at 132.
            int entry = toc + 20 + 4 * count;
            for (int f = 0; f < count; f++)
            {
                int at = Word(index, entry + f * 8);
                int length = Word(index, entry + f * 8 + 4);
                // Every block must lie inside the archive, or no ranges are returned.
                if (at < 0 || length < 1 || (long)at + length > archive.Length) return [];
                // Only the first 260 bytes of a block are searched, which covers the last
                // candidate at 253 plus its 7 name bytes.
                int lot = ReadLotNumber(archive.Slice(at, Math.Min(length, 260)));
                // End is exclusive: a block at 4096 of length 1000 covers offsets 4096 to 5095.
                ranges.Add(((uint)at, (uint)(at + length), lot));
            }
            return [.. ranges];
        }
        return [];
    }

    // lot_NN name: byte 0xB7, then "lot_", two digits and a zero byte.
    public static int ReadLotNumber(ReadOnlySpan<byte> data)
    {
        // A block must carry the word 0xACF00107 at byte 8 and the value 1 at byte 12, or it
        // reports lot 0.
        if (data.Length < 16 || BinaryPrimitives.ReadUInt32LittleEndian(data[8..]) != 0xACF00107 || BinaryPrimitives.ReadUInt32LittleEndian(data[12..]) != 1) return 0;
        // terrain names are looked for from offset 123 with a 65-byte stride.
        for (int at = 123; at <= 253 && at + 7 <= data.Length; at += 65)
        {
            if (data[at - 1] != 0xB7 || !data.Slice(at, 4).SequenceEqual("lot_"u8) || data[at + 6] != 0 || data[at + 4] is < 0x30 or > 0x39 || data[at + 5] is < 0x30 or > 0x39) continue;
            // Two ASCII digits become the number, so "lot_07" gives 7 and "lot_12" gives 12.
            int lot = (data[at + 4] - 0x30) * 10 + data[at + 5] - 0x30;
            // Values outside 1 to 30 are ignored and the next candidate is tried; 0 means no lot
            // was found.
            if (lot is >= 1 and <= 30) return lot;
        }
        return 0;
    }

    private void ObserveLevelRead(uint offset)
    {
        // A block read in several pieces reports its lot once, until a read lands in a different
        // block.
        if (offset >= _lastStart && offset < _lastEnd) return; // same range read again
        foreach (var range in _levelRanges)
            if (offset >= range.Start && offset < range.End)
            {
                (_lastStart, _lastEnd) = (range.Start, range.End);
                // A block without a lot number still becomes the cached range but raises no
                // callback.
                if (range.Lot != 0) _onLotRead(range.Lot);
                break;
            }
    }
    public string DvdRootPath => _dvdRootPath;
    public IReadOnlyList<DvdFileEntry> Entries => _sortedByLba;

    public DvdVirtualFileSystem(string dvdRootPath = null)
    {
        // The root is fixed here and the catalogue is built once; files added later are not seen.
        _dvdRootPath = ResolveDvdRootPath(dvdRootPath);
        BuildCatalog();
    }

    public static string ResolveDvdRootPath(string customPath = null)
    {
        // A custom path is used only if the directory exists; otherwise the default search runs.
        if (!string.IsNullOrWhiteSpace(customPath) && Directory.Exists(customPath))
            return Path.GetFullPath(customPath);

        var cur = AppContext.BaseDirectory;
        // Looks for Data/DVD beside the executable and then in up to seven parent directories.
        for (int i = 0; i < 8; i++)
        {
            var c = Path.Combine(cur, "Data", "DVD");
            if (Directory.Exists(c)) return Path.GetFullPath(c);
            var p = Directory.GetParent(cur);
            if (p is null) break;
            cur = p.FullName;
        }
        // If nothing was found, falls back to Data/DVD under the working directory, which may not
        // exist; BuildCatalog then leaves the catalogue empty.
        return Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), "Data", "DVD"));
    }

    private void BuildCatalog()
    {
        _filesByVirtualPath.Clear();
        _sortedByLba.Clear();

        if (!Directory.Exists(_dvdRootPath))
            return;

        Dictionary<string, string> overrides;
        try
        {
            // The returned map takes a catalogue path to a replacement host file; the language
            // comes from the CASTAWAY_LANGUAGE environment variable.
            overrides = AssetPacks.Mount(_dvdRootPath,
                Path.Combine(Environment.CurrentDirectory, "Mods"),
                Environment.GetEnvironmentVariable("CASTAWAY_LANGUAGE"));
        }
        catch (Exception e) when (e is IOException or InvalidDataException or UnauthorizedAccessException or InvalidOperationException or ArgumentException)
        {
            Console.WriteLine($"[Mods] Falha ao preparar arquivos. Carregando dados originais do disco. {e.Message}");
            // If mods can't be prepared, no file is overridden and the disc files are used as they
            // are.
            overrides = new(StringComparer.OrdinalIgnoreCase);
        }

        const uint FileSectorAlignmentGap = 4;
        uint nextAvailableLba = BaseLba;

        var files = Directory.GetFiles(_dvdRootPath, "*", SearchOption.AllDirectories);
        // Files are sorted case-insensitively, so the LBA layout depends only on the set of paths
        // and the file sizes.
        foreach (var filePath in files.OrderBy(static path => path, StringComparer.OrdinalIgnoreCase))
        {
            var relative = Path.GetRelativePath(_dvdRootPath, filePath)
                .Replace('\\', '/').TrimStart('/').ToUpperInvariant();
            // An override keeps the disc path and its LBA slot but takes its data and size from
            // the replacement file, so the files after it shift if the sizes differ.
            var host = overrides.GetValueOrDefault(relative, filePath);
            var fileInfo = new FileInfo(host);
            var entry = new DvdFileEntry
            {
                HostPath = host,
                VirtualPath = relative,
                StartLba = nextAvailableLba,
                SizeBytes = fileInfo.Length
            };

            _filesByVirtualPath[relative] = entry;
            _sortedByLba.Add(entry);
            // The next file starts four sectors past this entry's EndLba.
            nextAvailableLba = entry.EndLba + FileSectorAlignmentGap;
        }
    }

    /// <summary>
    /// Turns a guest path into a catalogue key, e.g. "cdrom0:\DATA\LEVELS.ARC;1" becomes
    /// "DATA/LEVELS.ARC".
    /// </summary>
    public static string NormalizeGuestPath(string rawPath)
    {
        if (string.IsNullOrWhiteSpace(rawPath)) return string.Empty;
        var path = rawPath.Trim();

        var colon = path.IndexOf(':');
        // Drops a device prefix up to the first colon.
        if (colon >= 0) path = path[(colon + 1)..];

        var semi = path.IndexOf(';');
        // Drops a version suffix such as ";1".
        if (semi >= 0) path = path[..semi];

        path = path.Replace('\\', '/');
        // Repeats until no doubled slash is left, so "A///B" becomes "A/B".
        while (path.Contains("//", StringComparison.Ordinal))
            path = path.Replace("//", "/", StringComparison.Ordinal);

        return path.Trim('/').ToUpperInvariant();
    }

    public DvdFileEntry FindFile(string guestPath)
    {
        var normalized = NormalizeGuestPath(guestPath);
        if (string.IsNullOrEmpty(normalized)) return null;

        if (_filesByVirtualPath.TryGetValue(normalized, out var exact)) return exact;
        // Lets guest paths omit the leading DATA directory.
        if (_filesByVirtualPath.TryGetValue("DATA/" + normalized, out var withData)) return withData;

        // Last resort: matches by file name alone and returns whichever entry the dictionary
        // yields first if several directories hold that name.
        var fileName = Path.GetFileName(normalized);
        foreach (var pair in _filesByVirtualPath)
            if (string.Equals(Path.GetFileName(pair.Key), fileName, StringComparison.OrdinalIgnoreCase))
                return pair.Value;

        return null;
    }

    public DvdFileEntry FindFileByLba(uint lba)
    {
        // Linear scan of the catalogue; an LBA in the gap between files, or below BaseLba, returns
        // null.
        foreach (var entry in _sortedByLba)
        {
            if (lba >= entry.StartLba && lba < entry.EndLba)
                return entry;
        }
        return null;
    }

    public bool ReadSectors(uint startLba, uint sectorCount, Span<byte> destination)
    {
        // checked makes a byte count beyond int range throw instead of wrapping.
        int totalBytes = checked((int)(sectorCount * SectorSize));
        if (destination.Length < totalBytes) return false;

        // The requested range is zeroed first, so sectors with no file, or past a file's end, read
        // back as zeros.
        destination[..totalBytes].Clear();

        for (uint i = 0; i < sectorCount; i++)
        {
            var currentLba = startLba + i;
            var entry = FindFileByLba(currentLba);
            if (entry is null) continue;

            // With StartLba 256, LBA 258 reads from byte 4096 of the file.
            long offsetInFile = (currentLba - entry.StartLba) * SectorSize;
            if (offsetInFile >= entry.SizeBytes) continue;

            // The last sector of a file may be partial: a 5000-byte file gives 904 bytes at offset
            // 4096, and the rest of the sector stays zero.
            int toRead = (int)Math.Min(SectorSize, entry.SizeBytes - offsetInFile);
            var slice = destination.Slice((int)i * SectorSize, toRead);

            // A new stream is opened for each sector and closed at the end of the iteration, so no
            // descriptor state is touched.
            using var fs = new FileStream(entry.HostPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            fs.Seek(offsetInFile, SeekOrigin.Begin);

            int totalRead = 0;
            while (totalRead < toRead)
            {
                int n = fs.Read(slice[totalRead..]);
                if (n <= 0) break;
                totalRead += n;
            }
        }

        // Returns false only for a too-small buffer; short reads leave zeros and still return
        // true.
        return true;
    }

    public unsafe bool ReadSectorsToRam(uint startLba, uint sectorCount, byte* ram, uint destGuestAddr)
    {
        // The guest address is masked to a physical RAM offset, and the whole transfer must end
        // within RamSize.
        var phys = destGuestAddr & CpuContext.RamMask;
        int totalBytes = checked((int)(sectorCount * SectorSize));
        if (phys + totalBytes > CpuContext.RamSize) return false;

        var span = new Span<byte>(ram + phys, totalBytes);
        return ReadSectors(startLba, sectorCount, span);
    }

    public int Open(string guestPath, int flags = 1)
    {
        lock (_fileSync) return OpenCore(guestPath, flags);
    }

    private int OpenCore(string guestPath, int flags)
        {
        var entry = FindFile(guestPath);
        // A catalogue entry whose host file has since gone away is also reported as not found.
        if (entry is null || !File.Exists(entry.HostPath))
        {
            Console.WriteLine($"[DVD NOT FOUND] guestPath='{guestPath}' norm='{NormalizeGuestPath(guestPath)}'");
            // -2 is the not-found result; callers treat any negative value as failure.
            return -2;
        }

        var fs = new FileStream(entry.HostPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        int fd = _nextFd++;
        _openHandles[fd] = new OpenFileHandle { Stream = fs, Entry = entry };
        Console.WriteLine($"[DVD OPENED] fd={fd} path='{entry.VirtualPath}' size={entry.SizeBytes}");
        return fd;
    }

    public int Close(int fd) { lock (_fileSync) return CloseCore(fd); }

    private int CloseCore(int fd)
    {
        if (_openHandles.Remove(fd, out var handle))
        {
            handle.Dispose();
            return 0;
        }
        // -9 means the descriptor is not open.
        return -9;
    }

    /// <summary>
    /// Each operation takes _fileSync around a Core method; the lock is re-entrant, so Core methods
    /// can call the public Open, Read, Seek and Close.
    /// </summary>
    public int Read(int fd, Span<byte> buffer) { lock (_fileSync) return ReadCore(fd, buffer); }

    private int ReadCore(int fd, Span<byte> buffer)
        {
        if (!_openHandles.TryGetValue(fd, out var handle)) return -9;

        // Keeps reading until the buffer is full or the stream stops returning data, so a result
        // below the buffer length means end of file.
        int total = 0;
        while (total < buffer.Length)
            {
            int n = handle.Stream.Read(buffer[total..]);
            if (n <= 0) break;
            total += n;
        }
        return total;
    }

    public unsafe int ReadToRam(int fd, byte* ram, uint destGuestAddr, int byteCount)
    {
        // A zero or negative count reads nothing; this also covers huge unsigned counts cast to
        // int by ReadEaFileSysSlot.
        if (byteCount <= 0) return 0;

        var phys = destGuestAddr & CpuContext.RamMask;
        // -14 means the target range doesn't fit in guest RAM.
        if (phys + byteCount > CpuContext.RamSize) return -14;

        var span = new Span<byte>(ram + phys, byteCount);
        return Read(fd, span);
    }

    public long Seek(int fd, long offset, int whence) { lock (_fileSync) return SeekCore(fd, offset, whence); }

    private long SeekCore(int fd, long offset, int whence)
        {
        if (!_openHandles.TryGetValue(fd, out var handle)) return -9;

        // Maps the usual whence values 0, 1, 2; any other value seeks from the start.
        SeekOrigin origin = whence switch
            {
            0 => SeekOrigin.Begin,
            1 => SeekOrigin.Current,
            2 => SeekOrigin.End,
            _ => SeekOrigin.Begin
        };
        // Returns the new absolute position.
        return handle.Stream.Seek(offset, origin);
    }

    public static unsafe string ReadGuestCString(byte* ram, uint guestAddr, int maxBytes = 256)
    {
        var phys = guestAddr & CpuContext.RamMask;
        int n = 0;
        // Stops at a zero byte, after maxBytes, or at the end of RAM, so an unterminated string is
        // cut rather than overrun.
        while (n < maxBytes && phys + n < CpuContext.RamSize)
        {
            if (*(ram + phys + n) == 0) break;
            n++;
        }
        return n == 0 ? "" : Encoding.ASCII.GetString(ram + phys, n);
    }

    public unsafe bool PopulateCdlFileStruct(byte* ram, uint cdlFileStructAddr, string guestPath)
    {
        var entry = FindFile(guestPath);
        if (entry is null) return false;

        var phys = cdlFileStructAddr & CpuContext.RamMask;
        // Fills a 36-byte record: StartLba at 0, size at 4, name in 8..24, six fixed bytes at
        // 24..29; bytes 30 to 35 are left as they were.
        var outBuf = new Span<byte>(ram + phys, 36);

        BinaryPrimitives.WriteUInt32LittleEndian(outBuf[..4], entry.StartLba);
        BinaryPrimitives.WriteUInt32LittleEndian(outBuf.Slice(4, 4), (uint)entry.SizeBytes);
        outBuf.Slice(8, 16).Clear();
        var nameBytes = Encoding.ASCII.GetBytes(Path.GetFileName(entry.VirtualPath) + ";1");
        // At most 15 name bytes are copied into the cleared 16-byte field, so the name, e.g.
        // "LEVELS.ARC;1", always keeps a terminating zero.
        nameBytes.AsSpan(0, Math.Min(15, nameBytes.Length)).CopyTo(outBuf.Slice(8, 16));

        outBuf[24] = 0;
        outBuf[25] = 0;
        outBuf[26] = 18;
        outBuf[27] = 21;
        outBuf[28] = 9;
        outBuf[29] = 7;

        return true;
    }

    public unsafe int OpenEaFileSysSlot(byte* ram, uint cFileSysAddr, uint openReqAddr)
    {
        lock (_fileSync) return OpenEaFileSysSlotCore(ram, cFileSysAddr, openReqAddr);
    }

    private unsafe int OpenEaFileSysSlotCore(byte* ram, uint cFileSysAddr, uint openReqAddr)
    {
        // The open request carries the path as a C string 0x1C bytes in.
        var path = ReadGuestCString(ram, openReqAddr + 0x1C, 255);
        Console.WriteLine($"[CFILESYS OPEN] guestPath='{path}' openReq=0x{openReqAddr:X8}");
        var entry = FindFile(path);
        if (entry is null) return 0;

        // Returns 0, the failure value for this interface, whenever the file can't be found or
        // opened.
        int fd = Open(path, 1); // O_RDONLY
        if (fd < 0) return 0;

        var sysPhys = cFileSysAddr & CpuContext.RamMask;
        // The C-FileSys structure holds the handle array address at 0x18 and the slot count at
        // 0x1C; each handle is 0x104 bytes.
        var handles = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + sysPhys + 0x18, 4));
        var count = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + sysPhys + 0x1C, 4));

        uint slot = 0;
        if (handles != 0 && count > 1)
        {
            // Slot 0 is skipped; the first handle whose word at 0x3C is zero counts as free, and
            // that word is set to 1 below to claim it.
            for (uint i = 1; i < count; i++)
            {
                var hPhys = (handles + i * 0x104) & CpuContext.RamMask;
                if (BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + hPhys + 0x3C, 4)) == 0)
                {
                    slot = i;
                    break;
                }
            }
        }
        // With no free slot the descriptor just opened is closed again so it doesn't leak.
        if (slot == 0) { Close(fd); return 0; }

        _eaSlotToFd[slot] = fd;

        var handlePhys = (handles + slot * 0x104) & CpuContext.RamMask;
        var handleSpan = new Span<byte>(ram + handlePhys, 0x104);
        // This clears the flags at 0x1E and the offset at 0x20 that ReadEaFileSysSlot reads, so a
        // new handle starts at offset 0 with memory space 0, which reads into main RAM.
        handleSpan[0x14..0x3C].Clear();

        const uint fresh_context = 0x00598080;
        var tagLi = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + fresh_context + 0x04, 4));
        var tagLui = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + fresh_context + 0x08, 4));

        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x00..0x04], (uint)entry.SizeBytes);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x04..0x08], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x08..0x0C], 0xFFFF_FFFFu);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x0C..0x10], 0xFFFF_FFFFu);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x10..0x14], 0xFFFF_FFFFu);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x18..0x1C], slot);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x20..0x24], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x3C..0x40], 1u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x40..0x44], 0xFFFF_FFFFu);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x44..0x48], 0xFFFF_FFFFu);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x48..0x4C], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x4C..0x50], 1u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x50..0x54], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x54..0x58], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x58..0x5C], tagLi);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x5C..0x60], tagLui);
        handleSpan[0x60..0xA0].Clear();

        var pathBytes = Encoding.ASCII.GetBytes(path);
        // The path is copied into the cleared 0x60..0xA0 field, at most 63 bytes, so it stays
        // zero-terminated.
        pathBytes.AsSpan(0, Math.Min(63, pathBytes.Length)).CopyTo(handleSpan.Slice(0x60, 63));

        // The handle records BaseLba and the file's own StartLba in the catalogue layout.
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xA0..0xA4], BaseLba);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xA4..0xA8], entry.StartLba);
        
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xD4..0xD8], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xD8..0xDC], 0xFFFF_FFFFu);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xE4..0xE8], 1u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xE8..0xEC], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xEC..0xF0], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xF0..0xF4], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xF4..0xF8], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xF8..0xFC], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0xFC..0x100], 0u);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan[0x100..0x104], 0u);

        return (int)slot;
    }

    private int ReadToSpu2Ram(int fd, byte[] spu2Ram, uint destAddr, int count)
    {
        if (count <= 0 || !_openHandles.TryGetValue(fd, out var handle)) return 0;
        // The low 21 bits select the position in sound RAM: destination 0x00205000 gives 0x5000.
        // Reads past the array end are trimmed and a position beyond it reads nothing.
        int pos = (int)destAddr & 0x1F_FFFF;
        if (pos >= spu2Ram.Length) return 0;
        int want = Math.Min(count, spu2Ram.Length - pos);
        int done = 0;
        while (done < want)
        {
            int n = handle.Stream.Read(spu2Ram.AsSpan(pos + done, want - done));
            if (n <= 0) break;
            done += n;
        }
        return done;
    }

    public unsafe int ReadEaFileSysSlot(byte* ram, uint cFileSysAddr, uint readReqAddr, byte[] spu2Ram = null)
    {
        lock (_fileSync) return ReadEaFileSysSlotCore(ram, cFileSysAddr, readReqAddr, spu2Ram);
    }

    private unsafe int ReadEaFileSysSlotCore(byte* ram, uint cFileSysAddr, uint readReqAddr, byte[] spu2Ram)
    {
        var reqPhys = readReqAddr & CpuContext.RamMask;
        var req = new ReadOnlySpan<byte>(ram + reqPhys, 40);

        // Request layout: slot at 0x04, position-mode byte at 0x08, memory-space value at 0x0A,
        // offset at 0x0C, destination at 0x20 and byte count at 0x24.
        var slot = BinaryPrimitives.ReadUInt32LittleEndian(req.Slice(0x04, 4));
        var posMode = req[0x08];
        var whence = BinaryPrimitives.ReadUInt16LittleEndian(req.Slice(0x0A, 2));
        var offRaw = BinaryPrimitives.ReadUInt32LittleEndian(req.Slice(0x0C, 4));
        var destAddr = BinaryPrimitives.ReadUInt32LittleEndian(req.Slice(0x20, 4));
        var count = (int)BinaryPrimitives.ReadUInt32LittleEndian(req.Slice(0x24, 4));

        var sysPhys = cFileSysAddr & CpuContext.RamMask;
        var handles = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + sysPhys + 0x18, 4));
        var handleCount = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + sysPhys + 0x1C, 4));

        // Slot 0, a slot beyond the table, or one never opened through OpenEaFileSysSlot reads
        // nothing.
        if (slot == 0 || slot >= handleCount || !_eaSlotToFd.TryGetValue(slot, out int fd))
            return 0;

        var handlePhys = (handles + slot * 0x104) & CpuContext.RamMask;
        var handleSpan = new Span<byte>(ram + handlePhys, 0x104);
        if (BinaryPrimitives.ReadUInt32LittleEndian(handleSpan.Slice(0x3C, 4)) == 0)
            return 0;

        var oldFlags = BinaryPrimitives.ReadUInt16LittleEndian(handleSpan.Slice(0x1E, 2));
        // Mode bit 0x02 stores the low six bits of the request value into the handle flags at
        // 0x1E, which then choose the memory space for this read and later ones.
        if ((posMode & 0x02) != 0)
        {
            oldFlags = (ushort)((oldFlags & ~0x003F) | (whence & 0x003F));
            BinaryPrimitives.WriteUInt16LittleEndian(handleSpan.Slice(0x1E, 2), oldFlags);
        }

        // Mode bit 0x08 reads at the offset given in the request; otherwise reading continues from
        // the offset kept in the handle at 0x20.
        var targetOffset = (posMode & 0x08) != 0
            ? offRaw
            : BinaryPrimitives.ReadUInt32LittleEndian(handleSpan.Slice(0x20, 4));
        // Always an absolute seek, so the stream is positioned from the handle state and never
        // relies on where an earlier read left it.
        Seek(fd, targetOffset, 0);

        var soundRam = spu2Ram ?? _spu2Ram;
        // Memory space 3 goes to sound RAM when one is available; everything else, including 3
        // without sound RAM, goes to main RAM.
        var readResult = (oldFlags & 0x3F) == 0x03 && soundRam is not null
            ? ReadToSpu2Ram(fd, soundRam, destAddr, count)
            : ReadToRam(fd, ram, destAddr, count);
        // Error codes such as -14 are reported as zero bytes read.
        int actualRead = readResult < 0 ? 0 : readResult;
        if (_onLotRead is not null && actualRead > 0 && _openHandles[fd].Entry == _levelArchive)
            ObserveLevelRead(targetOffset);

        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan.Slice(0x18, 4), slot);
        // Stores the next offset so a following read without bit 0x08 continues: offset 4096 plus
        // 2048 read gives 6144.
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan.Slice(0x20, 4), targetOffset + (uint)actualRead);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan.Slice(0x34, 4), destAddr);
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan.Slice(0x38, 4), (uint)count);
        // 0x34 and 0x38 hold the request's destination and count, 0x50 the bytes actually read.
        BinaryPrimitives.WriteUInt32LittleEndian(handleSpan.Slice(0x50, 4), (uint)actualRead);

        var sequence = ++_readSequence;
        // Sequence 65 lands in entry 0 and replaces the oldest record.
        _recentReads[(int)((sequence - 1) & 63)] = new DvdReadRecord(
            sequence, fd, slot, targetOffset, destAddr, count, actualRead, oldFlags & 0x3F);

        return actualRead;
    }

    public unsafe int CloseEaFileSysSlot(byte* ram, uint cFileSysAddr, uint slot)
    {
        lock (_fileSync) return CloseEaFileSysSlotCore(ram, cFileSysAddr, slot);
    }

    private unsafe int CloseEaFileSysSlotCore(byte* ram, uint cFileSysAddr, uint slot)
    {
        var sysPhys = cFileSysAddr & CpuContext.RamMask;
        var handles = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + sysPhys + 0x18, 4));
        var count = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + sysPhys + 0x1C, 4));

        // The guest handle is marked free only when the slot lies within the table; the descriptor
        // is closed in any case if the slot was mapped.
        if (slot > 0 && slot < count && handles != 0)
        {
            var hPhys = (handles + slot * 0x104) & CpuContext.RamMask;
            var hSpan = new Span<byte>(ram + hPhys, 0x104);
            BinaryPrimitives.WriteUInt32LittleEndian(hSpan[0x04..0x08], 0xFFFF_FFFFu);
            BinaryPrimitives.WriteUInt32LittleEndian(hSpan[0x3C..0x40], 0u);
        }

        if (_eaSlotToFd.Remove(slot, out var fd)) Close(fd);
        // Reports success even when the slot was not open.
        return 1;
    }

    internal bool IsAudioStreamArchive(uint slot)
    {
        lock (_fileSync)
        {
            // An unmapped slot is tried as a raw descriptor number.
            int fd = _eaSlotToFd.GetValueOrDefault(slot, (int)slot);
            return _openHandles.TryGetValue(fd, out var handle) &&
                   handle.Entry.VirtualPath.Equals("DATA/AUDIOSTR.ARC", StringComparison.OrdinalIgnoreCase);
        }
    }

    // Reads from file by EE handle-slot or raw runtime FD without modifying the handle's current position.
    public int ReadEaSlotAtOffset(uint slotOrFd, long offset, Span<byte> destination)
    {
        lock (_fileSync) return ReadEaSlotAtOffsetCore(slotOrFd, offset, destination);
    }

    private int ReadEaSlotAtOffsetCore(uint slotOrFd, long offset, Span<byte> destination)
        {
        if (destination.IsEmpty || offset < 0) return 0;

        OpenFileHandle handle = null;
        // A slot mapping is preferred; otherwise the value is taken as a raw descriptor.
        if (_eaSlotToFd.TryGetValue(slotOrFd, out int fd))
            _openHandles.TryGetValue(fd, out handle);
        else
            _openHandles.TryGetValue((int)slotOrFd, out handle);

        if (handle is null) return 0;
        if (offset >= handle.Entry.SizeBytes) return 0;
        // The read is clipped to the catalogue size, so asking past the end returns only the
        // remaining bytes.
        int wanted = (int)Math.Min(destination.Length, handle.Entry.SizeBytes - offset);

        int total = 0;
        while (total < wanted)
        {
            // Positional reads on the underlying handle, repeated until the wanted bytes arrive or
            // the file ends.
            int n = RandomAccess.Read(handle.Stream.SafeFileHandle, destination.Slice(total, wanted - total), offset + total);
            if (n <= 0) break;
            total += n;
        }
        return total;
    }

    public void Dispose() { lock (_fileSync) DisposeCore(); }

    private void DisposeCore()
        {
        // Closes every open stream; slot entries in guest RAM are left as they are.
        foreach (var handle in _openHandles.Values) handle.Dispose();
        _openHandles.Clear();
        _eaSlotToFd.Clear();
    }

    private sealed class OpenFileHandle : IDisposable
    {
        public required FileStream Stream { get; init; }
        public required DvdFileEntry Entry { get; init; }
        public void Dispose() => Stream.Dispose();
    }

    /// <summary>
    /// One slot read as kept in the ring; MemorySpace is the low six bits of the handle flags that
    /// chose main or sound RAM.
    /// </summary>
    private readonly record struct DvdReadRecord(
        long Sequence,
        int Fd,
        uint Slot,
        uint Offset,
        uint Destination,
        int Requested,
        int Received,
        int MemorySpace);
}
